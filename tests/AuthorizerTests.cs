/*
 * Checks the login lockout of an Authorizer built like the app's, with three attempts and 30
 * minutes. xUnit creates a new instance per test, so each test starts with no failures.
 */
using System;
using Garvifen.Dispatcher.Infrastructure;
using Xunit;

namespace Dispatcher.Tests
{
	public class AuthorizerTests
	{
		private readonly Authorizer _authorizer = new Authorizer(3, TimeSpan.FromMinutes(30));

		[Fact]
		public void ThirdFailedLoginLocksForThePeriod()
		{
			Assert.False(_authorizer.Login(() => false, "admin"));
			Assert.False(_authorizer.Login(() => false, "admin"));
			Assert.False(_authorizer.IsLoginLocked());

			Assert.False(_authorizer.Login(() => false, "admin"));

			Assert.True(_authorizer.IsLoginLocked());
			// BlockedTo was set just before this read of Now, so it falls within the last minute
			// of the 30-minute window.
			Assert.InRange(_authorizer.BlockedTo, DateTime.Now.AddMinutes(29), DateTime.Now.AddMinutes(30));
			Assert.False(_authorizer.IsUnlocked);
		}

		[Fact]
		public void RightLoginResetsTheCount()
		{
			_authorizer.Login(() => false, "admin");
			_authorizer.Login(() => false, "admin");
			Assert.True(_authorizer.Login(() => true, "admin"));

			_authorizer.Login(() => false, "admin");
			_authorizer.Login(() => false, "admin");

			Assert.False(_authorizer.IsLoginLocked());
		}
	}
}

/*
 * Uses the build's own Dispatcher.Core.dll as the watchdog file; a version counts as actual when
 * it is at least the required one.
 */
using Garvifen.Dispatcher.Infrastructure.Providers;
using Xunit;

namespace Dispatcher.Tests
{
	public class SoftVersionProviderTests
	{
		// Dispatcher.Core.dll of the build has the file version 1.0.0.0
		[Theory]
		[InlineData("0.9.5", true)]
		[InlineData("1.0.0.0", true)]
		[InlineData("1.0.1", false)]
		public void WatchdogVersionAgainstTheActualOne(string actualVersion, bool expectedActual)
		{
			var version = new SoftVersionProvider("Dispatcher.Core.dll", actualVersion).GetWatchdogVersionToShow(out var isActual);

			Assert.Equal(("1.0.0.0", expectedActual), (version, isActual));
		}

		[Fact]
		public void MissingWatchdogGivesNoVersion()
		{
			// A missing file returns null and leaves isActual false.
			Assert.Null(new SoftVersionProvider("Watchdog.exe", "1.0").GetWatchdogVersionToShow(out var isActual));
			Assert.False(isActual);
		}
	}
}

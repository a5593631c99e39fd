/*
 * With long.MaxValue as the minimum, any real free space counts as an error, and with 0 none does,
 * since HasError compares with less-than.
 */
using System;
using Garvifen.Dispatcher.Infrastructure;
using Xunit;

namespace Dispatcher.Tests
{
	public class FreeSpaceWatcherTests
	{
		[Fact]
		public void ErrorWhenFreeSpaceIsBelowTheMinimum()
		{
			var watcher = new FreeSpaceWatcher(AppContext.BaseDirectory, long.MaxValue);

			Assert.True(watcher.HasError);
			Assert.InRange(watcher.LastFreeSpace, 1, long.MaxValue - 1);
			Assert.False(new FreeSpaceWatcher(AppContext.BaseDirectory, 0).HasError);
		}
	}
}

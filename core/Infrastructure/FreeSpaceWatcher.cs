using System.IO;
using Interfaces;

namespace Garvifen.Dispatcher.Infrastructure
{
	/// <summary>
	/// Free space of the drive that holds the program's folder
	/// </summary>
	public class FreeSpaceWatcher : IFreeSpaceWatcher
	{
		#region Fields

		private readonly string _folder;

		#endregion Fields

		#region Props

		/// <summary>
		/// Measures the free space now; true when it is below the minimum
		/// </summary>
		public bool HasError
		{
			get
			{
				LastFreeSpace = new DriveInfo(Path.GetPathRoot(_folder)).AvailableFreeSpace;
				return LastFreeSpace < MinimumLimit;
			}
		}

		public long LastFreeSpace { get; private set; }

		public long MinimumLimit { get; }

		#endregion Props

		#region Ctor

		public FreeSpaceWatcher(string folder, long minimumLimit)
		{
			_folder = folder;
			MinimumLimit = minimumLimit;
		}

		#endregion Ctor
	}
}

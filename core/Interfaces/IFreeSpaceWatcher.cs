namespace Interfaces
{
	/// <summary>
	/// Watches the free disk space of the terminal (bytes)
	/// </summary>
	public interface IFreeSpaceWatcher
	{
		bool HasError { get; }

		long LastFreeSpace { get; }

		long MinimumLimit { get; }
	}
}

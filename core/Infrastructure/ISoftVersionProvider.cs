namespace Garvifen.Dispatcher.Infrastructure.Providers
{
	/// <summary>
	/// Versions of the terminal software
	/// </summary>
	public interface ISoftVersionProvider
	{
		string GetWatchdogVersionToShow(out bool isActual);
	}
}

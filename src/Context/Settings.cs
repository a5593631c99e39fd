namespace Dispatcher.Context
{
	/// <summary>
	/// Settings of the kiosk modules
	/// </summary>
	public class Settings
	{
		public PrintersSettings PrintersSettings { get; } = new PrintersSettings();
	}
}

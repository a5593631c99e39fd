namespace Dispatcher.Helpers
{
	/// <summary>
	/// Version of the kiosk program
	/// </summary>
	public static class SoftwareVersionHelper
	{
		public static string GetCurrentSoftwareVersion()
		{
			return typeof(SoftwareVersionHelper).Assembly.GetName().Version.ToString();
		}
	}
}

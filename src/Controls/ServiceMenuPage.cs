namespace Dispatcher.Controls
{
	/// <summary>
	/// Base of the service menu pages
	/// </summary>
	public class ServiceMenuPage : Page
	{
	}
}

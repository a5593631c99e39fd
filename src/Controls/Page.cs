using System.Windows.Controls;

namespace Dispatcher.Controls
{
	/// <summary>
	/// Page of the kiosk, shown as the main window's content
	/// </summary>
	public class Page : UserControl
	{
		#region Ctor

		public Page()
		{
			Loaded += (sender, e) => OnPageLoaded();
		}

		#endregion Ctor

		protected virtual void OnPageLoaded()
		{
		}
	}
}

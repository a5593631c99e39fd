/*
 * Start page; its service menu button shows ServiceMenuAuthorization, created directly here rather
 * than looked up by name through UIDispatcher.
 */
using System.Windows;
using Dispatcher.Controls;
using Dispatcher.Controls.Base;
using Dispatcher.ServiceMenu;

namespace Dispatcher
{
	/// <summary>
	/// Start page of the kiosk
	/// </summary>
	public partial class UIStart : Page
	{
		#region Ctor

		public UIStart()
		{
			InitializeComponent();
		}

		#endregion Ctor

		private void ButtonServiceMenuClick(object sender, RoutedEventArgs e)
		{
			UIDispatcher.LoadPage(new ServiceMenuAuthorization());
		}
	}
}

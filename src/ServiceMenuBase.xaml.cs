using System.Windows;
using Dispatcher.Context;
using Dispatcher.Controls;
using Dispatcher.Controls.Base;

namespace Dispatcher.ServiceMenu
{
	/// <summary>
	/// Service menu, shown after the login
	/// </summary>
	public partial class ServiceMenuBase : ServiceMenuPage
	{
		#region Ctor

		/// <param name="selectedTab">0: main, 1: encashment</param>
		public ServiceMenuBase(int selectedTab = 0)
		{
			InitializeComponent();

			Tabs.SelectedIndex = selectedTab;
		}

		#endregion Ctor

		private void ButtonExitClick(object sender, RoutedEventArgs e)
		{
			ServiceMenuContext.Instance.Clear();
			UIDispatcher.LoadPage("UIStart");
		}
	}
}

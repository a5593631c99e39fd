using System;
using System.Linq;
using System.Windows;

namespace Dispatcher.Controls.Base
{
	/// <summary>
	/// Shows the pages in the main window
	/// </summary>
	public static class UIDispatcher
	{
		public static void LoadPage(Page page)
		{
			Application.Current.MainWindow.Content = page;
		}

		/// <summary>
		/// Creates the page class of that name in the program and loads it
		/// </summary>
		public static void LoadPage(string name)
		{
			var pageType = typeof(UIDispatcher).Assembly.GetTypes().First(type => type.Name == name && typeof(Page).IsAssignableFrom(type));
			LoadPage((Page)Activator.CreateInstance(pageType));
		}
	}
}

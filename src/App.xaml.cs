/*
 * Startup order matters: the database is initialised before any page reads DBContext, the services
 * are registered for later DependencyManager.Resolve calls, and only then is the maximised window
 * shown with the start page.
 */
using System;
using System.Configuration;
using System.Windows;
using Dispatcher.Context;
using Dispatcher.Controls.Base;
using Dispatcher.Helpers;
using Garvifen.Dispatcher.Infrastructure;
using Garvifen.Dispatcher.Infrastructure.Providers;
using Interfaces;
using Interfaces.Authorizer;

namespace Dispatcher
{
	/// <summary>
	/// The kiosk program: opens the database, registers the services and shows the start page
	/// </summary>
	public partial class App : Application
	{
		private void OnStartup(object sender, StartupEventArgs e)
		{
			DBContext.Initialize(ConfigurationManager.ConnectionStrings["Kiosk"].ConnectionString);

			var settings = ConfigurationManager.AppSettings;
			// Three failed service-menu logins lock the login for 30 minutes.
			DependencyManager.Register<IAuthorizer>(new Authorizer(3, TimeSpan.FromMinutes(30)));
			DependencyManager.Register<ISoftVersionProvider>(new SoftVersionProvider(settings["WatchdogPath"], settings["ActualWatchdogVersion"]));
			// MinimumFreeSpace is parsed as bytes; a missing or non-numeric setting throws here at
			// startup.
			DependencyManager.Register<IFreeSpaceWatcher>(new FreeSpaceWatcher(AppDomain.CurrentDomain.BaseDirectory, long.Parse(settings["MinimumFreeSpace"])));

			MainWindow = new Window { WindowState = WindowState.Maximized };
			MainWindow.Show();
			UIDispatcher.LoadPage("UIStart");
		}
	}
}

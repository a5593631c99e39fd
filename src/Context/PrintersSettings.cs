using System.Configuration;

namespace Dispatcher.Context
{
	/// <summary>
	/// Printer settings, from App.config
	/// </summary>
	public class PrintersSettings
	{
		public bool WorkWithoutPrinter { get; } = bool.Parse(ConfigurationManager.AppSettings["WorkWithoutPrinter"]);
	}
}

// Stand-in for the receipt printer device, which this program can't reach here: its state is set by hand, and it starts closed.
using Interfaces.Printers;
using Interfaces.Printers.Enum;

namespace Dispatcher.Modules
{
	/// <summary>
	/// Receipt printer (stand-in)
	/// </summary>
	public class Printer : IPrinter
	{
		public bool IsOpen { get; set; }

		public PrinterState PrinterState { get; set; }

		public string PrinterStateDesc { get; set; }
	}
}

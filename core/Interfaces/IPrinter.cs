using Interfaces.Printers.Enum;

namespace Interfaces.Printers
{
	/// <summary>
	/// Receipt printer device
	/// </summary>
	public interface IPrinter
	{
		bool IsOpen { get; }

		PrinterState PrinterState { get; }

		string PrinterStateDesc { get; }
	}
}

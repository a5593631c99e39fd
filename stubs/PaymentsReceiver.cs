// Stand-in for the payment-accepting module, which is not in this program: it holds its error text and the printer stand-in.
using Interfaces.Printers;

namespace Dispatcher.Modules
{
	/// <summary>
	/// Payment-accepting module (stand-in)
	/// </summary>
	public class PaymentsReceiver
	{
		public string PaymentReceiverError { get; set; }

		public IPrinter DefaultPrinter { get; } = new Printer();
	}
}

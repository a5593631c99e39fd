// Stand-in for the bill validator device, which this program can't reach here: its state is set by hand, and it starts closed.
using Interfaces.CashValidator;
using Interfaces.CashValidator.Enums;

namespace Dispatcher.Modules
{
	/// <summary>
	/// Bill validator (stand-in)
	/// </summary>
	public class CashValidator : ICashValidator
	{
		public bool IsOpen { get; set; }

		public ValidatorState CurrentState { get; set; }
	}
}

using Interfaces.CashValidator.Enums;

namespace Interfaces.CashValidator
{
	/// <summary>
	/// Bill validator device
	/// </summary>
	public interface ICashValidator
	{
		bool IsOpen { get; }

		ValidatorState CurrentState { get; }
	}
}

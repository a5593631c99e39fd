namespace Interfaces.CashValidator.Enums
{
	/// <summary>
	/// States of the bill validator
	/// </summary>
	public enum ValidatorState
	{
		NoResponse,
		Attack,
		FailureOccurred,
		EscrowJammed,
		TethrTapError,
		CashboxRemoved
	}
}

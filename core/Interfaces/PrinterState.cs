namespace Interfaces.Printers.Enum
{
	/// <summary>
	/// States of the receipt printer
	/// </summary>
	public enum PrinterState
	{
		Ok
	}
}

namespace Interfaces.Event
{
	/// <summary>
	/// Sources of the event log entries
	/// </summary>
	public enum EventSource
	{
		KioskApplication
	}

	/// <summary>
	/// Codes of the event log entries
	/// </summary>
	public enum EventCode
	{
		RegisterKioskMessage
	}
}

namespace Interfaces.DB.Enums
{
	/// <summary>
	/// Parameters of the kiosk config table
	/// </summary>
	public enum KioskConfigParameters
	{
		DotNetFramework
	}

	/// <summary>
	/// Keys of the kiosk properties table
	/// </summary>
	public enum KioskPropertyKeys
	{
		TerminalAddress,
		ServiceDefaultPassword,
		CertificateFileName
	}
}

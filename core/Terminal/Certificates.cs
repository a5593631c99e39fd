using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Dispatcher.Context;
using Interfaces.DB.Enums;

namespace Garvifen.Terminal.Modules
{
	/// <summary>
	/// Certificate of the terminal, from the file that the kiosk property CertificateFileName names
	/// </summary>
	public static class Certificates
	{
		/// <summary>
		/// The certificate, null when the property is empty or the file is missing
		/// </summary>
		public static X509Certificate2 GetTerminalCertificate()
		{
			var fileName = DBContext.KioskData.GetKioskProperty(KioskPropertyKeys.CertificateFileName);
			if (string.IsNullOrEmpty(fileName))
			{
				return null;
			}

			var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
			return File.Exists(path) ? new X509Certificate2(path) : null;
		}

		/// <summary>
		/// The number in the certificate's subject CN, 0 without a certificate
		/// </summary>
		public static int GetTerminalID()
		{
			var certificate = GetTerminalCertificate();
			int terminalID;
			if (certificate == null || !int.TryParse(certificate.GetNameInfo(X509NameType.SimpleName, false), out terminalID))
			{
				return 0;
			}

			return terminalID;
		}
	}
}

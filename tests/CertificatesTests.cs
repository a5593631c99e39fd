/*
 * Tests the terminal certificate lookup through a temporary database. They sit in the DBContext
 * collection so they don't run alongside other tests that replace the static DBContext.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Garvifen.Terminal.Modules;
using Xunit;

namespace Dispatcher.Tests
{
	[Collection("DBContext")]
	public class CertificatesTests
	{
		[Fact]
		public void TerminalIDIsTheNumberInTheCertificateCN()
		{
			using var db = new TempDatabase();
			using var key = RSA.Create(2048);
			// A self-signed certificate with subject CN=1042 should yield terminal ID 1042 through
			// the simple-name lookup.
			var request = new CertificateRequest("CN=1042", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
			var path = Path.Combine(db.Folder, "terminal.cer");
			File.WriteAllBytes(path, request.CreateSelfSigned(DateTimeOffset.Now, DateTimeOffset.Now.AddYears(1)).Export(X509ContentType.Cert));
			// An absolute path is stored, so Path.Combine with the base directory keeps it as
			// given.
			db.Database.Execute("INSERT INTO KioskProperties (PropertyKey, PropertyValue) VALUES ('CertificateFileName', @p0)", path);

			Assert.Equal(1042, Certificates.GetTerminalID());
		}

		[Fact]
		public void NoCertificateWithoutPropertyOrFile()
		{
			using var db = new TempDatabase();
			Assert.Null(Certificates.GetTerminalCertificate());
			Assert.Equal(0, Certificates.GetTerminalID());

			db.Database.Execute("INSERT INTO KioskProperties (PropertyKey, PropertyValue) VALUES ('CertificateFileName', 'missing.cer')");
			Assert.Null(Certificates.GetTerminalCertificate());
		}
	}
}

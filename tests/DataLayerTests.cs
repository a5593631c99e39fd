/*
 * Tests the managers behind DBContext against a fresh schema in a temporary database, writing rows
 * with direct SQL and reading them back through the managers.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Dispatcher.Context;
using Interfaces.DB.Enums;
using Interfaces.Event;
using Xunit;

namespace Dispatcher.Tests
{
	[Collection("DBContext")]
	public class DataLayerTests
	{
		/// <summary>
		/// Gives the upper-case hex MD5 of the UTF-8 password, the form GetUser expects for
		/// passwordHash.
		/// </summary>
		private static string Md5(string password) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(password)));

		[Fact]
		public void FindsUserByLoginAndPasswordHash()
		{
			using var db = new TempDatabase();
			db.Database.Execute("INSERT INTO Users (UserID, UserLogin, PasswordHash, UserName, UserMail, UserRoleId, UserGroupProfileId, NeedToSendEncashmentCheckToEmail) VALUES (7, 'admin', @p0, 'Олена', 'o@kiosk', 2, 5, 0)", Md5("pa$$"));
			// This row leaves every optional column NULL, so its user comes back with a null
			// UserRoleId.
			db.Database.Execute("INSERT INTO Users (UserLogin, PasswordHash) VALUES ('tech', @p0)", Md5("other"));

			var user = DBContext.UserManager.GetUser("admin", Md5("pa$$"));

			// A stored 0 in NeedToSendEncashmentCheckToEmail reads back as false, not null.
			Assert.Equal((7, "admin", "Олена", "o@kiosk", 2, 5, false),
				(user.UserID, user.UserLogin, user.UserName, user.UserMail, user.UserRoleId, user.UserGroupProfileId, user.NeedToSendEncashmentCheckToEmail));
			// A correct login with the other user's hash matches no row, so ReadFirst returns
			// null.
			Assert.Null(DBContext.UserManager.GetUser("admin", Md5("other")));
			Assert.Null(DBContext.UserManager.GetUser("tech", Md5("other")).UserRoleId);
			Assert.Equal(2, DBContext.UserManager.ServiceUsersCount);
		}

		[Fact]
		public void ReadsSurveyFlagPropertyAndConfigValue()
		{
			using var db = new TempDatabase();
			db.Database.Execute("INSERT INTO UserGroupProfiles (UserGroupProfileId, IsOnlySurvey) VALUES (5, 1)");
			db.Database.Execute("INSERT INTO KioskProperties (PropertyKey, PropertyValue) VALUES ('TerminalAddress', 'Київ, вул. Хрещатик, 1')");
			db.Database.Execute("INSERT INTO KioskConfig (ParameterName, ParameterValue) VALUES ('DotNetFramework', '.NET Framework 4')");

			Assert.True(DBContext.UserManager.IsOnlySurvey(5));
			// Profile 6 has no row, so ReadFirst gives the default of bool?, which is null rather
			// than false.
			Assert.Null(DBContext.UserManager.IsOnlySurvey(6));
			Assert.Equal("Київ, вул. Хрещатик, 1", DBContext.KioskData.GetKioskProperty(KioskPropertyKeys.TerminalAddress));
			// Keys are matched by enum name, and ServiceDefaultPassword has no row here.
			Assert.Null(DBContext.KioskData.GetKioskProperty(KioskPropertyKeys.ServiceDefaultPassword));
			Assert.Equal(".NET Framework 4", DBContext.SettingsConfigManager.GetConfigValue(KioskConfigParameters.DotNetFramework));
		}

		[Fact]
		public void WritesEventWithTime()
		{
			using var db = new TempDatabase();

			DBContext.EventManager.AddToEventLog(EventSource.KioskApplication, EventCode.RegisterKioskMessage, "Вход");

			var row = db.Database.ReadFirst("SELECT EventSource, EventCode, Message, EventTime FROM EventLog",
				reader => (reader.GetString(0), reader.GetString(1), reader.GetString(2), reader.GetDateTime(3)));
			Assert.Equal(("KioskApplication", "RegisterKioskMessage", "Вход"), (row.Item1, row.Item2, row.Item3));
			// EventTime was stored as DateTime.Now at the call, so it lies within the last minute.
			Assert.InRange(row.Item4, DateTime.Now.AddMinutes(-1), DateTime.Now);
		}
	}
}

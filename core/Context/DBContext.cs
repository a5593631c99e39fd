/*
 * Sets up shared data access once. Initialize runs the embedded Schema.sql script on the database,
 * then builds the four managers over one Database object, which the static properties expose to
 * the rest of the program.
 */
using System.IO;
using Dispatcher.DB;

namespace Dispatcher.Context
{
	/// <summary>
	/// The kiosk database and its managers
	/// </summary>
	public static class DBContext
	{
		#region Props

		public static UserManager UserManager { get; private set; }

		public static KioskData KioskData { get; private set; }

		public static SettingsConfigManager SettingsConfigManager { get; private set; }

		public static EventManager EventManager { get; private set; }

		#endregion Props

		/// <summary>
		/// Creates the missing tables and the managers
		/// </summary>
		public static void Initialize(string connectionString)
		{
			var database = new Database(connectionString);
			using (var reader = new StreamReader(typeof(DBContext).Assembly.GetManifestResourceStream("Schema.sql")))
			{
				database.Execute(reader.ReadToEnd());
			}

			// The managers are assigned only after the schema script has run, so a failing script
			// throws before any property is replaced.
			UserManager = new UserManager(database);
			KioskData = new KioskData(database);
			SettingsConfigManager = new SettingsConfigManager(database);
			EventManager = new EventManager(database);
		}
	}
}

using Interfaces.DB.Enums;

namespace Dispatcher.DB
{
	/// <summary>
	/// Config values of the kiosk
	/// </summary>
	public class SettingsConfigManager
	{
		#region Fields

		private readonly Database _database;

		#endregion Fields

		#region Ctor

		public SettingsConfigManager(Database database)
		{
			_database = database;
		}

		#endregion Ctor

		/// <summary>
		/// The value stored under the parameter's name, null when none
		/// </summary>
		public string GetConfigValue(KioskConfigParameters parameter)
		{
			return _database.ReadFirst("SELECT ParameterValue FROM KioskConfig WHERE ParameterName = @p0",
				reader => reader[0] as string, parameter.ToString());
		}
	}
}

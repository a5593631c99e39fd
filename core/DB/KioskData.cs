using Interfaces.DB.Enums;

namespace Dispatcher.DB
{
	/// <summary>
	/// Properties of the kiosk
	/// </summary>
	public class KioskData
	{
		#region Fields

		private readonly Database _database;

		#endregion Fields

		#region Ctor

		public KioskData(Database database)
		{
			_database = database;
		}

		#endregion Ctor

		/// <summary>
		/// The value stored under the key's name, null when none
		/// </summary>
		public string GetKioskProperty(KioskPropertyKeys key)
		{
			return _database.ReadFirst("SELECT PropertyValue FROM KioskProperties WHERE PropertyKey = @p0",
				reader => reader[0] as string, key.ToString());
		}
	}
}

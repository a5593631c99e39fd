using Garvifen.BusinessObjects;

namespace Dispatcher.DB
{
	/// <summary>
	/// Service users of the terminal and their group profiles
	/// </summary>
	public class UserManager
	{
		#region Fields

		private readonly Database _database;

		#endregion Fields

		#region Props

		public int ServiceUsersCount => _database.ReadFirst("SELECT COUNT(*) FROM Users", reader => reader.GetInt32(0));

		#endregion Props

		#region Ctor

		public UserManager(Database database)
		{
			_database = database;
		}

		#endregion Ctor

		/// <summary>
		/// The user with this login and upper-case hex MD5 of the password, null when none matches
		/// </summary>
		public User GetUser(string login, string passwordHash)
		{
			return _database.ReadFirst(
				"SELECT UserID, UserLogin, UserName, UserMail, UserRoleId, UserGroupProfileId, NeedToSendEncashmentCheckToEmail FROM Users WHERE UserLogin = @p0 AND PasswordHash = @p1",
				reader => new User
				{
					UserID = reader.GetInt32(0),
					UserLogin = reader.GetString(1),
					UserName = reader[2] as string,
					UserMail = reader[3] as string,
					UserRoleId = reader.IsDBNull(4) ? (int?)null : reader.GetInt32(4),
					UserGroupProfileId = reader.IsDBNull(5) ? (int?)null : reader.GetInt32(5),
					NeedToSendEncashmentCheckToEmail = reader.IsDBNull(6) ? (bool?)null : reader.GetBoolean(6)
				},
				login, passwordHash);
		}

		/// <summary>
		/// The survey-only flag of the group profile, null when there is no such profile
		/// </summary>
		public bool? IsOnlySurvey(int? userGroupProfileId)
		{
			return _database.ReadFirst<bool?>("SELECT IsOnlySurvey FROM UserGroupProfiles WHERE UserGroupProfileId = @p0",
				reader => reader.GetBoolean(0), userGroupProfileId);
		}
	}
}

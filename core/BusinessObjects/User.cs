/*
 * Plain data record for a service user; UserManager.GetUser fills it from one Users row and leaves
 * the nullable fields null where those columns are NULL.
 */
namespace Garvifen.BusinessObjects
{
	/// <summary>
	/// Service user of the terminal
	/// </summary>
	public class User
	{
		public enum UserRole
		{
			Administrator = 1,
			Collector = 2,
			Technician = 3
		}

		#region Props

		public int UserID { get; set; }

		public string UserLogin { get; set; }

		public string UserName { get; set; }

		public string UserMail { get; set; }

		public int? UserRoleId { get; set; }

		public int? UserGroupProfileId { get; set; }

		public bool? NeedToSendEncashmentCheckToEmail { get; set; }

		#endregion Props
	}
}

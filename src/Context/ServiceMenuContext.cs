/*
 * Holds the logged-in service user in one shared Instance for the service menu pages to read.
 * Clear returns every field to its default, and the menu's exit button calls it before loading the
 * start page.
 */
namespace Dispatcher.Context
{
	/// <summary>
	/// The user logged in to the service menu
	/// </summary>
	public class ServiceMenuContext
	{
		#region Props

		public static ServiceMenuContext Instance { get; } = new ServiceMenuContext();

		public bool IsSystemUser { get; set; }

		public int UserID { get; set; }

		public string UserLogin { get; set; }

		public string UserName { get; set; }

		public string UserEmail { get; set; }

		public int? UserGroupProfileId { get; set; }

		public bool? IsOnlySurvey { get; set; }

		/// <summary>
		/// Unlike User's bool?, this flag is non-nullable, so Clear resets it to false.
		/// </summary>
		public bool NeedToSendEncashmentCheckToEmail { get; set; }

		public int? UserRoleId { get; set; }

		#endregion Props

		public void Clear()
		{
			IsSystemUser = false;
			UserID = 0;
			UserLogin = null;
			UserName = null;
			UserEmail = null;
			UserGroupProfileId = null;
			IsOnlySurvey = null;
			NeedToSendEncashmentCheckToEmail = false;
			UserRoleId = null;
		}
	}
}

using System;

namespace Interfaces.Authorizer
{
	/// <summary>
	/// Service menu login with lockout after failed attempts
	/// </summary>
	public interface IAuthorizer
	{
		bool IsUnlocked { get; }

		DateTime BlockedTo { get; }

		bool IsLoginLocked();

		bool Login(Func<bool> authenticate, string login);
	}
}

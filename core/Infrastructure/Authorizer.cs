using System;
using Interfaces.Authorizer;
using Utilities;

namespace Garvifen.Dispatcher.Infrastructure
{
	/// <summary>
	/// Service menu login that is locked for a period after a number of failed attempts
	/// </summary>
	public class Authorizer : IAuthorizer
	{
		#region Fields

		private readonly int _attemptsLimit;
		private readonly TimeSpan _lockPeriod;
		private int _failedAttempts;

		#endregion Fields

		#region Props

		/// <summary>
		/// The lockout is off
		/// </summary>
		public bool IsUnlocked => _attemptsLimit <= 0;

		public DateTime BlockedTo { get; private set; }

		#endregion Props

		#region Ctor

		public Authorizer(int attemptsLimit, TimeSpan lockPeriod)
		{
			_attemptsLimit = attemptsLimit;
			_lockPeriod = lockPeriod;
		}

		#endregion Ctor

		public bool IsLoginLocked()
		{
			return DateTime.Now < BlockedTo;
		}

		public bool Login(Func<bool> authenticate, string login)
		{
			if (authenticate())
			{
				_failedAttempts = 0;
				return true;
			}

			Logger.Warn("Неудачная попытка входа в сервисное меню. Логин: " + login);
			if (!IsUnlocked && ++_failedAttempts >= _attemptsLimit)
			{
				BlockedTo = DateTime.Now + _lockPeriod;
				_failedAttempts = 0;
			}

			return false;
		}
	}
}

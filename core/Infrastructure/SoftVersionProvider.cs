using System;
using System.Diagnostics;
using System.IO;

namespace Garvifen.Dispatcher.Infrastructure.Providers
{
	/// <summary>
	/// Version of the watchdog program, from its file
	/// </summary>
	public class SoftVersionProvider : ISoftVersionProvider
	{
		#region Fields

		private readonly string _watchdogPath;
		private readonly Version _actualWatchdogVersion;

		#endregion Fields

		#region Ctor

		/// <param name="watchdogPath">The watchdog program's file, relative to the program's folder</param>
		/// <param name="actualWatchdogVersion">The lowest version that is actual</param>
		public SoftVersionProvider(string watchdogPath, string actualWatchdogVersion)
		{
			_watchdogPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, watchdogPath);
			_actualWatchdogVersion = Version.Parse(actualWatchdogVersion);
		}

		#endregion Ctor

		/// <summary>
		/// The file version of the watchdog, null when its file is missing
		/// </summary>
		public string GetWatchdogVersionToShow(out bool isActual)
		{
			isActual = false;
			if (!File.Exists(_watchdogPath))
			{
				return null;
			}

			var version = FileVersionInfo.GetVersionInfo(_watchdogPath).FileVersion;
			Version parsed;
			isActual = Version.TryParse(version, out parsed) && parsed >= _actualWatchdogVersion;
			return version;
		}
	}
}

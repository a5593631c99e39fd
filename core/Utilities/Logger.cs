using System;
using System.Diagnostics;

namespace Utilities
{
	/// <summary>
	/// Program log, handed on to the trace listeners of the config
	/// </summary>
	public static class Logger
	{
		public static void Info(string message)
		{
			Trace.TraceInformation(message);
		}

		public static void InfoFormat(string format, params object[] args)
		{
			Trace.TraceInformation(format, args);
		}

		public static void Warn(string message)
		{
			Trace.TraceWarning(message);
		}

		public static void Error(string message)
		{
			Trace.TraceError(message);
		}

		public static void Error(string message, Exception exception)
		{
			Trace.TraceError(message + Environment.NewLine + exception);
		}
	}
}

/*
 * Appends rows to EventLog, stamping each with the local time at the call and storing source and
 * code as their enum names, such as KioskApplication.
 */
using System;
using Interfaces.Event;

namespace Dispatcher.DB
{
	/// <summary>
	/// Event log of the kiosk
	/// </summary>
	public class EventManager
	{
		#region Fields

		private readonly Database _database;

		#endregion Fields

		#region Ctor

		public EventManager(Database database)
		{
			_database = database;
		}

		#endregion Ctor

		public void AddToEventLog(EventSource source, EventCode code, string message)
		{
			_database.Execute("INSERT INTO EventLog (EventTime, EventSource, EventCode, Message) VALUES (@p0, @p1, @p2, @p3)",
				DateTime.Now, source.ToString(), code.ToString(), message);
		}
	}
}

/*
 * Gives each test its own SQLite file in a new temp folder and re-initialises the static DBContext
 * on it; the collection keeps DBContext tests from running in parallel.
 */
using System;
using System.IO;
using Dispatcher.Context;
using Dispatcher.DB;
using Xunit;

namespace Dispatcher.Tests
{
	[CollectionDefinition("DBContext")]
	public class DBContextCollection
	{
	}

	/// <summary>
	/// DBContext initialised on a SQLite file in a temporary folder
	/// </summary>
	public sealed class TempDatabase : IDisposable
	{
		public string Folder { get; } = Directory.CreateTempSubdirectory().FullName;

		public Database Database { get; }

		public TempDatabase()
		{
			// Pooling=False means no pooled connection keeps the file open when Dispose deletes
			// the folder.
			var connectionString = "Data Source=" + Path.Combine(Folder, "Kiosk.db") + ";Pooling=False";
			DBContext.Initialize(connectionString);
			Database = new Database(connectionString);
		}

		public void Dispose()
		{
			Directory.Delete(Folder, true);
		}
	}
}

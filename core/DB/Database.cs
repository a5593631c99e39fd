/*
 * Wraps SQLite access so that each ReadFirst or Execute call opens its own connection, builds the
 * command through CreateCommand, runs it and disposes everything before returning. No connection
 * is held between calls.
 */
using System;
using Microsoft.Data.Sqlite;

namespace Dispatcher.DB
{
	/// <summary>
	/// Runs parameterised SQL on the kiosk database (values bind to @p0, @p1, ...)
	/// </summary>
	public class Database
	{
		#region Fields

		private readonly string _connectionString;

		#endregion Fields

		#region Ctor

		public Database(string connectionString)
		{
			_connectionString = connectionString;
		}

		#endregion Ctor

		/// <summary>
		/// Reads the first row, default when there is none
		/// </summary>
		public T ReadFirst<T>(string sql, Func<SqliteDataReader, T> read, params object[] values)
		{
			using (var connection = new SqliteConnection(_connectionString))
			using (var command = CreateCommand(connection, sql, values))
			using (var reader = command.ExecuteReader())
			{
				// Only the first row is read; for a reference or nullable T, no row gives null,
				// which is how GetUser reports a failed match.
				return reader.Read() ? read(reader) : default(T);
			}
		}

		public void Execute(string sql, params object[] values)
		{
			using (var connection = new SqliteConnection(_connectionString))
			using (var command = CreateCommand(connection, sql, values))
			{
				command.ExecuteNonQuery();
			}
		}

		private static SqliteCommand CreateCommand(SqliteConnection connection, string sql, object[] values)
		{
			connection.Open();
			var command = connection.CreateCommand();
			command.CommandText = sql;
			for (var i = 0; i < values.Length; i++)
			{
				// Null values become DBNull so they bind as SQL NULL; with two values the names
				// are @p0 and @p1, in argument order.
				command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
			}

			return command;
		}
	}
}

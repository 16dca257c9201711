/*
 * Gives each test its own SQLite file, names it in the static Database.ConnectionString that the
 * library reads, and deletes the file on Dispose. Because that connection string is shared by all
 * tests, the assembly turns off parallel test runs.
 */
using System;
using System.IO;
using Microsoft.Data.Sqlite;
using Welririx.Core.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Welririx.Resources.Tests
{
	/// <summary>
	/// A new SQLite file with the HOLIDAY table from the shipped DDL, which the library is pointed at.
	/// </summary>
	public sealed class TestDatabase : IDisposable
	{
		private readonly string m_sPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

		public TestDatabase(bool createTable = true)
		{
			// Pooling is off so that no connection stays open on the file after use, which lets
			// Dispose delete it.
			Database.ConnectionString = "Data Source=" + m_sPath + ";Pooling=False";
			// Tests that need a missing table pass false and skip the shipped DDL.
			if (createTable) Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "sql", "HOLIDAY.sql")));
		}

		public object Execute(string sql, params object[] values)
		{
			using (SqliteConnection connection = new SqliteConnection(Database.ConnectionString))
			using (SqliteCommand command = connection.CreateCommand())
			{
				connection.Open();
				command.CommandText = sql;
				// Values bind in order as @p0, @p1 and so on, and the result is the first column
				// of the first row, or null when no row comes back.
				for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
				return command.ExecuteScalar();
			}
		}

		public void Insert(DateTime date, string comments)
		{
			Execute("INSERT INTO HOLIDAY (HOLDATE, COMMENTS) VALUES (@p0, @p1)", date, comments);
		}

		public long Count()
		{
			// SQLite returns COUNT(*) as a 64-bit integer, so it is cast to long.
			return (long)Execute("SELECT COUNT(*) FROM HOLIDAY");
		}

		public void Dispose()
		{
			File.Delete(m_sPath);
		}
	}
}

using System;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace Welririx.Core.Data
{
	/// <summary>
	/// Where the business components find their database. SQLite stands in for the product's database
	/// server; the calling program sets <see cref="ConnectionString"/>.
	/// </summary>
	public static class Database
	{
		/// <summary>
		/// Gets or sets the connection string of the database; a local file by default.
		/// </summary>
		public static string ConnectionString { get; set; } = "Data Source=Welririx.db";

		/// <summary>
		/// Opens a connection to the database.
		/// </summary>
		/// <returns>The open connection.</returns>
		internal static SqliteConnection Open()
		{
			SqliteConnection oConnection = new SqliteConnection(ConnectionString);
			oConnection.Open();
			return oConnection;
		}

		/// <summary>
		/// Runs work on a command: on the connection of an open transaction, or else on a connection of its
		/// own. A database failure becomes a failed Result.
		/// </summary>
		/// <param name="transaction">The open transaction, or null.</param>
		/// <param name="work">The work, which sets the command's text and parameters and runs it.</param>
		/// <returns>The work's result, or a failed Result when the database fails.</returns>
		internal static Result Run(SqliteTransaction transaction, Func<SqliteCommand, Result> work)
		{
			return Try(() =>
			{
				SqliteConnection oConnection = transaction == null ? Open() : transaction.Connection;
				try
				{
					using (SqliteCommand oCommand = oConnection.CreateCommand())
					{
						oCommand.Transaction = transaction;
						return work(oCommand);
					}
				}
				finally
				{
					if (transaction == null) oConnection.Dispose();
				}
			});
		}

		/// <summary>
		/// Runs work that uses the database, a database failure becoming a failed Result.
		/// </summary>
		/// <param name="work">The work.</param>
		/// <returns>The work's result, or a failed Result when the database fails.</returns>
		internal static Result Try(Func<Result> work)
		{
			try
			{
				return work();
			}
			catch (DbException exception)
			{
				return new Result(28020L, ResultSeverity.Error, exception);
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using Microsoft.Data.Sqlite;
using Welririx.Core.Data;

namespace Welririx.Core.Business
{
	/// <summary>
	/// Base of a business component: one row of a table, loaded by its key, added, updated and deleted
	/// inside a transaction.
	/// </summary>
	[Serializable]
	public abstract class Component : ComponentBase
	{
		private SqliteTransaction m_Transaction;
		private string m_sTransactionContext;

		/// <summary>
		/// Initializes a new instance of the Component class.
		/// </summary>
		protected Component()
		{
		}

		/// <summary>
		/// Initializes a new instance of the Component class from serialized data.
		/// </summary>
		/// <param name="info">The serialization information packet.</param>
		/// <param name="context">The serialization context.</param>
		protected Component(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Adds the data in this business object to the database.
		/// </summary>
		/// <returns>A Result that indicates success, or accompanied with a message indicates failure.</returns>
		public abstract Result Add();

		/// <summary>
		/// Saves all changes made in this business object to the database.
		/// </summary>
		/// <returns>A Result that indicates success, or accompanied with a message indicates failure.</returns>
		public abstract Result Update();

		/// <summary>
		/// Deletes this business object from the database.
		/// </summary>
		/// <returns>A Result that indicates success, or accompanied with a message indicates failure.</returns>
		public abstract Result Delete();

		/// <summary>
		/// Gets a value indicating whether reading or writing a column should first load the row: the key
		/// is set, the object is not loaded, and the column is not changed in memory.
		/// </summary>
		/// <param name="column">The column name.</param>
		/// <returns>True if the row should be loaded first.</returns>
		protected bool CanAutoLoad(string column)
		{
			if (IsLoaded || UnderlyingDataStore.IsDirty(column)) return false;
			foreach (DBRef oKey in KeyColumns)
			{
				if (UnderlyingDataStore.IsNull(oKey.Column)) return false;
			}
			return true;
		}

		/// <summary>
		/// Reads the row whose key columns equal this object's keys into the data store.
		/// </summary>
		/// <returns>Result.NoDataFound when there is no such row, a failed Result when the database fails.</returns>
		public Result LoadByKey()
		{
			return Database.Run(m_Transaction, oCommand =>
			{
				oCommand.CommandText = "SELECT " + string.Join(", ", Schema.Columns.Keys) + " FROM " + Schema.Name + KeyCondition(oCommand, false);
				using (SqliteDataReader oReader = oCommand.ExecuteReader())
				{
					if (!oReader.Read()) return Result.NoDataFound;
					Fill(oReader);
				}
				return Result.Success;
			});
		}

		/// <summary>
		/// Fills the data store from a row and marks this object as loaded.
		/// </summary>
		/// <param name="oRecord">The row.</param>
		internal void Fill(IDataRecord oRecord)
		{
			for (int i = 0; i < oRecord.FieldCount; i++)
			{
				UnderlyingDataStore.SetValue(oRecord.GetName(i), oRecord.GetValue(i));
			}
			UnderlyingDataStore.Accept();
			IsLoaded = true;
			IsValid = true;
		}

		/// <summary>
		/// Checks the values of all required fields. The base fails when a key column is empty.
		/// </summary>
		/// <returns>Returns a Result that indicates success, or accompanied with a message indicates failure.</returns>
		protected virtual Result CheckAllRequired()
		{
			Result oResult = Result.Success;
			foreach (DBRef oKey in KeyColumns)
			{
				if (UnderlyingDataStore.IsNull(oKey.Column))
				{
					oResult += new Result(28010L, ResultSeverity.Error, LoadLocalString("Component_ErrorRequiredValue", oKey.Column, oKey.Table));
				}
			}
			return oResult;
		}

		/// <summary>
		/// Checks the child collections in the database before a delete. The base has none and succeeds.
		/// </summary>
		/// <returns>Welririx.Core.Result</returns>
		protected virtual Result CheckChildrenInDatabase()
		{
			return Result.Success;
		}

		/// <summary>
		/// Lets the parent classes append their columns to the schema. The base adds none.
		/// </summary>
		/// <param name="oTable">The schema.</param>
		/// <returns>Welririx.Core.Result</returns>
		protected Result AppendParentClassColumnsToSchema(ref SchemaTable oTable)
		{
			return Result.Success;
		}

		/// <summary>
		/// Begins the transaction of this object, unless one is open already.
		/// </summary>
		/// <param name="context">The context that begins it, and alone commits or rolls it back.</param>
		/// <returns>Welririx.Core.Result</returns>
		protected Result BeginTransaction(string context)
		{
			if (m_Transaction != null) return Result.Success;
			return Database.Try(() =>
			{
				SqliteConnection oConnection = Database.Open();
				try
				{
					m_Transaction = oConnection.BeginTransaction();
				}
				finally
				{
					if (m_Transaction == null) oConnection.Dispose();
				}
				m_sTransactionContext = context;
				return Result.Success;
			});
		}

		/// <summary>
		/// Commits the transaction, when the context began it.
		/// </summary>
		/// <param name="context">The context that began the transaction.</param>
		/// <returns>Welririx.Core.Result</returns>
		protected Result CommitTransaction(string context)
		{
			return EndTransaction(context, true);
		}

		/// <summary>
		/// Rolls the transaction back, when the context began it.
		/// </summary>
		/// <param name="context">The context that began the transaction.</param>
		/// <returns>Welririx.Core.Result</returns>
		protected Result RollBackTransaction(string context)
		{
			return EndTransaction(context, false);
		}

		private Result EndTransaction(string context, bool bCommit)
		{
			if (m_Transaction == null || context != m_sTransactionContext) return Result.Success;
			SqliteTransaction oTransaction = m_Transaction;
			m_Transaction = null;
			m_sTransactionContext = null;
			return Database.Try(() =>
			{
				SqliteConnection oConnection = oTransaction.Connection;
				using (oConnection)
				using (oTransaction)
				{
					if (bCommit) oTransaction.Commit(); else oTransaction.Rollback();
				}
				return Result.Success;
			});
		}

		/// <summary>
		/// Inserts the columns that are not empty, after checking the required ones.
		/// </summary>
		/// <returns>Welririx.Core.Result</returns>
		protected Result AddInternal()
		{
			Result oResult = CheckAllRequired();
			if (!oResult.IsSuccess) return oResult;
			List<string> oColumns = new List<string>();
			foreach (string sColumn in Schema.Columns.Keys)
			{
				if (!UnderlyingDataStore.IsNull(sColumn)) oColumns.Add(sColumn);
			}
			oResult = Database.Run(m_Transaction, oCommand =>
			{
				oCommand.CommandText = "INSERT INTO " + Schema.Name + " (" + string.Join(", ", oColumns) + ") VALUES (" + string.Join(", ", oColumns.ConvertAll(c => Parameter(oCommand, UnderlyingDataStore.GetValue(c)))) + ")";
				oCommand.ExecuteNonQuery();
				return Result.Success;
			});
			if (oResult.IsSuccess) UnderlyingDataStore.Accept();
			return oResult;
		}

		/// <summary>
		/// Updates the changed columns of the row this object was loaded from, after checking the required ones.
		/// </summary>
		/// <returns>Result.NoDataFound when the row is not there.</returns>
		protected Result UpdateInternal()
		{
			Result oResult = CheckAllRequired();
			if (!oResult.IsSuccess) return oResult;
			List<string> oColumns = new List<string>();
			foreach (string sColumn in Schema.Columns.Keys)
			{
				if (UnderlyingDataStore.IsDirty(sColumn)) oColumns.Add(sColumn);
			}
			if (oColumns.Count == 0) return Result.Success;
			oResult = Database.Run(m_Transaction, oCommand =>
			{
				oCommand.CommandText = "UPDATE " + Schema.Name + " SET " + string.Join(", ", oColumns.ConvertAll(c => c + " = " + Parameter(oCommand, UnderlyingDataStore.IsNull(c) ? null : UnderlyingDataStore.GetValue(c)))) + KeyCondition(oCommand, true);
				return oCommand.ExecuteNonQuery() == 0 ? Result.NoDataFound : Result.Success;
			});
			if (oResult.IsSuccess) UnderlyingDataStore.Accept();
			return oResult;
		}

		/// <summary>
		/// Deletes the row this object was loaded from, after checking the child collections.
		/// </summary>
		/// <returns>Result.NoDataFound when the row is not there.</returns>
		protected Result DeleteInternal()
		{
			Result oResult = CheckChildrenInDatabase();
			if (!oResult.IsSuccess) return oResult;
			oResult = Database.Run(m_Transaction, oCommand =>
			{
				oCommand.CommandText = "DELETE FROM " + Schema.Name + KeyCondition(oCommand, true);
				return oCommand.ExecuteNonQuery() == 0 ? Result.NoDataFound : Result.Success;
			});
			if (oResult.IsSuccess) IsLoaded = IsValid = false;
			return oResult;
		}

		/// <summary>
		/// Builds the WHERE clause on the key columns, their values as parameters.
		/// </summary>
		/// <param name="oCommand">The command that takes the parameters.</param>
		/// <param name="bOriginal">True to address the row by the key it was loaded with.</param>
		private string KeyCondition(SqliteCommand oCommand, bool bOriginal)
		{
			List<string> oConditions = new List<string>();
			foreach (DBRef oKey in KeyColumns)
			{
				object oValue = bOriginal ? UnderlyingDataStore.GetOriginalValue(oKey.Column) : UnderlyingDataStore.GetValue(oKey.Column);
				oConditions.Add(oKey.Column + " = " + Parameter(oCommand, oValue));
			}
			return " WHERE " + string.Join(" AND ", oConditions);
		}

		/// <summary>
		/// Adds a value to a command as a parameter.
		/// </summary>
		/// <returns>The parameter's name.</returns>
		internal static string Parameter(SqliteCommand oCommand, object value)
		{
			string sName = "@p" + oCommand.Parameters.Count;
			oCommand.Parameters.AddWithValue(sName, value ?? DBNull.Value);
			return sName;
		}
	}
}

using System;
using System.Collections.Generic;

namespace Welririx.Core.Data
{
	/// <summary>
	/// How a column is compared with a value.
	/// </summary>
	public enum ComparisonOperator
	{
		/// <summary>The column is greater than or equal to the value.</summary>
		GreaterThanOrEquals,
		/// <summary>The column is less than or equal to the value.</summary>
		LessThanOrEquals
	}

	/// <summary>
	/// A part of a query, named by the product family it belongs to.
	/// </summary>
	public abstract class DBOperative
	{
		/// <summary>
		/// Initializes a new instance of the DBOperative class.
		/// </summary>
		/// <param name="productFamily">The product family of the table.</param>
		protected DBOperative(string productFamily)
		{
			ProductFamily = productFamily;
		}

		/// <summary>Gets the product family of the table.</summary>
		public string ProductFamily { get; }
	}

	/// <summary>
	/// The parts of a query.
	/// </summary>
	public class DBOperativeCollection : List<DBOperative>
	{
	}

	/// <summary>
	/// Names a table to select from.
	/// </summary>
	public class IDOperative : DBOperative
	{
		/// <summary>
		/// Initializes a new instance of the IDOperative class.
		/// </summary>
		/// <param name="productFamily">The product family of the table.</param>
		/// <param name="tableName">The table name.</param>
		public IDOperative(string productFamily, string tableName)
			: base(productFamily)
		{
			TableName = tableName;
		}

		/// <summary>Gets the table name.</summary>
		public string TableName { get; }
	}

	/// <summary>
	/// A condition on a column named by common IDs: "table common ID.column common ID".
	/// </summary>
	public class IDOperativeByCommonID : DBOperative
	{
		/// <summary>
		/// Initializes a new instance of the IDOperativeByCommonID class.
		/// </summary>
		/// <param name="productFamily">The product family of the table.</param>
		/// <param name="commonID">The common IDs of the table and the column, joined by a dot.</param>
		/// <param name="comparison">How the column is compared with the value.</param>
		/// <param name="value">The value.</param>
		public IDOperativeByCommonID(string productFamily, string commonID, ComparisonOperator comparison, object value)
			: base(productFamily)
		{
			CommonID = commonID;
			Comparison = comparison;
			Value = value;
		}

		/// <summary>Gets the common IDs of the table and the column.</summary>
		public string CommonID { get; }
		/// <summary>Gets how the column is compared with the value.</summary>
		public ComparisonOperator Comparison { get; }
		/// <summary>Gets the value.</summary>
		public object Value { get; }

		/// <summary>
		/// Resolves the condition through a table's schema into SQL that takes the value as a parameter.
		/// </summary>
		/// <param name="oTable">The schema of the table.</param>
		/// <param name="parameterName">The name of the parameter for the value.</param>
		/// <param name="sCondition">Returns the condition, e.g. "HOLDATE &gt;= @p0".</param>
		/// <returns>A failed Result when the common IDs name no column of the table.</returns>
		public Result ToSql(SchemaTable oTable, string parameterName, out string sCondition)
		{
			sCondition = null;
			string[] sIDs = CommonID.Split('.');
			if (sIDs.Length == 2 && ProductFamily == oTable.ProductFamily && sIDs[0] == oTable.CommonID)
			{
				foreach (SchemaColumn oColumn in oTable.Columns.Values)
				{
					if (oColumn.CommonID == sIDs[1])
					{
						sCondition = oColumn.Name + (Comparison == ComparisonOperator.GreaterThanOrEquals ? " >= " : " <= ") + parameterName;
						return Result.Success;
					}
				}
			}
			return new Result(28021L, ResultSeverity.Error, Business.ComponentBase.LoadLocalString("Component_ErrorUnknownCommonID", ProductFamily, CommonID));
		}
	}
}

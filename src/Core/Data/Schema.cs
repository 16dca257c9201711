using System;
using System.Collections.Generic;

namespace Welririx.Core.Data
{
	/// <summary>
	/// The kinds of table that a schema describes.
	/// </summary>
	public enum TableType
	{
		/// <summary>A table of user data.</summary>
		UserTable
	}

	/// <summary>
	/// Describes a table: its names, its columns keyed by column name, and its primary key.
	/// </summary>
	[Serializable]
	public class SchemaTable
	{
		/// <summary>Gets or sets the table name in the database.</summary>
		public string Name { get; set; }
		/// <summary>Gets or sets the owner of the table.</summary>
		public string Owner { get; set; }
		/// <summary>Gets or sets the common ID of the table.</summary>
		public string CommonID { get; set; }
		/// <summary>Gets or sets the product family of the table.</summary>
		public string ProductFamily { get; set; }
		/// <summary>Gets or sets a value indicating whether the table has a null record.</summary>
		public bool HasNullRec { get; set; }
		/// <summary>Gets or sets the full type name of the business object of the table.</summary>
		public string Moniker { get; set; }
		/// <summary>Gets or sets the kind of table.</summary>
		public TableType TableType { get; set; }
		/// <summary>Gets the columns, keyed by column name, in the order they were added.</summary>
		public OrderedDictionary<string, SchemaColumn> Columns { get; } = new OrderedDictionary<string, SchemaColumn>(StringComparer.OrdinalIgnoreCase);
		/// <summary>Gets the names of the primary key columns.</summary>
		public List<string> PrimaryKeyColl { get; } = new List<string>();
	}

	/// <summary>
	/// Describes a column of a table.
	/// </summary>
	[Serializable]
	public class SchemaColumn
	{
		/// <summary>Gets or sets the column name in the database.</summary>
		public string Name { get; set; }
		/// <summary>Gets or sets the common ID of the column.</summary>
		public string CommonID { get; set; }
		/// <summary>Gets or sets the data type code: "V" text, "T" date and time.</summary>
		public string DataType { get; set; }
		/// <summary>Gets or sets the table that holds the column.</summary>
		public SchemaTable ParentObject { get; set; }
		/// <summary>Gets or sets the length of a text column.</summary>
		public int Length { get; set; }
		/// <summary>Gets or sets the search order of the column.</summary>
		public int UseSearchOrder { get; set; }
		/// <summary>Gets or sets the display order of the column in a search.</summary>
		public int ShowSearchOrder { get; set; }
		/// <summary>Gets or sets the default value of the column in the database.</summary>
		public string DefaultValue { get; set; }
		/// <summary>Gets or sets a value indicating whether the column has a check constraint.</summary>
		public bool HasCheckConstraint { get; set; }
		/// <summary>Gets or sets the kind of key the column is part of ("PRIMARY").</summary>
		public string Key { get; set; }
	}

	/// <summary>
	/// Refers to a column of a table.
	/// </summary>
	[Serializable]
	public class DBRef
	{
		/// <summary>
		/// Initializes a new instance of the DBRef class.
		/// </summary>
		/// <param name="table">The table name.</param>
		/// <param name="column">The column name.</param>
		public DBRef(string table, string column)
		{
			Table = table;
			Column = column;
		}

		/// <summary>Gets the table name.</summary>
		public string Table { get; }
		/// <summary>Gets the column name.</summary>
		public string Column { get; }
	}

	/// <summary>
	/// The foreign key relationships of business objects.
	/// </summary>
	public class RelationPool
	{
	}
}

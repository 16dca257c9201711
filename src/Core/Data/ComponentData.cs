using System;
using System.Globalization;
using System.Reflection;

namespace Welririx.Core.Data
{
	/// <summary>
	/// The values that stand for an empty column in a business object.
	/// </summary>
	public static class NullDefault
	{
		/// <summary>The value of an empty string column.</summary>
		public const string StringDefault = "";

		/// <summary>The value of an empty date and time column.</summary>
		public static readonly DateTime DateTimeDefault = DateTime.MinValue;
	}

	/// <summary>
	/// The storage of one record of table data, as the framework reads and writes it by column name.
	/// </summary>
	public interface IComponentData
	{
		/// <summary>Marks a column as changed in memory.</summary>
		void SetDirty(string name);
		/// <summary>Marks a column as holding no value.</summary>
		void SetNull(string name);
		/// <summary>Marks a column as holding a value.</summary>
		void SetNotNull(string name);
		/// <summary>Gets a value indicating whether a column was changed in memory.</summary>
		bool IsDirty(string name);
		/// <summary>Gets a value indicating whether a column holds no value.</summary>
		bool IsNull(string name);
		/// <summary>Gets the value of a column.</summary>
		object GetValue(string name);
		/// <summary>Sets the value of a column and its null flag; null or DBNull empties it.</summary>
		void SetValue(string name, object value);
		/// <summary>Marks the record as the database holds it: no column changed, and a copy kept of its values.</summary>
		void Accept();
		/// <summary>Gets the value of a column as the database held it when last read or written.</summary>
		object GetOriginalValue(string name);
	}

	/// <summary>
	/// Base of the generated storage classes: the null and changed flags of each column, and a copy of the
	/// record as the database holds it, so that a changed key still finds its row.
	/// </summary>
	/// <typeparam name="T">The generated storage class.</typeparam>
	[Serializable]
	public abstract class ComponentData<T> : IComponentData
		where T : ComponentData<T>, new()
	{
		private readonly bool[] m_bNull;
		private readonly bool[] m_bDirty;
		private T m_Original;

		/// <summary>
		/// Initializes a new instance of the ComponentData class, every column empty and unchanged.
		/// </summary>
		/// <param name="columnCount">The number of columns.</param>
		protected ComponentData(int columnCount)
		{
			m_bNull = new bool[columnCount];
			m_bDirty = new bool[columnCount];
			Array.Fill(m_bNull, true);
		}

		/// <summary>
		/// Gets the numeric index of a column from its name.
		/// </summary>
		/// <param name="name">The column name.</param>
		/// <returns>The index, or -1.</returns>
		public abstract int GetColumnIndex(string name);

		/// <summary>
		/// Copies the column values of one storage object into another.
		/// </summary>
		/// <param name="from">The storage object to copy from.</param>
		/// <param name="to">The storage object to copy to.</param>
		protected abstract void Copy(T from, T to);

		/// <inheritdoc/>
		public void SetDirty(string name) { m_bDirty[GetColumnIndex(name)] = true; }

		/// <inheritdoc/>
		public void SetNull(string name) { m_bNull[GetColumnIndex(name)] = true; }

		/// <inheritdoc/>
		public void SetNotNull(string name) { m_bNull[GetColumnIndex(name)] = false; }

		/// <inheritdoc/>
		public bool IsDirty(string name) { return m_bDirty[GetColumnIndex(name)]; }

		/// <inheritdoc/>
		public bool IsNull(string name) { return m_bNull[GetColumnIndex(name)]; }

		/// <inheritdoc/>
		public object GetValue(string name)
		{
			return Field(name).GetValue(this);
		}

		/// <inheritdoc/>
		public void SetValue(string name, object value)
		{
			FieldInfo oField = Field(name);
			if (value == null || value is DBNull)
			{
				SetNull(name);
				value = oField.FieldType == typeof(DateTime) ? NullDefault.DateTimeDefault : NullDefault.StringDefault;
			}
			else
			{
				SetNotNull(name);
				value = Convert.ChangeType(value, oField.FieldType, CultureInfo.InvariantCulture);
			}
			oField.SetValue(this, value);
		}

		/// <inheritdoc/>
		public void Accept()
		{
			Array.Clear(m_bDirty);
			m_Original = new T();
			Copy((T)this, m_Original);
		}

		/// <inheritdoc/>
		public object GetOriginalValue(string name)
		{
			return Field(name).GetValue(m_Original ?? this);
		}

		/// <summary>
		/// Gets the field that holds a column.
		/// </summary>
		private static FieldInfo Field(string name)
		{
			return typeof(T).GetField(name.ToUpper());
		}
	}
}

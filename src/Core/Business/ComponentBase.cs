using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;
using Welririx.Core.Data;

namespace Welririx.Core.Business
{
	/// <summary>
	/// What a business component and a collection of them share: the table and its key, the load state,
	/// change notification, values by column name, messages and serialization.
	/// </summary>
	[Serializable]
	public abstract class ComponentBase : INotifyPropertyChanged, ISerializable, IDeserializationCallback
	{
		private static readonly ResourceManager m_Messages = new ResourceManager("Welririx.Core.Business.Messages", typeof(ComponentBase).Assembly);

		/// <summary>The name of the table of this business object.</summary>
		protected string m_sTableName;
		private readonly List<DBRef> m_KeyColumns = new List<DBRef>();
		/// <summary>The serialized data, kept until the object is constructed.</summary>
		internal SerializationInfo m_SerializationInfo;

		/// <summary>The collection that loaded this object, or null.</summary>
		internal ComponentCollection m_Parent;

		/// <summary>
		/// Occurs when the value of a column changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Initializes a new instance of the ComponentBase class.
		/// </summary>
		protected ComponentBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the ComponentBase class from serialized data. The values are put
		/// back in <see cref="OnDeserialization"/>, after the derived constructors set their defaults.
		/// </summary>
		/// <param name="info">The serialization information packet.</param>
		/// <param name="context">The serialization context.</param>
		protected ComponentBase(SerializationInfo info, StreamingContext context)
		{
			m_SerializationInfo = info;
		}

		/// <summary>
		/// Gets the key columns of the table.
		/// </summary>
		protected List<DBRef> KeyColumns
		{
			get { return m_KeyColumns; }
		}

		/// <summary>
		/// Gets a value indicating whether the data in memory is as the database holds it.
		/// </summary>
		public bool IsValid { get; protected internal set; }

		/// <summary>
		/// Gets a value indicating whether the data was loaded from the database.
		/// </summary>
		public bool IsLoaded { get; protected internal set; }

		/// <summary>
		/// Gets the license that the business object requires; empty when it requires none.
		/// </summary>
		public abstract string SystemLicense { get; }

		/// <summary>
		/// Gets the storage object for the data in this business object.
		/// </summary>
		public abstract IComponentData UnderlyingDataStore { get; }

		/// <summary>
		/// Sets the member variables with properties for this class to default values.
		/// </summary>
		public virtual void SetDefaultValues()
		{
		}

		/// <summary>
		/// Gets the value of a column by name. The base knows no column: it answers null.
		/// </summary>
		/// <param name="name">The column name.</param>
		/// <returns>Object</returns>
		public virtual object GetDataValue(string name)
		{
			return null;
		}

		/// <summary>
		/// Sets the value of a column by name. The base knows no column: it answers an error.
		/// </summary>
		/// <param name="name">The column name.</param>
		/// <param name="value">The value to set.</param>
		/// <returns>Welririx.Core.Result</returns>
		public virtual Result SetDataValue(string name, object value)
		{
			return new Result(28012L, ResultSeverity.Error, LoadLocalString("Component_ErrorUnknownColumn", name, m_sTableName));
		}

		/// <summary>
		/// Gets information about the columns and tables of this business object.
		/// </summary>
		/// <param name="oTable">Returns the schema of the table.</param>
		/// <returns>Welririx.Core.Result</returns>
		protected abstract Result GetTheSchemaTable(out SchemaTable oTable);

		/// <summary>
		/// Gets the schema of the table, throwing when it can't be had.
		/// </summary>
		internal SchemaTable Schema
		{
			get
			{
				SchemaTable oTable;
				Result oResult = GetTheSchemaTable(out oTable);
				if (oResult.HasFailed) throw new ResultException(oResult);
				return oTable;
			}
		}

		/// <summary>
		/// Gets a value indicating whether a value is empty: null, an empty string or a null default.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>True if the value is empty.</returns>
		protected bool IsEmptyValue(object value)
		{
			return value == null || NullDefault.StringDefault.Equals(value) || NullDefault.DateTimeDefault.Equals(value);
		}

		/// <summary>
		/// Raises <see cref="PropertyChanged"/> for a column.
		/// </summary>
		/// <param name="column">The column name.</param>
		/// <param name="value">The new value.</param>
		protected void InternalOnPropertyChanged(string column, object value)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(column));
		}

		/// <summary>
		/// Tells the collection that loaded this object that it changed; without one it does nothing.
		/// </summary>
		protected void NotifyParent()
		{
			if (m_Parent != null) m_Parent.OnChildChanged(this);
		}

		/// <summary>
		/// Gets the framework's message text for a key, formatted with the arguments.
		/// </summary>
		/// <param name="key">The message key.</param>
		/// <param name="args">The values of the message's place holders.</param>
		/// <returns>String</returns>
		protected internal static string LoadLocalString(string key, params object[] args)
		{
			return string.Format(CultureInfo.CurrentCulture, m_Messages.GetString(key, CultureInfo.CurrentUICulture), args);
		}

		/// <summary>
		/// Writes the values of the columns that are not empty, and the load state.
		/// </summary>
		/// <param name="info">The serialization information packet.</param>
		/// <param name="context">The serialization context.</param>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			WriteValues(info, "");
		}

		/// <summary>
		/// Puts the serialized values back once the object is constructed.
		/// </summary>
		/// <param name="sender">Not used.</param>
		public virtual void OnDeserialization(object sender)
		{
			if (m_SerializationInfo == null) return;
			ReadValues(m_SerializationInfo, "");
			m_SerializationInfo = null;
		}

		/// <summary>
		/// Writes the values of the columns that are not empty, and the load state, under a prefix.
		/// </summary>
		internal void WriteValues(SerializationInfo info, string prefix)
		{
			info.AddValue(prefix + "IsLoaded", IsLoaded);
			info.AddValue(prefix + "IsValid", IsValid);
			foreach (string sColumn in Schema.Columns.Keys)
			{
				if (!UnderlyingDataStore.IsNull(sColumn)) info.AddValue(prefix + sColumn, UnderlyingDataStore.GetValue(sColumn));
			}
		}

		/// <summary>
		/// Reads back what <see cref="WriteValues"/> wrote under a prefix.
		/// </summary>
		internal void ReadValues(SerializationInfo info, string prefix)
		{
			foreach (SerializationEntry oEntry in info)
			{
				if (!oEntry.Name.StartsWith(prefix, StringComparison.Ordinal)) continue;
				string sColumn = oEntry.Name.Substring(prefix.Length);
				if (Schema.Columns.ContainsKey(sColumn)) UnderlyingDataStore.SetValue(sColumn, oEntry.Value);
			}
			IsValid = info.GetBoolean(prefix + "IsValid");
			IsLoaded = info.GetBoolean(prefix + "IsLoaded");
			if (IsLoaded) UnderlyingDataStore.Accept();
		}
	}
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Microsoft.Data.Sqlite;
using Welririx.Core.Data;

namespace Welririx.Core.Business
{
	/// <summary>
	/// Base of a collection of business components, loaded from one table by conditions.
	/// </summary>
	[Serializable]
	public abstract class ComponentCollection : ComponentBase, IEnumerable<Component>
	{
		private readonly List<Component> m_Children = new List<Component>();

		/// <summary>
		/// Initializes a new instance of the ComponentCollection class.
		/// </summary>
		protected ComponentCollection()
		{
		}

		/// <summary>
		/// Initializes a new instance of the ComponentCollection class from serialized data.
		/// </summary>
		/// <param name="info">The serialization information packet.</param>
		/// <param name="context">The serialization context.</param>
		protected ComponentCollection(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Gets the full type name of the business objects this collection holds.
		/// </summary>
		protected abstract string ChildMoniker { get; }

		/// <summary>
		/// Gets the product family of the table.
		/// </summary>
		protected string TablesProductFamily
		{
			get { return Schema.ProductFamily; }
		}

		/// <summary>
		/// Gets the number of business objects in the collection.
		/// </summary>
		public int Count
		{
			get { return m_Children.Count; }
		}

		/// <summary>
		/// Gets a business object of the collection.
		/// </summary>
		/// <param name="index">The index of the business object.</param>
		public Component this[int index]
		{
			get { return m_Children[index]; }
		}

		/// <summary>
		/// Loads the rows of the table that <paramref name="select"/> names that meet every condition of
		/// <paramref name="where"/>, one business object each.
		/// </summary>
		/// <param name="select">Names the table.</param>
		/// <param name="where">The conditions, named by common IDs.</param>
		/// <returns>Result.NoDataFound when no row meets them, a failed Result when the database fails.</returns>
		protected Result Load(DBOperativeCollection select, DBOperativeCollection where)
		{
			SchemaTable oTable = Schema;
			m_Children.Clear();
			IsLoaded = IsValid = false;
			foreach (DBOperative oOperative in select)
			{
				IDOperative oID = oOperative as IDOperative;
				if (oID == null || oID.ProductFamily != oTable.ProductFamily || oID.TableName != oTable.Name)
				{
					return new Result(28022L, ResultSeverity.Error, LoadLocalString("Component_ErrorUnknownTable", oOperative.ProductFamily, oID?.TableName));
				}
			}
			Result oResult = Database.Run(null, oCommand =>
			{
				List<string> oConditions = new List<string>();
				foreach (IDOperativeByCommonID oCondition in where)
				{
					string sCondition;
					Result oResolved = oCondition.ToSql(oTable, Component.Parameter(oCommand, oCondition.Value), out sCondition);
					if (oResolved.HasFailed) return oResolved;
					oConditions.Add(sCondition);
				}
				oCommand.CommandText = "SELECT " + string.Join(", ", oTable.Columns.Keys) + " FROM " + oTable.Name
					+ (oConditions.Count == 0 ? "" : " WHERE " + string.Join(" AND ", oConditions))
					+ " ORDER BY " + string.Join(", ", oTable.PrimaryKeyColl);
				using (SqliteDataReader oReader = oCommand.ExecuteReader())
				{
					while (oReader.Read())
					{
						NewChild().Fill(oReader);
					}
				}
				return m_Children.Count == 0 ? Result.NoDataFound : Result.Success;
			});
			IsLoaded = IsValid = oResult.IsSuccess;
			return oResult;
		}

		/// <summary>
		/// Creates a business object of the collection, with the collection as its parent.
		/// </summary>
		private Component NewChild()
		{
			Component oChild = (Component)Activator.CreateInstance(GetType().Assembly.GetType(ChildMoniker, true));
			oChild.m_Parent = this;
			m_Children.Add(oChild);
			return oChild;
		}

		/// <summary>
		/// Called by a business object of the collection when it changed: the collection is no longer as
		/// the database holds it.
		/// </summary>
		/// <param name="child">The business object that changed.</param>
		internal void OnChildChanged(ComponentBase child)
		{
			IsValid = false;
		}

		/// <summary>
		/// Writes the values of the collection and of each business object in it.
		/// </summary>
		/// <param name="info">The serialization information packet.</param>
		/// <param name="context">The serialization context.</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("Count", m_Children.Count);
			for (int i = 0; i < m_Children.Count; i++)
			{
				m_Children[i].WriteValues(info, "Child" + i + ".");
			}
		}

		/// <summary>
		/// Puts the serialized values back, the business objects included.
		/// </summary>
		/// <param name="sender">Not used.</param>
		public override void OnDeserialization(object sender)
		{
			SerializationInfo oInfo = m_SerializationInfo;
			base.OnDeserialization(sender);
			if (oInfo == null) return;
			m_Children.Clear();
			int iCount = oInfo.GetInt32("Count");
			for (int i = 0; i < iCount; i++)
			{
				NewChild().ReadValues(oInfo, "Child" + i + ".");
			}
		}

		/// <summary>
		/// Returns an enumerator over the business objects of the collection.
		/// </summary>
		/// <returns>The enumerator.</returns>
		public IEnumerator<Component> GetEnumerator()
		{
			return m_Children.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}

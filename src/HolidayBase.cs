using System;
using System.ComponentModel;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;

// Import standard namespaces.
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Welririx.Resources
{
    /// <summary>
    /// HolidayBase, business component generated from "HOLIDAY" table.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Business Component Generator Rev 8.4.0.0", "8.4.0.0")]
    public abstract class HolidayBase // - HolidayBase
        : Welririx.Core.Business.Component, IHolidayBase
    {
        // --------
        // Private Fields
        // --------
        HolidayBaseData _holidayBaseData = new HolidayBaseData();
        protected static Welririx.Core.Data.SchemaTable m_SchemaTable = null;
        private static object m_SchemaTableSync = new object();

        /// <summary>
        /// Initializes a new instance of the HolidayBase class.
        /// </summary>
        public HolidayBase()
        {
            m_sTableName = "HOLIDAY";
            //add the primary keys to the list
            KeyColumns.Add(new DBRef(m_sTableName, "HOLDATE"));
            SetDefaultValues();
        }

        /// <summary>
        /// Initializes a new instance of the HolidayBase class.
        /// </summary>
        /// <param name="info">The serialization information packet.</param>
        /// <param name="context">The serialization context.</param>
        public HolidayBase(SerializationInfo info, StreamingContext context) : 
                base( info, context )
        {
            m_sTableName = "HOLIDAY";
            //add the primary keys to the list
            KeyColumns.Add(new DBRef(m_sTableName, "HOLDATE"));
            SetDefaultValues();
        }

        // --------
        // Public Properties
        // --------

        /// <summary>
        /// Gets and sets the value of Comments.
        /// </summary>
        public virtual String Comments
        {
            get
            {
                if (CanAutoLoad("COMMENTS"))
                {
                    LoadByKey();
                }
                return _holidayBaseData.COMMENTS;
            }
            set
            {
				if (CanAutoLoad("COMMENTS"))
				{
					LoadByKey();
				}
				bool bRaiseEvent = false;
                if (_holidayBaseData.COMMENTS != value)
                {
                    _holidayBaseData.SetDirty("COMMENTS");
                    bRaiseEvent = true;
                }
                if (IsEmptyValue(value))
                {
                    _holidayBaseData.SetNull("COMMENTS");
                    _holidayBaseData.COMMENTS = NullDefault.StringDefault;
                }
                else
                {
                    // Make sure that we do not override the NOT NULL column flag unless we have to.
                    _holidayBaseData.SetNotNull("COMMENTS");
					_holidayBaseData.COMMENTS = value;
                }
				if (bRaiseEvent) InternalOnPropertyChanged("COMMENTS", this._holidayBaseData.COMMENTS);
            }
        }

        /// <summary>
        /// Gets and sets the value of HolidayDate.
        /// </summary>
        public virtual DateTime HolidayDate
        {
            get
            {
                return _holidayBaseData.HOLDATE;
            }
            set
            {
				bool bRaiseEvent = false;
				bool bRaiseKeyChanged = false;
                if (_holidayBaseData.HOLDATE != value)
                {
                    _holidayBaseData.SetDirty("HOLDATE");
					bRaiseKeyChanged = true;
					this.IsValid = false; this.IsLoaded = false;
					bRaiseEvent = true;
                }
                if (IsEmptyValue(value))
                {
                    _holidayBaseData.SetNull("HOLDATE");
                    _holidayBaseData.HOLDATE = NullDefault.DateTimeDefault;
                }
                else
                {
                    // Make sure that we do not override the NOT NULL column flag unless we have to.
                    _holidayBaseData.SetNotNull("HOLDATE");
					_holidayBaseData.HOLDATE = value;
                }
				if (bRaiseEvent) NotifyParent();
				if (bRaiseKeyChanged) InternalOnPropertyChanged("HOLDATE", this._holidayBaseData.HOLDATE);
            }
        }


        // --------
        // no license required for generated components
        public override string SystemLicense
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Gets a value indicating a storage object for the data in this business object.
        /// </summary>
        [ClientVisibility(ClientVisibility.VisibilityLevel.Patch)]
        public override IComponentData UnderlyingDataStore
        {
            get
            {
                return _holidayBaseData;
            }
        }


        // --------
        // Protected members
        // --------

        /// <summary>
        /// Checks the values of all required fields; both those declared in this class and those of its parent classes.
        /// </summary>
        /// <returns>Returns a Result that indicates success, or accompanied with a message indicates failure.</returns>
        protected override Welririx.Core.Result CheckAllRequired()
        {
            Result oResult = Result.Success;

            //check our parent's requireds
            oResult = base.CheckAllRequired();

            return oResult;
        }

        /// <summary>
        /// Base version of routine. Checks the type of this object and all child objects in the in-memory "children in database" collection, to make sure none of them is the same as a business object type
        /// declared in the passed recursion stopper data structure. If it is we don't have to continue down that branch and we return from this call. If not, we call
        /// this same function on each child collection.
        /// </summary>
        /// <returns>Welririx.Core.Result</returns>
        protected override Welririx.Core.Result CheckChildrenInDatabase()
        {

            Result oResult = Result.Success;

            //call the parent version of this function, which will call this function on each child collection
            oResult = base.CheckChildrenInDatabase();
			
            return oResult;
        }

		/// <summary>
		/// Gets data from the component/collection according to a specified table column's common ID. This function will return the data in the actual data type of the table column as indicated in the schema of this business object.
		/// This method is used to communicate with external code meant to serve multiple different types of business objects, especially workflow programmatic task plug-ins. Standard IDE development should use the strongly-typed
		/// properties of this class, or the numeric index to the _tableBaseData structure.
		/// </summary>
		/// <param name="name">A common ID representing the table column of the data you wish to retreive.</param>
		/// <returns>Object</returns>
		public override object GetDataValue(string name)
		{
			object objValue = null;
			switch (name.ToUpper())
			{
				case "ADDBY":
				{
					if (CanAutoLoad(name)) this.LoadByKey();
					objValue = this._holidayBaseData.ADDBY;
					break;
				}
				case "ADDDTTM":
				{
					if (CanAutoLoad(name)) this.LoadByKey();
					objValue = this._holidayBaseData.ADDDTTM;
					break;
				}
				case "COMMENTS":
				{
					if (CanAutoLoad(name)) this.LoadByKey();
					objValue = this._holidayBaseData.COMMENTS;
					break;
				}
				case "HOLDATE":
				{
					objValue = this._holidayBaseData.HOLDATE;
					break;
				}
				case "MODBY":
				{
					if (CanAutoLoad(name)) this.LoadByKey();
					objValue = this._holidayBaseData.MODBY;
					break;
				}
				case "MODDTTM":
				{
					if (CanAutoLoad(name)) this.LoadByKey();
					objValue = this._holidayBaseData.MODDTTM;
					break;
				}
				default:
				{
					objValue = base.GetDataValue(name); // call base virtual method
					break;
				}
			}
			return objValue;
		}






		/// <summary>
		/// Obtains relationship information for this business object.
		/// </summary>
		/// <param name="oFKRelationships">Returns the relationship object for this business object class.</param>
		/// <returns>Welririx.Core.Result</returns>
		public static Welririx.Core.Result GetFKRelationships(ref Welririx.Core.Data.RelationPool oFKRelationships)
		{
			Result oResult = Result.Success;

			return oResult;
		}
	
		/// <summary>
		/// Gets information about the columns and tables in this business object and the physical
		/// database it is associated with.
		/// </summary>
		/// <param name="oTable">A row that contains the information about the business object.</param>
		/// <returns>Welririx.Core.Result</returns>
		public static Welririx.Core.Result GetSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
		{
			Result oResult = Result.Success;

			if (m_SchemaTable == null)
			{
				lock (m_SchemaTableSync)
				{
					if (m_SchemaTable == null)
					{
						SchemaTable oTableTemp = new SchemaTable();
						oTableTemp.Name = "HOLIDAY";
						oTableTemp.Owner = "Resources";
						oTableTemp.CommonID = "Holiday";
						oTableTemp.ProductFamily = "Resources";
						oTableTemp.HasNullRec = false;
						oTableTemp.Moniker = "Welririx.Resources.Holiday";
						oTableTemp.TableType = TableType.UserTable;
						SchemaColumn oColumn;
						oColumn = new SchemaColumn();
						oColumn.Name = "ADDBY";
						oColumn.CommonID = "AddedBy";
						oColumn.DataType = "V";
						oColumn.ParentObject = oTableTemp;
						oColumn.Length = 30;
						oColumn.UseSearchOrder = 0;
						oColumn.ShowSearchOrder = 0;
						oColumn.DefaultValue = "";
						oColumn.HasCheckConstraint = false;
						oTableTemp.Columns.Add("ADDBY", oColumn);
						oColumn = new SchemaColumn();
						oColumn.Name = "ADDDTTM";
						oColumn.CommonID = "AddedDateTime";
						oColumn.DataType = "T";
						oColumn.ParentObject = oTableTemp;
						oColumn.Length = 0;
						oColumn.UseSearchOrder = 0;
						oColumn.ShowSearchOrder = 0;
						oColumn.DefaultValue = "GETDATE()";
						oColumn.HasCheckConstraint = false;
						oTableTemp.Columns.Add("ADDDTTM", oColumn);
						oColumn = new SchemaColumn();
						oColumn.Name = "COMMENTS";
						oColumn.CommonID = "Comments";
						oColumn.DataType = "V";
						oColumn.ParentObject = oTableTemp;
						oColumn.Length = 300;
						oColumn.UseSearchOrder = 0;
						oColumn.ShowSearchOrder = 0;
						oColumn.DefaultValue = "";
						oColumn.HasCheckConstraint = false;
						oTableTemp.Columns.Add("COMMENTS", oColumn);
						oColumn = new SchemaColumn();
						oColumn.Name = "HOLDATE";
						oColumn.CommonID = "HolidayDate";
						oColumn.DataType = "T";
						oColumn.ParentObject = oTableTemp;
						oColumn.Length = 0;
						oColumn.UseSearchOrder = 0;
						oColumn.ShowSearchOrder = 0;
						oColumn.DefaultValue = "";
						oColumn.HasCheckConstraint = false;
						oColumn.Key = "PRIMARY";
						oTableTemp.PrimaryKeyColl.Add("HOLDATE");
						oTableTemp.Columns.Add("HOLDATE", oColumn);
						oColumn = new SchemaColumn();
						oColumn.Name = "MODBY";
						oColumn.CommonID = "LastModifiedBy";
						oColumn.DataType = "V";
						oColumn.ParentObject = oTableTemp;
						oColumn.Length = 30;
						oColumn.UseSearchOrder = 0;
						oColumn.ShowSearchOrder = 0;
						oColumn.DefaultValue = "";
						oColumn.HasCheckConstraint = false;
						oTableTemp.Columns.Add("MODBY", oColumn);
						oColumn = new SchemaColumn();
						oColumn.Name = "MODDTTM";
						oColumn.CommonID = "LastModifiedDateTime";
						oColumn.DataType = "T";
						oColumn.ParentObject = oTableTemp;
						oColumn.Length = 0;
						oColumn.UseSearchOrder = 0;
						oColumn.ShowSearchOrder = 0;
						oColumn.DefaultValue = "";
						oColumn.HasCheckConstraint = false;
						oTableTemp.Columns.Add("MODDTTM", oColumn);
						m_SchemaTable = oTableTemp;
					}
				}
			}
			oTable = m_SchemaTable;

			return oResult;
		}

	
		/// <summary>
		/// Gets the name of the child business object class from the name of a multiple-class collection.
		/// </summary>
		/// <param name="sFKCommonID">The name of the collection.</param>
		/// <returns>String</returns>
		public static String GetTableNameOfChildCollection(string sFKCommonID)
		{
			return null;
		}


		/// <summary>
		/// Protected version of function. Gets information about the columns and tables in this business object and the physical database
		/// it is associated with. Base version just returns the one table but derived business objects override this base function and add 
		/// collections for their multiple tables.
		/// </summary>
		/// <param name="oTable">A row that contains the information about the business object.</param>
		/// <returns>Welririx.Core.Result</returns>
		protected override Welririx.Core.Result GetTheSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
		{
			Result oResult = Result.Success;

			oTable = null;
			oResult = GetSchemaTable(out oTable);

			// Let our parent append its schema columns.
			if (oResult.IsSuccess) oResult = AppendParentClassColumnsToSchema(ref oTable);

			return oResult;

		}


		/// <summary>
		/// Sets the value of data in the business object by communicating with the underlying storage class and accessing
		/// data on demand. This method should be much slower than direct use of the properties or the indexed _tableBaseData 
		/// storage but allows external code to manipulate business object data by setting business object data according to an
		/// identifier called the "common ID". Common IDs uniquely identify a data field regardless of what table it belongs
		/// to in the system (which may change from client to client) so this function is meant to work across multiple older
		/// versions of the product. Also, the data type of the value passed in must match the data type of the data in the
		/// business object. In other words, you can't set a string value into a date time field (but you can set a correctly-formatted
		/// string date in a date field since that can be converted automatically).
		/// </summary>
		/// <param name="name">The common ID of the data you wish to set.</param>
		/// <param name="value">The value to set.</param>
		/// <returns>Welririx.Core.Result</returns>
		public override Welririx.Core.Result SetDataValue(string name,object value)
		{
			Result oResult = Result.Success;

			switch (name.ToUpper())
			{
				case "ADDBY":
				{
					if (CanAutoLoad(name)) this.LoadByKey();
					if (value is System.String)
					{
						if ((string)value != this._holidayBaseData.ADDBY)
						{
							_holidayBaseData.SetDirty("ADDBY");
							this._holidayBaseData.ADDBY = (string)value;
							InternalOnPropertyChanged("ADDBY", this._holidayBaseData.ADDBY);
						}
						if (IsEmptyValue(value))
						{
							_holidayBaseData.SetNull("ADDBY");
						}
						else
						{
							// Make sure that we do not override the NOT NULL column flag unless we have to.
							_holidayBaseData.SetNotNull("ADDBY");
						}
					}
					else
					{
						oResult = new Result(28011L,ResultSeverity.Error,LoadLocalString("Component_ErrorInvalidValue",name,"System.String",System.Convert.ToString(value)));
					}
					break;
				}
				case "ADDDTTM":
				{
					if (CanAutoLoad(name)) this.LoadByKey();
					if (value is System.DateTime)
					{
						if ((DateTime)value != this._holidayBaseData.ADDDTTM)
						{
							_holidayBaseData.SetDirty("ADDDTTM");
							this._holidayBaseData.ADDDTTM = (DateTime)value;
							InternalOnPropertyChanged("ADDDTTM", this._holidayBaseData.ADDDTTM);
						}
						if (IsEmptyValue(value))
						{
							_holidayBaseData.SetNull("ADDDTTM");
						}
						else
						{
							// Make sure that we do not override the NOT NULL column flag unless we have to.
							_holidayBaseData.SetNotNull("ADDDTTM");
						}
					}
					else
					{
						oResult = new Result(28011L,ResultSeverity.Error,LoadLocalString("Component_ErrorInvalidValue",name,"System.DateTime",System.Convert.ToString(value)));
					}
					break;
				}
				case "COMMENTS":
				{
					if (CanAutoLoad(name)) this.LoadByKey();
					if (value is System.String)
					{
						if ((string)value != this._holidayBaseData.COMMENTS)
						{
							_holidayBaseData.SetDirty("COMMENTS");
							this._holidayBaseData.COMMENTS = (string)value;
							InternalOnPropertyChanged("COMMENTS", this._holidayBaseData.COMMENTS);
						}
						if (IsEmptyValue(value))
						{
							_holidayBaseData.SetNull("COMMENTS");
						}
						else
						{
							// Make sure that we do not override the NOT NULL column flag unless we have to.
							_holidayBaseData.SetNotNull("COMMENTS");
						}
					}
					else
					{
						oResult = new Result(28011L,ResultSeverity.Error,LoadLocalString("Component_ErrorInvalidValue",name,"System.String",System.Convert.ToString(value)));
					}
					break;
				}
				case "HOLDATE":
				{
					if (value is System.DateTime)
					{
						if ((DateTime)value != this._holidayBaseData.HOLDATE)
						{
							_holidayBaseData.SetDirty("HOLDATE");
							this.IsValid = false; this.IsLoaded = false;
							this._holidayBaseData.HOLDATE = (DateTime)value;
							NotifyParent();
							InternalOnPropertyChanged("HOLDATE", this._holidayBaseData.HOLDATE);
						}
						if (IsEmptyValue(value))
						{
							_holidayBaseData.SetNull("HOLDATE");
						}
						else
						{
							// Make sure that we do not override the NOT NULL column flag unless we have to.
							_holidayBaseData.SetNotNull("HOLDATE");
						}
					}
					else
					{
						oResult = new Result(28011L,ResultSeverity.Error,LoadLocalString("Component_ErrorInvalidValue",name,"System.DateTime",System.Convert.ToString(value)));
					}
					break;
				}
				case "MODBY":
				{
					if (CanAutoLoad(name)) this.LoadByKey();
					if (value is System.String)
					{
						if ((string)value != this._holidayBaseData.MODBY)
						{
							_holidayBaseData.SetDirty("MODBY");
							this._holidayBaseData.MODBY = (string)value;
							InternalOnPropertyChanged("MODBY", this._holidayBaseData.MODBY);
						}
						if (IsEmptyValue(value))
						{
							_holidayBaseData.SetNull("MODBY");
						}
						else
						{
							// Make sure that we do not override the NOT NULL column flag unless we have to.
							_holidayBaseData.SetNotNull("MODBY");
						}
					}
					else
					{
						oResult = new Result(28011L,ResultSeverity.Error,LoadLocalString("Component_ErrorInvalidValue",name,"System.String",System.Convert.ToString(value)));
					}
					break;
				}
				case "MODDTTM":
				{
					if (CanAutoLoad(name)) this.LoadByKey();
					if (value is System.DateTime)
					{
						if ((DateTime)value != this._holidayBaseData.MODDTTM)
						{
							_holidayBaseData.SetDirty("MODDTTM");
							this._holidayBaseData.MODDTTM = (DateTime)value;
							InternalOnPropertyChanged("MODDTTM", this._holidayBaseData.MODDTTM);
						}
						if (IsEmptyValue(value))
						{
							_holidayBaseData.SetNull("MODDTTM");
						}
						else
						{
							// Make sure that we do not override the NOT NULL column flag unless we have to.
							_holidayBaseData.SetNotNull("MODDTTM");
						}
					}
					else
					{
						oResult = new Result(28011L,ResultSeverity.Error,LoadLocalString("Component_ErrorInvalidValue",name,"System.DateTime",System.Convert.ToString(value)));
					}
					break;
				}
				default:
				{
					oResult = base.SetDataValue(name, value); // call base virtual method
					break;
				}
			}
			return oResult;

		}

		/// <summary>
		/// Sets the member variables with properties for this class to default values.
		/// </summary>
		public override void SetDefaultValues()
		{
			_holidayBaseData.ADDBY = NullDefault.StringDefault;
			_holidayBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			_holidayBaseData.COMMENTS = NullDefault.StringDefault;
			_holidayBaseData.HOLDATE = NullDefault.DateTimeDefault;
			_holidayBaseData.MODBY = NullDefault.StringDefault;
			_holidayBaseData.MODDTTM = NullDefault.DateTimeDefault;
			base.SetDefaultValues();
		}

		/// <summary>
		/// Storage object for single record of table data.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Business Component Generator Rev 8.4.0.0", "8.4.0.0")]
		public class HolidayBaseData
		: ComponentData<HolidayBaseData>
		{
			/// <summary>
			/// AddedBy column property.
			/// </summary>
			public String ADDBY;
			/// <summary>
			/// AddedDateTime column property.
			/// </summary>
			public DateTime ADDDTTM;
			/// <summary>
			/// Comments column property.
			/// </summary>
			public String COMMENTS;
			/// <summary>
			/// HolidayDate column property.
			/// </summary>
			public DateTime HOLDATE;
			/// <summary>
			/// LastModifiedBy column property.
			/// </summary>
			public String MODBY;
			/// <summary>
			/// LastModifiedDateTime column property.
			/// </summary>
			public DateTime MODDTTM;
		
			/// <summary>
			/// Initializes a new instance of the HolidayBaseData class.
			/// </summary>
			public HolidayBaseData()
				: base(6)
			{
			}

			/// <summary>
			/// Gets the numeric index of a column using the common ID of that column as input.
			/// </summary>
			/// <param name="name">The commonID of a column, which is a standard and well-known moniker for each data column.</param>
			/// <returns>Int32</returns>
			public override int GetColumnIndex(string name)
			{
				int val = -1;
				switch (name.ToUpper())
				{
					case "ADDBY" :
						val = 0;
						break;
					case "ADDDTTM" :
						val = 1;
						break;
					case "COMMENTS" :
						val = 2;
						break;
					case "HOLDATE" :
						val = 3;
						break;
					case "MODBY" :
						val = 4;
						break;
					case "MODDTTM" :
						val = 5;
						break;
				}
				return val;
			}//end Function GetColumnIndex


			/// <summary>
			/// Copies the column values of one HOLIDAY record storage object into another.
			/// </summary>
			/// <param name="from">The storage object to copy from.</param>
			/// <param name="to">The storage object to copy to.</param>
			protected override void Copy(HolidayBaseData from, HolidayBaseData to)
			{
				to.ADDBY = from.ADDBY;
				to.ADDDTTM = from.ADDDTTM;
				to.COMMENTS = from.COMMENTS;
				to.HOLDATE = from.HOLDATE;
				to.MODBY = from.MODBY;
				to.MODDTTM = from.MODDTTM;
			}//end proc
		} //end class
	} //end class HolidayBase
} //end Namespace  Welririx.Resources

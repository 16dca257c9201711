using System;
using System.ComponentModel;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;

// Import standard namespaces.
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Welririx.Resources;

namespace Welririx.Resources
{
    /// <summary>
    /// HolidayCollectionBase, collection of business components generated from HOLIDAY table.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Business Component Generator Rev 8.4.0.0", "8.4.0.0")]
    public class HolidayCollectionBase // - HolidayCollectionBase
        : Welririx.Core.Business.ComponentCollection, IHolidayCollectionBase
    {
        // --------
        // Private Fields
        // --------
		HolidayBase.HolidayBaseData _holidayBaseData = new HolidayBase.HolidayBaseData();

        /// <summary>
        /// Initializes a new instance of the HolidayCollectionBase class.
        /// </summary>
        public HolidayCollectionBase()
        {
            m_sTableName = "HOLIDAY";
            //add the primary keys to the list
            this.KeyColumns.Add(new DBRef(m_sTableName, "HOLDATE"));
            SetDefaultValues();
        }

        /// <summary>
        /// Initializes a new instance of the HolidayCollectionBase class.
        /// </summary>
        /// <param name="info">The serialization information packet.</param>
        /// <param name="context">The serialization context.</param>
        public HolidayCollectionBase(SerializationInfo info, StreamingContext context) : 
                base( info, context )
        {
            m_sTableName = "HOLIDAY";
            //add the primary keys to the list
            this.KeyColumns.Add(new DBRef(m_sTableName, "HOLDATE"));
            SetDefaultValues();
        }

        // --------
        // Properties
        // --------

        /// <summary>
        /// Gets the data type of objects this collection holds.
        /// </summary>
        protected override string ChildMoniker
        {
            get
            {
                return "Welririx.Resources.Holiday";
            }
        }

        // --------
        // Public Properties
        // --------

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
				case "HOLDATE":
				{
					objValue = this._holidayBaseData.HOLDATE;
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
		/// Gets information about the columns and tables in this business object and the physical
		/// database it is associated with.
		/// </summary>
		/// <param name="oTable">A row that contains the information about the business object.</param>
		/// <returns>Welririx.Core.Result</returns>
		public static Welririx.Core.Result GetSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
		{
			return HolidayBase.GetSchemaTable(out oTable);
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
			oTable = null;
			return HolidayBase.GetSchemaTable(out oTable);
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
    } //end class HolidayCollectionBase
} //end Namespace  Welririx.Resources

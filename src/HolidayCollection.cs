using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using System.Xml.XPath;
using Welririx.Core.Attributes;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Welririx.Resources
{
	/// <summary> 
	/// HolidayCollection
	///
	/// A collection of Holiday business objects. 
	/// <seealso cref="HolidayCollectionBase"/>
	///  
	/// </summary> 
	/// <remarks>
	/// The Holiday business object collection is a concreate class generated from abstract HolidayCollectionBase class. If any modifications are needed or methods need to be added, they should be done
	/// here.
	/// </remarks>
	/// 
	[Serializable()]
	public class HolidayCollection : HolidayCollectionBase, IHolidayCollection
	{
        // --------
        // Public members
        // --------

		/// <summary>
        /// Initializes a new instance of the HolidayCollection class.
		/// </summary>
        public HolidayCollection()
            : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the HolidayCollection class.
		/// </summary>
		/// <param name="info">The serialization information packet.</param>
		/// <param name="context">The serialization context.</param>
		public HolidayCollection(SerializationInfo info, StreamingContext context) : 
			base(info, context)
		{
		}

        /// <summary>
        /// Load all holiday records.  Use to get dates that are scheduled as holidays, probably a one year date range.
        /// </summary>
        /// <param name="date1">First date to compare against.</param>
        /// <param name="date2">Second date to compare against.</param>
        /// <returns>A result object indicating success or failure.</returns>
        public Result LoadByDateRange(DateTime date1, DateTime date2)
        {
            Result result = Result.NoDataFound;
            DBOperativeCollection select = new DBOperativeCollection();
            DBOperativeCollection load = new DBOperativeCollection();


            // Selects from the table of the first key column, which is HOLIDAY, the only key this
            // collection registers.
            select.Add(new IDOperative(TablesProductFamily,KeyColumns[0].Table));

            // The bounds may come in either order. Both branches build the same inclusive range,
            // so (Jan 31, Jan 1) loads the same rows as (Jan 1, Jan 31). Equal dates load just
            // that one day.
            if(date1 <= date2)
            {
                // Both ends use inclusive comparisons, so holidays on either boundary date are
                // loaded. A bound with a time of day can exclude a holiday stored at midnight on
                // the upper day.
                load.Add( new IDOperativeByCommonID(
                    TablesProductFamily,
                    "Holiday.HolidayDate",
                    ComparisonOperator.GreaterThanOrEquals,
                    date1
                    ));

                load.Add( new IDOperativeByCommonID(
                    TablesProductFamily,
                    "Holiday.HolidayDate",
                    ComparisonOperator.LessThanOrEquals,
                    date2
                    ));
            } 
            else
            {
                load.Add( new IDOperativeByCommonID(
                              TablesProductFamily,
                              "Holiday.HolidayDate",
                              ComparisonOperator.GreaterThanOrEquals,
                              date2
                              ));

                load.Add( new IDOperativeByCommonID(
                              TablesProductFamily,
                              "Holiday.HolidayDate",
                              ComparisonOperator.LessThanOrEquals,
                              date1
                              ));
            }
            
            // The result from Load is returned as given, so a range with no holidays reports
            // no-data rather than an error.
            result = Load(select, load);

            return result;
        }

	} //end class HolidayCollection
} //end Namespace  Welririx.Resources

using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using System.Runtime.Serialization;

namespace Welririx.Resources
{
	/// <summary> 
	/// Holiday
	///
	/// Component to manage holidays.
	/// <seealso cref="HolidayBase"/> 
	/// </summary>
	/// <remarks>
	/// The Holiday business object is a concreate class generated from abstract HolidayBase class. If any modifications are needed or methods need to be added, they should be done
	/// here.
	/// </remarks>
	/// 
	[Serializable]
    public class Holiday : HolidayBase // - Holiday
                            , IHoliday
	{
		/// <summary>
        /// Initializes a new instance of the <see cref="Holiday"/> class.
		/// </summary>
        public Holiday()
            : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the Holiday class.
		/// </summary>
		/// <param name="info">The serialization information packet.</param>
		/// <param name="context">The serialization context.</param>
		public Holiday(SerializationInfo info, StreamingContext context) : 
			base(info, context)
		{
		}

        /// <summary>
        /// Determines if the given date is a valid schedule date, where valid implies that the 
        /// date falls on a weekday and is not a holiday.
        /// </summary>
        /// <param name="date">A date to be checked against the rules for a valid schedule date.</param>
        /// <param name="checkWeekends">true to indicate that weekends should be considered when determining if 
        /// the given date is valid.</param>
        /// <returns>True if the given date is a valid schedule date.</returns>
        public bool IsValidScheduleDate(DateTime date, bool checkWeekends)
        {
            bool valid = true;
            if ( checkWeekends ) 
            {
                // Weekend days are judged by the DateTime's own DayOfWeek, with no culture or time
                // zone applied.
                if ( date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday ) 
                {
                    valid = false;
                }
            }
            // A weekend date returns false without touching the database.
            if ( valid )
            {
                // Doing this in the hopes of clearing some out of some dates comparison logic that was
                // getting a little higher in the seconds range than expected.
                 
                this.HolidayDate = new DateTime(date.Year, date.Month, date.Day);
                // The lookup reuses this object's own key, so a call overwrites HolidayDate, and a
                // found row loads its Comments into this instance. The date is reduced to midnight
                // first, so a time of day on the input never makes a holiday row miss.
                Result result = this.LoadByKey();
                // A failed load is thrown rather than returned, because the bool result has no way
                // to carry an error. Any result other than failure or no-data means a row exists
                // for the day, so the date is a holiday.
                if ( result.HasFailed ) 
                {
                    throw new ResultException(result);
                }
                else if ( !result.IsNoDataFound ) 
                {
                    valid = false;
                }
            }
            return valid;
        }


        #region ITransactable Members

        // NOTE: This code has been hand generated.

        /// <summary>
        /// Adds the data in this business object to the database. Can optionally supply a context string to be used to inform the system as to 
        /// the source of the call.
        /// </summary>
        /// <returns>A Result that indicates success, or accompanied with a message indicates failure.</returns>
        public override Welririx.Core.Result Add()
        {
            Result result = Result.Success;
            // The same context string is passed to begin, commit and roll back, so the three calls
            // pair up on one transaction.
            result = BeginTransaction("A_1031_1064");
            if (result.IsSuccess)
            {
                try
                {
                    // The shared holiday cache is cleared before the insert, so readers reload
                    // from the table. This happens even when the add later rolls back.
                    Welririx.Core.DateUtils.ClearHolidayCache();

                    result = AddInternal();

                    // Commit only on a success result. Every other result, including informational
                    // ones, takes the rollback branch.
                    if (result.IsSuccess)
                    {
                        result = CommitTransaction("A_1031_1064");
                    }
                        // This is so that we don't inadvertently commit the transaction by passing Result.Success or some other
                        // Info/Success result that would have this effect
                    else
                    {
                        result += RollBackTransaction("A_1031_1064");
                    }
                }
                catch (Exception exception)
                {
                    result += RollBackTransaction("A_1031_1064");
                    // The exception is appended after the rollback result, so the caller sees both
                    // the rollback outcome and the cause.
                    result += new Result(2031L, ResultSeverity.Error, exception);
                }
            }
            return result;
        }

        /// <summary>
        /// Saves all changes made in this business object and all its child objects back to the database. Can optionally supply a context string to be used to inform the system as to 
        /// the source of the call.
        /// </summary>
        /// <returns>A Result that indicates success, or accompanied with a message indicates failure.</returns>
        public override Welririx.Core.Result Update()
        {
            Result result = Result.Success;
            result = BeginTransaction("U_1031_1064");
            if (result.IsSuccess)
            {
                try
                {
                    // Cleared ahead of the write, as in Add, so later date checks do not see stale
                    // holiday data after a changed date.
                    Welririx.Core.DateUtils.ClearHolidayCache();

                    result = UpdateInternal();

                    if (result.IsSuccess)
                    {
                        result = CommitTransaction("U_1031_1064");
                    }
                        // This is so that we don't inadvertently commit the transaction by passing Result.Success or some other
                        // Info/Success result that would have this effect
                    else
                    {
                        result += RollBackTransaction("U_1031_1064");
                    }
                }
                catch (Exception exception)
                {
                    result += RollBackTransaction("U_1031_1064");
                    result += new Result(2032L, ResultSeverity.Error, exception);
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes this business object from the database, along with its underlying data. Can optionally supply a context string to be used to inform the system as to 
        /// the source of the call.
        /// </summary>
        /// <returns>A Result that indicates success, or accompanied with a message indicates failure.</returns>
        public override Welririx.Core.Result Delete()
        {
            Result result = Result.Success;
            result = BeginTransaction("D_1031_1064");
            if (result.IsSuccess)
            {
                try
                {
                    // Cleared ahead of the delete, as in Add, so a removed holiday no longer
                    // blocks scheduling.
                    Welririx.Core.DateUtils.ClearHolidayCache();
                    
                    result = DeleteInternal();

                    if (result.IsSuccess)
                    {
                        result = CommitTransaction("D_1031_1064");
                    }
                        // This is so that we don't inadvertently commit the transaction by passing Result.Success or some other
                        // Info/Success result that would have this effect
                    else
                    {
                        result += RollBackTransaction("D_1031_1064");
                    }
                }
                catch (Exception exception)
                {
                    result += RollBackTransaction("D_1031_1064");
                    result += new Result(2033L, ResultSeverity.Error, exception);
                }
            }
            return result;
        }
        #endregion
    } // end class Holiday
} // end namespace Welririx.Resources

/*
 * Checks HolidayCollection.LoadByDateRange against a fresh SQLite file seeded with five rows,
 * covering the range bounds, empty and failing loads, how loaded children relate to their rows and
 * to the collection, and column access on the collection itself. Each database test wraps its work
 * in a using block, so the file is deleted when the test ends.
 */
using System;
using System.Linq;
using Welririx.Core;
using Xunit;

namespace Welririx.Resources.Tests
{
	public class HolidayCollectionTests
	{
		private static readonly DateTime Jan1 = new DateTime(2027, 1, 1), Jan18 = new DateTime(2027, 1, 18), Jan31 = new DateTime(2027, 1, 31);

		/// <summary>
		/// Five rows: the day before Jan1, Jan1, Jan18, Jan31 and the day after Jan31, so a load
		/// from Jan1 to Jan31 that includes both ends yields exactly the middle three.
		/// </summary>
		private static TestDatabase WithHolidays()
		{
			TestDatabase db = new TestDatabase();
			db.Insert(Jan1.AddDays(-1), "New Year's Eve");
			db.Insert(Jan1, "New Year's Day");
			db.Insert(Jan18, "Martin Luther King Jr. Day");
			db.Insert(Jan31, "Month end");
			db.Insert(Jan31.AddDays(1), "February");
			return db;
		}

		/// <summary>
		/// The yyyy-MM-dd strings are compared as ordered arrays, so the assertions also require
		/// children to come back in ascending date order.
		/// </summary>
		private static string[] Dates(HolidayCollection holidays)
		{
			return holidays.Cast<Holiday>().Select(holiday => holiday.HolidayDate.ToString("yyyy-MM-dd")).ToArray();
		}

		[Fact]
		public void LoadByDateRange_LoadsTheHolidaysOfTheRange()
		{
			using (WithHolidays())
			{
				HolidayCollection holidays = new HolidayCollection();

				Assert.True(holidays.LoadByDateRange(Jan1, Jan31).IsSuccess);

				Assert.Equal(3, holidays.Count);
				// Index 1 is the middle of the three loaded rows, the Jan18 one.
				Assert.Equal("Martin Luther King Jr. Day", ((Holiday)holidays[1]).Comments);
				Assert.Equal(new[] { "2027-01-01", "2027-01-18", "2027-01-31" }, Dates(holidays));
			}
		}

		[Fact]
		public void LoadByDateRange_TakesTheBoundsInEitherOrderAndInclusive()
		{
			using (WithHolidays())
			{
				HolidayCollection reversed = new HolidayCollection();
				HolidayCollection oneDay = new HolidayCollection();

				// Reversed bounds are expected to give the same three rows as Jan1 to Jan31.
				reversed.LoadByDateRange(Jan31, Jan1);
				oneDay.LoadByDateRange(Jan18, Jan18);

				Assert.Equal(new[] { "2027-01-01", "2027-01-18", "2027-01-31" }, Dates(reversed));
				Assert.Equal(new[] { "2027-01-18" }, Dates(oneDay));
			}
		}

		[Fact]
		public void LoadByDateRange_ReportsNoDataAndDatabaseFailures()
		{
			using (TestDatabase db = WithHolidays())
			{
				HolidayCollection holidays = new HolidayCollection();

				// A range one year later matches no row; this counts as no data rather than a
				// failure, and the collection stays empty.
				Assert.True(holidays.LoadByDateRange(Jan1.AddYears(1), Jan31.AddYears(1)).IsNoDataFound);
				Assert.Equal(0, holidays.Count);

				// Without the table the same load must report a failure, not no data.
				db.Execute("DROP TABLE HOLIDAY");
				Assert.True(holidays.LoadByDateRange(Jan1, Jan31).HasFailed);
			}
		}

		[Fact]
		public void Children_HoldTheirRowsAndTellTheCollectionOfChanges()
		{
			using (TestDatabase db = WithHolidays())
			{
				HolidayCollection holidays = new HolidayCollection();
				holidays.LoadByDateRange(Jan18, Jan18);
				// The stored comments change after the load, but the child must still show the old
				// ones, so children keep their own copy of the row.
				db.Execute("UPDATE HOLIDAY SET COMMENTS = 'changed since'");
				Holiday child = (Holiday)holidays[0];

				Assert.Equal("Martin Luther King Jr. Day", child.Comments);
				Assert.True(holidays.IsValid);
				// Changing a child's date makes the collection report itself invalid.
				child.HolidayDate = Jan18.AddDays(1);
				Assert.False(holidays.IsValid);
			}
		}

		[Fact]
		public void DataValues_OfTheCollection_WorkAsOnAHoliday()
		{
			HolidayCollection holidays = new HolidayCollection();

			Assert.True(holidays.SetDataValue("HOLDATE", Jan1).IsSuccess);
			// The lookup uses a lower-case column name, so column names match regardless of case.
			Assert.Equal(Jan1, holidays.GetDataValue("holdate"));
			// A string for a date column gives the same wrong-type code that HolidayTests checks
			// together with its message.
			Assert.Equal(28011L, holidays.SetDataValue("HOLDATE", "January").Code);
		}
	}
}

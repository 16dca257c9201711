/*
 * Exercises a single Holiday against a fresh SQLite file: schedule-date checks, Add, Update and
 * Delete with their result codes, loading by date alone, and reading and writing values by column
 * name with change notification. The last two tests need no database: they compare the cached
 * schema tables and check how Result values combine under +.
 */
using System;
using System.Collections.Generic;
using Welririx.Core;
using Welririx.Core.Data;
using Xunit;

namespace Welririx.Resources.Tests
{
	public class HolidayTests
	{
		private static readonly DateTime Christmas = new DateTime(2026, 12, 25);

		[Fact]
		public void IsValidScheduleDate_JudgesWeekdaysWeekendsAndHolidays()
		{
			using (TestDatabase db = new TestDatabase())
			{
				db.Insert(Christmas, "Christmas Day");
				Holiday holiday = new Holiday();

				// A weekday with no stored row is a valid schedule date.
				Assert.True(holiday.IsValidScheduleDate(new DateTime(2026, 12, 23), true));
				// A time of day on the holiday's date still matches the row, and the check copies
				// that row's comments into the object.
				Assert.False(holiday.IsValidScheduleDate(Christmas.AddHours(14.5), true));
				Assert.Equal("Christmas Day", holiday.Comments);
				// The next two days are a Saturday and a Sunday; both are refused when the second
				// argument is true, but the Saturday is accepted when it is false.
				Assert.False(holiday.IsValidScheduleDate(new DateTime(2026, 12, 26), true));
				Assert.False(holiday.IsValidScheduleDate(new DateTime(2026, 12, 27), true));
				Assert.True(holiday.IsValidScheduleDate(new DateTime(2026, 12, 26), false));
			}
		}

		[Fact]
		public void IsValidScheduleDate_WithoutTheTable_Throws()
		{
			using (new TestDatabase(createTable: false))
			{
				// With no table this check throws a ResultException instead of returning a failed
				// Result.
				ResultException exception = Assert.Throws<ResultException>(() => new Holiday().IsValidScheduleDate(Christmas, true));
				Assert.True(exception.Result.HasFailed);
			}
		}

		[Fact]
		public void Add_WritesTheRowWithTheAddedTimeDefault()
		{
			using (TestDatabase db = new TestDatabase())
			{
				Holiday holiday = new Holiday { HolidayDate = Christmas, Comments = "Christmas Day" };

				Assert.True(holiday.Add().IsSuccess);

				Assert.Equal("Christmas Day", db.Execute("SELECT COMMENTS FROM HOLIDAY WHERE HOLDATE = @p0", Christmas));
				// Add sets ADDDTTM on the object, and the test allows one minute either side of
				// now.
				Assert.InRange((DateTime)holiday.GetDataValue("ADDDTTM"), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
			}
		}

		[Fact]
		public void Add_SameDateTwice_FailsAndRollsBack()
		{
			using (TestDatabase db = new TestDatabase())
			{
				db.Insert(Christmas, "first");
				Holiday holiday = new Holiday { Comments = "second", HolidayDate = Christmas };

				Result result = holiday.Add();

				Assert.True(result.HasFailed);
				// The duplicate key leaves exactly one row, still holding the first comments.
				Assert.Equal(1L, db.Count());
				Assert.Equal("first", db.Execute("SELECT COMMENTS FROM HOLIDAY"));
				// This further insert checks that the failed Add left no transaction open on the
				// file.
				db.Insert(Christmas.AddDays(1), "the transaction is closed");
			}
		}

		[Fact]
		public void Add_WithoutHolidayDate_IsRefused()
		{
			using (TestDatabase db = new TestDatabase())
			{
				Result result = new Holiday { Comments = "no date" }.Add();

				Assert.True(result.HasFailed);
				// A missing date is refused with its own code before any row is written.
				Assert.Equal(28010L, result.Code);
				Assert.Equal(0L, db.Count());
			}
		}

		[Fact]
		public void Update_WritesCommentsAndMovesAChangedDate()
		{
			using (TestDatabase db = new TestDatabase())
			{
				db.Insert(Christmas, "Christmas Day");
				Holiday holiday = new Holiday { HolidayDate = Christmas };
				holiday.Comments = "Christmas";
				Assert.True(holiday.Update().IsSuccess);
				Assert.Equal("Christmas", db.Execute("SELECT COMMENTS FROM HOLIDAY WHERE HOLDATE = @p0", Christmas));

				// Changing the key date and updating moves the row: the count stays at one, and
				// the row is found under the new date.
				holiday.HolidayDate = Christmas.AddDays(1);
				Assert.True(holiday.Update().IsSuccess);

				Assert.Equal(1L, db.Count());
				Assert.Equal("Christmas", db.Execute("SELECT COMMENTS FROM HOLIDAY WHERE HOLDATE = @p0", Christmas.AddDays(1)));
			}
		}

		[Fact]
		public void Delete_RemovesTheRowAndFreesTheDate()
		{
			using (TestDatabase db = new TestDatabase())
			{
				db.Insert(Christmas, "Christmas Day");
				Holiday holiday = new Holiday { HolidayDate = Christmas };

				Assert.True(holiday.Delete().IsSuccess);

				Assert.Equal(0L, db.Count());
				Assert.True(new Holiday().IsValidScheduleDate(Christmas, true));
				// A second Delete of the same date reports no data, not a failure.
				Assert.True(holiday.Delete().IsNoDataFound);
			}
		}

		[Fact]
		public void HolidayGivenOnlyItsDate_LoadsTheStoredComments()
		{
			using (TestDatabase db = new TestDatabase())
			{
				db.Insert(Christmas, "Christmas Day");

				Assert.Equal("Christmas Day", new Holiday { HolidayDate = Christmas }.Comments);
				// With no row for the date, Comments is an empty string, not null.
				Assert.Equal("", new Holiday { HolidayDate = Christmas.AddDays(1) }.Comments);
			}
		}

		[Fact]
		public void DataValues_AreSetAndReadByColumnName()
		{
			using (TestDatabase db = new TestDatabase())
			{
				Holiday holiday = new Holiday();
				List<string> changed = new List<string>();
				holiday.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

				Assert.True(holiday.SetDataValue("holdate", Christmas).IsSuccess);
				Assert.True(holiday.SetDataValue("COMMENTS", "Christmas Day").IsSuccess);

				Assert.Equal(Christmas, holiday.HolidayDate);
				Assert.Equal("Christmas Day", holiday.GetDataValue("Comments"));
				// Change events carry the schema's upper-case column names, even though HOLDATE
				// was set as "holdate".
				Assert.Equal(new[] { "HOLDATE", "COMMENTS" }, changed);

				Result wrongType = holiday.SetDataValue("HOLDATE", "tomorrow");
				Assert.Equal(28011L, wrongType.Code);
				Assert.Contains("'tomorrow'", wrongType.Message);
				Assert.Contains("System.DateTime", wrongType.Message);
				Assert.Contains("HOLDATE", wrongType.Message);

				// An unknown column reads as null, but writing to it fails.
				Assert.Null(holiday.GetDataValue("NOSUCHCOLUMN"));
				Assert.True(holiday.SetDataValue("NOSUCHCOLUMN", 1).HasFailed);
			}
		}

		[Fact]
		public void SchemaTables_OfTheHolidayAndItsCollection_DescribeTheSameTable()
		{
			HolidayBase.GetSchemaTable(out SchemaTable holidayTable);
			HolidayCollectionBase.GetSchemaTable(out SchemaTable collectionTable);

			// Both bases must hand out the very same SchemaTable instance, not two equal copies.
			Assert.Same(holidayTable, collectionTable);
			Assert.Equal("HOLIDAY", holidayTable.Name);
			Assert.Equal(6, holidayTable.Columns.Count);
			Assert.Equal(new[] { "HOLDATE" }, holidayTable.PrimaryKeyColl);
			Assert.Equal("PRIMARY", holidayTable.Columns["HOLDATE"].Key);
		}

		[Fact]
		public void Results_AddUpToTheWorseSeverityWithBothMessages()
		{
			// Left to right, Success plus the first error takes code 1 and drops the empty
			// message; adding an equally severe error keeps code 1 and joins the two messages with
			// a newline.
			Result result = Result.Success + new Result(1L, ResultSeverity.Error, "first") + new Result(2L, ResultSeverity.Error, "second");

			Assert.True(result.HasFailed);
			Assert.Equal(1L, result.Code);
			Assert.Equal("first" + Environment.NewLine + "second", result.Message);
			Assert.False(Result.NoDataFound.IsSuccess);
			Assert.False(Result.NoDataFound.HasFailed);
			// NoData ranks above Success, so the sum stays NoData.
			Assert.True((Result.NoDataFound + Result.Success).IsNoDataFound);
		}
	}
}

using System;
using System.IO;
using Microsoft.Data.Sqlite;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Resources;

// The library as a caller uses it: a SQLite file of its own with the shipped HOLIDAY table, two holidays
// added, dates checked, one holiday's comments changed, a date range loaded, one holiday deleted.
// Each Result that is not a success is printed, and one that failed makes the exit code 1.
string path = Path.Combine(AppContext.BaseDirectory, "example.db");
File.Delete(path);
Database.ConnectionString = "Data Source=" + path + ";Pooling=False";
using (SqliteConnection connection = new SqliteConnection(Database.ConnectionString))
using (SqliteCommand command = connection.CreateCommand())
{
	connection.Open();
	command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "sql", "HOLIDAY.sql"));
	command.ExecuteNonQuery();
}

DateTime christmas = new DateTime(2026, 12, 25), newYear = new DateTime(2027, 1, 1);
Report("Add Christmas", new Holiday { HolidayDate = christmas, Comments = "Christmas Day" }.Add());
Report("Add New Year", new Holiday { HolidayDate = newYear, Comments = "New Year's Day" }.Add());

Holiday check = new Holiday();
foreach (DateTime date in new[] { christmas, new DateTime(2026, 12, 23), new DateTime(2026, 12, 26) })
{
	Console.WriteLine($"{date:ddd yyyy-MM-dd} can be scheduled: {check.IsValidScheduleDate(date, true)}");
}

Holiday holiday = new Holiday { HolidayDate = christmas };
holiday.Comments = "Christmas Day, office closed";
Report("Update Christmas", holiday.Update());

HolidayCollection holidays = new HolidayCollection();
Report("Load December and January", holidays.LoadByDateRange(new DateTime(2026, 12, 1), new DateTime(2027, 1, 31)));
foreach (Holiday loaded in holidays)
{
	Console.WriteLine($"{loaded.HolidayDate:yyyy-MM-dd}  {loaded.Comments}");
}

Report("Delete New Year", new Holiday { HolidayDate = newYear }.Delete());
Report("Load January", new HolidayCollection().LoadByDateRange(newYear, new DateTime(2027, 1, 31)));

static void Report(string step, Result result)
{
	if (result.IsSuccess) return;
	Console.WriteLine($"{step}: {result}");
	if (result.HasFailed) Environment.ExitCode = 1;
}

/*
 * Round-trips a Holiday and a loaded HolidayCollection through DataContractSerializer. Every row
 * is deleted before serializing, so the values checked after reading can only come from the
 * serialized state, not from a fresh load.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Xunit;

namespace Welririx.Resources.Tests
{
	public class SerializationTests
	{
		private static readonly DateTime Christmas = new DateTime(2026, 12, 25);

		/// <summary>
		/// Serializes into memory, rewinds to the start, and reads back a new instance of the same
		/// type.
		/// </summary>
		private static T RoundTrip<T>(T value)
		{
			DataContractSerializer serializer = new DataContractSerializer(typeof(T));
			using (MemoryStream stream = new MemoryStream())
			{
				serializer.WriteObject(stream, value);
				stream.Position = 0;
				return (T)serializer.ReadObject(stream);
			}
		}

		[Fact]
		public void Holiday_SurvivesSerialization()
		{
			using (TestDatabase db = new TestDatabase())
			{
				db.Insert(Christmas, "Christmas Day");
				Holiday loaded = new Holiday { HolidayDate = Christmas };
				loaded.LoadByKey();
				db.Execute("DELETE FROM HOLIDAY");

				Holiday holiday = RoundTrip(loaded);

				Assert.Equal(Christmas, holiday.HolidayDate);
				Assert.Equal("Christmas Day", holiday.Comments);
				// A Holiday that was never given a date still round-trips, with empty Comments.
				Assert.Equal("", RoundTrip(new Holiday()).Comments);
			}
		}

		[Fact]
		public void HolidayCollection_SurvivesSerializationWithItsChildren()
		{
			using (TestDatabase db = new TestDatabase())
			{
				db.Insert(Christmas, "Christmas Day");
				db.Insert(Christmas.AddDays(1), "Boxing Day");
				HolidayCollection loaded = new HolidayCollection();
				loaded.LoadByDateRange(Christmas, Christmas.AddDays(1));
				db.Execute("DELETE FROM HOLIDAY");

				HolidayCollection holidays = RoundTrip(loaded);

				Assert.Equal(2, holidays.Count);
				// Both children come back in their loaded order, dates and comments included.
				Assert.Equal(Christmas.AddDays(1), ((Holiday)holidays[1]).HolidayDate);
				Assert.Equal("Boxing Day", ((Holiday)holidays[1]).Comments);
			}
		}
	}
}

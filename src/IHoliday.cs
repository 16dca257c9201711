namespace Welririx.Resources
{
	/// <summary>
	/// The Holiday business object.
	/// </summary>
	public interface IHoliday
	{
	}

	/// <summary>
	/// The generated base of the Holiday business object.
	/// </summary>
	public interface IHolidayBase
	{
	}

	/// <summary>
	/// The collection of Holiday business objects.
	/// </summary>
	public interface IHolidayCollection
	{
	}

	/// <summary>
	/// The generated base of the collection of Holiday business objects.
	/// </summary>
	public interface IHolidayCollectionBase
	{
	}
}

using System;
using System.Collections.Concurrent;

namespace Welririx.Core
{
	/// <summary>
	/// Date helpers shared by the business components.
	/// </summary>
	public static class DateUtils
	{
		/// <summary>
		/// The shared cache of holiday dates; the holiday components clear it whenever they write.
		/// </summary>
		private static readonly ConcurrentDictionary<DateTime, bool> m_HolidayCache = new ConcurrentDictionary<DateTime, bool>();

		/// <summary>
		/// Empties the shared holiday cache, so that readers load the holidays from the table again.
		/// </summary>
		public static void ClearHolidayCache()
		{
			m_HolidayCache.Clear();
		}
	}
}

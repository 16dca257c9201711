using System;

namespace Welririx.Core.Attributes
{
	/// <summary>
	/// Marks a member with the level at which clients may see it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
	public class ClientVisibility : Attribute
	{
		/// <summary>
		/// The levels at which a member is visible to clients.
		/// </summary>
		public enum VisibilityLevel
		{
			/// <summary>Visible to patches.</summary>
			Patch
		}

		private readonly VisibilityLevel m_Level;

		/// <summary>
		/// Initializes a new instance of the ClientVisibility class.
		/// </summary>
		/// <param name="level">The level at which the member is visible.</param>
		public ClientVisibility(VisibilityLevel level)
		{
			m_Level = level;
		}

		/// <summary>
		/// Gets the level at which the member is visible.
		/// </summary>
		public VisibilityLevel Level
		{
			get { return m_Level; }
		}
	}
}

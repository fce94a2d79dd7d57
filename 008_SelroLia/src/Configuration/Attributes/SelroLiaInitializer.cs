using System;

namespace SelroLia.Configuration.Attributes
{
	/// <summary>
	/// Decides which registered settings are shown in this version of the program.
	/// </summary>
	public static class SelroLiaInitializer
	{
		/// <summary>
		/// In which products a setting is shown: A - in all of them.
		/// </summary>
		public enum Visible
		{
			A
		}

		/// <summary>
		/// The version of the colour scheme that brought a colour setting, oldest first.
		/// </summary>
		public enum ColorVersion
		{
			V_16_0,
			V_16_1,
			V_18_0,
			V_19_0
		}

		/// <summary>
		/// The colour scheme version of this program.
		/// </summary>
		public const ColorVersion CurrentColorVersion = ColorVersion.V_19_0;

		/// <summary>
		/// A setting is shown when it is shown in all products and its version is not newer than the program's.
		/// </summary>
		public static bool IsVisible(Visible visible, ColorVersion version)
		{
			return visible == Visible.A && version <= CurrentColorVersion;
		}
	}
}

/*
 * Integer X and Y pair kept in the native options; an unset or non-int value reads as 0.
 */
namespace SelroLia.Configuration
{
	partial class SizeInt
	{
		/// <summary>X.</summary>
		public int X
		{
			get { return GetValue<int>("X"); }
			set { SetValue("X", false, value); }
		}

		/// <summary>Y.</summary>
		public int Y
		{
			get { return GetValue<int>("Y"); }
			set { SetValue("Y", false, value); }
		}
	}
}

/*
 * X and Y of the offset, each kept as a double in the native options under its own name.
 */
namespace SelroLia.Configuration
{
	partial class SizeDoubleOffset
	{
		/// <summary>X.</summary>
		public double X
		{
			get { return GetValue<double>("X"); }
			set { SetValue("X", false, value); }
		}

		/// <summary>Y.</summary>
		public double Y
		{
			get { return GetValue<double>("Y"); }
			set { SetValue("Y", false, value); }
		}
	}
}

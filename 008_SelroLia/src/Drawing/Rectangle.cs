namespace SelroLia.Drawing
{
	/// A rectangle on a drawing plane, given by its sides.
	public struct Rectangle
	{
		public double Left { get; set; }

		public double Top { get; set; }

		public double Right { get; set; }

		public double Bottom { get; set; }
	}
}

namespace SelroLia.Drawing
{
	/// A point on a drawing plane.
	public struct Point
	{
		/// X coordinate.
		public double X { get; set; }

		/// Y coordinate.
		public double Y { get; set; }
	}
}

using SelroLia.Model.Model2D;

namespace SelroLia.Model.Circuits.Graph
{
	/// <summary>
	/// Точка графа связности линии связи, построенная по точке привязки.
	/// </summary>
	public class Point
	{
		private readonly FixingVector _fixingVector;

		internal Point(FixingVector fixingVector)
		{
			_fixingVector = fixingVector;
		}

		/// <summary>
		/// Точка привязки, по которой построена точка графа.
		/// </summary>
		public FixingVector FixingVector
		{
			get { return _fixingVector; }
		}
	}
}

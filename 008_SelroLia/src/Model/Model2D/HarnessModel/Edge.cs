/*
 * Read-only description of one harness edge: its start and end points, its segment and sleeve
 * numbers, and an arc flag with a centre and a radius. The fields are filled inside the assembly,
 * and only getters are public.
 */
using SelroLia.Drawing;

namespace SelroLia.Model.Model2D.HarnessModel
{
	public class Edge
	{
		internal Point _arcCenter;
		internal Point _start;
		internal Point _end;
		internal double _arcRadius;
		internal int _segment;
		internal int _sleeve;
		internal bool _isArc;

		internal Edge()
		{

		}

		#region Properties
		public Point Start
		{
			get { return _start; }
		}

		public Point End
		{
			get { return _end; }
		}

		public int Segment
		{
			get { return _segment; }
		}

		public int Sleeve
		{
			get { return _sleeve; }
		}

		public bool IsArc
		{
			get { return _isArc; }
		}

		public Point Center
		{
			get { return _arcCenter; }
		}

		public double Radius
		{
			get { return _arcRadius; }
		}

		#endregion
	}
}

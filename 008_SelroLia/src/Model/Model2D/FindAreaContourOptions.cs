/*
 * Holds the settings for finding an area contour as plain fields with defaults; nothing here
 * checks or combines them. A new instance includes thick and thin elements, islands and only
 * visible elements. It excludes outer bound, fragment-only, dashed, axis, arrow and wave elements.
 * Area.FindContour(x, y) passes null instead of an instance.
 */
namespace SelroLia.Model.Model2D
{
	public class FindAreaContourOptions
	{
		bool outer_bound = false;
		bool islands = true;
		bool only_visible_line = true;
		bool only_fragments_line = false;
		bool thick = true;
		bool thin = true;
		bool dashed = false;
		bool axis = false;
		bool arrow = false;
		bool wawes = false;
		/// <summary>
		/// The default tolerance is 0.000001; the setter accepts any value, including zero or
		/// negative ones.
		/// </summary>
		double tolerance = 0.000001;


		public FindAreaContourOptions()
		{

		}
		public double Tolerance
		{
			get { return tolerance; }
			set { tolerance = value; }
		}

		public bool OuterBound
		{
			get { return outer_bound; }
			set
			{
				outer_bound = value;
			}
		}

		public bool Islands
		{
			get { return islands; }
			set
			{
				islands = value;
			}
		}

		public bool OnlyVisibleElement
		{
			get { return only_visible_line; }
			set
			{
				only_visible_line = value;
			}
		}

		public bool OnlyFragmentElement
		{
			get { return only_fragments_line; }
			set
			{
				only_fragments_line = value;
			}
		}

		public bool IcludeThickElement
		{
			get { return thick; }
			set
			{
				thick = value;
			}
		}

		public bool IcludeThinElement
		{
			get { return thin; }
			set
			{
				thin = value;
			}
		}

		public bool IcludeDashedElement
		{
			get { return dashed; }
			set
			{
				dashed = value;
			}
		}

		public bool IcludeAxisElement
		{
			get { return axis; }
			set
			{
				axis = value;
			}
		}

		public bool IcludeArrowElement
		{
			get { return arrow; }
			set
			{
				arrow = value;
			}
		}

		public bool IcludeWawesElement
		{
			get { return wawes; }
			set
			{
				wawes = value;
			}
		}

	}
}

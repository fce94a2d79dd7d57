/*
 * Exposes paper options: sizes and offsets as doubles, a Units enum, a string format and a flag.
 * Each is read with GetValue and written with SetValue and false, keyed by the property name.
 */
namespace SelroLia.Configuration
{
	partial class Paper
	{
		/// <summary>Width.</summary>
		public double Width
		{
			// Width and Height are doubles with no range check in these accessors, so any value,
			// zero or negative included, goes to SetValue unchanged.
			get { return GetValue<double>("Width"); }
			set { SetValue("Width", false, value); }
		}

		/// <summary>Height.</summary>
		public double Height
		{
			get { return GetValue<double>("Height"); }
			set { SetValue("Height", false, value); }
		}

		/// <summary>Draw coordinate system.</summary>
		public bool DrawCoordinateSystem
		{
			get { return GetValue<bool>("DrawCoordinateSystem"); }
			set { SetValue("DrawCoordinateSystem", false, value); }
		}

		/// <summary>Expand of projection boundaries.</summary>
		public double ExpandOfProjectionBoundaries
		{
			get { return GetValue<double>("ExpandOfProjectionBoundaries"); }
			set { SetValue("ExpandOfProjectionBoundaries", false, value); }
		}

		/// <summary>Projection aspect line offset.</summary>
		public double ProjectionAspectLineOffset
		{
			get { return GetValue<double>("ProjectionAspectLineOffset"); }
			set { SetValue("ProjectionAspectLineOffset", false, value); }
		}

		/// <summary>Measure.</summary>
		public Units Measure
		{
			get { return GetValue<Units>("Measure"); }
			set { SetValue("Measure", false, value); }
		}

		/// <summary>Format.</summary>
		public string Format
		{
			get { return GetValue<string>("Format"); }
			set { SetValue("Format", false, value); }
		}
	}
}

/*
 * Gives typed access to dimension settings, each forwarding to GetValue with its own type and name
 * as key and to SetValue with that key, false and the value. Scale, Standard and LinearUnits come
 * back as their enum types, while AngleUnits is a plain int.
 */
namespace SelroLia.Configuration
{
	partial class Dimension
	{
		/// <summary>Alt scale.</summary>
		public DimensionScale AltScale
		{
			// AltScale and Scale share the DimensionScale type but use separate keys, so one can
			// be changed without the other.
			get { return GetValue<DimensionScale>("AltScale"); }
			set { SetValue("AltScale", false, value); }
		}

		/// <summary>Scale.</summary>
		public DimensionScale Scale
		{
			get { return GetValue<DimensionScale>("Scale"); }
			set { SetValue("Scale", false, value); }
		}

		/// <summary>Apply scale to projection dimensions.</summary>
		public bool ApplyScaleToProjectionDimensions
		{
			get { return GetValue<bool>("ApplyScaleToProjectionDimensions"); }
			set { SetValue("ApplyScaleToProjectionDimensions", false, value); }
		}

		/// <summary>Standard.</summary>
		public DimensionStandard Standard
		{
			get { return GetValue<DimensionStandard>("Standard"); }
			set { SetValue("Standard", false, value); }
		}

		/// <summary>Group offset.</summary>
		public double GroupOffset
		{
			get { return GetValue<double>("GroupOffset"); }
			set { SetValue("GroupOffset", false, value); }
		}

		/// <summary>Toler space.</summary>
		public double TolerSpace
		{
			get { return GetValue<double>("TolerSpace"); }
			set { SetValue("TolerSpace", false, value); }
		}

		/// <summary>Linear units.</summary>
		public LinearDimensionUnits LinearUnits
		{
			get { return GetValue<LinearDimensionUnits>("LinearUnits"); }
			set { SetValue("LinearUnits", false, value); }
		}

		/// <summary>Angle units.</summary>
		public int AngleUnits
		{
			// Because AngleUnits is an int rather than an enum, it accepts any value, negatives
			// included, with no check in the property.
			get { return GetValue<int>("AngleUnits"); }
			set { SetValue("AngleUnits", false, value); }
		}
	}
}

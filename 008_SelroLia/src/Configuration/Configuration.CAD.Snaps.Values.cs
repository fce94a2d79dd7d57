/*
 * Exposes the Snaps group's settings: six bools, one int search radius and one double
 * approximation accuracy. Each accessor pair names its key by the property's own name, with the
 * getter reading through GetValue of the matching type and the setter writing through SetValue
 * with false.
 */
namespace SelroLia.Configuration
{
	partial class Snaps
	{
		/// <summary>Snap show tooltips.</summary>
		public bool SnapShowTooltips
		{
			get { return GetValue<bool>("SnapShowTooltips"); }
			set { SetValue("SnapShowTooltips", false, value); }
		}

		/// <summary>Snap to frozen objects.</summary>
		public bool SnapToFrozenObjects
		{
			get { return GetValue<bool>("SnapToFrozenObjects"); }
			set { SetValue("SnapToFrozenObjects", false, value); }
		}

		/// <summary>Snap select image.</summary>
		public bool SnapSelectImage
		{
			get { return GetValue<bool>("SnapSelectImage"); }
			set { SetValue("SnapSelectImage", false, value); }
		}

		/// <summary>Snap search radius.</summary>
		public int SnapSearchRadius
		{
			// SnapSearchRadius is passed as an int with no range check here, so zero or a negative
			// number goes to SetValue unchanged.
			get { return GetValue<int>("SnapSearchRadius"); }
			set { SetValue("SnapSearchRadius", false, value); }
		}

		/// <summary>Spline approximation accuracy.</summary>
		public double SplineApproximationAccuracy
		{
			// The accuracy is read and written as a double; nothing in this class rounds or limits
			// it.
			get { return GetValue<double>("SplineApproximationAccuracy"); }
			set { SetValue("SplineApproximationAccuracy", false, value); }
		}

		/// <summary>Snap select draw.</summary>
		public bool SnapSelectDraw
		{
			get { return GetValue<bool>("SnapSelectDraw"); }
			set { SetValue("SnapSelectDraw", false, value); }
		}

		/// <summary>Create fragment images.</summary>
		public bool CreateFragmentImages
		{
			// CreateFragmentImages and CreateImageNodes lack the Snap prefix in their keys, unlike
			// most keys of this group.
			get { return GetValue<bool>("CreateFragmentImages"); }
			set { SetValue("CreateFragmentImages", false, value); }
		}

		/// <summary>Create image nodes.</summary>
		public bool CreateImageNodes
		{
			get { return GetValue<bool>("CreateImageNodes"); }
			set { SetValue("CreateImageNodes", false, value); }
		}
	}
}

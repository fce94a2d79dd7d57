/*
 * Exposes font options and manual-override flags as typed properties. Each getter calls GetValue
 * with the property name as key, and each setter calls SetValue with that key, false and the
 * value. Most members are the Is...ManuallySet flags for roughness, inscription, text, tolerance,
 * position and view designation.
 */
namespace SelroLia.Configuration
{
	partial class Font
	{
		/// <summary>Style.</summary>
		public FontStyle Style
		{
			get { return GetValue<FontStyle>("Style"); }
			set { SetValue("Style", false, value); }
		}

		/// <summary>Fill.</summary>
		public bool Fill
		{
			// Fill and ClearBackground are independent bools, and both may be true at once through
			// these setters.
			get { return GetValue<bool>("Fill"); }
			set { SetValue("Fill", false, value); }
		}

		/// <summary>Clear background.</summary>
		public bool ClearBackground
		{
			get { return GetValue<bool>("ClearBackground"); }
			set { SetValue("ClearBackground", false, value); }
		}

		/// <summary>Is roughness manually set.</summary>
		public bool IsRoughnessManuallySet
		{
			// Each Is...ManuallySet flag has its own key, so setting one leaves the others
			// unchanged. Nothing in these properties couples a flag to any other value.
			get { return GetValue<bool>("IsRoughnessManuallySet"); }
			set { SetValue("IsRoughnessManuallySet", false, value); }
		}

		/// <summary>Is unspecified roughness manually set.</summary>
		public bool IsUnspecifiedRoughnessManuallySet
		{
			get { return GetValue<bool>("IsUnspecifiedRoughnessManuallySet"); }
			set { SetValue("IsUnspecifiedRoughnessManuallySet", false, value); }
		}

		/// <summary>Is inscription manually set.</summary>
		public bool IsInscriptionManuallySet
		{
			get { return GetValue<bool>("IsInscriptionManuallySet"); }
			set { SetValue("IsInscriptionManuallySet", false, value); }
		}

		/// <summary>Is text manually set.</summary>
		public bool IsTextManuallySet
		{
			get { return GetValue<bool>("IsTextManuallySet"); }
			set { SetValue("IsTextManuallySet", false, value); }
		}

		/// <summary>Is tolerance manually set.</summary>
		public bool IsToleranceManuallySet
		{
			get { return GetValue<bool>("IsToleranceManuallySet"); }
			set { SetValue("IsToleranceManuallySet", false, value); }
		}

		/// <summary>Is position manually set.</summary>
		public bool IsPositionManuallySet
		{
			get { return GetValue<bool>("IsPositionManuallySet"); }
			set { SetValue("IsPositionManuallySet", false, value); }
		}

		/// <summary>Is view designation manually set.</summary>
		public bool IsViewDesignationManuallySet
		{
			get { return GetValue<bool>("IsViewDesignationManuallySet"); }
			set { SetValue("IsViewDesignationManuallySet", false, value); }
		}
	}
}

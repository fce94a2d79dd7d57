/*
 * Gives typed access to line drawing settings. Each property forwards to GetValue with its type
 * and name as key and to SetValue with that key, false and the value. Three Is...ManuallySet flags
 * sit beside drawing flags and two enum entries, ThicknessRepresentation and LinkStandart, all
 * under separate keys.
 */
namespace SelroLia.Configuration
{
	partial class Lines
	{
		/// <summary>Is thin manually set.</summary>
		public bool IsThinManuallySet
		{
			// Each manually-set flag has its own key, so setting one leaves the other two as
			// stored.
			get { return GetValue<bool>("IsThinManuallySet"); }
			set { SetValue("IsThinManuallySet", false, value); }
		}

		/// <summary>Is dot dashed wide manually set.</summary>
		public bool IsDotDashedWideManuallySet
		{
			get { return GetValue<bool>("IsDotDashedWideManuallySet"); }
			set { SetValue("IsDotDashedWideManuallySet", false, value); }
		}

		/// <summary>Is cutting plane manually set.</summary>
		public bool IsCuttingPlaneManuallySet
		{
			get { return GetValue<bool>("IsCuttingPlaneManuallySet"); }
			set { SetValue("IsCuttingPlaneManuallySet", false, value); }
		}

		/// <summary>Remove hidden lines.</summary>
		public bool RemoveHiddenLines
		{
			get { return GetValue<bool>("RemoveHiddenLines"); }
			set { SetValue("RemoveHiddenLines", false, value); }
		}

		/// <summary>Constructions draw last.</summary>
		public bool ConstructionsDrawLast
		{
			get { return GetValue<bool>("ConstructionsDrawLast"); }
			set { SetValue("ConstructionsDrawLast", false, value); }
		}

		/// <summary>Draw service lines as dashed.</summary>
		public bool DrawServiceLinesAsDashed
		{
			get { return GetValue<bool>("DrawServiceLinesAsDashed"); }
			set { SetValue("DrawServiceLinesAsDashed", false, value); }
		}

		/// <summary>Thickness representation.</summary>
		public LineThicknessRepresentation ThicknessRepresentation
		{
			// Enum entries are handed to SetValue unchanged, and the property does not check for a
			// defined enum member.
			get { return GetValue<LineThicknessRepresentation>("ThicknessRepresentation"); }
			set { SetValue("ThicknessRepresentation", false, value); }
		}

		/// <summary>Link standart.</summary>
		public LinkLineStandart LinkStandart
		{
			get { return GetValue<LinkLineStandart>("LinkStandart"); }
			set { SetValue("LinkStandart", false, value); }
		}

		/// <summary>Draw link intersection.</summary>
		public bool DrawLinkIntersection
		{
			get { return GetValue<bool>("DrawLinkIntersection"); }
			set { SetValue("DrawLinkIntersection", false, value); }
		}
	}
}

using System;

namespace SelroLia.Model.Model2D
{
	public partial class Formlimits
	{
		/// <summary>
		/// Makes a new native symbol in the document: a tolerance frame or a datum symbol, as the
		/// subclass's SubType says.
		/// </summary>
		internal unsafe Formlimits(Document document)
			: base(document)
		{
			repGet->SetFrame(SubType == FormlimitsType.FormlimitsSymbol);
		}
	}

	public partial class Area
	{
		/// <summary>
		/// Finds the contour round the point with the options (null: the default options) and
		/// bounds the area by it; false when no closed contour is found there.
		/// </summary>
		public unsafe bool FindContour(double x, double y, FindAreaContourOptions options)
		{
			bool result = Area_find_contour(repSet, x, y, options ?? new FindAreaContourOptions());
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Width of the outline drawn round the area.
		/// </summary>
		public unsafe Parameter OutlineWidth
		{
			set
			{
				CheckObject(value);
				Area_set_outline_width(repSet, value.Value, value.VarIndex);
				GC.KeepAlive(this);
			}
		}
	}
}

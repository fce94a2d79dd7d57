using System.Windows.Forms;
using SelroLia.Model.Design;
using SelroLia.Model.Design2D;
using SelroLia.Model.Measurement;

namespace SelroLia.Model.Model2D
{
	/// <summary>
	/// The class of guides calling COM methods of the base symbol of form and position
	/// tolerances, an object of a graphics document.
	/// </summary>
	public class FormlimitsBase : Formlimits
	{
		/// <summary>
		/// Created from a document rather than from a native handle, unlike Picture.
		/// </summary>
		public FormlimitsBase( Document Doc ) : base( Doc ) { }
		/// <summary>
		/// Subtype of the symbol
		/// </summary>
		public override FormlimitsType SubType
		{
			// Fixed subtype lets callers holding a Formlimits tell the datum symbol from the
			// tolerance frame.
			get
			{
				return FormlimitsType.FormlimitsBase;
			}
		}
	}
}

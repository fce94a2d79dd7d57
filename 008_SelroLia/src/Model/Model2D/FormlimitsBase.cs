using System.Windows.Forms;

namespace SelroLia.Model.Model2D
{
	/// <summary>
	/// The class of guides calling COM methods of the base symbol of form and position
	/// tolerances, an object of a graphics document.
	/// </summary>
	public partial class FormlimitsBase : Formlimits
	{
		/// <summary>
		/// Created from a document rather than from a native handle, unlike Picture.
		/// </summary>
		public FormlimitsBase( Document Doc ) : base( Doc ) { }
		internal FormlimitsBase( System.IntPtr Handle ) : base( Handle ) { }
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

using System.Runtime.InteropServices;

namespace SelroLia.Configuration
{
	public partial class PageProperties
	{
		/// <summary>
		/// New page settings with their default values, as the page settings dialog edits a copy of
		/// a page's settings.
		/// </summary>
		public PageProperties([MarshalAs(UnmanagedType.U1)] bool isOwned)
			: base(isOwned)
		{
		}
	}
}

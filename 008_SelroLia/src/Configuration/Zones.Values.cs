/*
 * Exposes the page zone settings, the first visible symbol and the offset point, as typed
 * properties kept under string keys through GetValue and SetValue.
 */
namespace SelroLia.Configuration
{
	partial class Zones
	{
		/// <summary>V begin.</summary>
		public FirstVisibleSymbol VBegin
		{
			get { return GetValue<FirstVisibleSymbol>("VBegin"); }
			set { SetValue("VBegin", false, value); }
		}

		/// <summary>Offset point.</summary>
		public PageZonesOffsetPoint OffsetPoint
		{
			get { return GetValue<PageZonesOffsetPoint>("OffsetPoint"); }
			set { SetValue("OffsetPoint", false, value); }
		}
	}
}

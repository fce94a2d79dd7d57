/*
 * Exposes the zone direction settings as typed properties, each read and written through GetValue
 * and SetValue under a string key.
 */
namespace SelroLia.Configuration
{
	partial class ZoneDirection
	{
		/// <summary>Left to right.</summary>
		public HorizontalDirection LeftToRight
		{
			get { return GetValue<HorizontalDirection>("LeftToRight"); }
			set { SetValue("LeftToRight", false, value); }
		}

		/// <summary>Top to bottom.</summary>
		public VerticalDirection TopToBottom
		{
			get { return GetValue<VerticalDirection>("TopToBottom"); }
			set { SetValue("TopToBottom", false, value); }
		}
	}
}

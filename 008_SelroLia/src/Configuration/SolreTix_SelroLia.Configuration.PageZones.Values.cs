/*
 * Page zone settings, each property mapped to a native value of the same name through the base
 * group's GetValue and SetValue, with no state of its own. A getter yields the stored value only
 * when its boxed type matches the property type; otherwise it yields the default, so a string
 * reads as null, a bool as false and a number as zero.
 */
namespace SelroLia.Configuration
{
	partial class PageZones
	{
		/// <summary>Offset point.</summary>
		public PageZonesOffsetPoint OffsetPoint
		{
			// The offset point is read back as its enum type; a stored value of any other type
			// reads as the enum's zero value.
			get { return GetValue<PageZonesOffsetPoint>("OffsetPoint"); }
			set { SetValue("OffsetPoint", false, value); }
		}

		/// <summary>Size x.</summary>
		public double SizeX
		{
			get { return GetValue<double>("SizeX"); }
			set { SetValue("SizeX", false, value); }
		}

		/// <summary>Size y.</summary>
		public double SizeY
		{
			get { return GetValue<double>("SizeY"); }
			set { SetValue("SizeY", false, value); }
		}

		/// <summary>H char.</summary>
		public string HChar
		{
			// HChar and VChar read as null when no string is stored under their names.
			get { return GetValue<string>("HChar"); }
			set { SetValue("HChar", false, value); }
		}

		/// <summary>V char.</summary>
		public string VChar
		{
			get { return GetValue<string>("VChar"); }
			set { SetValue("VChar", false, value); }
		}

		/// <summary>On.</summary>
		public bool On
		{
			get { return GetValue<bool>("On"); }
			set { SetValue("On", false, value); }
		}

		/// <summary>Color.</summary>
		public int Color
		{
			get { return GetValue<int>("Color"); }
			set { SetValue("Color", false, value); }
		}

		/// <summary>Drawn last.</summary>
		public bool DrawnLast
		{
			get { return GetValue<bool>("DrawnLast"); }
			set { SetValue("DrawnLast", false, value); }
		}

		/// <summary>Visible.</summary>
		public VisibleZoneType Visible
		{
			get { return GetValue<VisibleZoneType>("Visible"); }
			set { SetValue("Visible", false, value); }
		}

		/// <summary>V begin.</summary>
		public FirstVisibleSymbol VBegin
		{
			get { return GetValue<FirstVisibleSymbol>("VBegin"); }
			set { SetValue("VBegin", false, value); }
		}

		/// <summary>Is global.</summary>
		public bool IsGlobal
		{
			get { return GetValue<bool>("IsGlobal"); }
			set { SetValue("IsGlobal", false, value); }
		}

		/// <summary>Zones mode.</summary>
		public PageZonesMode ZonesMode
		{
			// A setter on a disposed group throws ObjectDisposedException before anything is
			// written, since the options pointer is checked first.
			get { return GetValue<PageZonesMode>("ZonesMode"); }
			set { SetValue("ZonesMode", false, value); }
		}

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

/*
 * Colors, sizes and flags for a tree display, each property a direct read or write of the native
 * value stored under the same name through the base group's GetValue and SetValue. No value is
 * cached on the managed side, so every get and set calls into the native block and throws
 * ObjectDisposedException once the group is disposed. Paired colors such as DefaultColor and
 * DefaultTextColor are separate entries and are set independently.
 */
namespace SelroLia.Configuration
{
	partial class TreeSettings
	{
		/// <summary>Default color.</summary>
		public int DefaultColor
		{
			// Colors are plain ints passed through unchanged; a missing or non-int entry reads as
			// 0.
			get { return GetValue<int>("DefaultColor"); }
			set { SetValue("DefaultColor", false, value); }
		}

		/// <summary>Default text color.</summary>
		public int DefaultTextColor
		{
			get { return GetValue<int>("DefaultTextColor"); }
			set { SetValue("DefaultTextColor", false, value); }
		}

		/// <summary>Select color.</summary>
		public int SelectColor
		{
			get { return GetValue<int>("SelectColor"); }
			set { SetValue("SelectColor", false, value); }
		}

		/// <summary>Select text color.</summary>
		public int SelectTextColor
		{
			get { return GetValue<int>("SelectTextColor"); }
			set { SetValue("SelectTextColor", false, value); }
		}

		/// <summary>Mark color.</summary>
		public int MarkColor
		{
			get { return GetValue<int>("MarkColor"); }
			set { SetValue("MarkColor", false, value); }
		}

		/// <summary>Mark text color.</summary>
		public int MarkTextColor
		{
			get { return GetValue<int>("MarkTextColor"); }
			set { SetValue("MarkTextColor", false, value); }
		}

		/// <summary>Hidden color.</summary>
		public int HiddenColor
		{
			get { return GetValue<int>("HiddenColor"); }
			set { SetValue("HiddenColor", false, value); }
		}

		/// <summary>Hidden text color.</summary>
		public int HiddenTextColor
		{
			get { return GetValue<int>("HiddenTextColor"); }
			set { SetValue("HiddenTextColor", false, value); }
		}

		/// <summary>Invisible color.</summary>
		public int InvisibleColor
		{
			get { return GetValue<int>("InvisibleColor"); }
			set { SetValue("InvisibleColor", false, value); }
		}

		/// <summary>Invisible text color.</summary>
		public int InvisibleTextColor
		{
			get { return GetValue<int>("InvisibleTextColor"); }
			set { SetValue("InvisibleTextColor", false, value); }
		}

		/// <summary>Use current view filter.</summary>
		public bool UseCurrentViewFilter
		{
			// Flag reads fall back to false when the stored entry is absent or is not a bool.
			get { return GetValue<bool>("UseCurrentViewFilter"); }
			set { SetValue("UseCurrentViewFilter", false, value); }
		}

		/// <summary>Use unite node.</summary>
		public bool UseUniteNode
		{
			get { return GetValue<bool>("UseUniteNode"); }
			set { SetValue("UseUniteNode", false, value); }
		}

		/// <summary>Min size for unite.</summary>
		public int MinSizeForUnite
		{
			// MinSizeForUnite and MaxSizeForSelect are not range-checked here, so a negative value
			// reaches the native block as given.
			get { return GetValue<int>("MinSizeForUnite"); }
			set { SetValue("MinSizeForUnite", false, value); }
		}

		/// <summary>Max size for select.</summary>
		public int MaxSizeForSelect
		{
			get { return GetValue<int>("MaxSizeForSelect"); }
			set { SetValue("MaxSizeForSelect", false, value); }
		}

		/// <summary>Is for3 d view.</summary>
		public bool IsFor3DView
		{
			get { return GetValue<bool>("IsFor3DView"); }
			set { SetValue("IsFor3DView", false, value); }
		}

		/// <summary>Rectangle height offset.</summary>
		public int RectangleHeightOffset
		{
			get { return GetValue<int>("RectangleHeightOffset"); }
			set { SetValue("RectangleHeightOffset", false, value); }
		}

		/// <summary>Rectangle rounding.</summary>
		public int RectangleRounding
		{
			get { return GetValue<int>("RectangleRounding"); }
			set { SetValue("RectangleRounding", false, value); }
		}

		/// <summary>Rectangle blur.</summary>
		public int RectangleBlur
		{
			get { return GetValue<int>("RectangleBlur"); }
			set { SetValue("RectangleBlur", false, value); }
		}

		/// <summary>Tree indent.</summary>
		public int TreeIndent
		{
			// Layout numbers such as the indent and rounding are stored without clamping or
			// validation in this wrapper.
			get { return GetValue<int>("TreeIndent"); }
			set { SetValue("TreeIndent", false, value); }
		}

		/// <summary>Tree style.</summary>
		public ReportControlTreeStyle TreeStyle
		{
			// The tree style is read as its enum type; a stored value of another type gives the
			// enum's zero value rather than an exception.
			get { return GetValue<ReportControlTreeStyle>("TreeStyle"); }
			set { SetValue("TreeStyle", false, value); }
		}

		/// <summary>Hide dependencies in cam.</summary>
		public bool HideDependenciesInCam
		{
			get { return GetValue<bool>("HideDependenciesInCam"); }
			set { SetValue("HideDependenciesInCam", false, value); }
		}

		/// <summary>Bodies placement.</summary>
		public BodiesPlacementInModelTree BodiesPlacement
		{
			// BodiesPlacement follows the same rule: the getter never throws on a type mismatch,
			// only on a disposed group.
			get { return GetValue<BodiesPlacementInModelTree>("BodiesPlacement"); }
			set { SetValue("BodiesPlacement", false, value); }
		}
	}
}

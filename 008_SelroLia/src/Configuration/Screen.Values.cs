/*
 * Exposes screen options for selection, construction lines, units and precision, text editing and
 * the cursor. Most properties pass through GetValue and SetValue keyed by their own name. Three of
 * them instead return DoubleParameter objects held in fields and have no setter.
 */
namespace SelroLia.Configuration
{
	partial class Screen
	{
		/// <summary>Selection elements.</summary>
		public SelectionModeElements SelectionElements
		{
			get { return GetValue<SelectionModeElements>("SelectionElements"); }
			set { SetValue("SelectionElements", false, value); }
		}

		/// <summary>Constructions search.</summary>
		public SearchConstructionMode ConstructionsSearch
		{
			get { return GetValue<SearchConstructionMode>("ConstructionsSearch"); }
			set { SetValue("ConstructionsSearch", false, value); }
		}

		/// <summary>Constructions view.</summary>
		public ViewConstructionMode ConstructionsView
		{
			get { return GetValue<ViewConstructionMode>("ConstructionsView"); }
			set { SetValue("ConstructionsView", false, value); }
		}

		/// <summary>Construction extents.</summary>
		public DoubleParameter ConstructionExtents
		{
			// There is no setter and no GetValue call: the property hands back the object held in
			// _ConstructionExtents, so it cannot itself be assigned.
			get { return _ConstructionExtents; }
		}

		/// <summary>Linear units.</summary>
		public LinearUnitType LinearUnits
		{
			// Linear units use the LinearUnitType enum, while AngleUnits below is a plain int.
			get { return GetValue<LinearUnitType>("LinearUnits"); }
			set { SetValue("LinearUnits", false, value); }
		}

		/// <summary>Linear precision.</summary>
		public DoubleParameter LinearPrecision
		{
			// Like ConstructionExtents, this returns the _LinearPrecision field directly and is
			// read-only.
			get { return _LinearPrecision; }
		}

		/// <summary>Angle units.</summary>
		public int AngleUnits
		{
			get { return GetValue<int>("AngleUnits"); }
			set { SetValue("AngleUnits", false, value); }
		}

		/// <summary>Angle precision.</summary>
		public DoubleParameter AnglePrecision
		{
			// Returns the _AnglePrecision field and is read-only, like the other DoubleParameter
			// properties.
			get { return _AnglePrecision; }
		}

		/// <summary>Transparent text edit.</summary>
		public bool TransparentTextEdit
		{
			get { return GetValue<bool>("TransparentTextEdit"); }
			set { SetValue("TransparentTextEdit", false, value); }
		}

		/// <summary>Text view inflate.</summary>
		public double TextViewInflate
		{
			get { return GetValue<double>("TextViewInflate"); }
			set { SetValue("TextViewInflate", false, value); }
		}

		/// <summary>Cursor mode.</summary>
		public CursorModeType CursorMode
		{
			get { return GetValue<CursorModeType>("CursorMode"); }
			set { SetValue("CursorMode", false, value); }
		}

		/// <summary>Cross cursor color.</summary>
		public int CrossCursorColor
		{
			get { return GetValue<int>("CrossCursorColor"); }
			set { SetValue("CrossCursorColor", false, value); }
		}
	}
}

/*
 * Window, toolbar and zoom settings, each a direct pass-through to the native value stored under
 * the property's name via the base group's GetValue and SetValue. Nothing is cached, so each
 * access goes to the native block, and a group whose options have been disposed throws
 * ObjectDisposedException on get or set. Reads never fail on a type mismatch: a value not of the
 * requested type gives its default.
 */
namespace SelroLia.Configuration
{
	partial class Windows
	{
		/// <summary>Half tone.</summary>
		public double HalfTone
		{
			// HalfTone is a double; an entry stored as another numeric type, such as a boxed int
			// 1, reads as 0.0 because the getter checks the exact boxed type.
			get { return GetValue<double>("HalfTone"); }
			set { SetValue("HalfTone", false, value); }
		}

		/// <summary>Double buffer redraw.</summary>
		public bool DoubleBufferRedraw
		{
			// Flags are written at once to the native block; there is no batching or change
			// notification in this wrapper.
			get { return GetValue<bool>("DoubleBufferRedraw"); }
			set { SetValue("DoubleBufferRedraw", false, value); }
		}

		/// <summary>Create rulers.</summary>
		public bool CreateRulers
		{
			get { return GetValue<bool>("CreateRulers"); }
			set { SetValue("CreateRulers", false, value); }
		}

		/// <summary>Create scroll bars.</summary>
		public bool CreateScrollBars
		{
			get { return GetValue<bool>("CreateScrollBars"); }
			set { SetValue("CreateScrollBars", false, value); }
		}

		/// <summary>Selection filter tool bar.</summary>
		public SelectionFilterToolBarPosition SelectionFilterToolBar
		{
			// Toolbar positions are read as their enum types; four toolbars share
			// HorizontalToolBarPosition but are stored under separate names.
			get { return GetValue<SelectionFilterToolBarPosition>("SelectionFilterToolBar"); }
			set { SetValue("SelectionFilterToolBar", false, value); }
		}

		/// <summary>Auto menu.</summary>
		public int AutoMenu
		{
			// AutoMenu is a plain int, passed through without range checks.
			get { return GetValue<int>("AutoMenu"); }
			set { SetValue("AutoMenu", false, value); }
		}

		/// <summary>Wrap auto menu.</summary>
		public bool WrapAutoMenu
		{
			get { return GetValue<bool>("WrapAutoMenu"); }
			set { SetValue("WrapAutoMenu", false, value); }
		}

		/// <summary>View tool bar.</summary>
		public ViewToolBarPosition ViewToolBar
		{
			get { return GetValue<ViewToolBarPosition>("ViewToolBar"); }
			set { SetValue("ViewToolBar", false, value); }
		}

		/// <summary>Edit in place tool bar.</summary>
		public HorizontalToolBarPosition EditInPlaceToolBar
		{
			get { return GetValue<HorizontalToolBarPosition>("EditInPlaceToolBar"); }
			set { SetValue("EditInPlaceToolBar", false, value); }
		}

		/// <summary>Drawing view tool bar.</summary>
		public HorizontalToolBarPosition DrawingViewToolBar
		{
			get { return GetValue<HorizontalToolBarPosition>("DrawingViewToolBar"); }
			set { SetValue("DrawingViewToolBar", false, value); }
		}

		/// <summary>Split view tool bar.</summary>
		public HorizontalToolBarPosition SplitViewToolBar
		{
			get { return GetValue<HorizontalToolBarPosition>("SplitViewToolBar"); }
			set { SetValue("SplitViewToolBar", false, value); }
		}

		/// <summary>Fea task model tool bar.</summary>
		public HorizontalToolBarPosition FEATaskModelToolBar
		{
			get { return GetValue<HorizontalToolBarPosition>("FEATaskModelToolBar"); }
			set { SetValue("FEATaskModelToolBar", false, value); }
		}

		/// <summary>Show model tree in views.</summary>
		public bool ShowModelTreeInViews
		{
			get { return GetValue<bool>("ShowModelTreeInViews"); }
			set { SetValue("ShowModelTreeInViews", false, value); }
		}

		/// <summary>Lock docking panes.</summary>
		public bool LockDockingPanes
		{
			get { return GetValue<bool>("LockDockingPanes"); }
			set { SetValue("LockDockingPanes", false, value); }
		}

		/// <summary>Zoom move.</summary>
		public double ZoomMove
		{
			// The three zoom factors are stored independently and are not validated here, so zero
			// or negative values are written as given.
			get { return GetValue<double>("ZoomMove"); }
			set { SetValue("ZoomMove", false, value); }
		}

		/// <summary>Zoom.</summary>
		public double Zoom
		{
			get { return GetValue<double>("Zoom"); }
			set { SetValue("Zoom", false, value); }
		}

		/// <summary>Zoom by wheel.</summary>
		public double ZoomByWheel
		{
			get { return GetValue<double>("ZoomByWheel"); }
			set { SetValue("ZoomByWheel", false, value); }
		}

		/// <summary>Show command names in tool tips.</summary>
		public bool ShowCommandNamesInToolTips
		{
			// The last two flags read as false when unset or stored with a non-bool type.
			get { return GetValue<bool>("ShowCommandNamesInToolTips"); }
			set { SetValue("ShowCommandNamesInToolTips", false, value); }
		}

		/// <summary>Show search tool bar in model tree.</summary>
		public bool ShowSearchToolBarInModelTree
		{
			get { return GetValue<bool>("ShowSearchToolBarInModelTree"); }
			set { SetValue("ShowSearchToolBarInModelTree", false, value); }
		}
	}
}

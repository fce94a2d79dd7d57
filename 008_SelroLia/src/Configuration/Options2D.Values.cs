/*
 * Gives typed access to 2D view and editing settings: int sizes and a join distance, transparency
 * and dragging flags, and an enum for the page view double-click action. Each property calls
 * GetValue with its type and a key equal to its name, and SetValue with that key, false and the
 * value.
 */
namespace SelroLia.Configuration
{
	partial class Options2D
	{
		/// <summary>Grid point size.</summary>
		public int GridPointSize
		{
			// Sizes are plain ints with no unit or range check in the property, so zero and
			// negative values pass on unchanged.
			get { return GetValue<int>("GridPointSize"); }
			set { SetValue("GridPointSize", false, value); }
		}

		/// <summary>Node size.</summary>
		public int NodeSize
		{
			get { return GetValue<int>("NodeSize"); }
			set { SetValue("NodeSize", false, value); }
		}

		/// <summary>Node join distance.</summary>
		public int NodeJoinDis
		{
			// The key is the exact string NodeJoinDis, matching the property name, and the stored
			// entry is found only by that string.
			get { return GetValue<int>("NodeJoinDis"); }
			set { SetValue("NodeJoinDis", false, value); }
		}

		/// <summary>Point control size.</summary>
		public int PointControlSize
		{
			get { return GetValue<int>("PointControlSize"); }
			set { SetValue("PointControlSize", false, value); }
		}

		/// <summary>Transparent edit.</summary>
		public bool TransparentEdit
		{
			get { return GetValue<bool>("TransparentEdit"); }
			set { SetValue("TransparentEdit", false, value); }
		}

		/// <summary>Node transparent.</summary>
		public bool NodeTransparent
		{
			get { return GetValue<bool>("NodeTransparent"); }
			set { SetValue("NodeTransparent", false, value); }
		}

		/// <summary>Transparent dimension edit.</summary>
		public bool TransparentDimEdit
		{
			get { return GetValue<bool>("TransparentDimEdit"); }
			set { SetValue("TransparentDimEdit", false, value); }
		}

		/// <summary>Page view on left button double click.</summary>
		public PageViewOnLbtnDblClkAction PageViewOnLbtnDblClk
		{
			get { return GetValue<PageViewOnLbtnDblClkAction>("PageViewOnLbtnDblClk"); }
			set { SetValue("PageViewOnLbtnDblClk", false, value); }
		}

		/// <summary>Disable draw dragging.</summary>
		public bool DisableDrawDragging
		{
			// The two dragging flags use separate keys, so each is set on its own.
			get { return GetValue<bool>("DisableDrawDragging"); }
			set { SetValue("DisableDrawDragging", false, value); }
		}

		/// <summary>Disable image dragging.</summary>
		public bool DisableImageDragging
		{
			get { return GetValue<bool>("DisableImageDragging"); }
			set { SetValue("DisableImageDragging", false, value); }
		}
	}
}

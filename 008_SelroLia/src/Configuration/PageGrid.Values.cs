/*
 * Exposes the page grid options as typed properties, each a thin wrapper over GetValue and
 * SetValue keyed by the property name.
 */
namespace SelroLia.Configuration
{
	partial class PageGrid
	{
		/// <summary>Snap.</summary>
		public bool Snap
		{
			get { return GetValue<bool>("Snap"); }
			set { SetValue("Snap", false, value); }
		}

		/// <summary>Visible.</summary>
		public VisibleGridType Visible
		{
			// Visible is read as the VisibleGridType enum, not as a bool like Snap and DrawnLast.
			get { return GetValue<VisibleGridType>("Visible"); }
			set { SetValue("Visible", false, value); }
		}

		/// <summary>Drawn last.</summary>
		public bool DrawnLast
		{
			get { return GetValue<bool>("DrawnLast"); }
			set { SetValue("DrawnLast", false, value); }
		}

		/// <summary>Type.</summary>
		public GridType Type
		{
			get { return GetValue<GridType>("Type"); }
			set { SetValue("Type", false, value); }
		}
	}
}

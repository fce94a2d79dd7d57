/*
 * Exposes the 3D view's settings as typed properties: each getter reads the value stored under a
 * string key equal to its property name through GetValue, and each setter writes it back through
 * SetValue with the same key and a false flag. No property shares state with another beyond that
 * store, so they can be read or set in any order.
 */
namespace SelroLia.Configuration
{
	partial class View3D
	{
		/// <summary>Node3 d size.</summary>
		public int Node3DSize
		{
			// The key string, not the property name, selects the stored value, so renaming the
			// property alone keeps reading the same key.
			get { return GetValue<int>("Node3DSize"); }
			set { SetValue("Node3DSize", false, value); }
		}

		/// <summary>Path3 d thickness.</summary>
		public int Path3DThickness
		{
			get { return GetValue<int>("Path3DThickness"); }
			set { SetValue("Path3DThickness", false, value); }
		}

		/// <summary>Node3 d draw style.</summary>
		public NodeDrawStyle Node3DDrawStyle
		{
			// The type argument sets the enum type the stored value is returned as.
			get { return GetValue<NodeDrawStyle>("Node3DDrawStyle"); }
			set { SetValue("Node3DDrawStyle", false, value); }
		}

		/// <summary>Path3 d wire draw mode.</summary>
		public WireDrawMode Path3DWireDrawMode
		{
			get { return GetValue<WireDrawMode>("Path3DWireDrawMode"); }
			set { SetValue("Path3DWireDrawMode", false, value); }
		}

		/// <summary>Axis3 d wire draw mode.</summary>
		public WireDrawMode Axis3DWireDrawMode
		{
			get { return GetValue<WireDrawMode>("Axis3DWireDrawMode"); }
			set { SetValue("Axis3DWireDrawMode", false, value); }
		}

		/// <summary>Use one color.</summary>
		public bool UseOneColor
		{
			get { return GetValue<bool>("UseOneColor"); }
			set { SetValue("UseOneColor", false, value); }
		}

		/// <summary>Color.</summary>
		public int Color
		{
			get { return GetValue<int>("Color"); }
			set { SetValue("Color", false, value); }
		}

		/// <summary>Max pick object count.</summary>
		public int MaxPickObjectCount
		{
			get { return GetValue<int>("MaxPickObjectCount"); }
			set { SetValue("MaxPickObjectCount", false, value); }
		}
	}
}

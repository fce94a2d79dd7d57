/*
 * Exposes 3D rendering options as typed properties: culling switches and thresholds, edge and
 * construction hiding, level of detail, stereo settings and MSAA. Every getter calls GetValue with
 * the property's own name as key and its own type. Every setter calls SetValue with that key,
 * false and the new value. No accessor validates or converts, so ranges and links between options
 * are not enforced here.
 */
namespace SelroLia.Configuration
{
	partial class RenderOptions
	{
		/// <summary>Active device.</summary>
		public int ActiveDevice
		{
			// ActiveDevice is stored as a plain int and is not checked against anything in these
			// accessors.
			get { return GetValue<int>("ActiveDevice"); }
			set { SetValue("ActiveDevice", false, value); }
		}

		/// <summary>Frustum culling.</summary>
		public FrustumCullingType FrustumCulling
		{
			// FrustumCulling is the FrustumCullingType enum, whereas occlusion culling and size
			// culling below are bool switches.
			get { return GetValue<FrustumCullingType>("FrustumCulling"); }
			set { SetValue("FrustumCulling", false, value); }
		}

		/// <summary>Show statistics.</summary>
		public bool ShowStatistics
		{
			get { return GetValue<bool>("ShowStatistics"); }
			set { SetValue("ShowStatistics", false, value); }
		}

		/// <summary>Use occlusion culling.</summary>
		public bool UseOcclusionCulling
		{
			get { return GetValue<bool>("UseOcclusionCulling"); }
			set { SetValue("UseOcclusionCulling", false, value); }
		}

		/// <summary>Show threads.</summary>
		public bool ShowThreads
		{
			get { return GetValue<bool>("ShowThreads"); }
			set { SetValue("ShowThreads", false, value); }
		}

		/// <summary>Filter invisible edges.</summary>
		public bool FilterInvisibleEdges
		{
			get { return GetValue<bool>("FilterInvisibleEdges"); }
			set { SetValue("FilterInvisibleEdges", false, value); }
		}

		/// <summary>Use outline edges.</summary>
		public bool UseOutlineEdges
		{
			get { return GetValue<bool>("UseOutlineEdges"); }
			set { SetValue("UseOutlineEdges", false, value); }
		}

		/// <summary>Useminimalsizeculling.</summary>
		public bool Useminimalsizeculling
		{
			// The key string is spelled exactly as the property, Useminimalsizeculling. Any other
			// casing of it would be a different key string.
			get { return GetValue<bool>("Useminimalsizeculling"); }
			set { SetValue("Useminimalsizeculling", false, value); }
		}

		/// <summary>Minimal visible diameter.</summary>
		public int MinimalVisibleDiameter
		{
			// MinimalVisibleDiameter is its own key, apart from the Useminimalsizeculling flag,
			// and setting it does not touch that flag here.
			get { return GetValue<int>("MinimalVisibleDiameter"); }
			set { SetValue("MinimalVisibleDiameter", false, value); }
		}

		/// <summary>Use level of detail.</summary>
		public bool UseLevelOfDetail
		{
			get { return GetValue<bool>("UseLevelOfDetail"); }
			set { SetValue("UseLevelOfDetail", false, value); }
		}

		/// <summary>Hide edges.</summary>
		public bool HideEdges
		{
			get { return GetValue<bool>("HideEdges"); }
			set { SetValue("HideEdges", false, value); }
		}

		/// <summary>Hide construction elements.</summary>
		public bool HideConstructionElements
		{
			get { return GetValue<bool>("HideConstructionElements"); }
			set { SetValue("HideConstructionElements", false, value); }
		}

		/// <summary>Desired lo dfpstarget.</summary>
		public int DesiredLODfpstarget
		{
			// DesiredLODfpstarget is kept as an int, read and written under the key
			// "DesiredLODfpstarget" exactly as spelled.
			get { return GetValue<int>("DesiredLODfpstarget"); }
			set { SetValue("DesiredLODfpstarget", false, value); }
		}

		/// <summary>Bounding box rendering level diameter.</summary>
		public int BoundingBoxRenderingLevelDiameter
		{
			get { return GetValue<int>("BoundingBoxRenderingLevelDiameter"); }
			set { SetValue("BoundingBoxRenderingLevelDiameter", false, value); }
		}

		/// <summary>Stereo enable.</summary>
		public bool StereoEnable
		{
			get { return GetValue<bool>("StereoEnable"); }
			set { SetValue("StereoEnable", false, value); }
		}

		/// <summary>Stereo screen width.</summary>
		public int StereoScreenWidth
		{
			get { return GetValue<int>("StereoScreenWidth"); }
			set { SetValue("StereoScreenWidth", false, value); }
		}

		/// <summary>Stereo convergence offset.</summary>
		public double StereoConvergenceOffset
		{
			// StereoConvergenceOffset is the only double in this group; every other value here is
			// a bool, an int or an enum.
			get { return GetValue<double>("StereoConvergenceOffset"); }
			set { SetValue("StereoConvergenceOffset", false, value); }
		}

		/// <summary>Stereo inverse eye.</summary>
		public bool StereoInverseEye
		{
			get { return GetValue<bool>("StereoInverseEye"); }
			set { SetValue("StereoInverseEye", false, value); }
		}

		/// <summary>Stereo mode.</summary>
		public StereoModeType StereoMode
		{
			get { return GetValue<StereoModeType>("StereoMode"); }
			set { SetValue("StereoMode", false, value); }
		}

		/// <summary>Msaa.</summary>
		public int MSAA
		{
			// MSAA is stored as an int, so any int can be set; no check limits it to particular
			// values.
			get { return GetValue<int>("MSAA"); }
			set { SetValue("MSAA", false, value); }
		}
	}
}

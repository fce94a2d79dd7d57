/*
 * Gives typed access to 3D view, workplane and rotation settings. Each getter calls GetValue with
 * the property's type and a key equal to its name, and each setter calls SetValue with that key,
 * false and the new value. Many settings come in related groups, such as two rotation angles, a
 * smooth-rotation flag with its time, and the string WpStandart beside the enum
 * ProjectionStandart. All use separate keys, and no property reads or writes another.
 */
namespace SelroLia.Configuration
{
	partial class Options3D
	{
		/// <summary>Wp standart.</summary>
		public string WpStandart
		{
			// WpStandart is a string while ProjectionStandart below is a WorkplaneStandart enum.
			// They are separate entries, and nothing here converts between them.
			get { return GetValue<string>("WpStandart"); }
			set { SetValue("WpStandart", false, value); }
		}

		/// <summary>Wp inner lines.</summary>
		public int WpInnerLines
		{
			// Int entries such as WpInnerLines and ShadingForActiveView are passed on without
			// range checks.
			get { return GetValue<int>("WpInnerLines"); }
			set { SetValue("WpInnerLines", false, value); }
		}

		/// <summary>Wp select by all lines.</summary>
		public bool WpSelectByAllLines
		{
			get { return GetValue<bool>("WpSelectByAllLines"); }
			set { SetValue("WpSelectByAllLines", false, value); }
		}

		/// <summary>Wp font name.</summary>
		public string WpFontName
		{
			get { return GetValue<string>("WpFontName"); }
			set { SetValue("WpFontName", false, value); }
		}

		/// <summary>Shading for active view.</summary>
		public int ShadingForActiveView
		{
			get { return GetValue<int>("ShadingForActiveView"); }
			set { SetValue("ShadingForActiveView", false, value); }
		}

		/// <summary>Wp create axes.</summary>
		public bool WpCreateAxes
		{
			get { return GetValue<bool>("WpCreateAxes"); }
			set { SetValue("WpCreateAxes", false, value); }
		}

		/// <summary>Keep zoom after drawing on workplane.</summary>
		public bool KeepZoomAfterDrawingOnWorkplane
		{
			get { return GetValue<bool>("KeepZoomAfterDrawingOnWorkplane"); }
			set { SetValue("KeepZoomAfterDrawingOnWorkplane", false, value); }
		}

		/// <summary>Slcs size.</summary>
		public int SLCS_Size
		{
			// The keys SLCS_Size and DDLCS_Size keep their underscores, and the stored entries are
			// looked up by these exact strings.
			get { return GetValue<int>("SLCS_Size"); }
			set { SetValue("SLCS_Size", false, value); }
		}

		/// <summary>Ddlcs size.</summary>
		public int DDLCS_Size
		{
			get { return GetValue<int>("DDLCS_Size"); }
			set { SetValue("DDLCS_Size", false, value); }
		}

		/// <summary>Rotation3 d angle.</summary>
		public double Rotation3DAngle
		{
			// Rotation3DAngle and ShiftRotation3DAngle are separate doubles, so changing one
			// leaves the other as stored. The property does no unit conversion.
			get { return GetValue<double>("Rotation3DAngle"); }
			set { SetValue("Rotation3DAngle", false, value); }
		}

		/// <summary>Shift rotation3 d angle.</summary>
		public double ShiftRotation3DAngle
		{
			get { return GetValue<double>("ShiftRotation3DAngle"); }
			set { SetValue("ShiftRotation3DAngle", false, value); }
		}

		/// <summary>Use smooth scene rotation.</summary>
		public bool UseSmoothSceneRotation
		{
			// This flag and SmoothRotationTime below are independent, so the time is kept even
			// while the flag is false.
			get { return GetValue<bool>("UseSmoothSceneRotation"); }
			set { SetValue("UseSmoothSceneRotation", false, value); }
		}

		/// <summary>Smooth rotation time.</summary>
		public double SmoothRotationTime
		{
			get { return GetValue<double>("SmoothRotationTime"); }
			set { SetValue("SmoothRotationTime", false, value); }
		}

		/// <summary>Wp rotate.</summary>
		public bool WPRotate
		{
			get { return GetValue<bool>("WPRotate"); }
			set { SetValue("WPRotate", false, value); }
		}

		/// <summary>Rotation mouse button.</summary>
		public RotationMouseButtonType RotationMouseButton
		{
			get { return GetValue<RotationMouseButtonType>("RotationMouseButton"); }
			set { SetValue("RotationMouseButton", false, value); }
		}

		/// <summary>Rotation3 d speed.</summary>
		public double Rotation3DSpeed
		{
			// The speed is a double passed on unchanged, so zero or negative values are not
			// blocked here.
			get { return GetValue<double>("Rotation3DSpeed"); }
			set { SetValue("Rotation3DSpeed", false, value); }
		}

		/// <summary>Dont show projections warning.</summary>
		public bool DontShowProjectionsWarning
		{
			get { return GetValue<bool>("DontShowProjectionsWarning"); }
			set { SetValue("DontShowProjectionsWarning", false, value); }
		}

		/// <summary>Projection standart.</summary>
		public WorkplaneStandart ProjectionStandart
		{
			get { return GetValue<WorkplaneStandart>("ProjectionStandart"); }
			set { SetValue("ProjectionStandart", false, value); }
		}

		/// <summary>Create auto explode.</summary>
		public bool CreateAutoExplode
		{
			get { return GetValue<bool>("CreateAutoExplode"); }
			set { SetValue("CreateAutoExplode", false, value); }
		}

		/// <summary>Geometric reference source type.</summary>
		public int GeometricReferenceSourceType
		{
			// This is a plain int rather than an enum, so any int passes through.
			get { return GetValue<int>("GeometricReferenceSourceType"); }
			set { SetValue("GeometricReferenceSourceType", false, value); }
		}

		/// <summary>Create adaptive geometric references.</summary>
		public bool CreateAdaptiveGeometricReferences
		{
			get { return GetValue<bool>("CreateAdaptiveGeometricReferences"); }
			set { SetValue("CreateAdaptiveGeometricReferences", false, value); }
		}

		/// <summary>Clip plane color type.</summary>
		public ClipPlaneColor ClipPlaneColorType
		{
			get { return GetValue<ClipPlaneColor>("ClipPlaneColorType"); }
			set { SetValue("ClipPlaneColorType", false, value); }
		}

		/// <summary>Object create.</summary>
		public ObjectCreateAction ObjectCreate
		{
			get { return GetValue<ObjectCreateAction>("ObjectCreate"); }
			set { SetValue("ObjectCreate", false, value); }
		}

		/// <summary>Dynamic mark face transparency.</summary>
		public double DynamicMarkFaceTransparency
		{
			// Any double, including negative or very large values, is passed to SetValue as is.
			get { return GetValue<double>("DynamicMarkFaceTransparency"); }
			set { SetValue("DynamicMarkFaceTransparency", false, value); }
		}
	}
}

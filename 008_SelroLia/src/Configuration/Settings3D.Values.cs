/*
 * Exposes 3D document options as typed properties: units and scale, mass properties, orientation
 * and display switches, and mating and faceting tolerances. Each getter calls GetValue with the
 * property name as key and its own type. Each setter calls SetValue with that key, false and the
 * value. Some names differ only in case, such as MatePrecision and matePrecision, and each passes
 * its own key string. No accessor checks ranges or ties a flag to its related value.
 */
namespace SelroLia.Configuration
{
	partial class Settings3D
	{
		/// <summary>Purpose.</summary>
		public DocumentPurpose Purpose
		{
			get { return GetValue<DocumentPurpose>("Purpose"); }
			set { SetValue("Purpose", false, value); }
		}

		/// <summary>Mass unit.</summary>
		public MassUnitType MassUnit
		{
			get { return GetValue<MassUnitType>("MassUnit"); }
			set { SetValue("MassUnit", false, value); }
		}

		/// <summary>Model unit.</summary>
		public LinearUnitType ModelUnit
		{
			// ModelUnit and LinearUnit both use LinearUnitType but have separate keys, so setting
			// one does not change the other through these accessors.
			get { return GetValue<LinearUnitType>("ModelUnit"); }
			set { SetValue("ModelUnit", false, value); }
		}

		/// <summary>Force unit.</summary>
		public ForceUnitType ForceUnit
		{
			get { return GetValue<ForceUnitType>("ForceUnit"); }
			set { SetValue("ForceUnit", false, value); }
		}

		/// <summary>Model user scale.</summary>
		public double ModelUserScale
		{
			// ModelUserScale is a double with no check here, so a zero or negative scale goes
			// straight to SetValue.
			get { return GetValue<double>("ModelUserScale"); }
			set { SetValue("ModelUserScale", false, value); }
		}

		/// <summary>Ignore reference object masses.</summary>
		public bool IgnoreReferenceObjectMasses
		{
			get { return GetValue<bool>("IgnoreReferenceObjectMasses"); }
			set { SetValue("IgnoreReferenceObjectMasses", false, value); }
		}

		/// <summary>Is manual mass prop.</summary>
		public bool IsManualMassProp
		{
			// IsManualMassProp is a bool flag stored apart from the mass and unit values.
			get { return GetValue<bool>("IsManualMassProp"); }
			set { SetValue("IsManualMassProp", false, value); }
		}

		/// <summary>Moment inertia lcs.</summary>
		public int MomentInertiaLCS
		{
			// MomentInertiaLCS is an int rather than an enum, as is FrontLCSID below.
			get { return GetValue<int>("MomentInertiaLCS"); }
			set { SetValue("MomentInertiaLCS", false, value); }
		}

		/// <summary>Orientation coordinates.</summary>
		public OrientationCoordinatesType OrientationCoordinates
		{
			get { return GetValue<OrientationCoordinatesType>("OrientationCoordinates"); }
			set { SetValue("OrientationCoordinates", false, value); }
		}

		/// <summary>Show wokplane names.</summary>
		public ShowWokplaneNamesType ShowWokplaneNames
		{
			// ShowWokplaneNames is read as ShowWokplaneNamesType, an enum rather than a bool.
			get { return GetValue<ShowWokplaneNamesType>("ShowWokplaneNames"); }
			set { SetValue("ShowWokplaneNames", false, value); }
		}

		/// <summary>Select transparent faces by edges.</summary>
		public bool SelectTransparentFacesByEdges
		{
			get { return GetValue<bool>("SelectTransparentFacesByEdges"); }
			set { SetValue("SelectTransparentFacesByEdges", false, value); }
		}

		/// <summary>Dont close view.</summary>
		public bool DontCloseView
		{
			get { return GetValue<bool>("DontCloseView"); }
			set { SetValue("DontCloseView", false, value); }
		}

		/// <summary>Parameters after creating.</summary>
		public bool ParametersAfterCreating
		{
			get { return GetValue<bool>("ParametersAfterCreating"); }
			set { SetValue("ParametersAfterCreating", false, value); }
		}

		/// <summary>Draw profile or path arrows.</summary>
		public bool DrawProfileOrPathArrows
		{
			get { return GetValue<bool>("DrawProfileOrPathArrows"); }
			set { SetValue("DrawProfileOrPathArrows", false, value); }
		}

		/// <summary>Front lcsid.</summary>
		public int FrontLCSID
		{
			get { return GetValue<int>("FrontLCSID"); }
			set { SetValue("FrontLCSID", false, value); }
		}

		/// <summary>Mate precision.</summary>
		public double MatePrecision
		{
			// The key "MatePrecision" is capitalized. The lower-case matePrecision further down
			// uses "matePrecision", a different key string.
			get { return GetValue<double>("MatePrecision"); }
			set { SetValue("MatePrecision", false, value); }
		}

		/// <summary>Mate time.</summary>
		public int MateTime
		{
			// MateTime is an int kept apart from mateRegenerationStepsAllowed, and neither limits
			// the other here.
			get { return GetValue<int>("MateTime"); }
			set { SetValue("MateTime", false, value); }
		}

		/// <summary>Use rgk.</summary>
		public bool UseRGK
		{
			get { return GetValue<bool>("UseRGK"); }
			set { SetValue("UseRGK", false, value); }
		}

		/// <summary>Mate precision.</summary>
		public double matePrecision
		{
			// Same words as MatePrecision above but with a lower-case key, so the two properties
			// ask GetValue for different strings.
			get { return GetValue<double>("matePrecision"); }
			set { SetValue("matePrecision", false, value); }
		}

		/// <summary>Mate regeneration steps allowed.</summary>
		public int mateRegenerationStepsAllowed
		{
			get { return GetValue<int>("mateRegenerationStepsAllowed"); }
			set { SetValue("mateRegenerationStepsAllowed", false, value); }
		}

		/// <summary>Linear unit.</summary>
		public LinearUnitType LinearUnit
		{
			get { return GetValue<LinearUnitType>("LinearUnit"); }
			set { SetValue("LinearUnit", false, value); }
		}

		/// <summary>Facet.</summary>
		public FacetType Facet
		{
			// Facet is read as the FacetType enum.
			get { return GetValue<FacetType>("Facet"); }
			set { SetValue("Facet", false, value); }
		}

		/// <summary>Curve chord ang.</summary>
		public double CurveChordAng
		{
			// CurveChordAng and CurveChordTol are each stored whatever IsCurveChordTolerance
			// holds; the accessors do not choose between them.
			get { return GetValue<double>("CurveChordAng"); }
			set { SetValue("CurveChordAng", false, value); }
		}

		/// <summary>Is curve chord tolerance.</summary>
		public bool IsCurveChordTolerance
		{
			get { return GetValue<bool>("IsCurveChordTolerance"); }
			set { SetValue("IsCurveChordTolerance", false, value); }
		}

		/// <summary>Curve chord tol.</summary>
		public double CurveChordTol
		{
			get { return GetValue<double>("CurveChordTol"); }
			set { SetValue("CurveChordTol", false, value); }
		}

		/// <summary>Is surface plane angle.</summary>
		public bool IsSurfacePlaneAngle
		{
			// IsSurfacePlaneAngle and SurfacePlaneAng are separate keys, so setting the flag
			// leaves the angle untouched here; the tolerance pair below works the same way.
			get { return GetValue<bool>("IsSurfacePlaneAngle"); }
			set { SetValue("IsSurfacePlaneAngle", false, value); }
		}

		/// <summary>Surface plane ang.</summary>
		public double SurfacePlaneAng
		{
			get { return GetValue<double>("SurfacePlaneAng"); }
			set { SetValue("SurfacePlaneAng", false, value); }
		}

		/// <summary>Is surface plane tolerance.</summary>
		public bool IsSurfacePlaneTolerance
		{
			get { return GetValue<bool>("IsSurfacePlaneTolerance"); }
			set { SetValue("IsSurfacePlaneTolerance", false, value); }
		}

		/// <summary>Surface plane tol.</summary>
		public double SurfacePlaneTol
		{
			// SurfacePlaneTol is a double taken as given, with no lower bound or zero check.
			get { return GetValue<double>("SurfacePlaneTol"); }
			set { SetValue("SurfacePlaneTol", false, value); }
		}
	}
}

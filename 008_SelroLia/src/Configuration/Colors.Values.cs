/*
 * Exposes the colour settings of the Colors group as int properties. In every pair the getter
 * calls GetValue<int> and the setter calls SetValue with false as its second argument, both naming
 * the setting by a literal equal to the property's own name. The class holds no state of its own
 * here, so each read and write goes through those two calls. The properties come in families that
 * share a prefix and differ by a trailing digit or word, and each member is a key of its own.
 */
namespace SelroLia.Configuration
{
	partial class Colors
	{
		/// <summary>Construction.</summary>
		public int Construction
		{
			// The literal must stay identical in both accessors; if only one changed, the getter
			// and setter would address different keys.
			get { return GetValue<int>("Construction"); }
			// The int goes to SetValue as given; nothing here checks its range, so a negative or
			// any other number is passed on unchanged.
			set { SetValue("Construction", false, value); }
		}

		/// <summary>Active view.</summary>
		public int ActiveView
		{
			// ActiveView and ActiveProjection further down are separate keys, read and written
			// independently.
			get { return GetValue<int>("ActiveView"); }
			set { SetValue("ActiveView", false, value); }
		}

		/// <summary>Page border.</summary>
		public int PageBorder
		{
			// PageBorder differs from PageviewBorder further down; the literals differ, so setting
			// one leaves the other's key untouched.
			get { return GetValue<int>("PageBorder"); }
			set { SetValue("PageBorder", false, value); }
		}

		/// <summary>Grid.</summary>
		public int Grid
		{
			// The type argument of GetValue, not the key, fixes the return type, so every getter
			// in this class reads as int.
			get { return GetValue<int>("Grid"); }
			set { SetValue("Grid", false, value); }
		}

		/// <summary>Nodes.</summary>
		public int Nodes
		{
			get { return GetValue<int>("Nodes"); }
			set { SetValue("Nodes", false, value); }
		}

		/// <summary>Bk color.</summary>
		public int BkColor
		{
			// BkColor and SameAsBk are two distinct keys.
			get { return GetValue<int>("BkColor"); }
			set { SetValue("BkColor", false, value); }
		}

		/// <summary>Same as bk.</summary>
		public int SameAsBk
		{
			// SameAsBk is typed int like every other property in this class, not bool, so callers
			// handle it as a number.
			get { return GetValue<int>("SameAsBk"); }
			set { SetValue("SameAsBk", false, value); }
		}

		/// <summary>Active obj sel.</summary>
		public int ActiveObjSel
		{
			// ActiveObjSel follows the same accessor pattern; only its literal distinguishes it.
			get { return GetValue<int>("ActiveObjSel"); }
			set { SetValue("ActiveObjSel", false, value); }
		}

		/// <summary>Active projection.</summary>
		public int ActiveProjection
		{
			get { return GetValue<int>("ActiveProjection"); }
			set { SetValue("ActiveProjection", false, value); }
		}

		/// <summary>Fixing vector color.</summary>
		public int FixingVectorColor
		{
			get { return GetValue<int>("FixingVectorColor"); }
			// The setter passes false as the second argument, as every setter in this class does;
			// what that flag selects is decided inside SetValue.
			set { SetValue("FixingVectorColor", false, value); }
		}

		/// <summary>Clip plane3 d.</summary>
		public int ClipPlane3D
		{
			get { return GetValue<int>("ClipPlane3D"); }
			set { SetValue("ClipPlane3D", false, value); }
		}

		/// <summary>Xor mark.</summary>
		public int XorMark
		{
			get { return GetValue<int>("XorMark"); }
			set { SetValue("XorMark", false, value); }
		}

		/// <summary>Mark elemgroup.</summary>
		public int MarkElemgroup
		{
			// MarkElemgroup, MarkOther, MarkImage, MarkConstruction and MarkNodes are five
			// separate Mark keys without the 3D suffix.
			get { return GetValue<int>("MarkElemgroup"); }
			set { SetValue("MarkElemgroup", false, value); }
		}

		/// <summary>Mark other.</summary>
		public int MarkOther
		{
			get { return GetValue<int>("MarkOther"); }
			set { SetValue("MarkOther", false, value); }
		}

		/// <summary>Mark image.</summary>
		public int MarkImage
		{
			get { return GetValue<int>("MarkImage"); }
			set { SetValue("MarkImage", false, value); }
		}

		/// <summary>Mark construction.</summary>
		public int MarkConstruction
		{
			get { return GetValue<int>("MarkConstruction"); }
			set { SetValue("MarkConstruction", false, value); }
		}

		/// <summary>Mark nodes.</summary>
		public int MarkNodes
		{
			get { return GetValue<int>("MarkNodes"); }
			set { SetValue("MarkNodes", false, value); }
		}

		/// <summary>Mark path3 d1.</summary>
		public int MarkPath3D1
		{
			// MarkPath3D1 to MarkPath3D3 differ only by the last digit. Each digit is a separate
			// key, so an accessor copied with an unchanged digit would read a sibling's value.
			get { return GetValue<int>("MarkPath3D1"); }
			set { SetValue("MarkPath3D1", false, value); }
		}

		/// <summary>Mark path3 d2.</summary>
		public int MarkPath3D2
		{
			get { return GetValue<int>("MarkPath3D2"); }
			set { SetValue("MarkPath3D2", false, value); }
		}

		/// <summary>Mark path3 d3.</summary>
		public int MarkPath3D3
		{
			get { return GetValue<int>("MarkPath3D3"); }
			set { SetValue("MarkPath3D3", false, value); }
		}

		/// <summary>Mark node3 d1.</summary>
		public int MarkNode3D1
		{
			// The three MarkNode3D keys form a second numbered series; each must carry its own
			// digit in both accessors.
			get { return GetValue<int>("MarkNode3D1"); }
			set { SetValue("MarkNode3D1", false, value); }
		}

		/// <summary>Mark node3 d2.</summary>
		public int MarkNode3D2
		{
			get { return GetValue<int>("MarkNode3D2"); }
			set { SetValue("MarkNode3D2", false, value); }
		}

		/// <summary>Mark node3 d3.</summary>
		public int MarkNode3D3
		{
			get { return GetValue<int>("MarkNode3D3"); }
			set { SetValue("MarkNode3D3", false, value); }
		}

		/// <summary>Mark path active3 d.</summary>
		public int MarkPathActive3D
		{
			// MarkPathActive3D and MarkNodeActive3D sit outside the numbered series, and their
			// keys carry no digit.
			get { return GetValue<int>("MarkPathActive3D"); }
			set { SetValue("MarkPathActive3D", false, value); }
		}

		/// <summary>Mark node active3 d.</summary>
		public int MarkNodeActive3D
		{
			get { return GetValue<int>("MarkNodeActive3D"); }
			set { SetValue("MarkNodeActive3D", false, value); }
		}

		/// <summary>Service active3 d.</summary>
		public int ServiceActive3D
		{
			// ServiceActive3D is its own key, separate from the numbered Service3D series that
			// follows.
			get { return GetValue<int>("ServiceActive3D"); }
			set { SetValue("ServiceActive3D", false, value); }
		}

		/// <summary>Mark face active3 d.</summary>
		public int MarkFaceActive3D
		{
			get { return GetValue<int>("MarkFaceActive3D"); }
			set { SetValue("MarkFaceActive3D", false, value); }
		}

		/// <summary>Mark edge active3 d.</summary>
		public int MarkEdgeActive3D
		{
			get { return GetValue<int>("MarkEdgeActive3D"); }
			set { SetValue("MarkEdgeActive3D", false, value); }
		}

		/// <summary>Service3 d1.</summary>
		public int Service3D1
		{
			// This series has four members, Service3D1 through Service3D4, one more than the
			// numbered Mark series.
			get { return GetValue<int>("Service3D1"); }
			set { SetValue("Service3D1", false, value); }
		}

		/// <summary>Service3 d2.</summary>
		public int Service3D2
		{
			get { return GetValue<int>("Service3D2"); }
			set { SetValue("Service3D2", false, value); }
		}

		/// <summary>Service3 d3.</summary>
		public int Service3D3
		{
			get { return GetValue<int>("Service3D3"); }
			set { SetValue("Service3D3", false, value); }
		}

		/// <summary>Service3 d4.</summary>
		public int Service3D4
		{
			get { return GetValue<int>("Service3D4"); }
			set { SetValue("Service3D4", false, value); }
		}

		/// <summary>Mark face3 d1.</summary>
		public int MarkFace3D1
		{
			// MarkFace3D1 to MarkFace3D3 form another three-member series keyed by the trailing
			// digit.
			get { return GetValue<int>("MarkFace3D1"); }
			set { SetValue("MarkFace3D1", false, value); }
		}

		/// <summary>Mark face3 d2.</summary>
		public int MarkFace3D2
		{
			get { return GetValue<int>("MarkFace3D2"); }
			set { SetValue("MarkFace3D2", false, value); }
		}

		/// <summary>Mark face3 d3.</summary>
		public int MarkFace3D3
		{
			get { return GetValue<int>("MarkFace3D3"); }
			set { SetValue("MarkFace3D3", false, value); }
		}

		/// <summary>Mark face edge active3 d.</summary>
		public int MarkFaceEdgeActive3D
		{
			// MarkFaceEdgeActive3D and the MarkFaceEdge3D series are distinct from
			// MarkEdgeActive3D and MarkEdge3D, because the longer literal is a different key.
			get { return GetValue<int>("MarkFaceEdgeActive3D"); }
			set { SetValue("MarkFaceEdgeActive3D", false, value); }
		}

		/// <summary>Mark face edge3 d1.</summary>
		public int MarkFaceEdge3D1
		{
			get { return GetValue<int>("MarkFaceEdge3D1"); }
			set { SetValue("MarkFaceEdge3D1", false, value); }
		}

		/// <summary>Mark face edge3 d2.</summary>
		public int MarkFaceEdge3D2
		{
			get { return GetValue<int>("MarkFaceEdge3D2"); }
			set { SetValue("MarkFaceEdge3D2", false, value); }
		}

		/// <summary>Mark face edge3 d3.</summary>
		public int MarkFaceEdge3D3
		{
			get { return GetValue<int>("MarkFaceEdge3D3"); }
			set { SetValue("MarkFaceEdge3D3", false, value); }
		}

		/// <summary>Mark dynamic3 d.</summary>
		public int MarkDynamic3D
		{
			// MarkDynamic3D, MarkDynamicNoGeometry3D and MarkDynamicQuad3D share a prefix but are
			// three independent keys.
			get { return GetValue<int>("MarkDynamic3D"); }
			set { SetValue("MarkDynamic3D", false, value); }
		}

		/// <summary>Mark dynamic no geometry3 d.</summary>
		public int MarkDynamicNoGeometry3D
		{
			get { return GetValue<int>("MarkDynamicNoGeometry3D"); }
			set { SetValue("MarkDynamicNoGeometry3D", false, value); }
		}

		/// <summary>Mark oper face3 d.</summary>
		public int MarkOperFace3D
		{
			get { return GetValue<int>("MarkOperFace3D"); }
			set { SetValue("MarkOperFace3D", false, value); }
		}

		/// <summary>Mark dynamic quad3 d.</summary>
		public int MarkDynamicQuad3D
		{
			get { return GetValue<int>("MarkDynamicQuad3D"); }
			set { SetValue("MarkDynamicQuad3D", false, value); }
		}

		/// <summary>Mark workplane3 d.</summary>
		public int MarkWorkplane3D
		{
			// MarkWorkplane3D, MarkEdge3D, MarkSection3D and MarkLcs3D each stand alone, with no
			// numbered siblings.
			get { return GetValue<int>("MarkWorkplane3D"); }
			set { SetValue("MarkWorkplane3D", false, value); }
		}

		/// <summary>Mark edge3 d.</summary>
		public int MarkEdge3D
		{
			get { return GetValue<int>("MarkEdge3D"); }
			set { SetValue("MarkEdge3D", false, value); }
		}

		/// <summary>Mark section3 d.</summary>
		public int MarkSection3D
		{
			get { return GetValue<int>("MarkSection3D"); }
			set { SetValue("MarkSection3D", false, value); }
		}

		/// <summary>Mark lcs3 d.</summary>
		public int MarkLcs3D
		{
			get { return GetValue<int>("MarkLcs3D"); }
			set { SetValue("MarkLcs3D", false, value); }
		}

		/// <summary>Mark solid3 d1.</summary>
		public int MarkSolid3D1
		{
			// MarkSolid3D1 to MarkSolid3D3 form a three-member series; the digit in each literal
			// selects the setting.
			get { return GetValue<int>("MarkSolid3D1"); }
			set { SetValue("MarkSolid3D1", false, value); }
		}

		/// <summary>Mark solid3 d2.</summary>
		public int MarkSolid3D2
		{
			get { return GetValue<int>("MarkSolid3D2"); }
			set { SetValue("MarkSolid3D2", false, value); }
		}

		/// <summary>Mark solid3 d3.</summary>
		public int MarkSolid3D3
		{
			get { return GetValue<int>("MarkSolid3D3"); }
			set { SetValue("MarkSolid3D3", false, value); }
		}

		/// <summary>Fantom3 d.</summary>
		public int Fantom3D
		{
			get { return GetValue<int>("Fantom3D"); }
			set { SetValue("Fantom3D", false, value); }
		}

		/// <summary>Dragger active3 d.</summary>
		public int DraggerActive3D
		{
			// DraggerActive3D, Dragger3D below and MarkDragger2D further down are three separate
			// keys.
			get { return GetValue<int>("DraggerActive3D"); }
			set { SetValue("DraggerActive3D", false, value); }
		}

		/// <summary>Decoration3 d1.</summary>
		public int Decoration3D1
		{
			// Decoration3D1 to Decoration3D3 are the last numbered series of the 3D group.
			get { return GetValue<int>("Decoration3D1"); }
			set { SetValue("Decoration3D1", false, value); }
		}

		/// <summary>Decoration3 d2.</summary>
		public int Decoration3D2
		{
			get { return GetValue<int>("Decoration3D2"); }
			set { SetValue("Decoration3D2", false, value); }
		}

		/// <summary>Decoration3 d3.</summary>
		public int Decoration3D3
		{
			get { return GetValue<int>("Decoration3D3"); }
			set { SetValue("Decoration3D3", false, value); }
		}

		/// <summary>Dragger3 d.</summary>
		public int Dragger3D
		{
			get { return GetValue<int>("Dragger3D"); }
			set { SetValue("Dragger3D", false, value); }
		}

		/// <summary>Edges with shading3 d.</summary>
		public int EdgesWithShading3D
		{
			// EdgesWithShading3D follows the same pattern as the keys above.
			get { return GetValue<int>("EdgesWithShading3D"); }
			set { SetValue("EdgesWithShading3D", false, value); }
		}

		/// <summary>Relation.</summary>
		public int Relation
		{
			get { return GetValue<int>("Relation"); }
			set { SetValue("Relation", false, value); }
		}

		/// <summary>Lost elements.</summary>
		public int LostElements
		{
			// Relation and LostElements are independent keys outside any family.
			get { return GetValue<int>("LostElements"); }
			set { SetValue("LostElements", false, value); }
		}

		/// <summary>Label border.</summary>
		public int LabelBorder
		{
			// LabelBorder, LabelIcon, Label, LabelMax, LabelMin and LabelText are six keys. Label
			// on its own names exactly one setting and is not a prefix for the others.
			get { return GetValue<int>("LabelBorder"); }
			set { SetValue("LabelBorder", false, value); }
		}

		/// <summary>Label icon.</summary>
		public int LabelIcon
		{
			get { return GetValue<int>("LabelIcon"); }
			set { SetValue("LabelIcon", false, value); }
		}

		/// <summary>Label.</summary>
		public int Label
		{
			// Renaming a property changes the name that AttributePropertyManager's descriptors
			// look up for registered attributes, while the literal key stays as written.
			get { return GetValue<int>("Label"); }
			set { SetValue("Label", false, value); }
		}

		/// <summary>Label max.</summary>
		public int LabelMax
		{
			get { return GetValue<int>("LabelMax"); }
			set { SetValue("LabelMax", false, value); }
		}

		/// <summary>Label min.</summary>
		public int LabelMin
		{
			get { return GetValue<int>("LabelMin"); }
			set { SetValue("LabelMin", false, value); }
		}

		/// <summary>Label text.</summary>
		public int LabelText
		{
			get { return GetValue<int>("LabelText"); }
			set { SetValue("LabelText", false, value); }
		}

		/// <summary>Measure label.</summary>
		public int MeasureLabel
		{
			// MeasureLabel starts with a different word from the Label family, so it is a separate
			// key.
			get { return GetValue<int>("MeasureLabel"); }
			set { SetValue("MeasureLabel", false, value); }
		}

		/// <summary>Pageview breaks origin.</summary>
		public int PageviewBreaksOrigin
		{
			// PageviewBreaksOrigin and PageviewBreaksLayout start the Pageview family; Breaks in
			// the plural keeps them apart from the Break keys below.
			get { return GetValue<int>("PageviewBreaksOrigin"); }
			set { SetValue("PageviewBreaksOrigin", false, value); }
		}

		/// <summary>Pageview breaks layout.</summary>
		public int PageviewBreaksLayout
		{
			get { return GetValue<int>("PageviewBreaksLayout"); }
			set { SetValue("PageviewBreaksLayout", false, value); }
		}

		/// <summary>Mark pageview error break.</summary>
		public int MarkPageviewErrorBreak
		{
			// MarkPageviewErrorBreak, MarkPageviewSkipBreak and MarkPageviewBreak are separate
			// from the unprefixed PageviewSkipBreak and PageviewErrorBreak; the Mark prefix is
			// part of the literal.
			get { return GetValue<int>("MarkPageviewErrorBreak"); }
			set { SetValue("MarkPageviewErrorBreak", false, value); }
		}

		/// <summary>Mark pageview skip break.</summary>
		public int MarkPageviewSkipBreak
		{
			get { return GetValue<int>("MarkPageviewSkipBreak"); }
			set { SetValue("MarkPageviewSkipBreak", false, value); }
		}

		/// <summary>Mark pageview break.</summary>
		public int MarkPageviewBreak
		{
			get { return GetValue<int>("MarkPageviewBreak"); }
			set { SetValue("MarkPageviewBreak", false, value); }
		}

		/// <summary>Pageview skip break.</summary>
		public int PageviewSkipBreak
		{
			get { return GetValue<int>("PageviewSkipBreak"); }
			set { SetValue("PageviewSkipBreak", false, value); }
		}

		/// <summary>Pageview error break.</summary>
		public int PageviewErrorBreak
		{
			get { return GetValue<int>("PageviewErrorBreak"); }
			set { SetValue("PageviewErrorBreak", false, value); }
		}

		/// <summary>Pageview border.</summary>
		public int PageviewBorder
		{
			// PageviewBorder closes the Pageview family of eight keys.
			get { return GetValue<int>("PageviewBorder"); }
			set { SetValue("PageviewBorder", false, value); }
		}

		/// <summary>Ruler manip label.</summary>
		public int RulerManipLabel
		{
			// RulerManipLabel, Guide, Start, Current and Scale make five independent keys sharing
			// the RulerManip prefix.
			get { return GetValue<int>("RulerManipLabel"); }
			set { SetValue("RulerManipLabel", false, value); }
		}

		/// <summary>Ruler manip guide.</summary>
		public int RulerManipGuide
		{
			get { return GetValue<int>("RulerManipGuide"); }
			set { SetValue("RulerManipGuide", false, value); }
		}

		/// <summary>Ruler manip start.</summary>
		public int RulerManipStart
		{
			get { return GetValue<int>("RulerManipStart"); }
			set { SetValue("RulerManipStart", false, value); }
		}

		/// <summary>Ruler manip current.</summary>
		public int RulerManipCurrent
		{
			get { return GetValue<int>("RulerManipCurrent"); }
			set { SetValue("RulerManipCurrent", false, value); }
		}

		/// <summary>Ruler manip scale.</summary>
		public int RulerManipScale
		{
			get { return GetValue<int>("RulerManipScale"); }
			set { SetValue("RulerManipScale", false, value); }
		}

		/// <summary>Service dimensions color.</summary>
		public int ServiceDimensionsColor
		{
			// ServiceDimensionsColor, ServiceLinesColor and ServiceProjectionLinesColor each keep
			// the Color suffix inside their literal.
			get { return GetValue<int>("ServiceDimensionsColor"); }
			set { SetValue("ServiceDimensionsColor", false, value); }
		}

		/// <summary>Sketch constraint under defined.</summary>
		public int SketchConstraintUnderDefined
		{
			// The three SketchConstraint keys, UnderDefined, OverDefined and Defined, are read and
			// written separately.
			get { return GetValue<int>("SketchConstraintUnderDefined"); }
			set { SetValue("SketchConstraintUnderDefined", false, value); }
		}

		/// <summary>Sketch constraint over defined.</summary>
		public int SketchConstraintOverDefined
		{
			get { return GetValue<int>("SketchConstraintOverDefined"); }
			set { SetValue("SketchConstraintOverDefined", false, value); }
		}

		/// <summary>Sketch constraint defined.</summary>
		public int SketchConstraintDefined
		{
			get { return GetValue<int>("SketchConstraintDefined"); }
			set { SetValue("SketchConstraintDefined", false, value); }
		}

		/// <summary>Service lines color.</summary>
		public int ServiceLinesColor
		{
			get { return GetValue<int>("ServiceLinesColor"); }
			set { SetValue("ServiceLinesColor", false, value); }
		}

		/// <summary>Service projection lines color.</summary>
		public int ServiceProjectionLinesColor
		{
			get { return GetValue<int>("ServiceProjectionLinesColor"); }
			set { SetValue("ServiceProjectionLinesColor", false, value); }
		}

		/// <summary>Mark dragger2 d.</summary>
		public int MarkDragger2D
		{
			// MarkDragger2D is the only 2D key in this class.
			get { return GetValue<int>("MarkDragger2D"); }
			set { SetValue("MarkDragger2D", false, value); }
		}

		/// <summary>Sketch analysis intersect.</summary>
		public int SketchAnalysisIntersect
		{
			// The SketchAnalysis family has six keys: Intersect, SelfIntersect, Clearance, Radius,
			// Short and Branch.
			get { return GetValue<int>("SketchAnalysisIntersect"); }
			set { SetValue("SketchAnalysisIntersect", false, value); }
		}

		/// <summary>Sketch analysis self intersect.</summary>
		public int SketchAnalysisSelfIntersect
		{
			get { return GetValue<int>("SketchAnalysisSelfIntersect"); }
			set { SetValue("SketchAnalysisSelfIntersect", false, value); }
		}

		/// <summary>Sketch analysis clearance.</summary>
		public int SketchAnalysisClearance
		{
			get { return GetValue<int>("SketchAnalysisClearance"); }
			set { SetValue("SketchAnalysisClearance", false, value); }
		}

		/// <summary>Sketch analysis radius.</summary>
		public int SketchAnalysisRadius
		{
			get { return GetValue<int>("SketchAnalysisRadius"); }
			set { SetValue("SketchAnalysisRadius", false, value); }
		}

		/// <summary>Sketch analysis short.</summary>
		public int SketchAnalysisShort
		{
			get { return GetValue<int>("SketchAnalysisShort"); }
			set { SetValue("SketchAnalysisShort", false, value); }
		}

		/// <summary>Sketch analysis branch.</summary>
		public int SketchAnalysisBranch
		{
			get { return GetValue<int>("SketchAnalysisBranch"); }
			set { SetValue("SketchAnalysisBranch", false, value); }
		}

		/// <summary>Curvature analysis maximum.</summary>
		public int CurvatureAnalysisMaximum
		{
			// The CurvatureAnalysis family has ten keys, running from Maximum to
			// SmoothnessDefectPartial at the end of the class.
			get { return GetValue<int>("CurvatureAnalysisMaximum"); }
			set { SetValue("CurvatureAnalysisMaximum", false, value); }
		}

		/// <summary>Curvature analysis minimum.</summary>
		public int CurvatureAnalysisMinimum
		{
			get { return GetValue<int>("CurvatureAnalysisMinimum"); }
			set { SetValue("CurvatureAnalysisMinimum", false, value); }
		}

		/// <summary>Curvature analysis global maximum.</summary>
		public int CurvatureAnalysisGlobalMaximum
		{
			// GlobalMaximum and GlobalMinimum are separate from the plain Maximum and Minimum keys
			// above.
			get { return GetValue<int>("CurvatureAnalysisGlobalMaximum"); }
			set { SetValue("CurvatureAnalysisGlobalMaximum", false, value); }
		}

		/// <summary>Curvature analysis global minimum.</summary>
		public int CurvatureAnalysisGlobalMinimum
		{
			get { return GetValue<int>("CurvatureAnalysisGlobalMinimum"); }
			set { SetValue("CurvatureAnalysisGlobalMinimum", false, value); }
		}

		/// <summary>Curvature analysis inflection.</summary>
		public int CurvatureAnalysisInflection
		{
			get { return GetValue<int>("CurvatureAnalysisInflection"); }
			set { SetValue("CurvatureAnalysisInflection", false, value); }
		}

		/// <summary>Curvature analysis user.</summary>
		public int CurvatureAnalysisUser
		{
			get { return GetValue<int>("CurvatureAnalysisUser"); }
			set { SetValue("CurvatureAnalysisUser", false, value); }
		}

		/// <summary>Curvature analysis system.</summary>
		public int CurvatureAnalysisSystem
		{
			get { return GetValue<int>("CurvatureAnalysisSystem"); }
			set { SetValue("CurvatureAnalysisSystem", false, value); }
		}

		/// <summary>Curvature analysis smoothness.</summary>
		public int CurvatureAnalysisSmoothness
		{
			get { return GetValue<int>("CurvatureAnalysisSmoothness"); }
			set { SetValue("CurvatureAnalysisSmoothness", false, value); }
		}

		/// <summary>Curvature analysis smoothness defect.</summary>
		public int CurvatureAnalysisSmoothnessDefect
		{
			get { return GetValue<int>("CurvatureAnalysisSmoothnessDefect"); }
			set { SetValue("CurvatureAnalysisSmoothnessDefect", false, value); }
		}

		/// <summary>Curvature analysis smoothness defect partial.</summary>
		public int CurvatureAnalysisSmoothnessDefectPartial
		{
			// SmoothnessDefectPartial extends SmoothnessDefect's literal, but the two are distinct
			// keys.
			get { return GetValue<int>("CurvatureAnalysisSmoothnessDefectPartial"); }
			set { SetValue("CurvatureAnalysisSmoothnessDefectPartial", false, value); }
		}
	}
}

// Stand-in for the host CAD program's native kernel: the native types of the 3D model (operations, constructions,
// coordinate systems, views, bodies). Opaque types stay empty; a type whose fields the API reads holds them.
using System.Runtime.InteropServices;

internal struct Operation3DBase { }
internal struct SelScnObj { }
internal partial struct SelectableObject { }
internal struct IdentifyElem { }
internal partial struct KNOT { }
internal struct Section { }
internal struct EuclideanWorkplane { }
internal struct CutOper { }
internal struct CloneOperation { }
internal struct ReflectOperation { }
internal struct CTFTransfObj { }
internal struct CTFSimplifyOper { }
internal struct CPicture { }
internal struct CRebendOper { }
internal struct CUnbendOper { }
internal struct SheetPartOper { }
internal struct CTF3DExternalObject { }
internal struct GeometricBody { }
internal struct VersionMaterial { }
internal struct CMeshManager { }
internal partial struct TFDocRegenContext { }

/// <summary>Geometric method of a reference (how a point, axis or plane is taken from its object).</summary>
internal enum EGeometricMethod { evUnknown = 0 }

/// <summary>Geometric type of a reference.</summary>
internal enum EGeometricType { evUnknown = 0, evEdge3D = 7 }

/// <summary>Severity of a log message.</summary>
internal enum TFLogSeverity { Debug, Info, Warning, Error }

internal enum SourceVisualProperty { evSource, evTarget }

/// <summary>Link (parent slot) ids of the objects.</summary>
internal enum ParentType
{
	paWpsur1 = 7603,
	paWpsur2 = 7604,
	paWpnod1 = 7605,
	paWpnod2 = 7606,
	TFPARENT_SIDE_POINT = 6620,
	TFPARENT_PLACEMENT3D = 6621,
	CAD_SUBOBJECT,
	ProjectedObject,
	WorkPlane,
}

internal enum TProjectionsElementsType : long { }
internal enum TProjectionsElements : long { }

/// <summary>Separation: its base operation, kept with the object.</summary>
internal unsafe partial struct SeparationOper
{
	internal Operation3DBase* BaseOperation;
	internal Operation3DBase* GetBaseOperation() { fixed (SeparationOper* p = &this) return Host.Struct3D<SeparationOper>(p)->BaseOperation; }
	internal void SetBaseOperation(Operation3DBase* oper) { fixed (SeparationOper* p = &this) Host.Struct3D<SeparationOper>(p)->BaseOperation = oper; }
}

/// <summary>Sheet-metal feature: its profile and enum value, kept with the object.</summary>
internal unsafe partial struct SheetFeature
{
	internal Profile2Dto3D* Profile;
	internal int EnumValue;
	internal Profile2Dto3D* GetProfile() { fixed (SheetFeature* p = &this) return Host.Struct3D<SheetFeature>(p)->Profile; }
	internal void SetProfile(Profile2Dto3D* profile) { fixed (SheetFeature* p = &this) Host.Struct3D<SheetFeature>(p)->Profile = profile; }
	internal void SetEnumValue(int value) { fixed (SheetFeature* p = &this) Host.Struct3D<SheetFeature>(p)->EnumValue = value; }
}

/// <summary>Sheet-metal bend: its face, axis references and type, kept with the object.</summary>
internal unsafe partial struct CBendOper
{
	internal enum BendType { }
	internal unsafe struct BendRef { internal EGeometricType Type; internal EGeometricMethod Method; internal CTFObject* Object; }
	internal IdentifyElem* Face;
	internal int FaceIndex;
	internal BendType Type;
	internal BendRef AxisPoint1, AxisPoint2, Axis;
	CBendOper* Self() { fixed (CBendOper* p = &this) return Host.Struct3D<CBendOper>(p); }
	internal void SetFace(IdentifyElem* face, int index) { Self()->Face = face; Self()->FaceIndex = index; }
	internal void SetBendAxisPoint1(EGeometricType type, EGeometricMethod method, CTFObject* obj) { Self()->AxisPoint1 = new BendRef { Type = type, Method = method, Object = obj }; }
	internal void SetBendAxisPoint2(EGeometricType type, EGeometricMethod method, CTFObject* obj) { Self()->AxisPoint2 = new BendRef { Type = type, Method = method, Object = obj }; }
	internal void SetBendAxis(EGeometricType type, EGeometricMethod method, CTFObject* obj) { Self()->Axis = new BendRef { Type = type, Method = method, Object = obj }; }
	internal void SetBendType(int index, BendType type) { Self()->Type = type; }
}

internal struct PipeOper
{
	internal enum GeomFixType { evBegin, evEnd }
}

internal partial struct Point2Dto3D
{
	internal enum t_type_of_set { ps_coord, ps_view, ps_geometry, ps_lcs, ps_of_mass_being_calculated, ps_on_wire }
	internal t_type_of_set SetType;
	internal byte ByOffset;
}

internal partial struct LCSystem2Dto3D
{
	internal enum e_LCSType { type_lsc_standard, type_lsc_points, type_lsc_imported }
	internal enum e_PointSlot { ps_origin, ps_axisX, ps_axisY }
	internal enum e_SurfaceSlot { ss_rotate, ss_move }
	internal enum e_moveMask { mm_X = 1, mm_Y = 2, mm_Z = 4, mm_XAxisRotate = 8, mm_YAxisRotate = 16, mm_ZAxisRotate = 32 }
	internal e_LCSType Type;
	internal int Properties;
	internal int MoveMask;
	internal int Switch;
}

internal unsafe partial struct SpecOrtCoordSystems
{
	internal enum TypeofSpecialOrthogonalCoordinateSystems
	{
		TypeOfSpecCoordSys_Spherical = 32,
		TypeOfSpecCoordSys_Cylinder = 64,
		TypeOfSpecCoordSys_Tor = 128,
	}
	internal enum TypeofCorresponding { TypeOfCorresponding_Part = 256, TypeOfCorresponding_Back = 512 }
	internal enum TypeofWarpingforCone { TypeOfWarping_AsSpiral = 65536, TypeOfWarping_ConicReducing = 131072 }
	internal TypeofSpecialOrthogonalCoordinateSystems Type;
	internal TypeofCorresponding Corresponding;
	internal TypeofWarpingforCone Warping;
	internal LCSystem2Dto3D* LCS;
	internal KNOT* BoundCorner1, BoundCorner2, UVBoxCorner1, UVBoxCorner2;
}

/// <summary>A line setting of a drawing view: its name, and scale, width and colour as a value with its type code.</summary>
internal unsafe struct CViewLine
{
	internal fixed char Name[32];
	internal double Scale, Width, Color;
	internal short ScaleType, WidthType, ColorType;
}

internal unsafe partial struct CViewData
{
	/// <summary>The kinds of view the host keeps as the view object's subtype.</summary>
	internal enum ViewKind { Simple, NonStandard, Element }
	internal bool AxisCreate, CreateThreads, CreateHidden, CreateTangentEdges;
	internal CViewLine Visible, Hidden, Smooth, Axis, Thread;
	internal Section* Section;
}

internal unsafe partial struct Profile2Dto3D
{
	internal enum ProfileType { SKETCH_PROFILE, CONVOLUTION_PROFILE, LINE_SURFACE_PROFILE, CYLINDER_PROFILE, CONE_PROFILE, SURFACE_SET_PROFILE, PROJECTION_PROFILE }
	internal enum TProfileFlags { CONVERT_TO_SPLINE = 1 }
	internal ProfileType Type;
	internal int Flags;
	internal int ProfileFlags;
	internal tfaux.RealParameter Transparency;
	internal LCSystem2Dto3D* SourceLCS, DestLCS;
}

namespace tfaux
{
	internal partial struct RealParameter
	{
		internal double Value;
		internal int VarIndex;
	}
}

internal partial struct TF_mass_property
{
	internal bool Global;
	internal double Mass, Volume, Area;
	internal TFM.SSE.Vector3d GC, FirstMoment, OffDiagonal;
}

namespace TFM.SSE
{
	internal unsafe struct Vector3d { internal fixed double V[3]; }
}

namespace ATL
{
	internal struct ch { }
}

namespace tf3d
{
	internal struct FacetScene { }
	internal struct FacetBody { }
}

namespace std
{
	internal struct NativeBlock24Item128 { }
}

namespace mnp3d
{
	internal struct IChainEditorHost { }
	internal struct IChainEditViewParent { }
	internal struct IChainEditView { }
}

namespace SelroLia.XmlDB.CheckModel
{
	internal partial struct ModelErrorDescriptions
	{
		internal struct ErrorDescription { internal int _IconID; }
	}
}

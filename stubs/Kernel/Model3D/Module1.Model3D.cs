// Stand-in for the host CAD program's native kernel: the Module1 natives of the 3D model. They keep the values the API
// hands them in the object's block or beside it and give them back; nothing is regenerated.
using System;

internal static unsafe partial class Module1
{
	static SpecOrtCoordSystems* S(SpecOrtCoordSystems* p) { return Host.Struct3D<SpecOrtCoordSystems>(p); }
	static LCSystem2Dto3D* S(LCSystem2Dto3D* p) { return Host.Struct3D<LCSystem2Dto3D>(p); }
	static Point2Dto3D* S(Point2Dto3D* p) { return Host.Struct3D<Point2Dto3D>(p); }

	// Simplification: its source operation.
	internal static Operation3DBase* lce(CTFSimplifyOper* oper) { return (Operation3DBase*)Host.Field(oper, "Operation", IntPtr.Zero); }
	internal static void lcd(CTFSimplifyOper* oper, Operation3DBase* source) { Host.SetField(oper, "Operation", (IntPtr)source); }

	// Spatial work surfaces (special orthogonal coordinate systems).
	internal static SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems jqq(SpecOrtCoordSystems* p) { return S(p)->Type; }
	internal static void jqh(SpecOrtCoordSystems* p, SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems type) { S(p)->Type = type; }
	internal static SpecOrtCoordSystems.TypeofCorresponding jqm(SpecOrtCoordSystems* p) { return S(p)->Corresponding; }
	internal static void jql(SpecOrtCoordSystems* p, SpecOrtCoordSystems.TypeofCorresponding value) { S(p)->Corresponding = value; }
	/// <summary>Non-zero when the surface is warped as a spiral.</summary>
	internal static int jqf(SpecOrtCoordSystems* p) { return (int)(S(p)->Warping & SpecOrtCoordSystems.TypeofWarpingforCone.TypeOfWarping_AsSpiral); }
	internal static void jqg(SpecOrtCoordSystems* p, SpecOrtCoordSystems.TypeofWarpingforCone value) { S(p)->Warping = value; }
	internal static LCSystem2Dto3D* jqk(SpecOrtCoordSystems* p) { return S(p)->LCS; }
	internal static void jqj(SpecOrtCoordSystems* p, LCSystem2Dto3D* lcs) { S(p)->LCS = lcs; }
	internal static KNOT* jqc(SpecOrtCoordSystems* p) { return S(p)->BoundCorner1; }
	internal static void jqi(SpecOrtCoordSystems* p, KNOT* node) { S(p)->BoundCorner1 = node; }
	internal static KNOT* jqd(SpecOrtCoordSystems* p) { return S(p)->BoundCorner2; }
	internal static void jqe(SpecOrtCoordSystems* p, KNOT* node) { S(p)->BoundCorner2 = node; }
	internal static KNOT* jqo(SpecOrtCoordSystems* p) { return S(p)->UVBoxCorner1; }
	internal static KNOT* jqn(SpecOrtCoordSystems* p) { return S(p)->UVBoxCorner2; }

	// Local coordinate systems.
	internal static void LCSystem2Dto3DSetType(LCSystem2Dto3D* p, LCSystem2Dto3D.e_LCSType type, bool update) { S(p)->Type = type; }
	internal static LCSystem2Dto3D.e_LCSType LCSystem2Dto3DGetType(LCSystem2Dto3D* p) { return S(p)->Type; }
	internal static void LCSystem2Dto3DSetPoint(LCSystem2Dto3D* p, LCSystem2Dto3D.e_PointSlot slot, EGeometricMethod method, SelectableObject* obj, bool update)
	{
		Host.SetField(p, "Geometry" + ((int)slot), new Host.GeometryLink { Object = (IntPtr)obj, Type = (IntPtr)4, Method = (IntPtr)(int)method });
	}
	internal static void LCSystem2Dto3DClearPoint(LCSystem2Dto3D* p, LCSystem2Dto3D.e_PointSlot slot) { Host.SetField(p, "Geometry" + ((int)slot), null); }
	internal static void LCSystem2Dto3DSetDirectionX(LCSystem2Dto3D* p, EGeometricMethod method, SelectableObject* obj)
	{
		Host.SetField(p, "Geometry" + (10), new Host.GeometryLink { Object = (IntPtr)obj, Type = (IntPtr)1, Method = (IntPtr)(int)method });
	}
	internal static void LCSystem2Dto3DClearDirectionX(LCSystem2Dto3D* p) { Host.SetField(p, "Geometry" + (10), null); }
	internal static void LCSystem2Dto3DSetDirectionY(LCSystem2Dto3D* p, EGeometricMethod method, SelectableObject* obj)
	{
		Host.SetField(p, "Geometry" + (11), new Host.GeometryLink { Object = (IntPtr)obj, Type = (IntPtr)1, Method = (IntPtr)(int)method });
	}
	internal static void LCSystem2Dto3DClearDirectionY(LCSystem2Dto3D* p) { Host.SetField(p, "Geometry" + (11), null); }
	internal static void LCSystem2Dto3DSetSurface(LCSystem2Dto3D* p, LCSystem2Dto3D.e_SurfaceSlot slot, EGeometricType type, EGeometricMethod method, SelectableObject* obj, bool update)
	{
		Host.SetField(p, "Geometry" + (20 + (int)slot), new Host.GeometryLink { Object = (IntPtr)obj, Type = (IntPtr)(int)type, Method = (IntPtr)(int)method });
	}
	internal static void LCSystem2Dto3DClearSurface(LCSystem2Dto3D* p, LCSystem2Dto3D.e_SurfaceSlot slot) { Host.SetField(p, "Geometry" + (20 + (int)slot), null); }
	internal static int* LCSystem2Dto3DGetPropertiesGet(LCSystem2Dto3D* p) { return &S(p)->Properties; }
	internal static int* LCSystem2Dto3DGetPropertiesSet(LCSystem2Dto3D* p) { return &S(p)->Properties; }
	internal static int* LCSystem2Dto3DGetMoveMask(LCSystem2Dto3D* p) { return &S(p)->MoveMask; }
	internal static bool XPropertiesGetFlag(int* flags, int flag) { return (*flags & flag) != 0; }
	internal static void XPropertiesSetFlag(int* flags, int flag, bool value) { *flags = value ? *flags | flag : *flags & ~flag; }
	// The axis switches are kept as a word: one bit per switch, cleared together.
	internal static void LCSystem2Dto3DSwitchAroundX(LCSystem2Dto3D* p, bool update) { S(p)->Switch ^= 1; }
	internal static void LCSystem2Dto3DSwitchAroundY(LCSystem2Dto3D* p, bool update) { S(p)->Switch ^= 2; }
	internal static void LCSystem2Dto3DSwitchAroundZ(LCSystem2Dto3D* p, bool update) { S(p)->Switch ^= 4; }
	internal static void LCSystem2Dto3DSwitchXYZ(LCSystem2Dto3D* p, bool update) { S(p)->Switch ^= 8; }
	internal static void LCSystem2Dto3DClearSwitch(LCSystem2Dto3D* p) { S(p)->Switch = 0; }

	// 3D nodes.
	internal static void ShPoint2Dto3DSetDtSetSet(Point2Dto3D* p, Point2Dto3D.t_type_of_set type) { S(p)->SetType = type; }
	internal static Point2Dto3D.t_type_of_set ShPoint2Dto3DGetDtSetSet(Point2Dto3D* p) { return S(p)->SetType; }
	internal static bool ShPoint2Dto3DGetDt2Set1(Point2Dto3D* p) { return S(p)->ByOffset != 0; }
	internal static void ShPoint2Dto3DSetD(Point2Dto3D* p, bool byOffset) { S(p)->ByOffset = byOffset ? (byte)1 : (byte)0; }
}

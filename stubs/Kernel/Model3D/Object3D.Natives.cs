// Stand-in for the host CAD program's native kernel: the C-style natives that the 3D objects call (cut, copy,
// symmetry, picture, pipe). They keep what they are given in the object's side table and give it back.
using System;
using System.Collections.Generic;

namespace SelroLia.Model.Model3D
{
	unsafe public partial class Object3D
	{
		#region Cut
		/// <summary>A parameter of a cut: its offset (value and variable index) and direction.</summary>
		internal sealed class CutParam { internal double Offset; internal short VarIndex; internal bool Direction = true; }

		static List<IntPtr> CutPlanes(CutOper* p) { return Host.FieldList<IntPtr>(p, "Planes"); }
		static List<IntPtr> CutSects(CutOper* p) { return Host.FieldList<IntPtr>(p, "Sections"); }
		/// <summary>One parameter per cutting plane or section.</summary>
		static List<CutParam> CutParams(CutOper* p) { return Host.FieldList<CutParam>(p, "Params"); }

		internal static Operation3DBase* CutOper_GetOper(CutOper* p) { return (Operation3DBase*)Host.Field(p, "Operation", IntPtr.Zero); }
		internal static void CutOper_SetOper(CutOper* p, Operation3DBase* oper) { Host.SetField(p, "Operation", (IntPtr)oper); }
		internal static int CutOper_GetSectCount(CutOper* p) { return CutSects(p).Count; }
		internal static Section* CutOper_GetSect(CutOper* p, int index) { return index < CutSects(p).Count ? (Section*)CutSects(p)[index] : null; }
		internal static void CutOper_SetSect(CutOper* p, Section* section) { CutSects(p).Add((IntPtr)section); CutParams(p).Add(new CutParam()); }
		internal static void CutOper_ClearSect(CutOper* p) { CutParams(p).RemoveRange(CutPlanes(p).Count, CutSects(p).Count); CutSects(p).Clear(); }
		internal static int CutOper_GetPlaneCount(CutOper* p) { return CutPlanes(p).Count; }
		internal static EuclideanWorkplane* CutOper_GetPlane(CutOper* p, int index) { return index < CutPlanes(p).Count ? (EuclideanWorkplane*)CutPlanes(p)[index] : null; }
		internal static void CutOper_SetPlane(CutOper* p, EuclideanWorkplane* plane) { CutParams(p).Insert(CutPlanes(p).Count, new CutParam()); CutPlanes(p).Add((IntPtr)plane); }
		internal static void CutOper_ClearPlane(CutOper* p) { CutParams(p).RemoveRange(0, CutPlanes(p).Count); CutPlanes(p).Clear(); }
		internal static int CutOper_GetParamsCount(CutOper* p) { return CutParams(p).Count; }
		internal static void CutOper_SetOffset(CutOper* p, int index, double value, short varIndex, bool update) { CutParams(p)[index].Offset = value; CutParams(p)[index].VarIndex = varIndex; }
		internal static bool CutOper_GetDirection(CutOper* p, int index) { return CutParams(p)[index].Direction; }
		internal static void CutOper_SetDirection(CutOper* p, int index, bool direction) { CutParams(p)[index].Direction = direction; }
		#endregion

		#region Copy, symmetry
		internal static bool CloneOper_GetIsMove(CloneOperation* p) { return Host.Field(p, "IsMove", false); }
		internal static void CloneOper_SetIsMove(CloneOperation* p, bool isMove, bool update) { Host.SetField(p, "IsMove", isMove); }
		/// <summary>True when the visual attributes are taken from the target.</summary>
		internal static bool Obj3d_GetSourceVisual(Operation3DBase* p) { return Host.Field(p, "SourceVisual", SourceVisualProperty.evSource) != SourceVisualProperty.evSource; }
		internal static void Obj3d_SetSourceVisual(Operation3DBase* p, SourceVisualProperty value) { Host.SetField(p, "SourceVisual", value); }
		internal static LCSystem2Dto3D* CTFTransfObj_GetFromLCSystem2Dto3D(CTFTransfObj* p) { return (LCSystem2Dto3D*)Host.Field(p, "FromLCS", IntPtr.Zero); }
		internal static void CTFTransfObj_SetFromLCSystem2Dto3D(CTFTransfObj* p, LCSystem2Dto3D* lcs, bool update) { Host.SetField(p, "FromLCS", (IntPtr)lcs); }
		internal static LCSystem2Dto3D* CTFTransfObj_GetToLCSystem2Dto3D(CTFTransfObj* p) { return (LCSystem2Dto3D*)Host.Field(p, "ToLCS", IntPtr.Zero); }
		internal static void CTFTransfObj_SetToLCSystem2Dto3D(CTFTransfObj* p, LCSystem2Dto3D* lcs, bool update) { Host.SetField(p, "ToLCS", (IntPtr)lcs); }
		internal static void ReflectOper_SetPlane(CTFTransfObj* p, SelScnObj* obj, EGeometricMethod method)
		{
			Host.SetField(p, "Plane", new Host.GeometryLink { Object = (IntPtr)obj, Type = (IntPtr)3, Method = (IntPtr)(int)method });
		}
		#endregion

		#region Picture
		internal static void CPicture_FixByWorkplane(CPicture* p, EuclideanWorkplane* plane) { Host.SetField(p, "Plane", (IntPtr)plane); }
		internal static EuclideanWorkplane* CPicture_GetPlane(CPicture* p) { return (EuclideanWorkplane*)Host.Field(p, "Plane", IntPtr.Zero); }
		internal static LCSystem2Dto3D* CPicture_GetLCSystem(CPicture* p) { return (LCSystem2Dto3D*)Host.Field(p, "LCS", IntPtr.Zero); }
		/// <summary>The name of the picture's source coordinate system, kept as native characters.</summary>
		internal static char* CPicture_GetLCSystemName(CPicture* p)
		{
			IntPtr name = Host.Field(p, "LCSName", IntPtr.Zero);
			if (name == IntPtr.Zero)
				Host.SetField(p, "LCSName", name = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(""));
			return (char*)name;
		}
		internal static char* Str_GetChars(ATL.ch* str) { return (char*)str; }
		#endregion

		#region Pipe
		internal static void Pipe_SetPath(PipeOper* p, CTFObject* obj, EGeometricType type, EGeometricMethod method)
		{
			Host.SetField(p, "Path", new Host.GeometryLink { Object = (IntPtr)obj, Type = (IntPtr)(int)type, Method = (IntPtr)(int)method });
		}
		internal static Host.GeometryLink Pipe_GetPath(PipeOper* p) { return Host.Field(p, "Path", new Host.GeometryLink()); }
		/// <summary>Satellites of a pipe: kind 0 fragments, 1 nodes, 2 coordinate systems; slot 0 begin, 1 mid, 2 end.</summary>
		internal static CTFObject* Pipe_GetSatellite(PipeOper* p, int kind, int slot) { return (CTFObject*)Host.Field(p, "Satellite" + kind + "." + slot, IntPtr.Zero); }
		internal static void Pipe_SetSatellite(PipeOper* p, int kind, int slot, CTFObject* obj) { Host.SetField(p, "Satellite" + kind + "." + slot, (IntPtr)obj); }
		internal static bool Pipe_GetIsSetBegin(PipeOper* p) { return Pipe_GetSatellite(p, 0, 0) != null; }
		internal static bool Pipe_GetIsSetMid(PipeOper* p) { return Pipe_GetSatellite(p, 0, 1) != null; }
		internal static bool Pipe_GetIsSetEnd(PipeOper* p) { return Pipe_GetSatellite(p, 0, 2) != null; }
		static List<IntPtr> PipeCutting(PipeOper* p) { return Host.FieldList<IntPtr>(p, "Cutting"); }
		internal static bool Pipe_AddCuttingOper(PipeOper* p, Operation3DBase* oper)
		{
			if (PipeCutting(p).Contains((IntPtr)oper))
				return false;
			PipeCutting(p).Add((IntPtr)oper);
			return true;
		}
		internal static bool Pipe_RemoveCuttingOper(PipeOper* p, uint index)
		{
			if (index >= (uint)PipeCutting(p).Count)
				return false;
			PipeCutting(p).RemoveAt((int)index);
			return true;
		}
		internal static bool Pipe_RemoveCuttingOperByClass(PipeOper* p, Operation3DBase* oper) { return PipeCutting(p).Remove((IntPtr)oper); }
		internal static void Pipe_RemoveAllCuttingOper(PipeOper* p) { PipeCutting(p).Clear(); }
		internal static uint Pipe_GetCuttingOperCount(PipeOper* p) { return (uint)PipeCutting(p).Count; }
		internal static int Pipe_GetProfParameter(PipeOper* p, int flag) { return Host.Field(p, "ProfFlags", 0) & flag; }
		internal static void Pipe_SetProfParameter(PipeOper* p, int flag, bool update) { Host.SetField(p, "ProfFlags", Host.Field(p, "ProfFlags", 0) | flag); }
		internal static void Pipe_ResetProfParameter(PipeOper* p, int flag, bool update) { Host.SetField(p, "ProfFlags", Host.Field(p, "ProfFlags", 0) & ~flag); }
		/// <summary>The offsets of an end, summed into its offset from the start of the path.</summary>
		static List<double> PipeOffsets(PipeOper* p, PipeOper.GeomFixType type) { return Host.FieldList<double>(p, "Offsets" + (int)type); }
		internal static void Pipe_AddGeomParams(PipeOper* p, PipeOper.GeomFixType type, double value, int varIndex) { PipeOffsets(p, type).Add(value); }
		internal static void Pipe_RemoveGeomParams(PipeOper* p, PipeOper.GeomFixType type) { PipeOffsets(p, type).Clear(); }
		internal static double Pipe_GetGeomOffset(PipeOper* p, PipeOper.GeomFixType type)
		{
			double offset = 0;
			foreach (double value in PipeOffsets(p, type))
				offset += value;
			return offset;
		}
		internal static void Pipe_SetGeomPoint(PipeOper* p, PipeOper.GeomFixType type, SelScnObj* obj, EGeometricMethod method)
		{
			Host.SetField(p, "Point" + (int)type, new Host.GeometryLink { Object = (IntPtr)obj, Type = (IntPtr)4, Method = (IntPtr)(int)method });
		}
		internal static bool SelroLia_Model_Model3D_TMassObject_GetSimple(Operation3DBase* p) { return Host.Field(p, "Simple", false); }
		internal static void SelroLia_Model_Model3D_TMassObject_SetSimple(Operation3DBase* p, bool simple, bool update) { Host.SetField(p, "Simple", simple); }
		#endregion
	}
}

// Stand-in for the host CAD program's native kernel: the natives of the 3D drawing views (projections). A view's
// options and line settings are fields of its block; its scene objects are listed beside it. Nothing is projected.
using System;

internal static unsafe partial class NativeMethods
{
	static CViewData* V(CViewData* view) { return Host.Struct3D<CViewData>(view); }

	internal static void KeAddSceneObjectClient(CViewData* view, SelScnObj* obj, bool body)
	{
		Host.FieldList<IntPtr>(view, body ? "SceneBodies" : "SceneObjects").Add((IntPtr)obj);
	}

	internal static void KeRemoveSceneElementsClient(CViewData* view, TProjectionsElementsType types)
	{
		Host.FieldList<IntPtr>(view, "SceneBodies").Clear();
		Host.FieldList<IntPtr>(view, "SceneObjects").Clear();
	}

	internal static void KeAddSceneElementsTypeClient(CViewData* view, TProjectionsElementsType types, TProjectionsElements elements, bool add)
	{
		Host.SetField(view, "Elements" + (long)types, add ? (long)elements : 0L);
	}

	internal static void AddSceneObjectElement(CViewData* view, CTFObject* obj, TProjectionsElements element)
	{
		Host.FieldList<IntPtr>(view, "SceneElements" + (long)element).Add((IntPtr)obj);
	}

	// Flag words of an object, one word per link id.
	internal static bool IsFlagSet(CTFObject* obj, ParentType id, uint flag) { return (Host.Field(obj, "Flags" + (int)id, 0u) & flag) != 0; }
	internal static void SetFlag(CTFObject* obj, ParentType id, uint flag) { Host.SetField(obj, "Flags" + (int)id, Host.Field(obj, "Flags" + (int)id, 0u) | flag); }
	internal static void ClearFlag(CTFObject* obj, ParentType id, uint flag) { Host.SetField(obj, "Flags" + (int)id, Host.Field(obj, "Flags" + (int)id, 0u) & ~flag); }

	internal static bool IsSectionView(CTFObject* view) { return V((CViewData*)view)->Section != null; }
	internal static Section* GetViewSection(CViewData* view) { return V(view)->Section; }
	internal static void SetViewSection(CViewData* view, Section* section) { V(view)->Section = section; }

	internal static bool* GetAxisCreatePtr(CViewData* view) { return &V(view)->AxisCreate; }
	internal static bool* GetCreateThreadsPtr(CViewData* view) { return &V(view)->CreateThreads; }
	internal static bool* GetCreateHiddenPtr(CViewData* view) { return &V(view)->CreateHidden; }
	internal static bool* GetCreateTangentEdgesPtr(CViewData* view) { return &V(view)->CreateTangentEdges; }

	/// <summary>The characters of a native name (zero-terminated).</summary>
	internal static char* ConvertCharArrayToMutableSBString(ATL.ch* chars) { return (char*)chars; }

	internal static char* GetVisLinNamePtr(CViewData* view) { return V(view)->Visible.Name; }
	internal static double* GetVisLinScaleValuePtr(CViewData* view) { return &V(view)->Visible.Scale; }
	internal static short* GetVisLinScaleValueTypePtr(CViewData* view) { return &V(view)->Visible.ScaleType; }
	internal static double* GetVisLinWidthValuePtr(CViewData* view) { return &V(view)->Visible.Width; }
	internal static short* GetVisLinWidthValueTypePtr(CViewData* view) { return &V(view)->Visible.WidthType; }
	internal static double* GetVisLinColValuePtr(CViewData* view) { return &V(view)->Visible.Color; }
	internal static short* GetVisLinColValueTypePtr(CViewData* view) { return &V(view)->Visible.ColorType; }
	internal static double* GetHidLinWidthValuePtr(CViewData* view) { return &V(view)->Hidden.Width; }
	internal static short* GetHidLinWidthValueTypePtr(CViewData* view) { return &V(view)->Hidden.WidthType; }
	internal static double* GetHidLinColValuePtr(CViewData* view) { return &V(view)->Hidden.Color; }
	internal static short* GetHidLinColValueTypePtr(CViewData* view) { return &V(view)->Hidden.ColorType; }
	internal static char* GetSmoothEdgeLinNamePtr(CViewData* view) { return V(view)->Smooth.Name; }
	internal static double* GetSmoothEdgeLinScaleValuePtr(CViewData* view) { return &V(view)->Smooth.Scale; }
	internal static short* GetSmoothEdgeLinScaleValueTypePtr(CViewData* view) { return &V(view)->Smooth.ScaleType; }
	internal static double* GetSmoothEdgeLinWidthValuePtr(CViewData* view) { return &V(view)->Smooth.Width; }
	internal static short* GetSmoothEdgeLinWidthValueTypePtr(CViewData* view) { return &V(view)->Smooth.WidthType; }
	internal static double* GetSmoothEdgeLinColValuePtr(CViewData* view) { return &V(view)->Smooth.Color; }
	internal static short* GetSmoothEdgeLinColValueTypePtr(CViewData* view) { return &V(view)->Smooth.ColorType; }
	internal static char* GetAxisLinNamePtr(CViewData* view) { return V(view)->Axis.Name; }
	internal static double* GetAxisLinScaleValuePtr(CViewData* view) { return &V(view)->Axis.Scale; }
	internal static short* GetAxisLinScaleValueTypePtr(CViewData* view) { return &V(view)->Axis.ScaleType; }
	internal static double* GetAxisLinWidthValuePtr(CViewData* view) { return &V(view)->Axis.Width; }
	internal static short* GetAxisLinWidthValueTypePtr(CViewData* view) { return &V(view)->Axis.WidthType; }
	internal static double* GetAxisLinColValuePtr(CViewData* view) { return &V(view)->Axis.Color; }
	internal static short* GetAxisLinColValueTypePtr(CViewData* view) { return &V(view)->Axis.ColorType; }
	internal static char* GetThreadLinNamePtr(CViewData* view) { return V(view)->Thread.Name; }
	internal static double* GetThreadLinScaleValuePtr(CViewData* view) { return &V(view)->Thread.Scale; }
	internal static short* GetThreadLinScaleValueTypePtr(CViewData* view) { return &V(view)->Thread.ScaleType; }
	internal static double* GetThreadLinWidthValuePtr(CViewData* view) { return &V(view)->Thread.Width; }
	internal static short* GetThreadLinWidthValueTypePtr(CViewData* view) { return &V(view)->Thread.WidthType; }
	internal static double* GetThreadLinColValuePtr(CViewData* view) { return &V(view)->Thread.Color; }
	internal static short* GetThreadLinColValueTypePtr(CViewData* view) { return &V(view)->Thread.ColorType; }
}

internal static unsafe partial class NativeMethods
{
	/// <summary>Regeneration is the kernel's: the stand-in keeps the object as it is.</summary>
	internal static void RegenerateObject(CTFObject* obj, bool full) { }

	internal static System.Collections.Generic.List<IntPtr> CopyOperGetOperations(CTFObject* oper) { return Host.FieldList<IntPtr>(oper, "Operations"); }
	internal static System.Collections.Generic.List<IntPtr> CopyOperGetConstructions(CTFObject* oper) { return Host.FieldList<IntPtr>(oper, "Constructions"); }

	// 3D fragments: their variables, coordinate systems and associative parameters, as kept for them.
	internal static System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, double>> Fragment3DGetVariables(CTFObject* frag)
	{
		return Host.FieldList<System.Collections.Generic.KeyValuePair<string, double>>(frag, "Variables");
	}
	/// <summary>Loads the fragment's file (a document the stand-in saved) read-only and hidden, keeping it for the
	/// fragment in place of the one it had; the active document stays as it was.</summary>
	internal static void Fragment3DSetFile(CTFObject* frag, string fileName)
	{
		var old = (CTfw32Doc*)Host.Field(frag, "Document", IntPtr.Zero);
		if (old != null)
			Host.CloseDocument(old);
		CTfw32Doc* active = Host.ActiveDocument;
		Host.SetField(frag, "Document", (IntPtr)Host.OpenDocument(fileName, true, false));
		Host.ActiveDocument = active;
	}
	/// <summary>The names of the LCS objects of the fragment's document.</summary>
	internal static System.Collections.Generic.List<string> Fragment3DGetLCSNames(CTFObject* frag)
	{
		var names = new System.Collections.Generic.List<string>();
		foreach (IntPtr lcs in Host.Objects((CTfw32Doc*)Host.Field(frag, "Document", IntPtr.Zero), SelroLia.ObjectType.LCS))
			names.Add(Host.Obj((void*)lcs).Name);
		return names;
	}
	/// <summary>The coordinate system the fragment marks as its default, or where it marks none the first of its document.</summary>
	internal static string Fragment3DGetDefaultLCS(CTFObject* frag)
	{
		System.Collections.Generic.List<string> names = Fragment3DGetLCSNames(frag);
		return Host.Field<string>(frag, "DefaultLCS", names.Count > 0 ? names[0] : null);
	}
	internal static void Fragment3DFixByLCS(CTFObject* frag, string name, CTFObject* target)
	{
		Host.SetField(frag, "FixLCSName", name);
		Host.SetField(frag, "FixLCS", (IntPtr)target);
	}
	internal static SelroLia.Model.Model3D.UDF Fragment3DGetUDF(CTFObject* frag) { return Host.Field<SelroLia.Model.Model3D.UDF>(frag, "UDF", null); }
	internal static void Fragment3DSetUDF(CTFObject* frag, SelroLia.Model.Model3D.UDF udf) { Host.SetField(frag, "UDF", udf); }
}

internal static unsafe partial class NativeMethods
{
	/// <summary>The geometries kept in one link of an object.</summary>
	internal static System.Collections.Generic.List<Host.GeometryLink> GetGeometryLinks(CTFObject* obj, int link) { return Host.FieldList<Host.GeometryLink>(obj, "Links" + link); }
}

internal static unsafe partial class NativeMethods
{
	/// <summary>The geometric body of an object by its index, as kept for the object.</summary>
	internal static GeometricBody* GetObjectBody(CTFObject* obj, int index) { return (GeometricBody*)Host.Field(obj, "Body" + index, IntPtr.Zero); }
}

internal static unsafe partial class NativeMethods
{
	// Parameters and links of objects, kept by their ids.
	internal static bool GetObjectParameter(CTFObject* obj, int id, out double value, out int varIndex)
	{
		object stored = Host.Field<object>(obj, "Param" + id, null);
		var pair = stored is System.Collections.Generic.KeyValuePair<double, int> ? (System.Collections.Generic.KeyValuePair<double, int>)stored : default(System.Collections.Generic.KeyValuePair<double, int>);
		value = pair.Key;
		varIndex = pair.Value;
		return stored != null;
	}
	internal static void SetObjectParameter(CTFObject* obj, int id, double value, int varIndex)
	{
		Host.SetField(obj, "Param" + id, new System.Collections.Generic.KeyValuePair<double, int>(value, varIndex));
	}
	internal static IntPtr GetObjectParent(CTFObject* obj, int id) { return Host.Field(obj, "Parent" + id, IntPtr.Zero); }
	internal static void SetObjectParent(CTFObject* obj, int id, IntPtr parent) { Host.SetField(obj, "Parent" + id, parent); }
	internal static bool GetObjectParentGeometry(CTFObject* obj, int id, out Host.GeometryLink link)
	{
		object stored = Host.Field<object>(obj, "Geometry" + id, null);
		link = stored is Host.GeometryLink ? (Host.GeometryLink)stored : default(Host.GeometryLink);
		return stored != null;
	}
	internal static void SetObjectParentGeometry(CTFObject* obj, int id, Host.GeometryLink link) { Host.SetField(obj, "Geometry" + id, link); }
	internal static void ClearObjectParentGeometry(CTFObject* obj, int id) { Host.SetField(obj, "Geometry" + id, null); }
}

internal static unsafe partial class NativeMethods
{
	/// <summary>The document's external operations of one type id, in creation order.</summary>
	static System.Collections.Generic.List<IntPtr> ExtOpers(CTfw32Doc* doc, int typeId)
	{
		var result = Host.Objects(doc, SelroLia.ObjectType.Ex3DOperation);
		result.RemoveAll(o => Host.Obj((void*)o).SubType != typeId);
		return result;
	}
	internal static int ExtOperCount(CTfw32Doc* doc, int typeId) { return ExtOpers(doc, typeId).Count; }
	internal static CTFObject* ExtOperAt(CTfw32Doc* doc, int typeId, int index) { return (CTFObject*)ExtOpers(doc, typeId)[index]; }

	internal static int GetObjectInt(CTFObject* obj, int id) { return Host.Field(obj, "Int" + id, 0); }
	internal static void SetObjectInt(CTFObject* obj, int id, int value) { Host.SetField(obj, "Int" + id, value); }
}

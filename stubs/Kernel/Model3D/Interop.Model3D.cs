// Stand-in for the host CAD program's native kernel: the interop entry points, struct helpers and parameter helpers
// of the 3D model. Values are kept and given back; bodies, meshes and scenes are the kernel's and are not rebuilt.
using System;
using SelroLia.Model;

internal static unsafe partial class __Interop
{
	internal static partial class Atl
	{
		/// <summary>
		/// Only zeroes the held pointer. ATL's CComPtr destructor calls Release on a non-null
		/// interface first; this stub releases nothing.
		/// </summary>
		internal static void ATL_CComPtr_w_dtor(NativeRef* p) { *(IntPtr*)p = IntPtr.Zero; }
		internal static void ATL_CComPtr_w_dtor_0x34430352(ATL.NativeGuard* p) { *(IntPtr*)p = IntPtr.Zero; }
		/// <summary>
		/// Copies the raw pointer and nothing more. ATL's CComPtr assignment calls AddRef on the
		/// new interface and Release on the old one; this stub leaves every reference count as it
		/// was.
		/// </summary>
		internal static void ATL_CComPtr_w_op_assign_0x0e88d928(NativeRef* to, NativeRef* from) { *(IntPtr*)to = *(IntPtr*)from; }
	}

	internal static partial class Global
	{
		/// <summary>
		/// Overwrites the buffer with its default value. A std::vector destructor destroys its
		/// elements and frees its storage; this stub does neither.
		/// </summary>
		internal static void std_vector_none_w_dtor(std.NativeBuffer* p) { *p = default(std.NativeBuffer); }
		/// <summary>
		/// Copies the buffer's fields as they stand. std::vector copy assignment copies the
		/// elements into the target's own storage instead.
		/// </summary>
		internal static void std_vector_none_w_op_assign_0x1cd27f34(std.NativeBuffer* to, std.NativeBuffer* from) { *to = *from; }
		internal static int TFGDetachBody(int body) { return body; }
		/// <summary>Kernel bodies are the kernel's: the stand-in holds none, so none exists and a check finds nothing.</summary>
		internal static bool TFGBodyExists(int body) { return false; }
		internal static System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, global::SelroLia.Model.Model3D.Geometry.Point3D>> TFGCheckBody(int body)
		{
			return new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, global::SelroLia.Model.Model3D.Geometry.Point3D>>();
		}
		internal static IntPtr TFGConvertToRGK(IntPtr doc, IntPtr session, int body, bool copy, out int errorCode) { errorCode = body == 0 ? 1 : 0; return IntPtr.Zero; }
		internal static VersionMaterial* getMaterial(GeometricBody* body) { return (VersionMaterial*)Host.Field(body, "Material", IntPtr.Zero); }
		internal static void TFLog(TFLogSeverity severity, string message) { System.Diagnostics.Trace.WriteLine(severity + ": " + message); }
	}

	internal static partial class SelroLia
	{
		internal static class Kernel_Lib
		{
			/// <summary>Releases a kernel body handle; the stand-in holds no kernel bodies.</summary>
			internal static void AsyncFlush(int body) { }
		}
	}

	internal static class Facet
	{
		internal static class C3DRI_Lib
		{
			internal static void delete_scene(tf3d.FacetScene* scene) { }
			internal static std.NativeBlock24Item128* get_context(tf3d.FacetScene* scene) { return (std.NativeBlock24Item128*)Host.Field(scene, "Context", IntPtr.Zero); }
			internal static bool IsNull(std.NativeBlock24Item128* context) { return context == null; }
		}
	}

	internal static class CPtr
	{
		internal static class C3DRI_Lib
		{
			internal static void delete(tf3d.FacetScene* scene) { Host.Free(scene); }
		}
	}

	internal static class CMeshManager
	{
		internal static class CMeshManager_Lib
		{
			static IntPtr s_manager;
			internal static global::CMeshManager* getMeshManager()
			{
				if (s_manager == IntPtr.Zero)
					s_manager = Host.Alloc(sizeof(global::CMeshManager), null);
				return (global::CMeshManager*)s_manager;
			}
			internal static void delete_mesh(global::CMeshManager* manager, uint mesh) { Host.FieldList<uint>(manager, "Meshes").Remove(mesh); }
		}
	}

	internal static class FacetBody
	{
		internal static class TFacetManagerBody_Lib
		{
			internal static uint get_unique_mesh_id(tf3d.FacetBody* body) { return Host.Field(body, "MeshId", 0u); }
		}
	}

	internal static class NativeBlock24Item128
	{
		internal static class NativeBlock24Item128_Lib
		{
			internal static uint body_count(std.NativeBlock24Item128* context) { return (uint)Host.FieldList<IntPtr>(context, "Bodies").Count; }
			internal static tf3d.FacetBody* body_vector(std.NativeBlock24Item128* context, uint geomId)
			{
				var bodies = Host.FieldList<IntPtr>(context, "Bodies");
				return geomId < bodies.Count ? (tf3d.FacetBody*)bodies[(int)geomId] : null;
			}
		}
	}

	internal static class Object3dTransformationForm
	{
		/// <summary>Points the chain editor at the object it edits.</summary>
		internal static void Update(mnp3d.IChainEditorHost* host, SelScnObj* obj) { Host.SetField(host, "Object", (IntPtr)obj); }
	}
}

internal static unsafe class TF_mass_property_Lib
{
	internal static bool is_global(TF_mass_property* p) { return p->Global; }
	internal static double get_mass(TF_mass_property* p) { return p->Mass; }
	internal static double get_volume(TF_mass_property* p) { return p->Volume; }
	internal static double get_area(TF_mass_property* p) { return p->Area; }
	internal static TFM.SSE.Vector3d* get_gc(TF_mass_property* p) { return &p->GC; }
	internal static TFM.SSE.Vector3d* get_first_moment(TF_mass_property* p) { return &p->FirstMoment; }
	internal static TFM.SSE.Vector3d* get_off_diagonal(TF_mass_property* p) { return &p->OffDiagonal; }
}

namespace TFM.SSE
{
	internal static unsafe class Vector3d_Lib
	{
		internal static double op_Index_1(Vector3d* v, int index) { return v->V[index]; }
	}
}

namespace SelroLia.XmlDB.CheckModel
{
	/// <summary>The descriptions of model check errors; the stand-in knows none.</summary>
	internal static unsafe class ModelErrorDescriptions_Lib
	{
		internal static ModelErrorDescriptions.ErrorDescription* getErrorDescription(ModelErrorDescriptions* descriptions, int state)
		{
			return (ModelErrorDescriptions.ErrorDescription*)Host.Field(descriptions, "State" + state, IntPtr.Zero);
		}
	}

	internal unsafe partial struct ModelErrorDescriptions
	{
		static IntPtr s_instance;
		internal static ModelErrorDescriptions* getInstance()
		{
			if (s_instance == IntPtr.Zero)
				s_instance = Host.Alloc(sizeof(ModelErrorDescriptions), null);
			return (ModelErrorDescriptions*)s_instance;
		}
	}
}

internal unsafe partial struct Profile2Dto3D
{
	internal static int* get_Flags(Profile2Dto3D* p) { return &Host.Struct3D<Profile2Dto3D>(p)->Flags; }
	internal static int* get_ProfileFlags(Profile2Dto3D* p) { return &Host.Struct3D<Profile2Dto3D>(p)->ProfileFlags; }
	internal static bool get_Flag(int* flags, TProfileFlags flag) { return (*flags & (int)flag) != 0; }
	internal static void set_Flag(int* flags, int flag) { *flags |= flag; }
	internal static void set_Flag(int* flags, TProfileFlags flag) { *flags |= (int)flag; }
	internal static void reset_Flag(int* flags, int flag) { *flags &= ~flag; }
	internal static void reset_Flag(int* flags, TProfileFlags flag) { *flags &= ~(int)flag; }
	internal static void set_Type(Profile2Dto3D* p, ProfileType type) { Host.Struct3D<Profile2Dto3D>(p)->Type = type; }
	internal static ProfileType get_Type(Profile2Dto3D* p) { return Host.Struct3D<Profile2Dto3D>(p)->Type; }
	internal static tfaux.RealParameter* get_Transparency(Profile2Dto3D* p) { return &Host.Struct3D<Profile2Dto3D>(p)->Transparency; }
	internal static LCSystem2Dto3D* get_Source_LCS(CTFTransfObj* p) { return Host.Struct3D<Profile2Dto3D>(p)->SourceLCS; }
	internal static void set_Source_LCS(CTFTransfObj* p, LCSystem2Dto3D* lcs, bool update) { Host.Struct3D<Profile2Dto3D>(p)->SourceLCS = lcs; }
	internal static LCSystem2Dto3D* get_Dest_LCS(CTFTransfObj* p) { return Host.Struct3D<Profile2Dto3D>(p)->DestLCS; }
	internal static void set_Dest_LCS(CTFTransfObj* p, LCSystem2Dto3D* lcs, bool update) { Host.Struct3D<Profile2Dto3D>(p)->DestLCS = lcs; }
}

namespace tfaux
{
	internal unsafe partial struct RealParameter
	{
		internal static void set_Value(RealParameter* p, double value, int varIndex) { p->Value = value; p->VarIndex = varIndex; }
	}
}

/// <summary>Parameters of native objects by their parameter id.</summary>
internal static unsafe class AuxGetParam
{
	internal static Parameter aux_Get_Parameter(IntPtr obj, int id)
	{
		object value = Host.Field<object>((void*)obj, "Param" + id, null);
		if (value == null)
			return new Parameter(0.0);
		var stored = (System.Collections.Generic.KeyValuePair<double, int>)value;
		return new Parameter((TFDocument*)Host.DocOf((void*)obj), stored.Key, stored.Value);
	}

	internal static int aux_Get_Index_Of_Parameter(Parameter parameter) { return parameter.VarIndex; }
}

internal enum GRTypes { TYPE_IFACE_EXT_OPER = 62 }

namespace mnp3d
{
	/// <summary>The host's chain editor of an object's transformations: it keeps the object it edits, and its views by
	/// the window they are made in.</summary>
	internal static unsafe class ChainEditor
	{
		internal static readonly System.Collections.Generic.Dictionary<System.IntPtr, System.IntPtr> Views = new System.Collections.Generic.Dictionary<System.IntPtr, System.IntPtr>();

		internal static IChainEditorHost* CreateHost(SelScnObj* obj)
		{
			var host = (IChainEditorHost*)Host.Alloc(sizeof(IChainEditorHost), null);
			Host.SetField(host, "Object", (System.IntPtr)obj);
			return host;
		}
		internal static void Refresh(IChainEditorHost* host) { }
		/// <summary>Applies the edited chain to the object; the transformation itself is the kernel's.</summary>
		internal static void Apply(IChainEditorHost* host, SelScnObj* obj) { Host.SetField(obj, "Transformed", true); }
		internal static void DestroyHost(IChainEditorHost* host) { Host.Free(host); }
		/// <summary>The form's side of a chain-edit view, which the view calls back when it goes.</summary>
		internal static IChainEditViewParent* CreateViewParent(SelroLia.Command.Object3dTransformationForm form)
		{
			return (IChainEditViewParent*)Host.Alloc(sizeof(IChainEditViewParent), form);
		}
		/// <summary>The editor's view made in a window, regenerating in the given context: it goes with its window,
		/// calling its parent back (OnChainEditorDestroy) and releasing it.</summary>
		internal static IChainEditView* CreateView(IChainEditorHost* host, IChainEditViewParent* parent, TFDocRegenContext* context, System.IntPtr window)
		{
			System.IntPtr view = Host.Alloc(sizeof(IChainEditView), null), viewParent = (System.IntPtr)parent;
			System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(window);
			System.EventHandler destroyed = null;
			destroyed = (sender, e) =>
			{
				control.HandleDestroyed -= destroyed;
				Views.Remove(window);
				Host.Data<SelroLia.Command.Object3dTransformationForm>(viewParent).OnChainEditorDestroy();
				Host.Free((void*)viewParent);
				Host.Free((void*)view);
			};
			control.HandleDestroyed += destroyed;
			Views[window] = view;
			return (IChainEditView*)view;
		}
	}
}

// Stand-in for the host CAD program's native kernel: references to objects of other documents and the
// file links the plugins' custom commands make. A reference is an object of the target document of the
// same kind and name, which keeps the object it refers to.
using System;

internal static unsafe partial class NativeMethods
{
	internal static CTFObject* CreateReferenceObject(CTfw32Doc* targetDoc, CTFObject* obj)
	{
		HostObj source = Host.Obj(obj);
		if (source.Doc == (IntPtr)targetDoc)
			return obj;
		CTFObject* reference = Host.NewObject(targetDoc, source.Type, source.SubType);
		HostObj data = Host.Obj(reference);
		data.Name = source.Name;
		data.Values["Reference"] = (IntPtr)obj;
		return reference;
	}

	/// <summary>The stand-in unloads no linked document when a link is deleted: nothing to switch off.</summary>
	internal static void SetUnloadDocumentOnDestroy(FileLinkRef* link, bool unload) { }
}

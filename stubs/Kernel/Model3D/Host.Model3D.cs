// Stand-in for the host CAD program's native kernel: the 3D model's part of the side table. A 3D object is an object
// block like any other (Host.NewObject); the native struct whose fields the API reads through pointers (a view's
// options, a profile's flags, ...) is a block of its own kept with the object's values, and the links, parameters
// and lists it is handed are kept by name (Host.Field/SetField/FieldList) and given back. Nothing is computed.
using System;

internal static unsafe partial class Host
{
	/// <summary>A link to a geometry of another object: the object, the geometry's subtype and its method.</summary>
	internal struct GeometryLink
	{
		internal IntPtr Object;
		internal IntPtr Type;
		internal IntPtr Method;
	}

	/// <summary>The native struct of an object (zeroed on first use), kept with the object.</summary>
	internal static T* Struct3D<T>(void* obj) where T : unmanaged
	{
		string name = "Struct:" + typeof(T).FullName;
		IntPtr block = Field(obj, name, IntPtr.Zero);
		if (block == IntPtr.Zero)
			SetField(obj, name, block = Alloc(sizeof(T), null));
		return (T*)block;
	}
}

using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Model3D
{
	/// <summary>
	/// Base of the objects of the 3D model: operations, constructions, work surfaces, views, pictures.
	/// </summary>
	unsafe public partial class Object3D : ModelObject
	{
		internal Object3D(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAutoDelete)
			: base(Handle, fAutoDelete)
		{
		}

		/// <summary>
		/// Creates a new native object of this wrapper's group type in the document.
		/// </summary>
		internal Object3D(Document document)
			: base(document)
		{
		}

		internal Object3D(Document document, Page page)
			: base(document)
		{
			Page = page;
		}

		/// <summary>
		/// Has the host recalculate the object.
		/// </summary>
		public void Regenerate([MarshalAs(UnmanagedType.U1)] bool full)
		{
			NativeMethods.RegenerateObject((CTFObject*)HandleForSet, full);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Base of the 3D operations (the ones that make bodies).
	/// </summary>
	unsafe public partial class Operation : Object3D
	{
		internal Operation(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAutoDelete)
			: base(Handle, fAutoDelete)
		{
		}

		internal Operation(Document document)
			: base(document)
		{
		}

		internal Operation3DBase* OperationGet
		{
			get { return (Operation3DBase*)HandleForGet; }
		}
	}

	/// <summary>
	/// Base of the 3D construction elements (nodes, profiles, coordinate systems, work surfaces).
	/// </summary>
	unsafe public partial class Construction3D : Object3D
	{
		internal Construction3D(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAutoDelete)
			: base(Handle, fAutoDelete)
		{
		}

		internal Construction3D(Document document)
			: base(document)
		{
		}

		internal Construction3D(Document document, Page page)
			: base(document, page)
		{
		}

		internal CTFObject* ConstructionGet
		{
			get { return (CTFObject*)HandleForGet; }
		}

		internal CTFObject* ConstructionSet
		{
			get { return (CTFObject*)HandleForSet; }
		}
	}
}

using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model
{
	public sealed partial class Document {
		/// <summary>
		/// Deletes the objects from the document; their wrappers are detached. Returns true once
		/// all are deleted.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool DeleteObjects(ObjectArray objects, DeleteOptions options) {
			foreach (ModelObject obj in objects) {
				CheckObject(obj);
				NativeMethods.DeleteObject((CTFObject*)obj.HandleForSet);
			}
			GC.KeepAlive(this);
			return true;
		}
	}
}

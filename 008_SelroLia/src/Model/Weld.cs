/*
 * Wraps native weld records and weld-type groups as model objects, casting the base handle into
 * native struct pointers: HandleForGet for reads, HandleForSet for repSet. GC.KeepAlive after each
 * cast keeps the wrapper reachable while its pointer is in use.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelroLia.Model {
	public class WeldType : ModelObject {
		/// <summary>
		/// The flag goes to the base as a one-byte bool; the one-argument form passes false.
		/// </summary>
		internal WeldType(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAddToContainer) : base(Handle, fAddToContainer) { }
		internal WeldType(IntPtr Handle) : base(Handle, false) { }

		public override ObjectType GroupType => ObjectType.WeldType;

		internal unsafe TFWeldGroup* repGet {
			get {
				TFWeldGroup* ptr = (TFWeldGroup*)HandleForGet;
				GC.KeepAlive(this);
				return ptr;
			}
		}
		internal unsafe TFWeldGroup* repSet {
			get {
				TFWeldGroup* ptr = (TFWeldGroup*)HandleForSet;
				GC.KeepAlive(this);
				return ptr;
			}
		}
	}

	public class Weld : ModelObject {
		internal Weld(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAddToContainer) : base(Handle, fAddToContainer) { }
		internal Weld(IntPtr Handle) : base(Handle, false) { }

		public override ObjectType GroupType => ObjectType.Weld;

		public unsafe WeldType WeldType {
			get {
				TFWeld* ptr1 = (TFWeld*)HandleForGet;
				GC.KeepAlive(this);
				// A null pointer from Module1.otk gives null. Otherwise the handle is read again
				// and FromHandle maps the pointer to its wrapper, and the as cast yields null if
				// that wrapper is not a WeldType.
				if (Module1.otk(ptr1) == null) { GC.KeepAlive(this); return null; }
				TFWeld* ptr2 = (TFWeld*)HandleForGet;
				GC.KeepAlive(this);
				WeldType ret = FromHandle((IntPtr)Module1.otk(ptr2)) as WeldType;
				GC.KeepAlive(this);
				return ret;
			}
		}

		/// <summary>
		/// Computed on each get from the native record through Module1.otj; nothing is cached.
		/// </summary>
		public unsafe double Length {
			get {
				TFWeld* ptr = (TFWeld*)HandleForGet;
				GC.KeepAlive(this);
				double ret = Module1.otj(ptr);
				GC.KeepAlive(this);
				return ret;
			}
		}

		internal unsafe TFWeld* repGet {
			get {
				TFWeld* ptr = (TFWeld*)HandleForGet;
				GC.KeepAlive(this);
				return ptr;
			}
		}
		internal unsafe TFWeld* repSet {
			get {
				TFWeld* ptr = (TFWeld*)HandleForSet;
				GC.KeepAlive(this);
				return ptr;
			}
		}
	}
}

using System;
using System.Runtime.InteropServices;
using SelroLia.Model.Units;

namespace SelroLia.Model.Model2D
{
	/// <summary>Операция копирования графических объектов</summary>
	public class CopyOperation : Object2D
	{
		internal CopyOperation(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAddToContainer) : base(Handle, fAddToContainer)
		{
		}

		/// <summary>
		/// This overload never adds the object to a container.
		/// </summary>
		internal CopyOperation(IntPtr Handle) : base(Handle, false)
		{
		}

		/// <summary>
		/// Picks the wrapper class from the native copy kind; a null handle yields null.
		/// </summary>
		internal static unsafe CopyOperation Create(IntPtr Handle)
		{
			CTFObject* copy = (CTFObject*)(void*)Handle;
			if (null == copy)
				return null;

			switch ((CopyType)NativeMethods.GetObjectSubType(copy))
			{
				case CopyType.LinearArray:
					return new LinearArray(Handle);
				case CopyType.MoveCopy:
					return new MoveCopy(Handle);
				case CopyType.RevolveArray:
					return new RevolveArray(Handle);
				case CopyType.SymmetryCopy:
					return new SymmetryCopy(Handle);
			}
			return new CopyOperation(Handle);
		}

		/// <summary>Тип графического объекта</summary>
		public override ObjectType GroupType
		{
			get
			{
				return ObjectType.Copy;
			}
		}
		/// <summary>Тип операции копирования</summary>
		public virtual CopyType CopyType
		{
			get
			{
				// The base class reports Undefined; derived classes may override it with a
				// concrete copy kind.
				return CopyType.Undefined;
			}
		}
		/// <summary>Восстанавливает удаленные ассоциативные элементы, которые были исключены из составных элементов, но не преобразованных в реальные элементы во время операций копирования</summary>
		public void RestoreDeletedAssociatives()
		{
			unsafe
			{
				CTFCopyObj* pObj = ((CTFCopyObj*)(void*)this.HandleForSet);
				// Keeps this wrapper reachable after the raw pointer is taken, so it cannot be
				// collected or finalized while native code still uses the pointer.
				GC.KeepAlive(this);
				
				Module1.qoa(pObj);
				// The second KeepAlive covers the native call itself, keeping the object alive
				// until it returns.
				GC.KeepAlive(this);
			}
		}

		internal unsafe CTFCopyObj* repGet
		{
			get
			{
				CTFCopyObj* tFCopyObj1 = (CTFCopyObj*)(void*)this.HandleForGet;
				GC.KeepAlive(this);
				return tFCopyObj1;
			}
		}

		internal unsafe CTFCopyObj* repSet
		{
			get
			{
				CTFCopyObj* tFCopyObj1 = (CTFCopyObj*)(void*)this.HandleForSet;
				GC.KeepAlive(this);
				return tFCopyObj1;
			}
		}
	}
}

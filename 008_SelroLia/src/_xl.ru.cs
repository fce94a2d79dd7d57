/*
 * Presents a document's two-dimensional objects as a read-only ICollection<Object2D> over a native
 * walk of all its objects, keeping only those that FromHandle returns as Object2D. Each
 * GetEnumerator call builds a fresh Enumerator, so loops are independent. Count is recomputed by a
 * full walk on every read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SelroLia.Model;
using SelroLia.Model.Model2D;

internal sealed partial class Object2DCollection : ICollection<Object2D>
{
	private Document repDocument;

	private bool rep3D;

	public Object2DCollection(Document document, [MarshalAs(UnmanagedType.U1)] bool _3d)
	{
		repDocument = document;
		rep3D = _3d;
	}

	public unsafe IEnumerator<Object2D> GetEnumeratorT()
	{
		var arg = rep3D;
		return new Enumerator(repDocument.GetDocument(), arg);
	}

	IEnumerator<Object2D> IEnumerable<Object2D>.GetEnumerator()
	{
		return this.GetEnumeratorT();
	}

	public unsafe IEnumerator GetEnumerator()
	{
		var arg = rep3D;
		return new Enumerator(repDocument.GetDocument(), arg);
	}

	public int Count => GetCountInternal();

	bool ICollection<Object2D>.IsReadOnly
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return true;
		}
	}

	void ICollection<Object2D>.Add(Object2D item)
	{
		throw new NotSupportedException();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	bool ICollection<Object2D>.Remove(Object2D item)
	{
		throw new NotSupportedException();
	}

	void ICollection<Object2D>.Clear()
	{
		throw new NotSupportedException();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	bool ICollection<Object2D>.Contains(Object2D item)
	{
		throw new NotSupportedException();
	}

	/// <summary>
	/// CopyTo throws like the other changing members, so an array copy has to be built by
	/// enumerating.
	/// </summary>
	void ICollection<Object2D>.CopyTo(Object2D[] array, int arrayIndex)
	{
		throw new NotSupportedException();
	}

	/// <summary>
	/// Counts by walking the objects, as the enumerator does.
	/// </summary>
	private int GetCountInternal()
	{
		int count = 0;
		// A document with 3 Object2D items among 10 objects needs four MoveNext calls here, but
		// still ten native steps.
		var enumerator = (IEnumerator<Object2D>)this.GetEnumeratorT();
		while (enumerator.MoveNext())
			count++;
		enumerator.Dispose();
		return count;
	}

	private partial class Enumerator : IEnumerator<Object2D>
	{
		private unsafe CTfw32Doc* repDoc;

		private Object2D repObj;

		/// <summary>
		/// Native walk state. It is null until the first MoveNext and again after ReleaseReference.
		/// </summary>
		private unsafe TFDocument.GetNextObjectRef* repRef;

		private bool rep3D;

		public unsafe Enumerator(CTfw32Doc* doc, [MarshalAs(UnmanagedType.U1)] bool _3d)
		{
			repDoc = doc;
			repObj = null;
			repRef = null;
			rep3D = _3d;
			Reset();
		}

		public virtual object Current => ((IEnumerator<Object2D>)this).Current;

		Object2D IEnumerator<Object2D>.Current => repObj;

		private unsafe void ReleaseReference()
		{
			// Disposes and frees the walk, then clears the pointer, so a second Dispose frees
			// nothing and a later MoveNext starts a new walk.
			if (repRef != null)
			{
				Module1.DisposeNextObjectRef(repRef);
				Module1.delete(repRef, 72uL);
			}
			repRef = null;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			ReleaseReference();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Steps the native walk to the next object; the walk is made on the first step.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool MoveNext()
		{
			if (repRef == null)
				repRef = Module1.NewNextObjectRef(repDoc, SelroLia.ObjectType.Undefined);

			// Cleared first so that an exhausted walk leaves Current null and returns false.
			repObj = null;
			for (CTFObject* pObject = Module1.NextObjectRef(repRef); pObject != null; pObject = Module1.NextObjectRef(repRef))
			{
				// Objects that are not Object2D give null through the as cast and are stepped
				// over, so one MoveNext may consume several native objects.
				repObj = ModelObject.FromHandle(new IntPtr(pObject)) as Object2D;
				if (repObj != null)
					break;
			}

			GC.KeepAlive(this);
			return repObj != null;
		}

		public unsafe void Reset()
		{
			Module1.ResetNextObjectRef(repRef);
			repObj = null;
		}
	}
}

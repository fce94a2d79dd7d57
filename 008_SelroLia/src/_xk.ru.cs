/*
 * Presents a document's model objects as a read-only ICollection<ModelObject> over a native object
 * walk. Each GetEnumerator call builds a new Enumerator on the document's native pointer, so
 * separate loops never share a position. The Enumerator skips native objects that FromHandle does
 * not turn into a ModelObject, and it frees the walk in Dispose. Count stores nothing; each read
 * runs a full walk.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SelroLia.Model;

internal sealed partial class ModelObjectCollection2 : ICollection<ModelObject>
{
	private Document repDocument;

	private bool rep3D;

	public ModelObjectCollection2(Document document, [MarshalAs(UnmanagedType.U1)] bool _3d)
	{
		repDocument = document;
		rep3D = _3d;
	}

	public unsafe IEnumerator<ModelObject> GetEnumeratorT()
	{
		var arg = rep3D;
		return new Enumerator(repDocument.GetDocument(), arg);
	}

	IEnumerator<ModelObject> IEnumerable<ModelObject>.GetEnumerator()
	{
		return this.GetEnumeratorT();
	}

	public unsafe IEnumerator GetEnumerator()
	{
		var arg = rep3D;
		return new Enumerator(repDocument.GetDocument(), arg);
	}

	public int Count => GetCountInternal();

	bool ICollection<ModelObject>.IsReadOnly
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return true;
		}
	}

	void ICollection<ModelObject>.Add(ModelObject item)
	{
		throw new NotSupportedException();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	bool ICollection<ModelObject>.Remove(ModelObject item)
	{
		throw new NotSupportedException();
	}

	void ICollection<ModelObject>.Clear()
	{
		throw new NotSupportedException();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	bool ICollection<ModelObject>.Contains(ModelObject item)
	{
		throw new NotSupportedException();
	}

	/// <summary>
	/// CopyTo throws too, so an array copy has to be built by enumerating.
	/// </summary>
	void ICollection<ModelObject>.CopyTo(ModelObject[] array, int arrayIndex)
	{
		throw new NotSupportedException();
	}

	/// <summary>
	/// Counts by walking the objects, as the enumerator does.
	/// </summary>
	private int GetCountInternal()
	{
		int count = 0;
		// Each Count read costs a whole walk: for 500 objects MoveNext is called 501 times, and
		// the last call returns false.
		var enumerator = (IEnumerator<ModelObject>)this.GetEnumeratorT();
		while (enumerator.MoveNext())
			count++;
		enumerator.Dispose();
		return count;
	}

	private partial class Enumerator : IEnumerator<ModelObject>
	{
		private unsafe CTfw32Doc* repDoc;

		private ModelObject repObj;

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

		public virtual object Current => ((IEnumerator<ModelObject>)this).Current;

		ModelObject IEnumerator<ModelObject>.Current => repObj;

		private unsafe void ReleaseReference()
		{
			// Disposes and frees the native walk, then clears the pointer, so a repeated Dispose
			// finds null and frees nothing. A later MoveNext creates a new walk.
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

			// Cleared first so that, when the walk runs out, Current is null and false is
			// returned.
			repObj = null;
			for (CTFObject* pObject = Module1.NextObjectRef(repRef); pObject != null; pObject = Module1.NextObjectRef(repRef))
			{
				// A FromHandle result that is not a ModelObject becomes null, and the loop moves
				// on to the next native object.
				repObj = ModelObject.FromHandle(new IntPtr(pObject)) as ModelObject;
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

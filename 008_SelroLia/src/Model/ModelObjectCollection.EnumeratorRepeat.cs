/*
 * Enumerates a document's objects of one type through a pointer to its native document; the
 * constructor sets every field before it calls Reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SelroLia.Model;

internal sealed partial class ModelObjectCollection<T> : ICollection<T> where T : ModelObject
{
	private partial class Enumerator : IEnumerator<T>, IDisposable, IEnumerator
	{
		object IEnumerator.Current
		{
			get
			{
				return CurrentT;
			}
		}

		public unsafe Enumerator(Document document, ObjectType type, bool from2d)
		{
			nint handle = document.Handle;
			repDoc = (CTfw32Doc*)(void*)(IntPtr)handle;
			repType = (int)type;
			// Index -1 puts the position before the first item, which is where a new enumerator
			// must start.
			repIndex = -1;
			repCount = 0;
			f2D = from2d;
			repValid = false;
			Reset();
		}

		private unsafe void lnp()
		{
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace SelroLia.Model
{
	/// <summary>Represents a collection of elements of a specific type that are linked to an <see cref="T:SelroLia.Model.Document"></see>.</summary>
	/// <typeparam name="T">The type of elements in the collection.</typeparam>
	internal sealed partial class ModelObjectCollection<T> : ICollection<T> where T : ModelObject
	{
		private partial class Enumerator : IEnumerator<T>, IEnumerator, IDisposable
		{
			object IEnumerator.Current => CurrentT;

			public unsafe Enumerator(Document document, ObjectType type, [MarshalAs(UnmanagedType.U1)] bool from2d)
			{
				IntPtr handle = document.Handle;
				// The document handle is reinterpreted directly as the native document pointer, so
				// the document must stay open while enumerating.
				repDoc = (CTfw32Doc*)(void*)handle;
				repType = (int)type;
				// Index starts before the first element, so MoveNext must advance before Current
				// is read.
				repIndex = -1;
				repCount = 0;
				f2D = from2d;
				repValid = false;
				// Reset runs last, after every field it may depend on has been set.
				Reset();
			}

			private void Release()
			{
			}

			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
			}

			public void Dispose()
			{
				Dispose(true);
				// Suppressing finalization after explicit disposal avoids running cleanup twice.
				GC.SuppressFinalize(this);
			}
		}
	}
}

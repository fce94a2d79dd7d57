/*
 * Lets callers enumerate the external operations of one type id in a document. The collection
 * stores only the document and the type id. Each GetEnumerator call builds a new Enumerator from
 * them, so enumerations do not affect one another.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Model3D
{
	public sealed partial class ExternalOperationCollection : IEnumerable, IEnumerable<ExternalOperation>
	{
		public partial class Enumerator : IEnumerator<ExternalOperation>, IEnumerator, IDisposable
		{
			/// <summary>
			/// The cursor starts before the first item, with a count of zero and marked invalid.
			/// Reset is called only after every field is set.
			/// </summary>
			public unsafe Enumerator(Document document, int typeId)
			{
				IntPtr handle = document.Handle;
				repDoc = (CTfw32Doc*)(void*)handle;
				repType = GRTypes.TYPE_IFACE_EXT_OPER;
				repTypeId = typeId;
				repIndex = -1;
				repCount = 0;
				repValid = false;
				Reset();
			}

			object IEnumerator.Current
			{
				get
				{
					return Current;
				}
			}

			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
			}

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		}

		internal ExternalOperationCollection(Document document, int typeID)
		{
			repDocument = document;
			repType = GRTypes.TYPE_IFACE_EXT_OPER;
			repTypeId = typeID;
		}

		public IEnumerator GetEnumerator()
		{
			return new Enumerator(repDocument, repTypeId);
		}

		/// <summary>
		/// This is a separate named method so that the explicit generic GetEnumerator below can
		/// forward to it while the public GetEnumerator stays non-generic.
		/// </summary>
		public IEnumerator<ExternalOperation> GetEnumeratorT()
		{
			return new Enumerator(repDocument, repTypeId);
		}

		IEnumerator<ExternalOperation> IEnumerable<ExternalOperation>.GetEnumerator()
		{
			return GetEnumeratorT();
		}
	}
}

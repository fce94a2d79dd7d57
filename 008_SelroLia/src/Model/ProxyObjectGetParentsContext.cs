using System;

namespace SelroLia.Model
{
	/// <summary>
	/// Arguments for <see cref="ModelObject.GetParentsEx"/> method.
	/// </summary>
	public sealed class ProxyObjectGetParentsContext : IDisposable
	{
		internal unsafe CParentsArray* _native;
		internal unsafe CTfw32Doc* _doc;

		private unsafe void ClearNative() { _native = null; }

		/// <summary>
		/// Holds the native pointers as given.
		/// </summary>
		internal unsafe ProxyObjectGetParentsContext( CTfw32Doc* doc, CParentsArray* native )
		{
			_native = native;
			_doc = doc;
		}

		/// <summary>
		/// Releases the unmanaged resources used by this sk.
		/// </summary>
		protected unsafe void Dispose( Boolean disposing )
		{
			// Dispose only clears the pointer; it releases no native memory, so the owner of the
			// array must free it.
			if( disposing )
			{
				// Освобождение неуправляемых ресурсов
				_native = null;
			}
		}

		/// <summary>
		/// Releases the unmanaged resources used by this sk.
		/// </summary>
		public void Dispose()
		{
			// Suppresses finalization.
			Dispose( true );
			GC.SuppressFinalize( this );
		}
	}
}

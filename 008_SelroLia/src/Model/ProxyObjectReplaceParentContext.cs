using System;

namespace SelroLia.Model
{
	/// <summary>
	/// Arguments for <see cref="ModelObject.ReplaceParent"/> method.
	/// </summary>
	public sealed class ProxyObjectReplaceParentContext : IDisposable
	{
		internal unsafe ReplaceParentStruct* _native;
		internal unsafe CTfw32Doc* _doc;

		private unsafe void ClearNative() { _native = null; }

		/// <summary>
		/// Holds the native pointers as given.
		/// </summary>
		internal unsafe ProxyObjectReplaceParentContext( CTfw32Doc* doc, ReplaceParentStruct* native )
		{
			_native = native;
			_doc = doc;
		}

		/// <summary>
		/// Releases the unmanaged resources used by this sk.
		/// </summary>
		protected unsafe void Dispose( Boolean disposing )
		{
			// Only clears the pointer; the native struct is not freed here.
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

/*
 * Opaque 8-byte native value. Release passes a pointer to it to an interop destructor call, and
 * the fixed buffer only reserves the native size.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL
{
	[NativeCppClass]
	[StructLayout( LayoutKind.Sequential, Size = 8 )]
	unsafe internal struct NativeGuard
	{
		#region Methods
		public static unsafe void Release( NativeGuard* A_0 )
		{
			__Interop.Atl.ATL_CComPtr_w_dtor_0x34430352( A_0 );
		}
		#endregion
		#region Fields
		private fixed byte dummy[8];
		#endregion
	}
}

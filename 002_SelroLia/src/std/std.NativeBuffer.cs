/*
 * Opaque 24-byte native buffer handled only through pointers. CopyFrom assigns the source into the
 * destination through an interop call, and does nothing when the destination is null. Destroy runs
 * its native destructor.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace std
{
	[NativeCppClass]
	[StructLayout( LayoutKind.Sequential, Size = 24 )]
	unsafe internal struct NativeBuffer
	{
		#region Methods
		public static unsafe void CopyFrom( NativeBuffer* A_0, NativeBuffer* A_1 )
		{
			if( A_0 != null ) {
				__Interop.Global.std_vector_none_w_op_assign_0x1cd27f34( A_0, A_1 );
			}
		}
		public static unsafe void Destroy( NativeBuffer* A_0 )
		{
			__Interop.Global.std_vector_none_w_dtor( A_0 );
		}
		#endregion
		#region Fields
		private fixed byte dummy[24];
		#endregion
	}
}

/*
 * Opaque 8-byte native reference. CopyFrom assigns the source into the destination through interop
 * unless the destination is null. Destroy calls the native destructor.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout( LayoutKind.Sequential, Size = 8 )]
unsafe internal struct NativeRef
{
	#region Methods
	public static unsafe void CopyFrom( NativeRef* A_0, NativeRef* A_1 )
	{
		if( A_0 != null ) {
			__Interop.Atl.ATL_CComPtr_w_op_assign_0x0e88d928( A_0, A_1 );
		}
	}
	public static unsafe void Destroy( NativeRef* A_0 )
	{
		__Interop.Atl.ATL_CComPtr_w_dtor( A_0 );
	}
	#endregion
	#region Fields
	private fixed byte dummy[8];
	#endregion
}

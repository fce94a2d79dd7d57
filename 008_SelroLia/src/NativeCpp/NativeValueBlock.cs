/*
 * A 24-byte opaque block whose layout names only its first 8 bytes. CopyFrom returns without
 * effect on a null target and otherwise calls Native.SetObject, and Destroy calls
 * Native.ReleaseObject.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SelroLia.Model;
using SelroLia.Model.Model2D;

namespace NativeCpp
{
	[StructLayout( LayoutKind.Sequential, Size = 24 )]
	unsafe struct NativeValueBlock
	{
		private long _data;

		#region Operators
		[SpecialName]
		public unsafe static void CopyFrom( NativeValueBlock* target, NativeValueBlock* source )
		{
			if( null == target )
				return;
			Native.SetObject( target, source );
		}

		[SpecialName]
		public unsafe static void Destroy( NativeValueBlock* target )
		{
			Native.ReleaseObject( target );
		}
		#endregion
	}
}

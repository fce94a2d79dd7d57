/*
 * A 16-byte opaque block that supports only destruction. Destroy reinterprets its pointer as
 * FixedBlock16Part12* and hands it to Native.ReleaseObject.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SelroLia.Model;
using SelroLia.Model.Model2D;

namespace NativeCpp
{
	[StructLayout( LayoutKind.Sequential, Size = 16 )]
	unsafe struct NativeHandleBlock
	{
		private long _data;

		#region Operators
		[SpecialName]
		public unsafe static void Destroy( NativeHandleBlock* target )
		{
			Native.ReleaseObject( (FixedBlock16Part12*)target );
		}
		#endregion
	}
}

/*
 * A 40-byte opaque block that supports only destruction, passing its pointer to
 * Native.ReleaseObject.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SelroLia.Model;
using SelroLia.Model.Model2D;

[StructLayout( LayoutKind.Sequential, Size = 40 )]
unsafe struct TFModelPoint
{
	private long _data;

	#region Operators
	[SpecialName]
	public unsafe static void Destroy( TFModelPoint* target )
	{
		Native.ReleaseObject( target );
	}
	#endregion
}

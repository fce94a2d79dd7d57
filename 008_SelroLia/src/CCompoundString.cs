/*
 * A 16-byte opaque value whose layout names only its first 8 bytes, as _data. CopyFrom does
 * nothing for a null target and otherwise calls Native.SetObject, and Destroy calls
 * Native.ReleaseObject.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SelroLia.Model;
using SelroLia.Model.Model2D;

[StructLayout( LayoutKind.Sequential, Size = 16 )]
unsafe struct CCompoundString
{
	private long _data;

	#region Operators
	[SpecialName]
	public unsafe static void CopyFrom( CCompoundString* target, CCompoundString* source )
	{
		if( null == target )
			return;
		Native.SetObject( target, source );
	}

	[SpecialName]
	public unsafe static void Destroy( CCompoundString* target )
	{
		Native.ReleaseObject( target );
	}
	#endregion
}

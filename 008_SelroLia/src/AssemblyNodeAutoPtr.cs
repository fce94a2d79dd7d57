/*
 * An 8-byte opaque value held as one long. CopyFrom skips a null target and otherwise passes both
 * pointers to Native.SetObject, while Destroy passes the target to Native.ReleaseObject.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SelroLia.Model;
using SelroLia.Model.Model2D;

[StructLayout( LayoutKind.Sequential, Size = 8 )]
unsafe struct AssemblyNodeAutoPtr
{
	private long _data;

	#region Operators
	[SpecialName]
	public unsafe static void CopyFrom( AssemblyNodeAutoPtr* target, AssemblyNodeAutoPtr* source )
	{
		if( null == target )
			return;
		Native.SetObject( target, source );
	}

	[SpecialName]
	public unsafe static void Destroy( AssemblyNodeAutoPtr* target )
	{
		Native.ReleaseObject( target );
	}
	#endregion
}

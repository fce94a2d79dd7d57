/*
 * Opaque 4-byte value type that matches the layout of a native C++ struct.
 */
using SelroLia.Model;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

#pragma warning disable 1591

/// <summary>
/// Size equals the one int field, so no padding is added.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HMETAFILE__
{
	private int value;
}

#pragma warning restore 1591

/*
 * Opaque 16-byte value type that matches the layout of a native C++ class.
 */
using SelroLia.Model;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

#pragma warning disable 1591

/// <summary>
/// Size pads the struct to 16 bytes, beyond its one 8-byte field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct TLiteLifeTime
{
	private long value;
}

#pragma warning restore 1591

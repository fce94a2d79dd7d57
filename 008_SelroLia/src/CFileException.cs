/*
 * Opaque 32-byte value type that matches the layout of a native C++ class for interop.
 */
using SelroLia.Model;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

#pragma warning disable 1591

/// <summary>
/// Size pads the struct to 32 bytes, beyond its one 8-byte field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct CFileException
{
	private long value;
}

#pragma warning restore 1591

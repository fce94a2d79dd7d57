/*
 * Reserves 16 bytes in sequential layout for a native C++ value.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct RedrawstructForExportFilter
{
	private long data;
}

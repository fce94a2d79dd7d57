/*
 * Reserves eight bytes in sequential layout to hold a native C++ value.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IConnectorValue
{
	private long data;
}

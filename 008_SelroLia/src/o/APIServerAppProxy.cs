/*
 * Reserves 72 bytes in sequential layout for a native C++ value.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace o;

[StructLayout(LayoutKind.Sequential, Size = 72)]
[NativeCppClass]
internal struct APIServerAppProxy
{
	private long data;
}

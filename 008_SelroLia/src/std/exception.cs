/*
 * Holds a native C++ exception as 24 bytes; it is not a managed Exception.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace std;

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct exception
{
	private long data;
}

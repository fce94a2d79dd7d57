/*
 * Carries a native C++ value as 32 bytes in sequential layout.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace SelroLia.Model.Structure;

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct NativeLinkedObjectInfo
{
	private long data;
}

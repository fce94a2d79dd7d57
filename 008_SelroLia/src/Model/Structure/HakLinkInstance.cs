/*
 * Carries a native C++ value as 296 bytes, of which only eight are named.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace SelroLia.Model.Structure;

[StructLayout(LayoutKind.Sequential, Size = 296)]
[NativeCppClass]
[UnsafeValueType]
internal struct HakLinkInstance
{
	private long data;
}

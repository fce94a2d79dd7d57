/*
 * Carries a native C++ value as 16 bytes in sequential layout.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace SelroLia.QualityManagement;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct ModuleLoader
{
	private long data;
}

/*
 * An 8-byte opaque native block whose destructor passes its own address to
 * Module1.FreePropertiesWindowHandle.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size = 8)]
struct NativeBlock8 {
	long _Pad;

	[SpecialName]
	public static unsafe void Destruct (NativeBlock8* this_) {
		Module1.FreePropertiesWindowHandle (this_);
	}
}

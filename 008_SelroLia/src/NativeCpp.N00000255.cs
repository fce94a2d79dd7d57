/*
 * Declares opaque value types whose only role is to reserve native memory of a fixed byte count.
 * The StructLayout Size sets each struct's length, and the single private long field gives it a
 * member while leaving the remaining bytes unnamed. NativeCppClass marks each struct as a native
 * C++ type, and UnsafeValueType flags it as a buffer that may be accessed past its fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


/// <summary>
/// Size=116 makes this struct 116 bytes: _Pad0 covers the first 8, and the other 108 are reached
/// only through pointers.
/// </summary>
[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=116)]
[UnsafeValueType]
struct NativeBlock116 {
	long _Pad0;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=121)]
[UnsafeValueType]
struct NativeBlock121 {
	long _Pad4;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=135)]
[UnsafeValueType]
struct NativeBlock135 {
	long _Padf;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=139)]
[UnsafeValueType]
struct NativeBlock139 {
	long _Padk;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=141)]
[UnsafeValueType]
struct NativeBlock141 {
	long _Padm;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=176)]
[UnsafeValueType]
struct NativeBlock176 {
	long _Pb;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=192)]
[UnsafeValueType]
struct NativeBlock192 {
	long _Pbe;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=209)]
[UnsafeValueType]
struct NativeBlock209 {
	long _Pbj;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=221)]
[UnsafeValueType]
struct NativeBlock221 {
	long _Pc;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=236)]
[UnsafeValueType]
struct NativeBlock236 {
	long _Pd;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=262)]
[UnsafeValueType]
struct NativeBlock262 {
	long _Pf;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=274)]
[UnsafeValueType]
struct NativeBlock274 {
	long _Ph;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=276)]
[UnsafeValueType]
struct NativeBlock276 {
	long _Pk;
}

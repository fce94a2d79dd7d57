/*
 * Declares seventeen more opaque native blocks whose sizes run from 27 to 43 bytes, one byte
 * apart. As with the other blocks, the StructLayout Size fixes each length, the private long field
 * fills only the first 8 bytes, and the attributes mark the struct as a native C++ type that may
 * be accessed past its declared field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


/// <summary>
/// Other code can depend only on each struct's size, not on its field, which is private and unread
/// here; changing a Size changes the memory every user of that block reserves.
/// </summary>
[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=27)]
[UnsafeValueType]
struct NativeBlock27 {
    /// <summary>
    /// Size=27 gives 27 bytes: 8 for the long and 19 without a field.
    /// </summary>
    long _Tdvector;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=28)]
[UnsafeValueType]
struct NativeBlock28 {
	long _Tidy;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=29)]
[UnsafeValueType]
struct NativeBlock29 {
	long _Tree;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=30)]
[UnsafeValueType]
struct NativeBlock30 {
	long _Tértano;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=31)]
[UnsafeValueType]
struct NativeBlock31 {
	long _Tset;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=32)]
[UnsafeValueType]
struct NativeBlock32 {
	long _Tmap;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=33)]
[UnsafeValueType]
struct NativeBlock33 {
	long _Tpair;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=34)]
[UnsafeValueType]
struct NativeBlock34 {
	long _Ttuple;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=35)]
[UnsafeValueType]
struct NativeBlock35 {
	long _Tuple;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=36)]
[UnsafeValueType]
struct NativeBlock36 {
	long _Type;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=37)]
[UnsafeValueType]
struct NativeBlock37 {
	long _Udl;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=38)]
[UnsafeValueType]
struct NativeBlock38 {
	long _Usual;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=39)]
[UnsafeValueType]
struct NativeBlock39 {
	long _Vector;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=40)]
[UnsafeValueType]
struct NativeBlock40 {
	long _Vertical;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=41)]
[UnsafeValueType]
struct NativeBlock41 {
	long _Vertexes;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=42)]
[UnsafeValueType]
struct NativeBlock42 {
	long _Viewres;
}

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=43)]
[UnsafeValueType]
struct NativeBlock43 {
	long __nullptt;
}

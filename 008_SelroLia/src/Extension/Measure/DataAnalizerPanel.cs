/*
 * Declares fixed-size value types for native data-analyzer objects. NativeCppClass marks each as
 * an unmanaged type, and StructLayout Size fixes its length in bytes, while one long field names
 * only the first 8 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelroLia.Extension.Measure
{
    [StructLayout(LayoutKind.Sequential, Size = 48), NativeCppClass]
    internal struct Data
    {
        private long _container;
    }

    [StructLayout(LayoutKind.Sequential, Size = 80), NativeCppClass]
    internal struct Data2DRectangle
    {
        private long _rectangle;
    }

    [StructLayout(LayoutKind.Sequential, Size = 72), NativeCppClass]
    internal struct Data2DMarker
    {
        private long _marker;
    }

    /// <summary>
    /// UnsafeValueType marks this struct, like Data2DLabel below, as holding an unsafe buffer, so
    /// the runtime adds buffer-overrun checks around it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 80), NativeCppClass]
    [UnsafeValueType]
    internal struct Data2DCircle
    {
        private long _circle;
    }

    [StructLayout(LayoutKind.Sequential, Size = 96), NativeCppClass]
    [UnsafeValueType]
    internal struct Data2DLabel
    {
        private long _label;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct IAnalizerController
    {
        private long _controller;
    }
}

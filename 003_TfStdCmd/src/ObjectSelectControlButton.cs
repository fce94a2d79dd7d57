/*
 * Declares two fixed-size value types marked as native C++ classes, sized 8 and 408 bytes by their
 * StructLayout attributes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TfStdCmd
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct CellInfo
    {
        private int value1;
    }

    /// <summary>
    /// The declared Size, not the single long field, fixes the 408-byte footprint.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 408)]
    [NativeCppClass]
    internal struct ObjectSelectControlButton
    {
        private long field1;
    }
}

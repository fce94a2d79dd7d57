/*
 * Declares fixed-size native value types for coordinate-system geometric fixes. Each StructLayout
 * Size sets the full length in bytes, from 120 to 192, while the single long field names only the
 * first 8 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelroLia.GeomFixes2D
{
    [StructLayout(LayoutKind.Sequential, Size = 192), NativeCppClass]
    internal struct CoordSystemAffineMapGeomFix
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 120), NativeCppClass]
    internal struct CoordSystemIsoAxisMoveToGeomFix
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 144), NativeCppClass]
    internal struct CoordSystemIsoAxisRotateGeomFix
    {
        private long _data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 144), NativeCppClass]
    internal struct CoordSystemIsoAxisScaleGeomFix
    {
        private long _data;
    }
}

/*
 * Sphere-type spatial work surface. The public constructors create a new surface and mark its type
 * as spherical, while the handle constructor wraps an existing one unchanged. Radius reads and
 * writes a single parameter.
 */
using System;

namespace SelroLia.Model.Model3D
{
    unsafe public class SphereWorkSurface : SpatialWorkSurface
    {
        public SphereWorkSurface(Document Doc, Page page) : base(Doc, page)
        {
            Module1.jqh(SOCSSet, SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Spherical); // 32;
        }
        public SphereWorkSurface(Document Doc) : base(Doc)
        {
            Module1.jqh(SOCSSet, SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Spherical); // 32;
        }

        internal SphereWorkSurface(IntPtr Handle) : base(Handle)
        {
        }

        // Methods - Class SphereWorkSurface - Property Radius.get_Value
        public Parameter Radius
        {
            // Uses the same parameter id as the cylinder Radius and the torus MajorRadius.
            get => GetParameter(new IntPtr(9113), 1.0);
            set => SetParameter(new IntPtr(9113), value);
        }
    }
}

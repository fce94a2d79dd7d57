/*
 * Torus-type spatial work surface with two radius parameters. The public constructors create a new
 * surface and mark it as a torus, while the handle constructor wraps an existing record without
 * changing its type.
 */
using System;

namespace SelroLia.Model.Model3D
{
    unsafe public class TorusWorkSurface : SpatialWorkSurface
    {
        public TorusWorkSurface(Document Doc, Page page) : base(Doc, page)
        {
            Module1.jqh(SOCSSet, SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Tor); // 128;
        }
        public TorusWorkSurface(Document Doc) : base(Doc)
        {
            Module1.jqh(SOCSSet, SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Tor); // 128;
        }

        internal TorusWorkSurface(IntPtr Handle) : base(Handle)
        {
        }

        // Methods - Class TorusWorkSurface - Property MajorRadius.get_Value
        public Parameter MajorRadius
        {
            // MajorRadius uses the same parameter id as the sphere and cylinder Radius, while
            // MinorRadius has its own id. Both pass 1.0 as the second GetParameter argument.
            get => GetParameter(new IntPtr(9113), 1.0);
            set => SetParameter(new IntPtr(9113), value);
        }

        // Methods - Class TorusWorkSurface - Property MinorRadius.get_Value
        public Parameter MinorRadius
        {
            get => GetParameter(new IntPtr(9112), 1.0);
            set => SetParameter(new IntPtr(9112), value);
        }
    }
}

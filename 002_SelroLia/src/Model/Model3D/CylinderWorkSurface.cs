/*
 * Cylinder-type spatial work surface. The public constructors create a new surface and then set
 * its coordinate-system type to cylinder. The handle constructor wraps an existing native object
 * without changing it. Radius and Param read and write the native record through the base
 * accessors.
 */
using System;

namespace SelroLia.Model.Model3D
{
    unsafe public partial class CylinderWorkSurface : SpatialWorkSurface
    {
        public CylinderWorkSurface(Document Doc, Page page) : base(Doc, page)
        {
            // The type is set after the base constructor has created the native object, so SOCSSet
            // is valid at this point.
            Module1.jqh(SOCSSet, SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Cylinder); // 64;
        }
        public CylinderWorkSurface(Document Doc) : base(Doc)
        {
            Module1.jqh(SOCSSet, SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Cylinder); // 64;
        }

        /// <summary>
        /// SpatialWorkSurface.Create calls this after it has already read the stored type, so the
        /// type is not set again here.
        /// </summary>
        internal CylinderWorkSurface(IntPtr Handle) : base(Handle)
        {
        }

        // Methods - Class CylinderWorkSurface - Property Radius.get_Value
        public Parameter Radius
        {
            get => GetParameter(new IntPtr(9113), 1.0);
            set => SetParameter(new IntPtr(9113), value);
        }

        // Methods - Class CylinderWorkSurface - Property Param.get_Value
        public ParamType Param
        {
            get => Module1.jqf(SOCSGet) == 0 ? ParamType.Spiral : ParamType.Cylindrical;
            set
            {
                if (value == ParamType.Cylindrical) // 0
                {
                    Module1.jqg(SOCSSet, SpecOrtCoordSystems.TypeofWarpingforCone.TypeOfWarping_AsSpiral); // 65536
                    return;
                }

                Module1.jqg(SOCSSet, SpecOrtCoordSystems.TypeofWarpingforCone.TypeOfWarping_ConicReducing); // 131072
            }
        }
    }
}

/*
 * Base class for the sphere, cylinder and torus work surfaces, each backed by one native special
 * orthogonal coordinate-system record. Create reads the record's type and picks the matching
 * subclass. GeometryData reads the same type to decide which geometric elements exist. The
 * remaining properties map UV corners, bound corners, orientation and the local coordinate system
 * onto that record, turning null native pointers into null and back. Reads go through SOCSGet and
 * writes through SOCSSet.
 */
using System;

namespace SelroLia.Model.Model3D
{
    unsafe public abstract partial class SpatialWorkSurface : WorkSurface
    {
        /// <summary>
        /// Factory for wrapping an existing record. A null handle, or a type other than the three
        /// handled ones, yields null. For example, a handle whose type reads as torus becomes a
        /// TorusWorkSurface through its handle constructor, which leaves the stored type as it is.
        /// </summary>
        public static SpatialWorkSurface Create(IntPtr Handle)
        {
            object pIRes = null;

            SpecOrtCoordSystems* ptr = (SpecOrtCoordSystems*)(void*)Handle;

            if (ptr != null)
            {
                SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems type = Module1.jqq(ptr);
                switch (type) // SpecOrtCoordSystems::TypeofSpecialOrthogonalCoordinateSystems
                {
                    case SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Spherical: // 32
                        pIRes = new SphereWorkSurface(Handle);
                        break;

                    case SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Cylinder: // 64
                        pIRes = new CylinderWorkSurface(Handle);
                        break;

                    case SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Tor: // 128
                        pIRes = new TorusWorkSurface(Handle);
                        break;
                    default:
                        break;
                }
            }

            // pIRes stays null when no case matched, so the as-cast returns null instead of
            // throwing.
            return pIRes as SpatialWorkSurface;
        }

        public partial class GeometryData
        {
            // Methods - Class GeometryData - Property Direction.get_Value
            public SelroLia.Model.Model3D.Geometry.ModelDirection Direction
            {
                // Each read checks the type again and builds a fresh wrapper, so results are not
                // cached. Direction exists only for cylinder and torus, each with its own element
                // id, and a sphere gets null.
                get
                {
                    SpecOrtCoordSystems* pSpecOrtCoordSystems = m_pSurface.SOCSGet;

                    if (Module1.jqq(pSpecOrtCoordSystems) == SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Cylinder) // 64
                    {
                        return new SelroLia.Model.Model3D.Geometry.ModelDirection(m_pSurface, new IntPtr(51));
                    }

                    if (Module1.jqq(pSpecOrtCoordSystems) == SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Tor) // 128
                    {
                        return new SelroLia.Model.Model3D.Geometry.ModelDirection(m_pSurface, new IntPtr(52));
                    }

                    return null;
                }
            }

            // Methods - Class GeometryData - Property Axis.get_Value
            public SelroLia.Model.Model3D.Geometry.ModelAxis Axis
            {
                // Follows the same rule as Direction: cylinder and torus each have their own axis
                // id, and a sphere gets null.
                get
                {
                    SpecOrtCoordSystems* pSpecOrtCoordSystems = m_pSurface.SOCSGet;

                    if (Module1.jqq(pSpecOrtCoordSystems) == SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Cylinder) // 64
                    {
                        return new SelroLia.Model.Model3D.Geometry.ModelAxis(m_pSurface, new IntPtr(53));
                    }

                    if (Module1.jqq(pSpecOrtCoordSystems) == SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Tor) // 128
                    {
                        return new SelroLia.Model.Model3D.Geometry.ModelAxis(m_pSurface, new IntPtr(54));
                    }

                    return null;
                }
            }

            // Methods - Class GeometryData - Property Plane.get_Value
            public SelroLia.Model.Model3D.Geometry.ModelPlane Plane
            {
                // Plane is the only element built without checking the type, so every surface kind
                // returns one with the same id.
                get
                {
                    return new SelroLia.Model.Model3D.Geometry.ModelPlane(m_pSurface, new IntPtr(55));
                }
            }

            // Methods - Class GeometryData - Property Point.get_Value
            public SelroLia.Model.Model3D.Geometry.ModelPoint3D Point
            {
                // Point exists only for sphere and torus, so a cylinder gets null.
                get
                {
                    SpecOrtCoordSystems* pSpecOrtCoordSystems = m_pSurface.SOCSGet;

                    if (Module1.jqq(pSpecOrtCoordSystems) == SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Spherical) // 32
                    {
                        return new SelroLia.Model.Model3D.Geometry.ModelPoint3D(m_pSurface, new IntPtr(56));
                    }

                    if (Module1.jqq(pSpecOrtCoordSystems) == SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Tor) // 128
                    {
                        return new SelroLia.Model.Model3D.Geometry.ModelPoint3D(m_pSurface, new IntPtr(57));
                    }

                    return null;
                }
            }

            // Methods - Class GeometryData - Property Sheet.get_Value
            public SelroLia.Model.Model3D.Geometry.ModelSheet Sheet
            {
                // Follows the same rule as Point, for sphere and torus only, with a different id
                // for each.
                get
                {
                    SpecOrtCoordSystems* pSpecOrtCoordSystems = m_pSurface.SOCSGet;

                    if (Module1.jqq(pSpecOrtCoordSystems) == SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Spherical) // 32
                    {
                        return new SelroLia.Model.Model3D.Geometry.ModelSheet(m_pSurface, new IntPtr(61));
                    }

                    if (Module1.jqq(pSpecOrtCoordSystems) == SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Tor) // 128
                    {
                        return new SelroLia.Model.Model3D.Geometry.ModelSheet(m_pSurface, new IntPtr(60));
                    }

                    return null;
                }
            }

            // Methods - Class GeometryData - Property Surface.get_Value
            public SelroLia.Model.Model3D.Geometry.ModelSurface Surface
            {
                // All three kinds have a surface, built through Geometry.Create with a shared
                // first id and a type-specific second id. The as-cast gives null if Create returns
                // something that is not a ModelSurface.
                get
                {
                    SpecOrtCoordSystems* pSpecOrtCoordSystems = m_pSurface.SOCSGet;

                    if (Module1.jqq(pSpecOrtCoordSystems) == SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Cylinder) // 64
                    {
                        return SelroLia.Model.Model3D.Geometry.Geometry.Create(m_pSurface, new IntPtr(10), new IntPtr(62)) as SelroLia.Model.Model3D.Geometry.ModelSurface;
                    }

                    if (Module1.jqq(pSpecOrtCoordSystems) == SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Spherical) // 32
                    {
                        return SelroLia.Model.Model3D.Geometry.Geometry.Create(m_pSurface, new IntPtr(10), new IntPtr(64)) as SelroLia.Model.Model3D.Geometry.ModelSurface;
                    }

                    if (Module1.jqq(pSpecOrtCoordSystems) == SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Tor) // 128
                    {
                        return SelroLia.Model.Model3D.Geometry.Geometry.Create(m_pSurface, new IntPtr(10), new IntPtr(63)) as SelroLia.Model.Model3D.Geometry.ModelSurface;
                    }

                    // Reached only when the record holds none of the three types.
                    return null;
                }
            }

            /// <summary>
            /// The constructor is internal, so instances come only from the outer Geometry
            /// property, which binds one instance to each surface.
            /// </summary>
            internal GeometryData(SpatialWorkSurface surface)
            {
                m_pSurface = surface;
            }
        }

        // Methods - Class SpatialWorkSurface - Property Geometry.get_Value
        public GeometryData Geometry
        {
            get
            {
                // Created once per surface and then reused, so repeated Geometry reads return the
                // same object. The handle constructor clears it first.
                if (m_pGeometry == null)
                {
                    m_pGeometry = new GeometryData(this);
                }

                return m_pGeometry;
            }
        }

        // Methods - Class SpatialWorkSurface - Property FirstUVBoxCorner.get_Value
        public SelroLia.Model.Model2D.Node FirstUVBoxCorner
        {
            get
            {
                // A null node pointer means no corner is set and gives null. An object that is not
                // a Node also gives null through the as-cast.
                KNOT* node = Module1.jqo(SOCSGet);
                return node == null ? null : ModelObject.FromHandle(new IntPtr(node)) as SelroLia.Model.Model2D.Node;
            }
        }

        // Methods - Class SpatialWorkSurface - Property SecondUVBoxCorner.get_Value
        public SelroLia.Model.Model2D.Node SecondUVBoxCorner
        {
            get
            {
                // Works like FirstUVBoxCorner and is read-only as well, with no setter.
                KNOT* node = Module1.jqn(SOCSGet);
                return node == null ? null : ModelObject.FromHandle(new IntPtr(node)) as SelroLia.Model.Model2D.Node;
            }
        }

        // Methods - Class SpatialWorkSurface - Property Orientation.get_Value
        public OrientationType Orientation
        {
            get
            {
                // The getter and setter agree: standard is stored as the Back value and toBack as
                // Part. Any stored value other than Back reads as toBack.
                return Module1.jqm(SOCSGet) == SpecOrtCoordSystems.TypeofCorresponding.TypeOfCorresponding_Back ? OrientationType.standard : OrientationType.toBack;
            }
            set
            {
                if (value == OrientationType.standard) // 0
                {
                    Module1.jql(SOCSSet, SpecOrtCoordSystems.TypeofCorresponding.TypeOfCorresponding_Back); // 512
                    return;
                }

                Module1.jql(SOCSSet, SpecOrtCoordSystems.TypeofCorresponding.TypeOfCorresponding_Part); // 256
            }
        }

        // Methods - Class SpatialWorkSurface - Property LCS.get_Value
        public LCS LCS
        {
            get
            {
                // The LCS is stored as a native pointer. A null pointer reads back as null, and
                // writing null clears it.
                LCSystem2Dto3D* system = Module1.jqk(SOCSGet);
                return system == null ? null : ModelObject.FromHandle(new IntPtr(system)) as LCS;
            }
            set => Module1.jqj(SOCSSet, value == null ? null : (LCSystem2Dto3D*)(void*)value.HandleForGet);
        }

        // Methods - Class SpatialWorkSurface - Property FirstBoundCorner.get_Value
        public SelroLia.Model.Model2D.Node FirstBoundCorner
        {
            get
            {
                KNOT* node = Module1.jqc(SOCSGet);
                return node == null ? null : ModelObject.FromHandle(new IntPtr(node)) as SelroLia.Model.Model2D.Node;
            }
            set
            {
                // The node is cast to ModelObject to reach its handle. Passing null stores a null
                // pointer and clears the bound corner.
                Module1.jqi(SOCSSet, value == null ? null : (KNOT*)(void*)((ModelObject)value).HandleForGet);
            }
        }

        // Methods - Class SpatialWorkSurface - Property SecondBoundCorner.get_Value
        public SelroLia.Model.Model2D.Node SecondBoundCorner
        {
            get
            {
                KNOT* node = Module1.jqd(SOCSGet);
                return node == null ? null : ModelObject.FromHandle(new IntPtr(node)) as SelroLia.Model.Model2D.Node;
            }
            set
            {
                // Works like FirstBoundCorner, but writes through its own native setter.
                Module1.jqe(SOCSSet, value == null ? null : (KNOT*)(void*)((ModelObject)value).HandleForGet);
            }
        }

        /// <summary>
        /// The sphere, cylinder and torus classes do not override this, so all of them report this
        /// same group type.
        /// </summary>
        public override ObjectType GroupType => ObjectType.SpatialWorkSurface; // 97

        /// <summary>
        /// Only the subclasses' handle constructors call this. It leaves the stored type untouched
        /// and only clears the cached GeometryData.
        /// </summary>
        private protected SpatialWorkSurface(IntPtr Handle) : base(Handle)
        {
            m_pGeometry = null;
        }

        // Properties
        private protected SpecOrtCoordSystems* SOCSGet => (SpecOrtCoordSystems*)(void*)HandleForGet;

        /// <summary>
        /// Writers use SOCSSet and readers use SOCSGet, because the base class hands out separate
        /// handles for reading and for writing.
        /// </summary>
        private protected SpecOrtCoordSystems* SOCSSet => (SpecOrtCoordSystems*)(void*)HandleForSet;
    }
}

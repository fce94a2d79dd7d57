using System;
using SelroLia.Model.Model3D;
using SelroLia.Model.Model3D.Geometry;

namespace SelroLia.Model
{
    /// <summary>
    /// Parameters and links of the 3D objects: a parameter is kept by its id as a value with its
    /// variable index; a link (parent) by its id as an object, or as a geometry of an object.
    /// </summary>
    public abstract partial class ModelObject
    {
        internal unsafe Parameter GetParameter(IntPtr id, double defaultValue)
        {
            double value;
            int varIndex;
            CTFObject* pObject = (CTFObject*)this.HandleForGet;
            if (!NativeMethods.GetObjectParameter(pObject, id.ToInt32(), out value, out varIndex))
                return new Parameter(defaultValue);
            Parameter result = new Parameter((TFDocument*)Module1.lip(pObject), value, varIndex);
            GC.KeepAlive(this);
            return result;
        }

        internal unsafe void SetParameter(IntPtr id, Parameter value)
        {
            NativeMethods.SetObjectParameter((CTFObject*)this.HandleForSet, id.ToInt32(), value.Value, value.VarIndex);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// A parameter stored as a value and the index of its variable (the function index).
        /// </summary>
        internal unsafe Parameter GetParameterFromFunctionIndex(short varIndex, double value)
        {
            Parameter result = new Parameter((TFDocument*)Module1.lip((CTFObject*)this.HandleForGet), value, (int)varIndex);
            GC.KeepAlive(this);
            return result;
        }

        internal unsafe void GetFunctionIndexAndValueFromParameter(Parameter parameter, short* varIndex, double* value)
        {
            *varIndex = parameter.VarIndexShort;
            *value = parameter.Value;
        }

        internal unsafe ModelObject GetParent(IntPtr id)
        {
            ModelObject result = FromHandle(NativeMethods.GetObjectParent((CTFObject*)this.HandleForGet, id.ToInt32()));
            GC.KeepAlive(this);
            return result;
        }

        internal void SetParent(IntPtr id, ModelObject parent)
        {
            SetParent(id, parent, new IntPtr(1));
        }

        internal unsafe void SetParent(IntPtr id, ModelObject parent, IntPtr type)
        {
            NativeMethods.SetObjectParent((CTFObject*)this.HandleForSet, id.ToInt32(), parent == null ? IntPtr.Zero : parent.HandleForGet);
            GC.KeepAlive(this);
        }

        internal unsafe void ClearParent(IntPtr id)
        {
            NativeMethods.SetObjectParent((CTFObject*)this.HandleForSet, id.ToInt32(), IntPtr.Zero);
            GC.KeepAlive(this);
        }

        internal unsafe SelroLia.Model.Model3D.Geometry.Geometry GetParentGeometry(IntPtr id)
        {
            Host.GeometryLink link;
            if (!NativeMethods.GetObjectParentGeometry((CTFObject*)this.HandleForGet, id.ToInt32(), out link))
                return null;
            return SelroLia.Model.Model3D.Geometry.Geometry.Create(FromHandle(link.Object) as Object3D, link.Type, link.Method);
        }

        internal unsafe void SetParentGeometry(IntPtr id, SelroLia.Model.Model3D.Geometry.Geometry geometry, IntPtr type)
        {
            if (geometry == null)
            {
                ClearParentGeometry(id);
                return;
            }
            Host.GeometryLink link = new Host.GeometryLink { Object = geometry.Reference == null ? IntPtr.Zero : geometry.Reference.HandleForGet, Type = geometry.Type, Method = geometry.Method };
            NativeMethods.SetObjectParentGeometry((CTFObject*)this.HandleForSet, id.ToInt32(), link);
            GC.KeepAlive(this);
        }

        internal unsafe void ClearParentGeometry(IntPtr id)
        {
            NativeMethods.ClearObjectParentGeometry((CTFObject*)this.HandleForSet, id.ToInt32());
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The face whose topological reference is linked under the id, or null.
        /// </summary>
        internal ModelTopol GetParentTopol(IntPtr id)
        {
            TopolReference reference = GetParent(id) as TopolReference;
            return reference == null ? null : new ModelFace(reference, IntPtr.Zero);
        }
    }

    public partial class Parameter
    {
        /// <summary>
        /// The variable index in the short form the native parameters keep.
        /// </summary>
        internal short VarIndexShort
        {
            get { return (short)VarIndex; }
        }
    }
}

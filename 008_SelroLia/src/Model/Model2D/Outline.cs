/*
 * Wraps a native two-dimensional outline, an IMAGE pointer, for managed code. Create picks a
 * wrapper subclass from the native image type, while the Document constructor goes the other way
 * and stamps the native object with the subclass's SubType. Getters turn the handle into a native
 * pointer, query rep or NativeAPI, wrap the result in managed objects such as ObjectGeometry or
 * Parameter, and call GC.KeepAlive so the wrapper outlives the native call.
 */
using System;
using System.Runtime.InteropServices;

using SelroLia.Drawing;

namespace SelroLia.Model.Model2D
{
	    /// <summary>
        /// Контур
        /// </summary>
        /// <remarks>
        /// Объекты <see cref="Outline"/> создаются на уровне <see cref="Model2D.Page"/> страницы и являются двухмерными. 
        /// </remarks>
        public class Outline : Object2D, IModelObjectWithLayer
        {
            /// <summary>
            /// Forwards the container flag to Object2D; the one-argument form passes false and is
            /// the one Create uses.
            /// </summary>
            internal Outline(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAddToContainer) : base(Handle, fAddToContainer) { }

            internal Outline(IntPtr Handle) : base(Handle, false) { }

            /// <summary>
            /// Makes a new native outline in the document.
            /// </summary>
            internal unsafe Outline(Document document) : base(document) { NativeAPI.set_image_type((IMAGE*)(void*)HandleForGet, (IMAGE_TYPE)SubType); }

            /// <summary>
            /// Picks the managed wrapper class from the native outline kind; a null handle yields null.
            /// </summary>
            internal static unsafe Outline Create(IntPtr Handle)
            {
                IMAGE* image = (IMAGE*)(void*)Handle;
                // The null check comes before any native read, so get_image_type never receives a
                // null pointer.
                if (null == image)
                    return null;

                // Each listed native kind maps to its own wrapper; for example, IMAGE_TYPE.Circle
                // gives a CircleOutline. Every wrapper here is built with fAddToContainer false.
                switch (NativeAPI.get_image_type(image))
                {
                    case IMAGE_TYPE.Construction: return new ConstructionOutline(Handle);
                    case IMAGE_TYPE.Circle: return new CircleOutline(Handle);
                    case IMAGE_TYPE.TwoPointCircle: return new TwoPointCircleOutline(Handle);
                    case IMAGE_TYPE.TwoPointArc: return new TwoPointArcOutline(Handle);
                    case IMAGE_TYPE.ThreePointArc: return new ThreePointArcOutline(Handle);
                    case IMAGE_TYPE.Axis: return new AxisOutline(Handle);
                    case IMAGE_TYPE.CenterAxis: return new CenterAxisOutline(Handle);
                    case IMAGE_TYPE.CircleToCircleAxis: return new CircleToCircleAxisOutline(Handle);
                    case IMAGE_TYPE.Copy: return new CopyOutline(Handle);
                    case IMAGE_TYPE.Fragment: return new FragmentOutline(Handle);
                    case IMAGE_TYPE.Ellipse: return new EllipseOutline(Handle);
                    case IMAGE_TYPE.EllipseArc: return new EllipseArcOutline(Handle);
                    case IMAGE_TYPE.TwoPointEllipse: return new TwoPointEllipseOutline(Handle);
                    case IMAGE_TYPE.Segment: return new SegmentOutline(Handle);
                    case IMAGE_TYPE.Polyline: return new PolylineOutline(Handle);
                }
                // Any kind not listed falls back to the plain Outline, whose SubType reports
                // Undefined.
                return new Outline(Handle);
            }


            /// <summary>
            /// Тип группы объекта
            /// </summary>
            /// <value>Тип группы объекта</value>
            public override ObjectType GroupType 
            {
                get 
                {
                    return ObjectType.Outline;
                }
            }


            /// <summary>
            /// Вид контура
            /// </summary>
            public virtual OutlineType SubType 
            {
                // The Document constructor reads this during construction; being virtual, it
                // already returns the subclass override there. The cast to IMAGE_TYPE is by
                // numeric value, so OutlineType values must line up with IMAGE_TYPE.
                get 
                {
                    return OutlineType.Undefined;
                }
            }


            /// <summary>
            /// Тип контура
            /// </summary>
            public virtual unsafe ObjectGeometryType GeometryType 
            {
                get 
                {
                    void* ptr = (void*)HandleForGet;

                    // The checks run in a fixed order: Line, Circle, CircleArc, Ellipse,
                    // EllipseArc. The first one that holds decides, and the handle is re-read
                    // before each test.
                    if (rep.IsLine((IMAGE*)ptr))
                    {
                        GC.KeepAlive(this);

                        return ObjectGeometryType.Line;
                    }

                    ptr = (void*)HandleForGet;

                    if (rep.IsCircle((IMAGE*)ptr))
                    {
                        GC.KeepAlive(this);

                        return ObjectGeometryType.Circle;
                    }

                    ptr = (void*)HandleForGet;

                    if (rep.IsCircleArc((IMAGE*)ptr))
                    {
                        GC.KeepAlive(this);

                        return ObjectGeometryType.CircleArc;
                    }

                    ptr = (void*)HandleForGet;

                    if (rep.IsEllipse((IMAGE*)ptr))
                    {
                        GC.KeepAlive(this);

                        return ObjectGeometryType.Ellipse;
                    }

                    ptr = (void*)HandleForGet;

                    if (rep.IsEllipseArc((IMAGE*)ptr))
                    {
                        GC.KeepAlive(this);

                        return ObjectGeometryType.EllipseArc;
                    }

                    GC.KeepAlive(this);

                    // Reached when none of the five tests accepts the outline.
                    return ObjectGeometryType.Polyline;
                }
            }


            /// <summary>
            /// Геометрия контура
            /// </summary>
            public virtual unsafe ObjectGeometry Geometry 
            {
                get 
                {
                    void* ptr = (void*)HandleForGet;

                    CImageGeometry *geometry = rep.GetGeometry((IMAGE*)ptr);

                    // Without native geometry the result is null; otherwise ObjectGeometry.Create
                    // builds the managed object from the native one.
                    if (geometry != null)
                    {
                        ObjectGeometry Result = ObjectGeometry.Create(geometry);

                        GC.KeepAlive(this);

                        return Result;
                    }
                    else
                    {
                        GC.KeepAlive(this);

                        return null;
                    }
                }
            }


            /// <summary>
            /// Страница чертежа, в которую входит объект
            /// </summary>
            public override Page Page 
            {
                get 
                {
                    // Only forwards to the base.
                    return base.Page;
                }
            }


            /// <summary>
            /// Объект параметра ЛИНИИ контура
            /// </summary>
            public unsafe Parameter Level 
            {
                get 
                {
                    void* ptr = (void*)HandleForGet;

                    ARROW_DASH_STYLE *pRes = rep.GetLevel((IMAGE*)ptr);

                    // When rep.GetLevel gives no style, null is returned.
                    if (pRes == null)
                        return null;

                    // The handle is read as a CTFObject for its library, and the style as a
                    // BASIC_STYLE for its value and variable index; the Parameter combines all
                    // three.
                    Parameter Result = new Parameter(rep.GetTfLibrary((CTFObject*)ptr), rep.GetValue((BASIC_STYLE*)pRes), rep.GetVarIndex((BASIC_STYLE*)pRes));

                    GC.KeepAlive(this);

                    return Result;
                }
            }


            /// <summary>
            /// KeepAlive runs before the return, so the caller must keep this Outline referenced
            /// while it uses the pointer.
            /// </summary>
            internal unsafe IMAGE* repGet
            {
                get
                {
                    void* ptr = (void*)HandleForGet;

                    GC.KeepAlive(this);

                    return (IMAGE*)ptr;
                }
            }


            /// <summary>
            /// As repGet, but obtained through HandleForSet for code that modifies the outline.
            /// </summary>
            internal unsafe IMAGE* repSet
            {
                get 
                {
                    void* ptr = (void*)HandleForSet;

                    GC.KeepAlive(this);

                    return (IMAGE*)ptr;
                }
            }
        }
}

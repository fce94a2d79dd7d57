/*
 * Describes a geometry of a 3D object as a triple of owning object, type code and method, and
 * keeps lists of such triples in an object's geometry links. Each subclass fixes its type code in
 * the base constructor call, while ModelSurface and ModelCurve take the code from the caller.
 * GeometryArray reads its link list from the host on every access and turns each GeometryLink back
 * into a geometry through ModelObject.FromHandle. It writes through the object's set handle and,
 * after each change, calls the matching callback if one is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SelroLia.Model.Model3D.Geometry
{
	public abstract partial class Geometry
	{
		private Object3D m_pObject;

		/// <summary>
		/// A geometry of an object: its subtype (point, axis, plane, ...) and the method that takes it
		/// from the object.
		/// </summary>
		internal Geometry(Object3D pObject, IntPtr Type, IntPtr Method)
		{
			m_pObject = pObject;
			m_Type = Type;
			m_Method = Method;
			m_bOnlyReference = false;
		}

		/// <summary>
		/// The geometry is valid while its object exists.
		/// </summary>
		public bool Valid => m_pObject != null && !m_pObject.IsDetached();
	}

	public class ModelDirection : Geometry
	{
		/// <summary>
		/// Type codes are fixed per class: 1 here, then 2, 3, 4, 5, 7, 8, 9 and 14 below; 6 is used
		/// by ModelFace and is the code the array indexer checks.
		/// </summary>
		internal ModelDirection(Object3D pObject, IntPtr Method) : base(pObject, (IntPtr)1, Method) { }
		internal ModelDirection(ModelTopol pTopol, IntPtr Method) : base(pTopol, (IntPtr)1, Method) { }
	}

	public class ModelAxis : Geometry
	{
		internal ModelAxis(Object3D pObject, IntPtr Method) : base(pObject, (IntPtr)2, Method) { }
		internal ModelAxis(ModelTopol pTopol, IntPtr Method) : base(pTopol, (IntPtr)2, Method) { }
	}

	public class ModelPlane : Geometry
	{
		internal ModelPlane(Object3D pObject, IntPtr Method) : base(pObject, (IntPtr)3, Method) { }
		internal ModelPlane(ModelTopol pTopol, IntPtr Method) : base(pTopol, (IntPtr)3, Method) { }
	}

	public class ModelPoint3D : Geometry
	{
		internal ModelPoint3D(Object3D pObject, IntPtr Method) : base(pObject, (IntPtr)4, Method) { }
		internal ModelPoint3D(ModelTopol pTopol, IntPtr Method) : base(pTopol, (IntPtr)4, Method) { }
	}

	public class ModelContour : Geometry
	{
		internal ModelContour(Object3D pObject, IntPtr Method) : base(pObject, (IntPtr)5, Method) { }
	}

	public class ModelWire : Geometry
	{
		internal ModelWire(Object3D pObject, IntPtr Method) : base(pObject, (IntPtr)7, Method) { }
	}

	public class ModelSheet : Geometry
	{
		internal ModelSheet(Object3D pObject, IntPtr Method) : base(pObject, (IntPtr)8, Method) { }
	}

	public class ModelSolid : Geometry
	{
		internal ModelSolid(Object3D pObject, IntPtr Method) : base(pObject, (IntPtr)9, Method) { }
	}

	public class ModelSurface : Geometry
	{
		internal ModelSurface(Object3D pObject, IntPtr Type, IntPtr Method) : base(pObject, Type, Method) { }
		internal ModelSurface(ModelTopol pTopol, IntPtr Type, IntPtr Method) : base(pTopol, Type, Method) { }

		/// <summary>
		/// The factories pass the caller's type code through unchanged.
		/// </summary>
		static internal Geometry Create(Object3D pObject, IntPtr Type, IntPtr Method) { return new ModelSurface(pObject, Type, Method); }
		static internal Geometry Create(ModelTopol pTopol, IntPtr Type, IntPtr Method) { return new ModelSurface(pTopol, Type, Method); }
	}

	public class ModelCurve : Geometry
	{
		internal ModelCurve(Object3D pObject, IntPtr Type, IntPtr Method) : base(pObject, Type, Method) { }
		internal ModelCurve(ModelTopol pTopol, IntPtr Type, IntPtr Method) : base(pTopol, Type, Method) { }

		static internal Geometry Create(Object3D pObject, IntPtr Type, IntPtr Method) { return new ModelCurve(pObject, Type, Method); }
		static internal Geometry Create(ModelTopol pTopol, IntPtr Type, IntPtr Method) { return new ModelCurve(pTopol, Type, Method); }
	}

	public class ModelBox : Geometry
	{
		internal ModelBox(Object3D pObject, IntPtr Method) : base(pObject, (IntPtr)14, Method) { }
		internal ModelBox(ModelTopol pTopol, IntPtr Method) : base(pTopol, (IntPtr)14, Method) { }
	}

	/// <summary>
	/// A topological item (face, edge, loop, vertex) of an object's body.
	/// </summary>
	public class ModelTopol : Geometry
	{
		internal ModelTopol(Object3D pObject, IntPtr Type, IntPtr Method) : base(pObject, Type, Method) { }
	}

	/// <summary>
	/// The native object that stands for a topological item.
	/// </summary>
	public class TopolReference : Object3D
	{
		internal TopolReference(IntPtr Handle) : base(Handle, false) { }
	}

	public class ModelFace : ModelTopol
	{
		internal ModelFace(Object3D pObject, IntPtr Method) : base(pObject, (IntPtr)6, Method) { }

		/// <summary>
		/// Hides the base Reference with a cast, so it is null when the owner is not a
		/// TopolReference.
		/// </summary>
		public new TopolReference Reference => base.Reference as TopolReference;
	}

	public class TopolContour : ModelContour
	{
		/// <summary>
		/// Built on the topological item's Reference object, so it goes through the Object3D
		/// constructor of ModelContour with its fixed code 5.
		/// </summary>
		internal TopolContour(ModelTopol pTopol, IntPtr Method) : base(pTopol.Reference, Method) { }
	}

	public class TopolWire : ModelWire
	{
		internal TopolWire(ModelTopol pTopol, IntPtr Method) : base(pTopol.Reference, Method) { }
	}

	public class TopolSheet : ModelSheet
	{
		internal TopolSheet(ModelTopol pTopol, IntPtr Method) : base(pTopol.Reference, Method) { }
	}

	public class TopolSolid : ModelSolid
	{
		internal TopolSolid(ModelTopol pTopol, IntPtr Method) : base(pTopol.Reference, Method) { }
	}

	/// <summary>
	/// A point given by its coordinates.
	/// </summary>
	public class Point3D
	{
		public Point3D(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public double X { get; }
		public double Y { get; }
		public double Z { get; }
	}

	public class BasePoint3D : Point3D
	{
		public BasePoint3D(double x, double y, double z) : base(x, y, z) { }
	}

	public class BaseAxis
	{
	}

	public abstract class BaseTopol
	{
	}

	public class Topol : BaseTopol
	{
	}

	/// <summary>
	/// An array of geometries kept in one link of an object; each change is reported to the owner.
	/// </summary>
	unsafe public class GeometryArray<T> : IEnumerable<T> where T : Geometry
	{
		private readonly Object3D m_pObject;
		private readonly int m_nLink;

		/// <summary>
		/// Optional callbacks that run after the matching change to the host list; an unset one is
		/// skipped.
		/// </summary>
		internal Action m_TopolArrayAfterDeleteAll;
		internal Action<int> m_TopolArrayAfterDelete;
		internal Action<int, T> m_TopolArrayAfterSet;
		internal Action<int, T> m_TopolArrayAfterInsert;
		internal Action<T> m_TopolArrayAfterAdd;

		internal GeometryArray(Object3D pObject, IntPtr link)
		{
			m_pObject = pObject;
			// IntPtr.ToInt32 throws OverflowException in a 64-bit process when the value does not
			// fit an int.
			m_nLink = link.ToInt32();
		}

		/// <summary>
		/// Fetched afresh from the host on every use, through the read handle.
		/// </summary>
		private List<Host.GeometryLink> Links => NativeMethods.GetGeometryLinks((CTFObject*)m_pObject.HandleForGet, m_nLink);

		/// <summary>
		/// The same list fetched through the write handle and used by the mutating members.
		/// </summary>
		private List<Host.GeometryLink> LinksForSet => NativeMethods.GetGeometryLinks((CTFObject*)m_pObject.HandleForSet, m_nLink);

		public int Count => Links.Count;

		public T this[int index]
		{
			get
			{
				// An index outside 0 to Count - 1 throws from the list indexer.
				Host.GeometryLink link = Links[index];
				// A handle whose object is not an Object3D gives a null owner.
				Object3D pObject = ModelObject.FromHandle(link.Object) as Object3D;
				// Type code 6 is built as a ModelFace and every other code through
				// Geometry.Create; if the result is not a T, the as cast gives null. Example: in a
				// FacesArray a link with type 6 comes back as a ModelFace.
				return (link.Type.ToInt32() == 6 ? new ModelFace(pObject, link.Method) : Geometry.Create(pObject, link.Type, link.Method)) as T;
			}
			set
			{
				LinksForSet[index] = Link(value);
				// The callback fires only after the host list has been changed.
				m_TopolArrayAfterSet?.Invoke(index, value);
			}
		}

		public void Add(T item)
		{
			LinksForSet.Add(Link(item));
			m_TopolArrayAfterAdd?.Invoke(item);
		}

		public void Insert(int index, T item)
		{
			// The index may range from 0 to Count; Count appends.
			LinksForSet.Insert(index, Link(item));
			m_TopolArrayAfterInsert?.Invoke(index, item);
		}

		public void Delete(int index)
		{
			LinksForSet.RemoveAt(index);
			m_TopolArrayAfterDelete?.Invoke(index);
		}

		public void DeleteAll()
		{
			LinksForSet.Clear();
			m_TopolArrayAfterDeleteAll?.Invoke();
		}

		private static Host.GeometryLink Link(T item)
		{
			// A geometry without a Reference is stored with a zero object handle.
			return new Host.GeometryLink { Object = item.Reference == null ? IntPtr.Zero : item.Reference.HandleForGet, Type = item.Type, Method = item.Method };
		}

		public IEnumerator<T> GetEnumerator()
		{
			// Count is read again at each step, so the walk follows changes made while
			// enumerating, and each item is rebuilt through the indexer.
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public class SheetsArray : GeometryArray<ModelSheet>
	{
		internal SheetsArray(Object3D pObject, IntPtr link) : base(pObject, link) { }
	}

	public class WiresArray : GeometryArray<ModelWire>
	{
		internal WiresArray(Object3D pObject, IntPtr link) : base(pObject, link) { }
	}

	public class ContoursArray : GeometryArray<ModelContour>
	{
		internal ContoursArray(Object3D pObject, IntPtr link) : base(pObject, link) { }
	}
}

namespace SelroLia.Model.Model3D
{
	using System;
	using SelroLia.Model.Model3D.Geometry;

	/// <summary>
	/// TopolArray and its three subclasses all hold ModelTopol items and differ only in their
	/// names.
	/// </summary>
	public class TopolArray : GeometryArray<ModelTopol>
	{
		internal TopolArray(Object3D pObject, IntPtr link) : base(pObject, link) { }
	}

	public class FacesArray : TopolArray
	{
		internal FacesArray(Object3D pObject, IntPtr link) : base(pObject, link) { }
	}

	public class EdgesArray : TopolArray
	{
		internal EdgesArray(Object3D pObject, IntPtr link) : base(pObject, link) { }
	}

	public class LoopsArray : TopolArray
	{
		internal LoopsArray(Object3D pObject, IntPtr link) : base(pObject, link) { }
	}
}

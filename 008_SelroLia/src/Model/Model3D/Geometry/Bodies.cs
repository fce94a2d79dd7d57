/*
 * Holds the managed wrappers that tie collections of a body's faces, loops, edges and vertices to
 * their body, an object's bodies to the object, and a material to its native handle. Each
 * topological collection keeps a back reference to its body, and Dispose drops it. The Model
 * variants and the plain variants differ only in taking a ModelBody or a Body.
 */
using System;
using System.Collections.Generic;

namespace SelroLia.Model.Model3D.Geometry
{
	/// <summary>
	/// Base of the collections of a body's topological items.
	/// </summary>
	public abstract class BaseTopolCollection : IDisposable
	{
		private BaseBody m_pBody;

		internal BaseTopolCollection(BaseBody body)
		{
			m_pBody = body;
		}

		public BaseBody Body => m_pBody;

		public void Dispose()
		{
			// Only the reference is dropped: Body returns null afterwards, and further Dispose
			// calls change nothing.
			m_pBody = null;
		}
	}

	public abstract class BaseFaces : BaseTopolCollection { internal BaseFaces(BaseBody body) : base(body) { } }
	public abstract class BaseLoops : BaseTopolCollection { internal BaseLoops(BaseBody body) : base(body) { } }
	public abstract class BaseEdges : BaseTopolCollection { internal BaseEdges(BaseBody body) : base(body) { } }
	public abstract class BaseVertices : BaseTopolCollection { internal BaseVertices(BaseBody body) : base(body) { } }

	/// <summary>
	/// These accept only a ModelBody, and the four plain classes below accept only a Body, so the
	/// compiler keeps the two kinds apart.
	/// </summary>
	public class ModelFaces : BaseFaces { internal ModelFaces(ModelBody body) : base(body) { } }
	public class ModelLoops : BaseLoops { internal ModelLoops(ModelBody body) : base(body) { } }
	public class ModelEdges : BaseEdges { internal ModelEdges(ModelBody body) : base(body) { } }
	public class ModelVertices : BaseVertices { internal ModelVertices(ModelBody body) : base(body) { } }

	public class Faces : BaseFaces { internal Faces(Body body) : base(body) { } }
	public class Loops : BaseLoops { internal Loops(Body body) : base(body) { } }
	public class Edges : BaseEdges { internal Edges(Body body) : base(body) { } }
	public class Vertices : BaseVertices { internal Vertices(Body body) : base(body) { } }

	/// <summary>
	/// The bodies of an object.
	/// </summary>
	public class ModelBodies
	{
		private readonly Object3D m_pObject;

		internal ModelBodies(Object3D pObject)
		{
			m_pObject = pObject;
		}

		public Object3D Reference => m_pObject;
	}

	/// <summary>
	/// The material of a body, as the native material version it wraps.
	/// </summary>
	public class MaterialParameters
	{
		private readonly IntPtr m_Handle;

		internal MaterialParameters(IntPtr handle)
		{
			m_Handle = handle;
		}
	}
}

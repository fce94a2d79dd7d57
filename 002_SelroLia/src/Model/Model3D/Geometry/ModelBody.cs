/*
 * Managed wrappers for 3D bodies and related results. MassProperty copies scalar and vector values
 * out of a native record. BaseBody holds integer kernel body handles and the shared disposal path.
 * ModelBody and Body are two concrete bodies that build their face, loop, edge and vertex
 * collections on demand. Geometry maps a numeric subtype to a concrete geometry class. Disposal
 * runs down the hierarchy: a derived Dispose clears its own state in a try, then calls the base
 * Dispose in the finally. On the finalizer path, the derived class flushes _pkBody through
 * AsyncFlush, and BaseBody.Free then flushes whichever handles are still non-zero.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using SelroLia.Model.Model3D;


using SelroLia.Model.Model3D.Geometry;
using SelroLia.XmlDB;
using SelroLia.XmlDB.CheckModel;
using SelroLia.Model;


namespace SelroLia.Model.Model3D.Geometry
{
	/// <summary>
	/// A snapshot of a native mass-property record. Every value is read once in the constructor, so
	/// later changes to the native record are not reflected here.
	/// </summary>
	public class MassProperty
	{
		#region Properties
		public double Mass{
			get{
				return _mass;
			}
		}

		public double Volume{
			get{
				return _volume;
			}
		}

		public double Area{
			get{
				return _area;
			}
		}

		/// <summary>
		/// This property is named GC, which hides System.GC inside the class. That is why the
		/// constructor has to write System.GC.KeepAlive in full.
		/// </summary>
		public Point3D GC{
			get{
				return _gc;
			}
		}

		public Point3D FirstMoment{
			get{
				return _firstMoment;
			}
		}

		public Point3D OffDiagonal{
			get{
				return _offDiag;
			}
		}
		#endregion
		#region Ctor
		/// <summary>
		/// Each vector is copied component by component with op_Index_1 at indices 0, 1 and 2,
		/// which become the three coordinates of a new Point3D. The native vectors are not kept
		/// after the constructor returns.
		/// </summary>
		unsafe internal MassProperty( TF_mass_property *props )
		{
			this._global		= TF_mass_property_Lib.is_global(props);
			this._mass			= TF_mass_property_Lib.get_mass(props);
			this._volume		= TF_mass_property_Lib.get_volume(props);
			this._area			= TF_mass_property_Lib.get_area(props);
			TFM.SSE.Vector3d *gc	= TF_mass_property_Lib.get_gc(props);
			TFM.SSE.Vector3d *fm	= TF_mass_property_Lib.get_first_moment(props);
			TFM.SSE.Vector3d *diag	= TF_mass_property_Lib.get_off_diagonal(props);

			this._gc			= new Point3D(TFM.SSE.Vector3d_Lib.op_Index_1(gc, 0), TFM.SSE.Vector3d_Lib.op_Index_1(gc, 1), TFM.SSE.Vector3d_Lib.op_Index_1(gc, 2));
			this._firstMoment	= new Point3D(TFM.SSE.Vector3d_Lib.op_Index_1(fm, 0), TFM.SSE.Vector3d_Lib.op_Index_1(fm, 1), TFM.SSE.Vector3d_Lib.op_Index_1(fm, 2));
			this._offDiag		= new Point3D(TFM.SSE.Vector3d_Lib.op_Index_1(diag, 0), TFM.SSE.Vector3d_Lib.op_Index_1(diag, 1), TFM.SSE.Vector3d_Lib.op_Index_1(diag, 2));
			System.GC.KeepAlive(this);
		}
		#endregion
		#region Fields
		private double															_mass;
		private double															_volume;
		private double															_area;
		private Point3D															_gc;
		private Point3D															_firstMoment;
		private Point3D															_offDiag;
		private bool															_global;
		#endregion
	}

	public abstract partial class BaseBody : IDisposable
	{
		/// <summary>
		/// The kernel handle of the body, where 0 means none. Each release path tests for 0 before
		/// flushing and sets the field back to 0.
		/// </summary>
		private int _pkBody;
		/// <summary>
		/// A second handle that Free flushes and resets along with _pkBody. It also uses 0 for
		/// empty.
		/// </summary>
		private int _transfPkBodyCache;

		#region Properties
		abstract public BaseFaces Faces{
			get;
		}

		abstract public BaseLoops Loops{
			get;
		}

		abstract public BaseEdges Edges{
			get;
		}

		abstract public BaseVertices Vertices{
			get;
		}
		#endregion
		#region Ctor
		internal BaseBody()
		{
			_pkBody				= 0;
			_transfPkBodyCache	= 0;
		}

		/// <summary>
		/// Release on the finalizer path. It flushes the cached handle first, then the body handle,
		/// and zeroes each one, so a repeated call flushes nothing.
		/// </summary>
		private void Free()
		{
			int pkTransfBody = _transfPkBodyCache;
			if( pkTransfBody != 0 ) {
				__Interop.SelroLia.Kernel_Lib.AsyncFlush( pkTransfBody );
				_transfPkBodyCache = 0;
			}

			int pkBody = _pkBody;
			if( pkBody != 0 ) {
				__Interop.SelroLia.Kernel_Lib.AsyncFlush( pkBody );
				_pkBody = 0;
			}
		}

		/// <summary>
		/// Zeroes _pkBody before the flush, so a later Free or AsyncFlush sees 0 and does not flush
		/// the same handle again. _transfPkBodyCache is left as it is.
		/// </summary>
		internal void AsyncFlush()
		{
			int pkBody = _pkBody;
			if( pkBody != 0 ) {
				_pkBody = 0;
				__Interop.SelroLia.Kernel_Lib.AsyncFlush( pkBody );
			}
		}

		/// <summary>
		/// Hands a handle to the caller. If GetNativeHandle returns the stored _pkBody, that handle
		/// is given up and the field cleared, so disposal will not flush it. Otherwise the kernel
		/// detaches the current handle and its result is returned. Example: with _pkBody at 42 and
		/// GetNativeHandle returning 42, the method returns 42 and leaves _pkBody at 0.
		/// </summary>
		protected int Detach()
		{
			int pkBody = GetNativeHandle();
			if( pkBody == _pkBody ) {
				_pkBody = 0;
				return pkBody;
			}
			else {
				int res = __Interop.Global.TFGDetachBody( pkBody );
				GC.KeepAlive( this );
				return res;
			}
		}
		#endregion
		#region Methods
		abstract internal unsafe SelScnObj *GetNativeOwner();
		abstract internal unsafe GeometricBody* GetNativeBody();

		/// <summary>
		/// Reads go through GetNativeHandle, but the protected setter writes _pkBody directly, so a
		/// read can return a different value from the last one set.
		/// </summary>
		public int BodyHandle
		{
			get{
				return GetNativeHandle();
			}
			protected set{ _pkBody = value; }
		}

		/// <summary>
		/// Flags for the conversion. Each flag defaults to false until it is set.
		/// </summary>
		public class ConvertToRGKOptions{
			public bool Identifiers { [return: MarshalAs( UnmanagedType.I1 )] get{ return _identifiers; } [param: MarshalAs( UnmanagedType.I1 )] set{ _identifiers = value; } }
			public bool DeleteRedundant { [return: MarshalAs( UnmanagedType.I1 )] get{ return _deleteRedundant; } [param: MarshalAs( UnmanagedType.I1 )] set{ _deleteRedundant = value; } }
			public bool SplitPeriodicFaces { [return: MarshalAs( UnmanagedType.I1 )] get{ return _splitPeriodicFaces; } [param: MarshalAs( UnmanagedType.I1 )] set{ _splitPeriodicFaces = value; } }
			public bool Copy { [return: MarshalAs( UnmanagedType.I1 )] get{ return _copy; } [param: MarshalAs( UnmanagedType.I1 )] set{ _copy = value; } }
			public bool Coedges { [return: MarshalAs( UnmanagedType.I1 )] get{ return _coedges; } [param: MarshalAs( UnmanagedType.I1 )] set{ _coedges = value; } }
			public bool DeleteIdIfSplit { [return: MarshalAs( UnmanagedType.I1 )] get{ return _deleteIdIfSplit; } [param: MarshalAs( UnmanagedType.I1 )] set{ _deleteIdIfSplit = value; } }
			private bool _identifiers;
			private bool _deleteRedundant;
			private bool _splitPeriodicFaces;
			private bool _copy;
			private bool _coedges;
			private bool _deleteIdIfSplit;
		}

		public class ConvertToRGKResult{
			private IntPtr _body;
			private int _errorCode;

			internal ConvertToRGKResult( IntPtr body, int errorCode ){
				_body = body;
				_errorCode = errorCode;
			}
			/// <summary>
			/// An untyped native pointer returned together with ErrorCode.
			/// </summary>
			public IntPtr RGKBody { get{ return _body; } }
			public int ErrorCode { get{ return _errorCode; } }
		}

		/// <summary>
		/// A convenience overload that turns on Identifiers and SplitPeriodicFaces, turns off every
		/// other option, and forwards to the three-argument ConvertToRGK.
		/// </summary>
		public ConvertToRGKResult ConvertToRGK( Document document, IntPtr rgkSession )
		{
			return ConvertToRGK( document, rgkSession, new ConvertToRGKOptions{
				Identifiers = true,
				DeleteRedundant = false,
				SplitPeriodicFaces = true,
				Copy = false,
				Coedges = false,
				DeleteIdIfSplit = false
			} );
		}

		public class CheckResult{
			private int _state;
			private Point3D _position;

			public int State { get{ return _state; } }
			public Point3D Position { get{ return _position; } }
			/// <summary>
			/// Reads 0 when no description exists for State, and otherwise the description's icon
			/// id.
			/// </summary>
			unsafe public int StateIconId { get{
				var desc = GetErrorDescription();
				return desc == null ? 0 : desc->_IconID;
			} }

			#region Ctor
			internal CheckResult( int state, Point3D position )
			{
				_state = state;
				_position = position;
			}
			#endregion
			#region Methods
			/// <summary>
			/// Looks up the description for _state in the shared ModelErrorDescriptions instance.
			/// The returned pointer can be null, which StateIconId checks for.
			/// </summary>
			unsafe internal SelroLia.XmlDB.CheckModel.ModelErrorDescriptions.ErrorDescription* GetErrorDescription()
			{
				var descrs = SelroLia.XmlDB.CheckModel.ModelErrorDescriptions.getInstance();
				var state = _state;
				var res = SelroLia.XmlDB.CheckModel.ModelErrorDescriptions_Lib.getErrorDescription( descrs, state );
				GC.KeepAlive( this );
				return res;
			}
			#endregion
		}

		public class CheckBodyResults
		{
			private BaseBody _body;
			private ICollection<CheckResult> _results;

			public BaseBody Body{
				get{
					return _body;
				}
			}
			public ICollection<CheckResult> Results{
				get{
					return _results;
				}
			}

			internal CheckBodyResults( BaseBody body, ICollection<CheckResult> results ){
				_body = body;
				_results = results;
			}
		};

		/// <summary>
		/// Runs Check on each body and keeps only bodies that report at least one result. Null
		/// bodies, and bodies whose Check returns null or an empty collection, are skipped.
		/// Example: three bodies whose Check returns 0 items, 2 items and null give a single entry
		/// holding the second body. An empty input gives an empty list, and a null collection
		/// throws when the loop enumerates it.
		/// </summary>
		public static ICollection<CheckBodyResults> CheckBodies( ICollection<BaseBody> bodies )
		{
			List<CheckBodyResults> checkedBodies = new List<CheckBodyResults>();
			foreach( BaseBody body in bodies ){
				ICollection<CheckResult> result = body == null ? null : body.Check();
				if( result != null && result.Count > 0 ) {
					checkedBodies.Add( new CheckBodyResults( body, result ) );
				}
			}
			return checkedBodies;
		}
		#endregion
		/// <summary>
		/// The explicit path goes through Free2 and the finalizer path through Free. Derived
		/// overrides call this from a finally block after their own cleanup.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		virtual protected void Dispose( [MarshalAs( UnmanagedType.I1 )] bool A_0 )
		{
			if( A_0 )
				Free2();
			else
				Free();
		}
		public void Dispose()
		{
			Dispose( true );
			// Stops the finalizer from later running Dispose(false) and flushing handles a second
			// time.
			GC.SuppressFinalize( this );
		}
		~BaseBody()
		{
			Dispose( false );
		}

		#region enums
		/*! The type of body. */
		public enum BodyType{
			/// <summary>
			/// The body types number from 0 in declaration order.
			/// </summary>
			Minimum,	/*!< Null body. */
			Acorn,		/*!< Geometric point body. */
			Wire,		/*!< Acorn, wire edges and . */
			Sheet,		/*!< Set of sheets and wire edges and acorns. */
			Solid,		/*!< Set of solids, sheets, wire edges and acorns. */
			General		/*!< General body. */
		};

		/*! Type of enclosure. */
		public enum Enclosure{
			Inside,		/*!< inside the geometry. */
			Outside,	/*!< outside the geometry. */
			On,			/*!< on the boundary  of the geometry. */
			Undefined	/*!< indefinite */
		};

		/*! Status of the point on point creation geometry method (Object3dGeometry::createFromBaseBodyRangePoint). */
		public enum RangePointGeometryParameters{
			None,		/*!< body only. */
			OnCurve,	/*!< curve on the body. */
			OnSurface,	/*!< surface in the body. */
		};

		/*! Check type. */
		public enum TypeOfClash{
			None,			/*!< no intersection. */
			TargetInTool,	/*!< target in tool. */
			ToolInTarget,	/*!< tool in target. */
			Exists,			/*!< exist. */
			Abutment,		/*!< abutment. */
			/// <summary>
			/// Interfere is fixed at 7, so 5 and 6 have no name. The earlier members number 0 to 4.
			/// </summary>
			Interfere = 7,	/*!< interfere. */
		};

		/*! Checking type method. */
		public enum TypeOfClashing{
			TrueIntersect,	/*!< true intersection. */
			TrueAbutment,	/*!< true abutment. */
			Abutment,		/*!< abutment. */
			NoneIntersect,	/*!< no intersection. */
		};
		#endregion
	}

	/*! Check result (%ClashTopolResultItem or %ClashBodyResultItem). */
	public class BaseClashResultItem
	{
		/// <summary>
		/// The clash kind, set only in the constructor and exposed by Type.
		/// </summary>
		internal BaseBody.TypeOfClash type;

		#region Ctor
		internal BaseClashResultItem( BaseBody.TypeOfClash _type )
		{
			type = _type;
		}
		#endregion
		#region Properties
		public BaseBody.TypeOfClash Type{
			get{
				return type;
			}
		}
		#endregion
	}

	/*! Check result for topol (%BaseBody::ClashTopol). */
	public partial class ClashTopolResultItem : BaseClashResultItem
	{
		private BaseTopol target;
		private BaseTopol tool;

		#region Properties
		/// <summary>
		/// Obsolete accessor. The as-cast yields null whenever the stored topol is not a Topol,
		/// while TargetTopol returns it unchanged.
		/// </summary>
		[Obsolete( "This method is obsolete, value will not be returned and will be removed. Please use 'TargetTopol' method." )]
		public Topol Target{ get{
			return target as Topol;
		} }
		public BaseTopol TargetTopol{ get{
			return target;
		} }
		[Obsolete( "This method is obsolete, value will not be returned and will be removed. Please use 'ToolTopol' method." )]
		public Topol Tool{ get{
			return tool as Topol;
		} }
		public BaseTopol ToolTopol{ get{
			return tool;
		} }
		#endregion
	}

	/*! Check result for bodies (%BaseBody::ClashBody). */
	public partial class ClashBodyResultItem : BaseClashResultItem
	{
		private BaseBody target;
		private BaseBody tool;

		#region Properties
		public BaseBody Target{ get{ return target; } }
		public BaseBody Tool{ get{ return tool; } }
		#endregion
	}

	public partial class ModelBody : BaseBody, IDisposable
	{
		#region Properties
		/*! Material of body. */
		unsafe public MaterialParameters Material
		{
			// Returns null when there is no native body or it has no material. Otherwise it wraps
			// the native material pointer in a new MaterialParameters object on each read.
			get{
				global::VersionMaterial *version;
				{
					global::GeometricBody * geomBody = GetNativeBody();
					if( geomBody != null && ( version = __Interop.Global.getMaterial( geomBody ) ) != null ){
						GC.KeepAlive( this );
						System.IntPtr _nativeHandle = new IntPtr( version );
						return new MaterialParameters(_nativeHandle);
					}
				}
				GC.KeepAlive( this );
				return null;
			}
		}

		/// <summary>
		/// Each collection is created on first access and cached. The constructor and Free2 set it
		/// back to null.
		/// </summary>
		public override BaseFaces Faces
		{
			get{
				if( m_Faces == null ){
					m_Faces = new ModelFaces( this );
				}
				return m_Faces;
			}
		}

		public override BaseLoops Loops
		{
			get{
				if( m_Loops == null ){
					m_Loops = new ModelLoops( this );
				}
				return m_Loops;
			}
		}

		public override BaseEdges Edges
		{
			get{
				if( m_Edges == null ){
					m_Edges = new ModelEdges( this );
				}
				return m_Edges;
			}
		}

		public override BaseVertices Vertices
		{
			get{
				if( m_Vertices == null ){
					m_Vertices = new ModelVertices( this );
				}
				return m_Vertices;
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Возвращает коллекцию всех тел, содержащих тело, для которого вызывается этот метод.
		/// </summary>
		public ModelBodies Bodies
		{
			get{
				return m_Bodies;
			}
		}

		public int Index
		{
			get{
				return m_Index;
			}
		}

		private void Free()
		{
			AsyncFlush();
		}

		/// <summary>
		/// If a step throws before initialized is set, the finally runs the base explicit disposal,
		/// so the partly built object still releases what the base holds.
		/// </summary>
		internal ModelBody( int Index, ModelBodies bodySet )
		{
			bool initialized = false;
			try{
				m_Index = Index;
				m_Bodies = bodySet;
				m_Faces = null;
				m_Loops = null;
				m_Edges = null;
				m_Vertices = null;
				initialized = true;
			}
			finally{
				if( !initialized ){
					base.Dispose( true );
				}
			}
		}

		/// <summary>
		/// Only drops references: unlike Body.Free2, the collections are not disposed. m_Bodies is
		/// cleared as well, so GetNativeOwner cannot be used afterward.
		/// </summary>
		private void Free2()
		{
			m_Bodies = null;
			m_Faces = null;
			m_Loops = null;
			m_Edges = null;
			m_Vertices = null;
		}
		#endregion
		#region overrides
		internal override unsafe SelScnObj *GetNativeOwner()
		{
			// The owner is the read handle of the Object3D behind the containing body collection.
			// m_Bodies must not be null, which holds until Free2 runs.
			return ( SelScnObj* )( IntPtr )m_Bodies.Reference.HandleForGet;
		}
		#endregion
		#region IDisposable Members
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs( UnmanagedType.I1 )] bool A_0 )
		{
			if( A_0 ) {
				try {
					Free2();
				}
				finally {
					base.Dispose( true );
				}
			}
			else {
				try {
					Free();
				}
				finally {
					base.Dispose( false );
				}
			}
		}
		#endregion
		#region Fields
		private int											m_Index;
		private ModelFaces									m_Faces;
		private ModelLoops									m_Loops;
		private ModelEdges									m_Edges;
		private ModelVertices								m_Vertices;
		#endregion
	}

	/*! Class of model body. Class of body working with Parasolid body. */
	public partial class Body : BaseBody, IDisposable
	{
		#region Ctor
		/// <summary>
		/// Stores the given kernel handle in _pkBody through the BodyHandle setter. Disposal
		/// flushes that handle unless Detach or Actualize has cleared it first. The initialized
		/// flag works as in ModelBody.
		/// </summary>
		public Body( int body )
		{
			bool initialized = false;
			try{
				BodyHandle = body;
				m_Faces = null;
				m_Loops = null;
				m_Edges = null;
				m_Vertices = null;
				initialized = true;
			}
			finally{
				if( !initialized ){
					base.Dispose( true );
				}
			}
		}
		#endregion
		#region Properties
		/// <summary>
		/// Возвращает коллекцию граней, входящих в тело, для которого вызывается этот метод.
		/// </summary>
		public override BaseFaces Faces
		{
			// Built on first access and cached. Unlike ModelBody, Body uses the Faces, Loops,
			// Edges and Vertices classes, which Free2 disposes.
			get{
				if( m_Faces == null ){
					m_Faces = new Faces( this );
				}
				return m_Faces;
			}
		}

		/// <summary>
		/// Возвращает коллекцию контуров, входящих в тело, для которого вызывается этот метод.
		/// </summary>
		public override BaseLoops Loops
		{
			get{
				if( m_Loops == null ){
					m_Loops = new Loops( this );
				}
				return m_Loops;
			}
		}

		/// <summary>
		/// Возвращает коллекцию ребер, входящих в тело, для которого вызывается этот метод.
		/// </summary>
		public override BaseEdges Edges
		{
			get{
				if( m_Edges == null ){
					m_Edges = new Edges( this );
				}
				return m_Edges;
			}
		}

		/// <summary>
		/// Возвращает коллекцию вершин, входящих в тело, для которого вызывается этот метод.
		/// </summary>
		public override BaseVertices Vertices
		{
			get{
				if( m_Vertices == null ){
					m_Vertices = new Vertices( this );
				}
				return m_Vertices;
			}
		}
		#endregion

		#region Private Methods
		private void Free()
		{
			AsyncFlush();
		}

		/// <summary>
		/// Disposes each collection that was created and nulls its field. Collections that were
		/// never accessed are still null and are skipped.
		/// </summary>
		private void Free2()
		{
			if( m_Faces != null ) {
				this.m_Faces.Dispose();
				this.m_Faces = null;
			}
			if( m_Loops != null ) {
				this.m_Loops.Dispose();
				this.m_Loops = null;
			}
			if( m_Edges != null ) {
				this.m_Edges.Dispose();
				this.m_Edges = null;
			}
			if( m_Vertices != null ) {
				this.m_Vertices.Dispose();
				this.m_Vertices = null;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Body has no native owner or geometric body, so both accessors return null.
		/// </summary>
		internal unsafe override global::SelScnObj *GetNativeOwner()
		{
			return null;
		}

		internal override unsafe global::GeometricBody *GetNativeBody()
		{
			return null;
		}

		/// <summary>
		/// When Existence reports the body gone, the handle is set to 0 so disposal will not flush
		/// it. The cached collections are dropped in either case, without being disposed, and are
		/// rebuilt on next access.
		/// </summary>
		internal void Actualize()
		{
			if( !this.Existence ) {
				this.BodyHandle = 0;
			}
			m_Faces = null;
			m_Loops = null;
			m_Edges = null;
			m_Vertices = null;
		}
		#endregion

		#region IDisposable Members
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs( UnmanagedType.I1 )] bool A_0 )
		{
			// Same order as ModelBody: derived cleanup first, then the base disposal in the
			// finally, so the base runs even if Free2 or Free throws.
			if( A_0 ) {
				try {
					Free2();
				}
				finally {
					base.Dispose( true );
				}
			}
			else {
				try {
					Free();
				}
				finally {
					base.Dispose( false );
				}
			}
		}
		#endregion

		#region Fields
		private Faces						m_Faces;
		private Loops						m_Loops;
		private Edges						m_Edges;
		private Vertices					m_Vertices;
		#endregion
	}

	//! Отверстие представляет собой цилиндрическую или коническую грань или группу таких граней, вытянутых в направлении некоторой оси.
	public sealed class Hole
	{
		#region enums
		/*! Тип отверстия */
		public enum HoleTypeClass{
			None,		/*!< не отверстие */
			Cylindrical,/*!< цилинрическое отвестрие */
			Conical 	/*!< коническое отверстие */
		}
		#endregion
		#region Methods
		#region properties
		/// <summary>
		/// Read-only accessors over the fields below. The Hole type has no setters or constructor
		/// of its own.
		/// </summary>
		public HoleTypeClass HoleType{
			get{ return m_HoleType; }
			}
		public BaseAxis HoleAxis{
			get{ return m_HoleAxis; }
			}
		public Double Height{
			get{ return m_Height; }
			}
		public System.Collections.Generic.List<ModelFace> HoleFaces {
			get { return m_HoleFaces; }
		}
		public System.Collections.Generic.List<Double> Radiuses {
			get { return m_Radiuses; }
		}
		#endregion
		#endregion
		#region Fields
		private HoleTypeClass								m_HoleType;
		private BaseAxis											m_HoleAxis;
		private double											m_Height;
		private System.Collections.Generic.List<ModelFace>	m_HoleFaces;
		private System.Collections.Generic.List<double>		m_Radiuses;
		#endregion
	}

	public abstract partial class Geometry : IObjectGeometry, IDisposable
	{
		#region Constants
		/// <summary>
		/// The subtype numbers that both Create overloads switch on, compared against
		/// Type.ToInt32().
		/// </summary>
		private const int C3DD_ITEM_SUBTYPES_DIRECTION			= 1;
		private const int C3DD_ITEM_SUBTYPES_AXIS				= 2;
		private const int C3DD_ITEM_SUBTYPES_PLANE				= 3;
		private const int C3DD_ITEM_SUBTYPES_POINT				= 4;
		private const int C3DD_ITEM_SUBTYPES_CONTOUR			= 5;
		private const int C3DD_ITEM_SUBTYPES_FACE				= 6;
		private const int C3DD_ITEM_SUBTYPES_WIRE				= 7;
		private const int C3DD_ITEM_SUBTYPES_SHEET				= 8;
		private const int C3DD_ITEM_SUBTYPES_SOLID				= 9;
		private const int C3DD_ITEM_SUBTYPES_SURFACE			= 10;
		private const int C3DD_ITEM_SUBTYPES_CURVE				= 11;
		private const int C3DD_ITEM_SUBTYPES_CURVE_ON_SURFACE	= 12;
		private const int C3DD_ITEM_SUBTYPES_MINIMUM_DEGREE		= 13;
		private const int C3DD_ITEM_SUBTYPES_AXES_SYSTEM		= 14;
		#endregion

		#region IObjectGeometry Members

		/// <summary>
		/// True only when both the type and method values match and both geometries share the same
		/// non-null Object3D. Two geometries without an owner are never equal.
		/// </summary>
		[return: MarshalAs( UnmanagedType.I1 )]
		public virtual bool Equals(Geometry geometry)
		{
			if (geometry != null)
			{
				if (m_Type == geometry.m_Type && m_Method == geometry.m_Method)
				{
					Object3D pObject = m_pObject;
					if (pObject != null && pObject == geometry.m_pObject)
					{
						return true;
					}
				}
			}
			return false;
		}

		#endregion

		#region Ctor
		private void Free()
		{
		}

		/// <summary>
		/// Returns m_pObject whether or not it is null, so it always matches Owner.
		/// </summary>
		public Object3D Reference
		{
			get
			{
				Object3D pObject = m_pObject;
				if (pObject != null)
					return pObject;
				else
					return pObject;
			}
		}
		#endregion
		#region Properties
		public Object3D Owner
		{
			get
			{
				return m_pObject;
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Built from a topol: the owner is the topol's Object3D, and the geometry is marked as
		/// reference-only.
		/// </summary>
		internal Geometry( ModelTopol pTopol, IntPtr Type, IntPtr Method )
		{
			m_pObject = pTopol.Reference;
			m_Type = Type;
			m_Method = Method;
			m_bOnlyReference = true;
		}

		/// <summary>
		/// The default state has no owner, zero type and method values, and is not reference-only.
		/// </summary>
		internal Geometry()
		{
			m_pObject = null;
			m_Type = new IntPtr(0);
			m_Method = new IntPtr(0);
			m_bOnlyReference = false;
		}

		internal IntPtr Type
		{
			get
			{
				return m_Type;
			}
		}

		internal IntPtr Method
		{
			get
			{
				return m_Method;
			}
		}

		internal bool OnlyReference
		{
			[return: MarshalAs( UnmanagedType.I1 )]
			get{
				return m_bOnlyReference;
			}
			[param: MarshalAs( UnmanagedType.I1 )]
			set{
				m_bOnlyReference = value;
			}
		}

		/// <summary>
		/// Maps Type to a concrete class built for a topol. Face, curve-on-surface, minimum-degree
		/// and unknown subtypes leave the switch and return null. Surfaces and curves go to their
		/// own factories, which also receive Type. Example: Type 3 gives a ModelPlane, and Type 6
		/// gives null.
		/// </summary>
		static internal Geometry Create( ModelTopol pTopol, IntPtr Type, IntPtr Method )
		{
			switch( Type.ToInt32() ) {
				case C3DD_ITEM_SUBTYPES_DIRECTION:
					return new ModelDirection( pTopol, Method );
				case C3DD_ITEM_SUBTYPES_AXIS:
					return new ModelAxis( pTopol, Method );
				case C3DD_ITEM_SUBTYPES_PLANE:
					return new ModelPlane( pTopol, Method );
				case C3DD_ITEM_SUBTYPES_POINT:
					return new ModelPoint3D( pTopol, Method );
				case C3DD_ITEM_SUBTYPES_CONTOUR:
					return new TopolContour( pTopol, Method );
				case C3DD_ITEM_SUBTYPES_FACE:
					break;
				case C3DD_ITEM_SUBTYPES_WIRE:
					return new TopolWire( pTopol, Method );
				case C3DD_ITEM_SUBTYPES_SHEET:
					return new TopolSheet( pTopol, Method );
				case C3DD_ITEM_SUBTYPES_SOLID:
					return new TopolSolid( pTopol, Method );
				case C3DD_ITEM_SUBTYPES_SURFACE:
					return ModelSurface.Create( pTopol, Type, Method );
				case C3DD_ITEM_SUBTYPES_CURVE:
					return ModelCurve.Create( pTopol, Type, Method );
				case C3DD_ITEM_SUBTYPES_CURVE_ON_SURFACE:
					break;
				case C3DD_ITEM_SUBTYPES_MINIMUM_DEGREE:
					break;
				case C3DD_ITEM_SUBTYPES_AXES_SYSTEM:
					return new ModelBox( pTopol, Method );
			}
			return null;
		}

		/// <summary>
		/// The same mapping for an Object3D owner. Here contour, wire, sheet and solid map to the
		/// Model classes instead of the Topol ones, and the same four subtypes return null.
		/// </summary>
		static internal Geometry Create( Object3D pObject, IntPtr Type, IntPtr Method )
		{
			switch( Type.ToInt32() ) {
				case C3DD_ITEM_SUBTYPES_DIRECTION:
					return new ModelDirection( pObject, Method );
				case C3DD_ITEM_SUBTYPES_AXIS:
					return new ModelAxis( pObject, Method );
				case C3DD_ITEM_SUBTYPES_PLANE:
					return new ModelPlane( pObject, Method );
				case C3DD_ITEM_SUBTYPES_POINT:
					return new ModelPoint3D( pObject, Method );
				case C3DD_ITEM_SUBTYPES_CONTOUR:
					return new ModelContour( pObject, Method );
				case C3DD_ITEM_SUBTYPES_FACE:
					break;
				case C3DD_ITEM_SUBTYPES_WIRE:
					return new ModelWire( pObject, Method );
				case C3DD_ITEM_SUBTYPES_SHEET:
					return new ModelSheet( pObject, Method );
				case C3DD_ITEM_SUBTYPES_SOLID:
					return new ModelSolid( pObject, Method );
				case C3DD_ITEM_SUBTYPES_SURFACE:
					return ModelSurface.Create( pObject, Type, Method );
				case C3DD_ITEM_SUBTYPES_CURVE:
					return ModelCurve.Create( pObject, Type, Method );
				case C3DD_ITEM_SUBTYPES_CURVE_ON_SURFACE:
					break;
				case C3DD_ITEM_SUBTYPES_MINIMUM_DEGREE:
					break;
				case C3DD_ITEM_SUBTYPES_AXES_SYSTEM:
					return new ModelBox( pObject, Method );
			}
			return null;
		}

		internal void Check()
		{
			bool valid = this.Valid;
		}

		/// <summary>
		/// The base version reports false. Derived geometries may override it.
		/// </summary>
		[return: MarshalAs( UnmanagedType.I1 )]
		private protected virtual bool Update()
		{
			return false;
		}
		#endregion
		#region IDisposable Members

		/// <summary>
		/// Only the explicit path calls Free, which does nothing at this level.
		/// </summary>
		virtual protected void Dispose([MarshalAs(UnmanagedType.I1)] bool A_0)
		{
			if (A_0)
			{
				Free();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
		#region Fields
		/// <summary>
		/// m_Type holds the subtype number read by Create. m_Method holds the value passed on to
		/// the concrete constructors.
		/// </summary>
		private IntPtr												m_Type;
		private IntPtr												m_Method;
		private bool												m_bOnlyReference;
		#endregion
	}
}

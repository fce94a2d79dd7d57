/*
 * Owns a native facet scene pointer and a list of mesh ids created for it, and exposes the scene's
 * geometry as MeshInfo objects built on first use. Free deletes the scene through interop, then
 * deletes each listed mesh through the global mesh manager. It nulls both fields, so a repeated
 * call does nothing. Dispose(true) and the finalizer both end in Free, because Free2 simply calls
 * it. A MeshInfo keeps only its scene and a geometry id, and resolves its native body on every
 * request, so it needs a live scene. Vector, BoundBox and Triangle are plain value types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Model3D
{
	public sealed partial class FacetScene : IDisposable
	{
		#region method
		unsafe private void Free(){
			// The scene is released by delete_scene and then delete on the same pointer. The null
			// test keeps a second Free from touching a released scene.
			if ( _scene != null ){
				__Interop.Facet.C3DRI_Lib.delete_scene( _scene );
				__Interop.CPtr.C3DRI_Lib.delete( _scene );
			}
			_scene = null;
			if ( _newMeshes != null ){
				// Fetches the mesh manager once and reuses it for every id in the list.
				CMeshManager *cMeshManager_ = __Interop.CMeshManager.CMeshManager_Lib.getMeshManager();
				foreach( uint mesh_ in _newMeshes ){
					__Interop.CMeshManager.CMeshManager_Lib.delete_mesh( cMeshManager_, mesh_ );
				}
				_newMeshes = null;
			}
			GC.KeepAlive( this );
		}
		unsafe private void Free2(){
			Free();
		}
		#endregion
		#region Types
		public partial class BodyInfo
		{
			#region Properties
			public Object3D Object{
				get{ return _object; }
			}
			public uint BodyIndex{
				get{ return _bodyIndex; }
			}
			#endregion
			#region Ctor
			internal BodyInfo( Object3D A_0, uint A_1 )
			{
				// Pairs an Object3D with the index of one of its bodies. FaceInfo adds a face
				// index on top of this.
				_object = A_0;
				_bodyIndex = A_1;
			}
			#endregion
			#region Fields
			private uint _bodyIndex;
			#endregion
		}

		public class FaceInfo:BodyInfo
		{
			#region Properties
			public uint FaceIndex{
				get{ return _faceIndex; }
			}
			#endregion
			#region Ctor
			internal FaceInfo( Object3D A_0, uint A_1, uint A_2 ):base( A_0, A_1 )
			{
				_faceIndex = A_2;
			}
			#endregion
			#region Fields
			private uint _faceIndex;
			#endregion
		}

		public struct Vector
		{
			public Vector( float x, float y, float z )
			{
				X = x;
				Y = y;
				Z = z;
			}
			public float X, Y, Z;
		}

		public struct BoundBox
		{
			public BoundBox( float x0, float y0, float z0, float x1, float y1, float z1 )
			{
				Min.X = x0; Min.Y = y0; Min.Z = z0;
				Max.X = x1; Max.Y = y1; Max.Z = z1;
			}
			public Vector Min, Max;
		}

		public struct Triangle
		{
			public Triangle(int i1, int i2, int i3)
			{
				this.i1 = i1;
				this.i2 = i2;
				this.i3 = i3;
			}
			public int i1, i2, i3;
		}

		public class MeshInfo
		{
			#region Properties
			public uint GeomId { get { return _geomId; } }
			unsafe public uint UniqueMeshId { get{
				// Not cached: the body is resolved again through GetBody on each read, and this
				// object is kept alive until the native call returns.
				uint res = __Interop.FacetBody.TFacetManagerBody_Lib.get_unique_mesh_id( GetBody() );
				GC.KeepAlive(this);
				return res;
			} }
			#endregion
			#region Ctor
			internal MeshInfo( FacetScene __unnamed000, uint geomId )
			{
				_scene = __unnamed000;
				_geomId = geomId;
			}
			#endregion

			#region Methods
			unsafe internal tf3d.FacetBody *GetBody()
			{
				// Fetches the scene context on each call and indexes its body vector with _geomId.
				// This fails if the owning scene has already been freed.
				std.NativeBlock24Item128 *ed = __Interop.Facet.C3DRI_Lib.get_context( _scene.GetNativeScene() );
				return __Interop.NativeBlock24Item128.NativeBlock24Item128_Lib.body_vector( ed, _geomId );
			}
			#endregion
			#region Fields
			private FacetScene _scene;
			private uint _geomId;
			#endregion
		}
		#endregion
		#region Methods
		unsafe internal tf3d.FacetScene *GetNativeScene()
		{ return _scene; }
		#endregion
		[HandleProcessCorruptedStateExceptions]
		protected void Dispose( [MarshalAs( UnmanagedType.I1 )] bool A_0 )
		{
			if( A_0 )
				Free2();
			else
				Free();
		}
		public void Dispose()
		{
			Dispose( true );
			// Stops the finalizer from calling Free again after explicit disposal.
			GC.SuppressFinalize( this );
		}
		~FacetScene()
		{
			Dispose( false );
		}

		unsafe public bool IsValid { [return: MarshalAs( UnmanagedType.I1 )]get{
			// True only when the pointer is set and the scene context is not null. After Free,
			// _scene is null, so the property reads false.
			bool res = _scene != null && !__Interop.Facet.C3DRI_Lib.IsNull( __Interop.Facet.C3DRI_Lib.get_context( _scene ) );
			GC.KeepAlive( this );
			return res;
		}}

		public ICollection<MeshInfo> Geoms
		{
			get{
				// initMeshInfos fills _geoms on the first read. Later reads return the same
				// collection.
				if( _geoms == null )
					initMeshInfos();
				return _geoms;
			}
		}

		#region Fields
		unsafe private tf3d.FacetScene *										_scene;
		private List<uint>												_newMeshes;
		ICollection<FacetScene.MeshInfo>											_geoms;
		#endregion
	}
}

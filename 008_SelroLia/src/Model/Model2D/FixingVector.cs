using System;

namespace SelroLia.Model.Model2D 
{
	/// <summary>
	/// An object that represents a fixing direction.
	/// </summary>
	public unsafe class FixingVector : Object2D
	{
		/// <summary>
		/// autoDelete decides whether this wrapper owns the native object; the single-argument form
		/// never owns it.
		/// </summary>
		internal FixingVector( IntPtr Handle, bool autoDelete ) : base( Handle, autoDelete ) { }
		internal FixingVector( IntPtr Handle ) : base( Handle, false ) { }
		
		#region Properties

		/// <summary>
		/// The type of an object.
		/// </summary>
		public override ObjectType GroupType
		{
			get { return ObjectType.FixingVector; }
		}
		
		public override Page Page
		{
			get { return base.Page; }
		}

		/// <summary>
		/// Gets and sets the start node of the fixing direction.
		/// </summary>
		public Node StartNode
		{
			get
			{
				FIXING_POINT* rep = ( FIXING_POINT* ) HandleForGet;
				// KeepAlive after each native call keeps this wrapper, and so its handle, from
				// being collected while the raw pointer is still in use.
				KeepAlive( this );
				
				// A negative handle means no start node is set, so null is returned without
				// looking up the document.
				if( Dll.qjk( rep ) < 0 )
				{
					KeepAlive( this );
					return null;
				}
				
				TFDocument* doc = Dll.lsn( ( CTFObject* ) rep );
				int handle  = Dll.qjk( rep );
				// The node handle is resolved within the document that owns this element; the
				// result is null if that object is not a Node.
				Node            obj     = ModelObject.FromHandle( ( IntPtr ) ( void* ) Dll.ons( doc, handle ) ) as Node;
				KeepAlive( this );
				return obj;
			}
			set
			{
				CheckObject( value );
				
				void* rep = HandleForSet;
				KeepAlive( this );
				
				// A null node is stored as handle -1; the getter reads any negative handle back as
				// null, so clearing and reading agree.
				int __obj__handle = ( value != null ) ? Dll.lsa( ( FlatObject* ) value.repGet ) : -1;
				Dll.qjl( ( FIXING_POINT* ) rep, __obj__handle );
				KeepAlive( this );
			}
		}

		/// <summary>
		/// Gets and sets the end node of the fixing direction.
		/// </summary>
		public Node EndNode
		{
			get
			{
				FIXING_POINT* rep = ( FIXING_POINT* ) HandleForGet;
				KeepAlive( this );
				
				if( Dll.qji( rep ) < 0 )
				{
					KeepAlive( this );
					return null;
				}
				
				TFDocument* doc = Dll.lsn( ( CTFObject* ) rep );
				int handle  = Dll.qji( rep );
				Node            obj     = ModelObject.FromHandle( ( IntPtr ) ( void* ) Dll.ons( doc, handle ) ) as Node;
				KeepAlive( this );
				return obj;
			}
			set
			{
				CheckObject( value );
				
				void* rep = HandleForSet;
				KeepAlive( this );
				
				int __obj__handle = ( value != null ) ? Dll.lsa( ( FlatObject* ) value.repGet ) : -1;
				Dll.qjj( ( FIXING_POINT* ) rep, __obj__handle );
				KeepAlive( this );
			}
		}

		/// <summary>
		/// Gets and sets a value indicating whether the second node should be ignored.
		/// </summary>
		public bool UseOnlyFirstPoint
		{
			get
			{
				void* rep = HandleForGet;
				KeepAlive( this );
				bool ret = Dll.qjg( ( FIXING_POINT* ) rep );
				KeepAlive( this );
				return ret;
			}
			set
			{
				// The flag can only be switched on here: assigning false, or true when it is
				// already set, makes no native call, so the second node cannot be re-enabled
				// through this setter.
				if( value && !this.UseOnlyFirstPoint )
				{
					void* rep = HandleForSet;
					KeepAlive( this );
					Dll.qjh( ( FIXING_POINT* ) rep, value );
				}
				
				KeepAlive( this );
			}
		}

		#endregion

		/// <summary>
		/// Determines whether the object is associated with the specified layer.
		/// </summary>
		public bool IsAssociated( Layer layer )
		{
			if( layer == null )
				throw new ArgumentNullException( "layer" );
			
			void* rep = HandleForGet;
			KeepAlive( this );
			bool ret = Dll.qje( ( FIXING_POINT* ) rep, Dll.lsh( layer.repGet ) );
			KeepAlive( this );
			return ret;
		}

		#region Internal

		internal FIXING_POINT* repGet
		{
			get
			{
				void* ret = HandleForGet;
				KeepAlive( this );
				return ( FIXING_POINT* ) ret ;
			}
		}

		internal FIXING_POINT* repSet
		{
			get
			{
				void* ret = HandleForSet;
				KeepAlive( this );
				return ( FIXING_POINT* ) ret;
			}
		}

		#endregion
	}
}

using System;
using static System.GC;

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
		internal FixingVector( Document document ) : base( document ) { }
		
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
				if( Module1.qjk( rep ) < 0 )
				{
					KeepAlive( this );
					return null;
				}
				
				TFDocument* doc = Module1.lsn( ( CTFObject* ) rep );
				int handle  = Module1.qjk( rep );
				// The node handle is resolved within the document that owns this element; the
				// result is null if that object is not a Node.
				Node            obj     = ModelObject.FromHandle( ( IntPtr ) ( void* ) Module1.ons( doc, handle ) ) as Node;
				KeepAlive( this );
				return obj;
			}
			set
			{
				CheckObject( value );
				
				void* rep = ( void* ) HandleForSet;
				KeepAlive( this );
				
				// A null node is stored as handle -1; the getter reads any negative handle back as
				// null, so clearing and reading agree.
				int __obj__handle = ( value != null ) ? Module1.lsa( ( FlatObject* ) value.repGet ) : -1;
				Module1.qjl( ( FIXING_POINT* ) rep, __obj__handle );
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
				
				if( Module1.qji( rep ) < 0 )
				{
					KeepAlive( this );
					return null;
				}
				
				TFDocument* doc = Module1.lsn( ( CTFObject* ) rep );
				int handle  = Module1.qji( rep );
				Node            obj     = ModelObject.FromHandle( ( IntPtr ) ( void* ) Module1.ons( doc, handle ) ) as Node;
				KeepAlive( this );
				return obj;
			}
			set
			{
				CheckObject( value );
				
				void* rep = ( void* ) HandleForSet;
				KeepAlive( this );
				
				int __obj__handle = ( value != null ) ? Module1.lsa( ( FlatObject* ) value.repGet ) : -1;
				Module1.qjj( ( FIXING_POINT* ) rep, __obj__handle );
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
				void* rep = ( void* ) HandleForGet;
				KeepAlive( this );
				bool ret = Module1.qjg( ( FIXING_POINT* ) rep );
				KeepAlive( this );
				return ret;
			}
			set
			{
				// A native call is made only when the assigned value differs from the current
				// one, so the flag can be switched both on and off through this setter.
				if( value != this.UseOnlyFirstPoint )
				{
					void* rep = ( void* ) HandleForSet;
					KeepAlive( this );
					Module1.qjh( ( FIXING_POINT* ) rep, value );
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
			
			void* rep = ( void* ) HandleForGet;
			KeepAlive( this );
			bool ret = Module1.qje( ( FIXING_POINT* ) rep, Module1.lsh( layer.repGet ) );
			KeepAlive( this );
			return ret;
		}

		#region Internal

		internal FIXING_POINT* repGet
		{
			get
			{
				void* ret = ( void* ) HandleForGet;
				KeepAlive( this );
				return ( FIXING_POINT* ) ret ;
			}
		}

		internal FIXING_POINT* repSet
		{
			get
			{
				void* ret = ( void* ) HandleForSet;
				KeepAlive( this );
				return ( FIXING_POINT* ) ret;
			}
		}

		#endregion
	}
}

using System;

namespace SelroLia.Model.Model2D
{
	public partial class Node
	{
		#region Constructors
		/// <summary>
		/// Makes the native node in the document; its native type follows the wrapper being built
		/// (Object for an ObjectNode, Fragment for a RelativeNode, Free otherwise).
		/// </summary>
		internal unsafe Node( Document document )
			: base( document )
		{
			Native.SetPoinType( repSet, this is ObjectNode ? NodeTypeCode.Object : this is RelativeNode ? NodeTypeCode.Fragment : NodeTypeCode.Free );
			GC.KeepAlive( this );
		}

		internal Node( IntPtr Handle, bool fAddToContainer )
			: base( Handle, fAddToContainer )
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// X coordinate of the node.
		/// </summary>
		public Parameter X
		{
			get { return ParamX; }
			set { SetCoord( 0, value ); }
		}

		/// <summary>
		/// Y coordinate of the node.
		/// </summary>
		public Parameter Y
		{
			get { return ParamY; }
			set { SetCoord( 1, value ); }
		}

		internal Parameter ParamX
		{
			get { return GetCoord( 0 ); }
		}

		internal Parameter ParamY
		{
			get { return GetCoord( 1 ); }
		}
		#endregion

		#region Impl
		unsafe Parameter GetCoord( int i )
		{
			KNOT* knot = repGet;
			int varIndex;
			double value = knot->GetCoord( i, out varIndex );
			Parameter result = new Parameter( (TFDocument*)Module1.lsn( (CTFObject*)knot ), value, varIndex );
			GC.KeepAlive( this );
			return result;
		}

		unsafe void SetCoord( int i, Parameter value )
		{
			repSet->SetCoord( i, value.Value, value.VarIndex );
			GC.KeepAlive( this );
		}
		#endregion
	}

	public partial class ObjectNode
	{
		/// <summary>
		/// The object the node lies on.
		/// </summary>
		public unsafe Object2D ParentObject
		{
			get
			{
				Object2D result = ModelObject.FromHandle( (IntPtr)repGet->GetParentObject() ) as Object2D;
				GC.KeepAlive( this );
				return result;
			}
			set
			{
				repSet->SetParentObject( value == null ? null : (CTFObject*)(void*)value.HandleForGet );
				GC.KeepAlive( this );
			}
		}

		/// <summary>
		/// The index of the node's point on its parent object.
		/// </summary>
		public unsafe uint Index
		{
			get { uint result = repGet->GetIndex(); GC.KeepAlive( this ); return result; }
			set { repSet->SetIndex( value ); GC.KeepAlive( this ); }
		}
	}
}

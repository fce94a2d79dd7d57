using System;

namespace SelroLia
{
	public partial class PopupToolBarButtonSet
	{
		/// <summary> Whether the set holds the button of a host command. </summary>
		public unsafe Boolean Contains( Int32 commandId )
		{
			Boolean result = NativeMethods.PopupToolBarButtonSetContains( m_buttonSet, commandId );
			GC.KeepAlive( this );
			return result;
		}

		/// <summary> Adds the button of a host command; false when it is there already. </summary>
		public unsafe Boolean Add( Int32 commandId, Boolean required )
		{
			Boolean result = NativeMethods.PopupToolBarButtonSetAdd( m_buttonSet, commandId, required );
			GC.KeepAlive( this );
			return result;
		}

		public Boolean Add( Int32 commandId )
		{
			return Add( commandId, false );
		}

		public unsafe void Remove( Int32 commandId )
		{
			NativeMethods.PopupToolBarButtonSetRemove( m_buttonSet, commandId );
			GC.KeepAlive( this );
		}
	}
}

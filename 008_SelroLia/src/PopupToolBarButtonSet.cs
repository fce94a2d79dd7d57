/*
 * Overloads of Contains, Add and Remove that take a Plugin turn a plugin-local command id into the
 * id from plugin.GetCommandID, or use it unchanged when plugin is null, then call the single-id
 * overloads of the same partial class.
 */
using System;

namespace SelroLia
{
	public partial class PopupToolBarButtonSet
	{
		public Boolean Contains( Int32 commandId, Plugin plugin )
		{
			Int32 cmdId = ( plugin != null ) ? plugin.GetCommandID( commandId ) : commandId;
			return Contains( cmdId );
		}

		public Boolean Add( Int32 commandId, Boolean required, Plugin plugin )
		{
			Int32 cmdId = ( plugin != null ) ? plugin.GetCommandID( commandId ) : commandId;
			return Add( cmdId, required );
		}

		public Boolean Add( Int32 commandId, Plugin plugin )
		{
			Int32 cmdId = ( plugin != null ) ? plugin.GetCommandID( commandId ) : commandId;
			return Add( cmdId );
		}

		public void Remove( Int32 commandId, Plugin plugin )
		{
			Int32 cmdId = ( plugin != null ) ? plugin.GetCommandID( commandId ) : commandId;
			Remove( cmdId );
		}

		internal unsafe PopupToolBarButtonSet( IPopupToolBarButtonSet* buttonSet )
		{
			m_buttonSet = buttonSet;
		}

		/// <summary>
		/// Native button set, assigned only by the internal constructor.
		/// </summary>
		private unsafe IPopupToolBarButtonSet* m_buttonSet;
	}
}

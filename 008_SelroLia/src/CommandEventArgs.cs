/*
 * Passes a command ID with its document to handlers, along with a DeselectAll flag that they may
 * change.
 */
using System.Runtime.InteropServices;
using SelroLia.Model; 

namespace SelroLia
{
	public class CommandEventArgs : DocumentEventArgs
	{
		bool m_deselectAll;
		int repCommandID;

		public CommandEventArgs(Document document, int id)
			: base(document)
		{
			repCommandID = id;
			// DeselectAll starts true, so a handler must set it false to opt out.
			m_deselectAll = true;
		}

		public int CommandID
		{
			get
			{
				return repCommandID;
			}
		}

		public bool DeselectAll
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_deselectAll;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				m_deselectAll = value;
			}
		}
	}
}

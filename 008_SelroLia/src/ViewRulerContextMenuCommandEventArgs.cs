/*
 * Passes the ID of a command from a view ruler's context menu along with its document. The ID is
 * fixed at construction.
 */
using SelroLia;
using SelroLia.Command;
using SelroLia.Drawing;
using SelroLia.Model;
using SelroLia.Model.Model3D;
using Microsoft.Win32;
using System.Windows.Forms;

namespace SelroLia
{
	public class ViewRulerContextMenuCommandEventArgs : DocumentEventArgs
	{
		int repCommandID;

		internal ViewRulerContextMenuCommandEventArgs(Document document, int id)
			: base(document)
		{
			repCommandID = id;
		}

		public int Command
		{
			get
			{
				return repCommandID;
			}
		}
	}
}

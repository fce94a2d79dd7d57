using System;
using System.Windows;
using System.Windows.Forms;

namespace SelroLia.Model.Model2D
{
	partial class FileBrowserDialog
	{
		/// <summary>
		/// Shows the host's menu of places to browse at the position (kept clear of the exclusion
		/// rectangle), then the dialog for the place picked.
		/// </summary>
		public DialogResult ShowDialog(IntPtr parentWindow, Point popupMenuPosition, Rect popupMenuExclusionRect)
		{
			Int32 mode = NativeMethods.ShowBrowseMenu(parentWindow, popupMenuPosition, popupMenuExclusionRect);
			if (mode < 0)
				return DialogResult.Cancel;
			return ShowDialog(parentWindow, (Mode)mode);
		}

		/// <summary>
		/// Shows the host's open or save dialog; on OK the chosen file is in SelectedPath.
		/// </summary>
		public DialogResult ShowDialog(IntPtr parentWindow, Mode mode)
		{
			String path = selectedPath;
			if (!NativeMethods.ShowFileBrowserDialog(parentWindow, open, title, initialDirectory, filter, (Int32)mode, ref path))
				return DialogResult.Cancel;
			selectedPath = path;
			return DialogResult.OK;
		}
	}
}

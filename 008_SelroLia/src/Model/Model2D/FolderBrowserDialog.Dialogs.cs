using System;
using System.Windows;
using System.Windows.Forms;

namespace SelroLia.Model.Model2D
{
	partial class FolderBrowserDialog
	{
		/// <summary>
		/// Shows the host's menu of places to browse at the position (kept clear of the exclusion
		/// rectangle), then the folder dialog.
		/// </summary>
		public DialogResult ShowDialog(IntPtr parentWindow, Point popupMenuPosition, Rect popupMenuExclusionRect)
		{
			if (NativeMethods.ShowBrowseMenu(parentWindow, popupMenuPosition, popupMenuExclusionRect) < 0)
				return DialogResult.Cancel;
			return ShowDialog(parentWindow);
		}

		/// <summary>
		/// Shows the host's folder dialog; on OK the chosen folder (or library name, where allowed)
		/// is in SelectedPath.
		/// </summary>
		public DialogResult ShowDialog(IntPtr parentWindow)
		{
			String path = selectedPath;
			if (!NativeMethods.ShowFolderBrowserDialog(parentWindow, description, allowLibraryNames, ref path))
				return DialogResult.Cancel;
			selectedPath = path;
			return DialogResult.OK;
		}
	}
}

/*
 * Holds the options and the selected path for a file browser dialog that is shown through
 * ShowDialog overloads taking a parent window handle. The obsolete overloads here forward with
 * IntPtr.Zero as the parent. The parameterless and handle-only forms choose Mode.FileSystem.
 * Options are plain fields with no validation, and the constructor starts with Open true and every
 * string null.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;

namespace SelroLia.Model.Model2D
{
	public partial class FileBrowserDialog
	{
		private Boolean open;
		private String title;
		private String initialDirectory;
		private String filter;
		private String selectedPath;

		public FileBrowserDialog()
		{
			open = true;
			title = null;
			initialDirectory = null;
			filter = null;
			selectedPath = null;
		}

		[Obsolete("Use ShowDialog(System.IntPtr, System.Windows.Point, System.Windows.Rect)")]
		public DialogResult ShowDialog(Point popupMenuPosition, Rect popupMenuExclusionRect)
		{
			return ShowDialog(IntPtr.Zero, popupMenuPosition, popupMenuExclusionRect);
		}

		[Obsolete("Use ShowDialog(System.IntPtr, Mode)")]
		public DialogResult ShowDialog(FileBrowserDialog.Mode mode)
		{
			return ShowDialog(IntPtr.Zero, mode);
		}

		/// <summary>
		/// Defaults to browsing the file system; DOCs mode needs the overload that takes a Mode.
		/// </summary>
		public DialogResult ShowDialog(IntPtr parentWindow)
		{
			return ShowDialog(parentWindow, Mode.FileSystem);
		}

		[Obsolete("Use ShowDialog(System.IntPtr)")]
		public DialogResult ShowDialog()
		{
		IntPtr dummy;
			dummy = IntPtr.Zero;
			return ShowDialog(dummy, Mode.FileSystem);

		}

		public
		Boolean Open
		{
			// U1 marshals the flag as a single byte when the property is reached through interop.
			[return: MarshalAs(UnmanagedType.U1)]
			get { return open; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { open = value; }
		}
		public
		String Title
		{
			get { return title; }
			set { title = value; }
		}
		public
		String InitialDirectory
		{
			get { return initialDirectory; }
			set { initialDirectory = value; }
		}
		public
		String Filter
		{
			get { return filter; }
			set { filter = value; }
		}
		public
		String SelectedPath
		{
			get { return selectedPath; }
			set { selectedPath = value; }
		}
		public
		enum Mode
		{
			FileSystem,
			DOCs
		}

	}

}

// Stand-in for the host CAD program's native kernel (absent here): the host's dialogs that the API's dialog holders
// show (insert variable, file and folder browsers, their popup menu). The stand-in has no user: a dialog is answered
// as cancelled unless an answer was set beforehand in Host.NextDialogAnswer, which the next dialog shown takes.
using System;
using System.Collections.Generic;
using System.Windows;
using SelroLia;

internal static unsafe partial class Host
{
	/// <summary>The answer the next dialog shown gets in place of a user's (null: the dialog is cancelled).</summary>
	internal static object NextDialogAnswer;

	/// <summary>Takes the answer set for the dialog being shown; false (cancelled) when none of the type was set.</summary>
	internal static bool TakeDialogAnswer<T>(out T answer)
	{
		object next = NextDialogAnswer;
		NextDialogAnswer = null;
		answer = next is T ? (T)next : default(T);
		return next is T;
	}
}

internal static unsafe partial class NativeMethods
{
	/// <summary>
	/// The active document's variable list; the answer is the name of the variable picked, given back with its
	/// index among the document's variables (-1 when the document has none of that name).
	/// </summary>
	internal static bool ShowInsertVariableDialog(int selectionStart, int selectionEnd, int expressionAction, ref int index, ref string name)
	{
		string picked;
		if (!Host.TakeDialogAnswer(out picked))
			return false;
		CTfw32Doc* doc = Host.ActiveDocument;
		index = doc != null ? Host.Objects(doc, ObjectType.Variable).IndexOf((IntPtr)Host.FindObject(doc, ObjectType.Variable, picked)) : -1;
		name = picked;
		return true;
	}

	/// <summary>
	/// The menu of places to browse (FileBrowserDialog.Mode): the file system, and DOCs where its licence allows.
	/// With the file system alone there is nothing to pick. Gives the place picked, or -1 when dismissed.
	/// </summary>
	internal static int ShowBrowseMenu(IntPtr parentWindow, Point position, Rect exclusionRect)
	{
		if (!IsDOCsAllowed(GetDOCsLicense()))
			return 0;
		int mode;
		return Host.TakeDialogAnswer(out mode) ? mode : -1;
	}

	/// <summary>The open or save file dialog; the answer is the file chosen.</summary>
	internal static bool ShowFileBrowserDialog(IntPtr parentWindow, bool open, string title, string initialDirectory, string filter, int mode, ref string selectedPath)
	{
		string path;
		if (!Host.TakeDialogAnswer(out path))
			return false;
		selectedPath = path;
		return true;
	}

	/// <summary>The folder dialog; the answer is the folder (or library name) chosen.</summary>
	internal static bool ShowFolderBrowserDialog(IntPtr parentWindow, string description, bool allowLibraryNames, ref string selectedPath)
	{
		string path;
		if (!Host.TakeDialogAnswer(out path))
			return false;
		selectedPath = path;
		return true;
	}
}

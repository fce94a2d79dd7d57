using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using tfmdl;

namespace SelroLia.Model {
	/// <summary>
	/// Ways Document.CreateRealVariable treats a name that already stands for a variable.
	/// </summary>
	public enum CreateVariableMode {
		/// <summary>An existing variable of the name is returned with its value.</summary>
		Default = 0,
	}

	public sealed partial class Document {

		#region Changes

		/// <summary>
		/// Begins a block of changes to this document. Blocks nest; the outermost EndChanges
		/// applies them as one undo step.
		/// </summary>
		/// <param name="name">Name of the block, as the undo list shows it.</param>
		public unsafe void BeginChanges(string name) {
			UndoManager* undoManager = Module1.lqt(this.GetDocument(), true);
			NativeMethods.BeginUndoBlock(undoManager, name);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Begins a block of changes to this document.
		/// </summary>
		public void BeginChanges() {
			BeginChanges(string.Empty);
		}

		/// <summary>
		/// Ends the currently made command changes in the document with the given options.
		/// </summary>
		/// <returns>UndefinedError when no change is in progress.</returns>
		public unsafe ChangesResult EndChanges(EndChangesOptions options) {
			UndoManager* undoManager = Module1.lqt(this.GetDocument(), false);
			if (undoManager == null || !Module1.loh(undoManager)) {
				GC.KeepAlive(this);
				return ChangesResult.UndefinedError;
			}

			NativeMethods.EndUndoBlock(undoManager, options.Unconditionally, options.Regenerate, options.Merge);
			GC.KeepAlive(this);
			return ChangesResult.Success;
		}

		/// <summary>
		/// Ends the currently made changes and updates the document; with regenerate3D the 3D
		/// model is regenerated as well.
		/// </summary>
		public unsafe ChangesResult ApplyChangesEx([MarshalAs(UnmanagedType.U1)] bool unconditionally, [MarshalAs(UnmanagedType.U1)] bool regenerate3D, [MarshalAs(UnmanagedType.U1)] bool merge) {
			EndChangesOptions options = new EndChangesOptions();
			options.Unconditionally = unconditionally;
			options.Merge = merge;

			ChangesResult result = EndChanges(options);
			if (result == ChangesResult.Success && regenerate3D)
				Regenerate3D();

			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Cancels the currently made changes to this document: it goes back to the state it had
		/// when the changes began.
		/// </summary>
		/// <param name="regenerate">Regenerate the document afterwards.</param>
		public unsafe void CancelChanges([MarshalAs(UnmanagedType.U1)] bool regenerate) {
			UndoManager* undoManager = Module1.lqt(this.GetDocument(), false);
			if (undoManager != null && Module1.loh(undoManager))
				NativeMethods.CancelUndoBlock(undoManager, regenerate);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Undoes up to count change blocks.
		/// </summary>
		public unsafe void UndoChanges(uint count) {
			NativeMethods.Undo(Module1.lqt(this.GetDocument(), true), count);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Redoes up to count undone change blocks.
		/// </summary>
		public unsafe void RedoChanges(uint count) {
			NativeMethods.Redo(Module1.lqt(this.GetDocument(), true), count);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Redraws the document's windows with its current state.
		/// </summary>
		public unsafe void Update() {
			NativeMethods.UpdateDocument(this.GetDocument());
			GC.KeepAlive(this);
		}

		#endregion

		#region Save and close

		/// <summary>
		/// Saves the document to its file.
		/// </summary>
		/// <returns>'true' when the document was written.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Save() {
			CTfw32Doc* doc = this.GetDocument();
			bool result = NativeMethods.SaveDocument(doc, NativeMethods.GetDocumentFileName(doc));
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Saves the document to the given file, which becomes its file.
		/// </summary>
		/// <returns>'true' when the document was written.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SaveAs(string fileName) {
			if (string.IsNullOrEmpty(fileName))
				throw new ArgumentNullException("fileName");

			bool result = NativeMethods.SaveDocument(this.GetDocument(), fileName);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Closes the document. The wrapper is detached: later calls throw ObjectDisposedException.
		/// </summary>
		public unsafe void Close() {
			NativeMethods.CloseDocument(this.GetDocument());
			GC.KeepAlive(this);
		}

		/// <summary>
		/// 'true' once the wrapper is detached from its native document (for instance after Close).
		/// </summary>
		public unsafe bool IsDisposed {
			[return: MarshalAs(UnmanagedType.U1)]
			get { return this.rep == null; }
		}

		/// <summary>
		/// The native document of a live wrapper.
		/// </summary>
		internal unsafe CTfw32Doc* idoc { get { return this.GetDocument(); } }

		/// <summary>
		/// Cleanup of an explicit Dispose: an owned native document is closed, then the wrapper
		/// is detached.
		/// </summary>
		private unsafe void spg() {
			CTfw32Doc* doc = this.rep;
			if (doc != null && this.repAutoDelete)
				NativeMethods.CloseDocument(doc);
			Detach();
		}

		#endregion

		#region Objects

		/// <summary>
		/// Deletes the objects from the document; their wrappers are detached.
		/// </summary>
		public unsafe void DeleteObjects(ICollection<ModelObject> objects) {
			foreach (ModelObject obj in objects) {
				CheckObject(obj);
				NativeMethods.DeleteObject((CTFObject*)obj.HandleForSet);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The 3D page of the document.
		/// </summary>
		public unsafe Page Page3D {
			get {
				Page result = (Page)ModelObject.FromHandle(new IntPtr(NativeMethods.GetPage3D(this.GetDocument())));
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// The explode mode of the 3D model.
		/// </summary>
		public unsafe bool ExplodeMode {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool result = NativeMethods.GetDocumentFlag(this.GetDocument(), "ExplodeMode");
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				NativeMethods.SetDocumentFlag(this.GetDocument(), "ExplodeMode", value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Gives the variable the expression names, making it with defaultValue when there is none;
		/// defaultValue receives the variable's value.
		/// </summary>
		internal unsafe Variable CreateRealVariable(string expression, ref double defaultValue, CreateVariableMode mode) {
			FORMULA* formula = NativeMethods.CreateRealVariable(this.GetDocument(), expression, ref defaultValue, (int)mode);
			Variable result = (Variable)ModelObject.FromHandle(new IntPtr(formula));
			GC.KeepAlive(this);
			return result;
		}

		#endregion
	}
}

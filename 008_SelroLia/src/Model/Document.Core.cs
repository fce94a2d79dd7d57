using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using SelroLia.Configuration;
using SelroLia.Drawing;
using SelroLia.Model.Circuits;
using SelroLia.Model.Model2D;
using SelroLia.Model.Structure;

namespace SelroLia.Model {
	public sealed partial class Document : IDisposable {

		#region Public Properties

		public IDisposable Scene { get { return scene; } set { scene = value; } }

		public IDisposable DecorationManager { get { return decorationManager; } set { decorationManager = value; } }

		public IDisposable DraggerManager { get { return draggerManager; } set { draggerManager = value; } }

		#endregion

		#region Internal Methods

		/// <summary>
		/// Returns the cached exporter whose runtime type is exactly T, creating and caching one on
		/// first request. The match uses GetType() equality rather than "is", so a subclass
		/// instance never answers for its base type; ExportToMetafileWMF and ExportToMetafile each
		/// get their own entry even if one derives from the other.
		/// </summary>
		private T GetExportTo<T>() where T : ExportTo {

			// The list is created on first use and is then empty, so the search is skipped and the
			// code falls straight through to creation.
			if (repExportFormats == null) {

				repExportFormats = new List<ExportTo>();

			} else {

				for (int i = 0; i < repExportFormats.Count; i++) {

					ExportTo exportTo = repExportFormats[i];

					if (exportTo.GetType() == typeof(T)) {

						return (T)exportTo;

					}
				}

			}

			// T must expose a constructor taking this Document; Activator looks it up at run time,
			// so a missing one shows up as a MissingMethodException here rather than as a compile
			// error. Any exception from that constructor comes back wrapped in a
			// TargetInvocationException.
			T result = (T)Activator.CreateInstance(typeof(T), this);
			// The instance is cached before it is returned, so a second call with the same T finds
			// it in the loop above.
			repExportFormats.Add(result);

			// Keeps this wrapper reachable until the native-backed exporter has been built.
			// Otherwise the finalizer could run while native work is still in progress. The same
			// call ends most members in this class for the same reason.
			GC.KeepAlive(this);

			return result;
		}

		/// <exclude />
		internal void CheckObject(ModelObject @object) {
			// A null object is accepted without complaint, and only a non-null one must belong to
			// this document. Callers that need a value must check for null themselves.
			if (@object != null) {

				// The owning document is compared by native handle rather than by reference. Two
				// separate Document wrappers around the same native document therefore pass, while
				// an object from another document throws.
				IntPtr doc = @object.Document.Handle;

				// Reading Handle on either side throws ObjectDisposedException if that document
				// has been detached, before the ownership check is even reached.
				if (this.Handle != doc) {
					throw new InvalidOperationException(Module1.gcTFGetMessage(40707));
				}
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Same ownership rule as CheckObject, applied through the parameter's variable. A null
		/// parameter, or a parameter with no variable, such as a plain constant, passes without a
		/// check.
		/// </summary>
		internal void CheckParameter(Parameter @object) {
			if (@object != null && @object.Variable != null) {

				var doc = @object.Variable.Document.Handle;

				if (this.Handle != doc) {
					throw new InvalidOperationException(Module1.gcTFGetMessage(40707));
				}
			}

			GC.KeepAlive(this);
		}

		#endregion

		private IDisposable scene = null;
		private IDisposable decorationManager = null;
		private IDisposable draggerManager = null;

		/// <summary>
		/// Native document this wrapper fronts. It becomes null only through Detach, after which
		/// GetDocument throws ObjectDisposedException, so every member that reaches the native side
		/// fails fast rather than dereferencing a stale pointer.
		/// </summary>
		private unsafe CTfw32Doc* rep;
		private unsafe FragmentData* repFragmentData;
		/// <summary>
		/// Records whether the native document is to be deleted along with this wrapper. Detach
		/// clears it, so a detached pointer handed to native code is not released through this
		/// object as well.
		/// </summary>
		private bool repAutoDelete;
		private SelroLia.Configuration.DocumentParameters repProperties;

		/// <summary>
		/// Cache of export helpers, created lazily and holding at most one instance per concrete
		/// ExportTo type. The export properties therefore hand back the same object on every read
		/// of the same document.
		/// </summary>
		private List<ExportTo> repExportFormats;

		/// <summary>
		/// Takes the native document and fragment data pointers without any check. A null doc is
		/// allowed here, but it makes every later call through GetDocument throw
		/// ObjectDisposedException.
		/// </summary>
		internal unsafe Document(CTfw32Doc* doc, FragmentData* fragmentData, [MarshalAs(UnmanagedType.U1)] bool autoDelete) {
			this.rep = doc;
			this.repFragmentData = fragmentData;

			this.repAutoDelete = autoDelete;
		}

		/// <summary>
		/// The native pointer exposed as an IntPtr for identity comparison. It is not an owning
		/// reference, and reading it on a detached document throws.
		/// </summary>
		internal unsafe IntPtr Handle { get { IntPtr value = new IntPtr(GetDocument()); GC.KeepAlive(this); return value; } }

		#region Public Methods

		/// <summary>
		/// The single gate to the native pointer. Every unsafe member routes through here so that a
		/// detached document raises ObjectDisposedException instead of passing null into native
		/// code. Because of that, the null checks on its result elsewhere in this class never see
		/// null.
		/// </summary>
		internal unsafe CTfw32Doc* GetDocument() {
			CTfw32Doc* doc = rep;
			if (doc == null) throw new ObjectDisposedException("SelroLia.Model.Document");
			return doc;
		}

		/// <summary>
		/// Detaches the T-FLEX Document pointer from this .NET Document object.
		/// Use this method if you wish to use the pointer in native T-FLEX functions.
		/// After using the method the .NET Document object can no longer be used.
		/// </summary>
		internal unsafe void Detach() {
			// The scene, decoration and dragger managers are disposed before the pointers are
			// cleared, while the native document is still reachable through this wrapper. Each
			// field is set to null after disposal, so a second Detach does not dispose any of them
			// twice.
			if (scene != null) {
				scene.Dispose(); scene = null;
			}
			if (decorationManager != null) {
				decorationManager.Dispose(); decorationManager = null;
			}
			if (draggerManager != null) {
				draggerManager.Dispose(); draggerManager = null;
			}

			// Clearing rep turns every later member call into ObjectDisposedException. The native
			// document is not freed here, and ownership passes to whoever holds the raw pointer.
			this.rep = null;
			this.repFragmentData = null;
			// Cleared so that nothing on this wrapper treats the detached native document as its
			// own to delete.
			this.repAutoDelete = false;
		}

		/// <summary>
		/// Gets access to document parameters.
		/// </summary>
		public DocumentProperties Properties { get { return new DocumentProperties(this); } }

		/// <summary>
		/// Ends the currently made changes to this document and attempts to update the document regardless of its current state.
		/// </summary>
		/// <param name="regenerate3D">This parameter is optional. <b>Not recommended to use</b>. Regenerate 3D model after operation, not more, can be trigerred by user options using ApplyChangesEx(Boolean, Boolean, Boolean) function.</param>
		/// <returns>The <see cref="ChangesResult"/> result of the operation.</returns>
		public ChangesResult ApplyChanges([MarshalAs(UnmanagedType.U1)] bool regenerate3D) {
			// A forced apply. The first argument is false and the third is false, and only
			// regenerate3D comes from the caller. Unlike the parameterless overload, it does not
			// first check that a change is in progress.
			ChangesResult result = ApplyChangesEx(false, regenerate3D, false);

			return result;
		}

		/// <summary>
		/// Ends the currently made changes to this document and attemps to update the document. The function will execute only if all changes are applied.
		/// </summary>
		/// <returns>The <see cref="ChangesResult"/> result of the operation.</returns>
		public unsafe ChangesResult ApplyChanges() {
			// Applies only while a change is open on the undo manager. If there is no undo manager
			// or no open change, nothing is applied and UndefinedError is returned instead of
			// throwing.
			CTfw32Doc* doc = GetDocument();
			if (doc != null) {
				// The false argument is passed through unchanged. Its meaning is not shown, and
				// the same call appears in IsChanging.
				UndoManager* undoManager = Module1.lqt(doc, false);
				if (undoManager != null) {
					if (Module1.loh(undoManager)) {
						// 3D regeneration is requested exactly when oue reports false for the open
						// change. The caller has no say in it with this overload.
						bool regenerate3D = !Module1.oue(undoManager);
						ChangesResult result = ApplyChangesEx(false, regenerate3D, false);
						GC.KeepAlive(this);
						return result;
					}
				}
			}

			GC.KeepAlive(this);
			return ChangesResult.UndefinedError;
		}

		/// <summary>
		/// Ends the currently made command changes in the document based on the document state.
		/// The state is based on the option "OperationProcess/Document/IDCancelChangesIfDependenciesExists" in the application settings.
		/// </summary>
		/// <param name="Unconditionally">If True, unconditionally ends changes. If False, conditional operation.</param>
		/// <param name="Regenerate">If True, regenerate model.</param>
		/// <param name="Merge">If True, merges the changes.</param>
		/// <returns>The <see cref="ChangesResult"/> result of the operation.</returns>
		public ChangesResult EndChanges([MarshalAs(UnmanagedType.U1)] bool Unconditionally, [MarshalAs(UnmanagedType.U1)] bool Regenerate, [MarshalAs(UnmanagedType.U1)] bool Merge) {
			// The boolean overloads all funnel into the options-based EndChanges. The defaults are
			// Regenerate = true and Merge = false, so EndChanges() amounts to EndChanges(false,
			// true, false).
			EndChangesOptions options = new EndChangesOptions();
			options.Unconditionally = Unconditionally;
			options.Regenerate = Regenerate;
			options.Merge = Merge;

			GC.KeepAlive(this);

			return EndChanges(options);
		}

		/// <summary>
		/// Ends the currently made command changes in the document based on the document state.
		/// The state is based on the option "OperationProcess/Document/IDCancelChangesIfDependenciesExists" in the application settings.
		/// </summary>
		/// <param name="Unconditionally">If True, unconditionally ends changes. If False, conditional operation.</param>
		/// <param name="Regenerate">If True, regenerate model.</param>
		/// <returns>The <see cref="ChangesResult"/> result of the operation.</returns>
		public ChangesResult EndChanges([MarshalAs(UnmanagedType.U1)] bool Unconditionally, [MarshalAs(UnmanagedType.U1)] bool Regenerate) {
			return EndChanges(Unconditionally, Regenerate, false);
		}

		/// <summary>
		/// Ends the currently made command changes in the document based on the document state.
		/// The state is based on the option "OperationProcess/Document/IDCancelChangesIfDependenciesExists" in the application settings.
		/// </summary>
		/// <param name="Unconditionally">If True, unconditionally ends changes. If False, conditional operation.</param>
		/// <returns>The <see cref="ChangesResult"/> result of the operation.</returns>
		public ChangesResult EndChanges([MarshalAs(UnmanagedType.U1)] bool Unconditionally) {
			return EndChanges(Unconditionally, true, false);
		}

		/// <summary>
		/// Ends the currently made command changes in the document based on the document state.
		/// The state is based on the option "OperationProcess/Document/IDCancelChangesIfDependenciesExists" in the application settings.
		/// </summary>
		/// <returns>The <see cref="ChangesResult"/> result of the operation.</returns>
		public ChangesResult EndChanges() {
			return EndChanges(false, true, false);
		}

		/// <summary>
		/// Cancels the currently made changes to this document.
		/// </summary>
		public void CancelChanges() {
			// The single-argument overload receives true. What that flag controls is decided in
			// CancelChanges(bool).
			CancelChanges(true);
		}

		/// <summary>
		/// Determines if the currently made changes are in progress.
		/// </summary>
		/// <returns>True if the currently made changes are in progress.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsChanging() {
			// This ends in the same answer as ApplyChanges' guard: true only when an undo manager
			// exists and loh reports an open change. A missing undo manager simply means "not
			// changing".
			int cond;
			CTfw32Doc* doc = GetDocument();
			if (doc != null) {
				UndoManager* undoManager = Module1.lqt(doc, false);
				if (undoManager != null && Module1.loh(undoManager)) {
					cond = 1;
				} else {
					cond = 0;
				}
			} else {
				cond = 0;
			}
			GC.KeepAlive(this);
			return cond != 0;
		}

		/// <summary>
		/// Redo operation.
		/// </summary>
		public void RedoChanges() {
			// Redoes a single step. The count overload takes an unsigned step count.
			RedoChanges(1u);
		}

		/// <summary>
		/// Undo operation.
		/// </summary>
		public void UndoChanges() {
			// Undoes a single step, mirroring RedoChanges.
			UndoChanges(1u);
		}

		public unsafe bool IsCommandRunning {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				// Reports whether a command is currently running in the native document. It throws
				// ObjectDisposedException on a detached document rather than returning false.
				bool result = Module1.pat(this.GetDocument());

				GC.KeepAlive(this);

				return result;
			}
		}

		#endregion

		#region Group

		/// <summary>
		/// Here you can access the model object groups of the document.
		/// Through this container you can view the list of all object groups of the document,
		/// delete and add groups.
		/// </summary>
		public ModelObjectGroupContainer ModelObjectGroups { get { return new ModelObjectGroupContainer(this); } }

		#endregion

		public Views Views { get { return new Views(this); } }

		/// <summary>
		/// Here you can access all pages of the document.
		/// </summary>
		/// <returns>Returns collection of pages.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<Page> GetPages() {

			// Each Get* call builds a new collection view over the live document, so counts and
			// contents reflect the document at enumeration time and are not a snapshot. The
			// trailing true is passed to every 2D and general collection. The 3D ObjectContainer
			// properties further down pass false instead.
			return new ModelObjectCollection<Page>(this, ObjectType.Page, true);
		}

		/// <summary>
		/// Here you can access all pages of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetPages' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Pages { get { return new ObjectContainer(this, ObjectType.Page, true); } }

		/// <summary>
		/// Here you can access all constructions of the document.
		/// </summary>
		/// <returns>Returns collection of constructions.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<Construction> GetConstructions() {

			return new ModelObjectCollection<Construction>(this, ObjectType.Construction, true);
		}

		/// <summary>
		/// Here you can access all constructions of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetConstructions' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Constructions { get { return new ObjectContainer(this, ObjectType.Construction, true); } }

		/// <summary>
		/// Here you can access all nodes of the document.
		/// </summary>
		/// <returns>Returns collection of nodes.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<Node> GetNodes() {

			return new ModelObjectCollection<Node>(this, ObjectType.Node, true);
		}

		/// <summary>
		/// Here you can access all nodes of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetNodes' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Nodes { get { return new ObjectContainer(this, ObjectType.Node, true); } }

		/// <summary>
		/// Here you can access all outlines of the document.
		/// </summary>
		/// <returns>Returns collection of outlines.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<Outline> GetOutlines() {

			return new ModelObjectCollection<Outline>(this, ObjectType.Outline, true);
		}

		/// <summary>
		/// Here you can access all outlines of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetOutlines' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Outlines { get { return new ObjectContainer(this, ObjectType.Outline, true); } }

		/// <summary>
		/// Here you can access all sketch constraints of the document.
		/// </summary>
		/// <returns>Returns collection of sketch constraints.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<Constraint> GetSketchConstraints() {

			return new ModelObjectCollection<Constraint>(this, ObjectType.SketchConstraint, true);
		}

		/// <summary>
		/// Here you can access all sketch constraints of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetOutlines' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer SketchConstraints { get { return new ObjectContainer(this, ObjectType.SketchConstraint, true); } }

		/// <summary>
		/// Here you can access all variables of the document.
		/// </summary>
		/// <returns>Returns collection of variables.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<Variable> GetVariables() {

			return new ModelObjectCollection<Variable>(this, ObjectType.Variable, true);
		}

		/// <summary>
		/// Here you can access all variables of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetVariables' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Variables { get { return new ObjectContainer(this, ObjectType.Variable, true); } }

		/// <summary>
		/// Here you can access all external objects of the document.
		/// </summary>
		/// <returns>Returns collection of <see cref="ExternalObject"/>.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<ExternalObject> GetExternalObjects() {

			return new ModelObjectCollection<ExternalObject>(this, ObjectType.External, true);
		}

		/// <summary>
		/// Here you can access all external objects of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetExternalObjects' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Externals { get { return new ObjectContainer(this, ObjectType.External, true); } }

		/// <summary>
		/// Here you can access all areas of the document.
		/// </summary>
		/// <returns>Returns collection of <see cref="Area"/>.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<Area> GetAreas() {

			return new ModelObjectCollection<Area>(this, ObjectType.Area, true);
		}

		/// <summary>
		/// Here you can access all areas of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetAreas' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Areas { get { return new ObjectContainer(this, ObjectType.Area, true); } }

		/// <summary>
		/// Here you can access all texts of the document.
		/// </summary>
		/// <returns>Returns collection of <see cref="Text"/>.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<Text> GetTexts() {

			return new ModelObjectCollection<Text>(this, ObjectType.Text, true);
		}

		/// <summary>
		/// Here you can access all texts of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetTexts' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Texts { get { return new ObjectContainer(this, ObjectType.Text, true); } }

		/// <summary>
		/// Here you can access all fragments of the document.
		/// </summary>
		/// <returns>Returns collection of fragments.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<Fragment> GetFragments() {

			return new ModelObjectCollection<Fragment>(this, ObjectType.Fragment, true);
		}

		/// <summary>
		/// Here you can access all fragments of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetFragments' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Fragments { get { return new ObjectContainer(this, ObjectType.Fragment, true); } }

		/// <summary>
		/// Here you can access all pictures of the document.
		/// </summary>
		/// <returns>Returns collection of pictures.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<Picture> GetPictures() {

			return new ModelObjectCollection<Picture>(this, ObjectType.Picture, true);
		}

		/// <summary>
		/// Here you can access all pictures of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetPictures' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Pictures { get { return new ObjectContainer(this, ObjectType.Picture, true); } }

		/// <summary>
		/// Here you can access all fixing vectors of the document.
		/// </summary>
		/// <returns>Returns collection of fixing vectors.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<FixingVector> GetFixingVectors() {

			return new ModelObjectCollection<FixingVector>(this, ObjectType.FixingVector, true);
		}

		/// <summary>
		/// Here you can access all fixing vectors of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetFixingVectors' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer FixingVectors { get { return new ObjectContainer(this, ObjectType.FixingVector, true); } }

		/// <summary>
		/// Here you can access all leader notes of the document.
		/// </summary>
		/// <returns></returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<LeaderNote> GetLeaderNotes() {

			return new ModelObjectCollection<LeaderNote>(this, ObjectType.LeaderNote, true);
		}

		/// <summary>
		/// Here you can access all leader notes of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetLeaderNotes' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer LeaderNotes { get { return new ObjectContainer(this, ObjectType.LeaderNote, true); } }

		/// <summary>
		/// Here you can access all dimensions of the document.
		/// </summary>
		/// <returns>Returns collection of dimensions.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<Model2D.Dimension> GetDimensions() {

			return new ModelObjectCollection<Model2D.Dimension>(this, ObjectType.Dimension, true);
		}

		/// <summary>
		/// Here you can access all dimensions of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetDimensions' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Dimensions { get { return new ObjectContainer(this, ObjectType.Dimension, true); } }

		/// <summary>
		/// Here you can access all symbols of the surfaces roughness of the document.
		/// </summary>
		/// <returns>Returns collection of symbols of the surfaces roughness.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<RoughnessSymbol> GetRoughnessSymbols() {

			return new ModelObjectCollection<RoughnessSymbol>(this, ObjectType.RoughnessSymbol, true);
		}

		/// <summary>
		/// Here you can access all symbols of the surfaces roughness of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetRoughnessSymbols' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer RoughnessSymbols { get { return new ObjectContainer(this, ObjectType.RoughnessSymbol, true); } }

		/// <summary>
		/// Here you can access all symbols of the tolerances of the form of the document.
		/// </summary>
		/// <returns>Returns collection of symbols of tolerances of the form.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<Formlimits> GetFormlimits() {

			return new ModelObjectCollection<Formlimits>(this, ObjectType.FormlimitsSymbol, true);
		}

		/// <summary>
		/// Here you can access all symbols of the tolerances of the form of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetFormlimits' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer FormlimitsSymbols { get { return new ObjectContainer(this, ObjectType.FormlimitsSymbol, true); } }

		/// <summary>
		/// Here you can access all views of the document.
		/// </summary>
		/// <returns>Returns collection of views.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<DrawingView> GetDrawingViews() {

			return new ModelObjectCollection<DrawingView>(this, ObjectType.DrawingView, true);
		}

		/// <summary>
		/// Here you can access all views of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetDrawingViews' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer DrawingViews { get { return new ObjectContainer(this, ObjectType.DrawingView, true); } }

		/// <summary>
		/// Here you can access all controls of the document.
		/// </summary>
		/// <returns>Returns collection of controls.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<Model2D.Control> GetControls() {

			return new ModelObjectCollection<Model2D.Control>(this, ObjectType.Control, true);
		}

		/// <summary>
		/// Here you can access all controls of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetControls' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Controls { get { return new ObjectContainer(this, ObjectType.Control, true); } }

		/// <summary>
		/// Here you can access all view symbols of the document.
		/// </summary>
		/// <returns>Returns collection of view symbols.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<ViewSymbol> GetViewSymbols() {

			return new ModelObjectCollection<ViewSymbol>(this, ObjectType.ViewSymbol, true);
		}

		/// <summary>
		/// Here you can access all view symbols of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetViewSymbols' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer ViewSymbols { get { return new ObjectContainer(this, ObjectType.ViewSymbol, true); } }

		/// <summary>
		/// Here you can access all databases of the document.
		/// </summary>
		/// <returns>Returns collection of databases.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<Database> GetDatabases() {

			return new ModelObjectCollection<Database>(this, ObjectType.Database, true);
		}

		/// <summary>
		/// Here you can access all databases of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetDatabases' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Databases { get { return new ObjectContainer(this, ObjectType.Database, true); } }

		/// <summary>
		/// Here you can access all reports of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetReports' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Reports { get { return new ObjectContainer(this, ObjectType.Report, true); } }

		/// <summary>
		/// Here you can access all copy operations of the document.
		/// </summary>
		/// <returns>Returns collection of copy operations.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<CopyOperation> GetCopies() {

			return new ModelObjectCollection<CopyOperation>(this, ObjectType.CopyOperation, true);
		}

		/// <summary>
		/// Here you can access all copy operations of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetCopies' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Copies { get { return new ObjectContainer(this, ObjectType.Copy, true); } }

		/// <summary>
		/// Here you can access all the objects in the document (2D drawing and 3D model) with <see cref="ObjectContainer"/> objects.
		/// </summary>
		/// <returns>Returns collection of objects.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<ModelObject> GetObjects() {

			// Spans both 2D drawing objects and 3D model objects, unlike Get2DObjects.
			return new ModelObjectCollection2(this, true);
		}

		/// <summary>
		/// Here you can access all the objects in the document (2D drawing and 3D model) with <see cref="ObjectContainer"/> objects.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetObjects' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectEnumerator Objects { get { return new ObjectEnumerator(this); } }

		/// <summary>
		/// Here you can access all the 2D drawing objects with <see cref="ObjectContainer"/> objects.
		/// </summary>
		/// <returns>Returns collection of 2D drawing objects.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<Object2D> Get2DObjects() {

			// Unlike the typed collections above, this one is built with false.
			return new Object2DCollection(this, false);
		}

		/// <summary>
		/// Here you can access all the 2D drawing objects with <see cref="ObjectContainer"/> objects.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'Get2DObjects' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectEnumerator Objects2D { get { return new ObjectEnumerator(this, false); } }

		#region Product structures

		/// <summary>
		/// Returns collection of existing products that is in this document.
		/// </summary>
		/// <returns>Collection of all products that are in the current document.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<ProductStructure> GetProductStructures() {

			return new ModelObjectCollection<ProductStructure>(this, ObjectType.ProductStruct, true);
		}

		#endregion

		#region Layer

		/// <summary>
		/// This property returns collection of all existing layers.
		/// </summary>
		/// <returns>Collection of all layers, existing in the document.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<Layer> GetLayers() {

			return new ModelObjectCollection<Layer>(this, ObjectType.Layer, true);
		}

		#endregion

		#region Circuit

		/// <summary>
		/// Returns collection of all circuits links.
		/// </summary>
		/// <returns>Collection of <see cref="Link"/> objects.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<Link> GetCircuitLinks() {

			return new ModelObjectCollection<Link>(this, ObjectType.CircuitLink, true);
		}

		/// <summary>
		/// Returns collection of all circuits groups.
		/// </summary>
		/// <returns>Collection of <see cref="LinksGroup"/> objects.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<LinksGroup> GetCircuitLinksGroups() {

			return new ModelObjectCollection<LinksGroup>(this, ObjectType.CircuitLinksGroup, true);
		}

		/// <summary>
		/// Returns collection of circuits busses.
		/// </summary>
		/// <returns>Collection of <see cref="Bus"/> objects.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<Bus> GetCircuitBuses() {

			return new ModelObjectCollection<Bus>(this, ObjectType.CircuitBus, true);
		}

		/// <summary>
		/// Returns collection of circuits link symbols.
		/// </summary>
		/// <returns>Collection of <see cref="LinkSymbol"/> objects.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<LinkSymbol> GetCircuitLinkSymbols() {

			return new ModelObjectCollection<LinkSymbol>(this, ObjectType.CircuitLinkSymbol, true);
		}

		#endregion

		#region Harnesses

		/// <summary>
		/// Returns collection of 2D Harnesses.
		/// </summary>
		/// <returns>Collection of <see cref="Harness2D"/> objects.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<Harness2D> GetHarnesses2D() {

			return new ModelObjectCollection<Harness2D>(this, ObjectType.Harness2D, true);
		}

		#endregion

		#region Model Representations

		/// <summary>
		/// Returns collection of model detalizations.
		/// </summary>
		/// <returns>Collection of <see cref="ModelRepresentation"/> objects.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<ModelRepresentation> GetModelRepresentations() {

			return new ModelObjectCollection<ModelRepresentation>(this, ObjectType.ModelRepresentation, true);
		}

		#endregion

		/// <summary>
		/// Here you can access all layers of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetLayers' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Layers { get { return new ObjectContainer(this, ObjectType.Layer, true); } }

		#region Weld

		/// <summary>
		/// Here you can access all WeldTypes of the document.
		/// </summary>
		/// <returns>Returns collection of WeldTypes.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<WeldType> GetWeldTypes() {

			return new ModelObjectCollection<WeldType>(this, ObjectType.WeldType, true);
		}

		/// <summary>
		/// Here you can access all WeldTypes of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetWeldTypes' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer WeldTypes { get { return new ObjectContainer(this, ObjectType.WeldType, true); } }

		/// <summary>
		/// Here you can access all welds of the document.
		/// </summary>
		/// <returns>Returns collection of welds.</returns>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<Weld> GetWelds() {

			return new ModelObjectCollection<Weld>(this, ObjectType.Weld, true);
		}

		/// <summary>
		/// Here you can access all welds of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetWelds' method.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Welds { get { return new ObjectContainer(this, ObjectType.Weld, true); } }

		#endregion

		#region Properties 3D

		/// <summary>
		/// Here you can access all sheet metal parts of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetSheetMetalParts' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer SheetMetalParts { get { return new ObjectContainer(this, ObjectType.SheetMetalPart, false); } }

		/// <summary>
		/// Here you can access all unbends of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetUnbends' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Unbends { get { return new ObjectContainer(this, ObjectType.Unbend, false); } }

		/// <summary>
		/// Here you can access all rebends of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetRebends' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Rebends { get { return new ObjectContainer(this, ObjectType.Rebend, false); } }

		/// <summary>
		/// Here you can access all bends of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetBends' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Bends { get { return new ObjectContainer(this, ObjectType.Bend, false); } }

		/// <summary>
		/// Here you can access all cut operations of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetCutOperations' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer CutOperations { get { return new ObjectContainer(this, ObjectType.CutOperation, false); } }

		/// <summary>
		/// Here you can access all symmetry operations of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetSymmetryOperations' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer SymmetryOperations { get { return new ObjectContainer(this, ObjectType.SymmetryOperation, false); } }

		/// <summary>
		/// Here you can access all symmetry operations with 2 axes of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetSymmetryOperations2' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer SymmetryOperations2 { get { return new ObjectContainer(this, ObjectType.SymmetryOperation2, false); } }

		/// <summary>
		/// Here you can access all lights of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetLights' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Lights { get { return new ObjectContainer(this, ObjectType.Light, false); } }

		/// <summary>
		/// Here you can access all 3D pictures of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetPictures3D' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Pictures3D { get { return new ObjectContainer(this, ObjectType.Picture3D, false); } }

		/// <summary>
		/// Here you can access all copy operations of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetCopyOperations' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer CopyOperations { get { return new ObjectContainer(this, ObjectType.CopyOperation, false); } }

		/// <summary>
		/// Here you can access all copy operations with 2 copies of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetCopyOperations2' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer CopyOperations2 { get { return new ObjectContainer(this, ObjectType.CopyOperation2, false); } }

		/// <summary>
		/// Here you can access all 3D fragments of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetFragments3D' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Fragments3D { get { return new ObjectContainer(this, ObjectType.Fragment3D, false); } }

		/// <summary>
		/// Here you can access all sections of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetSections' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Sections { get { return new ObjectContainer(this, ObjectType.Section, false); } }

		/// <summary>
		/// Here you can access all pipes of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetPipes' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Pipes { get { return new ObjectContainer(this, ObjectType.Pipe, false); } }

		/// <summary>
		/// Here you can access all holes of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetHoles' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Holes { get { return new ObjectContainer(this, ObjectType.Hole, false); } }

		/// <summary>
		/// Here you can access all SheetMetal features of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetSheetMetalFeatures' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer SheetMetalFeatures { get { return new ObjectContainer(this, ObjectType.SheetMetalFeature, false); } }

		/// <summary>
		/// Here you can access all springs of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetSprings' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Springs { get { return new ObjectContainer(this, ObjectType.Spring, false); } }

		/// <summary>
		/// Here you can access all spirals of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetSpirals' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Spirals { get { return new ObjectContainer(this, ObjectType.Spiral, false); } }

		/// <summary>
		/// Here you can access all cameras of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetCameras' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Cameras { get { return new ObjectContainer(this, ObjectType.Camera, false); } }

		/// <summary>
		/// Here you can access all lofts of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetLofts' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Lofts { get { return new ObjectContainer(this, ObjectType.Loft, false); } }

		/// <summary>
		/// Here you can access all edge blendings of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetEdgeBlendings' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer EdgeBlendings { get { return new ObjectContainer(this, ObjectType.EdgeBlending, false); } }

		/// <summary>
		/// Here you can access all face blendings of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetFaceBlendings' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer FaceBlendings { get { return new ObjectContainer(this, ObjectType.FaceBlending, false); } }

		/// <summary>
		/// Here you can access all three face blendings of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetThreeFaceBlendings' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer ThreeFaceBlendings { get { return new ObjectContainer(this, ObjectType.ThreeFaceBlending, false); } }

		/// <summary>
		/// Here you can access all LCSs of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetLCSs' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer LCSs { get { return new ObjectContainer(this, ObjectType.LCS, false); } }

		/// <summary>
		/// Here you can access all materials of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetMaterials' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Materials { get { return new ObjectContainer(this, ObjectType.Material, false); } }

		/// <summary>
		/// Here you can access all parametric arrays of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetParametricArrays' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer ParametricArrays { get { return new ObjectContainer(this, ObjectType.ParametricArray, false); } }

		/// <summary>
		/// Here you can access all linear copies of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetLinearArrays' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer LinearArrays { get { return new ObjectContainer(this, ObjectType.LinearArray, false); } }

		/// <summary>
		/// Here you can access all circular copies of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetCircularArrays' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer CircularArrays { get { return new ObjectContainer(this, ObjectType.CircularArray, false); } }

		/// <summary>
		/// Here you can access all node arrays of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetNodeArrays' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer NodeArrays { get { return new ObjectContainer(this, ObjectType.NodeArray, false); } }

		/// <summary>
		/// Here you can access all arrays along the line of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetPathArrays' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer PathArrays { get { return new ObjectContainer(this, ObjectType.PathArray, false); } }

		/// <summary>
		/// Here you can access all extrusions of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetExtrusions' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Extrusions { get { return new ObjectContainer(this, ObjectType.Extrusion, false); } }

		/// <summary>
		/// Here you can access all rotations of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetRotations' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Rotations { get { return new ObjectContainer(this, ObjectType.Rotation, false); } }

		/// <summary>
		/// Here you can access all boolean operations of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetBooleans' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Booleans { get { return new ObjectContainer(this, ObjectType.Boolean, false); } }

		/// <summary>
		/// Here you can access all paths of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetPaths3D' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Paths3D { get { return new ObjectContainer(this, ObjectType.Path3D, false); } }

		/// <summary>
		/// Here you can access all nodes of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetNodes3D' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Nodes3D { get { return new ObjectContainer(this, ObjectType.RealNode3D, false); } }

		/// <summary>
		/// Here you can access all profiles of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetProfiles' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Profiles { get { return new ObjectContainer(this, ObjectType.Profile, false); } }

		/// <summary>
		/// Here you can access all work surfaces of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetWorkSurfaces' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer WorkSurfaces { get { return new ObjectContainer(this, ObjectType.WorkSurface, false); } }

		/// <summary>
		/// Here you can access all guidance sweeps of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetSwepts' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Swepts { get { return new ObjectContainer(this, ObjectType.Swept, false); } }

		/// <summary>
		/// Here you can access all projections of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetProjections' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Projections { get { return new ObjectContainer(this, ObjectType.Projection, false); } }

		/// <summary>
		/// Here you can access all workplanes of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetWorkplanes' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Workplanes { get { return new ObjectContainer(this, ObjectType.Workplane, false); } }

		/// <summary>
		/// Here you can access all separations of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetSeparations' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Separations { get { return new ObjectContainer(this, ObjectType.Separation, false); } }

		/// <summary>
		/// Here you can access all shells of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetShells' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Shells { get { return new ObjectContainer(this, ObjectType.Shell, false); } }

		/// <summary>
		/// Here you can access all tapers of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetTapers' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Tapers { get { return new ObjectContainer(this, ObjectType.Taper, false); } }

		/// <summary>
		/// Here you can access all operations from T3D of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetImportedOperations' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer ImportedOperations { get { return new ObjectContainer(this, ObjectType.ImportedOperation, false); } }

		/// <summary>
		/// Here you can access all sew of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetSews' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Sews { get { return new ObjectContainer(this, ObjectType.Sew, false); } }

		/// <summary>
		/// Here you can access all threads of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetThreads' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Threads { get { return new ObjectContainer(this, ObjectType.Thread, false); } }

		/// <summary>
		/// Here you can access all operations of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetOperations' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Operations { get { return new ObjectContainer(this, ObjectType.Operation, false); } }

		/// <summary>
		/// Here you can access all mates of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetMates' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Mates { get { return new ObjectContainer(this, ObjectType.Mate, false); } }

		/// <summary>
		/// Here you can access all bodies of the document.
		/// </summary>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Bodies { get { return new ObjectContainer(this, ObjectType.Body, false); } }

		/// <summary>
		/// Here you can access all CAE of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetCAEStudies' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer CAEStudies { get { return new ObjectContainer(this, ObjectType.CAEStudy, false); } }

		/// <summary>
		/// Here you can access all dynamic studies of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetDynamicStudies' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer DynamicStudies { get { return new ObjectContainer(this, ObjectType.DynamicStudy, false); } }

		/// <summary>
		/// Here you can access all Restraints of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetRestraints' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Restraints { get { return new ObjectContainer(this, ObjectType.Restraint, false); } }

		/// <summary>
		/// Here you can access all sensors of the document.
		/// </summary>
		[Obsolete("This property is obsolete and will be removed. Please use 'GetSensors' extension method. Defined in 'Document3D' class.")]
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ObjectContainer Sensors { get { return new ObjectContainer(this, ObjectType.Sensor, false); } }

		/// <summary>
		/// Returns the collection of elements of the structure that have been created in the document.
		/// The collection is in the form of a manager <see cref="StructureElementsManager"/>.
		/// </summary>
		public StructureElementsManager StructureElements { get { return new StructureElementsManager(this); } }

		#endregion

		#region Methods

		/// <summary>
		/// Get closest object from point, object must be in model document.
		/// Similar to TfwDocGetClosestObject.
		/// </summary>
		/// <param name="point">SelroLia.Point.</param>
		/// <returns>ModelObject.</returns>
		public ModelObject GetClosestObject(SelroLia.Drawing.Point point, Page page, SelectionFilter filter) {
			// A fixed search radius of 1e10 in document units is used, which in practice makes the
			// nearest object anywhere on the page count as a hit.
			return GetClosestObject(point, page, filter, 1e10);
		}

		#endregion

		#region Drawing notes

		/// <summary>
		/// Gets drawing text header.
		/// NOT IMPLEMENTED.
		/// </summary>
		[Obsolete("Use GetTechNotes(SelroLia::Model::Page^)")]
		public ModelObject GetDrawingNotes() {
			// Always returns null. GetTechNotes is the working replacement.
			return null;
		}

		/// <summary>
		/// Gets technical requirements for specified drawing page.
		/// </summary>
		/// <returns>ParagraphText that contains technical requirements, or null.</returns>
		public unsafe Model2D.ParagraphText GetTechNotes(Page page) {
			// Throws NullReferenceException when page is null. The page's index, not the object
			// itself, is what identifies it to the native call.
			int pageIndex = page.Index;
			TFParagraphText* text = Module1.pak(GetDocument(), pageIndex);

			// A page with no technical requirements gives null rather than an exception.
			if (text == null) {
				GC.KeepAlive(this);
				return null;
			}

			// The cast that follows assumes the native object is a paragraph text. If it is some
			// other type, the cast throws InvalidCastException.
			ModelObject obj = ModelObject.FromHandle(new IntPtr(text));

			GC.KeepAlive(this);
			return (Model2D.ParagraphText)obj;
		}

		#endregion

		/// <summary>
		/// FTf_Returns a full path to the file of the document.
		/// </summary>
		public unsafe string FileName { get { string fileName = Module1.ReadAtlString(Module1.pbf((CDocument*)this.GetDocument())); GC.KeepAlive(this); return fileName; } }

		/// <summary>
		/// Returns a title of the document.
		/// </summary>
		public unsafe string Title { get { string title = Module1.ReadAtlString(Module1.oze((CDocument*)this.GetDocument())); GC.KeepAlive(this); return title; } }

		/// <summary>
		/// Returns if the document has been changed.
		/// </summary>
		public unsafe bool Changed { [return: MarshalAs(UnmanagedType.U1)] get { int changed; if (Module1.ozv(this.GetDocument()) == 0) { changed = 0; } else { changed = 1; } GC.KeepAlive(this); return changed != 0; } }

		#region Document Export

		/// <summary>
		/// The export properties go through GetExportTo, so repeated reads return one cached
		/// exporter per format. Any settings made on it therefore carry over from one export to the
		/// next on the same document.
		/// </summary>
		public ExportToDWG ExportToDWG => GetExportTo<ExportToDWG>();

		public ExportToDXF ExportToDXF => GetExportTo<ExportToDXF>();

		public ExportToBitmap ExportToBitmap => GetExportTo<ExportToBitmap>();

		public ExportToSTEP ExportToSTEP => GetExportTo<ExportToSTEP>();

		public ExportToIGES ExportToIGES => GetExportTo<ExportToIGES>();

		public ExportToMetafile ExportToMetafile => GetExportTo<ExportToMetafile>();

		public ExportToMetafileWMF ExportToMetafileWMF => GetExportTo<ExportToMetafileWMF>();

		public ExportToBMF ExportToBMF => GetExportTo<ExportToBMF>();

		public ExportToSTL ExportToSTL => GetExportTo<ExportToSTL>();

		public ExportToParasolid ExportToParasolid => GetExportTo<ExportToParasolid>();

		public ExportToDXF3D ExportToDXF3D => GetExportTo<ExportToDXF3D>();

		public ExportToVRML ExportToVRML => GetExportTo<ExportToVRML>();

		public ExportToInventor ExportToInventor => GetExportTo<ExportToInventor>();

		public ExportToRhino ExportToRhino => GetExportTo<ExportToRhino>();

		#endregion Document Export

		#region Parameters Values Import / Export

		public ModelAttributes GetAttributes() {
			// A new attributes view is created on each call. Nothing is cached here, unlike the
			// exporters.
			return new ModelAttributes(this);
		}

		[Obsolete("This property is obsolete and will be removed. Please use 'GetAttributes' method.")]
		public ModelObjectAttributes Attributes { get { return new ModelObjectAttributes(this); } }

		/// <summary>
		/// Exports variable Values to External File in TXT, INI, XML or Excel format.
		/// </summary>
		public ExportVariables ExportVariables { get { return (new ExportVariables(this)); } }

		/// <summary>
		/// Imports Variables Values from External File in TXT, INI, XML or Excel format.
		/// </summary>
		public ImportVariables ImportVariables {
			get {
				// A new importer is created on every read, so settings made on one instance are
				// not seen through a later read of this property. The same applies to the import
				// properties below.
				return (new ImportVariables(this));
			}
		}

		/// <summary>
		/// Imports document from STEP file.
		/// </summary>
		public ImportFromSTEP ImportFromSTEP {
			get {
				return (new ImportFromSTEP(this));
			}
		}

		/// <summary>
		/// Imports document from Parasolid file.
		/// </summary>
		public ImportFromParasolid ImportFromParasolid {
			get {
				return (new ImportFromParasolid(this));
			}
		}

		/// <summary>
		///  Imports document from ACAD file (SAT format).
		/// </summary>
		public ImportFromACAD ImportFromACAD {
			get {
				return (new ImportFromACAD(this));
			}
		}

		#endregion

		#region

		public Variable CreateRealVariable(string expression, double defaultValue) {
			// The value is copied into a local so it can be passed by ref. Any change the callee
			// makes through that ref is not seen by the caller.
			return CreateRealVariable(expression, ref defaultValue, CreateVariableMode.Default);
		}

		#endregion

		/// <summary>
		/// Use it to manage file links.
		/// </summary>
		public FileLinks FileLinks { get { return new FileLinks(this); } }

		/// <summary>
		/// Manage special links.
		/// </summary>
		public ModelConfigurations ModelConfigurations { get { return new ModelConfigurations(this); } }

		#region Deprecated

		[Obsolete("BOMData property is obsolete. Content is formed by conversion from Product Structure. Use GetProductStructures() instead.")]
		public BOMData BOMData { get { return new BOMData(this); } }

		#endregion

		/// <summary>
		/// Start Regenerate 3D Model.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Regenerate3D() {
			int result;
			// Any nonzero native result is mapped to true, and only zero to false.
			if (Module1.oyq(this.GetDocument()) == 0) {
				result = 0;
			} else {
				result = 1;
			}

			GC.KeepAlive(this);

			return result != 0;
		}

		[Obsolete("This method is obsolete. Please use variable property \"ExplodeMode\"")]
		public void SetExplodeStatus([MarshalAs(UnmanagedType.U1)] bool mode) {
			// A thin forwarder, so setting either SetExplodeStatus or ExplodeMode has the same
			// effect.
			ExplodeMode = mode;
		}

		/// <summary>
		/// Converts DOC files link.
		/// </summary>
		/// <param name="hDOCsHandle">DatabaseHandle.</param>
		[Obsolete("This method is obsolete. Only for T-FLEX DOCs 11. Please use Variable Properties: PdmParameterDescription, PdmConnectionDirection, PdmParameterType.")]
		public void ConvertLibraryFileLinksToDOCs(IntPtr hDOCsHandle) { }

		/// <summary>
		/// Only for T-FLEX DOCs 11.
		/// Parameters assigning.
		/// </summary>
		/// <param name="hDOCsHandle">DatabaseHandle.</param>
		[Obsolete("This method is obsolete. Only for T-FLEX DOCs 11. Please use Variable Properties: PdmParameterDescription, PdmConnectionDirection, PdmParameterType.")]
		public void AssignParametersToDOCs(IntPtr hDOCsHandle) { }

		#region Internal Properties


		/// <summary>
		/// Changed status for document.
		/// Warning !!! Be aware, setting this value will force redrawing and calculating.
		/// </summary>
		internal unsafe bool IsChanged { get { int changed; if (Module1.ozv(this.GetDocument()) == 0) { changed = 0; } else { changed = 1; } GC.KeepAlive(this); return changed != 0; } set { Module1.nqe(this.GetDocument(), (value) ? (1) : (0)); GC.KeepAlive(this); } }

		#endregion

		/// <summary>
		/// Returns the collection of page types that are visible in the specified view.
		/// Use it to sort the page list.
		/// </summary>
		[SuppressMessage("Gendarme.Rules.Design", "AvoidPropertiesWithoutGetAccessorRule")]
		public ICollection<PageType> PageTypesVisibleInTabs { get { return new ShownPageTypes(this); } }

		/// <summary>
		/// Get/set params of document 3D page.
		/// (3D that are linked via REp links)
		/// </summary>
		public unsafe PageProperties Page3DProperties { get { PageProperties propertiesOfPage = new PageProperties(new IntPtr(Module1.mfx(this.Page3D.repGet)), false);  OptionsContext documentContext = new OptionsContext(this, this.Page3D);  propertiesOfPage.SetContextToOptions(documentContext);  GC.KeepAlive(this); return propertiesOfPage; } }

		#region IDisposable Members

		/// <summary>
		/// Native cleanup runs only on an explicit Dispose. With disposing false, nothing is
		/// released here.
		/// </summary>
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				spg();
			}
		}

		public void Dispose() {
			// GC.SuppressFinalize is called after cleanup, so if spg throws, the finalizer is left
			// in place.
			Dispose(true);
			GC.SuppressFinalize(this);

			GC.KeepAlive(this);
		}

		#endregion
	}
}

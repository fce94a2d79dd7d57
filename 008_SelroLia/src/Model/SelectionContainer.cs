using System;
using System.Runtime.InteropServices;
using SelroLia.Command;

namespace SelroLia.Model
{
	/// The object of this class is passed as an argument for the constructor of the
	/// CommandPropertyControl class. It contains the objects (elements or solid model) to be
	/// modified by the command.
	public sealed partial class SelectionContainer
	{
		/// Flags of mark type.
		public enum MarkType : int
		{
			/// There is no mark.
			None = 0,
			/// Default mark.
			Default = 0x00000001,
			/// Active object mark.
			Active = 0x00000002,
			/// The flag of the object captured by mouse.
			MouseMarked = 0x00000004,
			/// Arrows must be drawn for edges of polyline (in Elements).
			ArrowsOnEdges = 0x00000008,
			/// First type mark.
			FirstType = 0x00000010,
			/// Second type mark.
			SecondType = 0x00000020,
			/// Third type mark.
			ThirdType = 0x00000040,
			/// All elements and their nodes should be marked if they belong to an element group.
			ElemGroup = 0x00000080,
			/// All nodes of elements should be marked in path mode.
			Path = 0x00000100,
			/// Only nodes should be marked.
			Node = 0x00000200,
			/// Service markers.
			Service = 0x00000400,
			/// All faces of a region should be marked.
			Face = 0x00000800,
			/// All face edges of a region should be marked.
			FaceEdge = 0x00001000,
			/// Faces of a body should be marked but do not draw filling regions.
			NoFill = 0x00002000,
			/// Edges of a body should be marked but do not draw edges.
			NoEdges = 0x00004000,
			/// The body of a model should be drawn in transparency.
			Transparent = 0x00008000,
			/// 3D model should be marked as a 2D model.
			Force2D = 0x00010000,
		}

		private unsafe CSelectionContainer* rep;
		internal unsafe SelectionContainer(IntPtr handle)
		{
			// The handle is stored as given and is not owned; nothing here frees it.
			rep = (CSelectionContainer*) handle;
		}

		internal unsafe IntPtr Handle { get { IntPtr val = (IntPtr) rep; GC.KeepAlive(this); return val; } }
		
		/// <summary>
		/// Change notifications go to the container's owner, not to the container itself.
		/// </summary>
		internal unsafe void NotifySelectionChanged() { Module1.NotifySelectionChanged(Module1.SelectionContainerOwner(rep)); GC.KeepAlive(this); }

		/// Deselects all objects in the selection container.
		public unsafe void DeselectAll()
		{
			// The manager's selected object is reset before the native container is cleared.
			// Listeners are notified only after both steps, so they see an empty selection.
			Container.Manager.ResetSelectedObject();
			Module1.SelectionContainerClear(rep);
			NotifySelectionChanged();
		}

		///Enables/disables multiple selection of objects in a tree and a 3D view.
		///<param name="enable">
		///True - enable multiple selection.
		///False - disable multiple selection.
		///</param>
		public void EnableMultipleSelection([MarshalAs(UnmanagedType.U1)] bool enable)
		{
			Container.Manager.EnableMultipleSelection(enable);
			GC.KeepAlive(this);
		}

		/// Checks if multiple selection of objects is enabled.
		///<returns>True if multiple selection of objects is enabled.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsMultipleSelectionEnabled()
		{
			bool val = Container.Manager.IsMultipleSelectionEnabled();
			// Keeps this wrapper alive across the call even though only the manager is used.
			GC.KeepAlive(this); return val;
		}

		/// Gets the number of objects in the selection container.
		/// <returns>Total number of objects in the selection container.</returns>
		public unsafe int GetSize() { int val = Module1.SelectionContainerSize(rep); GC.KeepAlive(this); return val; }

		///This method begins listing of selected objects by calling the <c>ListItem_Begin</c>
		///method of each selected item.Selection container supports multiple listing sessions
		///simultaneously, it's required for recursion in graph like structures.
		public unsafe void BeginSelection() { Module1.SelectionContainerBeginListing(rep); GC.KeepAlive(this); }

		///This method concludes the enumeration session begun by <c>BeginSelection</c> , it
		///calls <c>ListItem_End</c> function of each object.
		public unsafe void EndSelection() { Module1.SelectionContainerEndListing(rep); GC.KeepAlive(this); }
	}
}

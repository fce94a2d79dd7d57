using SelroLia.Model;

namespace SelroLia
{
	/// <summary>
	/// Event data of an event raised for an object of a document.
	/// </summary>
	public class ObjectEventArgs : DocumentEventArgs
	{
		internal ModelObject repObject;

		internal ObjectEventArgs(Document document, ModelObject @object) : base(document)
		{
			repObject = @object;
		}

		public ModelObject Object
		{
			get
			{
				return repObject;
			}
		}
	}

	/// <summary>
	/// Raised when an object is copied, and before that to ask whether it may be copied: a handler
	/// answers the question by setting CanCopy.
	/// </summary>
	public class CopyObjectEventArgs : ObjectEventArgs
	{
		ModelObject repCopy;
		bool repCanCopy;

		internal CopyObjectEventArgs(Document document, ModelObject @object, ModelObject copy) : base(document, @object)
		{
			repCopy = copy;
			repCanCopy = true;
		}

		/// <summary> The copy made; null while the copy is only asked for. </summary>
		public ModelObject Copy
		{
			get
			{
				return repCopy;
			}
		}

		public bool CanCopy
		{
			get
			{
				return repCanCopy;
			}
			set
			{
				repCanCopy = value;
			}
		}
	}

	/// <summary>
	/// Raised before the parents of an object being deleted are deleted with it.
	/// </summary>
	public class DeletingObjectParentsEventArgs : ObjectEventArgs
	{
		internal DeletingObjectParentsEventArgs(Document document, ModelObject @object) : base(document, @object)
		{
		}
	}

	/// <summary>
	/// Raised when the object properties dialog of an object is closed.
	/// </summary>
	public class ObjectPropertiesDialogCompletedEventArgs : ObjectEventArgs
	{
		internal ObjectPropertiesDialogCompletedEventArgs(Document document, ModelObject @object) : base(document, @object)
		{
		}
	}

	/// <summary>
	/// Raised before a block of changes is added to the document's undo list.
	/// </summary>
	public class BlockChangesEventArgs : DocumentEventArgs
	{
		internal BlockChangesEventArgs(Document document) : base(document)
		{
		}
	}

	/// <summary>
	/// Raised when the selected objects of a document are moved.
	/// </summary>
	public class MoveSelectedObjectsEventArgs : DocumentEventArgs
	{
		internal MoveSelectedObjectsEventArgs(Document document) : base(document)
		{
		}
	}
}

/*
 * Pairs a saved document with its tree root. The root is typed object, so handlers must cast it
 * before use.
 */
using SelroLia.Model;

namespace SelroLia
{
	public class DocumentSavedInNomenclatureEventArgs : DocumentEventArgs
	{
		object _savedTreeRoot;
		public object SavedTreeRoot
		{
			get
			{
				return _savedTreeRoot;
			}
		}

		internal DocumentSavedInNomenclatureEventArgs(Document document, object savedTreeRoot) : base(document)
		{
			_savedTreeRoot = savedTreeRoot;
		}
	}
}

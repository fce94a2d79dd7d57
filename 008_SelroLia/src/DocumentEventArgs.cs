using SelroLia.Model;

namespace SelroLia
{
	/// <summary>
	/// Event data of an event raised for a document.
	/// </summary>
	public class DocumentEventArgs : PluginEventArgs
	{
		internal Document repDocument;

		internal DocumentEventArgs()
		{
		}

		internal DocumentEventArgs(Document document)
		{
			repDocument = document;
		}

		public Document Document
		{
			get
			{
				return repDocument;
			}
		}
	}
}

/*
 * Holds either a file name or a document together with a native property-set pointer fetched for
 * it. Each constructor fills only its own source and leaves the others null.
 */
using System;
using SelroLia.CAD.Strings;

namespace SelroLia.Model
{
	/// <summary> Свойства документа. </summary>
	public sealed class DocumentProperties
	{
		private Document document;
		private unsafe CTFPropertySet* properties;
		private string fileName;

		#region DocumentProperties constructors

		/// <summary> Создает новый экземпляр класса DocumentProperties. </summary>
		public unsafe DocumentProperties(string filename)
		{
			document = null;
			properties = null;
			fileName = null;
			this.fileName = filename;
		}

		unsafe internal DocumentProperties(Document doc)
		{
			document = null;
			properties = null;
			fileName = null;
			this.document = doc;
			this.properties = NativeMethods.GetDocumentProperties(doc.GetDocument());
			// Keeps this instance reachable until the native pointer has been stored.
			GC.KeepAlive(this);
		}

		#endregion // DocumentProperties constructors
	}
}

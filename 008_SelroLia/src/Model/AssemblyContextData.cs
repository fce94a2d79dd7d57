/*
 * Finds the assembly document and the fragment document that make up the assembly context of a
 * given document. The lookup happens once, through native calls in the constructor, and both
 * read-only properties return the wrappers cached then.
 */
namespace SelroLia.Model
{
	/// <summary> Набор данных, относящийся к контексту сборки. </summary>
	public class AssemblyContextData
	{
		private Document _assemblyDocument;
		private Document _fragmentDocument;

		#region AssemblyContextData constructors

		/// <summary>
		/// Declared unsafe because the native calls return raw CTfw32Doc pointers. Each pointer is
		/// turned back into a managed Document by Container.Manager.
		/// </summary>
		internal unsafe AssemblyContextData(Document document)
		{
			Container container1 = Container.Manager;
			CTfw32Doc* assemblyDoc = NativeMethods.GetContextAssemblyDocument(document.GetDocument());
			this._assemblyDocument = container1.GetDocument(assemblyDoc);
			Container container2 = Container.Manager;
			CTfw32Doc* fragmentDoc = NativeMethods.GetContextFragmentDocument(document.GetDocument());
			this._fragmentDocument = container2.GetDocument(fragmentDoc);
		}

		#endregion // AssemblyContextData constructors

		#region AssemblyContextData properties

		/// <summary> Сборочный документ. </summary>
		public Document AssemblyDocument
		{
			get { return this._assemblyDocument; }
		}

		/// <summary> Документ модели. </summary>
		public Document FragmentDocument
		{
			get { return this._fragmentDocument; }
		}

		#endregion // AssemblyContextData properties
	}
}

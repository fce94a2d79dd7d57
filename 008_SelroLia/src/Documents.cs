using System;
using System.Collections;
using System.Collections.Generic;

namespace SelroLia
{
    /// <summary>
    /// Коллекция документов, открытых в системе.
    /// </summary>
	public sealed class Documents : IEnumerable<Model.Document>
    {
        /// <summary>
        /// Возвращает итератор для коллекции документов
        /// </summary>
        /// <returns>Итератор для перебора документов</returns>
		public IEnumerator<Model.Document> GetEnumerator()
		{
			// The enumerator walks the list directly, so changing the list while enumerating makes
			// the next MoveNext throw.
			IEnumerator<Model.Document> enumerator = m_Array.GetEnumerator();
			// Keeps this wrapper reachable until the enumerator has been obtained, so a finalizer
			// cannot run during the call.
			GC.KeepAlive( this );
            return enumerator;
        }

        /// <summary>
        /// Возвращает нетипизированный итератор для коллекции документов. Этот метод используется языком C#.
        /// </summary>
        /// <returns>Итератор для перебора документов</returns>
        IEnumerator IEnumerable.GetEnumerator()
		{
            // Same as the generic version: the non-generic path hands out the list's own
            // enumerator, not a copy.
            IEnumerator enumerator = m_Array.GetEnumerator();
            GC.KeepAlive( this );
            return enumerator;
        }

		/// <summary>
		/// Takes the documents open in the system at the moment of the call.
		/// </summary>
		internal unsafe Documents()
		{
			m_Array = new List<Model.Document>();
			int count = NativeMethods.GetDocumentCount();
			for (int i = 0; i < count; i++)
				m_Array.Add(Container.Manager.GetDocument(NativeMethods.GetDocumentAt(i)));
		}

		//==================================================================================================
		// Private fields
		//==================================================================================================
		private List<Model.Document> m_Array;
    };
}

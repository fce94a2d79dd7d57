using System.Collections;
using System.Collections.Generic;

namespace SelroLia.Model
{
	/// <summary>
	/// Provides enumeration of RowElement associated (link with Source) with ModelObjects.
	/// </summary>
	public class RowElementLinkedObjects : IEnumerable<ModelObject>
	{
		/// <summary>
		/// The instance of RowElement for LinkedObjects.
		/// </summary>
		RowElement _rowElement;

		/// <summary>
		/// Creates instance of <see cref="RowElementLinkedObjects"/> for target <paramref name="rowElement"/>.
		/// </summary>
		/// <param name="rowElement">Target <see cref="RowElement"/></param>
		internal RowElementLinkedObjects(RowElement rowElement)
		{
			// The row element is not checked for null here.
			_rowElement = rowElement;
		}

		/// <summary>
		/// Gets enumerator to enumerate <see cref="ModelObject"/> in this container.
		/// </summary>
		/// <returns>The instance of <see cref="IEnumerator{ModelObject}"/></returns>
		public virtual IEnumerator<ModelObject> GetEnumerator()
		{
			return new RowElementAssociatedObjectsEnumerator(_rowElement);
		}

		/// <inheritdoc cref="GetEnumerator()"/>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return new RowElementAssociatedObjectsEnumerator(_rowElement);
		}
	}
}

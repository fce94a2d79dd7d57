/*
 * Attribute collection bound to either a model object or a document, depending on which
 * constructor built it, while the other reference stays null. Both enumerators iterate a fresh
 * GetAttibutes result on each call. The short Set and Delete overloads forward with true as the
 * extra flag.
 */
using SelroLia.Drawing;
using System.Collections;
using System.Collections.Generic;

namespace SelroLia.Model
{
    public partial class ModelAttributes : IEnumerable<ModelAttribute>
	{
		private ModelObject _object;
		private Document _document;
		private List<ModelAttribute> _attributes;

		#region Constructors
		internal ModelAttributes( Document document )
		{
			_document = document;
		}

		internal ModelAttributes( ModelObject modelObject )
		{
			_object = modelObject;
		}
		#endregion

		#region Methods

		public virtual IEnumerator<ModelAttribute> GetEnumerator()
		{
			return GetAttibutes().GetEnumerator();
		}

		internal virtual IEnumerator GetEnumeratorBase()
		{
			return GetAttibutes().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumeratorBase();
		}

		// Получить строковое значение атрибута по имени. Не нашел - возвращается пустая строка
		public string GetTextAttribute( string attribName )
        {
            // A missing attribute and an empty value both come back as an empty string, never
            // null.
            string text = GetTextAttributeIfExist( attribName );
			if( !string.IsNullOrEmpty( text ) )
				return text;

			return "";
        }

		// Устанвить вещественное значение атрибута
		public void SetRealAttribute( string attribName, double value )
		{
			SetRealAttribute( attribName, value, true );
		}

		// Устанвить строковое значение атрибута
		public void SetTextAttribute( string attribName, string value )
		{
			SetTextAttribute( attribName, value, true );
		}

		// Устанвить целочисленное значение атрибута
		public void SetIntAttribute( string attribName, int value )
		{
			SetIntAttribute( attribName, value, true );
		}

		// Удалить значение атрибута по имени.
		public void DeleteAttribute( string attribName )
		{
			DeleteAttribute( attribName, true );
		}

		// Удалить все атрибуты
		public unsafe void DeleteAllAttributes( bool change )
		{
			// When change is true it picks the write pointer repSet, and when false the read
			// pointer repGet. The document branch ignores it.
			if( null != _object ) 
			{
				if( change )
					DeleteAllRealAttributes( _object.repSet, true );
				else
					DeleteAllRealAttributes( _object.repGet, true );
			}
			if( null != _document )
			{
				DeleteAllAttributes( _document.GetDocument() );
			}
		}

		/// <summary>
		/// Same as DeleteAllAttributes(true), so an object's attributes are removed through its
		/// repSet pointer.
		/// </summary>
		public void DeleteAllAttributes()
		{
			DeleteAllAttributes( true );
		}
		#endregion
	}
}

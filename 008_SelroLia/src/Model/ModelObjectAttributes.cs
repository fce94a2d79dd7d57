/*
 * Attribute access for a model object or a document that serves as its own enumerator.
 * GetEnumerator returns this, so every foreach shares one cursor, m_Position, which starts at -1.
 * MoveNext advances the cursor and compares it with a count fetched afresh from the bound source
 * on each call.
 */
using System;
using System.Collections;

namespace SelroLia.Model
{
	public partial class ModelObjectAttributes : IEnumerable, IEnumerator
	{
		private ModelObject m_Object;
		private Document m_Document;
		private int m_Position;

		#region Constructors
		internal ModelObjectAttributes( Document Document )
		{
			m_Document = Document;
			m_Position = -1;
		}

		internal ModelObjectAttributes( ModelObject Object )
		{
			m_Object = Object;
			m_Position = -1;
		}
		#endregion

		#region Methods
		
		public virtual IEnumerator GetEnumerator()
		{
			return this;
		}

		/// <summary>
		/// For a count of 2, calls return true at positions 0 and 1 and false at 2. The cursor is
		/// not rewound, so call Reset before enumerating again. With neither source set it returns
		/// false.
		/// </summary>
		public virtual unsafe bool MoveNext()
		{
			if( null != m_Object )
			{
				m_Position++;
				bool Result = m_Position < GetAttibutesCountEnumerator( m_Object.repGet );
				return Result;
			}
			else if( null != m_Document )
			{
				m_Position++;
				bool Result = m_Position < GetAttibutesCountEnumerator( m_Document.GetDocument() );
				return Result;
			}

			return false;
		}

		public virtual void Reset()
		{
			m_Position = -1;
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
			// change chooses repSet over repGet for an object, and the document branch ignores it.
			if( null != m_Object )
			{
				if( change )
					DeleteAllRealAttributes( m_Object.repSet, true );
				else
					DeleteAllRealAttributes( m_Object.repGet, true );
			}
			if( null != m_Document )
			{
				DeleteAllAttributes( m_Document.GetDocument() );
			}
		}

		public void DeleteAllAttributes()
		{
			DeleteAllAttributes( true );
		}
		#endregion
	}
}

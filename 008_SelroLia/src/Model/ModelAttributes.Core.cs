/*
 * Routes attribute reads and writes to one native owner. GetOwner picks it: the object's read or
 * write handle when an object is set, otherwise the document. Reads always use the read side,
 * while setters and deletes pass their change flag through to GetOwner.
 */
using System.Collections.Generic;

namespace SelroLia.Model
{
	public partial class ModelAttributes
	{
		/// <summary>
		/// The native owner of the attributes: the object (through its write handle when change is
		/// set) or the document.
		/// </summary>
		private unsafe void* GetOwner( bool change )
		{
			// When an object is set, the document is never used, whatever the change flag says.
			if( null != _object )
				return change ? _object.repSet : _object.repGet;
			return _document.GetDocument();
		}

		private unsafe List<ModelAttribute> GetAttibutes()
		{
			void* owner = GetOwner( false );
			// The cached list is replaced rather than appended to, so repeated calls never
			// duplicate entries.
			_attributes = new List<ModelAttribute>();
			int count = NativeMethods.GetAttributeCount( owner );
			for( int i = 0; i < count; i++ )
				_attributes.Add( NativeMethods.GetAttributeAt( owner, i ) );
			return _attributes;
		}

		private unsafe string GetTextAttributeIfExist( string attribName )
		{
			// The as cast turns a value of any non-string type into null.
			return NativeMethods.GetAttribute( GetOwner( false ), attribName ) as string;
		}

		private unsafe void SetRealAttribute( string attribName, double value, bool change )
		{
			NativeMethods.SetAttribute( GetOwner( change ), attribName, value );
		}

		private unsafe void SetTextAttribute( string attribName, string value, bool change )
		{
			NativeMethods.SetAttribute( GetOwner( change ), attribName, value );
		}

		private unsafe void SetIntAttribute( string attribName, int value, bool change )
		{
			NativeMethods.SetAttribute( GetOwner( change ), attribName, value );
		}

		private unsafe void DeleteAttribute( string attribName, bool change )
		{
			NativeMethods.DeleteAttribute( GetOwner( change ), attribName );
		}

		private unsafe void DeleteAllRealAttributes( CTFObject* owner, bool all )
		{
			NativeMethods.DeleteAttributes( owner );
		}

		private unsafe void DeleteAllAttributes( CTfw32Doc* owner )
		{
			NativeMethods.DeleteAttributes( owner );
		}
	}
}

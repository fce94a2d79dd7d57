/*
 * Routes attribute reads, writes and deletions to a native owner: the held object when there is
 * one, otherwise the document. Each setter and delete passes its change flag to GetOwner, which
 * picks the object's write handle for true and its read handle for false; Current always reads
 * through the read handle.
 */
namespace SelroLia.Model
{
	public partial class ModelObjectAttributes
	{
		/// <summary>
		/// The native owner of the attributes: the object (through its write handle when change is
		/// set) or the document.
		/// </summary>
		private unsafe void* GetOwner( bool change )
		{
			// A held object takes precedence, so the document is used only when m_Object is null.
			if( null != m_Object )
				return change ? m_Object.repSet : m_Object.repGet;
			return m_Document.GetDocument();
		}

		/// <summary>
		/// The attribute at the current position.
		/// </summary>
		public unsafe object Current
		{
			// m_Position is passed as is, so it must index within the owner's attribute count.
			get { return NativeMethods.GetAttributeAt( GetOwner( false ), m_Position ); }
		}

		private unsafe int GetAttibutesCountEnumerator( void* owner )
		{
			return NativeMethods.GetAttributeCount( owner );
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

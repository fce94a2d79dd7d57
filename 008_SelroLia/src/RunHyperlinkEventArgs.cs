/*
 * Passes a hyperlink address and its object to handlers. Handled starts false, and a handler sets
 * it true to report that it took the link.
 */
using System.Runtime.InteropServices;
using SelroLia.Model;

namespace SelroLia
{
	public class RunHyperlinkEventArgs : ObjectEventArgs
	{
		bool repHandled;
		string _address;

		internal RunHyperlinkEventArgs(Document document,  ModelObject @object, string address) : base(document, @object)
		{
			_address = address;
		}

		public string Address
		{
			get
			{
				return _address;
			}
		}

		public bool Handled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return repHandled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				repHandled = value;
			}
		}
	}
}

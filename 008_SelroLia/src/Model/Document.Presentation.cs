using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model
{
	public sealed partial class Document
	{
		/// <summary>
		/// While set, text written into the document's objects creates no string variables for
		/// the names it holds (the fast dialogs set it around their writes).
		/// </summary>
		public unsafe bool BlockCreateStringVars
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = NativeMethods.GetBlockCreateStringVars(GetDocument());
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				NativeMethods.SetBlockCreateStringVars(GetDocument(), value);
				GC.KeepAlive(this);
			}
		}
	}
}

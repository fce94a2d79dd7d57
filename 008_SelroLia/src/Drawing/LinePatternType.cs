using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SelroLia.Model;

namespace SelroLia.Drawing
{
	/// Class that represents a line pattern type.
	public class LinePatternType
	{
		private string _name;
		private string _title;
		private bool _hidden;

		internal unsafe LinePatternType(LINETYPE* ptr)
		{
			// Every value is copied into managed fields at construction, so the object does not
			// keep the native pointer. Later changes to the native line type are not reflected.
			_name = Module1.ReadAtlString(Module1.LineTypeName(ptr));
			_title = Module1.ReadAtlString(Module1.LineTypeTitle(ptr));
			_hidden = Module1.LineTypeHidden(ptr);
			GC.KeepAlive(this);
		}

		/// Internal name of this line pattern.
		public string Name { get { return _name; } }
		/// Displayed name of this line pattern.
		public string Title { get { return _title; } }
		/// True if this line pattern is hidden.
		public bool Hidden { [return:MarshalAs(UnmanagedType.U1)] get { return _hidden; } }
	}
}

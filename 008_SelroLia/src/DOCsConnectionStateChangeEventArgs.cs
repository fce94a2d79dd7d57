/*
 * Reports a connection state as a single enabled flag, fixed at construction and marshalled as one
 * byte.
 */
using System.Runtime.InteropServices;
using SelroLia.Model;

namespace SelroLia
{
	public class DOCsConnectionStateChangeEventArgs : PluginEventArgs
	{
		bool _isEnabled;
		public bool IsEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return _isEnabled;
			}
		}

		internal DOCsConnectionStateChangeEventArgs([MarshalAs(UnmanagedType.U1)] bool isEnabled)
		{
			_isEnabled = isEnabled;
		}
	}
}

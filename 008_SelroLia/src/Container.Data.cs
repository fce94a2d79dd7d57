/*
 * Switches multiple selection on or off and reports its state by forwarding to Module1, keeping
 * the container reachable until each call returns.
 */
using System;
using System.Runtime.InteropServices;

namespace SelroLia
{
	public sealed partial class Container
	{
		internal void EnableMultipleSelection([MarshalAs(UnmanagedType.U1)] bool enable)
		{
			Module1.EnableMultipleSelection(enable);
			GC.KeepAlive(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal bool IsMultipleSelectionEnabled()
		{
			bool result = Module1.IsMultipleSelectionEnabled();
			GC.KeepAlive(this);
			return result;
		}
	}
}

/*
 * Lets handlers read or replace the help topic, a raw pointer held in the native argument block.
 */
using System;
using SelroLia.Model;

namespace SelroLia
{
	public unsafe class HelpWindowOpeningEventArgs : PluginEventArgs
	{
		internal HelpWindowOpening* repInternalArgs;

		internal HelpWindowOpeningEventArgs(IntPtr args)
		{
			repInternalArgs = (HelpWindowOpening*)args.ToPointer();
		}

		public IntPtr HelpTopic
		{
			get
			{
				IntPtr res = new IntPtr(repInternalArgs->Get());
				// Both accessors keep this instance reachable until the native call has returned.
				GC.KeepAlive(this);
				return res;
			}
			set
			{
				repInternalArgs->Set(value.ToPointer());
				GC.KeepAlive(this);
			}
		}
	}
}

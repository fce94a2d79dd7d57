/*
 * Carries the event's native argument block as a typed pointer that only code inside the assembly
 * reads.
 */
using System;
using SelroLia.Model;

namespace SelroLia
{
	public unsafe class AlterColorButtonPressedEventArgs : PluginEventArgs
	{
		internal AlterColorSelectArgs* repInternalArgs;

		internal AlterColorButtonPressedEventArgs(IntPtr args)
		{
			repInternalArgs = (AlterColorSelectArgs*)args.ToPointer();
		}
	}
}

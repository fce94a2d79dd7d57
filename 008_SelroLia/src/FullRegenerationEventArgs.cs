/*
 * Holds a full-regeneration event's native argument block as a typed pointer for internal code
 * only.
 */
using System;

namespace SelroLia
{
	public unsafe class FullRegenerationEventArgs : DocumentEventArgs
	{
		internal FullRegenerationArgs* repInternalArgs;

		internal FullRegenerationEventArgs(SelroLia.Model.Document document, IntPtr args) : base(document)
		{
			repInternalArgs = (FullRegenerationArgs*)args.ToPointer();
		}
	}
}

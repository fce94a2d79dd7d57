/*
 * An 8-byte native-layout value holding one long, with copy and destroy helpers that pass raw
 * pointers to Module1; CopyFrom does nothing for a null target.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct StorageRef
{
	private long storage;

	[SpecialName]
	public unsafe static void CopyFrom(StorageRef* target, StorageRef* source)
	{
		if (target != null)
		{
			Module1.pbu(target, source);
		}
	}

	[SpecialName]
	public unsafe static void Destroy(StorageRef* target)
	{
		Module1.njn(target);
	}
}

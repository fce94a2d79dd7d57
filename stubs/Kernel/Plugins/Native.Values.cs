// Stand-in for the host CAD program's native kernel: copying and destroying the native value objects the
// API keeps inline (compound strings, model points, auto pointers, storage references). A value holds no
// resources beside its bytes: a copy takes the source's bytes, destroying clears them.
internal static unsafe partial class Native
{
	internal static void SetObject<T>(T* target, T* source) where T : unmanaged { *target = *source; }

	internal static void ReleaseObject<T>(T* target) where T : unmanaged { *target = default(T); }
}

internal static unsafe partial class Module1
{
	/// <summary>StorageRef.CopyFrom's native: the target takes the source's storage.</summary>
	internal static void pbu(StorageRef* target, StorageRef* source) { Native.SetObject(target, source); }

	internal static void njn(StorageRef* target) { Native.ReleaseObject(target); }
}

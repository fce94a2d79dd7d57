// Stand-in for the host CAD program's native kernel (absent here): a native string handed to the API is a block that
// holds the characters and keeps the managed string beside them.

internal unsafe partial struct NativeHandleBox8 { }

internal static unsafe partial class Host
{
	/// <summary>A native string block holding s (its characters follow in the block, null-terminated).</summary>
	internal static NativeHandleBox8* AtlString(string s)
	{
		s = s ?? string.Empty;
		var block = (char*)Alloc((s.Length + 1) * 2, s);
		for (int i = 0; i < s.Length; i++) block[i] = s[i];
		return (NativeHandleBox8*)block;
	}
}

internal static unsafe partial class Module1
{
	internal static int mmn(NativeCharBuffer* str) { string s = Host.Data<string>(str); return s == null ? 0 : s.Length; }

	internal static char* mmo(NativeCharBuffer* str) { return (char*)str; }
}

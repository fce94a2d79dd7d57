// Stand-in for the host CAD program's native kernel: the licence server. It has no licence to give, so
// every request is refused.
internal static unsafe partial class NativeMethods
{
	/// <summary>The request for a custom licence module: refused (the module stays unlicensed).</summary>
	internal static void InitializeCustomLicense(void* protection, uint license) { }
}

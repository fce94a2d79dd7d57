namespace SelroLia.QualityManagement
{
    public sealed partial class FixContext
    {
        /// <summary>
        /// True once the native context is released.
        /// </summary>
        public unsafe bool IsDisposed { get { return _context == null; } }
    }

    public sealed partial class RunContext
    {
        /// <summary>
        /// True once the native context is released.
        /// </summary>
        public unsafe bool IsDisposed { get { return _context == null; } }
    }

    public sealed partial class RunResult
    {
        /// <summary>
        /// True once the native result is released; the owner is checked separately.
        /// </summary>
        public unsafe bool IsDisposed { get { return _result == null; } }
    }

    public sealed partial class FixTask
    {
        /// <summary>
        /// True once the native task is released.
        /// </summary>
        public unsafe bool IsDisposed { get { return _task == null; } }
    }

    public sealed partial class FixScriptResult
    {
        /// <summary>
        /// True once the native result is released.
        /// </summary>
        public unsafe bool IsDisposed { get { return _result == null; } }
    }
}

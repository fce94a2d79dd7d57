namespace SelroLia.QualityManagement
{
    /// <summary>
    /// An owner of native data that its wrappers check before each use: once it is disposed they throw.
    /// </summary>
    internal interface IDisposableOwner
    {
        bool IsDisposed { get; }
    }
}

namespace SelroLia.Drawing
{
    public sealed partial class AffineMap
    {
        /// <summary>
        /// Drops the native map, deleting it when this wrapper owns it; later calls throw ObjectDisposedException.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            if (repAutoDelete && rep != null)
            {
                Module1.DeleteAffineMap(rep);
            }
            rep = null;
        }
    }
}

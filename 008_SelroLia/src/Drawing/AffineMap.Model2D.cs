namespace SelroLia.Drawing
{
    public sealed partial class AffineMap
    {
        /// <summary>
        /// A new identity map owned by this wrapper; the fragment and the drawing view fill it with their placement.
        /// </summary>
        public unsafe AffineMap()
        {
            rep = Module1.NewIdentityMap();
            repAutoDelete = true;
        }
    }
}

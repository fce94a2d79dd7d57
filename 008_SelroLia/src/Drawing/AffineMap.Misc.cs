namespace SelroLia.Drawing
{
    public sealed partial class AffineMap
    {
        /// <summary>
        /// A new map owned by this wrapper that moves by (dx, dy) and turns by angle.
        /// </summary>
        public unsafe AffineMap(double dx, double dy, double angle)
        {
            rep = Module1.NewAffineMap(dx, dy, angle);
            repAutoDelete = true;
        }
    }
}

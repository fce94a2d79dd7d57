namespace SelroLia.Dialogs
{
    /// <summary>
    /// The bounds a numeric field keeps its value within.
    /// </summary>
    public struct Range
    {
        readonly double _min;
        readonly double _max;

        public Range(double min, double max)
        {
            _min = min;
            _max = max;
        }

        public double Min => _min;

        public double Max => _max;
    }
}

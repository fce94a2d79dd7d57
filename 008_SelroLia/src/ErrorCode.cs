namespace SelroLia
{
    /// <summary>
    /// Values by which the API reports that a value could not be given.
    /// </summary>
    public static class ErrorCode
    {
        /// <summary> A real value that could not be given, such as an unknown property. </summary>
        public const double ERROR_VALUE_DOUBLE = double.MaxValue;
    }
}

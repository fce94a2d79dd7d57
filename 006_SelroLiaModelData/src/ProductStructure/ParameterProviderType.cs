namespace SelroLia.Model.Data.ProductStructure
{
    /// <summary>
    /// Saved as an int in the "ProviderType" attribute, so the values must not be renumbered.
    /// </summary>
    public enum ParameterProviderType
    {
        pptMeasurement,
        pptFragVar,
        pptAttribute,
        pptProperty,
        pptConstValue,
        pptCustom,
        pptUndefined
    }
}

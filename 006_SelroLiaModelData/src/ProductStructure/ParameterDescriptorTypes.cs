namespace SelroLia.Model.Data.ProductStructure
{
    /// <summary>
    /// Value type of a parameter, saved as an int in the "Type" attribute.
    /// </summary>
    public enum BomValueType
    {
        vtAuto
    }

    /// <summary>
    /// How a parameter is summed up, saved as an int in the "SummationType" attribute.
    /// </summary>
    public enum ParameterSummationType
    {
        Numeric
    }
}

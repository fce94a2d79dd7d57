namespace SelroLia.Model.Data.ProductStructure
{
    /// <summary>
    /// Comparison of an object filter term, saved as an int in the "Operation" attribute.
    /// </summary>
    public enum LogicOper
    {
        loEqual
    }

    /// <summary>
    /// Joining of an object filter term, saved as an int in the "BoolOper" attribute.
    /// </summary>
    public enum BoolOper
    {
        boUnknown
    }
}

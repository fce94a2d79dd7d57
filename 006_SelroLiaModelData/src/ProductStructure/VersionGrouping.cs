namespace SelroLia.Model.Data.ProductStructure
{
    /// <summary>
    /// How the rows of a product structure made for a version are grouped; Unsefined means "not
    /// given".
    /// </summary>
    public enum VersionGroupingType
    {
        Unsefined = 0
    }

    /// <summary>
    /// The version groups of a product structure, as the kernel computes them.
    /// </summary>
    public class VersionGroupingResult
    {
    }
}

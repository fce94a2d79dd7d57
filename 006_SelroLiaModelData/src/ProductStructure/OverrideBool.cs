namespace SelroLia.Model.Data.ProductStructure
{
    /// <summary>
    /// Override of an option, saved as an int attribute by OptionsPropertiesOverrides; 0 is the
    /// value of a new instance.
    /// </summary>
    public enum OverrideBool
    {
    }
}

namespace SelroLia.Model
{
    /// <summary>
    /// Kind of the value list of a variable (the native list kinds in their order).
    /// </summary>
    public enum VariableListType
    {
        None = 0,
        Adding = 1,
        Fixed = 2,
    }

    /// <summary>
    /// Direction in which a variable is connected with the PDM system.
    /// </summary>
    public enum PdmConnectionDirection
    {
        FromPdm,
        FromCad,
    }

    /// <summary>
    /// Kind of PDM parameter a variable is connected with.
    /// </summary>
    public enum PdmParameterType
    {
        Nomenclature,
        Document,
        File,
        ConfigurationSettings,
    }
}

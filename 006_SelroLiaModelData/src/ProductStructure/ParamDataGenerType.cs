namespace SelroLia.Model.Data
{
    /// <summary>
    /// Kind of a parameter data generator, in the order IParameterDataGenerator.CreateByType
    /// handles them.
    /// </summary>
    public enum ParamDataGenerType
    {
        pdgtZones,
        pdgtFormat,
        pdgtFragName,
        pdgtFragVar,
        pdgtCompParam,
        pdgtVersionName,
        pdgtParentValue,
        pdgtSmartPos
    }
}

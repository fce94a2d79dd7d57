namespace SelroLia.QualityManagement
{
    /// <summary>
    /// Creates instances of one logic for the quality manager.
    /// </summary>
    internal interface ILogicFactory
    {
        LogicBase Create();
    }
}

namespace SelroLia.Model
{
    /// <summary>
    /// Способ интерпретации данных STEP.
    /// </summary>
    public enum ImportSTEPFormat
    {
        Assembly
    }

    /// <summary>
    /// Представление объектов IFC.
    /// </summary>
    public enum ImportIfcRepresentation
    {
        Solid
    }

    /// <summary>
    /// Единица измерения IFC по умолчанию.
    /// </summary>
    public enum ImportIfcDefaultUnit
    {
        Meters
    }
}

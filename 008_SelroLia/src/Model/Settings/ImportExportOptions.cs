namespace SelroLia.Model.Settings
{
    /// <summary>
    /// Тройной выбор для параметров импорта 3D: нет, автоматически, да.
    /// </summary>
    public enum ImportFrom3dOption
    {
        No,
        Auto,
        Yes
    }

    /// <summary>
    /// Способ импорта 3D модели.
    /// </summary>
    public enum ImportFrom3dMode
    {
        BodySet
    }

    /// <summary>
    /// Единица измерения, используемая, если файл импорта её не указывает; None - не задана.
    /// </summary>
    public enum UnitType
    {
        None
    }

    /// <summary>
    /// Способ импорта геометрии из файлов ACAD.
    /// </summary>
    public enum ImportACADGeometryMode
    {
    }

    /// <summary>
    /// Способ интерпретации данных Parasolid.
    /// </summary>
    public enum ImportParasolidFormat
    {
        Assembly
    }

    /// <summary>
    /// Какой цвет материала выгружается в IFC.
    /// </summary>
    public enum IfcExportColorType
    {
        Diffuse
    }
}

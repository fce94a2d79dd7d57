/*
 * Defines the option enumerations used by settings. Each member carries a Display attribute whose
 * Name is a key into SelroLia.CAD.Strings.Resources, not literal text, so the key is what must
 * exist in the resources. Many enums set explicit numbers that do not follow declaration order,
 * and several start at -1 or 1. Stored or cast values therefore depend on the numbers, not on a
 * member's position in the list. Resource keys often differ from member names, so the key, not the
 * member name, is what to search for. Warnings 1591 and 419 are suppressed for the declarations
 * below.
 */
#pragma warning disable 1591, 419

namespace SelroLia.Configuration {
    using System.Windows.Forms;
    using System.Drawing;
    using System.Windows.Media;
    using System.Windows.Media.Media3D;
    using System.Security.Permissions;
    using System.Security.Policy;
    using System.Security.Principal;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.Versioning;
    using System.Windows;
    
        /// <summary>
        /// Способы сохранения иконки документа
        /// </summary>
    public enum IconSaveType
    {
        /// <summary>
        /// Display names come from SelroLia.CAD.Strings.Resources by key, so renaming a key here
        /// without adding it to the resources leaves the option without its localized text.
        /// </summary>
        [Display(Name = "PD_IconSaveType_None", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        None = 0,

        /// <summary>
        /// With None fixed at 0, the following members count up implicitly: Auto2D is 1, Auto3D is
        /// 2 and Manual is 3. A member inserted before Manual renumbers every member after it.
        /// </summary>
        [Display(Name = "PD_IconSaveType_Auto2D", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Auto2D,

        [Display(Name = "PD_IconSaveType_Auto3D", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Auto3D,

        [Display(Name = "PD_IconSaveType_Manual", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Manual,
    }
        /// <summary>
        /// Единицы измерения длины
        /// </summary>
    public enum LinearUnitType
    {
        /// <summary>
        /// Values are explicit and do not follow the listing order: Millimeters 0, Inches 1,
        /// Centimeters 2, Meters 3, Feet 4, UserType 5. Casting 1 gives Inches. Enum.GetValues
        /// sorts by value, so it puts Inches second even though Inches is listed fourth.
        /// </summary>
        [Display(Name = "PD_Units_Millimeters", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Millimeters = 0,

        [Display(Name = "PD_Units_Centimeters", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Centimeters = 2,

        [Display(Name = "PD_Units_Meters", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Meters = 3,

        [Display(Name = "PD_Units_Inches", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Inches = 1,

        [Display(Name = "PD_Units_Feet", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Feet = 4,

        /// <summary>
        /// The key PD_Units_User does not repeat the member name UserType, so searching the
        /// resources for the member name does not find it.
        /// </summary>
        [Display(Name = "PD_Units_User", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        UserType = 5,
    }

        /// <summary>
        /// Назначение документа
        /// </summary>
    public enum DocumentPurpose
    {
        /// <summary>
        /// No member sets a number, so values run from Undefined 0 through Drawing 1,
        /// AssemblyDrawing 2, Detail 3 and Assembly 4 to Report 5. Undefined is therefore
        /// default(DocumentPurpose). A new member placed before Report shifts every value after it.
        /// </summary>
        [Display(Name = "PD_DocumentPurpose_Undefined", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Undefined,

        [Display(Name = "PD_DocumentPurpose_Drawing", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Drawing,

        [Display(Name = "PD_DocumentPurpose_AssemblyDrawing", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        AssemblyDrawing,

        [Display(Name = "PD_DocumentPurpose_Detail", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Detail,

        [Display(Name = "PD_DocumentPurpose_Assembly", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Assembly,

        [Display(Name = "PD_DocumentPurpose_Report", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Report,
    }

        /// <summary>
        /// Размер выводимого изображения
        /// </summary>
    public enum ImageSizeType
    {
        /// <summary>
        /// Limits is 0 and so is the default value; PaperSize is 1.
        /// </summary>
        [Display(Name = "PD_ImageSizeType_Limits", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Limits,
        [Display(Name = "PD_ImageSizeType_PaperSize", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        PaperSize,
    }
    
        /// <summary>
        /// Обработка цепочек наследования при вставке компонента
        /// </summary>
    public enum InheritChainsType
    {
        /// <summary>
        /// Keys use the prefix PD_InheritChainsWhenInsertComponent_, not the enum name. Inherit is
        /// 0 and the default, AskForSolving is 1 and Ignore is 2.
        /// </summary>
        [Display(Name = "PD_InheritChainsWhenInsertComponent_Inherit", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Inherit,
        [Display(Name = "PD_InheritChainsWhenInsertComponent_AskForSolving", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        AskForSolving,
        [Display(Name = "PD_InheritChainsWhenInsertComponent_Ignore", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Ignore,
    }

        /// <summary>
        /// Типы выводов в спецификацию
        /// </summary>
    public enum IncludeInBOMType
    {
        /// <summary>
        /// Default is pinned at -1, so None becomes 0, WithoutEmbeddedElems 1, WithEmbeddedElems 2
        /// and OnlyEmbeddedElems 3. An unassigned IncludeInBOMType holds 0, which is None, not the
        /// member named Default.
        /// </summary>
        [Display(Name = "PD_IncludeInBOM_Default", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Default = -1,

        [Display(Name = "PD_IncludeInBOM_None", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        None,

        [Display(Name = "PD_IncludeInBOM_WithoutEmbeddedElems", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        WithoutEmbeddedElems,

        [Display(Name = "PD_IncludeInBOM_WithEmbeddedElems", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        WithEmbeddedElems,

        [Display(Name = "PD_IncludeInBOM_OnlyEmbeddedElems", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        OnlyEmbeddedElems
    }

        /// <summary>
        /// Типы отображения металлоконструкций
        /// </summary>
    public enum MetalwareBeamViewType
    {
        /// <summary>
        /// Solid is 0 and the default, Mesh is 1 and Wire is 2. This Solid is a different member
        /// from GridType.Solid, which is 1 and uses the unprefixed key PD_Solid.
        /// </summary>
        [Display(Name = "PD_MetalwareBeamViewType_Solid", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Solid,
        [Display(Name = "PD_MetalwareBeamViewType_Mesh", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Mesh,
        [Display(Name = "PD_MetalwareBeamViewType_Wire", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Wire,
    }

        /// <summary>
        /// Метод выбора первого видимого символа
        /// </summary>
    public enum FirstVisibleSymbol
    {
        /// <summary>
        /// ByX is 0 and the default; ByY is 1.
        /// </summary>
        [Display(Name = "PD_FirstVisibleSymbol_ByX", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        ByX,
        [Display(Name = "PD_FirstVisibleSymbol_ByY", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        ByY
    }
        /// <summary>
        /// Стили шрифта
        /// </summary>
    public enum FontStyle
    {
        /// <summary>
        /// This FontStyle shares its name with System.Drawing.FontStyle and
        /// System.Windows.FontStyle, both imported above. Inside this namespace its own type wins
        /// name lookup, but code that imports this namespace together with either of those must
        /// qualify the name. Values are plain 0 to 3 with no Flags attribute. Bold | Italic happens
        /// to equal 3, which is BoldItalic, but only as a single value, not as combined bits.
        /// </summary>
        [Display(Name = "PD_FontStyle_Normal", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Normal,
        [Display(Name = "PD_FontStyle_Bold", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Bold,
        [Display(Name = "PD_FontStyle_Italic", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Italic,
        [Display(Name = "PD_FontStyle_BoldItalic", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        BoldItalic
    }

        /// <summary>
        /// Масштабирование размеров
        /// </summary>
    public enum DimensionScale
    {
        /// <summary>
        /// No is 0 and the default, InchMetric is 1 and Custom is 2.
        /// </summary>
        [Display(Name = "PD_DimensionScale_No", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        No,
        [Display(Name = "PD_DimensionScale_InchMetric", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        InchMetric,
        [Display(Name = "PD_DimensionScale_Custom", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Custom
    }

        /// <summary>
        /// Действие при изменении файла
        /// </summary>
    public enum CheckFileAction
    {
        /// <summary>
        /// Numbering starts at 1, making UpdateAsk 2 and NotUpdate 3, so no member holds 0. An
        /// uninitialized CheckFileAction field equals 0, which matches no name and for which
        /// Enum.IsDefined returns false.
        /// </summary>
        [Display(Name = "PD_CheckFileAction_UpdateFile", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        UpdateFile = 1,
        [Display(Name = "PD_CheckFileAction_UpdateAsk", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        UpdateAsk,
        [Display(Name = "PD_CheckFileAction_NotUpdate", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        NotUpdate
    }
    
        /// <summary>
        /// Способ закраски сечения
        /// </summary>
    public enum ClipPlaneColor
    {
        /// <summary>
        /// Keys carry the prefix PD_ClipPlaneColorType_ while the enum is named ClipPlaneColor. The
        /// explicit values 0 to 2 equal the ones implicit numbering would give.
        /// </summary>
        [Display(Name = "PD_ClipPlaneColorType_ColorSection", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        ColorSection = 0,
        [Display(Name = "PD_ClipPlaneColorType_ColorBody", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        ColorBody = 1,
        [Display(Name = "PD_ClipPlaneColorType_MaterialBody", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        MaterialBody = 2
    }
    
        /// <summary>
        /// Единицы массы.
        /// </summary>
    public enum MassUnitType
    {
        /// <summary>
        /// Grams, at 0, is the default; the explicit values 0 to 2 follow the declaration order.
        /// </summary>
        [Display(Name = "PD_MassUnitType_Grams", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Grams = 0,

        [Display(Name = "PD_MassUnitType_Kilograms", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Kilograms = 1,

        [Display(Name = "PD_MassUnitType_Pounds", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Pounds = 2
    }
    
        /// <summary>
        /// Единицы силы.
        /// </summary>
    public enum ForceUnitType
    {
        /// <summary>
        /// Newton, at 0, is the default and KGS is 1.
        /// </summary>
        [Display(Name = "PD_ForceUnitType_Newton", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Newton = 0,

        [Display(Name = "PD_ForceUnitType_KGS", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        KGS = 1
    }
    
        /// <summary>
        /// Тип отрисовки линий
        /// </summary>
    public enum LineThicknessRepresentation
    {
        /// <summary>
        /// Keys here drop the type prefix (PD_OnePixel, PD_ActualThickness), so they share one flat
        /// key space with every other enum's keys and must stay unique there. Values 0 to 3 follow
        /// the declaration order, with NotMoreThanThreePixels as the default.
        /// </summary>
        [Display(Name = "PD_NotMoreThanThreePixels", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        NotMoreThanThreePixels = 0,
        [Display(Name = "PD_ActualThickness", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        ActualThickness = 1,
        [Display(Name = "PD_OnePixel", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        OnePixel = 2,
        [Display(Name = "PD_AlwaysThreePixels", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        AlwaysThreePixels = 3
    }
    
    /// <summary>
    /// Members X1 to X6 take the values 1 to 6, matching their suffixes, and the keys
    /// PD_LinearDimensionUnits_1 to _6 follow the same numbers. No member is 0, so an unassigned
    /// value of this type has no name.
    /// </summary>
    public enum LinearDimensionUnits
    {
        [Display(Name = "PD_LinearDimensionUnits_1", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        X1 = 1,
        [Display(Name = "PD_LinearDimensionUnits_2", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        X2 = 2,
        [Display(Name = "PD_LinearDimensionUnits_3", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        X3 = 3,
        [Display(Name = "PD_LinearDimensionUnits_4", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        X4 = 4,
        [Display(Name = "PD_LinearDimensionUnits_5", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        X5 = 5,
        [Display(Name = "PD_LinearDimensionUnits_6", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        X6 = 6
    }
    
        /// <summary>
        /// Тип ориентации документа
        /// </summary>
    public enum LandscapePaper
    {
        /// <summary>
        /// Vertical, at 0, is the default; Horizontal is 1.
        /// </summary>
        [Display(Name = "PD_LandscapePaper_Vertical", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Vertical = 0,
        [Display(Name = "PD_LandscapePaper_Horizontal", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Horizontal = 1
    }

        /// <summary>
        /// Положение панели инструментов.
        /// </summary>
    public enum HorizontalToolBarPosition
    {
        /// <summary>
        /// Hidden is -1, and the visible positions 0 to 5 equal row times three plus column. The
        /// top row is 0 and the bottom row 1; left, center and right are columns 0, 1 and 2. For
        /// example, BottomCenter is 1*3+1 = 4. The default value is TopLeft (0), not Hidden.
        /// </summary>
        [Display(Name = "PD_ToolBarPosition_Hidden", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Hidden = -1,
        [Display(Name = "PD_ToolBarPosition_TopLeft", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        TopLeft = 0,
        [Display(Name = "PD_ToolBarPosition_TopCenter", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        TopCenter = 1,
        [Display(Name = "PD_ToolBarPosition_TopRight", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        TopRight = 2,
        [Display(Name = "PD_ToolBarPosition_BottomLeft", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        BottomLeft = 3,
        [Display(Name = "PD_ToolBarPosition_BottomCenter", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        BottomCenter = 4,
        [Display(Name = "PD_ToolBarPosition_BottomRight", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        BottomRight = 5
    }
    
        /// <summary>
        /// Правила выполнения макросов
        /// </summary>
    public enum MacroExecutionRules
    {
        /// <summary>
        /// Always, at 0, is the default; Only2D is 1 and Only3D is 2.
        /// </summary>
        [Display(Name = "PD_MacroExecutionRule_Always", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Always = 0,
        [Display(Name = "PD_MacroExecutionRule_Only2D", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Only2D = 1,
        [Display(Name = "PD_MacroExecutionRule_Only3D", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Only3D = 2,
    }

        /// <summary>
        /// Графическая подсистема для 2D
        /// </summary>
    public enum Backend2DType
    {
        /// <summary>
        /// Legacy, at 0, is the default; the three Skia variants take 1 to 3 in listing order.
        /// </summary>
        [Display(Name = "PD_Backend2DType_Legacy", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Legacy = 0,
        [Display(Name = "PD_Backend2DType_SkiaCPU", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        SkiaCPU = 1,
        [Display(Name = "PD_Backend2DType_SkiaGL", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        SkiaGL = 2,
        [Display(Name = "PD_Backend2DType_SkiaGLAlt", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        SkiaGLAlt = 3
    }

    public enum LinkLineStandart
    {
        /// <summary>
        /// NotDefine, at 0, is the default; Gost is 1.
        /// </summary>
        [Display(Name = "PD_LinkLineStandart_NotDefine", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        NotDefine = 0,
        [Display(Name = "PD_LinkLineStandart_Gost", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Gost = 1
    }

        /// <summary>
        /// Тип сетки
        /// </summary>
    public enum GridType
    {
        /// <summary>
        /// The keys PD_PointWise and PD_Solid carry no GridType prefix. PointWise, at 0, is the
        /// default; Solid is 1.
        /// </summary>
        [Display(Name = "PD_PointWise", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        PointWise = 0,
        [Display(Name = "PD_Solid", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Solid = 1
    }

        /// <summary>
        /// Заливка фона формата
        /// </summary>
    public enum FormatBackgroundType
    {
        /// <summary>
        /// Everywhere, at 0, is the default. The two page-limit options are 1 and 2, and their keys
        /// differ only by the WithShadow suffix.
        /// </summary>
        [Display(Name = "PD_Everywhere", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Everywhere = 0,
        [Display(Name = "PD_DrawPaperBackgroundOnlyInPageLimits", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        DrawPaperBackgroundOnlyInPageLimits = 1,
        [Display(Name = "PD_DrawPaperBackgroundOnlyInPageLimitsWithShadow", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        DrawPaperBackgroundOnlyInPageLimitsWithShadow = 2
    }
    
        /// <summary>
        /// Точность разбиения поверхностей на грани
        /// </summary>
    public enum FacetType
    {
            /// <summary>
            /// Очень грубый
            /// </summary>
        [Display(Name = "PD_FacetType_VeryCoarse", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        VeryCoarse = 1,
            /// <summary>
            /// Грубый
            /// </summary>
        [Display(Name = "PD_FacetType_Coarse", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Coarse = 2,
            /// <summary>
            /// Низкий
            /// </summary>
        [Display(Name = "PD_FacetType_Low", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Low = 3,
            /// <summary>
            /// Стандартный
            /// </summary>
        [Display(Name = "PD_FacetType_Standard", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Standard = 4,
            /// <summary>
            /// Тонкий
            /// </summary>
        [Display(Name = "PD_FacetType_Fine", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Fine = 5,
            /// <summary>
            /// Более тонкий
            /// </summary>
        [Display(Name = "PD_FacetType_ExtraFine", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        High = 6,
            /// <summary>
            /// Очень тонкий
            /// </summary>
        [Display(Name = "PD_FacetType_UltraFine", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        UltraHigh = 7,

        /// <summary>
        /// Custom is 16 while the levels above run from 1 to 7, which leaves 0 and 8 to 15 unnamed.
        /// Its key is PD_FacetType_Undefined. High and UltraHigh use keys ending in ExtraFine and
        /// UltraFine, so keys do not follow member names in this enum.
        /// </summary>
        [Display(Name = "PD_FacetType_Undefined", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Custom = 16
    }

        /// <summary>
        /// Способ отсечения невидимых объектов
        /// </summary>
    public enum FrustumCullingType
    {
        /// <summary>
        /// BinaryTree, at 0, is the default; BruteForce is 1.
        /// </summary>
        [Display(Name = "PD_FrustumCullingType_BinaryTree", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        BinaryTree = 0,
        [Display(Name = "PD_FrustumCullingType_BruteForce", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        BruteForce = 1
    }
    
        /// <summary>
        /// Способы вставки фрагмента
        /// </summary>
    public enum FragmentInsertMethodType
    {
        /// <summary>
        /// Only this member is marked Browsable(false), so a listing that honors BrowsableAttribute
        /// skips it, although it still has a display key. At -1 it lies below Standard, which is 0
        /// and so the default.
        /// </summary>
        [Browsable(false)]
        [Display(Name = "PD_FragmentInsertMethod_UnknownMethod", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Undefined = -1,
        [Display(Name = "PD_FragmentInsertMethod_Standart", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Standard = 0,
        [Display(Name = "PD_FragmentInsertMethod_Fixture", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Fixture = 1,
        [Display(Name = "PD_FragmentInsertMethod_Placement", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Placement = 2,
        [Display(Name = "PD_FragmentInsertMethod_ThreePoints", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        ThreePoints = 3,
        [Display(Name = "PD_FragmentInsertMethod_Macros", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Macros = 4,
        [Display(Name = "PD_FragmentInsertMethod_BeamProfile", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        BeamProfile = 6,
        [Display(Name = "PD_FragmentInsertMethod_Hole", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Hole = 7,
        [Display(Name = "PD_FragmentInsertMethod_FixtureSet", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        FixtureSet = 8,
        [Display(Name = "PD_FragmentInsertMethod_CircuitComponent", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        CircuitComponent = 9,
        /// <summary>
        /// Other is listed last but holds 5, between Macros 4 and BeamProfile 6, so every number
        /// from 0 to 9 is named and value order differs from listing order. A member added after
        /// Other without an explicit number would get 6 and duplicate BeamProfile.
        /// </summary>
        [Display(Name = "PD_FragmentInsertMethod_Other", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Other = 5,
    }
    /// <summary>
    /// Ansi 1 and Eskd 3 match DimensionStandard's Ansi and Eskd in both name and number. No member
    /// here is 0, 2 or 4, so casting DimensionStandard.ArAnsi (2) or Din (4) to this type gives an
    /// unnamed value.
    /// </summary>
    public enum InscriptionStandard
    {
        [Display(Name = "PD_InscriptionStandard_ANSI", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Ansi = 1,

        [Display(Name = "PD_InscriptionStandard_ESKD", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Eskd = 3,
    }
    /// <summary>
    /// The values are Ansi 1, ArAnsi 2, Eskd 3 and Din 4. No member is 0, so the default value of
    /// this type has no name.
    /// </summary>
    public enum DimensionStandard
    {
        [Display(Name = "PD_DimensionStandard_ANSI", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Ansi = 1,
        [Display(Name = "PD_DimensionStandard_AR_ANSI", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        ArAnsi = 2,
        [Display(Name = "PD_DimensionStandard_ESKD", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Eskd = 3,
        [Display(Name = "PD_DimensionStandard_DIN", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Din = 4
    }
    public enum Explode2DFragmentType
    {
        /// <summary>
        /// No, at 0, is the default; WithoutConstruction is 1 and WithConstruction is 2.
        /// </summary>
        [Display(Name = "PD_Explode2DFragmentType_No", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        No = 0,
        [Display(Name = "PD_Explode2DFragmentType_WithoutConstruction", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        WithoutConstruction = 1,
        [Display(Name = "PD_Explode2DFragmentType_WithConstruction", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        WithConstruction = 2
    }
    /// <summary>
    /// None, at 0, is the default; Page is 1 and Document is 2. The member Document is always
    /// reached as AutoViewNamingType.Document, so it does not clash with the Document type taken by
    /// the query interface.
    /// </summary>
    public enum AutoViewNamingType
    {
        [Display(Name = "PD_AutoViewNamingType_None", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        None = 0,
        [Display(Name = "PD_AutoViewNamingType_Page", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Page = 1,
        [Display(Name = "PD_AutoViewNamingType_Document", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Document = 2
    }
    
    /// <summary>
    /// After, at 0, is the default; Before is 1, Under is 2 and Above is 3.
    /// </summary>
    public enum DualLocationType
    {
        [Display(Name = "PD_DualLocationType_After", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        After = 0,
        [Display(Name = "PD_DualLocationType_Before", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Before = 1,
        [Display(Name = "PD_DualLocationType_Under", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Under = 2,
        [Display(Name = "PD_DualLocationType_Above", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Above = 3
    }
    
        /// <summary>
        /// Действие при двойном нажатии на фрагмент
        /// </summary>
    public enum DoubleClickFragAction
    {
        /// <summary>
        /// ChangeParams, at 0, is the default; ChangeVariables is 1.
        /// </summary>
        [Display(Name = "PD_DoubleClickFragAction_ChangeParams", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        ChangeParams = 0,
        [Display(Name = "PD_DoubleClickFragAction_ChangeVariables", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        ChangeVariables = 1
    }
    
        /// <summary>
        /// Действие правой кнопки мыши в командах
        /// </summary>
    public enum CommandRightButtonAction
    {
        /// <summary>
        /// Keys repeat the member names with only the PD_ prefix and no type prefix. Values run
        /// from 0 to 2, with CancelCommandsAndMenusWithoutTeam as the default.
        /// </summary>
        [Display(Name = "PD_CancelCommandsAndMenusWithoutTeam", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        CancelCommandsAndMenusWithoutTeam = 0,

        [Display(Name = "PD_MenuCommandsAndMenusWithoutTeam", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        MenuCommandsAndMenusWithoutTeam = 1,

        [Display(Name = "PD_CancelCommandsAndCancellationWithoutTeam", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        CancelCommandsAndCancellationWithoutTeam = 2
    }
    
        /// <summary>
        /// Вид курсора мыши
        /// </summary>
    public enum CursorModeType
    {
            /// <summary>
            /// По умолчанию
            /// </summary>
        [Display(Name = "PD_CursorModeType_Default", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Default = 0,

            /// <summary>
            /// Крестик
            /// </summary>
        [Display(Name = "PD_CursorModeType_Cross", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Cross = 1
    }
    
        /// <summary>
        /// Горизонтальное направление
        /// </summary>
    public enum HorizontalDirection
    {
        /// <summary>
        /// LeftToRight, at 0, is the default; RightToLeft is 1.
        /// </summary>
        [Display(Name = "PD_HorizontalDirection_LeftToRight", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        LeftToRight = 0,
        [Display(Name = "PD_HorizontalDirection_RightToLeft", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        RightToLeft = 1
    }
    /// <summary>
    /// Root, at 0, is the default; BodiesFolder is 1 and BodiesFolderWithSubFolders is 2.
    /// </summary>
    public enum BodiesPlacementInModelTree
    {
        [Display(Name = "PD_BodiesPlacementInModelTree_Root", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Root = 0,
        [Display(Name = "PD_BodiesPlacementInModelTree_BodiesFolder", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        BodiesFolder = 1,
        [Display(Name = "PD_BodiesPlacementInModelTree_BodiesFolderWithSubFolders", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        BodiesFolderWithSubFolders = 2
    }
    /// <summary>
    /// None, at 0, is the default; OnlyOne is 1, Always is 2 and AlwaysNew is 3.
    /// </summary>
    public enum BackupMode
    {
        [Display(Name = "PD_BackupMode_None", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        None = 0,
        /// <summary>
        /// The key for OnlyOne ends in Once, so the key does not match the member name.
        /// </summary>
        [Display(Name = "PD_BackupMode_Once", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        OnlyOne = 1,
        [Display(Name = "PD_BackupMode_Always", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Always = 2,
        [Display(Name = "PD_BackupMode_AlwaysNew", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        AlwaysNew = 3
    }
    /// <summary>
    /// Parasolid, at 0, is the default; Mesh is 1. Keys mirror the member names.
    /// </summary>
    public enum CollisionDetectionMethod
    {
        [Display(Name = "PD_CollisionDetectionMethod_Parasolid", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Parasolid = 0,
        [Display(Name = "PD_CollisionDetectionMethod_Mesh", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Mesh = 1
    }
    
        /// <summary>
        /// Создание справочных размеров
        /// </summary>
    public enum CreateReferenceDimensionsType
    {
            /// <summary>
            /// Не создавать
            /// </summary>
        [Display(Name = "PD_CreateReferenceDimensionsType_No", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        No = 0,

            /// <summary>
            /// Создавать вручную
            /// </summary>
        [Display(Name = "PD_CreateReferenceDimensionsType_Manually", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Manually = 1,

            /// <summary>
            /// Создавать автоматически
            /// </summary>
        [Display(Name = "PD_CreateReferenceDimensionsType_Automatically", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Automatically = 2
    }
    /// <summary>
    /// None, at 0, is the default; Add is 1, Sub is 2 and Intersect is 3. Keys mirror the member
    /// names after the PD_BooleanTypes_ prefix.
    /// </summary>
    public enum BooleanTypes
    {
        [Display(Name = "PD_BooleanTypes_None", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        None = 0,
        [Display(Name = "PD_BooleanTypes_Add", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Add = 1,
        [Display(Name = "PD_BooleanTypes_Sub", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Sub = 2,
        [Display(Name = "PD_BooleanTypes_Intersect", ResourceType = typeof(SelroLia.CAD.Strings.Resources))]
        Intersect = 3
    }
}

#pragma warning restore 1591

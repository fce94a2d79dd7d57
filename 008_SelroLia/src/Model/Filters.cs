using System;
using System.Runtime.InteropServices;

using SelroLia;
using SelroLia.Configuration;
using SelroLia.ExportImport;
using CTfw32DocExportFormat = SelroLia.CAD.CTfw32DocExportFormat;

namespace SelroLia.Model
{
    /// <summary>
    /// Camera frustum specifies frustum of perspective or axonometric projection.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public struct ViewFrustum {
        
        /// <summary>
        /// The sequential layout keeps the field order as declared, so reordering or adding fields
        /// changes the layout seen by native code.
        /// </summary>
        private float _near;
        
        private float _far;
        
        private float _angleHeight;
        
        private float _aspect;
        
        private bool _isPerspective;
        
        private bool _useAspect;
        
        /// <summary>
        /// Distance from camera to near frustum plane.
        /// </summary>
        /// <remarks>
        /// Recommended minimal value is 0.1.
        /// </remarks>
        public float Near {
            get {
                return this._near;
            }
            set {
                // No validation is done. The near, far, height and aspect values are stored as
                // given, including zero and negative ones.
                this._near = value;
            }
        }
        
        /// <summary>
        /// Distance from camera to far frustum plane.
        /// </summary>
        /// <remarks>
        /// Recommended minimal value is 0.1. Far parameter must be
        /// 20 or more times greater than near to avoid depth buffer overflow.
        /// </remarks>
        public float Far {
            get {
                return this._far;
            }
            set {
                this._far = value;
            }
        }
        
        /// <summary>
        /// Frustum height (in degrees for perspective projection or in
        /// length for axonometric projection).
        /// </summary>
        /// <remarks>
        /// For perspective projection recommended value is 60 degree.
        /// For axonometric projection value measurement units is to be model units, for example meters.
        /// </remarks>
        public float AngleHeight {
            get {
                return this._angleHeight;
            }
            set {
                this._angleHeight = value;
            }
        }
        
        /// <summary>
        /// Aspect ratio.
        /// </summary>
        public float Aspect {
            get {
                return this._aspect;
            }
            set {
                this._aspect = value;
            }
        }
        
        /// <summary>
        /// Indicates that a perspective view is enabled.
        /// </summary>
        public bool IsPerspective {
            // U1 marshals the bool as a single byte instead of the default four-byte BOOL, in line
            // with the sequential layout shared with native code.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                return this._isPerspective;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set {
                this._isPerspective = value;
            }
        }
        
        /// <summary>
        /// Use of aspect ratio indicator.
        /// </summary>
        public bool UseAspect {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                return this._useAspect;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set {
                this._useAspect = value;
            }
        }
    }

    /// <summary>
    /// SelroLia.Model.ViewCameraParameters class
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public struct ViewCameraParameters {
        
        /// <summary>
        /// The field order here, with the nested frustum, is part of the sequential layout, so it
        /// must not be reordered.
        /// </summary>
        private System.Numerics.Quaternion _orientation;
        
        private System.Numerics.Vector3 _translation;
        
        private ViewFrustum _frustum;
        
        /// <summary>
        /// Camera orientation.
        /// </summary>
        /// <remarks>
        /// Camera looks on OOT and has up vector OLT by default. 
        /// To set camera position use Translation property.
        /// </remarks>
        public System.Numerics.Quaternion Orientation {
            get {
                return this._orientation;
            }
            set {
                this._orientation = value;
            }
        }
        
        /// <summary>
        /// Camera position.
        /// </summary>
        public System.Numerics.Vector3 Translation {
            get {
                return this._translation;
            }
            set {
                this._translation = value;
            }
        }
        
        /// <summary>
        /// Camera frustum.
        /// </summary>
        public ViewFrustum Frustum {
            get {
                return this._frustum;
            }
            set {
                this._frustum = value;
            }
        }
    }

    /// <summary>
    /// Facet approximation parameters.
    /// </summary>
    public class FacetParameters
    {
        double _edgeTolerance;
        double _faceTolerance;
        double _facePlaneAngle;
        double _curveChordAngle;
        FacetType _facetType;

        /// <summary>
        /// Facet parameters constructor.
        /// </summary>
        /// <param name="edgeTolerance">Edge tolerance. Default value is 1.</param>
        /// <param name="faceTolerance">Face tolerance. Default value is 1.</param>
        /// <param name="facePlaneAngle">Face plane angle tolerance in degrees. Default value is 15.</param>
        /// <param name="edgeChordAngle">Edge chord angle tolerance in degrees. Default value is 15.</param>
        public static FacetParameters Create(double edgeTolerance, double faceTolerance, double facePlaneAngle, double edgeChordAngle)
        {
            return new FacetParameters(FacetType.Custom, edgeTolerance, faceTolerance, facePlaneAngle, edgeChordAngle);
        }

        /// <summary>
        /// Facet parameters constructor.
        /// </summary>
        /// <param name="edgeTolerance">Edge tolerance. Default value is 1.</param>
        /// <param name="faceTolerance">Face tolerance. Default value is 1.</param>
        /// <param name="angleTolerance">Facet angle tolerance in degrees. Default value is 15.</param>
        public static FacetParameters Create(double edgeTolerance, double faceTolerance, double angleTolerance)
        {
            // One angle fills both the face plane angle and the edge chord angle.
            return new FacetParameters(FacetType.Custom, edgeTolerance, faceTolerance, angleTolerance, angleTolerance);
        }

        /// <summary>
        /// The constructor is private, so instances come only from the Create factories. Those
        /// always pass FacetType.Custom.
        /// </summary>
        FacetParameters(FacetType facetType, double edgeTolerance, double faceTolerance, double facePlaneAngle, double edgeChordAngle)
        {
            _edgeTolerance = edgeTolerance;
            _faceTolerance = faceTolerance;
            _facePlaneAngle = facePlaneAngle;
            // The edge chord angle is stored in the field named for the curve chord angle.
            _curveChordAngle = edgeChordAngle;
            _facetType = facetType;
        }
    }

    /// <summary>
    /// Скетчи и задачи для экспорта.
    /// </summary>
    public sealed class ScenarioExport
    {
        /// <summary>
        /// Тип параметров экспорта.
        /// </summary>
        public enum Type
        {
            /// <summary>
            /// Пользовательский набор скетчей и задач.
            /// </summary>
            Custom,
            /// <summary>
            /// Все скетчи и задачи.
            /// </summary>
            All
        }

        internal ModelObject _scenario;
        internal Type _type;

        /// <summary>
        /// Создает экземпляр типа для задания скетчей и задач.
        /// </summary>
        /// <param name="scenario">Задача или скетч.</param>
        /// <returns>Тип параметров экспорта.</returns>
        public static ScenarioExport Get(ModelObject scenario)
        {
            return new ScenarioExport(scenario);
        }

        /// <summary>
        /// Создает экземпляр типа для задания скетчей и задач.
        /// </summary>
        /// <param name="type">Тип параметров.</param>
        /// <returns>Тип параметров экспорта.</returns>
        public static ScenarioExport Get(Type type)
        {
            return new ScenarioExport(type);
        }

        /// <summary>
        /// A specific scenario always means the Custom type.
        /// </summary>
        ScenarioExport(ModelObject scenario)
        {
            this._scenario = scenario;
            this._type = Type.Custom;
        }
        ScenarioExport(Type type)
        {
            // This path leaves _scenario null. Nothing stops passing Custom here, which gives
            // Custom with no scenario.
            this._type = type;
        }
    }

    /// <summary>
    /// Параметры экспорта.
    /// </summary>
    public abstract class ExportTo
    {
        /// <summary>
        /// The document is fixed at construction; there is no setter, and null is not rejected.
        /// </summary>
        Document m_document;

        /// <summary>
        /// Экспортирует файл в указанном формате.
        /// </summary>
        /// <param name="fileName">Имя файла, в который нужно проэкспортировать модель.</param>
        /// <returns>
        /// true, если экспорт был выполнен успешно; в противном случае - false.
        /// </returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public abstract bool Export(string fileName);

        internal ExportTo(Document document)
        {
            this.m_document = document;
        }

        internal Document Document {
            get {
                return this.m_document;
            }
        }

        unsafe internal virtual void GetExportOptions(ExportOptions* pOptions)
        {
            // Options are filled from the format that GetExportFormat returns, so a subclass that
            // overrides only GetExportFormat changes what is written here.
            Module1.pcy(pOptions, GetExportFormat());
            // Keeps this object reachable until the native fill through pOptions has returned, so
            // it cannot be collected during the unmanaged call.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Fills the native export options and has the document written to fileName with them.
        /// </summary>
        internal unsafe bool ExportFile(string fileName)
        {
            ExportOptions options = default(ExportOptions);
            GetExportOptions(&options);
            bool result = Module1.ExportDocument(this.m_document.GetDocument(), fileName, &options);
            GC.KeepAlive(this);
            return result;
        }

        internal virtual CTfw32DocExportFormat GetExportFormat()
        {
            // Minus one is the base value for a type with no export format of its own. Subclasses
            // that don't override GetExportFormat pass it to the option fill.
            return ((CTfw32DocExportFormat)(-1));
        }
    }

    /// <summary>
    /// Параметры экспорта в facet.
    /// </summary>
    public class ExportToFacet : ExportTo
    {
        bool m_visibleOnly = false;

        double _edgeTolerance;
        double _faceTolerance;
        double _facePlaneAngle;
        double _edgeChordAngle;
        bool _uniformMesh;
        SimplificationType _simplification;
        double _simplificationSize;
        FacetParamType _facetType;

        /// <summary>
        /// Тип упрощения модели.
        /// </summary>
        public enum SimplificationType 
        {
            /// <summary>
            /// Не выполнять упрощение.
            /// </summary>
            None,
            /// <summary>
            /// Упростить до заданного отношения.
            /// </summary>
            Ratio
        }

        /// <summary>
        /// Создает экземпляр типа для экспорта моделей в формат facet.
        /// </summary>
        /// <param name="document">Документ-источник.</param>
        public ExportToFacet(Document document)
            : base(document)
        {
            // The defaults match the values documented on FacetParameters.Create: tolerances of 1,
            // angles of 15 degrees, no uniform mesh and no simplification.
            _facetType = FacetParamType.Default;

            _edgeTolerance = 1;
            _edgeChordAngle = 15;

            _faceTolerance = 1;
            _facePlaneAngle = 15;

            _uniformMesh = false;

            _simplification = SimplificationType.None;
            _simplificationSize = 0;
        }

        /// <summary>
        /// Экспортирует файл с моделью в формат facet.
        /// </summary>
        /// <param name="fileName">Имя файла, в который нужно проэкспортировать модель.</param>
        /// <returns>
        /// true, если экспорт был выполнен успешно; в противном случае - false.
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Export(string fileName)
        {
            // Export does nothing here and always reports false, whatever the settings.
            return false;
        }

        /// <summary>
        /// Допуск на совпадение концов ребра.
        /// </summary>
        public double EdgeTolerance {
            get {
                return _edgeTolerance;
            }
            set {
                // Every tolerance and mesh setter puts the type back to FacetParamType.Default, so
                // the Facet property reflects the state after any edit.
                _facetType = FacetParamType.Default;
                _edgeTolerance = value;
            }
        }

        /// <summary>
        /// Допуск на максимальную величину выпуклости поверхности.
        /// </summary>
        public double FaceTolerance {
            get {
                return _faceTolerance;
            }
            set {
                _facetType = FacetParamType.Default;
                _faceTolerance = value;
            }
        }

        /// <summary>
        /// Допуск на совпадение углов фасеток (в градусах).
        /// </summary>
        [Obsolete("This property is obsolete and will be removed. Please use 'EdgeChordAngle' and 'FacePlaneAngle' properties.")]
        public double AngleTolerance {
            get {
                return _facePlaneAngle;
            }
            set {
                // The single angle value is written to both the face plane angle and the edge
                // chord angle, so it overwrites any separate value set earlier. The getter reports
                // only the face plane angle.
                _facetType = FacetParamType.Default;
                _facePlaneAngle = value;
                _edgeChordAngle = value;
            }
        }

        /// <summary>
        /// Допуск на совпадение углов фасеток ребер (в градусах).
        /// </summary>
        public double EdgeChordAngle {
            get {
                return _edgeChordAngle;
            }
            set {
                _facetType = FacetParamType.Default;
                _edgeChordAngle = value;
            }
        }

        /// <summary>
        /// Допуск на совпадение углов фасеток тела (в градусах).
        /// </summary>
        public double FacePlaneAngle {
            get {
                return _facePlaneAngle;
            }
            set {
                _facetType = FacetParamType.Default;
                _facePlaneAngle = value;
            }
        }

        /// <summary>
        /// Построение фасетной аппроксимации.
        /// </summary>
        public FacetType Facet {
            get {
                // This is a cast between two enums, so it relies on FacetParamType and FacetType
                // having matching underlying values.
                return (FacetType)_facetType;
            }
        }

        /// <summary>
        /// Признак построения однородной сетки фасетной аппроксимации.
        /// </summary>
        public bool UniformMesh {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return _uniformMesh;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                _facetType = FacetParamType.Default;
                _uniformMesh = value;
            }
        }

        /// <summary>
        /// Тип упрощения модели.
        /// </summary>
        public SimplificationType Simplification {
            get {
                return _simplification;
            }
            set {
                _facetType = FacetParamType.Default;
                _simplification = value;
            }
        }

        /// <summary>
        /// Отношение (в процентах) объема упрощенной модели к объему исходной.
        /// </summary>
        public double SimplificationSize {
            get {
                // The field holds a fraction and the property takes and gives a percentage. For
                // example, setting 25 stores 0.25 and reading gives back 25.
                return _simplificationSize * 100;
            }
            set {
                _facetType = FacetParamType.Default;
                // Values are not range-checked. Setting 150 stores 1.5, and a negative value is
                // stored as it is.
                _simplificationSize = value / 100;
            }
        }

        /// <summary>
        /// Экспортировать только видимую геометрию.   
        /// </summary>
        public bool ExportVisibleOnly {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return m_visibleOnly;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                // Unlike the other setters, this one leaves the facet type unchanged.
                m_visibleOnly = value;
            }
        }

        internal override CTfw32DocExportFormat GetExportFormat()
        {
            // This override returns the same minus one as the base class, so facet export names no
            // concrete format when options are filled.
            return ((CTfw32DocExportFormat)(-1));
        }
    }

    /// <summary>
    /// Параметры экспорта в формат DWG.
    /// </summary>
    public sealed class ExportToDWG : ExportToACAD
    {
        public ExportToDWG(Document document) : base(document) { }
    }

    /// <summary>
    /// Параметры экспорта в формат DXF.
    /// </summary>
    public sealed class ExportToDXF : ExportToACAD
    {
        public ExportToDXF(Document document) : base(document) { }
    }

    /// <summary>
    /// Параметры экспорта в формат DXB.
    /// </summary>
    public sealed class ExportToDXB : ExportToACAD
    {
        public ExportToDXB(Document document) : base(document) { }
    }

    /// <summary>
    /// Параметры экспорта в формат STEP.
    /// </summary>
    [Obsolete("This class is obsolete and will be removed. Please use 'ExportToStep' class.")]
    public sealed class ExportToSTEP : ExportTo
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Export(string fileName) { return ExportFile(fileName); }

        string m_systemName;
        string m_userName;
        string m_companyName;
        string m_modelName;
        string m_converterName;
        bool m_convertToBS;
        bool m_simplifyModel;
        bool m_assemblyRepresentation;
        bool m_splitPeriodic;
        bool m_splitAllPeriodic;
        bool m_quickTranformationDisabled;
        int m_units;

        public ExportToSTEP(Document document) : base(document) { }

        /// <summary>
        /// Имя документа системы-источника.
        /// </summary>
        public string SystemName {
            get {
                return m_systemName;
            }
            set {
                m_systemName = value;
            }
        }	
        
        /// <summary>
        /// Имя пользователя, создавшего документ.
        /// </summary>
        public string UserName {
            get {
                return m_userName;
            }
            set {
                m_userName = value;
            }
        }

        /// <summary>
        /// Название компании, которой принадлежит пользователь, создавший документ.
        /// </summary>
        public string CompanyName {
            get {
                return m_companyName;
            }
            set {
                m_companyName = value;
            }
        }
        
        /// <summary>
        /// Имя экспортируемой модели.
        /// </summary>
        public string ModelName {
            get {
                return m_modelName;
            }
            set {
                m_modelName = value;
            }
        }

        /// <summary>
        /// Название конвертера.
        /// </summary>
        public string ConverterName {
            get {
                return m_converterName;
            }
            set {
                m_converterName = value;
            }
        }

        /// <summary>
        /// Преобразовывать в сплайновые поверхности и кривые.
        /// </summary>
        public bool ConvertToBS {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return m_convertToBS;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                m_convertToBS = value;
            }
        }
        
        /// <summary>
        /// Чистить излишние кривые и поверхности.
        /// </summary>
        public bool SimplifyModel {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return m_simplifyModel;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                m_simplifyModel = value;
            }
        }

        /// <summary>
        /// Использовать представление сборок.
        /// </summary>
        public bool AssemblyRepresentation {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return m_assemblyRepresentation;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                m_assemblyRepresentation = value;
            }
        }
        
        /// <summary>
        /// Разделять сегменты периодических поверхностей.
        /// </summary>
        public bool SplitPeriodic {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return m_splitPeriodic;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                m_splitPeriodic = value;
            }
        }
        
        /// <summary>
        /// Разделять сегменты всех периодических поверхностей
        /// (не разрезанных на NominalLength).
        /// </summary>
        public bool SplitAllPeriodic {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return m_splitAllPeriodic;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                m_splitAllPeriodic = value;
            }
        }
        
        /// <summary>
        /// Поворачивать модели для более быстрой обработки.
        /// </summary>
        public bool QuickTranformationDisabled {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return m_quickTranformationDisabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                m_quickTranformationDisabled = value;
            }
        }
        
        /// <summary>
        /// Единицы измерения для преобразуемой модели.
        /// </summary>
        public int Units {
            get {
                return m_units;
            }
            set {
                m_units = value;
            }
        }
    }

    /// <summary>
    /// Параметры импорта из файлов формата STEP.
    /// </summary>
    [System.Obsolete("This class is obsolete, use ImportFrom3DCommon.")]
    public class ImportFromSTEP
    {
        ImportSTEPFormat m_format;
        Document m_document;

        /// <summary>
        /// Создает экземпляр типа для импорта файлов формата STEP.
        /// </summary>
        /// <param name="document">Документ-получатель.</param>
        public ImportFromSTEP(Document document)
        {
            m_document = document;
            // By default a STEP file is interpreted as an assembly.
            m_format = ImportSTEPFormat.Assembly;
        }

        /// <summary>
        /// Способ интерпретации данных.
        /// </summary>
        public ImportSTEPFormat ImportFormat {
            get {
                return m_format;
            }
            set {
                m_format = value;
            }
        }

        internal Document Document {
            get {
                return m_document;
            }
        }
    }

    /// <summary>
    /// Параметры импорта из файлов формата IFC.  
    /// </summary>
    public class ImportFromIfc
    {
        ImportIfcRepresentation m_representation;
        bool m_createOperations;
        bool m_importModelStructures;
        ImportIfcDefaultUnit m_defaultUnit;
        bool m_attr;
        bool m_createVars;
        Document m_document;

        /// <summary>
        /// Создает экземпляр типа для импорта файлов формата IFC.
        /// </summary>
        /// <param name="document">Документ-получатель.</param>
        public ImportFromIfc(Document document)
        {
            m_document = document;

            // Defaults: solid representation, with operations, model structures and attributes
            // imported, no variables, and meters when the file names no unit.
            m_createOperations = true;
            m_representation = ImportIfcRepresentation.Solid;
            m_importModelStructures = true;
            m_attr = true;
            m_createVars = false;
            m_defaultUnit = ImportIfcDefaultUnit.Meters;
        }

        /// <summary>
        /// Способ интерпретации данных.  
        /// </summary>
        public ImportIfcRepresentation Representation {
            get {
                return m_representation;
            }
            set {
                m_representation = value;
            }
        }

        /// <summary>
        /// Создавать файл истории построения.  
        /// </summary>
        public bool CreateOperations {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return m_createOperations;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                m_createOperations = value;
            }
        }

        /// <summary>
        /// Импортировать модельные структуры.
        /// </summary>
        /// <remarks>
        /// IFC спецификация включает в себя структуры связанные с изделием, а также 
        /// структуры используемые для упрощения и ускорения работы, такие как моделирование 
        /// поведения, тепловой и векторной графики, и другие. 
        /// По умолчанию данные модельные структуры представлены как поверхности,  
        /// для просмотра данных поверхностей на рабочем поле не рекомендуется отключать данный параметр.
        /// </remarks>
        public bool ImportModelStructures {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return m_importModelStructures;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                m_importModelStructures = value;
            }
        }

        /// <summary>
        /// Единица измерения, которая будет использована, если в файле импорта  
        /// единица измерения не указана.  
        /// </summary>
        public ImportIfcDefaultUnit DefaultUnit {
            get {
                return m_defaultUnit;
            }
            set {
                m_defaultUnit = value;
            }
        }

        /// <summary>
        /// Вложить атрибуты.  
        /// </summary>
        /// <remarks>
        /// Создавать файл атрибутов.
        /// </remarks>
        public bool ImportAttributes {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return m_attr;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                m_attr = value;
            }
        }

        /// <summary>
        /// Создавать переменные при импорте.  
        /// </summary>
        public bool CreateVariables {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return m_createVars;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                m_createVars = value;
            }
        }

        internal Document Document {
            get {
                return m_document;
            }
        }
    }

    public class ImportFromVtk
    {
        bool m_findIterationFiles;
        Document m_document;

        public bool FindIterationFiles
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return m_findIterationFiles;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                m_findIterationFiles = value;
            }
        }

        public ImportFromVtk(Document document)
        {
            // FindIterationFiles starts as false.
            m_document = document;
        }

        internal Document Document {
            get {
                return m_document;
            }
        }
    }

    /// <summary>
    /// Параметры экспорта в формат IGES.
    /// </summary>
    public sealed class ExportToIGES : ExportTo
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Export(string fileName) { return ExportFile(fileName); }

        bool m_convertToSplines;
        bool m_useCubicSplines;
        int m_units;

        public ExportToIGES(Document document) : base(document) { }

        /// <summary>
        /// Преобразовывать объекты в сплайны.
        /// </summary>
        public bool ConvertToSplines {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return m_convertToSplines;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                m_convertToSplines = value;
            }
        }

        /// <summary>
        /// Использовать кубические сплайны.
        /// </summary>
        public bool UseCubicSplines {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return m_useCubicSplines;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                m_useCubicSplines = value;
            }
        }

        /// <summary>
        /// Единицы измерения для экспортируемой модели.
        /// </summary>
        public int Units {
            get {
                return m_units;
            }
            set {
                m_units = value;
            }
        }
    }

    /// <summary>
    /// Параметры экспорта в формат метафайла.
    /// </summary>
    public sealed class ExportToMetafile : ExportTo
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Export(string fileName) { return ExportFile(fileName); }

        Page m_page;
        SelroLia.Drawing.Color m_color;
        bool m_useColor;

        public ExportToMetafile(Document document)
            : base(document)
        {
            // Pages keep their own line colors by default. Black applies only after UseOneColor is
            // turned on.
            this.m_useColor = false;
            this.m_color = SelroLia.Drawing.Color.Black;
        }

        /// <summary>
        /// Страница, которая будет экспортирована в метафайл.
        /// </summary>
        public Page Page {
            get {
                return this.m_page;
            }
            set {
                this.m_page = value;
            }
        }

        /// <summary>
        ///  Цвет, которым будет выведена страница.
        /// </summary>
        public SelroLia.Drawing.Color Color {
            get {
                return this.m_color;
            }
            set {
                this.m_color = value;
            }
        }

        /// <summary>
        /// Отображать все линии страницы цветом, указанным в свойстве Color.
        /// </summary>
        /// <remarks>
        /// Если для свойства UseOneColor установлено значение false, то линии страницы будут экспортированы с сохранением цвета.
        /// </remarks>
        public bool UseOneColor {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return this.m_useColor;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                this.m_useColor = value;
            }
        }
    }

    /// <summary>
    /// Параметры экспорта в формат метафайла Windows.
    /// </summary>
    public sealed class ExportToMetafileWMF : ExportTo
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Export(string fileName) { return ExportFile(fileName); }

        Page m_page;

        public ExportToMetafileWMF(Document document) : base(document) { }

        /// <summary>
        /// Страница, которая будет экспортирована в метафайл.
        /// </summary>
        public Page Page {
            get {
                return this.m_page;
            }
            set {
                this.m_page = value;
            }
        }

        internal sealed override CTfw32DocExportFormat GetExportFormat()
        {
            // This is the only subclass shown that names a concrete format. ExportToMetafile and
            // ExportToBMF keep the base value of minus one.
            return CTfw32DocExportFormat.eExportFileFormat_WMF;
        }
    }

    /// <summary>
    /// Параметры экспорта в формат BMF. Формат поддерживается только 32-битной версией приложения.
    /// </summary>
    public sealed class ExportToBMF : ExportTo
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Export(string fileName) { return ExportFile(fileName); }

        Page m_page;

        public ExportToBMF(Document document) : base(document) { }

        /// <summary>
        /// Страница, которая будет экспортирована в метафайл.
        /// </summary>
        public Page Page {
            get {
                return this.m_page;
            }
            set {
                this.m_page = value;
            }
        }
    }
}

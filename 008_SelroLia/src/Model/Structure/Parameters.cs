using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using SelroLia.Model;

namespace SelroLia.Model.Structure
{
    /// <summary>
    /// Base create elements parameters
    /// </summary>
    public class BaseCreateElementsParameters
    {
        private bool _mergeMetaData;
        private bool _createAggregatedElements;
        private IEnumerable<Guid> _prototypeIDs;
        private IEnumerable<Guid> _forcedAggregatesOnLeftIDs;
        private IEnumerable<Guid> _forcedAggregatesOnRightIDs;

        public bool MergeMetaData
        {
            get { return _mergeMetaData; }
            set { _mergeMetaData = value; }
        }

        public bool CreateAggregatedElements
        {
            get { return _createAggregatedElements; }
            set { _createAggregatedElements = value; }
        }

        /// <summary>
        /// Null by default, so callers must not enumerate it unchecked.
        /// </summary>
        public IEnumerable<Guid> PrototypeIDs
        {
            get { return _prototypeIDs; }
            set { _prototypeIDs = value; }
        }

        /// <summary>
        /// ID lists for aggregates forced on the left or right side; both null by default.
        /// </summary>
        public IEnumerable<Guid> ForcedAggregatesOnLeftIDs
        {
            get { return _forcedAggregatesOnLeftIDs; }
            set { _forcedAggregatesOnLeftIDs = value; }
        }

        public IEnumerable<Guid> ForcedAggregatesOnRightIDs
        {
            get { return _forcedAggregatesOnRightIDs; }
            set { _forcedAggregatesOnRightIDs = value; }
        }

        public BaseCreateElementsParameters()
        {
            _mergeMetaData = true;
            _createAggregatedElements = true;
        }
    }

    /// <summary>
    /// Parameters for creating Elements by file
    /// </summary>
    public sealed class CreateElementsParameters : BaseCreateElementsParameters
    {
        private FileLink _file;

        /// <summary>
        /// Gets or sets the file from where to get the loaded structure elements
        /// </summary>
        public FileLink File
        {
            get { return _file; }
            set { _file = value; }
        }
    }

    /// <summary>
    /// Parameters for creating Elements by serialized data
    /// </summary>
    public sealed class CreateElementsFromSerializedParameters : BaseCreateElementsParameters
    {
        private string _structureElements;

        /// <summary>
        /// Gets or sets the XML presentation of the serialized structure elements-prototypes.
        /// </summary>
        public string SerializedStructureElements
        {
            get { return _structureElements; }
            set { _structureElements = value; }
        }
    }

    /// <summary>
    /// Parameters for creating Elements by SourceFile
    /// </summary>
    public sealed class CreateElementsFromSourceParameters : BaseCreateElementsParameters
    {
        private SourceFile _sourceFile;

        /// <summary>
        /// Gets or sets the SourceFile from where to get the loaded structure elements
        /// </summary>
        public SourceFile File
        {
            get { return _sourceFile; }
            set { _sourceFile = value; }
        }
    }

    /// <summary>
    /// Parameters for creating Elements by Document
    /// </summary>
    public sealed class CreateElementsFromDocumentParameters : BaseCreateElementsParameters
    {
        private Document _document;

        /// <summary>
        /// Gets or sets the Document from where to get the loaded structure elements
        /// </summary>
        public Document SourceDocument
        {
            get { return _document; }
            set { _document = value; }
        }
    }

    /// <summary>
    /// Represents result of creating elements process
    /// </summary>
    public class CreateElementsResult
    {
        /// <summary>
        /// Result object; Success and CreatedElements are settable after construction.
        /// </summary>
        private bool _success;
        private IEnumerable<Element> _elements;

        public bool Success
        {
            get { return _success; }
            set { _success = value; }
        }

        public IEnumerable<Element> CreatedElements
        {
            get { return _elements; }
            set { _elements = value; }
        }

        /// <summary>
        /// Starts with an empty list rather than null, so CreatedElements can be enumerated even
        /// when the operation failed.
        /// </summary>
        internal CreateElementsResult(bool success)
        {
            _success = success;
            _elements = new List<Element>();
        }
    }

    /// <summary>
    /// Base parameters class for creating prototypes in Document operation
    /// </summary>
    public class BaseCreatePrototypesParameters
    {
        /// <summary>
        /// MergeMetaData, CreateAggregatedElements and SearchForIdentical default to true.
        /// MergeTypes, ReplaceOldAggregatedElements and UpdateExisting default to false.
        /// </summary>
        private bool _mergeMetaData;
        private bool _mergeTypes;
        private bool _createAggregatedElements;
        private bool _replaceOldAggregatedElements;
        private bool _updateExisting;
        private bool _searchForIdentical;
        /// <summary>
        /// Guid.Empty until set.
        /// </summary>
        private Guid _namingParameterId;
        /// <summary>
        /// The three ID collections are null by default.
        /// </summary>
        private IEnumerable<Guid> _ignoredParametersIDs;
        private IEnumerable<Guid> _skippedParametersIDs;
        private IEnumerable<Guid> _instanceIDs;

        /// <summary>
        /// MergeMetaData
        /// </summary>
        public bool MergeMetaData
        {
            get { return _mergeMetaData; }
            set { _mergeMetaData = value; }
        }

        /// <summary>
        /// MergeTypes
        /// </summary>
        public bool MergeTypes
        {
            get { return _mergeTypes; }
            set { _mergeTypes = value; }
        }

        /// <summary>
        /// CreateAggregatedElements
        /// </summary>
        public bool CreateAggregatedElements
        {
            get { return _createAggregatedElements; }
            set { _createAggregatedElements = value; }
        }

        /// <summary>
        /// ReplaceOldAggregatedElements
        /// </summary>
        public bool ReplaceOldAggregatedElements
        {
            get { return _replaceOldAggregatedElements; }
            set { _replaceOldAggregatedElements = value; }
        }

        /// <summary>
        /// UpdateExisting
        /// </summary>
        public bool UpdateExisting
        {
            get { return _updateExisting; }
            set { _updateExisting = value; }
        }

        /// <summary>
        /// SearchForIdentical
        /// </summary>
        public bool SearchForIdentical
        {
            get { return _searchForIdentical; }
            set { _searchForIdentical = value; }
        }

        /// <summary>
        /// NamingParameterID
        /// </summary>
        public Guid NamingParameterID
        {
            get { return _namingParameterId; }
            set { _namingParameterId = value; }
        }

        /// <summary>
        /// IdenticalIgnoredParametersIDs
        /// </summary>
        public IEnumerable<Guid> IdenticalIgnoredParametersIDs
        {
            get { return _ignoredParametersIDs; }
            set { _ignoredParametersIDs = value; }
        }

        /// <summary>
        /// SkippedParametersIDs
        /// </summary>
        public IEnumerable<Guid> SkippedParametersIDs
        {
            get { return _skippedParametersIDs; }
            set { _skippedParametersIDs = value; }
        }

        /// <summary>
        /// InstanceIDs
        /// </summary>
        public IEnumerable<Guid> InstanceIDs
        {
            get { return _instanceIDs; }
            set { _instanceIDs = value; }
        }

        /// <summary>
        /// BaseCreatePrototypesParameters
        /// </summary>
        public BaseCreatePrototypesParameters()
        {
            _mergeMetaData = true;
            // Explicitly false, the same as the field default.
            _mergeTypes = false;
            _createAggregatedElements = true;
            _searchForIdentical = true;
        }
    }

    /// <summary>
    /// The class for parameters for creating prototypes operation in SourceFile
    /// </summary>
    public sealed class CreatePrototypesInSourceParameters : BaseCreatePrototypesParameters
    {
        private SourceFile _file;

        /// <summary>
        /// Gets or sets the source file from where to create prototypes
        /// </summary>
        public SourceFile File
        {
            get { return _file; }
            set { _file = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CreatePrototypesInSourceParameters"/> class.
        /// </summary>
        public CreatePrototypesInSourceParameters() : base()
        {
        }
    }

    /// <summary>
    /// The class for parameters for creating prototypes operation from serialization
    /// </summary>
    public sealed class CreatePrototypesInSerializedParameters : BaseCreatePrototypesParameters
    {
        private string _structureElements;

        /// <summary>
        /// Gets or sets the XML presentation of the serialized structure elements-prototypes.
        /// </summary>
        public string SerializedStructureElements
        {
            get { return _structureElements; }
            set { _structureElements = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CreatePrototypesInSerializedParameters"/> class.
        /// </summary>
        public CreatePrototypesInSerializedParameters() : base()
        {
        }
    }

    /// <summary>
    /// The class for Document's methods results
    /// </summary>
    public class CreatePrototypesResult
    {
        /// <summary>
        /// Holds the IDs of created prototypes, not Element objects as in CreateElementsResult.
        /// </summary>
        private bool _success;
        private IEnumerable<Guid> _elements;

        /// <summary>
        /// Success
        /// </summary>
        public bool Success
        {
            get { return _success; }
            set { _success = value; }
        }

        /// <summary>
        /// Collection of created elements
        /// </summary>
        public IEnumerable<Guid> CreatedPrototypes
        {
            get { return _elements; }
            set { _elements = value; }
        }

        /// <summary>
        /// Starts with an empty list rather than null, so CreatedPrototypes is safe to enumerate on
        /// failure.
        /// </summary>
        internal CreatePrototypesResult(bool success)
        {
            _success = success;
            _elements = new List<Guid>();
        }
    }
}

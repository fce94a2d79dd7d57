using System;
using System.Collections.Generic;
using System.Linq;
using SelroLia.Model;

namespace SelroLia.Model.Structure
{
    /// <summary>
    /// Base load parameters for structure elements
    /// </summary>
    public class BaseLoadParameters
    {
        private LoadClashAction _clashAction;
        private FilterOptions _filter;
        private bool _deleteNotFound;

        /// <summary>
        /// Gets or sets the action to execute when IDs of the source element and the existing element with the same ID differ
        /// </summary>
        public LoadClashAction ClashAction
        {
            get { return _clashAction; }
            set { _clashAction = value; }
        }

        public FilterOptions Filter
        {
            get { return _filter; }
            set { _filter = value; }
        }

        /// <summary>
        /// Whether existing elements absent from the source are removed during the load.
        /// </summary>
        public bool DeleteNotFound
        {
            get { return _deleteNotFound; }
            set { _deleteNotFound = value; }
        }

        public BaseLoadParameters()
        {
            _filter = FilterOptions.All;
        }
    }

    /// <summary>
    /// Load parameters for whole file
    /// </summary>
    public sealed class LoadParameters : BaseLoadParameters
    {
        private FileLink _sourceFile;

        /// <summary>
        /// Gets or sets the file from where to get the loaded structure elements 
        /// </summary>
        public FileLink File
        {
            get { return _sourceFile; }
            set { _sourceFile = value; }
        }
    }

    /// <summary>
    /// Load parameters for Document to whole SourceFile
    /// </summary>
    public sealed class DocumentLoadParameters : BaseLoadParameters
    {
        private Document _document;
        public Document Document
        {
            get { return _document; }
            set { _document = value; }
        }
    }

    /// <summary>
    /// Load parameters for SourceFile to whole SourceFile
    /// </summary>
    public sealed class SourceLoadParameters : BaseLoadParameters
    {
        private SourceFile _sourceFile;

        /// <summary>
        /// Gets or sets the source file from whole load elements 
        /// </summary>
        public SourceFile File
        {
            get { return _sourceFile; }
            set { _sourceFile = value; }
        }
    }

    /// <summary>
    /// Base load parameters for partial load
    /// </summary>
    public class BasePartialLoadParameters : BaseLoadParameters
    {
        private IEnumerable<Guid> _ids;
        private bool _includeConnectedObjects;

        /// <summary>
        /// Gets or sets the collection of IDs for the specified structure elements
        /// </summary>
        public IEnumerable<Guid> IDs
        {
            get { return _ids; }
            set { _ids = value; }
        }

        /// <summary>
        /// Off by default, so only the listed elements are loaded.
        /// </summary>
        public bool IncludeConnectedObjects
        {
            get { return _includeConnectedObjects; }
            set { _includeConnectedObjects = value; }
        }
    }

    /// <summary>
    /// Load parameters for file partial load
    /// </summary>
    public sealed class PartialLoadParameters : BasePartialLoadParameters
    {
        private FileLink _sourceFile;

        /// <summary>
        /// Gets or sets the file from where to get the loaded structure elements 
        /// </summary>
        public FileLink File
        {
            get { return _sourceFile; }
            set { _sourceFile = value; }
        }
    }

    /// <summary>
    /// Load parameters for Document to specified elements load
    /// </summary>
    public sealed class DocumentPartialLoadParameters : BasePartialLoadParameters
    {
        private Document _document;
        public Document Document
        {
            get { return _document; }
            set { _document = value; }
        }
    }

    /// <summary>
    /// Load parameters for SourceFile to specified elements load
    /// </summary>
    public sealed class SourcePartialLoadParameters : BasePartialLoadParameters
    {
        private SourceFile _sourceFile;

        /// <summary>
        /// Gets or sets the source file from where to load elements 
        /// </summary>
        public SourceFile File
        {
            get { return _sourceFile; }
            set { _sourceFile = value; }
        }
    }
}

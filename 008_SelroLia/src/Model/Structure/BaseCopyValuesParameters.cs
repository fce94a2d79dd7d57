/*
 * Holds the options for a value-copy operation: a mode that starts as CopyValuesMode.All and two
 * optional sets of parameter IDs to skip or to restrict the copy to. The subclasses add the
 * source, either an Element or a prototype ID within a SourceFile. These objects only store what
 * callers assign, so each reference stays null until it is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelroLia.Model;

namespace SelroLia.Model.Structure
{
    /// <summary>
    /// The class for parameters of copying values
    /// </summary>
    public class BaseCopyValuesParameters
    {
        private CopyValuesMode _mode;
        /// <summary>
        /// Neither set is created here; both are null until a caller assigns one.
        /// </summary>
        private ISet<Guid> _skipParameters;
        private ISet<Guid> _onlyParameters;

        public BaseCopyValuesParameters()
        {
            // All is the only mode set without a caller, so a fresh object copies without a mode
            // restriction.
            _mode = CopyValuesMode.All;
        }

        public CopyValuesMode Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        public ISet<Guid> SkipParameters
        {
            get { return _skipParameters; }
            set { _skipParameters = value; }
        }

        public ISet<Guid> OnlyParameters
        {
            get { return _onlyParameters; }
            set { _onlyParameters = value; }
        }
    }

    /// <summary>
    /// The class for parameters of copying values from element
    /// </summary>
    public class ElementCopyValuesParameters : BaseCopyValuesParameters
    {
        private Element _element;

        public Element SourceElement
        {
            get { return _element; }
            set { _element = value; }
        }
    }

    /// <summary>
    /// The class for parameters of copying values from prototype
    /// </summary>
    public class PrototypeCopyValuesParameters : BaseCopyValuesParameters
    {
        private SourceFile _sourceFile;
        /// <summary>
        /// Names the prototype inside _sourceFile; it stays Guid.Empty until assigned.
        /// </summary>
        private Guid _prototypeId;

        public SourceFile SourceFile
        {
            get { return _sourceFile; }
            set { _sourceFile = value; }
        }

        public Guid PrototypeId
        {
            get { return _prototypeId; }
            set { _prototypeId = value; }
        }
    }
}

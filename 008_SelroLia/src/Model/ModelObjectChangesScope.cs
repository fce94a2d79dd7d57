/*
 * Brackets a set of edits on a model object's document: the constructor calls BeginChanges at
 * once, and Dispose calls EndChanges with options whose Regenerate flag is the value given to the
 * constructor. _disposed lets the end happen at most once, so disposing the scope twice does not
 * send a second EndChanges for the single BeginChanges.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace SelroLia.Model
{
    partial class ModelObjectChangesScope : IDisposable
    {
        void Clear()
        {
        }

        private ModelObject _modelObject;
        private bool _disposed;
        bool _prev;
        private bool _regenerate;

        /// <summary>
        /// Begins changes to the object's document; disposing the scope ends them, regenerating the
        /// model when regenerate is set.
        /// </summary>
        internal ModelObjectChangesScope(ModelObject modelObject, [MarshalAs(UnmanagedType.U1)] bool regenerate)
        {
            _modelObject = modelObject;
            _regenerate = regenerate;
            _modelObject.Document.BeginChanges();
        }

        /// <summary>
        /// Ends the changes once.
        /// </summary>
        void EndChanges()
        {
            // A repeated Dispose returns here, so the document receives EndChanges only once per
            // scope.
            if (_disposed)
                return;
            _disposed = true;
            EndChangesOptions options = new EndChangesOptions();
            options.Regenerate = _regenerate;
            _modelObject.Document.EndChanges(options);
            Clear();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                EndChanges();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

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

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Leaving the scope, for example at the end of a using block, ends the changes to
                // the model object.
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

/*
 * Opens a named change block on the model document looked up from a CTfw32Doc pointer when
 * constructed, and ends that block when disposed, so a using scope brackets a set of edits.
 * CancelChanges rolls the block back instead. Both paths act only while the document still reports
 * IsChanging, and route exceptions to ext.re rather than throwing.
 */
using System;
using SelroLia.Reporting;
using SelroLiaExtUtility;

namespace SelroLia.QualityManagement.ad
{
    internal class DocumentUndoHolder : IDisposable
    {
        SelroLia.Model.Document _doc;
 
        public unsafe DocumentUndoHolder(CTfw32Doc* doc)
        {
            _doc = null;
            SelroLia.Model.Document document = SelroLia.Model.Container.Manager.GetDocument(doc);
            _doc = document;
            document.BeginChanges("Quality Management Undo Block");
        }

        public void CancelChanges()
        {
            if (_doc != null && _doc.IsChanging())
            {
                try
                {
                    _doc.CancelChanges(true);
                }
                catch (Exception ex)
                {
                    ext.re(ex);
                }
            }
        }

        /// <summary>
        /// Dispose commits through this method, so changes stay unless CancelChanges ran first.
        /// </summary>
        void Finish()
        {
            if (_doc != null && _doc.IsChanging())
            {
                try
                {
                    _doc.EndChanges(false, true, false);
                }
                catch (Exception ex)
                {
                    ext.re(ex);
                }
            }
        }
 
        protected virtual void Dispose(bool disposing)
        {
            // Finish runs only on the explicit Dispose path.
            if (disposing)
            {
                Finish();
            }
        }
 
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

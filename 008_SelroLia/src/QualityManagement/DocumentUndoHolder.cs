/*
 * Wraps a block of edits on a document so they are committed or rolled back as one unit. The
 * constructor resolves the managed Document for a native document pointer through
 * Container.Manager and opens a change block on it. Dispose closes the block with EndChanges, and
 * CancelChanges rolls it back instead. Both act only while the document reports IsChanging, and
 * both log exceptions through Module1.LogQualityException rather than rethrowing them.
 */
using System;

namespace SelroLia.QualityManagement
{
    internal class DocumentUndoHolder : IDisposable
    {
        SelroLia.Model.Document _doc;

        public unsafe DocumentUndoHolder( CTfw32Doc* doc )
        {
            _doc = null;
            SelroLia.Model.Document localDoc = Container.Manager.GetDocument( doc );
            _doc = localDoc;
            // If BeginChanges throws, the constructor fails and no holder reaches the caller, so
            // nothing ever ends this block.
            localDoc.BeginChanges( "Quality Management Undo Block" );

            GC.KeepAlive( this );
        }

        public void CancelChanges()
        {
            var _this = this;
            var _doc  = _this._doc;

            if( _doc != null && _doc.IsChanging() )
            {
                try
                {
                    _this._doc.CancelChanges( true );
                }
                catch( Exception exc )
                {
                    Module1.LogQualityException( exc );
                }
            }

            GC.KeepAlive( this );
        }

        private void DisposeManaged()
        {
            var _this = this;
            var _doc  = _this._doc;

            if( _doc != null && _doc.IsChanging() )
            {
                try
                {
                    _this._doc.EndChanges( false, true, false );
                }
                catch( Exception exc )
                {
                    Module1.LogQualityException( exc );
                }
            }

            GC.KeepAlive( this );
        }

        protected virtual void Dispose( bool disposing )
        {
            if( disposing )
            {
                this.DisposeManaged();
            }
        }

        public void Dispose()
        {
            this.Dispose( true );

            GC.SuppressFinalize( this );
            GC.KeepAlive( this );
        }
    }
}

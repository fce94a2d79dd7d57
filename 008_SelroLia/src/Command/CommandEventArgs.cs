/*
 * Base for command event arguments. No property stores state of its own; each read asks
 * Container.Manager for the current view. Two reads can therefore give different objects if the
 * current view changes between them.
 */
using System;
using SelroLia.Drawing;
using SelroLia.Model;

namespace SelroLia.Command
{
    public abstract class CommandEventArgs : EventArgs
    {
        public View Window
        {
            get
            {
                View currentView = Container.Manager.CurrentView;
                GC.KeepAlive(this);
                return currentView;
            }
        }

        public Document Document
        {
            get
            {
                Document document = Container.Manager.CurrentView.Document;
                GC.KeepAlive(this);
                return document;
            }
        }

        public Graphics Graphics
        {
            get
            {
                Graphics graphics = Container.Manager.CurrentView.Graphics;
                GC.KeepAlive(this);
                return graphics;
            }
        }

        /// <summary>
        /// The internal constructor means only types in this assembly can derive from it.
        /// </summary>
        internal CommandEventArgs()
        {
        }
    }
}

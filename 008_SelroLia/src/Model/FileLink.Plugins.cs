using System;

namespace SelroLia.Model
{
    partial class FileLink
    {
        /// <summary>
        /// True once the link is detached or disposed.
        /// </summary>
        internal unsafe bool IsDisposed
        {
            get { return rep == null; }
        }
    }
}

using System;
using System.IO;

namespace SelroLia.Model
{
    partial class FileLink
    {
        /// <summary>
        /// The linked file's path as the link stores it (it may be relative to the owning document).
        /// </summary>
        public unsafe string FilePath
        {
            get
            {
                string result = Module1.FileLinkGetPath(Ref);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// The linked file's full path: a relative path is taken from the owning document's folder.
        /// </summary>
        public unsafe string FullFilePath
        {
            get
            {
                string result = Module1.FileLinkGetFullPath(Ref);
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}

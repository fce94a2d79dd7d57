/*
 * Keeps an icon either as raw bytes or as a file path and rebuilds a System.Drawing.Icon from it
 * on demand. In CreateIcon the bytes take precedence over the path. Failures while loading are
 * logged as warnings and return null instead of throwing.
 */
using System;
using System.Linq;
using System.IO;
using tftypes;
using System.Drawing;

namespace SelroLia.Model.Structure
{
    public class IconImage
    {
        private byte[] _iconData;
        private string _filePath;

        public IconImage(System.Drawing.Icon icon)
        {
            // Starting from an empty array means a null icon gives an empty image rather than null
            // data.
            _iconData = Array.Empty<byte>();
            MemoryStream str = null;
            if (icon != null)
            {
                // 2048 is only the initial capacity, and the stream grows as the icon is saved.
                using (MemoryStream mstr = new MemoryStream(2048))
                {
                    str = mstr;
                    icon.Save(str);
                    _iconData = str.ToArray();
                }
            }
        }

        internal IconImage(string filePath)
        {
            _filePath = filePath;
        }

        internal IconImage(byte[] iconData)
        {
            _iconData = iconData;
        }

        internal IconImage(string filePath, byte[] iconData)
        {
            _iconData = iconData;
            _filePath = filePath;
        }

        internal byte[] Data
        {
            get { return _iconData; }
        }

        internal string FilePath
        {
            get { return _filePath; }
        }

        public System.Drawing.Icon CreateIcon()
        {
            MemoryStream str = null;
            if (IsEmpty)
                return null;
            try
            {
                if (_iconData != null && _iconData.Length > 0)
                {
                    using (MemoryStream mstr = new MemoryStream(_iconData, false))
                    {
                        str = mstr;
                        return new System.Drawing.Icon(str);
                    }
                }
                else
                {
                    // The path is resolved through Application.FindPathName before the existence
                    // check. A missing file gives null without logging anything.
                    var path = Application.FindPathName(_filePath);
                    if (File.Exists(path))
                        return new System.Drawing.Icon(path);
                }
            }
            catch (Exception ex)
            {
                if (Module1.TFLog_IsSeverityEnabled(TFLogSeverity.Warning))
                    Module1.TFLog_ForceWrite(TFLogSeverity.Warning, ex.ToString());
            }
            return null;
        }

        public bool IsEmpty
        {
            get
            {
                // An image counts as empty only when it has no bytes and no path; for example, a
                // zero-length array together with a path set is not empty.
                return (_iconData == null || _iconData.Length == 0) && string.IsNullOrEmpty(_filePath);
            }
        }
    }
}

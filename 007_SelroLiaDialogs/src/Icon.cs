namespace SelroLia.Dialogs
{
    using System;

    /// <summary>
    /// An image shown on a tool button; the host receives its icon handle.
    /// </summary>
    public sealed class Icon
    {
        readonly System.Drawing.Icon _image;

        public Icon(System.Drawing.Icon image)
        {
            _image = image;
        }

        public System.Drawing.Icon Image => _image;

        internal IntPtr Handle => _image.Handle;
    }
}

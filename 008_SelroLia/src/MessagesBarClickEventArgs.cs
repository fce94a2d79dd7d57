/*
 * Read-only data given to a messages bar click handler: the message id, the button id and the tag.
 * Code in this assembly fills them through the internal fields.
 */
using System;

namespace SelroLia
{
    public sealed class MessagesBarClickEventArgs
    {
        internal IntPtr _messageId;

        internal int _buttonId;

        /// <summary>
        /// An opaque pointer-sized value, returned exactly as it was stored.
        /// </summary>
        internal IntPtr _tag;

        public IntPtr MessageId
        {
            get
            {
                return this._messageId;
            }
        }

        public int ButtonId
        {
            get
            {
                return this._buttonId;
            }
        }

        public IntPtr Tag
        {
            get
            {
                return this._tag;
            }
        }
    }
}

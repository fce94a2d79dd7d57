using System;

namespace SelroLia
{
    public sealed partial class MessagesBar
    {
        /// <summary>
        /// Shows a message in the host's messages bar. The returned id comes back as MessageId in the
        /// click events of the message's buttons.
        /// </summary>
        public IntPtr AddMessage(MessagesBarMessage message)
        {
            return NativeMethods.AddMessagesBarMessage(message);
        }
    }
}

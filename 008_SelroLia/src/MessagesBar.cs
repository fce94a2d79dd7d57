/*
 * Builds a MessagesBarMessage from separate arguments and passes it to the single-argument
 * AddMessage overload, returning its IntPtr result.
 */
using System;
using SelroLia.Model;

namespace SelroLia
{
    public sealed partial class MessagesBar
    {
        internal MessagesBar()
        {
        }

        /// <summary>
        /// The buttons list and the handler are stored by reference, so later changes to the
        /// caller's list show up in the message.
        /// </summary>
        public IntPtr AddMessage(string title, string text, Document document, System.Collections.Generic.List<MessagesBarButton> buttons, EventHandler<MessagesBarClickEventArgs> buttonClicked, IntPtr tag)
        {
            MessagesBarMessage messagesBarMessage = new MessagesBarMessage();

            messagesBarMessage.Title = title;
            messagesBarMessage.Text = text;
            messagesBarMessage.Document = document;
            messagesBarMessage.Buttons = buttons;
            messagesBarMessage.ButtonClicked = buttonClicked;
            messagesBarMessage.Tag = tag;
            return this.AddMessage(messagesBarMessage);
        }
    }
}

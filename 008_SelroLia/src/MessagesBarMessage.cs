/*
 * A plain settable holder for one messages bar message: title, text, document, buttons, click
 * handler and tag. No setter validates or copies its value. A null document, button list or
 * handler is stored as given, and the list is shared with whoever passed it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SelroLia.Model;

namespace SelroLia
{
    public sealed class MessagesBarMessage
    {
        private string repTitle;

        private string repText;

        private Document repDocument;

        private System.Collections.Generic.List<MessagesBarButton> repButtons;

        /// <summary>
        /// A single delegate field. Assigning it replaces any previous handler rather than adding
        /// to it.
        /// </summary>
        private EventHandler<MessagesBarClickEventArgs> repButtonClicked;

        /// <summary>
        /// An opaque IntPtr that is stored and returned unchanged.
        /// </summary>
        private IntPtr repTag;

        public string Title
        {
            get
            {
                return this.repTitle;
            }
            set
            {
                this.repTitle = value;
            }
        }

        public string Text
        {
            get
            {
                return this.repText;
            }
            set
            {
                this.repText = value;
            }
        }

        public Document Document
        {
            get
            {
                return this.repDocument;
            }
            set
            {
                this.repDocument = value;
            }
        }

        public System.Collections.Generic.List<MessagesBarButton> Buttons
        {
            get
            {
                return this.repButtons;
            }
            set
            {
                this.repButtons = value;
            }
        }

        public EventHandler<MessagesBarClickEventArgs> ButtonClicked
        {
            get
            {
                return this.repButtonClicked;
            }
            set
            {
                this.repButtonClicked = value;
            }
        }

        public IntPtr Tag
        {
            get
            {
                return this.repTag;
            }
            set
            {
                this.repTag = value;
            }
        }
    }
}

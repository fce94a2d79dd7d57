/*
 * Describes one messages bar button: a numeric id, label text and a tooltip, each freely settable.
 */
namespace SelroLia
{
    public sealed class MessagesBarButton
    {
        /// <summary>
        /// No uniqueness check happens here, so two buttons may carry the same id.
        /// </summary>
        private int repId;

        private string repText;

        private string repToolTip;

        public int Id
        {
            get
            {
                return this.repId;
            }
            set
            {
                this.repId = value;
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

        public string ToolTip
        {
            get
            {
                return this.repToolTip;
            }
            set
            {
                this.repToolTip = value;
            }
        }
    }
}

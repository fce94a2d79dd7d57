/*
 * Holds the bindable content of a tab header: icon, text, tooltip, and the tooltip's delay and
 * duration. Each setter passes its field, the new value and its property name to ChangeAndRaise
 * from the SimpleNotifyPropertyChanged base.
 */
using System.Windows.Media;

namespace SelroLia.CAD.Presentation.StdCmd
{
    public class TabItemHeader : SimpleNotifyPropertyChanged
    {
        private ImageSource _icon;
        private string _text;
        private object _toolTip;
        /// <summary>
        /// Defaults used until the properties are set: 400 for the delay and 5000 for the duration.
        /// </summary>
        private int _toolTipDelay = 400;
        private int _toolTipDuration = 5000;

        public ImageSource Icon
        {
            get => _icon;
            set => this.ChangeAndRaise(ref _icon, value, nameof(Icon));
        }

        public string Text
        {
            get => _text;
            set => this.ChangeAndRaise(ref _text, value, nameof(Text));
        }

        public object ToolTip
        {
            get => _toolTip;
            set => this.ChangeAndRaise(ref _toolTip, value, nameof(ToolTip));
        }

        public int ToolTipDelay
        {
            get => _toolTipDelay;
            set => this.ChangeAndRaise(ref _toolTipDelay, value, nameof(ToolTipDelay));
        }

        public int ToolTipDuration
        {
            get => _toolTipDuration;
            set => this.ChangeAndRaise(ref _toolTipDuration, value, nameof(ToolTipDuration));
        } 
    }
}

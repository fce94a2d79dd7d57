/*
 * A frame that hosts one fast dialog control, shows an optional caption and raises Closed when
 * asked to close. The host calls CaptionHitTest to ask whether a point lies on the header; it
 * hit-tests the topmost visual and walks up that visual's parents. Dialogs call DoClose, and the
 * close handler OnClose reaches the same path, so every close request ends in the one Closed
 * event.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace SelroLia.CAD.Presentation.FastDialogs
{
    /// <summary>
    /// Interaction logic for FastControlContainer.xaml
    /// </summary>
    public partial class FastControlContainer : UserControl
    {
        /// <summary>
        /// Registered without metadata, so its default is null and a change runs no callback.
        /// </summary>
        public static readonly DependencyProperty FastControlProperty =
            DependencyProperty.Register
                (
                "FastControl",
                typeof(Control),
                typeof(FastControlContainer)
                );

        public FastControlContainer()
        {
            InitializeComponent();
        }

        public Control FastControl
        {
            get
            {
                return (Control)GetValue(FastControlProperty);
            }
            set
            {
                SetValue(FastControlProperty, value);
            }
        }

        public string Caption { get; set; }

        /// <summary>
        /// Computed from Caption on every read: null or empty collapses the caption, anything else
        /// shows it. It raises no change notice, so Caption has to be set before this is read.
        /// </summary>
        public Visibility CaptionVisibility
        {
            get
            {
                if (string.IsNullOrEmpty(Caption))
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }

        public event Action Closed;

        private bool isUIElementCaption(DependencyObject element) =>
            new UIElement[] { headerGrid, captionGrid, headerBorder }.Contains(element);

        /// <summary>
        /// Walks from the hit element up the visual tree and stops at this container. A button met
        /// first gives false, even inside the header; reaching the header grid, caption grid or
        /// header border gives true.
        /// </summary>
        private bool isCaptionHit(DependencyObject element)
        {
            for (; element != null && element != this; element = VisualTreeHelper.GetParent(element))
            {
                if (element is ButtonBase)
                    return false;
                if (isUIElementCaption(element))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when the point falls on the header area, so the host can start a drag there. The
        /// topmost element hit decides, so a hit on the close button inside the header is not
        /// reported as the header.
        /// </summary>
        public bool CaptionHitTest(Point point)
        {
            HitTestResult results = null;

            VisualTreeHelper.HitTest(this,
                new HitTestFilterCallback((DependencyObject o) =>
                    HitTestFilterBehavior.Continue),
                new HitTestResultCallback((HitTestResult r) =>
                    {
                        results = r;
                        return HitTestResultBehavior.Stop;
                    }),
                new PointHitTestParameters(point));

            // Null means nothing was hit.
            return results == null ? false : isCaptionHit(results.VisualHit);
        }

        public void DoClose()
        {
            if (Closed != null)
                Closed();
        }

        void OnClose(object sender, RoutedEventArgs e)
        {
            DoClose();
        }
    }
}

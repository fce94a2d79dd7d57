/*
 * Draws a half-transparent watermark over a control as an adorner whose only child is a content
 * presenter. The watermark is sized to the control and shown only while the control is visible.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Data;

namespace SelroLia.CAD.Presentation.FastDialogs
{
    internal class WatermarkAdorner : Adorner
    {
        private readonly ContentPresenter contentPresenter;

        public WatermarkAdorner(UIElement adornedElement, object watermark)
            : base(adornedElement)
        {
            // Not hit-testable, so clicks pass through to the control beneath.
            this.IsHitTestVisible = false;

            // The left and top offsets add the control's margin and padding, so the watermark
            // lines up with the control's content.
            this.contentPresenter = new ContentPresenter()
            {
                Content = watermark,
                Opacity = 0.5,
                Margin = new Thickness(
                    Control.Margin.Left + Control.Padding.Left,
                    Control.Margin.Top + Control.Padding.Top,
                    0, 0)
            };

            // Other items controls get the watermark centred; combo boxes keep the offset top-left
            // placement.
            if (Control is ItemsControl && !(Control is ComboBox))
            {
                this.contentPresenter.VerticalAlignment = VerticalAlignment.Center;
                this.contentPresenter.HorizontalAlignment = HorizontalAlignment.Center;
            }

            var binding = new Binding("IsVisible")
            {
                Source = adornedElement,
                Converter = new BooleanToVisibilityConverter()
            };
            this.SetBinding(VisibilityProperty, binding);
        }

        protected override int VisualChildrenCount => 1;

        private Control Control => (Control)this.AdornedElement;

        protected override Visual GetVisualChild(int index) => this.contentPresenter;

        protected override Size MeasureOverride(Size constraint)
        {
            // Measures with, and reports, the control's rendered size, so the adorner covers the
            // control whatever constraint it is given.
            this.contentPresenter.Measure(Control.RenderSize);
            return Control.RenderSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            this.contentPresenter.Arrange(new Rect(finalSize));
            return finalSize;
        }
    }
}

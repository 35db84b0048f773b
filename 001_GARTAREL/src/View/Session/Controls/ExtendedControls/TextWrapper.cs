using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace GARTAREL.View.Session.Controls.ExtendedControls
{
    /// <summary>
    /// Attached properties showing the text content of a content control (a button) wrapped to a column width.
    /// </summary>
    public static class TextWrapper
    {
        public static readonly DependencyProperty IsEnabledProperty =
            DependencyProperty.RegisterAttached("IsEnabled", typeof(bool), typeof(TextWrapper), new PropertyMetadata(false, OnTextWrapperChanged));

        public static readonly DependencyProperty ColumnWidthProperty =
            DependencyProperty.RegisterAttached("ColumnWidth", typeof(double), typeof(TextWrapper), new PropertyMetadata(double.NaN, OnTextWrapperChanged));

        public static bool GetIsEnabled(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsEnabledProperty);
        }

        public static void SetIsEnabled(DependencyObject obj, bool value)
        {
            obj.SetValue(IsEnabledProperty, value);
        }

        public static double GetColumnWidth(DependencyObject obj)
        {
            return (double)obj.GetValue(ColumnWidthProperty);
        }

        public static void SetColumnWidth(DependencyObject obj, double value)
        {
            obj.SetValue(ColumnWidthProperty, value);
        }

        private static void OnTextWrapperChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ContentControl control = d as ContentControl;
            if (control == null)
            {
                return;
            }
            if (!GetIsEnabled(control))
            {
                control.ClearValue(ContentControl.ContentTemplateProperty);
                return;
            }
            FrameworkElementFactory text = new FrameworkElementFactory(typeof(TextBlock));
            text.SetBinding(TextBlock.TextProperty, new Binding());
            text.SetValue(TextBlock.TextWrappingProperty, TextWrapping.Wrap);
            text.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            text.SetValue(FrameworkElement.WidthProperty, GetColumnWidth(control));
            control.ContentTemplate = new DataTemplate { VisualTree = text };
        }
    }
}

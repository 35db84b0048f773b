// Stand-in for the third-party Talvitra EditControl, written from its use in
// 006_GARTAREL/src/View/Management/Control/LabelEditRequire.xaml: a text box (Text, TextChanged, AcceptsTab,
// GotFocus, KeyDown come from TextBox) whose input area is sized by InputWidth/InputHeight.
using System.Windows;
using System.Windows.Controls;

namespace Talvitra
{
    public class EditControl : TextBox
    {
        public static readonly DependencyProperty InputWidthProperty =
            DependencyProperty.Register("InputWidth", typeof(double), typeof(EditControl), new PropertyMetadata(double.NaN, OnInputSizeChanged));

        public static readonly DependencyProperty InputHeightProperty =
            DependencyProperty.Register("InputHeight", typeof(double), typeof(EditControl), new PropertyMetadata(double.NaN, OnInputSizeChanged));

        /// <summary>Width of the input area.</summary>
        public double InputWidth
        {
            get { return (double)GetValue(InputWidthProperty); }
            set { SetValue(InputWidthProperty, value); }
        }

        /// <summary>Height of the input area.</summary>
        public double InputHeight
        {
            get { return (double)GetValue(InputHeightProperty); }
            set { SetValue(InputHeightProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            ApplyInputSize();
        }

        private static void OnInputSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EditControl)d).ApplyInputSize();
        }

        private void ApplyInputSize()
        {
            var host = GetTemplateChild("PART_ContentHost") as FrameworkElement;
            if (host != null)
            {
                host.MaxWidth = double.IsNaN(InputWidth) ? double.PositiveInfinity : InputWidth;
                host.MaxHeight = double.IsNaN(InputHeight) ? double.PositiveInfinity : InputHeight;
            }
        }
    }
}

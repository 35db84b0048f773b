/*
 * Code-behind for a notification panel that reads layout values from style resources in scope. It
 * returns the corner radius scaled up by half and the width, with fixed fallbacks when a style or
 * setter is missing. getProperty scans only a style's own Setters, so values from BasedOn styles
 * or triggers are not found.
 */
using System.Windows;
using System.Windows.Controls;

namespace GARTAREL.View.Notification
{
    /// <summary>
    /// Interaction logic for NotificationPanel.xaml
    /// </summary>
    public partial class NotificationPanel : UserControl
    {
        public NotificationPanel()
        {
            InitializeComponent();
        }

        public CornerRadius getCornerRadius()
        {
            // A second style key is tried when the first resource is not found.
            var style = TryFindResource("NotificationRootBorderBaseStyle2") as Style;
            if (style == null)
                style = TryFindResource("NotificationItemRootBorderBaseStyle") as Style;
            var value = getProperty(style, Border.CornerRadiusProperty);
            if (value != null)
            {
                // Unboxing gives a copy of the CornerRadius struct, so scaling it does not change
                // the shared style. For example, a radius of 4 on every corner comes back as 6.
                var radius = (CornerRadius)value;
                radius.BottomLeft *= 1.5;
                radius.BottomRight *= 1.5;
                radius.TopLeft *= 1.5;
                radius.TopRight *= 1.5;

                return radius;
            }
            return new CornerRadius(1);
        }

        public int getWidth()
        {
            var style = TryFindResource("NotificationWindowLayoutStyle") as Style;
            var value = getProperty(style, FrameworkElement.WidthProperty);
            if (value != null)
            {
                // The style's Width is a double and is truncated, so 299.7 becomes 299. If the
                // style or its Width setter is missing, the width is 300.
                var width = (double)value;
                return (int)width;
            }
            return 300;
        }

        public int getHeight()
        {
            return 0;
        }

        public static object getProperty(Style style, DependencyProperty dependencyProperty)
        {
            if (style == null)
                return null;
            foreach (var obj in style.Setters)
            {
                if (obj is Setter)
                {
                    var setter = obj as Setter;
                    // Returns the first matching Setter. Other setter types such as EventSetter
                    // are skipped.
                    if (setter.Property == dependencyProperty)
                        return setter.Value;
                }
            }
            return null;
        }

    }
}

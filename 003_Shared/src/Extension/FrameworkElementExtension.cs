/*
 * Helpers for WPF elements and windows: they measure an element within its root visual or on
 * screen, build rounded regions from that rectangle in device pixels, search the visual tree by
 * exact type, pre-show windows and forms out of view, and close them from any thread. The geometry
 * helpers start from PresentationSource.FromVisual and fall back to defaults for a detached
 * element.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows;
using Shared.Utils;
using System.Windows.Media;
using System.Reflection;
using System.Windows.Controls;
using Shared.Logger;
using System.Windows.Threading;

namespace Shared.Extension
{
    public static class FrameworkElementExtension
    {
        private static Logger.Logger logger = new Logger.Logger(typeof(FrameworkElementExtension));

        /// <summary>
        /// Bounds in the root visual's device-independent units. The origin goes to screen
        /// coordinates and back into the root, so transforms between them count. The size is
        /// ActualWidth by ActualHeight.
        /// </summary>
        public static Rect getElementRect(this FrameworkElement element)
        {
            PresentationSource source = PresentationSource.FromVisual(element);
            if (source == null)
            {
                // A detached element has no root to measure against, so a 1x1 rectangle at the
                // origin is returned.
                return new Rect(0, 0, 1, 1);
            }
            Visual rootVisual = source.RootVisual;
            Point elementPoint = element.PointToScreen(new Point(0, 0));
            Point elementPointInRootVisual = rootVisual.PointFromScreen(elementPoint);
            return new Rect(elementPointInRootVisual.X, elementPointInRootVisual.Y, element.ActualWidth, element.ActualHeight);
        }

        public static Window getParentWindow(this FrameworkElement element)
        {
            PresentationSource source = PresentationSource.FromVisual(element);
            // Null when the element is detached or when its root visual is not a Window.
            return source?.RootVisual as Window;
        }

        /// <summary>
        /// Screen origin plus half the size, e.g. origin (100,200) at 80x40 gives (140,220); a
        /// detached element or a NaN size gives (0,0).
        /// </summary>
        public static Point getElementCenterPoint(this FrameworkElement element)
        {
            if (double.IsNaN(element.ActualHeight) || double.IsNaN(element.ActualWidth) || PresentationSource.FromVisual(element) == null)
            {
                return new Point();
            }
            Point elementPoint = element.PointToScreen(new Point(0, 0));
            return new Point(elementPoint.X + element.ActualWidth / 2, elementPoint.Y + element.ActualHeight / 2);
        }

        public static System.IntPtr getHRegion(this FrameworkElement child, int radius)
        {
            return getHRegion(child, 0, radius);
        }

        public static System.IntPtr getHRegion(this FrameworkElement child, int leftMargin, int radius)
        {
            Rect rect = child.getElementRect();
            PresentationSource source = PresentationSource.FromVisual(child);
            // Both factors stay 1 without a source; otherwise they come from the device transform,
            // e.g. 1.5 at 144 DPI, so a left of 10 with leftMargin 4 becomes (10 - 4) * 1.5 = 9.
            double dpiFactorX = 1, dpiFactorY = 1;
            if (source != null)
            {
                var m = source.CompositionTarget.TransformToDevice;
                dpiFactorX = m.M11;
                dpiFactorY = m.M22;
            }
            // The int casts truncate, only the left edge is widened, and radius is not DPI-scaled.
            // The handle is returned to the caller and is not released here.
            System.IntPtr hrgn = WinAPI.CreateRoundRectRgn(
                (int)(dpiFactorX * (rect.Left - leftMargin)),
                (int)(dpiFactorY * (rect.Top)),
                (int)(dpiFactorX * (rect.Right)),
                (int)(dpiFactorY * (rect.Bottom)),
                radius, radius);
            return hrgn;
        }

        public static System.IntPtr getHRegion(this FrameworkElement child, int leftMargin, int topMargin, int rightMargin, int bottomMargin, int radius)
        {
            Rect rect = child.getElementRect();
            PresentationSource source = PresentationSource.FromVisual(child);
            double dpiFactorX = 1, dpiFactorY = 1;
            if (source != null)
            {
                var m = source.CompositionTarget.TransformToDevice;
                dpiFactorX = m.M11;
                dpiFactorY = m.M22;
            }
            // Left and top margins move those edges out by subtraction, right and bottom margins
            // by addition, before the same DPI scaling.
            System.IntPtr hrgn = WinAPI.CreateRoundRectRgn(
                (int)(dpiFactorX * (rect.Left - leftMargin)),
                (int)(dpiFactorY * (rect.Top - topMargin)),
                (int)(dpiFactorX * (rect.Right + rightMargin)),
                (int)(dpiFactorY * (rect.Bottom + bottomMargin)),
                radius, radius);
            return hrgn;
        }


        /// <summary>
        /// Checks the element itself first, then each ancestor in turn. The type must be exactly T,
        /// so subclasses of T do not match; null when none is found.
        /// </summary>
        public static T GetVisualParent<T>(this FrameworkElement child) where T : Visual {
            Visual referenceVisual = child;
            while (referenceVisual != null) {
                if (referenceVisual.GetType() == typeof(T)) {
                    break;
                }
                referenceVisual = VisualTreeHelper.GetParent(referenceVisual) as Visual;
            }
            return referenceVisual as T;
        }

        /// <summary>
        /// Searches depth-first in child order, so each non-matching child's subtree is searched
        /// before its next sibling. The first visual of exactly type T wins; null when nothing
        /// matches.
        /// </summary>
        public static T GetVisualChild<T>(this Visual referenceVisual) where T : Visual
        {
            Visual child = null;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(referenceVisual); i++)
            {
                child = VisualTreeHelper.GetChild(referenceVisual, i) as Visual;
                if (child != null && child.GetType() == typeof(T))
                {
                    break;
                }
                else if (child != null)
                {
                    child = GetVisualChild<T>(child);
                    if (child != null && child.GetType() == typeof(T))
                    {
                        break;
                    }
                }
            }
            return child as T;
        }

        /// <summary>
        /// 用于初始化Window，使显示Window时在屏幕上不可见。
        /// </summary>
        /// <param name="window"></param>
        public static void ShowInvisible(this Window window)
        {
            //初始化状态
            System.Drawing.Rectangle screen = SystemInformation.VirtualScreen;
            // Temporary 1x1 owner placed one pixel past the bottom-right corner of the virtual
            // screen, which spans all monitors.
            Window owner = new Window();
            owner.WindowStartupLocation = WindowStartupLocation.Manual;
            owner.Left = screen.Right + 1;
            owner.Top = screen.Bottom + 1;
            owner.Width = 1;
            owner.Height = 1;
            owner.Show();

            window.Owner = owner;
            // Show then Hide runs the window's first show. The window is detached before
            // owner.Close because closing an owner also closes its owned windows.
            window.Show();
            window.Hide();
            window.Owner = null;
            owner.Close();
        }

        /// <summary>
        /// 用于初始化Window，使显示Window时在屏幕上不可见。
        /// </summary>
        /// <param name="form"></param>
        public static void ShowInvisible(this System.Windows.Forms.Form form)
        {
            //初始化状态
            System.Drawing.Rectangle screen = SystemInformation.VirtualScreen;
            System.Windows.Forms.Form owner = new System.Windows.Forms.Form();
            owner.Left = screen.Right + 1;
            owner.Top = screen.Bottom + 1;
            owner.Width = 1;
            owner.Height = 1;
            owner.ShowInTaskbar = false;
            // Must be set before Show, or Windows Forms ignores the Left and Top given above.
            owner.StartPosition = FormStartPosition.Manual;
            owner.Show();

            form.Owner = owner;
            form.Show();
            form.Hide();
            form.Owner = null;
            owner.Close();
        }

        public static VirtualizingStackPanel getVirtualizingStackPanel(this System.Windows.Controls.ListBox listBox)
        {
            // Reads ItemsControl's non-public _itemsHost field by reflection; the cast throws if
            // the list's items panel is another type.
            return (VirtualizingStackPanel)typeof(ItemsControl).InvokeMember("_itemsHost", BindingFlags.Instance | BindingFlags.GetField | BindingFlags.NonPublic, null, listBox, null);
        }

        /// <summary>
        /// Null is ignored. On the window's thread it closes directly; otherwise it blocks on a
        /// synchronous Invoke. Exceptions are caught and only their stack trace is logged.
        /// </summary>
        public static void SafelyCloseWindow(this Window window)
        {
            if (window == null)
            {
                return;
            }
            try
            {
                if (window.Dispatcher.CheckAccess())
                {
                    window.Close();
                }
                else
                {
                    window.Dispatcher.Invoke(DispatcherPriority.Normal, (DispatcherOperationCallback)delegate
                    {
                        // Shutdown of the window's dispatcher is requested before the close, from
                        // that dispatcher's own thread.
                        window.Dispatcher.InvokeShutdown();
                        window.Close();
                        return null;
                    });
                }
            }
            catch (System.Exception e)
            {
                logger.threadDebug(e.StackTrace);
            }
        }

        public static void SafelyCloseWindow(this Form form)
        {
            if (form == null)
            {
                return;
            }
            // Unlike the WPF overload, no exceptions are caught here; from another thread the
            // close runs through a synchronous Invoke on the form's thread.
            if (!form.InvokeRequired)
            {
                form.Close();
                return;
            }
            System.Action closeForm = form.Close;
            form.Invoke(closeForm);
        }
    }
}

/*
 * A toggle button whose icon, arrow icon and background images for several states are stored as
 * attached Uri properties that templates and styles can read. All of them are registered with
 * ToggleButton as owner type, and each static Get/Set pair reads and writes one of them on any
 * DependencyObject. Menu is an alias of ContextMenu, so opening, closing and hover checks all act
 * on that one menu.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Shared.Templates.Control
{
    /// <summary>
    /// SplitButton.
    /// Toggle button whose icons and backgrounds for each state are set through attached properties.
    /// </summary>
    public class SplitButton : ToggleButton
    {
        /// <summary>
        /// Dependency properties for button properties
        /// </summary>
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.RegisterAttached("Icon", typeof(Uri), typeof(ToggleButton));

        /// <summary>
        /// Registered like IconProperty with no metadata, so the default is null and there is no
        /// change callback; changing a value does nothing by itself unless a template or style
        /// reads it.
        /// </summary>
        public static readonly DependencyProperty HoverIconProperty =
            DependencyProperty.RegisterAttached("HoverIcon", typeof(Uri), typeof(ToggleButton));

        public static readonly DependencyProperty HitIconProperty =
            DependencyProperty.RegisterAttached("HitIcon", typeof(Uri), typeof(ToggleButton));

        /// <summary>
        /// The plain icon has a full checked set (normal, hover, hit); the arrow icons have no
        /// checked variants at all.
        /// </summary>
        public static readonly DependencyProperty CheckedIconProperty =
            DependencyProperty.RegisterAttached("CheckedIcon", typeof(Uri), typeof(ToggleButton));

        public static readonly DependencyProperty CheckedHoverIconProperty =
            DependencyProperty.RegisterAttached("CheckedHoverIcon", typeof(Uri), typeof(ToggleButton));

        public static readonly DependencyProperty CheckedHitIconProperty =
            DependencyProperty.RegisterAttached("CheckedHitIcon", typeof(Uri), typeof(ToggleButton));

        public static readonly DependencyProperty ArrowIconProperty =
            DependencyProperty.RegisterAttached("ArrowIcon", typeof(Uri), typeof(ToggleButton));

        public static readonly DependencyProperty HoverArrowIconProperty =
            DependencyProperty.RegisterAttached("HoverArrowIcon", typeof(Uri), typeof(ToggleButton));

        public static readonly DependencyProperty HitArrowIconProperty =
            DependencyProperty.RegisterAttached("HitArrowIcon", typeof(Uri), typeof(ToggleButton));

        /// <summary>
        /// The backgrounds are Uri values, i.e. image sources, not Brush objects; there are four of
        /// them, with Checked but no checked hover or checked hit variant.
        /// </summary>
        public static readonly DependencyProperty ButtonBackgroungProperty =
            DependencyProperty.RegisterAttached("ButtonBackgroung", typeof(Uri), typeof(ToggleButton));

        public static readonly DependencyProperty HoverButtonBackgroungProperty =
            DependencyProperty.RegisterAttached("HoverButtonBackgroung", typeof(Uri), typeof(ToggleButton));

        public static readonly DependencyProperty HitButtonBackgroungProperty =
            DependencyProperty.RegisterAttached("HitButtonBackgroung", typeof(Uri), typeof(ToggleButton));

        public static readonly DependencyProperty CheckedButtonBackgroungProperty =
            DependencyProperty.RegisterAttached("CheckedButtonBackgroung", typeof(Uri), typeof(ToggleButton));

        //Attached properties
        public static Uri GetIcon(DependencyObject obj)
        {
            // Because the owner type is ToggleButton, not SplitButton, these accessors work on any
            // DependencyObject, including a plain ToggleButton. An unset value comes back as null.
            return (Uri)obj.GetValue(IconProperty);
        }
        public static void SetIcon(DependencyObject obj, Uri value)
        {
            // Goes through the dependency property system, so a local value set here overrides
            // style or template setters for the same property on that object.
            obj.SetValue(IconProperty, value);
        }

        //Hover Icon
        public static Uri GetHoverIcon(DependencyObject obj)
        {
            return (Uri)obj.GetValue(HoverIconProperty);
        }
        public static void SetHoverIcon(DependencyObject obj, Uri value)
        {
            obj.SetValue(HoverIconProperty, value);
        }

        //Hit Icon
        public static Uri GetHitIcon(DependencyObject obj)
        {
            // Like all the getters, this throws NullReferenceException when obj is null, since it
            // calls GetValue on it directly.
            return (Uri)obj.GetValue(HitIconProperty);
        }
        public static void SetHitIcon(DependencyObject obj, Uri value)
        {
            obj.SetValue(HitIconProperty, value);
        }

        //Checked Icon
        public static Uri GetCheckedIcon(DependencyObject obj)
        {
            return (Uri)obj.GetValue(CheckedIconProperty);
        }
        public static void SetCheckedIcon(DependencyObject obj, Uri value)
        {
            obj.SetValue(CheckedIconProperty, value);
        }

        //Checked Hover Icon
        public static Uri GetCheckedHoverIcon(DependencyObject obj)
        {
            return (Uri)obj.GetValue(CheckedHoverIconProperty);
        }
        public static void SetCheckedHoverIcon(DependencyObject obj, Uri value)
        {
            obj.SetValue(CheckedHoverIconProperty, value);
        }

        //Checked Hit Icon
        public static Uri GetCheckedHitIcon(DependencyObject obj)
        {
            return (Uri)obj.GetValue(CheckedHitIconProperty);
        }
        public static void SetCheckedHitIcon(DependencyObject obj, Uri value)
        {
            obj.SetValue(CheckedHitIconProperty, value);
        }

        //Arrow Icon
        public static Uri GetArrowIcon(DependencyObject obj)
        {
            // The arrow set has only three states, so a template needing an arrow for the checked
            // state must reuse one of these.
            return (Uri)obj.GetValue(ArrowIconProperty);
        }
        public static void SetArrowIcon(DependencyObject obj, Uri value)
        {
            obj.SetValue(ArrowIconProperty, value);
        }

        //Hover Arrow Icon
        public static Uri GetHoverArrowIcon(DependencyObject obj)
        {
            return (Uri)obj.GetValue(HoverArrowIconProperty);
        }
        public static void SetHoverArrowIcon(DependencyObject obj, Uri value)
        {
            obj.SetValue(HoverArrowIconProperty, value);
        }

        //Hit Arrow Icon
        public static Uri GetHitArrowIcon(DependencyObject obj)
        {
            return (Uri)obj.GetValue(HitArrowIconProperty);
        }
        public static void SetHitArrowIcon(DependencyObject obj, Uri value)
        {
            obj.SetValue(HitArrowIconProperty, value);
        }

        //Button Background
        public static Uri GetButtonBackgroung(DependencyObject obj)
        {
            // The property and method names are used exactly as registered; XAML and bindings must
            // spell them the same way to match.
            return (Uri)obj.GetValue(ButtonBackgroungProperty);
        }
        public static void SetButtonBackgroung(DependencyObject obj, Uri value)
        {
            obj.SetValue(ButtonBackgroungProperty, value);
        }

        //Hover Button Background
        public static Uri GetHoverButtonBackgroung(DependencyObject obj)
        {
            return (Uri)obj.GetValue(HoverButtonBackgroungProperty);
        }
        public static void SetHoverButtonBackgroung(DependencyObject obj, Uri value)
        {
            obj.SetValue(HoverButtonBackgroungProperty, value);
        }

        //Hit Button Background
        public static Uri GetHitButtonBackgroung(DependencyObject obj)
        {
            return (Uri)obj.GetValue(HitButtonBackgroungProperty);
        }
        public static void SetHitButtonBackgroung(DependencyObject obj, Uri value)
        {
            obj.SetValue(HitButtonBackgroungProperty, value);
        }

        //Checked Button Background
        public static Uri GetCheckedButtonBackgroung(DependencyObject obj)
        {
            // No checked hover or checked hit background exists, so a checked button can only show
            // this one background for all pointer states.
            return (Uri)obj.GetValue(CheckedButtonBackgroungProperty);
        }
        public static void SetCheckedButtonBackgroung(DependencyObject obj, Uri value)
        {
            obj.SetValue(CheckedButtonBackgroungProperty, value);
        }

        /// <summary>
        /// Drop-down menu of the button (opened from the button as its context menu).
        /// </summary>
        public System.Windows.Controls.ContextMenu Menu
        {
            // No separate popup is kept: getting or setting Menu reads or replaces the button's
            // ContextMenu, so anything assigning ContextMenu directly changes Menu too.
            get { return ContextMenu; }
            set { ContextMenu = value; }
        }

        /// <summary>
        /// Is the mouse over the open drop-down menu?
        /// </summary>
        public bool IsMouseOverPopup
        {
            // True only when a menu exists, is open and has the pointer over it; a closed menu
            // always gives false wherever the pointer is.
            get { return ContextMenu != null && ContextMenu.IsOpen && ContextMenu.IsMouseOver; }
        }

        /// <summary>
        /// Closes the drop-down menu.
        /// </summary>
        public void ClosePopup()
        {
            // Does nothing when no menu is set; setting IsOpen to false on a menu that is already
            // closed leaves it closed.
            if (ContextMenu != null)
            {
                ContextMenu.IsOpen = false;
            }
        }
        
    }
}

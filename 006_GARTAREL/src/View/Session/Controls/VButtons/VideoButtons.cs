/*
 * Code-behind for the in-call control bar. The constructor has the FECC and keypad popups placed
 * centred above their targets by TopCenterPopupPlacementCallback. Loaded attaches the video layout
 * menu, and attaches the call hold menu to HoldMenu or HangUpMenu depending on EnableSessionHold.
 * The FECC, volume and keypad popups open on mouse enter, and close on mouse leave only when the
 * pointer is over neither the button nor its popup. IsUserActive reports whether the pointer is
 * over the bar or any of its popups.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using GARTAREL.View.Common;
using Shared.Logger;
using Shared.Templates.Control;
using Shared.View.ViewModel.Session;

namespace GARTAREL.View.Session.Controls.VButtons
{
    /// <summary>
    /// Interaction logic for VideoButtons.xaml
    /// </summary>
    public partial class VideoButtons : UserControl, IVideoButtons
    {
        public VideoButtons()
        {
            InitializeComponent();

            // Both popups share one custom placement rule instead of a fixed PlacementMode.
            feccMenu.Placement = PlacementMode.Custom;
            feccMenu.CustomPopupPlacementCallback = TopCenterPopupPlacementCallback;
            KeypadPopup.Placement = PlacementMode.Custom;
            KeypadPopup.CustomPopupPlacementCallback = TopCenterPopupPlacementCallback;

            Loaded += OnVideoButtonsLoaded;
        }

        private void OnVideoButtonsLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // The menus receive the control's DataContext explicitly at Loaded so their bindings
            // resolve against the same session data; a DataContext assigned later is not pushed to
            // them.
            VideoMenu.Menu = VideoLayoutMenu;
            VideoMenu.Menu.DataContext = DataContext;

            // Only one of the two buttons receives CallHoldMenu; the other keeps whatever menu it
            // already had.
            var selectedMenu = Controller.GARTARELApplicationProperties.EnableSessionHold ? HoldMenu : HangUpMenu;
            selectedMenu.Menu = CallHoldMenu;
            selectedMenu.Menu.DataContext = DataContext;
        }

        #region Misc

        /// <summary>
        /// Makes non-toggle buttons behave as momentary buttons: a CheckBox whose IsToggleButtonVB
        /// value is false is unchecked right after its click, while toggle-style ones keep their
        /// state. Senders that are not CheckBoxes are ignored.
        /// </summary>
        private void VideoButtonOnClick(object sender)
        {
            var button = sender as CheckBox;
            if (button == null)
                return;
            if (!(bool)button.GetValue(VideoButton.IsToggleButtonVBProperty))
            {
                // Relies on IsChecked being non-null, as it is for a two-state CheckBox.
                if (button.IsChecked.Value)
                    button.IsChecked = false;
            }
        }


        /// <summary>
        /// Closes only the three menu-button popups; the FECC, volume and keypad popups are left to
        /// their own mouse-leave handlers.
        /// </summary>
        private void ClosePopups(object sender, RoutedEventArgs e)
        {
            VideoMenu.ClosePopup();
            HoldMenu.ClosePopup();
            HangUpMenu.ClosePopup();
        }

        #endregion Misc

        private void VideoMenu_Click(object sender, RoutedEventArgs e)
        {
            // EnablePIP runs only when the DataContext is a SessionViewModel and the command
            // reports IsEnabled.
            var dataContext = DataContext as SessionViewModel;
            if (dataContext != null && dataContext.EnablePIP.IsEnabled)
                dataContext.EnablePIP.Execute(null);
        }

        private void Sharing_Click(object sender, RoutedEventArgs e)
        {
            VideoButtonOnClick(sender);
        }

        private void InviteDirectoryUser_OnClick(object sender, RoutedEventArgs e)
        {
            // The session window is matched by reference equality of its DataContext with this
            // control's; if none matches, the click does nothing.
            var window = Application.Current.Windows.OfType<SessionWindow>().FirstOrDefault(w => w.DataContext == DataContext);
            if (window != null)
                window.OnInviteDirectory();
        }

        #region Settings

        private void Settings_OnClick(object sender, RoutedEventArgs e)
        {
            VideoButtonOnClick(sender);
        }

        #endregion

        #region FECC

        private void FECC_OnOpened(object sender, EventArgs e)
        {
            // An Opened event that arrives before the control is loaded is ignored, so focus is
            // not moved.
            if (!IsLoaded)
                return;

            feccPanel.Focus();
        }

        /// <summary>
        /// Opening also checks the FECC button, so it shows as active while the popup is up.
        /// </summary>
        private void FECC_OnMouseEnter(object sender, MouseEventArgs e)
        {
            if (!feccMenu.IsOpen)
            {
                feccMenu.PlacementTarget = FECC;
                feccMenu.IsOpen = true;
                FECC.IsChecked = true;
            }
        }

        private void FECC_OnMouseLeave(object sender, MouseEventArgs e)
        {
            // Moving from the button into the popup, or back, keeps it open; it closes, and
            // unchecks the button, only once the pointer is over neither.
            if (!feccMenu.IsMouseOver && !FECC.IsMouseOver)
            {
                feccMenu.IsOpen = false;
                FECC.IsChecked = false;
            }
        }

        #endregion


        /// <summary>
        /// Both entries hold the same point and differ only in primary axis. The x value, (target
        /// width − popup width)/2 + offset.X, centres the popup over the target. The y value,
        /// −popup height + offset.Y, puts the popup's bottom edge on the target's top edge. For
        /// example, a 200-wide target with an 80×50 popup and zero offset gives (60, −50).
        /// </summary>
        public CustomPopupPlacement[] TopCenterPopupPlacementCallback(Size popupSize, Size targetSize, Point offset)
        {
            var horizontal = new CustomPopupPlacement(new Point((targetSize.Width - popupSize.Width) / 2 + offset.X, -popupSize.Height + offset.Y), PopupPrimaryAxis.Vertical);
            var vertical = new CustomPopupPlacement(new Point((targetSize.Width - popupSize.Width) / 2 + offset.X, -popupSize.Height + offset.Y), PopupPrimaryAxis.Horizontal);
            CustomPopupPlacement[] ttplaces = { horizontal, vertical };
            return ttplaces;
        }

        private void Volume_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!volumeMenu.IsOpen)
            {
                volumeMenu.PlacementTarget = Volume;
                // Volume uses the built-in Top placement rather than the custom callback, and sets
                // it again on every open.
                volumeMenu.Placement = PlacementMode.Top;
                volumeMenu.IsOpen = true;
            }
        }

        private void Volume_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!volumeMenu.IsMouseOver && !Volume.IsMouseOver)
            {
                volumeMenu.IsOpen = false;
            }
        }

        private void VolumeMenu_OnOpened(object sender, EventArgs e)
        {
            
        }

        private void Keypad_OnOpened(object sender, EventArgs e)
        {
            if (!IsLoaded)
                return;
            // The panel is made focusable first, since Focus does nothing on an element that
            // cannot take focus.
            KeypadPanel.Focusable = true;
            KeypadPanel.Focus();
        }

        private void Keypad_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!KeypadPopup.IsOpen)
            {
                KeypadPopup.PlacementTarget = Keypad;
                KeypadPopup.IsOpen = true;
            }
        }

        private void Keypad_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!KeypadPopup.IsMouseOver && !Keypad.IsMouseOver)
            {
                KeypadPopup.IsOpen = false;
            }
        }

        public bool IsUserActive
        {
            get
            {
                // Popups are checked separately because their content sits outside this control's
                // visual tree, so the control's own IsMouseOver does not cover them.
                return IsMouseOver || VideoMenu.IsMouseOverPopup || HoldMenu.IsMouseOverPopup ||
                       HangUpMenu.IsMouseOverPopup || KeypadPopup.IsMouseOver || feccMenu.IsMouseOver ||
                       volumeMenu.IsMouseOver;
            }
        }

    }
}

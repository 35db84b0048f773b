/*
 * A WPF call-control toolbar that turns clicks on its buttons into plain EventHandler
 * notifications, most raised with this control as sender. Network health and help pass the clicked
 * element instead. The FECC, volume and keypad popups open when the mouse enters their button and
 * close on leave only when the pointer is over neither the button nor its popup. Press state from
 * the FECC panel and from this control's own preview mouse down/up is forwarded through
 * CustomAction as true/false. Once loaded, the button columns and the visible video menu are
 * chosen from the server-profile flag.
 */
using System;
using System.Windows.Controls.Primitives;
using Common;
using GARTAREL.View.Common;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GARTAREL.Controller;
using Shared.Extension;
using Shared.Events;

namespace GARTAREL.View.Session.Controls.VButtons
{
    public partial class VideoButtons : UserControl
    {
        /// <summary>
        /// Carries press state: true on preview mouse down, false on mouse up, plus whatever the
        /// FECC panel reports.
        /// </summary>
        public CustomEvent<bool> CustomAction = new CustomEvent<bool>();

        // GUI Button ATTR
        public event EventHandler OnFECC;
        public event EventHandler OnFECCOpened;
        public event EventHandler OnFullScreen;
        public event EventHandler OnStartVideo;
        public event EventHandler OnPip;
        public event EventHandler OnMute;
        public event EventHandler OnSharing;
        public event EventHandler OnVolume;
        public event EventHandler OnHold;
        public event EventHandler OnPauseVideo;
        public event EventHandler OnHangUp;
        public event EventHandler OnKeypad;
        public event EventHandler OnTransfer;
        public event EventHandler OnSettings;
        public event EventHandler OnVolumeChange;
        public event EventHandler OnVolumeOpened;
        public event EventHandler OnInviteContactUser;
        public event EventHandler OnNetworkHealth;
        public event EventHandler OnHelp;

        public VideoButtons()
        {
            InitializeComponent();
            // The FECC panel's press notifications are relayed through this control's
            // CustomAction, so listeners need only one subscription.
            feccPanel.CustomAction.EventHandler += OnClickChanged;
            //popup
            feccMenu.Placement = PlacementMode.Custom;
            // FECC and keypad popups share one callback that centres them above their target; the
            // volume popup uses PlacementMode.Top, set when it opens.
            feccMenu.CustomPopupPlacementCallback = TopCenterPopupPlacementCallback;
            KeypadPopup.Placement = PlacementMode.Custom;
            KeypadPopup.CustomPopupPlacementCallback = TopCenterPopupPlacementCallback;

            Loaded += OnVideoButtonsLoaded;
        }

        void OnVideoButtonsLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            UpdateButtonsLayout();
        }

        private void UpdateButtonsLayout()
        {
            // With the profile flag set, Volume and Keypad swap columns (Volume in 3 and Keypad in
            // 5 become 5 and 3), Mute swaps with InviteContactUser, and VideoMenu is hidden;
            // without it only PauseVideoMenu is hidden, so just one of the two video menus
            // remains.
            if (GARTARELApplicationProperties.IsLyncServerProfile)
            {
                int volumeButtonColIndex = Grid.GetColumn(Volume);
                int keypadButtonColIndex = Grid.GetColumn(Keypad);
                Grid.SetColumn(Volume, keypadButtonColIndex);
                Grid.SetColumn(Keypad, volumeButtonColIndex);

                int muteButtonColIndex = Grid.GetColumn(Mute);
                int inviteButtonColIndex = Grid.GetColumn(InviteContactUser);
                Grid.SetColumn(Mute, inviteButtonColIndex);
                // InviteUser is placed in the same column InviteContactUser receives on the next
                // line.
                Grid.SetColumn(InviteUser, muteButtonColIndex);
                Grid.SetColumn(InviteContactUser, muteButtonColIndex);
                VideoMenu.Visibility = Visibility.Collapsed;
                return;
            }

            PauseVideoMenu.Visibility = Visibility.Collapsed;
        }

        void OnClickChanged(bool isClicked)
        {
            CustomAction.fire(isClicked);
        }

        /// <summary>
        /// The setter clamps to 0..100 (-5 gives 0, 150 gives 100, 42 stays 42); the getter
        /// truncates the slider's double, so 42.9 reads as 42.
        /// </summary>
        public int VolumeValue
        {
            get { return (int)VolumeSlider.Value; }
            set
            {
                if (value < 0) { VolumeSlider.Value = 0; }
                else { VolumeSlider.Value = (value > 100) ? 100 : value; }
            }
        }

        public int StartVolumeValue
        {
            get { return (int)VolumeSlider.ValueBeforeDrag; }
        }

        /// <summary>
        /// Only CheckBox senders whose IsToggleButtonVB attached value is false are reset to
        /// unchecked after a click, making them act as momentary buttons; toggle-style buttons keep
        /// their state.
        /// </summary>
        private void VideoButtonOnClick(object sender)
        {
            var btnSender = sender as CheckBox;
            if (btnSender != null && !(bool) btnSender.GetValue(Shared.Templates.Control.VideoButton.IsToggleButtonVBProperty))
            {
                if (btnSender.IsChecked.Value) btnSender.IsChecked = false;
            }
        }
        
        //Events
        private void FullScreen_Click(object sender, RoutedEventArgs e)
        {
            if (OnFullScreen != null) OnFullScreen(this, EventArgs.Empty);
        }

        private void StartVideo_Click(object sender, RoutedEventArgs e)
        {
            if (OnStartVideo != null) OnStartVideo(this, EventArgs.Empty);
        }

        private void PauseVideo_Click(object sender, RoutedEventArgs e)
        {
            if (OnPauseVideo != null) OnPauseVideo(this, EventArgs.Empty);
        }

        private void Pip_Click(object sender, RoutedEventArgs e)
        {
            if (OnPip != null) OnPip(this, EventArgs.Empty);
        }

        private void Mute_Click(object sender, RoutedEventArgs e)
        {
            if (OnMute != null) OnMute(this, EventArgs.Empty);
        }

        private void Sharing_Click(object sender, RoutedEventArgs e)
        {
            // The check state is reset before handlers run, so they see the button already
            // unchecked.
            VideoButtonOnClick(sender);
            if (OnSharing != null) OnSharing(this, EventArgs.Empty);
        }

        private void Volume_Click(object sender, RoutedEventArgs e)
        {
            if (OnVolume != null) OnVolume(this, EventArgs.Empty);
        }

        private void Hold_Click(object sender, RoutedEventArgs e)
        {
            // HoldMenu's check is flipped before notifying, so OnHold handlers read the new state.
            HoldMenu.IsChecked = !HoldMenu.IsChecked;

            if (OnHold != null) OnHold(this, EventArgs.Empty);
        }

        private void HangUp_Click(object sender, RoutedEventArgs e)
        {
            if (OnHangUp != null) OnHangUp(this, EventArgs.Empty);
        }
        //Actions on Popup
        private void Keypad_OnClick(object sender, RoutedEventArgs e)
        {
            if (OnKeypad != null) OnKeypad(this, EventArgs.Empty);
        }

        

        private void Transfer_OnClick(object sender, RoutedEventArgs e)
        {
            if (OnTransfer != null) OnTransfer(this, EventArgs.Empty);
        }
        

        private void Settings_OnClick(object sender, RoutedEventArgs e)
        {
            VideoButtonOnClick(sender);
            if (OnSettings != null) OnSettings(this, EventArgs.Empty);
        }

        private void FECC_Click(object sender, RoutedEventArgs e)
        {
            // Handlers run first; FECC's checked state then mirrors whether the FECC popup is open
            // after they finish.
            if (OnFECC != null) OnFECC(this, EventArgs.Empty);
            FECC.IsChecked = feccMenu.IsOpen;
        }
        
        //FECC Popup
        private void FECC_OnOpened(object sender, EventArgs e)
        {
            // Opened events arriving before the control is loaded are ignored, as in the volume,
            // slider and keypad handlers.
            if(!IsLoaded) return;
            OnFECCOpened.fire();
            feccPanel.Focus();
        }

        private void FECC_OnMouseEnter(object sender, MouseEventArgs e)
        {
            if (!feccMenu.IsOpen)
            {
                // PlacementTarget is set on every open so the shared placement callback measures
                // against the FECC button.
                feccMenu.PlacementTarget = FECC;
                feccMenu.IsOpen = true;
                FECC.IsChecked = true;
            }
        }

        private void FECC_OnMouseLeave(object sender, MouseEventArgs e)
        {
            // Moving from the button onto the popup, or back, keeps it open; it closes only when
            // the pointer is over neither.
            if (!feccMenu.IsMouseOver && !FECC.IsMouseOver)
            {
                feccMenu.IsOpen = false;
                FECC.IsChecked = false;
            }
        }

        /// <summary>
        /// Returns the same point twice, differing only in primary axis, which WPF uses when it
        /// must reposition an off-screen popup. With a 40-wide target, a 100x60 popup and zero
        /// offset the point is (-30, -60): horizontally centred, bottom edge on the target's top.
        /// </summary>
        public CustomPopupPlacement[] TopCenterPopupPlacementCallback(Size popupSize, Size targetSize, Point offset)
        {
            CustomPopupPlacement[] ttplaces =
            {
                new CustomPopupPlacement(
                    new Point((targetSize.Width - popupSize.Width)/2 + offset.X, -popupSize.Height + offset.Y),
                    PopupPrimaryAxis.Vertical),
                new CustomPopupPlacement(
                    new Point((targetSize.Width - popupSize.Width)/2 + offset.X, -popupSize.Height + offset.Y),
                    PopupPrimaryAxis.Horizontal)
                    
                    
            };
            return ttplaces;
        }

        private void Button_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            OnClickChanged(true);
        }

        private void Button_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            OnClickChanged(false);
        }

        private void Volume_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!volumeMenu.IsOpen)
            {
                volumeMenu.PlacementTarget = Volume;
                // Unlike FECC and keypad, the volume popup is placed directly above its button,
                // not through the custom callback.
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

        /// <summary>
        /// The Volume button is kept checked exactly while the volume is 0, writing IsChecked only
        /// when it differs. OnVolumeChange then fires for every change after load, including those
        /// made through the VolumeValue setter.
        /// </summary>
        private void VolumeSlider_OnValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if(!IsLoaded) return;
            var isChecked = Volume.IsChecked.GetValueOrDefault(false);
            if (VolumeValue == 0)
            {
                if(!isChecked)Volume.IsChecked = true;
            }
            else if (isChecked)
            {
                Volume.IsChecked = false;
            }
            OnVolumeChange.fire();
        }

        private void VolumeMenu_OnOpened(object sender, EventArgs e)
        {
            if(!IsLoaded) return;
            OnVolumeOpened.fire();
        }

        private void Keypad_OnOpened(object sender, EventArgs e)
        {
            if (!IsLoaded) return;
            // Focusable is set first because Focus does nothing on a non-focusable element; this
            // sends keyboard input to the keypad.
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

        private void OnInviteContactUserClick(object sender, RoutedEventArgs e)
        {
            if (OnInviteContactUser != null) OnInviteContactUser(this, EventArgs.Empty);
        }

        private void NetworkHealth_OnClick(object sender, RoutedEventArgs e)
        {
            // Unlike most events here, the clicked element is passed as sender, as in
            // Help_OnClick.
            if (OnNetworkHealth != null) OnNetworkHealth(sender, EventArgs.Empty);
        }

        private void Help_OnClick(object sender, RoutedEventArgs e)
        {
            if (OnHelp != null) OnHelp(sender, EventArgs.Empty);
        }
    }
}

/*
 * Shows live network statistics for one call session in a grid of audio, video, data and total
 * columns. It also shows sent, received and presentation values for frame rate, resolution,
 * constraints and codecs. The constructor subscribes to the session's info and status events, and
 * each event refreshes the grid through UpdateView, which only acts once the window is loaded and
 * visible. Closing is turned into hiding, so the window is reused until ForceClose detaches that
 * handler. Cell styles are read from resources on Loaded into static fields that the static
 * formatting helpers use, and a save button writes the statistics to a text file through the
 * engine service.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Interop;
using System.ComponentModel;
using System.Windows.Controls;
using System.Drawing;
using Shared.Model.Session2;
using Shared.Model.Common;
using Shared.Model;
using Shared.Utils;
using Shared.Logger;
using GARTAREL.Controller.Manager;
using GARTAREL.Controller;
using GARTAREL.Extension;
using GARTAREL.View.Management.Environment;

namespace GARTAREL.View.Session.Controls.NetworkHealth
{
    public partial class NetworkHealthWindow : Window
    {
        /// <summary>
        /// Shared by all instances and set on each Loaded; toColoredPercent reads them, so it must
        /// not run before a window has loaded.
        /// </summary>
        private static Style _Normal;
        private static Style _Critical;

        /// <summary>
        /// Codec-name prefix; any audio codec string that starts with it counts as G.722.1 Annex C.
        /// </summary>
        private string G7221C = "G.722.1C";

        /// <summary>
        /// Session whose events drive updates; when it is null no events are hooked and the grid
        /// shows zeros.
        /// </summary>
        private Shared.Model.Session _Session;

        public NetworkHealthWindow(Shared.Model.Session session)
            :base()
        {
            InitializeComponent();
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            _Session = session;
            // Subscribed here and released on Unloaded; events that arrive before the window is
            // loaded are ignored by the guard at the top of UpdateView.
            AddEvents(_Session);
            Loaded += NetworkHealth_Loaded;
            Unloaded += NetworkHealth_Unloaded;
            Closing += NetworkHealth_Closing;
        }

        private void NetworkHealth_Loaded(object sender, RoutedEventArgs e)
        {
            _Normal = FindResource("GridValue") as Style;
            _Critical = FindResource("GridValueCritical") as Style;

            // The legend star starts hidden; UpdateView shows it only when a G.722.1C codec is in
            // use.
            StarG7221C.Visibility = Visibility.Hidden;

            // Without data sharing, both data columns are collapsed to zero width instead of
            // removed, so UpdateView can still fill their cells.
            if (!GARTARELApplicationProperties.IsDataSharingEnable)
            {
                ColumnData.Width = new GridLength(0);
                ColumnData2.Width = new GridLength(0);
            }

            // First fill after loading, since earlier session events were skipped while IsLoaded
            // was false.
            UpdateView();

            // Set here because the native window handle used for WM_SETICON is available once the
            // window has loaded.
            SetIcon();
        }

        public void ForceClose()
        {
            // Detaching the hiding handler first lets Close actually close the window instead of
            // being cancelled and hidden.
            this.Closing -= this.NetworkHealth_Closing;
            this.Close();
        }

        private void SetIcon()
        {
            // Only when an AppIcon setting exists: its value is taken as a path under the
            // application base directory, with forward slashes turned into backslashes, e.g.
            // images/app.ico becomes images\app.ico.
            if (System.Configuration.ConfigurationSettings.AppSettings["AppIcon"] != null)
            {
                WindowInteropHelper wih = new WindowInteropHelper(this);
                try
                {
                    Icon icon = new Icon(AppDomain.CurrentDomain.BaseDirectory + @"\" + System.Configuration.ConfigurationSettings.AppSettings["AppIcon"].Replace(@"/", @"\"));
                    // Sets the big icon through the Win32 message; any error from loading the file
                    // or sending is swallowed, leaving the current icon in place.
                    WinAPI.SendMessage(wih.Handle, (int)WinAPI.WM.SETICON, WinAPI.ICON_BIG, icon.Handle);
                }
                catch
                {

                }
            }
        }

        private void NetworkHealth_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling the close keeps the window and its session subscriptions alive, so
            // ShowNetworkHealthWindow can bring it back.
            this.Hide();
            e.Cancel = true;
        }

        private void NetworkHealth_Unloaded(object sender, RoutedEventArgs e)
        {
            // Pairs with the subscription made in the constructor, so the session no longer holds
            // this window's handlers.
            RemoveEvents(_Session);
        }

        private void AddEvents(Shared.Model.Session session)
        {
            // A null session gets no handlers, and RemoveEvents makes the same check.
            if (session != null)
            {
                session.OnUpdatedInfo.EventHandler += Session_OnUpdatedInfo;
                session.OnStatusChanged.EventHandler += Session_OnStatusChanged;
            }
        }

        private void RemoveEvents(Shared.Model.Session session)
        {
            if (session != null)
            {
                session.OnUpdatedInfo.EventHandler -= Session_OnUpdatedInfo;
                session.OnStatusChanged.EventHandler -= Session_OnStatusChanged;
            }
        }

        private void Session_OnUpdatedInfo(Shared.Model.Session session)
        {
            // Both session events lead to a full refresh; UpdateView decides from the current
            // session status what to show.
            UpdateView();
        }

        private void Session_OnStatusChanged(Shared.Model.Session session, SessionStatus status)
        {
            UpdateView();
        }

        private bool HasG7221AnnexC(NetworkInfo info)
        {
            // True if either direction's audio codec starts with the G.722.1C prefix; both codec
            // strings must be non-null because StartsWith is called on them.
            return info.Sent.AudioCodec.StartsWith(G7221C) || info.Received.AudioCodec.StartsWith(G7221C);
        }

        private bool HasG7221AnnexC(string audioCodec)
        {
            return audioCodec.StartsWith(G7221C);
        }

        public void UpdateView()
        {
            // Skips the work while the window is not loaded or is hidden, so a hidden window does
            // not touch its controls.
            if (!IsLoaded || Visibility != Visibility.Visible) return;

            NetworkInfo view = _Session != null ? _Session.View.NetworkHealth : null;

            // Live values are shown only with a session view and a status other than Connecting or
            // Closed; otherwise the else branch resets every cell to zero or empty.
            if (view != null && _Session.State.Status != SessionStatus.Connecting && _Session.State.Status != SessionStatus.Closed)
            {
                // Row 1: Recieve Packet Loss
                toColoredPercent(ReceivePacketLossAudio, view.Audio.ReceivePacketLoss);
                toColoredPercent(ReceivePacketLossVideo, view.Video.ReceivePacketLoss);
                toColoredPercent(ReceivePacketLossData, view.Data.ReceivePacketLoss);
                toColoredPercent(ReceivePacketLossTotal, view.Total.ReceivePacketLoss);

                // Row 2: received packet lost
                ReceivePacketLostAudio.Text = toNumber(view.Audio.ReceivePacketsLost);
                ReceivePacketLostVideo.Text = toNumber(view.Video.ReceivePacketsLost);
                ReceivePacketLostData.Text = toNumber(view.Data.ReceivePacketsLost);
                ReceivePacketLostTotal.Text = toNumber(view.Total.ReceivePacketsLost);

                // Row 3: send packet loss
                toColoredPercent(SendPacketLossAudio, view.Audio.SendPacketLoss);
                toColoredPercent(SendPacketLossVideo, view.Video.SendPacketLoss);
                toColoredPercent(SendPacketLossData, view.Data.SendPacketLoss);
                toColoredPercent(SendPacketLossTotal, view.Total.SendPacketLoss);

                // Row 4: send packet loss
                SendPacketLostAudio.Text = toNumber(view.Audio.SendPacketsLost);
                SendPacketLostVideo.Text = toNumber(view.Video.SendPacketsLost);
                SendPacketLostData.Text = toNumber(view.Data.SendPacketsLost);
                SendPacketLostTotal.Text = toNumber(view.Total.SendPacketsLost);

                // Row 5: Late
                toColoredPercent(PacketLateAudio, view.Audio.PacketsLate);
                toColoredPercent(PacketLateVideo, view.Video.PacketsLate);
                toColoredPercent(PacketLateData, view.Data.PacketsLate);
                toColoredPercent(PacketLateTotal, view.Total.PacketsLate);

                // Row 6: Drop
                toColoredPercent(PacketDropAudio, view.Audio.PacketsDropped);
                toColoredPercent(PacketDropVideo, view.Video.PacketsDropped);
                toColoredPercent(PacketDropData, view.Data.PacketsDropped);
                toColoredPercent(PacketDropTotal, view.Total.PacketsDropped);

                // Row 7: Skipped
                toColoredPercent(FrameSkippedAudio, view.Audio.FramesSkipped);
                toColoredPercent(FrameSkippedVideo, view.Video.FramesSkipped);
                toColoredPercent(FrameSkippedData, view.Data.FramesSkipped);
                toColoredPercent(FrameSkippedTotal, view.Total.FramesSkipped);

                // Row 8: Jitter Buffer
                JitterBufferAudio.Text = toNumber(view.Audio.JitterBufferSize);
                JitterBufferVideo.Text = toNumber(view.Video.JitterBufferSize);
                // The jitter buffer row has no total cell, so only three columns are filled.
                JitterBufferData.Text = toNumber(view.Data.JitterBufferSize);

                // Row 9: Data Sent
                DataSentAudio.Text = toNumber(view.Audio.DataSendSpeed);
                DataSentVideo.Text = toNumber(view.Video.DataSendSpeed);
                DataSentData.Text = toNumber(view.Data.DataSendSpeed);
                DataSentTotal.Text = toNumber(view.Total.DataSendSpeed);

                // Row 1: Data Receive
                DataReceiveAudio.Text = toNumber(view.Audio.DataReceivedSpeed);
                DataReceiveVideo.Text = toNumber(view.Video.DataReceivedSpeed);
                DataReceiveData.Text = toNumber(view.Data.DataReceivedSpeed);
                DataReceiveTotal.Text = toNumber(view.Total.DataReceivedSpeed);

                // Row 12: FrameRate
                VideoFrameRateSend.Text = toDouble(view.Sent.VideoFrameRate);
                VideoFrameRateReceive.Text = toDouble(view.Received.VideoFrameRate);
                // The third column of the frame rate, resolution, constraint and video codec rows
                // holds the default presentation stream.
                VideoFrameRateData.Text = toDouble(view.DefaultPresentation.VideoFrameRate);

                // Row 13: Resoultion
                VideoResolutionSend.Text = view.Sent.VideoResolution;
                VideoResolutionReceive.Text = view.Received.VideoResolution;                
                VideoResolutionData.Text = view.DefaultPresentation.VideoResolution;

                // Row 14: Resolution constraint
                ResolutionConstraintSend.Text = view.Sent.ResolutionConstraint.getLocalizedMessage();
                ResolutionConstraintReceive.Text = view.Received.ResolutionConstraint.getLocalizedMessage();
                ResolutionConstraintData.Text = view.DefaultPresentation.ResolutionConstraint.getLocalizedMessage();

                // Row 15: Codes
                AudioCodecSend.Text = view.Sent.AudioCodec;
                AudioCodecReceive.Text = view.Received.AudioCodec;
                // No audio codec is shown in the presentation column, so it is blank in both
                // branches.
                AudioCodecData.Text = "";

                // The legend star shows when either direction uses G.722.1C, and each
                // per-direction star marks its own codec cell.
                StarG7221C.Visibility = HasG7221AnnexC(view) ? Visibility.Visible : Visibility.Hidden;
                AudioCodecSendStar.Visibility = HasG7221AnnexC(view.Sent.AudioCodec) ? Visibility.Visible : Visibility.Hidden;
                AudioCodecReceiveStar.Visibility = HasG7221AnnexC(view.Received.AudioCodec) ? Visibility.Visible : Visibility.Hidden;


                VideoCodecSend.Text = view.Sent.VideoCodec;
                VideoCodecReceive.Text = view.Received.VideoCodec;
                VideoCodecData.Text = view.DefaultPresentation.VideoCodec;
            }
            else
            {
                // Row 1: Recieve Packet Loss
                toColoredPercent(ReceivePacketLossAudio, 0);
                toColoredPercent(ReceivePacketLossVideo, 0);
                toColoredPercent(ReceivePacketLossData, 0);
                toColoredPercent(ReceivePacketLossTotal, 0);

                // Row 2: received packet lost
                ReceivePacketLostAudio.Text = toNumber(0);
                // A literal 0 resolves to the Int32 overload of toNumber, so all zeroed counters
                // go through the same formatter.
                ReceivePacketLostVideo.Text = toNumber(0);
                ReceivePacketLostData.Text = toNumber(0);
                ReceivePacketLostTotal.Text = toNumber(0);

                // Row 3: send packet loss
                toColoredPercent(SendPacketLossAudio, 0);
                toColoredPercent(SendPacketLossVideo, 0);
                toColoredPercent(SendPacketLossData, 0);
                toColoredPercent(SendPacketLossTotal, 0);

                // Row 4: send packet loss
                SendPacketLostAudio.Text = toNumber(0);
                SendPacketLostVideo.Text = toNumber(0);
                SendPacketLostData.Text = toNumber(0);
                SendPacketLostTotal.Text = toNumber(0);

                // Row 5: Late
                toColoredPercent(PacketLateAudio, 0);
                toColoredPercent(PacketLateVideo, 0);
                toColoredPercent(PacketLateData, 0);
                toColoredPercent(PacketLateTotal, 0);

                // Row 6: Drop
                toColoredPercent(PacketDropAudio, 0);
                toColoredPercent(PacketDropVideo, 0);
                toColoredPercent(PacketDropData, 0);
                toColoredPercent(PacketDropTotal, 0);

                // Row 7: Skipped
                toColoredPercent(FrameSkippedAudio, 0);
                toColoredPercent(FrameSkippedVideo, 0);
                toColoredPercent(FrameSkippedData, 0);
                toColoredPercent(FrameSkippedTotal, 0);

                // Row 8: Jitter Buffer
                JitterBufferAudio.Text = toNumber(0);
                JitterBufferVideo.Text = toNumber(0);
                JitterBufferData.Text = toNumber(0);

                // Row 9: Data Sent
                DataSentAudio.Text = toNumber(0);
                DataSentVideo.Text = toNumber(0);
                DataSentData.Text = toNumber(0);
                DataSentTotal.Text = toNumber(0);

                // Row 1: Data Receive
                DataReceiveAudio.Text = toNumber(0);
                DataReceiveVideo.Text = toNumber(0);
                DataReceiveData.Text = toNumber(0);
                DataReceiveTotal.Text = toNumber(0);

                // Row 12: FrameRate
                VideoFrameRateSend.Text = toDouble(0.0);
                VideoFrameRateReceive.Text = toDouble(0.0);
                VideoFrameRateData.Text = toDouble(0.0);

                // Row 13: Resoultion
                VideoResolutionSend.Text = "";
                VideoResolutionReceive.Text = "";
                VideoResolutionData.Text = "";

                // Row 14: Resolution constraint
                ResolutionConstraintSend.Text = "";
                ResolutionConstraintReceive.Text = "";
                ResolutionConstraintData.Text = "";

                // Row 15: Codes
                AudioCodecSend.Text = "";
                AudioCodecReceive.Text = "";
                AudioCodecData.Text = "";
                AudioCodecSendStar.Visibility = Visibility.Hidden;
                AudioCodecReceiveStar.Visibility = Visibility.Hidden;

                VideoCodecSend.Text = "";
                VideoCodecReceive.Text = "";
                VideoCodecData.Text = "";

                StarG7221C.Visibility = Visibility.Hidden;
            }

        }

        private void SaveClick(object sender, RoutedEventArgs e)
        {
            var dlg = new System.Windows.Forms.SaveFileDialog();

            dlg.Filter = "Text Files (*.text)|*.txt";
            // Default file name
            var now = DateTime.Now;
            // The default name is built from the current local time with unpadded parts joined by
            // hyphens, so 9:05:07 ends in -9-5-7.txt; two saves in the same second get the same
            // name.
            dlg.FileName = "call_statistics_" + now.Year + "-" + now.Month + "-" + now.Day + "-" + now.Hour + "-" + now.Minute + "-" + now.Second + ".txt";
            dlg.ValidateNames = true;
            // The dialog opens in the user's temp folder, and RestoreDirectory makes it put the
            // process's current directory back after it closes.
            dlg.InitialDirectory = Path.GetTempPath();
            dlg.RestoreDirectory = true;
            dlg.SupportMultiDottedExtensions = true;
            // Show save file dialog box
            System.Windows.Forms.DialogResult result = dlg.ShowDialog();

            // Process save file dialog box results 
            if (result != System.Windows.Forms.DialogResult.OK) return;

            // Save document 
            string filename = dlg.FileName;
            try
            {
                // The title text passed to the engine depends on whether data sharing is enabled.
                string callsttitle = GARTARELApplicationProperties.IsDataSharingEnable ? GARTAREL.Properties.BrandStrings.NetworkInfo_Statistic : GARTAREL.Properties.BrandStrings.NetworkInfo_Statistics_NoDataSharing;

                // Saving statistic file                
                ServiceFactory.getEngineService().SaveStatistics(filename, _Session, callsttitle);
            }
            catch (ControllerException ex)
            {
                // A controller error is shown by its own code; any other exception is logged and
                // reported as a file write error.
                WarningManager.ShowWarning(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                Logger.Error(this, ex);
                WarningManager.ShowWarning(ControllerErrorCode.FileWriteError);
            }
        }

        public void ShowNetworkHealthWindow()
        {
            // unhide
            if (this.Visibility != Visibility.Visible)
            {
                // Unhides a window previously hidden by Close or the close button; a minimized
                // window is restored, then brought to the front.
                Show();
            }

            // Make sure visible
            if (this.WindowState == WindowState.Minimized)
            {
                this.WindowState = WindowState.Normal;
            }

            Activate();
        }

        private void CloseClick(object sender, RoutedEventArgs e)
        {
            // Hides rather than closes, matching the Closing handler, so the session subscriptions
            // stay in place.
            Hide();
        }

        // Utils
        static private void toColoredPercent(TextBlock label, double val)
        {
            label.Text = toPercent(val);
            // Values above 0.02 get the critical style, e.g. 0.03 is flagged while 0.02 itself
            // stays normal; the text comes from NetworkInfo.p before the threshold check.
            bool v = val > 0.02;
            label.Style = v ? _Critical : _Normal;
        }

        static private String toPercent(double val)
        {
            return NetworkInfo.p(val);
        }

        /// <summary>
        /// The overloads pick NetworkInfo's formatter by type: n for Int32, ul for UInt64 and d for
        /// double.
        /// </summary>
        static private string toNumber(Int32 i) { return NetworkInfo.n(i); }
        static private string toNumber(UInt64 i) { return NetworkInfo.ul(i); }
        static private string toDouble(double i) { return NetworkInfo.d(i); }
    }
}

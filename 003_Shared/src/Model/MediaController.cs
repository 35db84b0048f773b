/*
 * Wraps an Endpoint's MediaControls object in a controller that exposes device lists, active and
 * preferred devices, volumes, ringtone playback, preview windows and video options. Endpoint
 * errors are logged and swallowed, and fallback values are returned instead. Endpoint device and
 * volume callbacks are raised again as CustomEvents. Device callbacks first go through
 * UpdatePrioritizedLists, which defers a check of the active video in, audio in and audio out
 * devices and fires OnActiveDeviceChanged for each one that differs from its cached value. A
 * prioritized-list refresh resets the preferred devices and toggles IsPrioritizedListsReady, on a
 * BackgroundWorker in remote mode. Each attached preview panel gets its own thread that applies
 * only the latest pushed visibility state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using MediaEngineLib;
using Shared.Logger;
using Shared.Model.Common;
using System.Windows;
using Shared.Extension;
using System.Windows.Forms;
using Shared.Events;
using System.Threading;

namespace Shared.Model
{
    public partial class MediaController
    {
        /// <summary>
        /// Values are given explicitly, so converting to or from int gives 0, 1 and 2 whatever
        /// order the members are listed in. getRenderingMode and getDVVideoRenderingMode map these
        /// to and from DVVideoRenderingMode.
        /// </summary>
        public enum RenderingMode
        {
            VMR7        = 0,
            VMR9        = 1,
            EVR         = 2,
        }

        private static readonly Logger.Logger logger = new Logger.Logger(typeof(MediaController));

        /// <summary>
        /// Captured once from endpoint.MediaControls in the constructor. Almost every property
        /// below reads or writes through it inside a try/catch.
        /// </summary>
        private readonly MediaControls	mediaControls;
        /// <summary>
        /// Kept so that RemoveEvents can unsubscribe the same handlers that AddEvents attached.
        /// </summary>
        private readonly Endpoint        meEndpoint;

        /// <summary>
        /// Serializes ringtone start and stop, ringtone file writes and test sound playback, so
        /// these calls never run on the endpoint at the same time.
        /// </summary>
        private readonly object ringLock = new object();

        /// <summary>
        /// Non-null only while a remote-mode refresh is running. RunWorkerCompleted sets it back to
        /// null, which lets the next SetPrioritizedListsSupporting call create a new worker.
        /// </summary>
        private BackgroundWorker PrioritizedListUpdater;

        /// <summary>
        /// The three volume events are fired directly from the endpoint's volume callbacks with the
        /// new value. Exceptions thrown by subscribers are swallowed.
        /// </summary>
        public CustomEvent<int> OnAudioInputVolumeChangedFromME    = new CustomEvent<int>();
        public CustomEvent<int> OnAudioOutputVolumeChangedFromME   = new CustomEvent<int>();
        public CustomEvent<int> OnRingingVolumeChangedFromME       = new CustomEvent<int>();
        /// <summary>
        /// Fired by UpdatePrioritizedLists after the active devices have been rechecked, not at the
        /// moment the endpoint callback arrives.
        /// </summary>
        public CustomEvent<MediaController> OnDeviceAvailabilityChanged = new CustomEvent<MediaController>();
        public CustomEvent<MediaController> OnDeviceSelectionChanged = new CustomEvent<MediaController>();
        public CustomEvent<MediaController> OnAspectRatioChanged    = new CustomEvent<MediaController>();
        public CustomEvent<MediaController, bool> OnSessionRingingChanged = new CustomEvent<MediaController, bool>();
        /// <summary>
        /// Fired by the CurrentVideoIn, CurrentAudioIn and CurrentAudioOut setters, only when the
        /// device actually changes. The DeviceItem may be null when the device is gone or
        /// unavailable.
        /// </summary>
        public CustomEvent<MediaController, DeviceItemType, DeviceItem> OnActiveDeviceChanged = new CustomEvent<MediaController, DeviceItemType, DeviceItem>();
        /// <summary>
        /// Fired with true at the end of each DoUpdatePrioritizedLists run.
        /// </summary>
        public CustomEvent<MediaController, bool> OnPrioritizedListStateChanged = new CustomEvent<MediaController, bool>();

        /// <summary>
        /// Set only by SetPrioritizedListsSupporting. UpdatePrioritizedLists logs it but does not
        /// branch on it.
        /// </summary>
        private bool IsPrioritizedListsSupported;

        public void SetPrioritizedListsSupporting(bool isSupported)
        {
            // A second call with true while an earlier run has not finished (supported already
            // true, ready still false) is ignored. With the lists already ready, the same call
            // triggers a new refresh. Passing false only clears the flag and starts nothing.
            logger.info("SetPrioritizedListsSupporting isSupported=" + isSupported);
            if (IsPrioritizedListsSupported
                && isSupported
                && !IsPrioritizedListsReady) {
                logger.info("SetPrioritizedListsSupporting exit because it already running");
                return;
            }
            IsPrioritizedListsSupported = isSupported;
            // In remote mode the refresh runs on a BackgroundWorker. If a worker already exists,
            // or the mode is not remote, the refresh runs synchronously on the calling thread.
            if (IsPrioritizedListsSupported) {
                //go background in remote mode
                if (ServiceFactory.isSupportedRemoteMode()
                    && PrioritizedListUpdater == null) {
                    PrioritizedListUpdater = new BackgroundWorker();
                    PrioritizedListUpdater.WorkerSupportsCancellation = true;
                    // Clearing the field when the worker finishes allows later calls to start a
                    // fresh worker.
                    PrioritizedListUpdater.RunWorkerCompleted += (a,b)=>{
                        PrioritizedListUpdater = null;
                    };
                    PrioritizedListUpdater.DoWork += (a,b)=>{ DoUpdatePrioritizedLists(); };
                    PrioritizedListUpdater.RunWorkerAsync();
                } else {
                    DoUpdatePrioritizedLists();
                }
            }
        }

        /// <summary>
        /// Indicates that all prioritized lists were received from endpoint since it can take a while
        /// </summary>
        public bool IsPrioritizedListsReady
        {
            // False from construction until the first refresh completes, and set back to false at
            // the start of every refresh. SetPrioritizedListsSupporting reads it to detect a run
            // that is still in progress.
            get;
            set;
        }

        /// <summary>
        /// Receives all prioritized lists from endpoint (it can take a while), then marks them as ready
        /// </summary>
        private void DoUpdatePrioritizedLists()
        {
            logger.info("DoUpdatePrioritizedLists starts.");
            // Marks the lists as not ready before the reset, so callers checking the flag mid-run
            // see false.
            IsPrioritizedListsReady = false;
            ResetOldPreferences();
            // Each Count reads a Preferred…List property, and each of those queries the endpoint
            // afresh. This logging therefore makes four endpoint calls.
            logger.debug("Prioritized devices: video in={0}, audio in={1}, audio out={2}, ringing={3}",
                PreferredVideoInList.Count, PreferredAudioInList.Count, PreferredAudioOutList.Count, PreferredListRingingDevices.Count);
            IsPrioritizedListsReady = true;
            // Subscribers always receive true here, because the flag was set on the line above.
            OnPrioritizedListStateChanged.fire(this, IsPrioritizedListsReady);
            logger.info("DoUpdatePrioritizedLists ends.");
        }

        private void ResetOldPreferences()
        {
            // Each assignment goes through SetPreferredDevice with a null DeviceItem. That passes
            // a null device to the endpoint for the video in, audio in, audio out and ringing
            // types, in that order.
            try
            {
                logger.info("ResetOldPreferences starts.");
                this.PreferredVideoIn = null;
                this.PreferredAudioIn = null;
                this.PreferredAudioOut = null;
                this.PreferredRingingDevice = null;
            }
            catch (Exception e)
            {
                logger.error(e);
            }
            logger.info("ResetOldPreferences ends.");
        }

        public MediaController(Endpoint endpoint)
        {
            // A null endpoint is rejected with ControllerException(InitializationError) before any
            // field is set or any event is subscribed.
            if (endpoint == null)
            {
                throw new ControllerException(ControllerErrorCode.InitializationError);
            }

            meEndpoint = endpoint;
            mediaControls = endpoint.MediaControls;
            // Lists start as not ready until a refresh started by SetPrioritizedListsSupporting
            // completes.
            IsPrioritizedListsReady = false;

            // Handlers are attached before the first update, so an endpoint change that arrives
            // right after construction is not missed.
            AddEvents();
            // Passing null only runs the deferred active-device check. No availability or
            // selection event is fired.
            UpdatePrioritizedLists(null);
        }

        ~MediaController()
        {
            // Asks a running background refresh to cancel when this object is finalized. If the
            // worker is idle or never started, nothing is done.
            if (PrioritizedListUpdater != null
                && PrioritizedListUpdater.IsBusy) {
                PrioritizedListUpdater.CancelAsync();
            }
        }

        private void AddEvents()
        {
            // Every handler added here has a matching removal in RemoveEvents. Keep the two lists
            // in step when adding callbacks.
            meEndpoint.OnDeviceAvailabilityChanged += meEndpoint_OnDeviceAvailabilityChanged;
            meEndpoint.OnDeviceSelectionChanged += meEndpoint_OnDeviceSelectionChanged;
            meEndpoint.OnAudioOutputVolumeChanged += meEndpoint_OnAudioOutputVolumeChanged;
            meEndpoint.OnRingingVolumeChanged += meEndpoint_OnRingingVolumeChanged;
            meEndpoint.OnAudioInputVolumeChanged += meEndpoint_OnAudioInputVolumeChanged;
        }

        internal void RemoveEvents()
        {
            meEndpoint.OnDeviceAvailabilityChanged -= meEndpoint_OnDeviceAvailabilityChanged;
            meEndpoint.OnDeviceSelectionChanged -= meEndpoint_OnDeviceSelectionChanged;
            meEndpoint.OnAudioOutputVolumeChanged -= meEndpoint_OnAudioOutputVolumeChanged;
            meEndpoint.OnRingingVolumeChanged -= meEndpoint_OnRingingVolumeChanged;
            meEndpoint.OnAudioInputVolumeChanged -= meEndpoint_OnAudioInputVolumeChanged;
        }

        private void meEndpoint_OnDeviceAvailabilityChanged()
        {
            // Forwards the matching CustomEvent, so listeners are notified only after the active
            // devices have been re-evaluated.
            UpdatePrioritizedLists( OnDeviceAvailabilityChanged);
        }

        private void meEndpoint_OnDeviceSelectionChanged()
        {
            UpdatePrioritizedLists( OnDeviceSelectionChanged);
        }

        private void meEndpoint_OnAudioOutputVolumeChanged(int newVal)
        {
            // The empty catch keeps an exception from a subscriber from propagating back into the
            // endpoint's callback. The same pattern is used for the ringing and input volume
            // handlers.
            logger.threadDebug("in meEndpoint_OnAudioOutputVolumeChanged() with newVal=" + newVal);
            try
            {
                OnAudioOutputVolumeChangedFromME.fire(newVal);
            }
            catch {}
        }

        private void meEndpoint_OnRingingVolumeChanged(int newVal)
        {
            logger.threadDebug("in meEndpoint_OnRingingVolumeChanged() with newVal=" + newVal);
            try
            {
                OnRingingVolumeChangedFromME.fire(newVal);
            }
            catch {}
        }

        private void meEndpoint_OnAudioInputVolumeChanged(int newVal)
        {
            logger.threadDebug("in meEndpoint_OnAudioInputVolumeChanged() with newVal="+newVal);
            try
            {
                OnAudioInputVolumeChangedFromME.fire(newVal);
            }
            catch {}
        }

        /// <summary>
        /// Only notified from UI thread
        /// </summary>
        private DeviceItem currentAudioIn;
        /// <summary>
        /// Cached last-known active audio input, compared with DeviceItem.IsEqual rather than by
        /// reference. GetActiveDevice builds a new DeviceItem on every call, so references would
        /// always differ.
        /// </summary>
        private DeviceItem CurrentAudioIn
        {
            get
            {
                return currentAudioIn;
            }
            set
            {
                //only call update from event thread
                if (!DeviceItem.IsEqual(value, currentAudioIn)) {
                    currentAudioIn = value;
                    OnActiveDeviceChanged.fire(this, DeviceItemType.AudioCapture, value);
                }
            }
        }

        /// <summary>
        /// Only notified from UI thread
        /// </summary>
        private DeviceItem currentAudioOut;
        /// <summary>
        /// Same caching and change detection as CurrentAudioIn, for the audio output. Changes are
        /// reported as DeviceItemType.AudioRender.
        /// </summary>
        private DeviceItem CurrentAudioOut
        {
            get
            {
                return currentAudioOut;
            }
            set
            {
                //only call update from event thread
                if (!DeviceItem.IsEqual(value, currentAudioOut)) {
                    currentAudioOut = value;
                    OnActiveDeviceChanged.fire(this, DeviceItemType.AudioRender, value);
                }
            }
        }

        /// <summary>
        /// Only notified from UI thread
        /// </summary>
        private DeviceItem currentVideoIn;
        /// <summary>
        /// Same caching and change detection as CurrentAudioIn, for video capture. Changes are
        /// reported as DeviceItemType.VideoCapture.
        /// </summary>
        private DeviceItem CurrentVideoIn
        {
            get
            {
                return currentVideoIn;
            }
            set
            {
                //only call update from event thread
                if (!DeviceItem.IsEqual(value, currentVideoIn)) {
                    currentVideoIn = value;
                    OnActiveDeviceChanged.fire(this, DeviceItemType.VideoCapture, value);
                }
            }
        }

        /// <summary>
        /// A device the endpoint reports but marks as unavailable is treated the same as no device.
        /// For example, an unplugged camera still returned by ActiveVideoIn sets CurrentVideoIn to
        /// null and fires a change with null. The ringing device is not tracked here.
        /// </summary>
        private void CheckActiveDeviceChanging()
        {
            var newVideoIn = ActiveVideoIn;
            CurrentVideoIn = newVideoIn != null && newVideoIn.IsAvailable
                ? newVideoIn
                : null;

            var newAudioIn = ActiveAudioIn;
            CurrentAudioIn = newAudioIn != null && newAudioIn.IsAvailable
                ? newAudioIn
                : null;

            var newAudioOut = ActiveAudioOut;
            CurrentAudioOut = newAudioOut != null && newAudioOut.IsAvailable
                ? newAudioOut
                : null;
        }

        /// <summary>
        /// The parameter is typed as object. Only a CustomEvent&lt;MediaController&gt; gets fired;
        /// any other value, including null, results in the device check alone.
        /// </summary>
        private void UpdatePrioritizedLists(object o)
        {
            logger.info("UpdatePrioritizedLists support="+IsPrioritizedListsSupported);
            
            // The active-device check and the forwarded event run together inside the
            // DispatcherCall started by AsyncCall, not inline in the endpoint callback. The check
            // always completes before the event fires.
            var dCall = new DispatcherCall(()=>{
                CheckActiveDeviceChanging();
                if (o != null)
                {
                    var iCustomEvent = o as CustomEvent<MediaController>;
                    if (iCustomEvent != null)
                        iCustomEvent.fire(this);
                }
            });
            dCall.AsyncCall();
            
        }

        #region AudioIn

        /// <summary>
        /// Returns list of all audio input devices
        /// </summary>
        public List<DeviceItem> AudioInList {
            // Each read queries the endpoint and builds a new list. Callers holding an older list
            // will not see later changes. A failed query yields an empty list.
            get { return GetDeviceItems(DVDeviceType.DVDT_AudioCapture); }
        }
        public List<DeviceItem> PreferredAudioInList {
            // The endpoint's prioritized order for audio capture. This is also read by
            // DoUpdatePrioritizedLists for its log line.
            get { return GetPrioritizedDeviceItems(DVDeviceType.DVDT_AudioCapture); }
        }
        public DeviceItem ActiveAudioIn
        {
            // A new DeviceItem on each read, or null when the endpoint has none or the read fails.
            get { return GetActiveDevice(DVDeviceType.DVDT_AudioCapture); }
        }
        public DeviceItem PreferredAudioIn
        {
            get { return GetPreferredDevice(DVDeviceType.DVDT_AudioCapture); }
            // Assigning null clears the preference, which is what ResetOldPreferences relies on.
            set { SetPreferredDevice(DVDeviceType.DVDT_AudioCapture, value); }
        }
        #endregion

        #region AudioOut
        /// <summary>
        /// Returns list of all audio output devices
        /// </summary>
        public List<DeviceItem> AudioOutList {
            get { return GetDeviceItems(DVDeviceType.DVDT_AudioRender); }
        }
        public List<DeviceItem> PreferredAudioOutList {
            get { return GetPrioritizedDeviceItems(DVDeviceType.DVDT_AudioRender); }
        }
        public DeviceItem ActiveAudioOut
        {
            get { return GetActiveDevice(DVDeviceType.DVDT_AudioRender); }
        }
        public DeviceItem PreferredAudioOut
        {
            get { return GetPreferredDevice(DVDeviceType.DVDT_AudioRender); }
            set { SetPreferredDevice(DVDeviceType.DVDT_AudioRender, value); }
        }
        #endregion

        #region Ringing
        /// <summary>
        /// Returns list of all ringing devices
        /// </summary>
        public List<DeviceItem> ListRingingDevices
        {
            get { return GetDeviceItems(DVDeviceType.DVDT_RingingDevice); }
        }

        public List<DeviceItem> PreferredListRingingDevices
        {
            get { return GetPrioritizedDeviceItems(DVDeviceType.DVDT_RingingDevice); }
        }

        public DeviceItem ActiveRingingDevice
        {
            get { return GetActiveDevice(DVDeviceType.DVDT_RingingDevice); }
        }

        public DeviceItem PreferredRingingDevice
        {
            get { return GetPreferredDevice(DVDeviceType.DVDT_RingingDevice); }
            set { SetPreferredDevice(DVDeviceType.DVDT_RingingDevice, value); }
        }

        public String RingtoneFile
        {
            get
            {
                try
                {
                    // In remote mode the getter returns an empty string without asking the
                    // endpoint. The setter still writes the value through. A failed read also
                    // yields an empty string.
                    if (!ServiceFactory.isSupportedRemoteMode()) {
                        return mediaControls.RingtoneFile;
                    } else {
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                    return "";
                }
            }
            set
            {
                // Taken so that changing the file cannot interleave with starting or stopping the
                // ringtone or with test playback.
                lock (ringLock)
                {
                    try
                    {
                        mediaControls.RingtoneFile = value;
                    }
                    catch (Exception ex)
                    {
                        logger.error(ex);
                    }
                }
            }
        }

        public TimeSpan DefaultRingtoneDuration
        {
            get
            {
                // A fixed 4-second value. It is not read from the endpoint.
                return new TimeSpan(0, 0, 4);
            }
        }      

        public DVNewDevicePriorityPolicy NewDevicePriorityPolicy
        {
            get
            {
                try
                {
                    return mediaControls.NewDevicePriorityPolicy;
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                    // Falls back to DVNDPP_LeaveUnassigned when the endpoint cannot be read.
                    return DVNewDevicePriorityPolicy.DVNDPP_LeaveUnassigned;
                }

            }
            set
            {
                try
                {
                    mediaControls.NewDevicePriorityPolicy = value;
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                    return;
                }
            }
        }

          
        public int RingingVolume
        {
            get
            {
                try
                {
                    return mediaControls.RingingVolume;
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                    // A failed read reports 0. Callers cannot tell this apart from a real zero
                    // volume.
                    return 0;
                }
            }
            set
            {
                try
                {
                    mediaControls.RingingVolume = value;
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                    return;
                }
            }
        }

        /// <summary>
        /// A public field, but RingtonePlay and RingtoneStop change it only under ringLock. It
        /// tracks whether this controller started ringing, not the endpoint's own state.
        /// </summary>
        public Boolean IsRinging;

        /// <summary>
        /// start the system ringtone. it will remain active until RingtoneStop is called.
        /// </summary>
        public void RingtonePlay()
        {
            lock (ringLock)
            {
                logger.debug("RingtonePlay");
                // Repeated RingtonePlay calls are no-ops while ringing. The flag is set before
                // StartRinging and reverted if that call throws, so a failed start can be retried.
                if (!IsRinging)
                {
                    IsRinging = true;
                    try
                    {
                        mediaControls.StartRinging();
                    }
                    catch(Exception e)
                    {
                        IsRinging = false;
                        logger.error(e);
                    }
                }
            }
        }

        public void RingtoneStop()
        {
            lock (ringLock)
            {
                logger.debug("RingtoneStop");
                // The flag is cleared before StopRinging. If StopRinging throws, the flag stays
                // false and a later RingtoneStop will not call the endpoint again.
                if (IsRinging)
                {
                    IsRinging = false;
                    try
                    {
                        mediaControls.StopRinging();
                    }
                    catch (Exception e)
                    {
                        logger.error(e);
                    }
                }
            }
        }

        public void SessionRinging(bool state)
        {
            // Only notifies listeners of the session ringing state. It neither starts nor stops
            // the ringtone.
            OnSessionRingingChanged.fire(this, state);
        }

        public void PlayTestSound(string filePath)
        {
            // A null or empty path plays a console beep instead of calling the endpoint. A failed
            // playback also falls back to a beep.
            if (String.IsNullOrEmpty(filePath))
            {
                Console.Beep();
                return;
            }
            lock(ringLock) {
                try
                {
                    mediaControls.PlaybackTestAudio(filePath);
                }
                catch (Exception ex)
                {
                    Console.Beep();
                    logger.error(ex);
                }
            }
        }
        #endregion

        #region Camera
        public List<DeviceItem> VideoInList {
            // Same pattern as the audio lists, for video capture devices. A failed query or any
            // other error gives an empty list.
            get { return GetDeviceItems(DVDeviceType.DVDT_VideoCapture); }
        }
        public List<DeviceItem> PreferredVideoInList {
            get { return GetPrioritizedDeviceItems(DVDeviceType.DVDT_VideoCapture); }
        }
        public DeviceItem ActiveVideoIn
        {
            get { return GetActiveDevice(DVDeviceType.DVDT_VideoCapture); }
        }
        public DeviceItem PreferredVideoIn
        {
            get { return GetPreferredDevice(DVDeviceType.DVDT_VideoCapture); }
            set { SetPreferredDevice(DVDeviceType.DVDT_VideoCapture, value); }
        }
        #endregion

        public int AudioInputVolume
        {
            get
            {
                try
                {
                    return mediaControls.AudioInputVolume;
                }
                catch (Exception e)
                {
                    logger.error(e);
                    return 0;
                }
            }
            set
            {
                try
                {
                    mediaControls.AudioInputVolume = value;
                }
                catch (Exception e)
                {
                    logger.error(e);
                    return;
                }
            }
        }
		
		/// <summary>
		/// The last non-zero output volume remembered by SetAudioOutputVolume.
		/// RestoreAudioOutputVolume uses it to undo an output mute.
		/// </summary>
		private int PrevAudioOutputVolume;

        public int AudioOutputVolume
        {
            get
            {
                try
                {
                    return mediaControls.AudioOutputVolume;
                }
                catch (Exception e)
                {
                    logger.error(e);
                    return 0;
                }
            }
            // Private, so output volume changes go only through SetAudioOutputVolume or
            // RestoreAudioOutputVolume, which keep PrevAudioOutputVolume consistent.
            private set
            {
                try
                {
                    mediaControls.AudioOutputVolume = value;
                }
                catch (Exception e)
                {
                    logger.error(e);
					return;
				}
			}
		}

		/// <summary>
		/// Always applies newValue. It then records a positive oldValue as the level to restore.
		/// For example, (0, 60) mutes and remembers 60. When oldValue is not positive, newValue is
		/// remembered only if nothing was remembered yet: (50, 0) with 0 stored remembers 50, while
		/// with 30 stored it keeps 30.
		/// </summary>
		public void SetAudioOutputVolume(int newValue, int oldValue)
		{
			AudioOutputVolume = newValue;
			if (oldValue > 0)
			{
				PrevAudioOutputVolume = oldValue;
                return;
            }
			if (PrevAudioOutputVolume == 0 && newValue >= 0)
			{
				PrevAudioOutputVolume = newValue;
                return;
			}
        }

        public int AudioMainOutputVolume
        {
            get
            {
                try
                {
                    // Read-only. It reads the endpoint's main output level through
                    // GetAudioMainOutputVolume, separate from AudioOutputVolume, and returns 0 on
                    // failure.
                    return mediaControls.GetAudioMainOutputVolume();
                }
                catch (Exception e)
                {
                    logger.error(e);
                    return 0;
                }
            }
        }

        public void RestoreAudioOutputVolume()
        {
            // Only acts when output is currently at 0 and a positive level was remembered. For
            // example, after SetAudioOutputVolume(0, 60) this sets the volume back to 60. At any
            // non-zero volume it does nothing.
            if (PrevAudioOutputVolume > 0
                && AudioOutputVolume == 0)
                AudioOutputVolume = PrevAudioOutputVolume;            
        }

        public bool AudioOutputMute
        {
            get
            {
                try
                {
                    // Output mute is not a separate endpoint flag here. It is derived from an
                    // output volume of exactly 0, and there is no setter; muting is done through
                    // SetAudioOutputVolume.
                    return (mediaControls.AudioOutputVolume == 0);
                }
                catch (Exception e)
                {
                    logger.error(e);
                    return false;
                }
            }
        }

        public bool AudioInputMute
        {
            get
            {
                try
                {
                    // The endpoint stores mute as an int. Only 1 reads as muted, and the setter
                    // writes 1 or 0.
                    return (mediaControls.AudioMute == 1);
                }
                catch (Exception e)
                {
                    logger.error(e);
                    return false;
                }
            }
            set
            {
                try
                {
                    mediaControls.AudioMute = value ? 1 : 0;
                }
                catch (Exception e)
                {
                    logger.error(e);
                    return;
                }

            }
        }

        public void AudioInputUnMute()
        {
            try
            {
                // Clears input mute through the AudioInputMute setter, which logs any endpoint
                // error itself.
                AudioInputMute = false;
            }
            catch (Exception e)
            {
                logger.error(e);
            }
        }

        #region Bind, Update and Detach PiPs

        /// <summary>
        /// Mirrors the window handles this controller has registered as preview windows. It also
        /// serves as the lock that serializes AddPip and RemovePip across the UI thread and the
        /// per-panel threads.
        /// </summary>
        private readonly List<IntPtr> pipList = new List<IntPtr>();

        public void AddPip(IntPtr hwnd)
        {
            lock (pipList)
            {
                // A handle already in the list is not passed to the endpoint again, so repeated
                // visible states do not register duplicates.
                if (pipList.Contains(hwnd))
                    return;

                pipList.Add(hwnd);
                try
                {
                    logger.debug("AddPip, hwnd={0}", hwnd);
                    // The endpoint's PreviewWindowHandles collection takes the handle as an int,
                    // so it is converted with ToInt32.
                    mediaControls.PreviewWindowHandles.Add(hwnd.ToInt32());
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
            }
        }

        public void RemovePip(IntPtr hwnd)
        {
            lock (pipList)
            {
                try
                {
                    // Removing a handle that was never added is a silent no-op. This covers
                    // HandleDestroyed arriving after the panel's thread has already removed the
                    // handle.
                    if (!pipList.Contains(hwnd))
                        return;

                    pipList.Remove(hwnd);
                    logger.debug("RemovePip, hwnd={0}", hwnd);
                    mediaControls.PreviewWindowHandles.Remove(hwnd.ToInt32());
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
            }
        }

        public void RemoveAll()
        {
            try
            {
                // Clears every preview handle registered with the endpoint and logs any failure.
                mediaControls.PreviewWindowHandles.RemoveAll();
            }
            catch (Exception e)
            {
                logger.error(e);
            }
        }
        
        
        // each attached panel has its own event and stack, so that its thread applies only its own visibility changes
        private void AddOrRemovePip(IntPtr panel, EventWaitHandle updatePipPanelEvent, Stack<bool> updatePipStack)
        {
            // Runs on the panel's own background thread until shutdown. WaitOne blocks until
            // updatePipPanelAsync signals the AutoResetEvent.
            while (!ServiceFactory.IsShuttingDown)
            {
                updatePipPanelEvent.WaitOne();
                bool addPip;
                lock (updatePipStack)
                {
                    // An empty stack means a previous wake-up already consumed every pushed state,
                    // so the thread goes back to waiting.
                    if (updatePipStack.Count == 0) 
                        continue;
                    // Only the most recent state is applied, and older ones are discarded. For
                    // example, pushes of true, false, true made before the thread wakes result in
                    // a single AddPip.
                    addPip = updatePipStack.Pop();
                    updatePipStack.Clear();
                }
                
                // Applied outside the stack lock, so the pipList lock inside AddPip or RemovePip
                // is never held together with the stack lock.
                if (addPip)
                    AddPip(panel); 
                else 
                    RemovePip(panel);
            }
            // The event is closed only after the loop exits at shutdown.
            updatePipPanelEvent.Close();
        }
        

        /// <summary>
        /// Mark the panel as PiP. It's visibility must depend on the specified conditions
        /// </summary>
        /// <param name="panel"></param>
        public void AttachPip(Panel panel, params FrameworkElement[] parents)
        {
            // Each panel gets its own auto-reset event and state stack, shared by the visibility
            // handlers below and the panel's worker thread.
            EventWaitHandle updatePipPanelEvent = new AutoResetEvent(false);
            Stack<bool> updatePipStack = new Stack<bool>();
            // The initial state is pushed and signalled before the thread starts. The
            // AutoResetEvent stays set until the thread's first WaitOne, so this first state is
            // not lost.
            updatePipPanelAsync(panel, parents, updatePipPanelEvent, updatePipStack);
            panel.VisibleChanged += (a,b) => updatePipPanelAsync(panel, parents, updatePipPanelEvent, updatePipStack);
            // Handle destruction removes the preview window synchronously, without going through
            // the stack and the worker thread.
            panel.HandleDestroyed += (a, b) => RemovePip(panel.Handle);
            // One shared handler is attached to every parent, so a visibility change in any
            // ancestor recomputes the combined state.
            DependencyPropertyChangedEventHandler eh = (a, b) => updatePipPanelAsync(panel, parents, updatePipPanelEvent, updatePipStack);
            foreach (FrameworkElement f in parents)
                f.IsVisibleChanged += eh;
            
            // The handle is read once on this thread and captured by the worker thread, which
            // never touches the panel itself.
            IntPtr hWnd = panel.Handle;
            var threadProcess = new ThreadStart(() => AddOrRemovePip(hWnd, updatePipPanelEvent, updatePipStack));
            // A background thread, so it does not keep the process alive.
            var thread = new Thread(threadProcess) {IsBackground = true, Name = "AddOrRemovePipThread"};
            thread.Start();
        }

        private void updatePipPanel(Control panel, FrameworkElement[] parents)
        {
            // The panel counts as visible only if it and every parent are visible. With no
            // parents, this is just panel.Visible.
            bool isVisible = true;
            foreach (FrameworkElement f in parents)
                isVisible &= f.IsVisible;

            if (isVisible && panel.Visible)
                AddPip(panel.Handle);
            else RemovePip(panel.Handle);
        }

        private void updatePipPanelAsync(Control panel, FrameworkElement[] parents, EventWaitHandle updatePipPanelEvent, Stack<bool> updatePipStack)
        {
            // Visibility is read on the thread raising the event, and only the resulting bool is
            // handed to the worker thread.
            bool panelVisible = panel.Visible;
            bool isParentVisible = true;
            foreach (FrameworkElement f in parents)
                isParentVisible &= f.IsVisible;

            lock (updatePipStack)
            {
                // Pushed under the same lock the worker uses when it pops and clears the stack.
                updatePipStack.Push(isParentVisible && panelVisible);
            }
            updatePipPanelEvent.SafeSet();
        }
        #endregion

        #region Acoustic Echo Cancellation and Microphone Gain Control
        public bool AcousticEchoCancellation
        {
            get
            {
                try
                {
                    // Reads and writes the endpoint's DefaultAcousticEchoCancellation property. It
                    // returns false when the read fails.
                    return mediaControls.DefaultAcousticEchoCancellation;
                }
                catch (Exception e)
                {
                    logger.error(e);
                    return false;
                }
            }
            set
            {
                try
                {
                    mediaControls.DefaultAcousticEchoCancellation = value;
                }
                catch (Exception e)
                {
                    logger.error(e);
                    return;
                }
            }
        }

        public bool DefaultAcousticEchoCancellation
        {
            set
            {
                try
                {
                    // Write-only. It goes through the endpoint's SetAECDefault method rather than
                    // the property used by AcousticEchoCancellation.
                    mediaControls.SetAECDefault(value);
                }
                catch (Exception e)
                {
                    logger.error(e);
                    return;
                }
            }
        }

        public bool MicrophoneGainControl
        {
            get
            {
                try
                {
                    // Returns false when the endpoint cannot be read. Write errors are logged and
                    // otherwise ignored.
                    return mediaControls.DefaultMicrophoneGainControl;
                }
                catch (Exception e)
                {
                    logger.error(e);
                    return false;
                }
            }
            set
            {
                try
                {
                    mediaControls.DefaultMicrophoneGainControl = value;
                }
                catch (Exception e)
                {
                    logger.error(e);
                    return;
                }
            }
        }

        public int AverageSpeechLevel
        {
            get
            {
                try
                {
                    return mediaControls.AverageSpeechLevel;
                }
                catch (Exception e)
                {
                    logger.error(e);
                    // A failed read returns -100 rather than 0.
                    return -100;
                }
            }
        }
        #endregion

        public bool IsCropTo16x9
        {
            get
            {
                try
                {
                    return mediaControls.CropVideoTo16X9;
                }
                catch(Exception e)
                {
                    logger.error(e);
                    return false;
                }
            }
            set
            {
                try
                {
                    // OnAspectRatioChanged fires after the write attempt even if the write threw,
                    // so listeners re-read IsCropTo16x9 either way.
                    mediaControls.CropVideoTo16X9 = value;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
                OnAspectRatioChanged.fire(this);
            }
        }

        public bool IsCenterRemoreVideo
        {
            get
            {
                try
                {
                    // The endpoint stores this as an int. Any non-zero value reads as true, and
                    // the setter writes 1 or 0.
                    return mediaControls.CenterRemoteVideo != 0;
                }
                catch (Exception e)
                { 
                    logger.error(e);
                    return false;
                }
            }
            set
            {
                try
                {
                    mediaControls.CenterRemoteVideo = value ? 1 : 0;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
            }
        }

        public bool IsEnableAudioInputLevel
        {
            get
            {
                try
                {
                    // Same int-to-bool mapping as the centering option: non-zero reads as true,
                    // and writes are 1 or 0.
                    return mediaControls.EnableAudioInputLevel != 0;
                }
                catch (Exception e)
                {
                    logger.error(e);
                    return false;
                }
            }
            set
            {
                try
                {
                    mediaControls.EnableAudioInputLevel = value ? 1 : 0;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
            }
        }

        public RenderingMode VideoRenderingMode
        {
            get
            {
                try
                {
                    return getRenderingMode(mediaControls.VideoRenderingMode);
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
                // VMR9 is the fallback both when the read fails and, through getRenderingMode, for
                // any value without a mapping.
                return RenderingMode.VMR9;
            }
            set
            {
                try
                {
                    mediaControls.VideoRenderingMode = getDVVideoRenderingMode(value);
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
            }
        }

        protected List<DeviceItem> GetDeviceItems(DVDeviceType type)
        {
            try
            {
                // Each supported device type maps to its own endpoint collection. DVDT_Unknown,
                // any other type and any failure all end in a new empty list.
                switch (type)
                {
                    case DVDeviceType.DVDT_AudioCapture:
                        return mediaControls.AvailableAudioInputDevices.toDeviceItems();
                    case DVDeviceType.DVDT_AudioRender:
                        return mediaControls.AvailableAudioOutputDevices.toDeviceItems();
                    case DVDeviceType.DVDT_VideoCapture:
                        return mediaControls.AvailableVideoInputDevices.toDeviceItems();
                    case DVDeviceType.DVDT_RingingDevice:
                        return mediaControls.AvailableAudioRingingDevices.toDeviceItems();
                    case DVDeviceType.DVDT_Unknown:
                        return new List<DeviceItem>();
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                logger.error(e);
            }

            return new List<DeviceItem>();
        }

        protected List<DeviceItem> GetPrioritizedDeviceItems(DVDeviceType type)
        {
            try
            {
                // Same mapping as GetDeviceItems, but it reads the endpoint's prioritized
                // collections, which are ordered by preference.
                switch (type)
                {
                    case DVDeviceType.DVDT_AudioCapture:
                        return mediaControls.PrioritizedAudioInputDevices.toDeviceItems();
                    case DVDeviceType.DVDT_AudioRender:
                        return mediaControls.PrioritizedAudioOutputDevices.toDeviceItems();
                    case DVDeviceType.DVDT_VideoCapture:
                        return mediaControls.PrioritizedVideoInputDevices.toDeviceItems();
                    case DVDeviceType.DVDT_RingingDevice:
                        return mediaControls.PrioritizedAudioRingingDevices.toDeviceItems();
                    case DVDeviceType.DVDT_Unknown:
                        return new List<DeviceItem>();
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                logger.error(e);
            }

            return new List<DeviceItem>();
        }

        protected DeviceItem GetActiveDevice(DVDeviceType type)
        {
            // Stays null for an unlisted type or when the endpoint read throws, and the method
            // then returns null.
            device iDevice = null;
            try
            {
                switch (type)
                {
                    case DVDeviceType.DVDT_AudioCapture:
                        iDevice = mediaControls.ActiveAudioInput;
                        break;
                    case DVDeviceType.DVDT_AudioRender:
                        iDevice = mediaControls.ActiveAudioOutput;
                        break;
                    case DVDeviceType.DVDT_RingingDevice:
                        iDevice = mediaControls.ActiveRingingDevice;        
                        break;
                    case DVDeviceType.DVDT_VideoCapture:
                        iDevice = mediaControls.ActiveVideoInput;
                        break;
                }
            }
            catch (Exception e)
            {
                logger.error(e);
            }
            Logger.Logger.Debug(this, "Active device {0}", ((iDevice != null) ? iDevice.Name : "unavailable"));            
            // A fresh DeviceItem wraps the device on every call. Comparisons must use
            // DeviceItem.IsEqual, as the Current… setters do.
            return iDevice == null
                ? null
                : new DeviceItem(iDevice);
        }

        protected DeviceItem GetPreferredDevice(DVDeviceType type)
        {
            // Same null handling as GetActiveDevice, but it reads the endpoint's preferred device
            // for the type instead of the active one.
            device iDevice = null;
            logger.debug("GetPreferredDevice {0}", type);
            try
            {
                switch (type)
                {
                    case DVDeviceType.DVDT_AudioCapture:
                        iDevice = mediaControls.PreferredAudioInput;
                        break;
                    case DVDeviceType.DVDT_AudioRender:
                        iDevice = mediaControls.PreferredAudioOutput;
                        break;
                    case DVDeviceType.DVDT_RingingDevice:
                        iDevice = mediaControls.PreferredRingingDevice;
                        break;
                    case DVDeviceType.DVDT_VideoCapture:
                        iDevice = mediaControls.PreferredVideoInput;
                        break;
                }
            }
            catch (Exception e)
            {
                logger.error(e);
            }
            Logger.Logger.Debug(this, "GetPreferredDevice device {0} {1}", type, ((iDevice != null) ? iDevice.Name : "unavailable"));            
            return iDevice == null
                ? null
                : new DeviceItem(iDevice);
        }

        protected void SetPreferredDevice(DVDeviceType type, DeviceItem device)
        {
            try
            {
                // A null DeviceItem is passed on as a null device, which is how preferences are
                // cleared.
                mediaControls.SetPreferredDevice(type, device != null ? device.Device : null);
            }
            catch(Exception e)
            {
                logger.error(e);
                Logger.Logger.Error(this, "SetPreferredDevice failed {0} {1}", type, (device != null) ? device.Name : "");            
            }
        }

        private static RenderingMode getRenderingMode(DVVideoRenderingMode mode)
        {
            // Any DVVideoRenderingMode without a case here is reported as VMR9.
            switch (mode)
            {
                case DVVideoRenderingMode.DVRM_PreferEVR:
                    return RenderingMode.EVR;
                case DVVideoRenderingMode.DVRM_PreferVMR7:
                    return RenderingMode.VMR7;
                case DVVideoRenderingMode.DVRM_PreferVMR9:
                    return RenderingMode.VMR9;
                default:
                    return RenderingMode.VMR9;
            }
        }


        private static DVVideoRenderingMode getDVVideoRenderingMode(RenderingMode mode)
        {
            // The inverse of getRenderingMode. Any RenderingMode without a case, such as a value
            // cast from an out-of-range int, is written as DVRM_PreferVMR9.
            switch (mode)
            {
                case RenderingMode.EVR:
                    return DVVideoRenderingMode.DVRM_PreferEVR;
                case RenderingMode.VMR7:
                    return DVVideoRenderingMode.DVRM_PreferVMR7;
                case RenderingMode.VMR9:
                    return DVVideoRenderingMode.DVRM_PreferVMR9;
                default:
                    return DVVideoRenderingMode.DVRM_PreferVMR9;
            }
        }

    }
}

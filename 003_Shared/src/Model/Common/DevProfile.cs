/*
 * Wraps an engine device profile and exposes its name, preferred audio and video devices and two
 * audio processing flags, turning every engine exception into a logged error plus a fallback value
 * ("Unknown", null or false). The device setters pass the underlying engine device to the profile
 * and then notify the media service, if one is available, that this profile's devices changed.
 * Delete releases the engine profile and clears the reference, so later getters fail inside their
 * try blocks and return their fallbacks. IsEqual treats two profiles as equal when their names
 * match.
 */
using Shared.Logger;

namespace Shared.Model.Common
{
    public class DevProfile
    {

        #region C-TOR
        /// <summary>
        /// Stores the engine profile without a null check; a null here makes every getter log an
        /// error and return its fallback.
        /// </summary>
        protected internal DevProfile(MediaEngineLib.DeviceProfile _deviceProf)
        {
            Profile = _deviceProf;
        }

        /// <summary>
        /// The private setter means only Delete can clear this reference; it stays the
        /// constructor's value until then.
        /// </summary>
        internal MediaEngineLib.DeviceProfile Profile { get; private set; }
        #endregion

        public string Name
        {
            get
            {
                try
                {
                    return Profile.Name;
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    // This fallback is also what callers see after Delete, because Profile is null
                    // and the access throws.
                    return "Unknown";
                }
            }
            set
            {
                try
                {
                    Profile.Name = value;
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                }
            }
        }
        public DeviceItem AudioIn
        {
            get
            {
                try
                {
                    var audioIn = Profile.PreferredAudioInput;
                    // When no device is preferred, callers get null rather than an empty
                    // DeviceItem.
                    if (audioIn == null) return null;
                    return new DeviceItem(audioIn);
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    return null;
                }
            }
            set
            {
                try
                {
                    // Assigning null clears the preference in the engine.
                    Profile.PreferredAudioInput = value != null ? value.Device : null;
                    // The notification only runs after the assignment succeeded; if the engine
                    // throws, the media service is not told.
                    MediaController mediaService = ServiceFactory.getMediaService();
                    if (mediaService != null) mediaService.OnProfileDeviceChanged(this);
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                }
            }
        }
        public DeviceItem AudioOut
        {
            get
            {
                try
                {
                    var audioOut = Profile.PreferredAudioOutput;
                    if (audioOut == null) return null;
                    return new DeviceItem(audioOut);
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    return null;
                }
            }
            set
            {
                try
                {
                    Profile.PreferredAudioOutput = value != null ? value.Device : null;
                    MediaController mediaService = ServiceFactory.getMediaService();
                    if (mediaService != null) mediaService.OnProfileDeviceChanged(this);
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                }
            }
        }
        public DeviceItem VideoIn
        {
            get
            {
                try
                {
                    var videoIn = Profile.PreferredVideoInput;
                    if (videoIn == null) return null;
                    return new DeviceItem(videoIn);
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    return null;
                }
            }
            set
            {
                try
                {
                    Profile.PreferredVideoInput = value != null ? value.Device : null;
                    MediaController mediaService = ServiceFactory.getMediaService();
                    if (mediaService != null) mediaService.OnProfileDeviceChanged(this);
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                }
            }
        }
        public void Delete()
        {
            try
            {
                if (Profile != null)
                {
                    Profile.Delete();
                    // Clearing the reference makes a second Delete a no-op; if Profile.Delete
                    // throws, the reference is kept, so Delete can be retried.
                    Profile = null;
                }
            }
            catch (System.Exception e)
            {
                logger.error(e);
            }
        }
        public bool AcousticEchoCancellation
        {
            get
            {
                try
                {
                    return Profile.AcousticEchoCancellation;
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    // A failure reads the same as a disabled setting, so callers cannot tell the
                    // two apart.
                    return false;
                }
            }
            set
            {
                try
                {
                    Profile.AcousticEchoCancellation = value;
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                }
            }
        }
        public bool MicrophoneGainControl
        {
            get
            {
                try
                {
                    return Profile.MicrophoneGainControl;
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    return false;
                }
            }
            set
            {
                try
                {
                    Profile.MicrophoneGainControl = value;
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                }
            }
        }

        /// <summary>
        /// One logger is shared by all instances of the class.
        /// </summary>
        private static Shared.Logger.Logger logger = new Shared.Logger.Logger(typeof(DevProfile));

        public static bool IsEqual(DevProfile left, DevProfile right)
        {
            // Also covers the case where both arguments are null, which counts as equal.
            if (ReferenceEquals(left, right)) return true;
            if (left == null || right == null) return false;
            // Because of the name fallback, two deleted profiles both report "Unknown" and compare
            // equal.
            return left.Name == right.Name;
        }
    }
}

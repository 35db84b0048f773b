using System;
using System.Collections.Generic;
using MediaEngineLib;
using Shared.Events;
using Shared.Model.Common;

namespace Shared.Model
{
    /// <summary>
    /// Device profiles: named sets of preferred devices (camera, microphone, speaker) with their own echo
    /// cancellation and gain control, kept by the media engine. The active profile's settings are the ones in use;
    /// without an active profile the preferred devices and default settings of the media controller apply.
    /// </summary>
    public partial class MediaController
    {
        public CustomEvent<MediaController, DevProfile> OnActiveProfileChanged = new CustomEvent<MediaController, DevProfile>("MediaController.OnActiveProfileChanged");

        private DeviceProfiles deviceProfiles;
        private DevProfile activeProfile;

        private DeviceProfiles Profiles
        {
            get
            {
                if (deviceProfiles == null)
                {
                    deviceProfiles = ServiceFactory.DeviceProfilesFactory();
                }
                return deviceProfiles;
            }
        }

        /// <summary>
        /// The device profiles of the media engine.
        /// </summary>
        public List<DevProfile> DeviceProfiles
        {
            get
            {
                List<DevProfile> result = new List<DevProfile>();
                try
                {
                    foreach (DeviceProfile profile in Profiles)
                    {
                        result.Add(new DevProfile(profile));
                    }
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
                return result;
            }
        }

        /// <summary>
        /// Creates a device profile in the media engine.
        /// </summary>
        public DevProfile CreateDeviceProfile(string name)
        {
            return new DevProfile(Profiles.Add(name));
        }

        /// <summary>
        /// The profile in use (null: none). Activating a profile makes its devices the preferred ones and applies its
        /// echo cancellation and gain control.
        /// </summary>
        public DevProfile ActiveProfile
        {
            get { return activeProfile; }
            set
            {
                activeProfile = value;
                if (activeProfile != null)
                {
                    ApplyProfileDevices(activeProfile);
                    AcousticEchoCancellation = activeProfile.AcousticEchoCancellation;
                    MicrophoneGainControl = activeProfile.MicrophoneGainControl;
                }
                OnActiveProfileChanged.fire(this, activeProfile);
            }
        }

        /// <summary>
        /// A device of the active profile changed: it becomes the preferred one.
        /// </summary>
        internal void OnProfileDeviceChanged(DevProfile profile)
        {
            if (DevProfile.IsEqual(profile, activeProfile))
            {
                ApplyProfileDevices(profile);
            }
        }

        private void ApplyProfileDevices(DevProfile profile)
        {
            DeviceItem device;
            if ((device = profile.VideoIn) != null) PreferredVideoIn = device;
            if ((device = profile.AudioIn) != null) PreferredAudioIn = device;
            if ((device = profile.AudioOut) != null) PreferredAudioOut = device;
        }
    }
}

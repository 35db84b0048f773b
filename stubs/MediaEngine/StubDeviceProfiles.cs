// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared (MediaController, DevProfile).
// The device profiles, a coclass of their own (tests hand them to ServiceFactory.DeviceProfilesFactory): named profiles
// keeping the preferred devices, echo cancellation and gain control the model puts in, until deleted.
using System.Collections;
using System.Collections.Generic;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubDeviceProfiles : DeviceProfiles
    {
        readonly List<StubDeviceProfile> profiles = new List<StubDeviceProfile>();

        public DeviceProfile Add(string Name)
        {
            var profile = new StubDeviceProfile(this) { Name = Name };
            lock (profiles)
                profiles.Add(profile);
            return profile;
        }

        internal void Remove(StubDeviceProfile profile)
        {
            lock (profiles)
                profiles.Remove(profile);
        }

        public IEnumerator GetEnumerator()
        {
            lock (profiles)
                return profiles.ToArray().GetEnumerator();
        }
    }

    public class StubDeviceProfile : DeviceProfile
    {
        readonly StubDeviceProfiles profiles;

        public StubDeviceProfile(StubDeviceProfiles profiles)
        {
            this.profiles = profiles;
        }

        public string Name { get; set; }
        public device PreferredVideoInput { get; set; }
        public device PreferredAudioInput { get; set; }
        public device PreferredAudioOutput { get; set; }
        public bool AcousticEchoCancellation { get; set; }
        public bool MicrophoneGainControl { get; set; }
        public void Delete() => profiles.Remove(this);
    }
}

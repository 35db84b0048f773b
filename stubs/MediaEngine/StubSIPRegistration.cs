// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 004_ConferenceEngine.
using System;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubSIPRegistration : SIPRegistration
    {
        public DVSIPRegistrationState State { get; set; } = DVSIPRegistrationState.DV_NotRegistered;
        public string SIPAddressOfRecord { get; set; } = "";

        public DVSIPRegistrationReasonCode reasonCode => throw new NotImplementedException();
        public int SIPResponseCode => throw new NotImplementedException();
        public void Enable() => throw new NotImplementedException();
        public void Disable() => throw new NotImplementedException();
        public string SIPRegistrarURL => throw new NotImplementedException();
        public string SIPRegistrarUser => throw new NotImplementedException();
        public string SIPRegistrarPassword => throw new NotImplementedException();
        public int RegistrationTimeout => throw new NotImplementedException();
        public int FailedRegistrationRetryTimeout => throw new NotImplementedException();
        public int RefreshPeriod => throw new NotImplementedException();
        public void SetSIPRegistration(object sipAOR, object SIPRegistrarURL, object User, object Password, object RegistrationTimeout, object FailedRegistrationRetryTimeout, object RefreshPeriod, object bypassProxyForRegistration, object savePassword, object privateKey, object clientCertificate) => throw new NotImplementedException();
        public void RegisterNow() => throw new NotImplementedException();
        public int bypassProxyForRegistration => throw new NotImplementedException();
        public certificate ServerCertificate => throw new NotImplementedException();
        public string MSSecurityTokenServiceURI => throw new NotImplementedException();
    }
}

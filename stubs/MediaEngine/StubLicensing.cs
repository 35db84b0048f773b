// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared (Licensing).
// No licence is installed and none can be had: the status stays MEL_MISSING_OR_INVALID_LICENSE, and every activation,
// deactivation or unlocking code is refused with the reason code the model turns into its error.
using System.Runtime.InteropServices;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubLicensing : Licensing
    {
        public MELicenseStatus Status => MELicenseStatus.MEL_MISSING_OR_INVALID_LICENSE;
        public MELicenseReasonCode reasonCode { get; private set; } = MELicenseReasonCode.MELR_OK;
        public int DaysLeft => 0;
        public string LicenseXML => "";
        public string LicenseActivationDetails => "";

        /// <summary>The HTTP proxy the activation request would go through.</summary>
        public string ProxyHost { get; private set; }
        public int ProxyPort { get; private set; }

        public void SetProxy(string host, int Port)
        {
            ProxyHost = host;
            ProxyPort = Port;
        }

        public void ActivateLicense(string key) => Refuse(MELicenseReasonCode.MELR_InvalidKey);
        public void DeactivateLicense(string key) => Refuse(MELicenseReasonCode.MELR_DeactivationFailure);
        public void UnlockLicense(string unlockingCode) => Refuse(MELicenseReasonCode.MELR_InvalidCode);
        /// <summary>The computer is known by its name.</summary>
        public string ComputerID() => System.Environment.MachineName;
        public void StartTrialPeriod() => throw new System.NotImplementedException();

        void Refuse(MELicenseReasonCode reason)
        {
            reasonCode = reason;
            throw new COMException("Licensing: " + reason, unchecked((int)0x80004005));
        }
    }
}

/*
 * Declares registration manager states and the operations for obtaining and applying certificates,
 * applying credentials and checking passwords. State and CertificateState can both be set from
 * outside.
 */
using GARTAREL.Controller.Manager;

namespace GARTAREL.Controller.Manager
{
    public enum SipRegistrationManagerState
    {
        /// <summary>
        /// Idle is set to 0 explicitly, so an unset SipRegistrationManagerState field reads as
        /// Idle.
        /// </summary>
        Idle = 0,
        CertificateObtaining,
        Registering,
        CredentialsValidating,
    }

    public interface ISipRegistrationManager
    {
        void UpdateRegistrationInfo(IMessengerEngine messenger);

        bool IsTlsDskSupported { get; }
        void ForceCheckForRegistrarPassword();

        void ObtainCertificate(string sipAOR, string userName, string password);

        void ApplyCredentials(string userName, string password, bool? savePassword);
        void RunCheckPassword();
        void ApplyObtainedCertificate();
        /// <summary>
        /// The nullable savePassword lets a caller pass null as a third choice besides true and
        /// false.
        /// </summary>
        void ApplyObtainedCertificate(string userName, string password, bool? savePassword);
    
        bool CompareUserName(string userName);

        SipRegistrationManagerState State { get; set; }
        CertificateState CertificateState { get; set; }
        bool IsAuthenticationFailed { get; }
    }
}

/*
 * Exposes license state and activation over COM. Properties report status, reason, days left and
 * license details. Methods start a trial, activate or deactivate with a key, unlock with a code,
 * return the computer ID and set a proxy.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MediaEngineLib
{
    [ComImport, Guid("08733BC9-2E6E-4B8B-BD47-678A07675B9A"), TypeLibType((short) 0x10c0)]
    public interface ILicensing
    {
        [DispId(1)] MELicenseStatus Status { [DispId(1)] get; }
        [DispId(2)] MELicenseReasonCode reasonCode { [DispId(2)] get; }
        [DispId(3)] int DaysLeft { [DispId(3)] get; }
        [DispId(4)] string LicenseXML { [DispId(4)] get; }
        [DispId(5)] string LicenseActivationDetails { [DispId(5)] get; }
        [DispId(6)]
        void StartTrialPeriod();
        [DispId(7)]
        void ActivateLicense([In, MarshalAs(UnmanagedType.BStr)] string key);
        [DispId(8)]
        void DeactivateLicense([In, MarshalAs(UnmanagedType.BStr)] string key);
        [DispId(9)]
        void UnlockLicense([In, MarshalAs(UnmanagedType.BStr)] string unlockingCode);
        [DispId(10)]
        string ComputerID();
        /// <summary>
        /// Takes the host and port as two typed arguments, unlike the VARIANT-based SetProxy in
        /// IHTTPProxySettings.
        /// </summary>
        [DispId(11)]
        void SetProxy([In, MarshalAs(UnmanagedType.BStr)] string host, [In] int Port);
    }
}

/*
 * Adapts the media engine's COM call objects to the shared model. Extension methods on Call read
 * the remote party into an ISimpleContact, compare calls by CallID, and translate engine enums
 * into the model's own enums: call state and mode, DTMF tones, camera-control commands, end
 * reasons, and audio and video reception. CallInfoExtension supplies the guarded getters that
 * getContactItem relies on. Each getSafely_ reader catches any exception from its COM property
 * read, logs it, and returns an empty string or null instead. GetContactByName also uses the SIP
 * settings service obtained from ServiceFactory.
 */
using System;
using System.Text.RegularExpressions;
using ConferenceEngine.Common;
using MediaEngineLib;
using Shared.Model;
using Shared.Model.Session2;
using Shared.Common;


namespace Shared.Extension
{
/// <summary>
/// Stateless helpers. Every enum conversion here falls back to one fixed value for any input it
/// does not list, so new engine values never throw.
/// </summary>
static public class CallExtension
    {
    /// <summary>
    /// Builds a contact from the call's remote display name and remote SIP URL. It returns null
    /// when the call or its CallInfo is null, or when reading them throws. The getSafely_ readers
    /// swallow COM failures and return an empty string, so a timed-out read still produces a
    /// contact, only with an empty name or URL.
    /// </summary>
    static public Common.ISimpleContact getContactItem(this MediaEngineLib.Call call)
    {
        String callee;
        String url;
        try
        {
            if (call == null || call.CallInfo == null)
                return null;

            callee = call.CallInfo.getSafely_RemoteDisplayName();
            url = call.CallInfo.getSafely_RemouteSipUrl();
        }
        catch (Exception)
        {
            return null;
        }
        // Created outside the try, so any exception thrown by ContactFactory propagates to the
        // caller instead of becoming null.
        return ContactFactory.CreateSipContact(url, callee);
    }

    /// <summary>
    /// Two calls are equal only when both are non-null and their CallID values are equal by Equals.
    /// Identity of the COM wrappers themselves plays no part.
    /// </summary>
    static public bool isEqual(this MediaEngineLib.Call call, MediaEngineLib.Call secondCall)
    {
        if (call == null || secondCall == null)
            return false;

        return call.CallID.Equals(secondCall.CallID);
    }

    /// <summary>
    /// Completes a bare callee name with the domain of the locally registered SIP URI, keeping the
    /// display name and always returning a new SipSimpleContact. The domain is whatever follows the
    /// first '@' of SIPURI. With no registration, no '@', or an '@' as the last character there is
    /// no domain, and the URL is copied unchanged.
    /// </summary>
    static public ISimpleContact GetContactByName(this ISimpleContact calleeUri)
    {
        SIPSettings settings = ServiceFactory.getSIPSettingsService();
        String sipURI = settings.IsRegistered ? settings.SIPURI : null;
        String domain = null;
        if (!String.IsNullOrEmpty(sipURI))
        {
            int index = sipURI.IndexOf('@');
            // For SIPURI "name@host" the index is 4 and the domain becomes "host". For "name@" the
            // index equals Length - 1, so the domain stays null.
            if ((index >= 0) && (index < sipURI.Length - 1))
            {
                domain = sipURI.Substring(index + 1);
            }
        }

        if (String.IsNullOrEmpty(domain))
        {
            return new SipSimpleContact(calleeUri.Url, calleeUri.DisplayName);
        }
        else
        {
            String stripped = ContactFactory.RemovePrefix(calleeUri.Url);
            // Matches a dotted IPv4 address whose four parts are each 0 to 255, optionally
            // followed by a colon and one to five port digits. A part such as 256 fails the match,
            // so that text is treated as a name.
            String ipPattern = @"^([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])\." + 
                               @"([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])(:\d{1,5})?$";

            bool isMatched = Regex.Match(stripped, ipPattern).Success;

            // An IP target, or one that already names a host with '@', is left as it is. Only a
            // plain name gets '@' plus the domain.
            if (isMatched || stripped.IndexOf('@') >= 0)
            {
                return new SipSimpleContact(calleeUri.Url, calleeUri.DisplayName);
            }
            else
            {
                // The domain is appended to the original Url, not to the stripped text, so
                // whatever RemovePrefix removed for the test is still present in the result.
                return new SipSimpleContact(calleeUri.Url + '@' + domain, calleeUri.DisplayName);
            }
        }
    }

    /// <summary>
    /// A null call is not a conference. Otherwise the decision goes to
    /// CallInfoExtension.IsConference, which returns false for a null CallInfo or on any exception.
    /// </summary>
    static public bool IsConference(this MediaEngineLib.Call call)
    {
        return call != null && call.CallInfo.IsConference();
    }

    /// <summary>
    /// Reads State and Mode from the call and delegates to TranslateStatus, so the call must not be
    /// null.
    /// </summary>
    static public SessionStatus getSessionStatus(this MediaEngineLib.Call call)
    {
        return call.State.TranslateStatus(call.Mode);
    }

    static public bool getHoldEnabled(this MediaEngineLib.Call call)
    {
        // Delegates to the pure overload below with the call's current state and mode; the call
        // must not be null.
        return getHoldEnabled(call.State, call.Mode);
    }

    /// <summary>
    /// Hold (or resume) is possible once the call is established and its media runs or is held.
    /// </summary>
    static public bool getHoldEnabled(DVCallState state, DVCallMode mode)
    {
        // Any state other than established, such as a transfer or a mode change in progress,
        // disables hold whatever the mode is.
        return state == DVCallState.DVCS_ESTABLISHED &&
            (mode == DVCallMode.DVCM_ACTIVE || mode == DVCallMode.DVCM_LOCAL_HOLD || mode == DVCallMode.DVCM_REMOTE_HOLD);
    }

    /// <summary>
    /// Session status for a state (and media mode) of the engine's call.
    /// </summary>
    static public SessionStatus TranslateStatus(this DVCallState state, DVCallMode mode)
    {
        // Both ringing states share Ringing, and both receive-side setup states share Connecting.
        // Only the established state looks at mode; the mode is ignored for every other state.
        switch (state)
        {
            case DVCallState.DVCS_IDLE:
                return SessionStatus.Idle;
            case DVCallState.DVCS_CALL_PREPARING:
                return SessionStatus.Created;
            case DVCallState.DVCS_CALL_INVITING:
                return SessionStatus.Calling;
            case DVCallState.DVCS_CALL_RINGING:
            case DVCallState.DVCS_RECV_RINGING:
                return SessionStatus.Ringing;
            case DVCallState.DVCS_RECV_PREPARING:
            case DVCallState.DVCS_RECV_ACCEPTING:
                return SessionStatus.Connecting;
            case DVCallState.DVCS_ESTABLISHED:
                // Local hold and remote hold are told apart. Any other mode, including active,
                // counts as InCall.
                switch (mode)
                {
                    case DVCallMode.DVCM_LOCAL_HOLD:
                        return SessionStatus.Hold;
                    case DVCallMode.DVCM_REMOTE_HOLD:
                        return SessionStatus.RemoteHold;
                    default:
                        return SessionStatus.InCall;
                }
            case DVCallState.DVCS_MODE_PREPARING:
            case DVCallState.DVCS_MODE_OFFERING:
            case DVCallState.DVCS_MODE_REPLYING:
                return SessionStatus.Mutation;
            case DVCallState.DVCS_TRANSFER_IN_PROGRESS:
            case DVCallState.DVCS_TRANSFER_OFFERED:
            case DVCallState.DVCS_TRANSFER_ACCEPTED:
                return SessionStatus.Transfer;
            case DVCallState.DVCS_FINISHED:
                return SessionStatus.Closed;
            // Any state not listed above becomes WithoutSession.
            default:
                return SessionStatus.WithoutSession;
        }
    }

    /// <summary>
    /// Maps keypad tones one to one. The default arm covers Pound and any other tone value, so
    /// every unmatched tone is sent as the pound digit.
    /// </summary>
    static public DTMFDigit toDTMFDigit(this DtmfTone tone)
    {
        switch (tone)
        {
            case DtmfTone.Zero: return DTMFDigit.DTMF_ZERO;
            case DtmfTone.One: return DTMFDigit.DTMF_ONE;
            case DtmfTone.Two: return DTMFDigit.DTMF_TWO;
            case DtmfTone.Three: return DTMFDigit.DTMF_THREE;
            case DtmfTone.Four: return DTMFDigit.DTMF_FOUR;
            case DtmfTone.Five: return DTMFDigit.DTMF_FIVE;
            case DtmfTone.Six: return DTMFDigit.DTMF_SIX;
            case DtmfTone.Seven: return DTMFDigit.DTMF_SEVEN;
            case DtmfTone.Eight: return DTMFDigit.DTMF_EIGHT;
            case DtmfTone.Nine: return DTMFDigit.DTMF_NINE;
            case DtmfTone.Asterisk: return DTMFDigit.DTMF_ASTERISK;
            default: return DTMFDigit.DTMF_POUND;
        }
    }

    /// <summary>
    /// Five commands map by name. Everything else, including ZoomOut itself, becomes
    /// DVFECC_ZOOMOUT.
    /// </summary>
    static public DVFECCCommand getDVFECCCommand(this FECCCommand command)
    {
        switch (command)
        {
            case FECCCommand.PanRight: return DVFECCCommand.DVFECC_PANRIGHT;
            case FECCCommand.PanLeft: return DVFECCCommand.DVFECC_PANLEFT;
            case FECCCommand.TiltUp: return DVFECCCommand.DVFECC_TILTUP;
            case FECCCommand.TiltDown: return DVFECCCommand.DVFECC_TILTDOWN;
            case FECCCommand.ZoomIn: return DVFECCCommand.DVFECC_ZOOMIN;
            default: return DVFECCCommand.DVFECC_ZOOMOUT;
        }
    }

    /// <summary>
    /// Each listed engine reason maps to the model code of the same name. A reason not listed here
    /// becomes EndReasonCode.Unknown.
    /// </summary>
    static public EndReasonCode getEndReasonCode(this DVCallReasonCode code)
    {
        switch (code)
        {
            case DVCallReasonCode.DVCRC_Success: return EndReasonCode.Success;
            case DVCallReasonCode.DVCRC_StillActive: return EndReasonCode.StillActive;
            case DVCallReasonCode.DVCRC_InviteRejected: return EndReasonCode.InviteRejected;
            case DVCallReasonCode.DVCRC_InviteTimeout: return EndReasonCode.InviteTimeout;
            case DVCallReasonCode.DVCRC_InviteFailed: return EndReasonCode.InviteFailed;
            case DVCallReasonCode.DVCRC_NoConnection: return EndReasonCode.NoConnection;
            case DVCallReasonCode.DVCRC_InsufficientBandwidth: return EndReasonCode.InsufficientBandwidth;
            case DVCallReasonCode.DVCRC_CallToSelfRefused: return EndReasonCode.CallToSelfRefused;
            case DVCallReasonCode.DVCRC_DNSLookupFailed: return EndReasonCode.DNSLookupFailed;
            case DVCallReasonCode.DVCRC_NoMediaFlow: return EndReasonCode.NoMediaFlow;
            case DVCallReasonCode.DVCRC_AudioDeviceFailed: return EndReasonCode.AudioDeviceFailed;
            case DVCallReasonCode.DVCRC_ProxyIsNotSecure: return EndReasonCode.ProxyIsNotSecure;
            case DVCallReasonCode.DVCRC_SecureConnectionDisabled: return EndReasonCode.SecureConnectionDisabled;
            case DVCallReasonCode.DVCRC_SetupFailed: return EndReasonCode.SetupFailed;
            case DVCallReasonCode.DVCRC_InvalidTransportType: return EndReasonCode.InvalidTransportType;
            case DVCallReasonCode.DVCRC_HardwareEncoderLost: return EndReasonCode.HardwareEncoderLost;
            case DVCallReasonCode.DVCRC_ICEProbingFailed: return EndReasonCode.IceProbingFailed;
            case DVCallReasonCode.DVCRC_BandwidthManagementRestricted: return EndReasonCode.BandwidthManagementRestricted;
            case DVCallReasonCode.DVCRC_TransferReferTimeout: return EndReasonCode.TransferReferTimeout;
            case DVCallReasonCode.DVCRC_TransferReferFailed: return EndReasonCode.TransferReferFailed;
            case DVCallReasonCode.DVCRC_TransferReferDeclined: return EndReasonCode.TransferReferDeclined;
            case DVCallReasonCode.DVCRC_TransferBusy: return EndReasonCode.TransferBusy;
            case DVCallReasonCode.DVCRC_TransferNoAnswer: return EndReasonCode.TransferNoAnswer;
            case DVCallReasonCode.DVCRC_TransferHoldFailed: return EndReasonCode.TransferHoldFailed;
            case DVCallReasonCode.DVCRC_TransferResumeFailed: return EndReasonCode.TransferResumeFailed;
            default: return EndReasonCode.Unknown;
        }
    }

    /// <summary>
    /// Good reception maps to Success and interference to ChannelInterference. Other listed values
    /// keep their names, and unlisted ones become Unknown.
    /// </summary>
    static public AudioReceptionStatus toAudioReceptionStatus(this MEAudioReceptionStatus status)
    {
        switch (status)
        {
            case MEAudioReceptionStatus.MEARS_GoodReception: return AudioReceptionStatus.Success;
            case MEAudioReceptionStatus.MEARS_NoAudioSession: return AudioReceptionStatus.NoAudioSession;
            case MEAudioReceptionStatus.MEARS_AudioCodecMismatch: return AudioReceptionStatus.AudioCodecMismatch;
            case MEAudioReceptionStatus.MEARS_IncomingPacketsBlocked: return AudioReceptionStatus.IncomingPacketsBlocked;
            case MEAudioReceptionStatus.MEARS_HighPacketLoss: return AudioReceptionStatus.HighPacketLoss;
            case MEAudioReceptionStatus.MEARS_Interference: return AudioReceptionStatus.ChannelInterference;
            default: return AudioReceptionStatus.Unknown;
        }
    }

    /// <summary>
    /// Good reception maps to Success, and a missing intra frame keeps its name. Unlisted values
    /// become Unknown.
    /// </summary>
    static public VideoReceptionStatus toVideoReceptionStatus(this MEVideoReceptionStatus status)
    {
        switch (status)
        {
            case MEVideoReceptionStatus.MEVRS_GoodReception: return VideoReceptionStatus.Success;
            case MEVideoReceptionStatus.MEVRS_NoVideoSession: return VideoReceptionStatus.NoVideoSession;
            case MEVideoReceptionStatus.MEVRS_VideoCodecMismatch: return VideoReceptionStatus.VideoCodecMismatch;
            case MEVideoReceptionStatus.MEVRS_IncomingPacketsBlocked: return VideoReceptionStatus.IncomingPacketsBlocked;
            case MEVideoReceptionStatus.MEVRS_HighPacketLoss: return VideoReceptionStatus.HighPacketLoss;
            case MEVideoReceptionStatus.MEVRS_IntraFrameMissing: return VideoReceptionStatus.IntraFrameMissing;
            default: return VideoReceptionStatus.Unknown;
        }
    }
    }

/// <summary>
/// Guarded readers for CallInfo. Each getSafely_ reader wraps one COM property read and never
/// throws. It logs a warning when the COM error code equals the timeout value that ServiceFactory
/// names RPC_E_TIMEOUT, logs an error for anything else, and returns a fallback.
/// </summary>
static public class CallInfoExtension
    {
    #region Static Fields
    /// <summary>
    /// This is an implementation of safely handling COM object calls.
    /// Sometimes, call or CallInfo get into callbacks with milliseconds remaining, 
    /// and many times it happens that calls such as CallInfo.GetRemoteCalleeName() and CallInfo.GetRemoteURL()
    /// will generate RPC_E_TIMEOUT COM errors (because the call or CallInfo seem to have been passed to engine,
    /// and GetXXX calls themselves did not time out, only the function call itself).
    /// 
    /// Getting any other property from calls usually works, so in case we get COM RPC_E_TIMEOUT error
    /// we should use less sophisticated method to get name and/or URL to use the call further anyway.
    /// </summary>
    private static Logger.Logger logger = new Logger.Logger(typeof(CallInfoExtension));
    #endregion

    /// <summary>
    /// On failure it returns an empty string, which getContactItem then passes on as the contact's
    /// display name.
    /// </summary>
    static public String getSafely_RemoteDisplayName(this MediaEngineLib.CallInfo info)
    {
        try
        {
            return info.RemoteDisplayName;
        }
        catch (System.Runtime.InteropServices.COMException rte)
        {
            if (rte.ErrorCode == unchecked((int)0x8001011F))
            {
                logger.warn("'CallInfoClass.get_RemoteDisplayName()' timeout period expired");
            }
            else
            {
            logger.error(rte);
            }
        }
        catch (System.Exception e)
        {
            logger.error(e);
        }
        return "";
    }

    /// <summary>
    /// Accessor to safely get RtpInfo for Call.
    /// </summary>
    /// <param name="info"></param>
    /// <param name="name"></param>
    /// <returns></returns>
    static public MediaEngineLib.CallRTPStreamInfo getSafely_RtpInfo(this MediaEngineLib.CallInfo info, String name)
    {
        // Looks up the RTP stream information by name through the RTPInfo indexer. It returns null
        // on any failure, so callers must check the result before use.
        try
        {
            return info.RTPInfo[name];
        }
        catch (System.Runtime.InteropServices.COMException rte)
        {
            if (rte.ErrorCode == unchecked((int)0x8001011F))
            {
                logger.warn("'CallInfoClass.getSafely_RtpInfo()' timeout period expired");
            }
            else
            {
                logger.error(rte);
            }
        }
        catch (System.Exception e)
        {
            logger.error(e);
        }
        return null;
    }

    static public String getSafely_RemouteSipUrl(this MediaEngineLib.CallInfo info)
    {
        try
        {
            // string.Normalize applies Unicode normalization form C, so canonically equivalent
            // URLs yield the same string. A null RemoteURL throws inside the try and yields an
            // empty string like any other failure.
            String normalized = info.RemoteURL.Normalize();
            return normalized;
        }
        catch (System.Runtime.InteropServices.COMException rte)
        {
            if (rte.ErrorCode == unchecked((int)0x8001011F))
            {
                logger.warn("'CallInfoClass.get_RemoteURL()' timeout period expired");
            }
            else
            {
                logger.error(rte);
            }
        }
        catch (System.Exception e)
        {
            logger.error(e);
        }
        return "";
    }

    static public String getSafely_LocalSipUrl(this MediaEngineLib.CallInfo info)
    {
        try
        {
            // Same pattern for the local URL: normalized to form C, and an empty string on any
            // failure.
            String normalized = info.LocalURL.Normalize();
            return normalized;
        }
        catch (System.Runtime.InteropServices.COMException rte)
        {
            if (rte.ErrorCode == unchecked((int)0x8001011F))
            {
                logger.warn("'CallInfoClass.get_RemoteURL()' timeout period expired");
            }
            else
            {
                logger.error(rte);
            }
        }
        catch (System.Exception e)
        {
            logger.error(e);
        }
        return "";
    }

    static public bool IsConference(this CallInfo info)
    {
        try
        {
            // Returns false for a null info, and also for any exception raised while reading
            // RemoteContact or testing it with ConferenceURI.IsConferenceAPI.
            return info != null && ConferenceURI.IsConferenceAPI(info.RemoteContact);
        }
        catch (Exception e)
        {
            logger.error(e);
        }
        return false;
    }
}
}

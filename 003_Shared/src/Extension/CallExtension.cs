using System;
using System.Text.RegularExpressions;
using ConferenceEngine.Common;
using MediaEngineLib;
using Shared.Model;
using Shared.Common;


namespace Shared.Extension
{
static public class CallExtension
    {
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
        return ContactFactory.CreateSipContact(url, callee);
    }

    static public bool isEqual(this MediaEngineLib.Call call, MediaEngineLib.Call secondCall)
    {
        if (call == null || secondCall == null)
            return false;

        return call.CallID.Equals(secondCall.CallID);
    }

    static public ISimpleContact GetContactByName(this ISimpleContact calleeUri)
    {
        SIPSettings settings = ServiceFactory.getSIPSettingsService();
        String sipURI = settings.IsRegistered ? settings.SIPURI : null;
        String domain = null;
        if (!String.IsNullOrEmpty(sipURI))
        {
            int index = sipURI.IndexOf('@');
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
            String ipPattern = @"^([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])\." + 
                               @"([01]?\d\d?|2[0-4]\d|25[0-5])\.([01]?\d\d?|2[0-4]\d|25[0-5])(:\d{1,5})?$";

            bool isMatched = Regex.Match(stripped, ipPattern).Success;

            if (isMatched || stripped.IndexOf('@') >= 0)
            {
                return new SipSimpleContact(calleeUri.Url, calleeUri.DisplayName);
            }
            else
            {
                return new SipSimpleContact(calleeUri.Url + '@' + domain, calleeUri.DisplayName);
            }
        }
    }

    static public bool IsConference(this MediaEngineLib.Call call)
    {
        return call != null && call.CallInfo.IsConference();
    }
    }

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

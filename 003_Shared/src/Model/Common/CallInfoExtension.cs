/*
 * Adapts the media engine's call records to the app's Session2 call model. GetCallType maps the
 * engine's call direction onto Session2.CallType. GetCallInfo wraps a session context's current
 * call in CallInfoImpl. CallInfoImpl passes most properties straight through to the wrapped record
 * and builds its signaling, RTP and media sub-objects lazily on first read.
 */
using System;
using MediaEngineLib;
using Shared.Extension;
using Shared.Model.Session2;

namespace Shared.Model.Common
{
  /// <summary>
  /// Call info extension.
  /// </summary>
  public static class CallInfoExtension
  {
    public static Session2.CallType GetCallType(this MediaEngineLib.ICallInfo info)
    {
      // Inbound is the starting value, so any DVCallType other than the three listed falls through
      // the switch and is reported as Inbound.
      Session2.CallType type = Session2.CallType.Inbound;

      switch (info.Type)
      {
        case DVCallType.DVCT_Inbound:
          type = Session2.CallType.Inbound;
          break;
        case DVCallType.DVCT_Outbound:
          type = Session2.CallType.Outbound;
          break;
        case DVCallType.DVCT_Missed:
          type = Session2.CallType.Missed;
          break;
      }
      return type;
    }

    public static ICallInfo GetCallInfo(this Session2.ISessionContext session)
    {
      // Returns null when there is no session or the session has no call session, so callers must
      // check the result before use.
      if (session != null && session.CallSession != null)
      {
        // Each call creates a new wrapper, so the lazily built sub-objects are cached per wrapper,
        // not per call.
        return new CallInfoImpl(session.CallSession.CallInfo);
      }
      return null; 
    }
  }

  public class CallInfoImpl : ICallInfo
  {
    private readonly MediaEngineLib.CallInfo callInfo;
    private CallSignalingInfoImpl signalingInfo;
    private CallRTPInfoImpl rtpInfo;
    private CallMediaInfoImpl mediaInfo;

    internal CallInfoImpl(MediaEngineLib.CallInfo info)
    {
      callInfo = info;
    }

    public string CallID
    {
      get { return callInfo.CallID; }
    }

    public Session2.CallType Type
    {
      // Reuses GetCallType above, so the same Inbound fallback applies to unlisted engine types.
      get { return callInfo.GetCallType(); }
    }
    
    public string RemoteDisplayName
    {
      get { return callInfo.getSafely_RemoteDisplayName();}
    }

    public string RemoteURL
    {
      get { return callInfo.getSafely_RemouteSipUrl(); }
    }

    public string RemoteContact
    {
      get { return callInfo.RemoteContact; }
    }

    public string LocalDisplayName
    {
      get { return callInfo.LocalDisplayName; }
    }

    public string LocalURL
    {
      get { return callInfo.LocalURL; }
    }

    public DateTime StartTime
    {
      get { return callInfo.StartTime; }
    }

    public DateTime? AcceptTime
    {
      get { return (DateTime?)callInfo.AcceptTime; }
    }

    public DateTime? EndTime
    {
      get { return (DateTime?)callInfo.EndTime; }
    }

    public Session2.EndReasonCode EndReasonCode
    {
      get { return callInfo.EndReasonCode.getEndReasonCode(); }
    }

    public ICallSignalingInfo SignalingInfo
    {
      get
      {
        // Created on first read and kept, so later reads return the same wrapper around the
        // record's SignalingInfo; RtpInfo and MediaInfo below follow the same pattern.
        if (signalingInfo == null)
        {
          signalingInfo = new CallSignalingInfoImpl(callInfo.SignalingInfo);
        }
        return signalingInfo;
      }
    }

    public ICallRTPInfo RtpInfo
    {
      get
      {
        if (rtpInfo == null)
        {
          rtpInfo = new CallRTPInfoImpl(callInfo.RTPInfo);
        }
        return rtpInfo;
      }
    }

    public ICallMediaInfo MediaInfo
    {
      get
      {
        if (mediaInfo == null)
        {
          mediaInfo = new CallMediaInfoImpl(callInfo.MediaInfo);
        }
        return mediaInfo;
      }
    }

    public string PreviousCallID
    {
      get { return callInfo.PreviousCallID; }
    }

    public string MetaData
    {
      get { return callInfo.MetaData; }
    }

    public bool RemoteSupportsTransfer
    {
      get { return callInfo.RemoteSupportsTransfer; }
    }

    public bool Secured
    {
      get { return callInfo.Secured; }
    }


    /// <summary>
    /// Clears the record's SynchronizationPending flag; this is the only member here that writes to
    /// the wrapped record rather than reading it.
    /// </summary>
    public void SetSynchronized()
    {
      callInfo.SynchronizationPending = false;
    }
  }
}

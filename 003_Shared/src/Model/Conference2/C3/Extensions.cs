/*
 * Extension methods that translate ConferenceEngine states, modes and participant URIs into the
 * app's model types and back, mainly for ConferenceC3Impl. Each state or mode mapping is a switch
 * with a fallback value for anything not listed. The collection helpers copy element by element,
 * in order, into new Collection instances.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ConferenceEngine;
using ConferenceEngine.Common;
using MediaEngineLib;
using Shared.Common;
using Shared.Model.Common;
using Shared.Model.Session2;


namespace Shared.Model.Conference2.C3
{
  public static class ConferenceStateExtension
  {
    /// <summary>
    /// This method implements conversion from C3 conference status to app conference status.
    /// </summary>
    public static ConferenceActivityStatus toConferenceActivityStatus(this ConferenceState state)
    {
      switch (state)
      {
        case ConferenceState.ACTIVE:
          return ConferenceActivityStatus.Active;
        case ConferenceState.ACTIVE_LIMITED_CAPACITY:
          return ConferenceActivityStatus.ActiveLimitedCapacity;
        case ConferenceState.FINISHED:
          return ConferenceActivityStatus.Finished;
        case ConferenceState.INVALID:
          return ConferenceActivityStatus.Invalid;
        case ConferenceState.PENDING:
          return ConferenceActivityStatus.InitializationPending;
        case ConferenceState.PREPARING:
          return ConferenceActivityStatus.Connecting;
      }

      // Unlisted states fall back to Connecting, the same value PREPARING maps to.
      return ConferenceActivityStatus.Connecting;
    }
  }

  public static class ParticipantExtension
  {
    /// <summary>
    /// This method implements conversion from C3 participant state to app session status.
    /// </summary>
    public static SessionStatus toSessionStatus(this ParticipantState state)
    {
      switch (state)
      {
        case ParticipantState.IDLE:
          return SessionStatus.Idle;
        case ParticipantState.INVITING:
          return SessionStatus.Calling;
        case ParticipantState.RINGING:
          return SessionStatus.Ringing;
        case ParticipantState.ESTABLISHED:
          return SessionStatus.InCall;
        case ParticipantState.LOCAL_HOLD:
        // Local and mutual hold both become Hold; only REMOTE_HOLD is reported separately.
        case ParticipantState.MUTUAL_HOLD:
          return SessionStatus.Hold;
        case ParticipantState.REMOTE_HOLD:
          return SessionStatus.RemoteHold;
        case ParticipantState.FINISHED:
          return SessionStatus.Closed;
      }

      // Any state not listed above is reported as WithoutSession.
      return SessionStatus.WithoutSession;
    }

    /// <summary>
    /// This method implements conversion from C3 participant mode to app media mode.
    /// </summary>
    public static MediaMode toMediaMode(this ParticipantMode mode)
    {
      switch (mode)
      {
        case ParticipantMode.AUDIO_ONLY:
          return MediaMode.AudioOnly;
        case ParticipantMode.VIDEO_ONLY:
          return MediaMode.VideoOnly;
        case ParticipantMode.AUDIO_VIDEO:
          return MediaMode.AudioVideo;
      }

      // Unlisted modes become Unknown rather than throwing.
      return MediaMode.Unknown;
    }
  }
  
  public static class ContactCollectionExtension
  {
    public static Collection<ParticipantURI> toParticipantCollection(this Collection<ISimpleContact> contacts)
    {
      Collection<ParticipantURI> result = new Collection<ParticipantURI>();

      // Keeps input order; each contact goes through toParticipant, so every URL gets the sip
      // prefix.
      foreach (ISimpleContact contact in contacts)
      {
        result.Add(contact.toParticipant());
      }

      return result;
    }
  }

  public static class ContactExtension
  {
    public static ParticipantURI toParticipant(this ISimpleContact contact)
    {
      // The URL is passed through AddSipPrefix; the display name is used unchanged.
      return new ParticipantURI(ContactFactory.AddSipPrefix(contact.Url), contact.DisplayName);
    }
  }

  public static class ParticipanExtension
  {
    public static ISimpleContact toContactItem(this ParticipantURI participant)
    {
      // Uses the participant URI as it is, with no prefix step, unlike toParticipant.
      return ContactFactory.CreateSipContact(participant.URI, participant.DisplayName);
    }
  }

  public static class CollectionExtensin
  {
    public static Collection<T> toCollection<T>(this List<T> list)
    {
      // Shallow copy: later changes to the list do not affect the returned collection. A null list
      // throws when the loop starts.
      Collection<T> collection = new Collection<T>();
      foreach (T elem in list)
      {
        collection.Add(elem);
      }
      return collection;
    }
  }

  
}

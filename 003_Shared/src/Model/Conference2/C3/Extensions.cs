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
        case ConferenceState.Active:
          return ConferenceActivityStatus.Active;
        case ConferenceState.ActiveLimitedCapacity:
          return ConferenceActivityStatus.ActiveLimitedCapacity;
        case ConferenceState.Finished:
          return ConferenceActivityStatus.Finished;
        case ConferenceState.Invalid:
          return ConferenceActivityStatus.Invalid;
        case ConferenceState.Initialising:
          return ConferenceActivityStatus.InitializationPending;
        case ConferenceState.Connecting:
          return ConferenceActivityStatus.Connecting;
      }

      return ConferenceActivityStatus.Connecting;
    }
  }
  
  public static class ContactCollectionExtension
  {
    public static Collection<ParticipantURI> toParticipantCollection(this Collection<ISimpleContact> contacts)
    {
      Collection<ParticipantURI> result = new Collection<ParticipantURI>();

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
      return new ParticipantURI(ContactFactory.AddSipPrefix(contact.Url), contact.DisplayName);
    }
  }

  public static class ParticipanExtension
  {
    public static ISimpleContact toContactItem(this ParticipantURI participant)
    {
      return ContactFactory.CreateSipContact(participant.URI, participant.DisplayName);
    }
  }

  public static class CollectionExtensin
  {
    public static Collection<T> toCollection<T>(this List<T> list)
    {
      Collection<T> collection = new Collection<T>();
      foreach (T elem in list)
      {
        collection.Add(elem);
      }
      return collection;
    }
  }

  
}

/*
 * Keeps a cached list of contacts and a map of group names to contacts, both read from a MOCLib
 * Messenger. Sign-in, sign-out, contact add/remove and group events only set invalidation flags.
 * The CONTACTS getter rebuilds the contact list on the next read. Groups are rebuilt only when
 * UpdateGroups is called. Status changes are passed on first to the contact's own event and then
 * to the list-level event. Lookups catch every exception, log it at debug level and return null or
 * whatever was collected before the failure.
 */
using MOCLib;

using Shared.Common;
using Shared.Events;
using Shared.Extension;

using Shared.Logger;

using Shared.Templates.TypeAhead;
using Shared.Templates.TypeAhead.Model;

using System;
using System.Collections.Generic;
using System.Linq;

namespace GARTAREL.Controller.OfficeCommunicator
{
  public partial class MocContactList : IContactList
  {
    private static Logger logger = new Logger(typeof(MocContactList));

    #region IContactList

    MOCLib.Messenger mocCommunicator;
    private List<MocContact> contacts;
    private Dictionary<string, List<MocContact>> groups;

    private bool invalidateContacts;
    private bool invalidateGroups;
    /// <summary>
    /// Exposed so callers can decide when to run UpdateGroups; UpdateGroups itself does not read or
    /// clear the flag.
    /// </summary>
    public bool InvalidateGroups => invalidateGroups;

    public CustomEvent<IExtContact, ExtStatus> OnContactStatusChanged { get; private set; }
    public CustomEvent<IContactList> OnContactListChanged { get; private set; }

    public MocContactList(MOCLib.Messenger _mocCommunicator)
    {
      OnContactListChanged = new CustomEvent<IContactList>();
      OnContactStatusChanged = new CustomEvent<IExtContact, ExtStatus>();
      UpdateMocCommunicator(_mocCommunicator);
    }

    /// <summary>
    /// Identity conversion used by ConvertAll, since each MocContact is already an IExtContact.
    /// </summary>
    static Converter<MocContact, IExtContact> toIExtContact = delegate (MocContact s) { return s; };
    #endregion IContactList

    #region Methods

    public void UpdateMocCommunicator(Messenger _mocCommunicator)
    {
      // The lock on this instance covers only the messenger swap; the lookups below do not take
      // it.
      lock (this)
      {
        UpdateMocCommunicator_unsafe(_mocCommunicator);
      }
    }

    /// <summary>
    /// Sign-out and sign-in only mark both caches stale; the rebuild happens on the next read.
    /// </summary>
    private void mocCommunicator_OnSignout()
    {
      invalidateGroups = true;
      invalidateContacts = true;
    }

    private void mocCommunicator_OnSignin(int hr)
    {
      invalidateGroups = true;
      invalidateContacts = true;
    }

    private void mocCommunicator_OnContactStatusChange(object pMContact, MISTATUS mStatus)
    {
      IMessengerContact newContact = (IMessengerContact)pMContact;
      // The lookup goes through CONTACTS, so a stale cache is rebuilt before the contact is
      // searched.
      IExtContact mocContact = GetContactBySip(newContact.SigninName);
      ExtStatus verified = mStatus.toExtStatus();

      // A status change for a contact missing from the cache is logged and no event fires.
      if (mocContact == null)
      {
        logger.warn("MOC contact " + newContact.SigninName + " not found");
        return;
      }

      // The contact's own event fires before the list-level event, so per-contact listeners see
      // the status first.
      mocContact.OnStatusChanged.fire(mocContact, verified);
      OnContactStatusChanged.fire(mocContact, verified);
    }

    private void mocCommunicator_OnGroupNameChanged(int hr, object pMGroup)
    {
      invalidateGroups = true;
    }

    private void mocCommunicator_OnGroupRemoved(int hr, object pMGroup)
    {
      invalidateGroups = true;
    }

    private void mocCommunicator_OnGroupAdded(int hr, object pMGroup)
    {
      invalidateGroups = true;
    }

    /// <summary>
    /// Contact add and remove also fire OnContactListChanged; group changes only set the flag and
    /// fire nothing.
    /// </summary>
    private void mocCommunicator_OnContactListAdd(int hr, object pMContact)
    {
      invalidateContacts = true;
      OnContactListChanged.fire(this);
    }

    private void mocCommunicator_OnContactListRemove(int hr, object pMContact)
    {
      invalidateContacts = true;
      OnContactListChanged.fire(this);
    }

    public void UpdateGroups()
    {
      Dictionary<string, List<MocContact>> newgroups = new Dictionary<string, List<MocContact>>();

      try
      {
        IMessengerGroups groups = (IMessengerGroups)mocCommunicator.MyGroups;
        
        foreach (object groupItem in groups)
        {
          IMessengerGroup group = (IMessengerGroup)groupItem;
          // A group named "~" is skipped and never appears in the map.
          if ("~".Equals(group.Name)) 
            continue;
          IMessengerContacts contacts = (IMessengerContacts)group.Contacts;
          List<MocContact> mocContacts = toMocContacts(contacts);
          // Dictionary.Add throws on a duplicate group name; the catch below ends the loop,
          // leaving only the groups added before it.
          newgroups.Add(group.Name, mocContacts);
        }
      }
      catch (Exception)
      {
        logger.debug("UpdateGroups Exception, do nothing ");
      }

       // Assigned even after an exception, so a failure leaves a partial or empty map in place of
       // the old one.
       this.groups = newgroups;
    }

    /// <summary>
    /// retrieves the MOC contact list
    /// </summary>
    public void UpdateItems()
    {
       List<MocContact> newitems = new List<MocContact>();

      try
      {
        IMessengerContacts contacts = (IMessengerContacts)mocCommunicator.MyContacts;        
        List<MocContact> list = toMocContacts(contacts);
        newitems.AddRange(list);

        // The signed-in user is added when IsEqual finds no match in the fetched list; if this
        // lookup throws, the contacts already added are still kept.
        MocContact localUser = (MocContact)LocalFactory.MessengerEngine.GetContact(mocCommunicator.MySigninName);
        bool localUserFound = list.Any(mocContact => mocContact.IsEqual(localUser));
        if (!localUserFound)
        {
          newitems.Add(localUser);
        }
      }
      catch (Exception)
      {
        logger.debug("UpdateItems Exception, do nothing ");
      }

      this.contacts = newitems;
    }

    /// <summary>
    /// Wraps each COM contact; a failure partway returns the contacts wrapped so far.
    /// </summary>
    public static List<MocContact> toMocContacts(IMessengerContacts contacts)
    {
      List<MocContact> list = new List<MocContact>();
     
      try
      {
        foreach (object contact in contacts)
        {          
          list.Add(new MocContact((IMessengerContact)contact));
        }
      }
      catch (Exception)
      {
        logger.debug("toMocContacts Exception, do nothing ");
      }
      return list;
    }

    private List<MocContact> CONTACTS
    {
      get
      {
        if (invalidateContacts)
        {
          // The flag is cleared after UpdateItems even when it caught an exception, so a partial
          // list stays until the next invalidation.
          UpdateItems();
          invalidateContacts = false;
        }
        return contacts;
      }
    }
    #endregion Methods

    #region IContactList

    public IExtContact GetContactBySip(ISimpleContact sipContact) { return GetContactBySip(sipContact.Url); }

    public List<IExtContact> Contacts { get { return CONTACTS.ConvertAll(toIExtContact); } }

    public IExtContact GetContactBySip(string sipstr)
    {
      try
      {
        foreach (MocContact contact in CONTACTS)
        {
          // Returns the first cached contact that IsEqual matches.
          if (contact.IsEqual(sipstr)) { return contact; }
        }
      }
      catch (Exception)
      {
        logger.debug("GetContactBySip Exception, do nothing ");
      }

      return null;
    }

    public List<IExtContact> SearchByNameAndSip(string searchText, int maxCount)
    {
      List<IExtContact> ret = new List<IExtContact>();
      try
      {
        foreach (MocContact contact in CONTACTS)
        {
          // The signed-in user is never returned. The count check runs after each contact, so with
          // maxCount 3 the loop stops at the third match. With maxCount 0 the result is empty when
          // the first contact doesn't match, but holds one entry when it does.
          if (!contact.isMyself && contact.ContainsIgnoreCase(searchText))
          {
            ret.Add(contact);
          }
          if(ret.Count >= maxCount)
          {
            break;
          }
        }
      }
      catch (Exception)
      {
        logger.debug("SearchByNameAndSip Exception, do nothing ");
      }
      return ret;
    }
    #endregion IContactList
  }
}

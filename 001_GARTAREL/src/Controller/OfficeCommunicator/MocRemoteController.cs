/*
 * Adapts the remote controller for Office Communicator. InitializeServices hooks SIP registration
 * changes to the inherited OnRegistrationStateChange. It also starts a RemoteWarningManager that
 * reports through FireNotification. The call methods turn a conversation window, a contact-list
 * string or a display name into SIP addresses. One address goes to PlaceCall, several go to
 * PlaceConference. The Async methods wrap these through DispatcherCall. Two small extension
 * classes format contact lists and dump them for logging.
 */
using GARTAREL.Controller.Common;

using GARTAREL.Controller.Settings;

using GARTAREL.Extension;

using MOCLib;

using Shared.Common;
using Shared.Events;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;
using System;
using System.Collections.Generic;

namespace GARTAREL.Controller.OfficeCommunicator
{
  public class MocRemoteController : RemoteController
  {
    private static Logger logger = new Logger(typeof(MocRemoteController));

    #region Operation Methods
    public MocRemoteController()
    {
      logger.debug("MocRemoteController constructed.");
    }
    public override void InitializeServices()
    {
      if (IsServicesInitialized)
      {
        return;
      }

      // The flag is set before either step runs, so a second call returns even if the first one
      // failed partway.
      IsServicesInitialized = true;
      LyncSipRegistrationInitialize();
      WarningServiceInitialize();
    }

    private RemoteWarningManager RemoteWarningManager;
    #endregion Operation Methods

    #region SIP Registration

    private void LyncSipRegistrationInitialize()
    {
      logger.debug("LyncSipRegistrationInitialize.");
      try
      {
        SIPSettings sipSettings = ServiceFactory.getSIPSettingsService();
        // Registration changes now reach the inherited OnRegistrationStateChange, which raises
        // OnSipRegistrationChanged; if the service can't be fetched, the warning service is still
        // set up.
        sipSettings.OnRegistrationStateChange.EventHandler += OnRegistrationStateChange;
      }
      catch (ControllerException ex)
      {
        logger.error("LyncSipRegistrationInitialize: Unable to get SIPSettingsService. Exception= {0}", ex);
      }
    }

    #endregion

    #region SIP Registration Properties

    /// <summary>
    /// Each read queries the settings service afresh, with no exception handling here.
    /// </summary>
    public SIPRegistrationState SipRegistrationStatus
    {
      get
      {
        return ServiceFactory.getSIPSettingsService().RegistrarState;
      }
    }

    public SIPRegistrationReasonCode SipRegistrationReasonCode
    {
      get
      {
        return ServiceFactory.getSIPSettingsService().RegistrarReason;
      }
    }

    public bool IsSipRegistrationRegistered
    {
      get
      {
        return ServiceFactory.getSIPSettingsService().IsRegistered;
      }
    }

    #endregion

    private void WarningServiceInitialize()
    {
      logger.debug("WarningServiceInitialize.");
      RemoteWarningManager = new RemoteWarningManager();
      // The manager reports warnings through FireNotification, which raises OnRemoteWarning.
      RemoteWarningManager.Initialize(FireNotification);
    }

    #region Calling Methods

    public void PlaceCallFromConversationWindow(Session2.MediaMode callMode, IntPtr hWnd)
    {
      logger.threadDebug("GARTARELRemoteController::PlaceCallFromConversationWindow");

      // The 'as' cast yields null when the messenger engine is not a MocMessenger.
      MocMessenger messenger = LocalFactory.MessengerEngine as MocMessenger;

      List<MocContact> participants = messenger.GetConversationWindowContacts(hWnd);

      int count = participants.Count;

      logger.threadDebug("GARTARELRemoteController::PlaceCallFromConversationWindow: count={0}, sip={1}", count, participants.toSipString());

      // Several participants become one conference, a single participant becomes a call, and zero
      // participants do nothing; unlike CallContactList, the signed-in user is not filtered out
      // here.
      if (count > 1)
      {
        List<string> contactList = new List<string>();
        foreach (MocContact c in participants)
        {
          contactList.Add(c.Url);
        }
        PlaceConference(contactList.ToArray(), callMode);
      }
      else if (count == 1)
      {
        PlaceCall(participants[0].Url, callMode);
      }
    }

    public void CallContactList(string strContactsList, Session2.MediaMode callMode)
    {
      logger.debug("GARTARELRemoteController::CallContactList");

      List<string> contactList = new List<string>();

      // The literal placeholder "%contact-id%" means the participants come from the current
      // conversation window rather than from the string.
      if ("%contact-id%".Equals(strContactsList))
      {
        logger.threadDebug("MOC.version == r2");

        MocMessenger messenger = LocalFactory.MessengerEngine as MocMessenger;

        DateTime start = DateTime.Now;

        // Waits up to 2000 ms for the trigger; the result is ignored, so the code carries on after
        // a timeout too.
        messenger.ConversationWindowTrigger.WaitOne(2000);

        logger.threadDebug("Waiting for ConversationWindow trigger {0}", (DateTime.Now - start).TotalMilliseconds);

        List<MocContact> participants = messenger.GetConversationWindowContacts(IntPtr.Zero);

        logger.threadDebug("GetConversationWindowContacts sip={0}", participants.toSipString());

        foreach (MocContact c in participants)
        {
          // The signed-in user is left out so only the other participants are called.
          if (!c.isMyself)
          {
            contactList.Add(c.Url);
          }
        }
      }
      else
      {
        logger.threadDebug("MOC.version == r1");
        // The text after the first '=' is split on commas; with no '=', IndexOf gives -1 and the
        // whole string is used. For example, "x=<sip:a@b>,<sip:c@d>" yields "sip:a@b" and
        // "sip:c@d". Entries are not trimmed, so " <sip:c@d>" keeps its brackets.
        int startpos = strContactsList.IndexOf("=");
        string contacts = strContactsList.Substring(startpos + 1);

        string[] contactsList = contacts.Split(',');
        for (int i = 0; i < contactsList.Length; i++)
        {
          contactList.Add(removeBreckets(contactsList[i]));
        }
      }

      // An empty list is only logged; no call and no message box.
      if (contactList.Count == 0)
      {
        logger.error("No contacts for call");
      }
      else if (contactList.Count == 1)
      {
        logger.debug("PlaceCall count = {0}, sips = {1}", 1, contactList[0]);
        this.PlaceCall(contactList[0], callMode);
      }
      else
      {
        logger.debug("PlaceConference count = {0}, sips = {1}", contactList.Count, contactList.toSipString());
        PlaceConference(contactList.ToArray(), callMode);
      }
    }

    public void PlaceCallByName(string name, Session2.MediaMode callMode)
    {
      try
      {
        ISimpleContact[] list = SelectTypeAheadContacts(name);

        logger.threadDebug("PlaceCallByName name={0}, found contacts count={1}", name, list.Length);

        // The sign-in check comes before the match count, so a signed-out user gets that message
        // even when matches exist.
        if (!LocalFactory.MessengerEngine.IsUserSignin)
        {
          logger.error("Microsoft Office Communicator is not running.");
          GARTAREL.View.Warning.SystemMessageBox.Show(GARTAREL.Properties.Resources.PlaceCall_UserLogout, GARTARELBrand.Properties.BrandResources.ApplicationTitle);
        }
        else if (list.Length == 0)
        {
          logger.error("Could not find contact for call");
          GARTAREL.View.Warning.SystemMessageBox.Show(GARTAREL.Properties.Resources.PlaceCall_NoContact, GARTARELBrand.Properties.BrandResources.ApplicationTitle);
        }
        else if (list.Length == 1)
        {
          string sip = list[0].Url;
          logger.debug("PlaceCall count = {0}, sips = {1}", 1, sip);
          this.PlaceCall(sip, callMode);
        }
        else  // more sips in list
        { // more the one sip in list. now try to find the right one.

          ISimpleContact selectedContact = null;  // null for not match found.
          List<ISimpleContact> allSipList = new List<ISimpleContact>(list);

          // debug
          allSipList.printFirst10Items("SELECTED ITEMS: " + name);


          // first : try to find a match. the following select is case insensitive
          List<ISimpleContact> exactMatchList = allSipList.FindAll(delegate (ISimpleContact sc)
          {
            // First pass: a single case-insensitive display-name match is selected.
            return string.Compare(sc.DisplayName, name, true) == 0;  // CASE IN_SENSITIVE
          });
          if (exactMatchList.Count == 1) selectedContact = exactMatchList[0];


          // second: try to find an exact match. the following select is case sensitive
          List<ISimpleContact> caseInsensitiveList = allSipList.FindAll(delegate (ISimpleContact sc)
          {
            // Second pass, used only when the first found no single match. Example: the name
            // "Anna" against "anna", "ANNA" and "Anna" matches three times ignoring case, but once
            // exactly, so "Anna" is chosen.
            return string.Compare(sc.DisplayName, name, false) == 0;  // CASE SENSITIVE
          });
          if ((caseInsensitiveList.Count == 1) && (selectedContact == null))  // only set the selectedContact if we got no match yet
            selectedContact = caseInsensitiveList[0];


          if (selectedContact != null)
          {
            logger.debug("PlaceCall count = {0}, sips = {1}", 1, selectedContact.Url);
            this.PlaceCall(selectedContact.Url, callMode);
          }
          else
          {
            // Several matches and no single match in either pass, so no call is placed.
            logger.error("Too much contacts found, couldn't place call");
            GARTAREL.View.Warning.SystemMessageBox.Show(GARTAREL.Properties.Resources.PlaceCall_TooMuchContacts, GARTARELBrand.Properties.BrandResources.ApplicationTitle);
          }
        }
      }
      catch (Exception ex)
      {
        // Any failure is logged at debug level only; the user sees no message.
        logger.debug("PlaceCallByName, {0}", ex);
      }
    }

    /// <summary>
    /// Strips one pair of angle brackets only when both are present: "&lt;sip:a@b&gt;" becomes
    /// "sip:a@b", while "&lt;sip:a@b" is returned unchanged.
    /// </summary>
    private string removeBreckets(string sip_str)
    {
      if (sip_str.StartsWith("<") && sip_str.EndsWith(">"))
      {
        return sip_str.Substring(1, sip_str.Length - 2);
      }
      return sip_str;
    }

    #endregion Calling Methods

    #region Asynchroni Methods for network communication calls



    public void CallContactListAsync(string strContactsList, Session2.MediaMode callMode)
    {
      DispatcherCall asyncCall = new DispatcherCall(delegate ()
      {
        this.CallContactList(strContactsList, callMode);
      });
      asyncCall.AsyncCall();
    }

    public void PlaceCallByNameAsync(string strName, Session2.MediaMode callMode)
    {
      DispatcherCall asyncCall = new DispatcherCall(delegate ()
      {
        this.PlaceCallByName(strName, callMode);
      });
      asyncCall.AsyncCall();
    }

    public void PlaceCallFromConversationWindowAsync(Session2.MediaMode callMode, IntPtr hWnd)
    {
      DispatcherCall asyncCall = new DispatcherCall(delegate ()
      {
        this.PlaceCallFromConversationWindow(callMode, hWnd);
      });
      asyncCall.AsyncCall();
    }
    #endregion Asynchroni Methods for network communication calls
  }

  public static class MocListExtension
  {
    /// <summary>
    /// Every item is followed by ", ", the last one included; ["a","b"] gives "a, b, " and an empty
    /// list gives "".
    /// </summary>
    public static string toSipString(this List<MocContact> list)
    {
      string res = "";

      foreach (MocContact item in list)
      {
        res += item.Url + ", ";
      }
      return res;
    }

    public static string toSipString(this List<string> list)
    {
      string res = "";

      foreach (string item in list)
      {
        res += item + ", ";
      }
      return res;
    }
  }

  public static class DebugExtension
  {
    private static Logger logger = new Logger(typeof(DebugExtension));

    /// <summary>
    /// Logs at most the first ten items, one ToString line each.
    /// </summary>
    public static void printFirst10Items(this List<ISimpleContact> list)
    {
      for (int i = 0; i < list.Count && i < 10; i++)
      {
        logger.debug(list[i].ToString());
      }
    }

    public static void printFirst10Items(this List<ISimpleContact> list, string title)
    {
      // The title is logged before the items so the dump can be found in the log.
      logger.debug(title);
      list.printFirst10Items();
    }
  }
}

/*
 * Wraps the Lync client object model behind one lazily created singleton that other code uses to
 * read contacts, phone numbers and photos, publish availability, run contact searches and join or
 * phone into conferences, with conversations identified by their window handles. Initialize picks
 * up a running client on a background thread and hooks its state changes; each time the client
 * reaches SignedIn, InitializeClient caches Self and ContactManager, hooks conversation events and
 * sets IsInitialized, which gates the contact methods. Every conversation, existing or added
 * later, gets property and audio/video modality handlers plus UI Automation hooks on its window.
 * Those handlers turn Lync events into the OnConferenceWindowCreated and OnConversationBusyChanged
 * events, keyed by window handle.
 */
using Microsoft.Lync.Model;
using Microsoft.Lync.Model.Conversation;
using Microsoft.Lync.Model.Extensibility;
using GARTAREL.Controller;
using GARTAREL.Controller.OfficeCommunicator;
using Shared.Common;
using Shared.Events;
using Shared.Logger;
using Shared.Model.Session2;
using Shared.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;

namespace GARTARELBrand.Controller
{
    /// <summary>
    /// LyncClientManager implements a central API for accessing Lync Client
    /// Microsoft.Lync.Model
    /// </summary>
    public class LyncClientManager : ILyncConversationManager
    {
        private static readonly Logger _logger = new Logger(typeof(LyncClientManager));

        // Local variables
        private LyncClient LyncClient = null;
        private Self _self = null;
        private ContactManager ContactManager = null;
        /// <summary>
        /// Maximum number of results StartContactSearch asks BeginSearch to return.
        /// </summary>
        private const int SearchMaxRes = 50;

        /// <summary>
        /// Backing field for the singleton; Shutdown sets it back to null, so the next Instance
        /// read builds a fresh, uninitialized manager.
        /// </summary>
        private static LyncClientManager _instance;
        public static LyncClientManager Instance
        {
            get { return _instance ?? (_instance = new LyncClientManager()); }
        }

        /// <summary>
        /// Set only by InitializeClient and cleared by ReleaseClient; GetContactPhoto,
        /// GetPhoneNumbers, GetMyPhoneNumbers and StartContactSearch return null or an empty list
        /// while it is false.
        /// </summary>
        private bool IsInitialized = false;

        #region Constructors/Destructors

        /// <summary>
        /// Private so that instances come only from the Instance property.
        /// </summary>
        private LyncClientManager()
        {
        }

        #endregion

        #region Public Interface

        public void Initialize()
        {
            _logger.debug("LyncClientManager::Initialize");
            // Both steps run in order on one non-UI call, because the second only acts when the
            // first has obtained a client.
            new DispatcherCall(() =>
            {
                InitializeLyncClient1();
                InitializeLyncClient2();
            }
              ).NonUIAsyncCall();

        }

        private void InitializeLyncClient1()
        {
            _logger.debug("LyncClientManager::InitializeLyncClient1");
            try
            {
                // The client is fetched only for the Lync plugin profile; under any other profile
                // LyncClient stays null and every later step that checks it does nothing.
                if (GARTARELApplicationProperties.PluginLFProfile == LocalFactoryProfiles.MicrosoftLyncPlugin)
                {
                    LyncClient = LyncClient.GetClient();
                }
            }
            catch (ClientNotFoundException exc)
            {
                _logger.error(exc);
            }
            catch (NotStartedByUserException exc)
            {
                _logger.error(exc);
            }
            catch (LyncClientException exc)
            {
                _logger.error(exc);
            }
            catch (SystemException exc)
            {
                // SystemException types listed in IsLyncException are logged like the
                // Lync-specific failures above; any other SystemException is rethrown.
                if (IsLyncException(exc))
                {
                    _logger.error(exc);
                }
                else
                {
                    throw;
                }
            }
        }

        private void InitializeLyncClient2()
        {
            _logger.debug("LyncClientManager::InitializeLyncClient2");

            // If the Lync client exists we wire State Change event so that we
            // can monitor Lync client state.
            if (LyncClient != null)
            {
                _logger.info("Wiring up LyncClient_StateChanged");
                // The StateChanged hook is what later calls InitializeClient and ReleaseClient as
                // the user signs in or the client goes uninitialized.
                LyncClient.StateChanged += new EventHandler<ClientStateChangedEventArgs>(OnLyncClientStateChanged);

                // Call InitializeClient if we are logged in already
                if (LyncClient.State == ClientState.SignedIn)
                {
                    // If the user signed in before this manager started, no SignedIn transition
                    // will arrive, so setup runs here directly.
                    InitializeClient();
                }
            }

        }

        /// <summary>
        /// Attempt to get SIP name of conference URL put up in window 
        /// Only works for conference based IM conversations
        /// </summary>
        /// <param name="hwnd"> conversation window hwnd</param>
        /// <returns> SipSimpleContact list of all contacts in conference </returns>
        public List<SipSimpleContact> GetContactsByConversationWindow(IntPtr hwnd)
        {
            // Returns null when there is no client, manager, automation, matching window or when
            // an exception is caught; a matching window whose only participant is the local user
            // yields an empty list.
            try
            {
                if (LyncClient == null)
                    return null;

                if (LyncClient.ConversationManager == null)
                    return null;

                Automation automation = LyncClient.GetAutomation();
                if (automation == null)
                    return null;

                foreach (Conversation conversation in LyncClient.ConversationManager.Conversations)
                {
                    ConversationWindow window = automation.GetConversationWindow(conversation);
                    // Windows are compared by raw handle, and the first conversation whose window
                    // matches ends the search.
                    if (window.Handle == hwnd)
                    {
                        List<SipSimpleContact> Parts = new List<SipSimpleContact>();
                        foreach (Participant p in conversation.Participants)
                        {
                            // The local user is skipped, so the list holds only the other parties.
                            if (!p.IsSelf)
                            {
                                Contact contact = p.Contact;
                                string Uri = contact.Uri;
                                string DisplayName = contact.GetContactInformation(ContactInformationType.DisplayName) as string;
                                Parts.Add(new SipSimpleContact(Uri, DisplayName));
                            }
                        }
                        return Parts;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.error("GetContactsByConversationWindow", ex);
            }

            return null;
        }

        /// <summary>
        /// True if this instance is initialized with a lync client
        /// </summary>
        public static bool IsRunning
        {
            // Static so callers can test state without forcing creation through Instance; false
            // before the first SignedIn, after ReleaseClient and after Shutdown.
            get { return (_instance != null) && _instance.IsInitialized; }
        }

        /// <summary>
        /// Set/Get Availability
        /// <param name="availability"> ContactAvailability </param>
        /// </summary>
        public void SetAvailabilityState(ContactAvailability availability)
        {
            if (LyncClient == null)
                return;

            // Only the availability entry is published, so other published contact information is
            // left as it is.
            Dictionary<PublishableContactInformationType, object> state = new Dictionary<PublishableContactInformationType, object>
                {
                    {PublishableContactInformationType.Availability, availability}
                };

            try
            {
                // Publishing is asynchronous; PublishContactInformationCallback completes it with
                // EndPublishContactInformation and logs any failure there.
                LyncClient.Self.BeginPublishContactInformation(state, PublishContactInformationCallback, null);
            }
            catch (Exception ex)
            {
                _logger.error("SetAvailabilityState", ex);
            }
        }

        /// <summary>
        /// Join given conference via asynchronous call to external conferencing server
        /// </summary>
        /// <param name="conferenceUrl"> conference URL </param>
        public void JoinConferenceAsync(string conferenceUrl)
        {
            // The delegate's BeginInvoke runs JoinConference on a thread-pool thread and passes no
            // callback, so this returns at once and the caller gets no result.
            Action<string> invoker = JoinConference;
            invoker.BeginInvoke(conferenceUrl, null, null);
        }

        /// <summary>
        /// Join given conference via external conferencing server
        /// </summary>
        /// <param name="conferenceUrl"> conference URL </param>
        public void JoinConference(string conferenceUrl)
        {
            // A missing client or an empty URL makes this a silent no-op.
            if (LyncClient == null || String.IsNullOrEmpty(conferenceUrl))
                return;

            LyncClient.ConversationManager.JoinConference(conferenceUrl);
        }

        // Attempt to start External conference (over Conferencing server to mix phone and desktop parties) for given ConversationWindow
        /// <summary>
        /// Attempt to create external Phone connection for desktop conference IM
        /// </summary>
        /// <param name="hwnd"> Conversation window </param>
        /// <param name="phoneUri"> SIP name </param>
        public void JoinConferenceByPhoneAsync(IntPtr hwnd, string phoneUri)
        {
            Action<IntPtr, string> invoker = JoinConferenceByPhone;
            invoker.BeginInvoke(hwnd, phoneUri, null, null);
        }

        /// <summary>
        /// Attempt to create external Phone connection for desktop conference IM
        /// </summary> 
        /// <param name="hwnd"> Conversation window </param>
        /// <param name="phoneUri"> SIP name </param>
        public void JoinConferenceByPhone(IntPtr hwnd, string phoneUri)
        {
            // Only conversations that carry a ConferenceUri property are phoned in; the window is
            // looked up again below to reach its conversation.
            if (IsConversationConference(hwnd))
            {
                ConversationWindow window = GetConversationWindow(hwnd);
                if (window != null)
                {
                    ConnectConversationByPhone(window.Conversation, phoneUri);
                }
            }
        }

        /// <summary>
        /// Attempt to create external Phone connection for given ConferenceUrl 
        /// </summary>
        /// <param name="conferenceUrl">Conference URL</param>
        /// <param name="phoneUri"> SIP name </param>
        public void JoinConferenceByPhoneAsync(string conferenceUrl, string phoneUri)
        {
            Action<string, string> invoker = JoinConferenceByPhone;
            invoker.BeginInvoke(conferenceUrl, phoneUri, null, null);
        }

        /// <summary>
        /// The URL is matched as a substring by GetConversationByConferenceUrl; a null conversation
        /// from it makes ConnectConversationByPhone return without action.
        /// </summary>
        public void JoinConferenceByPhone(string conferenceUrl, string phoneUri)
        {
            Conversation conversation = GetConversationByConferenceUrl(conferenceUrl);
            ConnectConversationByPhone(conversation, phoneUri);
        }

        /// <summary>
        /// Join the conference of the given conversation window with audio
        /// </summary>
        /// <param name="hwnd"> Conversation window </param>
        public void JoinAudio(IntPtr hwnd)
        {
            JoinConversationConference(hwnd, MediaMode.AudioOnly);
        }

        /// <summary>
        /// Join the conference of the given conversation window with audio and video
        /// </summary>
        /// <param name="hwnd"> Conversation window </param>
        public void JoinVideo(IntPtr hwnd)
        {
            JoinConversationConference(hwnd, MediaMode.AudioVideo);
        }

        /// <summary>
        /// Join the conference of the given conversation window by phone
        /// </summary>
        /// <param name="hwnd"> Conversation window </param>
        /// <param name="phoneUri"> tel URI of the phone </param>
        public void JoinPhone(IntPtr hwnd, string phoneUri)
        {
            JoinConferenceByPhone(hwnd, phoneUri);
        }

        /// <summary>
        /// Join the conference URL of the given conversation window with the application
        /// </summary>
        private void JoinConversationConference(IntPtr hwnd, MediaMode mode)
        {
            // The URL comes from the window's conversation ConferenceUri property; a plain,
            // non-conference conversation has none and is only logged.
            string conferenceUrl = GetConversationConverenceUrl(hwnd);
            if (String.IsNullOrEmpty(conferenceUrl))
            {
                _logger.error("JoinConversationConference: no conference for the conversation window");
                return;
            }

            // The join is handed to a MocRemoteController obtained from LocalFactory, together
            // with the conversation id and the requested media mode.
            MocRemoteController remoteController = LocalFactory.CreateInstanceOf<MocRemoteController>();
            remoteController.JoinConference(conferenceUrl, GetConversationId(hwnd), mode);
        }

        /// <summary>
        /// Attempt to create external Phone connection
        /// </summary> 
        /// <param name="conversation">Lync Conversation</param>
        /// <param name="phoneUri"> SIP name </param>
        private void ConnectConversationByPhone(Conversation conversation, string phoneUri)
        {
            // Any missing input or a missing client ends the attempt quietly, with nothing logged.
            if (conversation == null || String.IsNullOrEmpty(phoneUri) || LyncClient == null)
                return;

            // phoneUri is used both to look up the contact and to pick its endpoint, so it must be
            // a URI the contact manager can resolve.
            Microsoft.Lync.Model.Contact myContact = LyncClient.ContactManager.GetContactByUri(phoneUri);
            if (myContact != null)
            {
                var myTelEndpoints = (List<object>)myContact.GetContactInformation(ContactInformationType.ContactEndpoints);
                ContactEndpoint myTelEndpoint = null;
                // The first endpoint whose URI contains phoneUri as a substring is chosen; for
                // example, phoneUri "tel:+100" would match an endpoint "tel:+100;ext=7".
                if (myTelEndpoints != null)
                    foreach (ContactEndpoint epc in myTelEndpoints
                                                     .Cast<ContactEndpoint>()
                                                     .Where(epc => epc.Uri.Contains(phoneUri)))
                    {
                        myTelEndpoint = epc;
                        break;
                    }

                // Without a matching endpoint or an audio/video modality on the conversation,
                // nothing is connected.
                if (myTelEndpoint != null && conversation.Modalities.ContainsKey(ModalityTypes.AudioVideo))
                {
                    // Setting the endpoint before BeginConnect makes the audio/video modality dial
                    // that phone endpoint; no completion callback is passed.
                    conversation.Modalities[ModalityTypes.AudioVideo].Endpoint = myTelEndpoint;
                    conversation.Modalities[ModalityTypes.AudioVideo].BeginConnect(null, null);
                }
            }
        }

        /// <summary>
        /// Callback after setting self status notification has been published
        /// </summary>
        /// <param name="result"> IAsyncResult</param>
        void PublishContactInformationCallback(IAsyncResult result)
        {
            // Runs on whatever thread Lync completes the publish on; LyncClient is checked again
            // because ReleaseClient may have cleared it meanwhile.
            try
            {
                if (LyncClient != null)
                    LyncClient.Self.EndPublishContactInformation(result);
            }
            catch (Exception ex)
            {
                _logger.error("PublishContactInformationCallback", ex);
            }
        }

        #endregion

        #region LyncClient methods

        /// <summary>
        /// Setup internal objects that hook to lync client
        /// You cannot use ContactManager on the Client until StateChanged 
        /// event indicates it's state equals ClientState.SignedIn 
        /// </summary>
        void InitializeClient()
        {
            _logger.info("Setup LyncClient objects");

            // Set up client objects
            if (LyncClient == null)
                LyncClient = LyncClient.GetClient();

            // Cached so the contact methods can use ContactManager directly once IsInitialized is
            // true.
            _self = LyncClient.Self;
            ContactManager = LyncClient.ContactManager;

            // Removing the two manager handlers before adding them keeps a repeated SignedIn
            // transition from attaching them twice.
            LyncClient.ConversationManager.ConversationAdded -= ConversationManager_ConversationAdded;
            LyncClient.ConversationManager.ConversationRemoved -= ConversationManager_ConversationRemoved;
            LyncClient.ConversationManager.ConversationAdded +=
                 new EventHandler<Microsoft.Lync.Model.Conversation.ConversationManagerEventArgs>(ConversationManager_ConversationAdded);
            LyncClient.ConversationManager.ConversationRemoved +=
                new EventHandler<Microsoft.Lync.Model.Conversation.ConversationManagerEventArgs>(ConversationManager_ConversationRemoved);

            // Conversations that already exist raise no ConversationAdded event, so they are
            // hooked here in the same way ConversationManager_ConversationAdded hooks new ones.
            SubscribeForConversationEvents();

            // Set last, so the gated methods see the client only after all references and handlers
            // are in place.
            IsInitialized = true;
        }

        /// <summary>
        /// Sets up events on every conversation that is present in lync
        /// </summary>
        private void SubscribeForConversationEvents()
        {
            // Hooks property changes, the audio/video modality state and the two window automation
            // listeners on each current conversation.
            IList<Conversation> conversations = LyncClient.ConversationManager.Conversations;
            foreach (Conversation convers in conversations)
            {
                //register for property changed
                convers.PropertyChanged += conversation_PropertyChanged;

                //register for modality state change
                if (convers.Modalities.ContainsKey(ModalityTypes.AudioVideo))
                {
                    convers.Modalities[ModalityTypes.AudioVideo].ModalityStateChanged += ModalityStateChanged;
                }

                // Both helpers need the conversation's window from Automation, so they depend on
                // the conversation already having one.
                DisableVideoMenu(convers);
                SetShareSplitterUpdater(convers);
            }
        }

        /// <summary>
        /// Release Lync Client objects
        /// </summary>
        void ReleaseClient()
        {
            // Clearing IsInitialized makes the gated public methods fall back to null or empty
            // results until the next SignedIn.
            ContactManager = null;
            _self = null;
            LyncClient = null;
            IsInitialized = false;
        }

        /// <summary>
        /// Unwire Lync Client evetns
        /// </summary>
        private void UnadviseClient()
        {
            // Unwire events first
            if (LyncClient != null)
            {
                // Only the StateChanged handler is detached here; after this LyncClient is null,
                // so methods that check it do nothing.
                LyncClient.StateChanged -= OnLyncClientStateChanged;
                LyncClient = null;
            }
        }

        /// <summary>
        /// OnLync Client State Changed event handler 
        /// </summary>
        /// <param name="eventArgs">ClientStateChangeEventArgs</param>
        void OnLyncClientStateChanged(object sender, ClientStateChangedEventArgs e)
        {
            // States other than Uninitialized and SignedIn are logged only, with no change to the
            // cached objects.
            switch (e.NewState)
            {
                case ClientState.Uninitialized:
                    ReleaseClient();
                    break;
                case ClientState.SignedIn:
                    InitializeClient();
                    break;
            }

            // Old and new states are concatenated with no separator between them.
            _logger.info("Connection status changed " + e.OldState + e.NewState);
        }

        /// <summary>
        /// Detaches the current instance from the client and drops it, so IsRunning becomes false
        /// and the next Instance read creates a new manager that needs Initialize again.
        /// </summary>
        public static void Shutdown()
        {
            if (_instance != null)
            {
                _instance.UnadviseClient();
            }
            _instance = null;
        }
        #endregion


        #region Public methods

        public BitmapImage GetContactPhoto(string uri)
        {
            // Returns null when not initialized, when the contact is unknown, when it has no
            // photo, or when a Lync-type exception is caught.
            if (!IsInitialized)
                return null;

            try
            {
                Microsoft.Lync.Model.Contact myContact = ContactManager.GetContactByUri(uri);
                if (myContact != null)
                {
                    using (var stream = myContact.GetContactInformation(ContactInformationType.Photo) as Stream)
                    {
                        if (stream != null)
                        {
                            var imageSource = new BitmapImage();
                            imageSource.BeginInit();
                            // OnLoad makes the image read the whole stream during EndInit, so it
                            // stays usable after the using block disposes the stream.
                            imageSource.CacheOption = BitmapCacheOption.OnLoad;
                            imageSource.StreamSource = stream;
                            imageSource.EndInit();
                            return imageSource;
                        }
                    }
                }
            }
            catch (LyncClientException exc)
            {
                _logger.error(exc);
            }
            catch (SystemException exc)
            {
                // Same split as in InitializeLyncClient1: listed SystemException types are logged
                // and null is returned, others are rethrown.
                if (IsLyncException(exc))
                {
                    _logger.error(exc);
                }
                else
                {
                    throw;
                }
            }

            return null;
        }

        public IList<LyncPhoneNumber> GetPhoneNumbers(String contactUri)
        {
            // An empty list, never null, is returned when not initialized, when the contact is
            // unknown or when it has no endpoints.
            var myPhoneNumbers = new List<LyncPhoneNumber>();
            if (!IsInitialized)
                return myPhoneNumbers;

            try
            {
                Microsoft.Lync.Model.Contact myContact = ContactManager.GetContactByUri(contactUri);
                if (myContact != null)
                {
                    var myTelEndpoints = (List<object>)myContact.GetContactInformation(ContactInformationType.ContactEndpoints);
                    if (myTelEndpoints != null)
                        foreach (ContactEndpoint epc in myTelEndpoints)
                        {
                            _logger.debug("GetPhoneNumbers: Lync endpoint uri='{0}', display name='{1}'", epc.Uri, epc.DisplayName);
                            // Only endpoints whose URI starts with "tel:" are kept; SIP and other
                            // endpoints are logged and dropped.
                            if (epc.Uri.StartsWith("tel:"))
                            {
                                myPhoneNumbers.Add(new LyncPhoneNumber(epc));
                            }
                        }
                }
            }
            catch (Exception ex)
            {
                _logger.error(ex);
            }

            // Numbers are ordered by PhoneType, then by TelURI within a type; if an exception
            // stopped the loop, the numbers gathered so far are still sorted and returned.
            myPhoneNumbers = myPhoneNumbers.OrderBy(number => number.PhoneType)
                .ThenBy(number => number.TelURI)
                .ToList();

            return myPhoneNumbers;
        }

        public List<LyncPhoneNumber> GetMyPhoneNumbers()
        {
            // Same filtering and ordering as GetPhoneNumbers, but read from the signed-in user's
            // own contact through LyncClient.Self.
            var myPhoneNumbers = new List<LyncPhoneNumber>();
            if (!IsInitialized)
                return myPhoneNumbers;

            try
            {
                Microsoft.Lync.Model.Contact myContact = LyncClient.Self.Contact;
                if (myContact != null)
                {
                    var myTelEndpoints = (List<object>)myContact.GetContactInformation(ContactInformationType.ContactEndpoints);
                    if (myTelEndpoints != null)
                        foreach (ContactEndpoint epc in myTelEndpoints)
                        {
                            _logger.debug("GetMyPhoneNumbers: Lync endpoint uri='{0}', display name='{1}'", epc.Uri, epc.DisplayName);
                            if (epc.Uri.StartsWith("tel:"))
                            {
                                myPhoneNumbers.Add(new LyncPhoneNumber(epc));
                            }
                        }
                }
            }
            catch (Exception ex)
            {
                _logger.error(ex);
            }

            myPhoneNumbers = myPhoneNumbers.OrderBy(number => number.PhoneType)
                .ThenBy(number => number.TelURI)
                .ToList();

            return myPhoneNumbers;
        }

        public ContactSubscription StartContactSearch(string text, Action<IList<IExtContact>> callBack)
        {
            // Returns null without starting a search, and without calling callBack, when the
            // client is not initialized.
            if (!IsInitialized)
                return null;

            SearchProviderStatusType gal = ContactManager.GetSearchProviderStatus(SearchProviders.GlobalAddressList);
            // The search text is logged only when it is shorter than 2048 characters; the Global
            // Address List status is logged alongside it.
            if (text.Length < 2048)
            {
                _logger.info("StartContactSearch(" + text + "), GlobalAddressListState=" + gal);
            }

            const SearchProviders searchProviders = SearchProviders.Default;
            // The unchecked cast sets every bit, so every SearchFields flag is selected;
            // searchProviders is passed both as the provider set and as the async state object.
            IAsyncResult searchResult = LyncClient.ContactManager.BeginSearch(text, searchProviders,
                unchecked((SearchFields)0xFFFFFFFF),
                SearchOptions.ContactOption, SearchMaxRes,
                null, searchProviders);

            // Blocks the calling thread for up to 5000 ms; if the search has not completed by
            // then, null is returned and callBack is never invoked.
            searchResult.AsyncWaitHandle.WaitOne(5000);
            if (!searchResult.IsCompleted)
            {
                return null;
            }

            var results = LyncClient.ContactManager.EndSearch(searchResult);
            IList<IExtContact> contacts = new List<IExtContact>();

            foreach (Microsoft.Lync.Model.Contact con in results.Contacts)
                contacts.Add(new LyncContact(con));

            // The returned subscription watches only the availability of the found contacts, at
            // the low refresh rate.
            ContactSubscription contactSubs = ContactManager.CreateSubscription();
            ContactInformationType[] InterestedInformation = { ContactInformationType.Availability };
            contactSubs.AddContacts(results.Contacts);
            contactSubs.Subscribe(ContactSubscriptionRefreshRate.Low, InterestedInformation);

            // callBack runs synchronously on the calling thread before the subscription is
            // returned.
            callBack(contacts);

            return contactSubs;
        }

        #endregion

        #region ConversationWindow

        /// <summary>
        /// Decides which SystemException types the catch blocks treat as client failures to log
        /// instead of rethrow; any type not listed returns false.
        /// </summary>
        private static bool IsLyncException(SystemException ex)
        {
            if (ex is NotImplementedException ||
                ex is ArgumentException ||
                ex is NullReferenceException ||
                ex is NotSupportedException ||
                ex is ArgumentOutOfRangeException ||
                ex is IndexOutOfRangeException ||
                ex is InvalidOperationException ||
                ex is TypeLoadException ||
                ex is TypeInitializationException ||
                ex is InvalidComObjectException ||
                ex is InvalidCastException)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first conversation window whose handle equals hwnd, or null when there is no
        /// client, manager or automation, or when an exception is caught.
        /// </summary>
        private ConversationWindow GetConversationWindow(IntPtr hwnd)
        {
            try
            {
                if (LyncClient == null)
                    return null;

                if (LyncClient.ConversationManager == null)
                    return null;

                Automation automation = LyncClient.GetAutomation();
                if (automation == null)
                    return null;

                var conversations = LyncClient.ConversationManager.Conversations;
                var windows = conversations.Select(conversation => automation.GetConversationWindow(conversation));
                bool Predicate(ConversationWindow window) => window.Handle == hwnd;
                var window1 = windows.Where(Predicate);
                // When no window matches, First throws InvalidOperationException, which the catch
                // below logs and turns into null.
                return window1.First();
            }
            catch (Exception ex)
            {
                _logger.error("GetContactsByConversationWindow", ex);
            }

            return null;
        }

        /// <summary>
        /// True only when the window's conversation carries a ConferenceUri property, whatever the
        /// property's value.
        /// </summary>
        public bool IsConversationConference(IntPtr hwnd)
        {
            var window = GetConversationWindow(hwnd);
            return (window != null &&
                    window.Conversation != null &&
                    window.Conversation.Properties.ContainsKey(ConversationProperty.ConferenceUri));
        }

        /// <summary>
        /// Busy means the audio/video modality exists and is in any state other than Disconnected
        /// or Notified, the same rule ModalityStateChanged uses.
        /// </summary>
        public bool IsConversationBusy(IntPtr hwnd)
        {
            ConversationWindow window = GetConversationWindow(hwnd);
            if (window != null && window.Conversation != null)
            {
                Conversation convers = window.Conversation;
                if (convers.Modalities.ContainsKey(ModalityTypes.AudioVideo))
                {
                    Modality modal = convers.Modalities[ModalityTypes.AudioVideo];
                    return (modal.State != ModalityState.Disconnected) && (modal.State != ModalityState.Notified);
                }
            }
            // Without an audio/video modality the answer falls back to whether the conversation is
            // a conference.
            return (window != null &&
                    window.Conversation != null &&
                    window.Conversation.Properties.ContainsKey(ConversationProperty.ConferenceUri));
        }

        public string GetConversationConverenceUrl(IntPtr hwnd)
        {
            var window = GetConversationWindow(hwnd);
            if (window != null && window.Conversation != null &&
                                  window.Conversation.Properties.ContainsKey(ConversationProperty.ConferenceUri))
            {
                // The cast assumes the ConferenceUri property holds a string.
                return (string)window.Conversation.Properties[ConversationProperty.ConferenceUri];
            }
            return null;
        }

        public Conversation GetConversationByConferenceUrl(string conferenceUrl)
        {
            if (String.IsNullOrEmpty(conferenceUrl) || LyncClient == null)
                return null;

            // Conversations are searched in manager order, and the first one whose conference URI
            // contains conferenceUrl is returned, so a short URL may match more than one.
            foreach (Conversation c in LyncClient.ConversationManager.Conversations)
            {
                if (c.Properties.ContainsKey(ConversationProperty.ConferenceUri))
                {
                    var conferenceUri = (string)c.Properties[ConversationProperty.ConferenceUri];
                    if (!String.IsNullOrEmpty(conferenceUri) && conferenceUri.Contains(conferenceUrl))
                    {
                        return c;
                    }
                }
            }
            return null;
        }

        public string GetConversationId(IntPtr hwnd)
        {
            // Returns the conversation's Id property as a string, or null when there is no window
            // or no Id.
            var window = GetConversationWindow(hwnd);
            if (window != null && window.Conversation != null &&
                                  window.Conversation.Properties.ContainsKey(ConversationProperty.Id))
            {
                return (string)window.Conversation.Properties[ConversationProperty.Id];
            }
            return null;
        }

        /// <summary>
        /// This methdo disables the video menu in conversation toolbar
        /// </summary>
        /// <param name="conversation">Conaversation</param>
        private void DisableVideoMenu(Conversation conversation)
        {
            if (conversation != null)
            {
                // The window comes straight from Automation here, without the null checks
                // GetConversationWindow makes.
                ConversationWindow window = LyncClient.GetAutomation().GetConversationWindow(conversation);
                if (window != null)
                {
                    // The action presses Escape through keybd_event; it runs each time the invoke
                    // handler reports the video drop button being invoked.
                    Action invoke = () => { WinAPI.keybd_event(0x1B, 0, 0x1, 0); }; // esc key
                    AutomationInvokeHandler aInvoke = new AutomationInvokeHandler(window.Handle, "idToolbarVideoDropButton", invoke);
                    aInvoke.SubscribeInvoke();
                }
            }
        }

        /// <summary>
        /// This method ensures image sharing happens even when splitter button is not on 
        /// </summary>
        /// <param name="conversation"></param>
        private void SetShareSplitterUpdater(Conversation conversation)
        {
            if (conversation != null)
            {
                ConversationWindow window = LyncClient.GetAutomation().GetConversationWindow(conversation);
                if (window != null)
                {
                    // The listener watches the window for the splitter toggle element;
                    // aStrucListener_ElementAdded attaches an invoke handler to each one added.
                    AutomationStructureListener listener = new AutomationStructureListener(window.Handle, "idSplitterCWExtToggleButton");
                    listener.ElementAdded += aStrucListener_ElementAdded;
                    listener.Subscribe();
                }
            }
        }

        void aStrucListener_ElementAdded(object sender, AutomationAddedEventArgs e)
        {
            // When the added element is invoked, the first DirectUIHWND child of the root window
            // is looked up and message 0x464 is posted to it.
            Action invoke = () =>
            {
                IntPtr hwnd = WinAPI.FindWindowEx(e.RootWindowHandle, IntPtr.Zero, "DirectUIHWND", null);
                WinAPI.PostMessage(hwnd, 0x464, 0, 0);
            };
            AutomationInvokeHandler aInvoke = new AutomationInvokeHandler(e.RootWindowHandle, e.AutomationElementId, invoke);
            aInvoke.SubscribeInvoke();
        }

        /// <summary>
        /// This method handles conversation added event; on every conversation adding desired events are added
        /// to instane changes
        /// </summary>
        private void ConversationManager_ConversationAdded(object sender, Microsoft.Lync.Model.Conversation.ConversationManagerEventArgs e)
        {
            // Mirrors SubscribeForConversationEvents for a single conversation created after
            // sign-in.
            Conversation conversation = e.Conversation;
            if (conversation != null)
            {
                //notification for any property changes in converstation
                conversation.PropertyChanged += conversation_PropertyChanged;

                //if modality exits then an event is attached to modality state changed
                if (conversation.Modalities.ContainsKey(ModalityTypes.AudioVideo))
                {
                    conversation.Modalities[ModalityTypes.AudioVideo].ModalityStateChanged += ModalityStateChanged;
                }

                DisableVideoMenu(conversation);
                SetShareSplitterUpdater(conversation);
            }
        }

        /// <summary>
        /// This method handles conversation removed event; on every conversation removal desired events are removed
        /// from the instance
        /// </summary>
        private void ConversationManager_ConversationRemoved(object sender, Microsoft.Lync.Model.Conversation.ConversationManagerEventArgs e)
        {
            // Detaches the same two conversation handlers that were attached; the automation
            // listeners set up for the window are not touched here.
            Conversation conversation = e.Conversation;
            if (conversation != null)
            {
                conversation.PropertyChanged -= conversation_PropertyChanged;

                if (conversation.Modalities.ContainsKey(ModalityTypes.AudioVideo))
                {
                    conversation.Modalities[ModalityTypes.AudioVideo].ModalityStateChanged -= ModalityStateChanged;
                }
            }
        }

        /// <summary>
        /// This method closes the rejoin notification bar
        /// </summary>
        /// <param name="conversationHWND"></param>
        private void CloseRejoinNotificationBar(IntPtr conversationHWND)
        {
            // Invokes the element with id "idCloseButton" in the conversation window.
            AutomationHelper.AutomationElementInvoke(conversationHWND, "idCloseButton");
        }

        /// <summary>
        /// This method is called whenevr a state changes
        /// </summary>
        private void ModalityStateChanged(object sender, ModalityStateChangedEventArgs e)
        {
            // The sender is cast to Modality, so this handler must only be attached to modality
            // events.
            Modality modality = (Modality)sender;
            Conversation con = modality.Conversation;

            if (con != null)
            {
                ConversationWindow window = LyncClient.GetAutomation().GetConversationWindow(con);
                if (window != null)
                {
                    //fire event only when state changes from missed to disconnected
                    if (e.OldState == ModalityState.Missed && e.NewState == ModalityState.Disconnected)
                    {
                        CloseRejoinNotificationBar(window.Handle);
                    }
                    // For example, a change to Connecting gives busy true, while a change to
                    // Notified or Disconnected gives false.
                    bool busy = (e.NewState != ModalityState.Disconnected) && (e.NewState != ModalityState.Notified);
                    fireOnConversationBusyChanged(window.Handle, busy);
                }
            }
        }

        private void conversation_PropertyChanged(object sender, ConversationPropertyChangedEventArgs e)
        {
            // Only ConferenceUri changes are acted on; a conversation that gains a conference URI
            // is reported as a new conference window.
            if (e.Property == ConversationProperty.ConferenceUri)
            {
                Conversation conversation = (Conversation)sender;
                ConversationWindow window = LyncClient.GetAutomation().GetConversationWindow(conversation);
                if (window != null)
                {
                    fireOnConferenceWindowCreated(window.Handle);
                }
            }
        }
        #endregion

        /// <summary>
        /// This method fires an event when conference window created event is called
        /// </summary>
        /// <param name="wndHandle">Conversation window handle</param>
        private void fireOnConferenceWindowCreated(IntPtr wndHandle)
        {
            // Nothing happens when no handler is attached.
            if (OnConferenceWindowCreated != null)
            {
                OnConferenceWindowCreated(this, new ConversationEventArgs(wndHandle));
            }
        }

        /// <summary>
        /// This method fires an event when conversation state changed event is called
        /// </summary>
        /// <param name="wndHandle"></param>
        private void fireOnConversationBusyChanged(IntPtr wndHandle, bool busy)
        {
            if (OnConversationBusyChanged != null)
            {
                OnConversationBusyChanged(this, new ConversationBusyEventArgs(wndHandle, busy));
            }
        }

        /**
            OnConferenceWindowCreated
         
            Listens to conference added event
         */
        public event EventHandler<ConversationEventArgs> OnConferenceWindowCreated;
        /// <summary>
        /// Raised from ModalityStateChanged with the window handle and the busy flag for every
        /// audio/video state change.
        /// </summary>
        public event EventHandler<ConversationBusyEventArgs> OnConversationBusyChanged;
    }
}

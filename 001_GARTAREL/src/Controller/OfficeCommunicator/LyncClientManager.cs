/*
 * Wraps the Lync client SDK in a lazily created singleton that serves contact photos and global
 * address list searches. Initialize attaches to the running client only under the Lync profile and
 * subscribes to its state changes. From then on, sign-in and sign-out events cache or clear the
 * client, self and contact manager objects, and IsInitialized tracks which of those states holds.
 * Public queries return null while the client is not initialized, and they log Lync-side failures
 * instead of throwing. Shutdown unsubscribes and drops the singleton, so the next access to
 * Instance starts over uninitialized.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;
using Microsoft.Lync.Model;
using GARTAREL.Controller.SametimeConnect;
using Shared.Logger;

namespace GARTAREL.Controller.OfficeCommunicator
{
    public class LyncClientManager
    {
        private static readonly Logger _logger = new Logger(typeof(LyncClientManager));
        /// <summary>
        /// The maximum number of results requested from one global address list search.
        /// </summary>
        private const int SearchMaxRes = 50;

        #region Variables

        /// <summary>
        /// Microsoft.Lync.Model.LyncClient
        /// </summary>
        private LyncClient LyncClient;

        /// <summary>
        /// Microsoft.Lync.Model.Self
        /// </summary>
        private Self _self;

        private ContactManager ContactManager;

        private static LyncClientManager _instance;

        /// <summary>
        /// Set once the client objects are cached after sign-in and cleared on sign-out; public
        /// queries check it before touching ContactManager.
        /// </summary>
        private bool IsInitialized;

        #endregion

        /// <summary>
        /// Creates a new instance of the LyncClientManager.
        /// </summary>
        private LyncClientManager()
        {

        }

        /// <summary>
        /// Gets the singleton instance of the LyncClientManager.
        /// </summary>
        public static LyncClientManager Instance
        {
            // Created on first access; after Shutdown this builds a new, uninitialized manager.
            get { return _instance ?? (_instance = new LyncClientManager()); }
        }

        /// <summary>
        /// Initializes the LyncClientManager.
        /// </summary>
        public void Initialize()
        {
            try
            {
                // Under any other profile the client stays null, so no event is wired and the
                // manager stays uninitialized.
                if (GARTARELApplicationProperties.PluginLFProfile == LocalFactoryProfiles.MicrosoftLyncPlugin)
                {
                    LyncClient = LyncClient.GetClient();
                }
            }
            catch (ClientNotFoundException ex)
            {
                // A missing or unavailable Lync client is logged and left uninitialized, so the
                // host keeps running without Lync features.
                _logger.error(ex);
                return;
            }
            catch (NotStartedByUserException ex)
            {
                _logger.error(ex);
                return;
            }
            catch (LyncClientException ex)
            {
                _logger.error(ex);
                return;
            }
            catch (SystemException ex)
            {
                // Only the SystemException types listed in IsLyncException are absorbed; any other
                // exception propagates to the caller.
                if (IsLyncException(ex))
                {
                    _logger.error(ex);
                    return;
                }
                else
                {
                    throw;
                }
            }

            if (LyncClient != null)
            {
                _logger.info("Wiring up LyncClient_StateChanged");
                LyncClient.StateChanged += OnLyncClientStateChanged;

                // Handle the case where the Lync Client has previously started.
                if (LyncClient.State == ClientState.SignedIn)
                {
                    InitializeClient();
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the LyncClient is running.
        /// </summary>
        public static bool IsRunning
        {
            get { return _instance != null && _instance.IsInitialized; }
        }

        /// <summary>
        /// Perform Client Initialization.
        /// </summary>
        private void InitializeClient()
        {
            _logger.info("Setup LyncClient objects");

            // ReleaseClient clears the client reference, so after a sign-out this fetches it again
            // when the user signs back in.
            if (LyncClient == null)
            {
                LyncClient = LyncClient.GetClient();
            }

            _self = LyncClient.Self;
            ContactManager = LyncClient.ContactManager;
            IsInitialized = true;
        }

        /// <summary>
        /// Perform Client Release.
        /// </summary>
        private void ReleaseClient()
        {
            ContactManager = null;
            _self = null;
            LyncClient = null;
            IsInitialized = false;
        }

        /// <summary>
        /// Performs Client Unadvise, release event.
        /// </summary>
        private void UnadviseClient()
        {
            if (LyncClient != null)
            {
                // Detaches the handler before dropping the reference, so the manager no longer
                // receives state events after Shutdown.
                LyncClient.StateChanged -= OnLyncClientStateChanged;
                LyncClient = null;
            }
        }

        /// <summary>
        /// Handle Lync client state changes
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        ///<param name="e">
        /// Client State Changed Event args.
        /// </param>
        private void OnLyncClientStateChanged(object sender, ClientStateChangedEventArgs e)
        {
            switch (e.NewState)
            {
                // Clearing the cached objects at sign-out makes the public queries return null
                // until the next sign-in rebuilds them.
                case ClientState.SigningOut:
                    //// If the client is signing out, release the client.
                    ReleaseClient();
                    break;
                case ClientState.SignedIn:
                    //// If the user logs back on, re-setup the client.
                    InitializeClient();
                    break;
                default:
                    break;
            }

            _logger.info("Connection status changed " + e.OldState + e.NewState);
        }

        /// <summary>
        /// Release lync client
        /// </summary>
        public static void Shutdown()
        {
            if (_instance != null)
            {
                _instance.UnadviseClient();
            }

            _instance = null;
        }

        /// <summary>
        /// Gets the photo avatar for the given email address
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public BitmapImage GetContactPhoto(String uri)
        {
            if (!IsInitialized)
            {
                return null;
            }
            
            try
            {
                Contact contact = ContactManager.GetContactByUri(uri);
                if (contact != null)
                {
                    // Returns null when the URI matches no contact, when there is no photo stream,
                    // or when a Lync error is caught.
                    using (Stream contactPhotoStream = contact.GetContactInformation(ContactInformationType.Photo) as Stream)
                    {
                        if (contactPhotoStream != null)
                        {
                            var contactAvatar = new BitmapImage();
                            contactAvatar.BeginInit();
                            // OnLoad decodes the whole image during EndInit, so the bitmap stays
                            // usable after the using block disposes the stream.
                            contactAvatar.CacheOption = BitmapCacheOption.OnLoad;
                            contactAvatar.StreamSource = contactPhotoStream;
                            contactAvatar.EndInit();
                            return contactAvatar;
                        }
                    }
                }
            }
            catch (LyncClientException ex)
            {
                _logger.error(ex);
            }
            catch (SystemException ex)
            {
                if (IsLyncException(ex))
                {
                    _logger.error(ex);
                }
                else
                {
                    throw;
                }
            }
            return null;
        }

        public ContactSubscription StartContactSearch(string text, Action<IList<IExtContact>> callBack)
        {
            if (!IsInitialized)
                return null;
            SearchProviderStatusType presenceStatus = ContactManager.GetSearchProviderStatus(SearchProviders.GlobalAddressList);
            // Only search texts shorter than 2048 characters are logged.
            if (text.Length < 2048)
            {
                _logger.info("StartContactSearch(" + text + "), GlobalAddressListState=" + presenceStatus);
            }
            IAsyncResult result = ContactManager.BeginSearch(text, SearchProviders.GlobalAddressList, SearchFields.All, SearchOptions.IncludeTopResults, SearchMaxRes, null, SearchProviders.GlobalAddressList);

            // Blocks the caller for up to 5 seconds. If the search has not finished by then, null
            // is returned and the callback is never invoked.
            result.AsyncWaitHandle.WaitOne(5000);
            if (!result.IsCompleted) // failed or reach time out
                return null;

            SearchResults searchResults = ContactManager.EndSearch(result);
            IList<IExtContact> ret = new List<IExtContact>();

            foreach (Contact item in searchResults.Contacts)
            {
                // Each result is reduced to its URI and display name before it reaches the
                // callback.
                ret.Add(new SipContactEx(item.Uri, item.GetContactInformation(ContactInformationType.DisplayName) as string));
            }

            ContactInformationType[] infoTypes = new ContactInformationType[1];
            ContactSubscription subscription = ContactManager.CreateSubscription();
            subscription.AddContacts(searchResults.Contacts);
            // Subscribes to the found contacts at a high refresh rate. The callback runs
            // synchronously before the subscription is returned to the caller, which then holds
            // it.
            subscription.Subscribe(ContactSubscriptionRefreshRate.High, infoTypes);

            callBack(ret);

            return subscription;
        }


        private static bool IsLyncException(SystemException ex)
        {
            // Lists the SystemException types that callers in this class treat as failures coming
            // from the Lync client and log; any other SystemException is rethrown.
            return ex is NotImplementedException ||
                   ex is ArgumentException ||
                   ex is NullReferenceException ||
                   ex is NotSupportedException ||
                   ex is ArgumentOutOfRangeException ||
                   ex is IndexOutOfRangeException ||
                   ex is InvalidOperationException ||
                   ex is TypeLoadException ||
                   ex is TypeInitializationException ||
                   ex is InvalidComObjectException ||
                   ex is InvalidCastException;
        }
    }
}

using GARTAREL.Controller.SametimeConnect.Interfaces;
using System;
using System.Threading;
using System.Runtime.InteropServices;
using Shared.Utils;
using GARTAREL.Controller.Common;

namespace GARTAREL.Controller.SametimeConnect.COM
{
    /// <summary>
    /// COM-visible entry point, created through this Guid or ProgId. ClassInterfaceType.None means
    /// COM clients reach it only through IEntryPoint.
    /// </summary>
    [Guid("13FECCB3-0D39-43e5-A99A-FDD23130AD10")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("C3Unified.EntryPoint")]
    [ComVisible(true)]
    public class EntryPoint : IEntryPoint
    {
        /// <summary>
        /// Static, so every EntryPoint instance shares the one callback. SetCallback sets it and
        /// ReleaseCallback clears it back to null.
        /// </summary>
        public static ISametime SametimeCallback { get; private set; }

        public const int APIVersion = 0x00010000; // version 1.0.0.0

        #region Constructor

        /// <summary>
        /// Initializes a new instance of an EntryPoint.
        /// </summary>
        public EntryPoint()
        {
            // Attached before anything else runs, so assembly loads triggered by the calls below
            // can be resolved by this handler.
            AppDomain.CurrentDomain.AssemblyResolve += GARTARELApplication.DeserializAsemblyeResolveHandler;
            GARTARELApplication.InitializeProperties();

            // The main process is started only when no server is registered. Otherwise the already
            // registered server is used by the client-mode initialization below.
            if(!LocalFactory.IsServerRegistered())
                GARTARELApplication.StartMainGARTARELProcess();

            LocalFactory.Initialize(LocalFactoryProfiles.IBMLotusSametimeConnectPlugin,LocalFactoryMode.Client);
        }

        #endregion

        #region IEntryPoint Members

        public void SetCallback(ISametime sametimeCallback)
        {
            SametimeCallback = sametimeCallback;
        }

        public void ReleaseCallback()
        {
            SametimeCallback = null;
        }

        /// <summary>
        /// Called to request confirmation to place a call with the selected contact.
        /// </summary>
        /// <param name="contact">The selected contact. (Him)</param>
        public void PlaceCall(IContact contact)
        {
            // Every exception is swallowed, so no failure propagates back to the COM caller. The
            // same pattern is used in each callback below.
            try
            {
                SametimeEventsHandler handler = new SametimeEventsHandler();
                IntPtr handle = handler.OnPlaceCall(contact);
                // A zero handle means there is no window to bring to the foreground.
                if (handle != IntPtr.Zero)
                    WinAPI.SetForegroundWindow(handle);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Called to request confirmation to place te conference call.
        /// </summary>
        /// <param name="contacts">The selected contacts. (Them)</param>
        public void PlaceConferenceCall(IContacts contacts)
        {

            try
            {
                SametimeEventsHandler handler = new SametimeEventsHandler();
                IntPtr handle = handler.OnPlaceConferenceCall(contacts);
                if (handle != IntPtr.Zero)
                    WinAPI.SetForegroundWindow(handle);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Called to request the version of the API Sametime has been built on.
        /// </summary>
        /// <returns>The connector's supported version.</returns>
        public int GetAPIVersion()
        {
            return APIVersion;
        }

        /// <summary>
        /// Called to notify you that you can initialize your COM Object.
        /// </summary>
        public void OnStarted()
        {
            // Runs on a separate thread so OnStarted returns at once, without blocking the caller
            // for the activation wait.
            Thread thread = new Thread(Sync_OnStarted);
            thread.Start();
        }

        private void Sync_OnStarted()
        {
            // Waits at most 3000 ms. The result is not checked, so registration and OnStarted run
            // whether or not activation happened.
            LocalFactory.WaitForActivated(3000);//3 secs
            // Runs before the handler call and outside its try block.
            LocalFactory.RegisterClientType(typeof(RemoteController),typeof(SametimeEventsHandler));

            try
            {
                SametimeEventsHandler handler = new SametimeEventsHandler();
                handler.OnStarted();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Called to notify you that you must release any references and destroy your COM object.
        /// </summary>
        public void OnShutdown()
        {
            try
            {
                SametimeEventsHandler handler = new SametimeEventsHandler();
                handler.OnShutdown();
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Called to notify you that the user has signed in to Lotus Sametime.
        /// </summary>
        /// <param name="contact">The user.</param>
        public void OnLogin(IContact contact)
        {
            try
            {
                SametimeEventsHandler handler = new SametimeEventsHandler();
                handler.OnLogin(contact);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Called to notify you that the user has signed out of Lotus Sametime.
        /// </summary>
        public void OnLogout()
        {
            try
            {
                SametimeEventsHandler handler = new SametimeEventsHandler();
                handler.OnLogout();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Called to notify you that the contact list used to populate the Sametime client has changed.
        /// </summary>
        public void OnContactsChanged(IContacts newContacts)
        {
            try
            {
                SametimeEventsHandler handler = new SametimeEventsHandler();
                handler.OnContactsChanged(newContacts);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Called to notify you that the activity state of a contact in the contact list has changed.
        /// </summary>
        /// <param name="contact">The contact.</param>
        /// <param name="status">The new status.</param>
        public void OnContactStatusChanged(IContact contact, ContactStatus status)
        {
            try
            {
                SametimeEventsHandler handler = new SametimeEventsHandler();
                handler.OnContactStatusChanged(contact, status);
            }
            catch (Exception)
            { }
        }

        #endregion
    }
}

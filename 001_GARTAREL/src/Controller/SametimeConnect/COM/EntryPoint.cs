/*
 * COM entry point that a host calls into. Construction hooks assembly resolution, initializes
 * properties, starts the main process when no server is registered, and joins the local factory as
 * a client. Each incoming call builds a new SametimeEventsHandler and hands it the arguments.
 * Exceptions from these calls are swallowed, so none reach the COM caller. The host-supplied
 * callback is kept in a static property that all instances share.
 */
using System;
using System.Security.Cryptography;
using Interfaces = GARTAREL.Controller.SametimeConnect.Interfaces;

namespace GARTAREL.Controller.SametimeConnect.COM
{
    using System.Runtime.InteropServices;
    using System.Collections.Concurrent;
    using GARTAREL.Controller.Helper;

    [Guid("13FECCB3-0D39-43e5-A99A-FDD23130AD10")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisibleAttribute(true)]
    [ProgId("C3Unified.EntryPoint")]
    public class EntryPoint : GARTAREL.Controller.SametimeConnect.Interfaces.IEntryPoint
    {
        public const int APIVersion = 0x00010000;
        /// <summary>
        /// Being static, a callback set through one instance is seen by every instance, and it is
        /// null again after ReleaseCallback.
        /// </summary>
        public static Interfaces.ISametime SametimeCallback { get; private set; }


        public EntryPoint()
        {
            // Hooked first, so assembly loads caused by the steps below already go through this
            // handler.
            AppDomain.CurrentDomain.AssemblyResolve += GARTARELApplication.DeserializAsemblyeResolveHandler;
            Controller.Helper.GARTARELApplication.InitializeProperties();

            // The main process is started only when no server is registered yet, and the factory
            // is initialized as a client in either case.
            if (!LocalFactory.IsServerRegistered())
            {
                GARTARELApplication.StartMainGARTARELProcess();
            }
            LocalFactory.Initialize(LocalFactoryProfiles.IBMLotusSametimeConnectPlugin, LocalFactoryMode.Client);
        }

        public void SetCallback(Interfaces.ISametime sametimeCallback)
        {
            EntryPoint.SametimeCallback = sametimeCallback;
        }

        public void ReleaseCallback()
        {
            EntryPoint.SametimeCallback = null;
        }        

        public void PlaceCall(Interfaces.IContact contact)
        {
            // Any failure is swallowed, so the caller gets no sign that the call failed.
            try
            {
                var eventsHandler = new SametimeEventsHandler();
                eventsHandler.OnPlaceCall(contact);
            }
            catch (Exception) { }
        }

        public void PlaceConferenceCall(Interfaces.IContacts contacts)
        {
            try
            {
                var eventsHandler = new SametimeEventsHandler();
                eventsHandler.OnPlaceConferenceCall(contacts);
            }
            catch (Exception) { }
        }
        public int GetAPIVersion()
        {
            return APIVersion;
        }

        

        public void OnStarted()
        {
            // The startup work runs on its own thread, so the host's call returns at once instead
            // of blocking during the wait.
            var thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.Sync_OnStarted));
            thread.Start();
        }

        private void Sync_OnStarted()
        {
            // The result of the wait is not checked, so client types are registered whether or not
            // activation happened within the 3000 limit.
            LocalFactory.WaitForActivated(3000);
            LocalFactory.RegisterClientType(new[] { typeof(GARTAREL.Controller.Common.RemoteController), typeof(SametimeEventsHandler) });
            try
            {
                var eventsHandler = new SametimeEventsHandler();
                eventsHandler.OnStarted();
            }
            catch (Exception) { }
        }

        public void OnShutdown()
        {
            try
            {
                var eventsHandler = new SametimeEventsHandler();
                eventsHandler.OnShutdown();
            }
            catch (Exception) { }
        }

        public void OnLogin(Interfaces.IContact contact)
        {            
            try
            {
                var eventsHandler = new SametimeEventsHandler();
                eventsHandler.OnLogin(contact);
            }
            catch (Exception) { }
        }

        public void OnLogout()
        {
            try
            {
                var eventsHandler = new SametimeEventsHandler();
                eventsHandler.OnLogout();
            }
            catch (Exception) { }
        }

        public void OnContactsChanged(Interfaces.IContacts newContacts)
        {
            try
            {
                var eventsHandler = new SametimeEventsHandler();
                eventsHandler.OnContactsChanged(newContacts);
            }
            catch (Exception) { }
        }

        public void OnContactStatusChanged(Interfaces.IContact contact, Interfaces.ContactStatus status)
        {
            try
            {
                var eventsHandler = new SametimeEventsHandler();
                eventsHandler.OnContactStatusChanged(contact, status);
            }
            catch (Exception) { }
        }
    }
}

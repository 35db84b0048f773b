using System;
using System.Runtime.InteropServices;

namespace GARTAREL.Controller.SametimeConnect.Interfaces
{
    /// <summary>
    /// ISametime API entry point interface
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
    Guid("B7359858-6C43-494a-ABD2-90EE9AFC6341"),
    ComVisible(true)]
    public interface IEntryPoint
    {
        /// <summary>
        /// Called when the entry point was started (e.g. starting the main application and executing the plugin for the first time)
        /// </summary>
        [DispId(1)]
        void OnStarted();

        /// <summary>
        /// Called when the entry point shutdown event is fired (e.g. closing the main applicaiton)
        /// </summary>
        [DispId(2)]
        void OnShutdown();

        /// <summary>
        /// Called when the ISametime API login event is fired (e.g. login on Sametime)
        /// </summary>
        [DispId(3)]
        void OnLogin(IContact contact);

        /// <summary>
        /// Called when the ISametime API logout event is fired (e.g. logout from Sametime)
        /// </summary>
        [DispId(4)]
        void OnLogout();

        /// <summary>
        /// Called when the ISametime API contacts changed event is fired (e.g. contacts list was modified)
        /// </summary>
        [DispId(5)]
        void OnContactsChanged(IContacts newContacts);

        /// <summary>
        /// Called when the ISametime API contact status changed event is fired
        /// </summary>
        [DispId(6)]
        void OnContactStatusChanged(IContact contact, ContactStatus status);

        /// <summary>
        /// Sets ISametime object used for performing actions in the Sametime client (obtains a reference to the ISametime API singleton object received from the main application)
        /// </summary>
        [DispId(11)]
        void SetCallback(ISametime sametimeCallback);

        /// <summary>
        /// Releases the ISametime object (releases the reference to the ISametime API singleton object received from the main application)
        /// </summary>
        [DispId(12)]
        void ReleaseCallback();

        /// <summary>
        /// Places an audio/video call to the specified contact
        /// </summary>
        [DispId(13)]
        void PlaceCall(IContact contact);

        /// <summary>
        /// Places an audio conference call to the specified contacts
        /// </summary>
        [DispId(14)]
        void PlaceConferenceCall(IContacts contacts);

        /// <summary>
        /// Returns the version of the current API
        /// </summary>
        [DispId(15)]
        int GetAPIVersion();
    }
}

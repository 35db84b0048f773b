namespace GARTAREL.Controller {
    public interface ICommunicatorBridge {
        bool IsSupportedVersionInstalled { get; }
        IMessengerEngine MessengerEngine { get; }
        IContactList ContactList { get; }
        void Initialize();
        void Shutdown();
    }
}

/*
 * Chooses main application or client mode, plus one plugin profile.
 */
namespace GARTAREL.Controller
{
    public enum LocalFactoryMode
    {
        MainApplication,
        Client
    }

    public enum LocalFactoryProfiles
    {
        MicrosoftOfficeCommunicatorPlugin,
        MicrosoftLyncPlugin,
        IBMLotusSametimeConnectPlugin
    }
}

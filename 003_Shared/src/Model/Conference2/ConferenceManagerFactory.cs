/*
 * Picks the conference manager for a server type and hands each manager the engine from
 * ServiceFactory. The Lync value gets its own manager, while the other listed type and any
 * unlisted value get the C3 manager.
 */
using Shared.Model.Conference2.C3;
using Shared.Model.Conference2.Lync;

namespace Shared.Model.Conference2
{
    public static class ConferenceManagerFactory
    {
        public static IConferenceManager CreateConferenceManager(ConferenceServerType conferenceServerType)
        {
            switch (conferenceServerType)
            {
                case ConferenceServerType.MicrosoftLync:
                    return new ConferenceLyncManagerImpl(ServiceFactory.meEngine);
                case ConferenceServerType.SydenixC3Conference:
                    return new ConferenceC3ManagerImpl(ServiceFactory.meEngine);
                default:
                    break;
            }
            return new ConferenceC3ManagerImpl(ServiceFactory.meEngine);
        }
    }
}

/*
 * Keeps one process-wide conference manager. Create builds it from a media engine and reuses it on
 * later calls, GetInstance reads it, and Release shuts it down and clears it.
 */
using ConferenceEngine.Internals;

using MediaEngineLib;

namespace ConferenceEngine
{
    public static class C3ConferenceService
    {
        private static ConferenceEngine.Internals.ConferenceManager manager;

        public static IConferenceManager GetInstance()
        {
            return manager;
        }

        public static IConferenceManager Create(IMediaEngine mediaEngine)
        {
            if(mediaEngine == null)
            {
                return null;
            }
            // Once a manager exists, later calls return it and ignore the engine passed in.
            return manager ?? (manager = new ConferenceEngine.Internals.ConferenceManager(mediaEngine));
        }

        public static void Release()
        {
            if (manager != null)
            {
                manager.Release();
            }
            manager = null;
        }
    }
}

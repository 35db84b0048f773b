using MediaEngineLib;
using Shared.Logger;

namespace Shared.Model
{
    public static class ServiceFactoryExtension
    {
        public static MediaEngineMode toMediaEngineMode(this EngineMode engineMode)
        {
            switch (engineMode)
            {
                case EngineMode.FullLocalModeOnly: return MediaEngineMode.DV_MEM_FULL_LOCAL_ONLY;
                case EngineMode.ConstrainedLocalModeOnly: return MediaEngineMode.DV_MEM_CONSTRAINED_LOCAL_ONLY;
                case EngineMode.AutomaticRemoteMode: return MediaEngineMode.DV_MEM_AUTOMATIC_REMOTE;
                default: return MediaEngineMode.DV_MEM_AUTOMATIC_REMOTE;
            }
        }
    }
}

/*
 * Translates the application's EngineMode into the media engine's MediaEngineMode, one case per
 * mode; any value not listed, including an out-of-range cast, maps to automatic remote mode.
 */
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
                case EngineMode.FullLocalModeOnly: return MediaEngineMode.ME_FullLocalModeOnly;
                case EngineMode.ConstrainedLocalModeOnly: return MediaEngineMode.ME_ConstrainedLocalModeOnly;
                case EngineMode.AutomaticRemoteMode: return MediaEngineMode.ME_AutomaticRemoteMode;
                default: return MediaEngineMode.ME_AutomaticRemoteMode;
            }
        }
    }
}

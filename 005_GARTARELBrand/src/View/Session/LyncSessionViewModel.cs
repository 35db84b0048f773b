using GARTAREL.View.Session;
using Shared.Events;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Session2;
using Shared.View.ViewModel.Session;

namespace GARTARELBrand.View.Session
{
    public class LyncSessionViewModel : GARTARELSessionViewModel
    {
        private static Logger _logger = new Logger(typeof (LyncSessionViewModel));

        #region Field

        public bool IsEmergencyCall
        {
            get { return GetValue<bool>("IsEmergencyCall"); }
            set { SetValue<bool>("IsEmergencyCall", value); }
        }

        #endregion Field

        #region Method

        private void UpdateEmergencyCall()
        {
            // Refreshes only while a session exists and the service factory is initialized and not
            // shutting down; otherwise IsEmergencyCall keeps its last value.
            if ((Session != null) && ServiceFactory.IsInitialized && !ServiceFactory.IsShuttingDown)
            {
                IsEmergencyCall = Session.isEmergencyCall();
            }
        }
        
        #endregion Method

        #region SessionViewModel Implementation

        protected override void Initialize()
        {
            base.Initialize();

            Engine engine = ServiceFactory.getEngineService();
            engine.OnDeviceAudioMute.EventHandler += Engine_OnDeviceAudioMute;
        }

        protected override void Uninitialize()
        {
            Engine engine = ServiceFactory.getEngineService();
            // Removes the handler added in Initialize before base.Uninitialize runs, the reverse
            // of the setup order.
            engine.OnDeviceAudioMute.EventHandler -= Engine_OnDeviceAudioMute;

            base.Uninitialize();
        }

        protected override void UpdateViewBySessionStatus()
        {
            base.UpdateViewBySessionStatus();

            UpdateEmergencyCall();
        }

        protected override void UpdateHeaderData()
        {
            base.UpdateHeaderData();

            UpdateEmergencyCall();
        }

        /// <summary>
        /// A device mute change reruns the full status refresh, which also re-reads the emergency
        /// flag.
        /// </summary>
        private void Engine_OnDeviceAudioMute(Engine engine, bool muted)
        {
            UpdateViewBySessionStatus();
        }

        #endregion SessionViewModel Implementation
    }
}

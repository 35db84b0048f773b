/*
 * Keeps the ringtone and the machine's screen saver and power saving in step with call state.
 * Initialize subscribes to the engine's session events and records whether the screen saver was
 * on. Every event triggers UpdateAll, which recomputes everything from the engine's current
 * session lists rather than from the event that fired. isSaving remembers whether saving is
 * currently allowed, so system settings change only on transitions.
 */
using Shared.Events;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Session2;
using Shared.Utils;

namespace Shared.Templates.InboundCall
{
    public class SavingController
    {
        private bool screenSeverActive;
        /// <summary>
        /// Starts true, so the first UpdateAll that sees an active session turns saving off.
        /// </summary>
        private bool isSaving = true;
        private static readonly Logger.Logger logger = new Logger.Logger(typeof(SavingController));

        public SavingController()
        {
        }

        public virtual void Initialize()
        {
            Engine engineService = ServiceFactory.getEngineService();
            
            engineService.OnInboundSessionCreated.EventHandler += WPF_Controller_OnInboundSessionCreated;
            engineService.OnInboundSessionRemoved.EventHandler += WPF_Controller_OnInboundSessionRemoved;

            engineService.OnSessionCreated.EventHandler += WPF_Controller_OnSessionCreated;
            engineService.OnSessionRemoved.EventHandler += WPF_Controller_OnSessionRemoved;

            engineService.OnSessionStatusChanged.EventHandler += WPF_Session_OnSessionChangedOut;

            // Taken once here; it is the state the screen saver is set back to each time the last
            // active call ends.
            screenSeverActive = WindowsSystem.IsScreenSaverActive();
        }

        public virtual void Shutdown()
        {
            Engine engineService = ServiceFactory.getEngineService();
            
            engineService.OnInboundSessionCreated.EventHandler -= WPF_Controller_OnInboundSessionCreated;
            engineService.OnInboundSessionRemoved.EventHandler -= WPF_Controller_OnInboundSessionRemoved;

            engineService.OnSessionCreated.EventHandler -= WPF_Controller_OnSessionCreated;
            engineService.OnSessionRemoved.EventHandler -= WPF_Controller_OnSessionRemoved;

            engineService.OnSessionStatusChanged.EventHandler -= WPF_Session_OnSessionChangedOut;
        }

        private void WPF_Controller_OnInboundSessionCreated(Engine engine, Session session)
        {
            UpdateAll();
        }

        private void WPF_Controller_OnInboundSessionRemoved(Engine engine, Session session)
        {
            UpdateAll();
        }

        private void WPF_Controller_OnSessionCreated(Engine engine, Session session)
        {
            UpdateAll();
        }

        private void WPF_Controller_OnSessionRemoved(Engine engine, Session session)
        {
            UpdateAll();
        }

        private void WPF_Session_OnSessionChangedOut(Session session, SessionStatus sessionStatus)
        {
            UpdateAll();
        }

        private void UpdateAll()
        {
            logger.debug("SavingController.UpdateAll");
            // Events arriving before the service factory is ready are ignored; the next event
            // recomputes the full state anyway.
            if (!ServiceFactory.IsInitialized) return;

            Engine engineService = ServiceFactory.getEngineService();
            MediaController mediaService = ServiceFactory.getMediaService();
            
            bool hasInboundSessions = engineService.InboundSessions.Count > 0;
            // Outgoing calls in Calling or Connecting also count, so the ringtone plays for them
            // as well as for incoming rings.
            bool hasRinging = engineService.Sessions.Exists(session => 
                session.State.Status == SessionStatus.Ringing || 
                session.State.Status == SessionStatus.Calling || 
                session.State.Status == SessionStatus.Connecting);
            
            if (hasInboundSessions || hasRinging)
            {
                // Checking IsRinging first keeps repeated events from restarting the ringtone.
                if (!mediaService.IsRinging)
                {
                    mediaService.RingtonePlay();
                    mediaService.SessionRinging(true);
                }
            }
            else
            {
                if (mediaService.IsRinging)
                {
                    mediaService.RingtoneStop();
                    mediaService.SessionRinging(false);
                }
            }

            // A session counts as active unless it is on local or remote hold. With one held
            // session and no inbound sessions, the ringtone stops and saving resumes; a second
            // session in any other state keeps saving off.
            bool hasActiveSession = engineService.Sessions.Exists(s => 
                s.State.Status != SessionStatus.Hold && s.State.Status != SessionStatus.RemoteHold);
            
            if (hasInboundSessions || hasActiveSession)
            {
                if (isSaving)
                {
                    isSaving = false;
                    // On a locked workstation, sleep and power management are left alone, but the
                    // screen saver is still woken and disabled.
                    if (!WindowsSystem.IsWorkstationLocked())
                    {
                        WindowsSystem.WakeUpFromSleep();
                        WindowsSystem.SetPowerManagmentActive(false);
                    }

                    WindowsSystem.WakeUpFromScreenSaver();
                    WindowsSystem.SetScreenSaverActive(false);
                }
            }
            else
            {
                if (!isSaving)
                {
                    isSaving = true;
                    // The screen saver returns to the state seen at Initialize, while power
                    // management is re-enabled unconditionally, even if it was left alone while
                    // locked.
                    WindowsSystem.SetScreenSaverActive(screenSeverActive);
                    WindowsSystem.SetPowerManagmentActive(true);
                }
            }
        }
    }
}

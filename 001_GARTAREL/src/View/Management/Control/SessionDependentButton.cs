using System;
using System.Linq;
using Shared.Model;
using Shared.Events;
using System.ComponentModel;
using System.Windows;
namespace GARTAREL.View.Management.Control
{
    using Session = Shared.Model.Session;

    /// <summary>
    /// Button that stays disabled while a session is active
    /// </summary>
    public class SessionDependentButton:System.Windows.Controls.Button
    {
        /// <summary>
        /// Button is enabled
        /// </summary>
        private bool isButtonEnabled = true;
        /// <summary>
        /// Constructor
        /// </summary>
        public SessionDependentButton()
        {
            // check if contorl is wokring in design mode
            if (DesignerProperties.GetIsInDesignMode(this))
                return;
            // subscribe for events 
            Engine engine = ServiceFactory.getEngineService();
            // Both events recompute the state, so the button follows sessions that start or end
            // after it is constructed.
            engine.OnSessionCreated.EventHandler += OnSessionCreated;
            engine.OnSessionRemoved.EventHandler += OnSessionRemoved;
            // Initial sync, so a session already active at construction leaves the button
            // disabled.
            updateState();
        }
        /// <summary>
        /// Current state of the session
        /// </summary>
        private bool isSessionPresent
        {
            get
            {
                // Read from the engine on every update rather than cached.
                return (ServiceFactory.getEngineService().ActiveSession != null);
            }
        }
        /// <summary>
        /// Property for setting enabling state of the button
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return isButtonEnabled;
            }
            set
            {
                // The caller's value is stored and combined with the session state instead of
                // being applied to the base button directly.
                isButtonEnabled = value;
                updateState(); 
            }
        }

        /// <summary>
        /// Update state of the button
        /// </summary>
        private void updateState()
        {
            // The button is enabled only when no session is active and the caller's own flag is
            // true; either one alone disables it.
            base.IsEnabled = !isSessionPresent && isButtonEnabled;
        }
        /// <summary>
        /// Occur on change in session
        /// </summary>
        /// <param name="sender">The source (engine) where event come from</param>
        /// <param name="param">Event parameter session</param>
        private void OnSessionRemoved(Engine sender, Session param)
        {
            updateState();
        }
        /// <summary>
        /// Occur on change in session
        /// </summary>
        /// <param name="sender">The source (engine) where event come from</param>
        /// <param name="param">Event parameter session</param>
        private void OnSessionCreated(Engine sender, Session param)
        {
            updateState();
        }


    }
}

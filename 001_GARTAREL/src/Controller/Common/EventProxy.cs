/*
 * Turns plain EventArgs handler methods into CustomEvent fires, so listeners can subscribe through
 * an object that can be used remotely. Each handler method fires its matching event, and the lease
 * returned below keeps the proxy from expiring.
 */
using System;
using System.Security.Cryptography;

namespace GARTAREL.Controller.Common
{
    public sealed class EventProxy : MarshalByRefObject
    {
        // Events
        public Shared.Events.CustomEvent<object> CallPlacing = new Shared.Events.CustomEvent<object>();
        public Shared.Events.CustomEvent<object> OnSipRegistrationChanged = new Shared.Events.CustomEvent<object>();
        public Shared.Events.CustomEvent<object> OnRemoteWarning = new Shared.Events.CustomEvent<object>();
        // Constructors
        public EventProxy()
        {

        }

        public void ClearText(object sender, EventArgs e)
        {
            // Fires with a null payload, so subscribers get neither the sender nor the arguments.
            CallPlacing.fire(null);
        }
        public void SipRegistrationChanged(object sender, EventArgs e)
        {
            OnSipRegistrationChanged.fire(null);
        }


        public void RemoteWarning(object sender, EventArgs e)
        {
            // Unlike the other two handlers, this one passes the EventArgs on as the payload.
            this.OnRemoteWarning.fire(e);
        }
        public override object InitializeLifetimeService()
        {
            // Returning null designates an infinite non-expiring lease.
            return null;
        }
    }
}

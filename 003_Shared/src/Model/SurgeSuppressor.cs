/*
 * Delays reporting a value until it has stayed unchanged for more than five seconds, checked by a
 * one-second timer that raises the supplied (previous, new) event. Value sets the committed value
 * silently, and NextValue queues a candidate.
 */
using System;
using Shared.Events;

namespace Shared.Model
{
    internal class SurgeSuppressor<T>
    {
        private T newValue;
        private T oldValue;
        private DateTime lastUpdateTime = DateTime.MaxValue;
        private readonly System.Threading.Timer timer;
        private readonly CustomEvent<T, T> updateEvent;

        public SurgeSuppressor(CustomEvent<T, T> updateEvent)
        {
            this.updateEvent = updateEvent;
            timer = new System.Threading.Timer(state => timer_Tick(this, EventArgs.Empty), null, 1000, 1000);
        }

        public T Value
        {
            get { return oldValue; }
            set
            {
                oldValue = value;
                newValue = value;
            }
        }

        public T NextValue
        {
            set
            {
                if (!newValue.Equals(value))
                {
                    newValue = value;
                    lastUpdateTime = DateTime.Now;
                }
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // lastUpdateTime is MaxValue while nothing is pending. After a write at t=0, ticks up
            // to t=5 fail the strict test and the tick near t=6 commits and fires; a candidate
            // equal to the committed value fires nothing.
            if (DateTime.Now.AddSeconds(-5) > lastUpdateTime)
            {
                if (!oldValue.Equals(newValue))
                {
                    var prevNewValue = oldValue;
                    oldValue = newValue;
                    updateEvent.fire(prevNewValue,newValue);
                }
                lastUpdateTime = DateTime.MaxValue;
            }
        }
    }
}

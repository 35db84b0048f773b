/*
 * Settings with no conference centers. The list is empty and new on each read, the setter discards
 * its value, and the count is 0. Each read of the event returns a fresh event object.
 */
using System.Collections.Generic;
using Shared.Events;

namespace Shared.Model.Conference2
{
    public class C3ConferenceServiceSettingsStubImpl : IC3ConferenceServiceSettings
    {
        public List<string> ConferenceCenters
        {
            get { return new List<string>(); }
            set { }
        }

        public int ConferenceCenterCount
        {
            get { return 0; }
        }

        public CustomEvent<Engine> OnConferenceCentersChanged
        {
            get { return new CustomEvent<Engine>(); }
        }
    }
}

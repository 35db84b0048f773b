/*
 * Builds a conference URI either by parsing one address string or by combining a URI with a
 * display name, and detects conference-API contacts.
 */
using System;
using ConferenceEngine.Internals.MECommon;
using ConferenceEngine.Internals.CSTASerializer;

namespace ConferenceEngine.Common
{
    public class ConferenceURI : URIParser
    {
        public ConferenceURI(string address)
        {
            FromString(address);
        }

        public ConferenceURI(string uri, string displayName)
        {			
			FromParts(uri, displayName);			
        }

        /// <summary>
        /// Returns true if contact is in ConferenceAPI format
        /// </summary>
        /// <param name="contact"></param>
        /// <returns></returns>
        public static bool IsConferenceAPI(string contact)
        {
            // True only when the contact holds the marker with exact case; a null contact gives
            // false.
            return contact != null && contact.Contains("+com.sydenix.confapi.v");
        }
    }
}

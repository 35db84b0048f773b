/*
 * Splits a SIP address such as a quoted or unquoted display name followed by an angle-bracketed
 * sip: URI into separate URI and DisplayName values, or builds them from given parts.
 * ParticipantURI exposes both ways of filling them as constructors and makes GetAddress public.
 */
using System.Text.RegularExpressions;

namespace ConferenceEngine.Common
{
    public class URIParser
    {
        /// <summary>
        /// Set only by FromString; it stays null for instances built through FromParts, which makes
        /// GetAddress fall back to the ToString format.
        /// </summary>
        private string OriginalAddress;
        public string URI { get; protected set; }

        public string DisplayName { get; protected set; }

        public override string ToString()
        {
            return "\"" + DisplayName + "\" <" + URI + ">";
        }
        
        internal static URIParser ParseString(string address)
        {
            // A null address yields no parser at all rather than an empty one.
            if (address == null)
                return null;
            var uriParser = new URIParser();
            uriParser.FromString(address);
            return uriParser;
        }

        protected string GetAddress()
        {
            return OriginalAddress != null ? OriginalAddress : ToString();
        }

        protected void FromString(string address)
        {
            OriginalAddress = address;
            // The first alternative fills groups 1 and 2 from a quoted name and the second fills
            // groups 3 and 4 from an unquoted one. Neither alternative is anchored, so text
            // outside the match is dropped, and IgnoreCase also accepts an upper-case scheme.
            var regex = new Regex("\"([^\"]*)\"\\s*<(sip:[^>^<]+)>|([^\"]+)\\s*<(sip:[^>^<]+)>", RegexOptions.Compiled | RegexOptions.IgnoreCase);
            if (regex.IsMatch(address))
            {
                Match match = regex.Match(address);
                if (match.Groups[1].Success && match.Groups[2].Success)
                {
                    DisplayName = match.Groups[1].Value;
                    URI = match.Groups[2].Value;
                }
                else
                {
                    DisplayName = match.Groups[3].Value;
                    URI = match.Groups[4].Value;
                }
            }
            else
            {
                // Input without the name-and-bracket form is kept whole as the URI, with an empty
                // display name.
                URI = address;
                DisplayName = "";
            }
        }

        protected void FromParts(string uri, string displayName)
        {
            URI = uri;
            // Angle brackets are stripped so a bracketed URI is stored bare; uri must not be null.
            URI = URI.Replace("<", "");
            URI = URI.Replace(">", "");
            DisplayName = displayName;
        }

        public bool IsEqual(URIParser obj)
        {
            // Only the URIs are compared, ignoring case, so two entries with different display
            // names are still equal.
            return ((obj != null) && string.Compare(URI, obj.URI, true) == 0);
        }
    }

    public class ParticipantURI : URIParser 
    {
        public ParticipantURI(string address)
        {
            FromString(address);
        }

        public ParticipantURI(string uri, string displayName)
        {
            FromParts(uri, displayName);
        }

        /// <summary>
        /// Hides the protected base method so callers outside the hierarchy can read the address.
        /// </summary>
        public string GetAddress()
        {

            return base.GetAddress();
        }
    }
}

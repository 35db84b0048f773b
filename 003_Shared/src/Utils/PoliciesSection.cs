/*
 * Parses a policies XML string once at construction and keeps the Policies element. Policy values
 * are then looked up from that element by key, with an empty string whenever nothing is found.
 */
using System;
using System.IO;
using System.Xml;

namespace Shared.Utils
{
    public class PoliciesSection
    {
        private const string SydenixNs = "http://www.sydenix.com/webapi/2008/namespace";
        private const string SydenixNsPrefix = "sydenix-ns";

        private const string PoliciesNs = "http://www.sydenix.com/applicationpolicies/2011/namespace";
        private const string PoliciesNsPrefix = "policies-ns";
        private const string PoliciesCollection = "Policies";

        private const string PolicyItem = "policy";
        private const string PolicyKey = "key";
        private const string PolicyValue = "value";

        private readonly XmlNamespaceManager NsManager = null;
        private readonly XmlNode Root = null;

        internal PoliciesSection(string data)
        {
            try
            {
                var document = new XmlDocument();
                // With no resolver set, external entities and DTDs referenced by the XML are not
                // fetched.
                document.XmlResolver = null;
                // Empty data leaves the document empty, so Root ends up null and every GetPolicy
                // returns the empty string; a null data string throws here and is only logged.
                if (data.Length > 0)
                {
                    document.Load(new StringReader(data));
                }
                NsManager = new XmlNamespaceManager(document.NameTable);
                NsManager.AddNamespace(PoliciesNsPrefix, PoliciesNs);
                NsManager.AddNamespace(SydenixNsPrefix, SydenixNs);

                // Root is the Policies element directly under the License document element, each
                // matched in its own namespace; if either is absent, Root is null.
                Root = document.SelectSingleNode(
                    String.Concat("/", SydenixNsPrefix, ":", "License",
                    "/", PoliciesNsPrefix, ":", PoliciesCollection), NsManager);
            }
            catch (Exception ex)
            {
                Logger.Logger.Error(this, ex);
            }
        }

        public string GetPolicy(string name)
        {
            if (Root != null)
            {
                // Matches policy elements whose key attribute equals name, so name "X" gives
                // policies-ns:policy[@key='X']; when several match, the value attribute of the
                // first one is returned.
                string xpath = PoliciesNsPrefix + ":" + PolicyItem + "[@" + PolicyKey + "='" + name + "']";
                XmlNodeList list = Root.SelectNodes(xpath, NsManager);
                if (list != null && list.Count > 0)
                {
                    XmlAttributeCollection attributes = list[0].Attributes;
                    if (attributes != null)
                    {
                        return attributes.GetNamedItem(PolicyValue).InnerText;
                    }
                }
            }
            return string.Empty;
        }
    }
}

/*
 * Turns notification extension flags into CSTA common arguments, with the active-speaker flag
 * placed inside the private data.
 */
using CSTALib;

namespace ConferenceEngine.Internals
{
    internal class ExtensionsFactory
    {
        internal static CSTACommonArguments GetMonitorExtensions(SydenixExtensions.NotificationExtensions extensions)
        {
            // Null extensions yield null, so no private data is attached.
            if(extensions == null){
                return null;
            }
            // The nesting runs privateData, Item, monitorExtensions, SydenixEvents, and only
            // activeSpeaker is set.
            var args = new CSTACommonArguments
                        {
                            privateData = new CSTAPrivateData
                            {
                                Item = new CSTAPrivateDataPrivate
                                {
                                    monitorExtensions = new SydenixMonitorExtension
                                    {
                                        SydenixEvents = new SydenixEvents
                                        {
                                            activeSpeaker = extensions.ActiveSpeaker
                                        }
                                    }
                                }
                            }
                        };
            return args;
        }
    }
}

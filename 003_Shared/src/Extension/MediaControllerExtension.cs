/*
 * Converts a media engine device collection into a list of DeviceItem wrappers. Null entries are
 * skipped, and a null collection or a failure while reading it yields an empty or partial list
 * instead of an exception.
 */
using System;
using System.Collections.Generic;
using Shared.Logger;

namespace Shared.Extension
{
    public static class MediaControllerExtension
    {
        private static readonly Shared.Logger.Logger logger = new Shared.Logger.Logger("Shared.Utils.MediaControllerExtension");
        public static List<Model.Common.DeviceItem> toDeviceItems( this MediaEngineLib.Devices _devices )
        {
            List<Model.Common.DeviceItem> deviceItems = new List<Model.Common.DeviceItem>();
            try
            {
                if (_devices != null)
                {
                    // The collection is read from index 1 through Count inclusive, so index 0 is
                    // never requested.
                    for (int i = 1; i <= _devices.Count; i++)
                    {
                        MediaEngineLib.device device = _devices[i];
                        if (device != null)
                        {
                            deviceItems.Add( new Model.Common.DeviceItem( device ) );
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so any items already converted before
                // the failure are still returned.
                logger.error( e );
            }

            return deviceItems;
        }
    }
}

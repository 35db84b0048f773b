/*
 * Extends a device list entry with an IsActive flag taken from the caller, and always passes true
 * to the base constructor.
 */
using Shared.Model.Common;
using GARTAREL.Controller;


namespace GARTAREL.View.Management.Preferences
{
    public class AdvancedDeviceViewItem : DeviceViewItem
    {
        public AdvancedDeviceViewItem(DeviceItem device, bool isActive)
            : base(device, true)
        {
            IsActive = isActive;
        }

        public bool IsActive
        {
            get;
            set;
        }
    }
}

using System.Windows.Data;
using Shared.Model;

using Shared.Events;
using Shared.Model;


namespace GARTAREL.View.Management.Environment
{
    /// <summary>
    /// WPF XmlDataProvider for data binding device device information.
    /// </summary>
    public class DeviceXmlDataProvider : XmlDataProvider
    {
        public DeviceXmlDataProvider()
        {
            try
            {

                ServiceFactory.getMediaService().OnDeviceAvailabilityChanged.EventHandler += WPF_OnDeviceChanged;
                ServiceFactory.getMediaService().OnDeviceSelectionChanged.EventHandler += WPF_OnDeviceChanged;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The device of mic or camera or renderer (speaker) status changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private void WPF_OnDeviceChanged(Shared.Model.MediaController sender)
        {
            if(this != null)
            using (DeferRefresh())
            {
                Document = DevicesInfo.XMLDoc;             
                Refresh();
            }
        }
    }
}

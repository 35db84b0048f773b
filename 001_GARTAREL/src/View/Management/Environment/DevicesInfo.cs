/*
 * Fills a device-information panel from the media service when it loads: lists get the names of
 * available video inputs, audio inputs and audio outputs, and text fields show the active devices
 * and three volume levels. A save handler writes the environment to file, and a static property
 * exposes the device information as XML.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using Shared.Logger;
using GARTAREL.Controller;
using GARTAREL.Controller.Manager;
using Shared.Model;

namespace GARTAREL.View.Management.Environment
{
    /// <summary>
    /// Interaction logic for DevicesInfo.xaml
    /// </summary>
    public partial class DevicesInfo : UserControl
    {
        public DevicesInfo()
        {
            InitializeComponent();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            MediaController media = ServiceFactory.getMediaService();
            VideoInputDevices.ItemsSource = media.VideoInList.Select(device => device.Name);
            AudioInputDevices.ItemsSource = media.AudioInList.Select(device => device.Name);
            AudioOutputDevices.ItemsSource = media.AudioOutList.Select(device => device.Name);
            // The null-conditional leaves a field empty when no device of that kind is active.
            ActiveVideoInput.Text = media.ActiveVideoIn?.Name;
            ActiveAudioInput.Text = media.ActiveAudioIn?.Name;
            ActiveAudioOutput.Text = media.ActiveAudioOut?.Name;
            MasterVolume.Text = media.AudioMainOutputVolume.ToString();
            WaveVolume.Text = media.AudioOutputVolume.ToString();
            MicVolume.Text = media.AudioInputVolume.ToString();
        }

        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            SysEnvironment.SaveEnvironmentToFile();
        }


        // Xml image of the class property
        public static XmlDocument XMLDoc
        {

            get
            {
                try
                {
                    return ServiceFactory.getSystemEnvironmentService().DevicesInformation;
                }
                catch (Exception e)
                {
                    Logger.Error(typeof(DevicesInfo), e);
                    // A failure fetching the information is logged, and the getter hands back an
                    // empty document instead of throwing.
                    return new XmlDocument();
                }
            }
        }
    }
}

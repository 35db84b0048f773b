using System;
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
                    return new XmlDocument();
                }
            }
        }
    }
}

/*
 * Wizard page that shows its activation panel only when activation is allowed, calling Display on
 * its document viewer first.
 */
using System.Windows;
using System.Windows.Controls;
using GARTAREL.Source.Controls.Wizard;
using GARTAREL.Licensing;

namespace GARTAREL.Controls
{
    public partial class LicensingControl : WizardPageControl
    {
        public LicensingControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only. True calls Display again on every assignment; false only collapses the panel
        /// and does not touch the viewer.
        /// </summary>
        public bool IsActivationAllow
        {
            set
            {
                if (value == true)
                {
                    documentViewer.Display();
                    panel.Visibility = Visibility.Visible;
                }
                else
                {
                    panel.Visibility = Visibility.Collapsed;
                }
            }
        }
    }
}

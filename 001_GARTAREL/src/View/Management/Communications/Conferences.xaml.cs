/*
 * Lets the user edit up to five conference center names held in the engine service's conference
 * settings, using five text boxes. On first load the boxes are filled from the settings and
 * Save/Cancel start disabled; a change in a box enables them. Save writes the non-empty boxes back
 * and then refills the boxes from the setting, while Cancel only refills them. If Save raises a
 * ControllerException, it is handled against this view and the user's edits are left in place.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Shared.Model;
using Shared.Model.Common;
using GARTAREL.Extension;

namespace GARTAREL.View.Management.Communications
{
    public partial class Conferences
    {
        /// <summary>
        /// Keeps a repeated Loaded event from refilling the boxes and overwriting the user's
        /// unsaved edits.
        /// </summary>
        private bool _IsInitialized;
        
        public Conferences()
        {
            InitializeComponent();
        }

        private void Conferences_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (_IsInitialized) return;

            Engine engineService = ServiceFactory.getEngineService();

            InitCenters(engineService.C3ConferenceServiceSettings.ConferenceCenters);

            // Disabled after filling so that the view starts with nothing to save.
            SaveCancelEnable(false);
            _IsInitialized = true;
        }

        private void Ler_OnChanged(object sender, System.EventArgs e)
        {
            SaveCancelEnable(true);
        }

        private void InitCenters(IList<string> centers)
        {
            // Boxes past the end of the list are set to null so they hold no stale text, and
            // entries past the fifth are not shown; for example, 3 centers fill boxes 1–3 and
            // clear boxes 4–5.
            var lerСС = new[] { lerСС1, lerСС2, lerСС3, lerСС4, lerСС5 };
            for (int i = 0; i < lerСС.Length; ++i)
            {
                if (centers.Count > i)
                {
                    lerСС[i].Text = centers[i];
                }
                else
                {
                    lerСС[i].Text = null;
                }
            }
        }

        private List<string> ReadCenters()
        {
            // Blank boxes are skipped, so gaps close up: text only in boxes 1 and 3 gives a
            // two-item list, which shows in boxes 1 and 2 after Save.
            List<string> centers = new List<string>();

            if (!string.IsNullOrEmpty(lerСС1.Text)) centers.Add(lerСС1.Text);
            if (!string.IsNullOrEmpty(lerСС2.Text)) centers.Add(lerСС2.Text);
            if (!string.IsNullOrEmpty(lerСС3.Text)) centers.Add(lerСС3.Text);
            if (!string.IsNullOrEmpty(lerСС4.Text)) centers.Add(lerСС4.Text);
            if (!string.IsNullOrEmpty(lerСС5.Text)) centers.Add(lerСС5.Text);
            return centers;
        }
        
        private void SaveCancelEnable(bool bEnable)
        {
            btnSave.IsEnabled = bEnable;
            btnCancel.IsEnabled = bEnable;
        }

        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            Engine engineService = ServiceFactory.getEngineService();

            try
            {
                engineService.C3ConferenceServiceSettings.ConferenceCenters = ReadCenters();
            }
            catch (ControllerException ex)
            {
                // Returns before refilling the boxes, so the typed values stay on screen and
                // Save/Cancel stay enabled.
                ex.HandleException(this);
                return;
            }

            // Refilled from the setting rather than left as typed, so the boxes show the compacted
            // list as it was stored.
            InitCenters(engineService.C3ConferenceServiceSettings.ConferenceCenters);
            SaveCancelEnable(false);
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            Engine engineService = ServiceFactory.getEngineService();
            InitCenters(engineService.C3ConferenceServiceSettings.ConferenceCenters);
            SaveCancelEnable(false);
        }
    }
}

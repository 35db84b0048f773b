/*
 * Modal dialog listing the given contacts, letting the user pick one or, when multiple selection
 * is allowed, several; the caller reads SelectedParticipants once the dialog closes with
 * DialogResult true.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GARTAREL.Controller;
using Shared.Common;

namespace GARTAREL.View.Common
{
    /// <summary>
    /// Interaction logic for ChooseParticipantDialog.xaml
    /// </summary>
    public partial class ChooseParticipantDialog
    {
        public List<ISimpleContact> ParticipantList { get; private set; }
        public List<ISimpleContact> SelectedParticipants { get; private set; }
        public SelectionMode Selection { get; set; }

        //isMultipleAllowed == false: Use listbox in single mode
        //isMultipleAllowed == true: Use listbox in extended mode
        public ChooseParticipantDialog(List<ISimpleContact> participantList, bool isMultipleAllowed)
        {
            InitializeComponent();

            // The list box is bound to the caller's list itself, so ParticipantList and the
            // displayed items are the same object.
            ParticipantList = participantList;
            SelectedParticipants = new List<ISimpleContact>();
            // Extended mode allows range and additive selection with Shift and Ctrl.
            Selection =  isMultipleAllowed ? SelectionMode.Extended : SelectionMode.Single; //set selection mode
            _ParticipantsListBox.SelectionMode = Selection;
            _ParticipantsListBox.ItemsSource = ParticipantList;
            this.Icon = GARTARELApplication.GetGartarelApplicationIcon();
        }


        private void OnOkClicked(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void OnCancelClicked(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// Applies the list box's incremental change, removals before additions, so
        /// SelectedParticipants mirrors the current selection; OK is enabled only while at least
        /// one contact is selected.
        /// </summary>
        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (ISimpleContact contact in e.RemovedItems)
            {
                SelectedParticipants.Remove(contact);
            }

            foreach (ISimpleContact item in e.AddedItems)
            {
                SelectedParticipants.Add(item);
            }

            _OkButton.IsEnabled = SelectedParticipants.Count > 0;
        }

        /// <summary>
        /// Confirms without the count check that gates OK, so SelectedParticipants may be empty
        /// when DialogResult is true.
        /// </summary>
        private void _ParticipantsListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void ChooseParticipantDialog_OnLoaded(object sender, RoutedEventArgs e)
        {
            Activate();
        }
    }
}

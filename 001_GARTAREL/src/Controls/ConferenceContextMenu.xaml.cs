/*
 * Builds a conference context menu from a session. It sets the localized headers, then fills a
 * participants submenu only when the conference has more than one participant.
 */
using System.Windows.Controls;
using GARTAREL.Calling;
using GARTAREL.ViewModels;
using GARTAREL.Properties;

namespace GARTAREL.Controls
{
    public partial class ConferenceContextMenu : ContextMenu
    {
        public ConferenceContextMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only. The session's ViewModel must be a ConferenceViewModel, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public Session Session
        {
            set
            {

                menuItems_MuteAll.Header = Properties.Resources.SessionWindowMenu_ParticipantMuteAll;
                menuItems_UnmuteAll.Header = Properties.Resources.SessionWindowMenu_ParticipantUnMuteAll;

                menuItems_Hangup.Header = Properties.Resources.SessionWindowMenu_ParticipantHangup;
                menuItems_Hold.Header = Properties.Resources.SessionWindowMenu_ParticipantHold;

                ConferenceViewModel conferenceViewModel = (ConferenceViewModel)value.ViewModel;

                // The submenu is cleared first, so entries from an earlier assignment do not pile
                // up.
                participantsMenu.Items.Clear();

                // With one participant, mute-all and unmute-all are disabled and the submenu stays
                // empty. With three, both are enabled and three entries are added, each holding
                // its participant and the conference view model.
                bool hasManyParticipants = conferenceViewModel.ConferenceParticipants.Count > 1;
                menuItems_MuteAll.IsEnabled = hasManyParticipants;
                menuItems_UnmuteAll.IsEnabled = hasManyParticipants;

                if (hasManyParticipants)
                {
                    foreach (ConferenceParticipantViewModel participantViewModel in conferenceViewModel.ConferenceParticipants)
                    {
                        MenuItem menuItem = new MenuItem();

                        ConferenceContextMenuItem singleMenuItem = new ConferenceContextMenuItem();
                        singleMenuItem.ConferenceParticipant = participantViewModel;
                        singleMenuItem.SingleViewModel = conferenceViewModel;

                        menuItem.Header = singleMenuItem;

                        participantsMenu.Items.Add(menuItem);
                    }
                }
            }
        }
    }
}

/*
 * Status control bound to a registration view model built locally, with a fixed status string and
 * the Connecting state. The derived view model hides the base status properties with its own
 * versions that raise change notifications.
 */
using System.Windows.Media;
using GARTAREL.Calling;

namespace GARTAREL.Controls
{
    public partial class SipAccountStatusControl : System.Windows.Controls.UserControl
    {
        private ExtendedDVRegistrationViewModel viewModel;
        
        public SipAccountStatusControl()
        {
            InitializeComponent();
            // The view model is created, filled and bound only to selfcall. Nothing else in this
            // control updates it after construction.
            viewModel = new ExtendedDVRegistrationViewModel();
            viewModel.StatusString = "ssssssssssss ssssss";
            viewModel.State = Source.CSIPModule.DVRegistrationState.Connecting;

            selfcall.DataContext = viewModel;
        }
    }

    /// <summary>
    /// Because these properties use new rather than override, code that holds the object as
    /// DVRegistrationViewModel reads the base members, not these.
    /// </summary>
    public class ExtendedDVRegistrationViewModel : DVRegistrationViewModel
    {
        private string m_statusString = "error information";
        private Brush m_statusBrush = Brushes.Transparent;
        private Source.CSIPModule.DVRegistrationState m_state = new Source.CSIPModule.DVRegistrationState();

        /// <summary>
        /// Each setter stores the value, then raises a notification with the property's own name so
        /// that bound elements refresh.
        /// </summary>
        public new Brush StatusBrush
        {
            get { return m_statusBrush; }
            set
            {
                m_statusBrush = value;
                NotifyPropertyChanged("StatusBrush");
            }
        }

        public new Source.CSIPModule.DVRegistrationState State
        {
            get { return m_state; }
            set
            {
                m_state = value;
                NotifyPropertyChanged("State");
            }
        }

        public new string StatusString
        {
            get { return m_statusString; }
            set
            {
                m_statusString = value;
                NotifyPropertyChanged("StatusString");
            }
        }

    }
  
}

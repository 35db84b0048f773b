namespace GARTAREL.View.Session.Controls.BottomControls {
    using Shared.Extension;
    using System;
    using System.Timers;
    using System.Windows.Controls;

    /// <summary>
    /// Control to display the total elapsed time of a session.
    /// </summary>
    public partial class CallTime : UserControl {

        /// <summary>
        /// Constructor, initializes the component.
        /// </summary>
        public CallTime() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Update the timer with a new updated timeSpan.
        /// </summary>
        /// <param name="timeSpan">New duration of elapsed time.</param>
        public void UpdateTime(TimeSpan timeSpan) {
            // This sets a WPF control's Text, so it must be called on the UI thread.
            this.Time.Text = timeSpan.toHHMMSS();
        }
    }
}

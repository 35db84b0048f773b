/*
 * A WPF slider that disables itself whenever IsAutoChecked is true and carries an
 * AverageSpeechLevel dependency property. Its AverageSpeechLevel CLR setter also raises
 * INotifyPropertyChanged.
 */
namespace GARTAREL.View.Management.Preferences
{
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;

    public class MicrophoneSlider : Slider, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public static readonly DependencyProperty IsAutoCheckedProperty =
            DependencyProperty.Register("IsAutoChecked",
                typeof(bool),
                typeof(MicrophoneSlider),
                new UIPropertyMetadata(false, OnIsAutoCheckedChanged));

        /// <summary>
        /// The callback runs for every change of the property, including bindings and styles that
        /// bypass the CLR setter, so IsEnabled always ends up as the inverse of the new value.
        /// </summary>
        private static void OnIsAutoCheckedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MicrophoneSlider)d).IsEnabled = !(bool)e.NewValue;
        }

		public static readonly DependencyProperty AverageSpeechLevelProperty =
            DependencyProperty.Register("AverageSpeechLevel",
                typeof(int),
                typeof(MicrophoneSlider),
                new UIPropertyMetadata(0));

        public bool IsAutoChecked
        {
            get
            {
                return (bool)GetValue(IsAutoCheckedProperty); 
            }

            set
            {
                this.IsEnabled = !value;
                SetValue(IsAutoCheckedProperty, value);
            }
        }

        public int AverageSpeechLevel
        {
            get
            {
                return (int) GetValue(AverageSpeechLevelProperty);
            }
            // PropertyChanged is raised only when the value is set through this setter, even if
            // the value is unchanged; changes made by binding or SetValue do not raise it.
            set
            {
                SetValue(AverageSpeechLevelProperty, value);

                if (PropertyChanged != null)
                {
                    PropertyChanged(this,
                        new PropertyChangedEventArgs("AverageSpeechLevel"));
                }
            }
        }
    }
}

/*
 * A WPF Slider for microphone preferences with two extra dependency properties: an "auto" flag
 * that disables the slider while it is set, and an average speech level that also raises
 * INotifyPropertyChanged. Both side effects happen only in the CLR setters, and WPF bindings and
 * XAML write to dependency properties through SetValue without calling them.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace GARTAREL.View.Management.Preferences
{
    public class MicrophoneSlider : Slider, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public static readonly DependencyProperty IsAutoCheckedProperty = DependencyProperty.Register("IsAutoChecked", typeof(bool), typeof(MicrophoneSlider), new UIPropertyMetadata(false));

        public bool IsAutoChecked
        {
            get { return (bool)GetValue(IsAutoCheckedProperty); }
            set
            {
                // Disables manual dragging whenever automatic mode is switched on and enables it
                // again when it is switched off.
                IsEnabled = !value;
                SetValue(IsAutoCheckedProperty, value);
            }
        }

        public static readonly DependencyProperty AverageSpeechLevelProperty = DependencyProperty.Register("AverageSpeechLevel", typeof(int), typeof(MicrophoneSlider), new UIPropertyMetadata(0));

        public int AverageSpeechLevel
        {
            get { return (int)GetValue(AverageSpeechLevelProperty); }
            set
            {
                // Raises PropertyChanged on every assignment, even when the value stays the same.
                SetValue(AverageSpeechLevelProperty, value); 
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("AverageSpeechLevel"));
                }
            }
        }
    }
}

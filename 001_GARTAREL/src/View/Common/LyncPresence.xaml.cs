/*
 * A WPF presence control that exposes PhotoDisplayMode and Photo as dependency properties and also
 * raises INotifyPropertyChanged for both. A change of display mode shows or hides PhotoGrid and
 * resizes it. It also sets the height and right margin of PART_PresenceColorGrid to match the
 * photo size. Setting Photo writes the image directly into PART_PhotoImageSmall.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Lync.Model;
using Microsoft.Lync.Model.Conversation;

namespace GARTAREL.View.Common
{
    /// <summary>
    /// Interaction logic for LyncPresence.xaml
    /// </summary>
    public partial class LyncPresence : INotifyPropertyChanged
    {
        #region readonly members

        readonly List<FrameworkElement> AvailabilityBorders = new List<FrameworkElement>();
        
        #endregion

        public LyncPresence()
        {
            InitializeComponent();
        }

        #region dependency properties

        #region dependency property: PhotoDisplayMode
        /// <summary>
        /// The default is Hidden. WPF does not run the change callback for a default value, so the
        /// layout stays as declared in XAML until the mode is actually set.
        /// </summary>
        public static DependencyProperty PhotoDisplayModeProperty = DependencyProperty.Register("PhotoDisplayMode", typeof(PhotoDisplayMode), typeof(LyncPresence), new UIPropertyMetadata(PhotoDisplayMode.Hidden, (d, e) => ((LyncPresence)d).OnPhotoDisplayModeChanged((PhotoDisplayMode)e.NewValue)));
        public PhotoDisplayMode PhotoDisplayMode
        {
            get { return (PhotoDisplayMode)GetValue(PhotoDisplayModeProperty); }
            set
            {
                SetValue(PhotoDisplayModeProperty, value);
                // When the value changes, SetValue has already run the registered callback. This
                // call then repeats the layout and raises PropertyChanged a second time. When the
                // value is unchanged, only this call runs.
                OnPhotoDisplayModeChanged(value);
            }
        }
        /// <summary>
        /// Hidden gives a 10-high strip with no margin. Small and Large give a square photo of 36
        /// or 52, with a strip of the same height and a right margin of 34 or 51.
        /// </summary>
        private void OnPhotoDisplayModeChanged(PhotoDisplayMode mode)
        {
            switch (mode)
            {
                case PhotoDisplayMode.Hidden:
                    PhotoGrid.Visibility = Visibility.Hidden;
                    this.PART_PresenceColorGrid.Margin = new Thickness(0, 0, 0, 0);
                    this.PART_PresenceColorGrid.Height = 10;
                    break;

                case PhotoDisplayMode.Small:
                    this.PhotoGrid.Visibility = Visibility.Visible;
                    this.PhotoGrid.Height = 36;
                    this.PhotoGrid.Width = 36;
                    this.PART_PresenceColorGrid.Margin = new Thickness(0, 0, 34, 0);
                    this.PART_PresenceColorGrid.Height = 36;
                    break;

                case PhotoDisplayMode.Large:
                    this.PhotoGrid.Visibility = Visibility.Visible;
                    this.PhotoGrid.Height = 52;
                    this.PhotoGrid.Width = 52;
                    this.PART_PresenceColorGrid.Margin = new Thickness(0, 0, 51, 0);
                    this.PART_PresenceColorGrid.Height = 52;
                    break;

                default:
                    // Any value outside the three modes throws. When it arrives through the
                    // callback, the exception propagates out of SetValue.
                    throw new ArgumentOutOfRangeException();
            }

            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs("PhotoDisplayMode"));
            }
        }
        #endregion

        #region dependency property: Photo
        /// <summary>
        /// No change callback is registered, so PART_PhotoImageSmall is updated only through the
        /// CLR setter below. Values applied by bindings or styles bypass it.
        /// </summary>
        public static DependencyProperty PhotoProperty = DependencyProperty.Register("Photo", typeof(ImageSource), typeof(LyncPresence), new UIPropertyMetadata(null));
        public ImageSource Photo
        {
            get { return (ImageSource)GetValue(PhotoProperty); }
            set
            {
                SetValue(PhotoProperty, value);
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("Photo"));
                }
                // The event is raised before the image element is updated, so a handler that reads
                // PART_PhotoImageSmall still sees the previous source.
                PART_PhotoImageSmall.Source = value;
            }
        }
        #endregion

        #endregion

        #region event: PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}

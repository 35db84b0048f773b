using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GARTAREL.View.Management.Control
{
    /// <summary>
    /// Interaction logic for LabelEditRequire.xaml: a labelled edit field of the settings panels; shows a hint while a
    /// required field is empty and tells its panel when the user changes the text.
    /// </summary>
    public partial class LabelEditRequire : UserControl
    {
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(LabelEditRequire),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTextPropertyChanged));

        public static readonly DependencyProperty RequiredProperty =
            DependencyProperty.Register("Required", typeof(bool), typeof(LabelEditRequire), new PropertyMetadata(false, OnRequiredPropertyChanged));

        private bool isUpdating;

        public event EventHandler OnChanged;

        public LabelEditRequire()
        {
            InitializeComponent();
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public bool Required
        {
            get { return (bool)GetValue(RequiredProperty); }
            set { SetValue(RequiredProperty, value); }
        }

        private static void OnTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (LabelEditRequire)d;
            if (control.isUpdating)
                return;

            // set by the owner: not a change made by the user
            control.isUpdating = true;
            control.edit.Text = (string)e.NewValue ?? string.Empty;
            control.isUpdating = false;
            control.UpdateHints();
        }

        private static void OnRequiredPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((LabelEditRequire)d).UpdateHints();
        }

        private void UpdateHints()
        {
            bool showHint = Required && string.IsNullOrEmpty(edit.Text);
            lblHints.Content = showHint ? Properties.Resources.Common_RequiredField : string.Empty;
            lblHints.Visibility = showHint ? Visibility.Visible : Visibility.Hidden;
        }

        private void edit_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (isUpdating)
                return;

            isUpdating = true;
            Text = edit.Text;
            isUpdating = false;

            UpdateHints();

            if (OnChanged != null)
            {
                OnChanged(this, EventArgs.Empty);
            }
        }

        private void edit_GotFocus(object sender, RoutedEventArgs e)
        {
            edit.SelectAll();
        }

        private void edit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                edit.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                e.Handled = true;
            }
        }
    }
}

/*
 * Lets the user choose a phone number by typing one and pressing Enter or by clicking an entry in
 * a list, and reports the choice through the NumberSelected event. SelectNumberViewModel holds the
 * bindable state (telephony flag, contact name, typed text and number list) and is reached through
 * the control's DataContext.
 */
namespace GARTARELBrand.View.Tab
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using GARTARELBrand.Controller;
    using Shared.Model;
    using Shared.View.ViewModel;

    /// <summary>
    /// Scalar properties are stored by key through GetValue and SetValue, and the second argument
    /// is the default: TelephonyEnabled reads true and the strings read empty until they are set.
    /// </summary>
    public class SelectNumberViewModel : ViewModelObject
    {
        public SelectNumberViewModel()
        {
            this.NumberList = new System.Collections.ObjectModel.ObservableCollection<LyncPhoneNumber>();
        }

        public bool TelephonyEnabled
        {
            get { return GetValue("TelephonyEnabled", true); }
            set { SetValue("TelephonyEnabled", value); }
        }

        public string ContactName
        {
            get { return GetValue("ContactName", string.Empty); }
            set { SetValue("ContactName", value); }
        }

        public string NumberEntry
        {
            get { return GetValue("NumberEntry", string.Empty); }
            set { SetValue("NumberEntry", value); }
        }

        public System.Collections.ObjectModel.ObservableCollection<LyncPhoneNumber> NumberList { get; set; }
    }

    public partial class SelectNumberControl : UserControl
    {
        /// <summary>
        /// Casts DataContext, so the getter throws when DataContext holds another type and returns
        /// null when it is unset.
        /// </summary>
        public SelectNumberViewModel ViewModel
        {
            get
            {
                return (SelectNumberViewModel)this.DataContext;
            }
            set
            {
                this.DataContext = value;
            }
        }

        /// <summary>
        /// Defaults to true; bindings must use the name exactly as registered here.
        /// </summary>
        public static readonly DependencyProperty NumberEditBoxVisibileProperty =
            DependencyProperty.Register("NumberEditBoxVisibile", typeof(bool), typeof(SelectNumberControl),
            new PropertyMetadata(true));

        public bool NumberEditBoxVisibile
        {
            get { return (bool)GetValue(NumberEditBoxVisibileProperty); }
            set { SetValue(NumberEditBoxVisibileProperty, value); }
        }

        public event Action<LyncPhoneNumber> NumberSelected = delegate { };

        public SelectNumberControl()
        {
            this.InitializeComponent();
        }

        private void ListBox_Loaded(object sender, RoutedEventArgs e)
        {
            var listBox = sender as ListBox;
            if (listBox != null)
            {
                // Clears the padding of the template part named Bd when the current template has
                // one; other templates are left as they are.
                var border = listBox.Template.FindName("Bd", listBox) as Border;
                if (border != null)
                {
                    border.Padding = new Thickness(0);
                }
            }
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Marking Enter handled stops it from routing further once the typed number has been
            // taken.
            if (e.IsDown && e.Key == Key.Return)
            {
                SelectTextBoxNumber(sender as TextBox);
                e.Handled = true;
            }
        }

        private void ListBoxItem_MouseClick(object sender, MouseButtonEventArgs e)
        {
            SelectListBoxNumber(sender as ListBoxItem);
            e.Handled = true;
        }

        private void SelectTextBoxNumber(TextBox textBox)
        {
            if (textBox != null)
            {
                // The box is cleared even when the text is only whitespace, and only non-empty
                // trimmed text becomes a number with that text as its TelURI. Example: "  +123 "
                // is sent as "+123", while "   " sends nothing.
                var newNumber = textBox.Text.Trim();
                textBox.Text = string.Empty;

                if (newNumber.Length > 0)
                {
                    FireNumberSelected(new LyncPhoneNumber { TelURI = newNumber });
                }
            }
        }

        private void SelectListBoxNumber(ListBoxItem listBoxItem)
        {
            if (listBoxItem != null)
            {
                // Items whose content is not a LyncPhoneNumber are ignored.
                var lyncPhoneNumber = listBoxItem.Content as LyncPhoneNumber;

                if (lyncPhoneNumber != null)
                {
                    FireNumberSelected(lyncPhoneNumber);
                }
            }
        }

        private void FireNumberSelected(LyncPhoneNumber number)
        {
            try
            {
                this.NumberSelected(number);
            }
            catch (Exception) { } // event handlers should never let an exception through
        }
    }
}

/*
 * A user control that lists phone numbers and reports the one the user clicks through the
 * NumberSelected event. The list comes from the NumberList dependency property. A click on a list
 * item reads the item's content as a phone number and, if it is one, raises the event with it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using GARTARELBrand.Controller;

namespace GARTARELBrand.View.Notification
{
	/// <summary>
	/// Interaction logic for CallMeAtControl.xaml
	/// </summary>
	public partial class CallMeAtControl : UserControl
	{
		public List<LyncPhoneNumber> NumberList {
			get { return (List<LyncPhoneNumber>)GetValue (NumberListProperty); }
			set { SetValue (NumberListProperty, value); }
		}

		public static readonly DependencyProperty NumberListProperty =
			DependencyProperty.Register ("NumberList",
				typeof(List<LyncPhoneNumber>),
				typeof(CallMeAtControl));

		public event Action<LyncPhoneNumber> NumberSelected;


		public CallMeAtControl ()
		{
			InitializeComponent ();
		}

		void ListBox_Loaded(object sender, RoutedEventArgs e) {
		}

		void ListBoxItem_MouseClick(object sender, System.Windows.Input.MouseButtonEventArgs e) {
			SelectListBoxNumber (sender as ListBoxItem);
			// Marking the event handled stops it from reaching handlers further along its route.
			e.Handled = true;
		}

		void SelectListBoxNumber(ListBoxItem listBoxItem) {
			if (listBoxItem != null) {
				LyncPhoneNumber number = listBoxItem.Content as LyncPhoneNumber;
				if (number != null) {
					FireNumberSelected (number);
				}
			}
		}

		void FireNumberSelected(LyncPhoneNumber number) {
			// Nothing happens when no one has subscribed. Items whose content is not a phone
			// number were already filtered out by the caller.
			if (NumberSelected != null) {
				NumberSelected (number);
			}
		}
	}

}

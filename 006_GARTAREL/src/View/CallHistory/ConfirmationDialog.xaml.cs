/*
 * Modal yes-or-no dialog with a "don't ask again" checkbox, bound to its own Message and
 * DontAskAgain properties. The static Show fills them in, shows the dialog and writes the checkbox
 * back through the ref argument only when the user presses OK.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace GARTAREL.View.CallHistory
{
	public partial class ConfirmationDialog : Window
	{
		public string Message
		{
			get;
			set;
		}

		public bool DontAskAgain
		{
			get;
			set;
		}

		public ConfirmationDialog()
		{
			InitializeComponent();
			base.DataContext = this;
		}

		private void OK_Click(object sender, RoutedEventArgs e)
		{
			// Setting DialogResult on a modal WPF window closes it and makes ShowDialog return
			// true.
			base.DialogResult = true;
		}

		public static bool Show(Window owner, string title, string message, ref bool dontAskAgain)
		{
			ConfirmationDialog confirmationDialog = new ConfirmationDialog();
			confirmationDialog.Owner = owner;
			confirmationDialog.Title = title;
			confirmationDialog.Message = message;
			confirmationDialog.DontAskAgain = dontAskAgain;
			// the bindings read the plain properties when the DataContext is set: set it again now that they hold their values
			confirmationDialog.DataContext = null;
			confirmationDialog.DataContext = confirmationDialog;
			bool? val = confirmationDialog.ShowDialog();
			// Any close other than OK, with a null or false result, returns false and leaves the
			// caller's dontAskAgain unchanged.
			if (val.HasValue)
			{
				if (val.Value)
				{
					dontAskAgain = confirmationDialog.DontAskAgain;
					return true;
				}
				return false;
			}
			return false;
		}
	}
}

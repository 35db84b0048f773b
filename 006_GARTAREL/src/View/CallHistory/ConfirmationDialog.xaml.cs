using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace GARTAREL.View.CallHistory
{
	public class ConfirmationDialog : Window, IComponentConnector
	{
		private bool _contentLoaded;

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
			base.DialogResult = true;
		}

		public static bool Show(Window owner, string title, string message, ref bool dontAskAgain)
		{
			ConfirmationDialog confirmationDialog = new ConfirmationDialog();
			confirmationDialog.Owner = owner;
			confirmationDialog.Title = title;
			confirmationDialog.Message = message;
			confirmationDialog.DontAskAgain = dontAskAgain;
			bool? val = confirmationDialog.ShowDialog();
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

		[DebuggerNonUserCode]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Uri resourceLocator = new Uri("/GARTAREL;component/view/callhistory/confirmationdialog.xaml", UriKind.Relative);
				Application.LoadComponent(this, resourceLocator);
			}
		}

		[DebuggerNonUserCode]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			if (connectionId == 1)
			{
				((System.Windows.Controls.Button)target).Click += OK_Click;
			}
			else
			{
				_contentLoaded = true;
			}
		}
	}
}

/*
 * A keypad button with two text properties, TopTitle (default "*") and BottomTitle (default
 * "ABC"). It raises OnKeyClick with itself as the sender. ButtonDown and ButtonUp let code set the
 * pressed state directly, without any mouse input.
 */
using System.Windows;
using System.Windows.Controls;

namespace GARTAREL.View.Session.Controls.Keypad
{
	public partial class KeypadButton : Button
	{
		public static readonly DependencyProperty TopTitleProperty =
			DependencyProperty.Register("TopTitle", typeof (string), typeof (KeypadButton),
				new PropertyMetadata("*"));

		public static readonly DependencyProperty BottomTitleProperty =
			DependencyProperty.Register("BottomTitle", typeof (string), typeof (KeypadButton),
				new PropertyMetadata("ABC"));

		public KeypadButton()
		{
			InitializeComponent();
		}

		public event RoutedEventHandler OnKeyClick;

		public string TopTitle
		{
			get { return (string) GetValue(TopTitleProperty); }
			set { SetValue(TopTitleProperty, value); }
		}

		public string BottomTitle
		{
			get { return (string) GetValue(BottomTitleProperty); }
			set { SetValue(BottomTitleProperty, value); }
		}

		private void OnButtonClick(object sender, RoutedEventArgs e)
		{
			// The original sender is replaced with this button, so handlers always receive the
			// KeypadButton.
			if (OnKeyClick != null) OnKeyClick(this, e);
		}

		public void ButtonDown()
		{
			DoDown();
		}

		public void ButtonUp()
		{
			DoUp();
		}

		public bool IsDown
		{
			get { return IsPressed; }
		}

		public void DoDown()
		{
			// Setting IsPressed shows the pressed look but does not raise a click.
			IsPressed = true;
		}

		public void DoUp()
		{
			IsPressed = false;
		}
	}
}

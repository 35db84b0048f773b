using System.Windows;
using System.Windows.Controls;
using Shared.Events;

namespace GARTAREL.View.Session.Controls.Keypad
{
    public partial class KeypadButton : Button
    {

        public KeypadButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// "*" and "ABC" are the titles shown when the markup sets none.
        /// </summary>
        public static readonly DependencyProperty TopTitleProperty = DependencyProperty.Register("TopTitle", typeof(string), typeof(KeypadButton), new PropertyMetadata("*"));
        public string TopTitle
        {
            get { return (string)GetValue(TopTitleProperty); }
            set { SetValue(TopTitleProperty, value); }
        }

        public static readonly DependencyProperty BottomTitleProperty = DependencyProperty.Register("BottomTitle", typeof(string), typeof(KeypadButton), new PropertyMetadata("ABC"));
        public string BottomTitle
        {
            get { return (string)GetValue(BottomTitleProperty); }
            set { SetValue(BottomTitleProperty, value); }
        }

        /// <summary>
        /// ButtonDown and ButtonUp only forward to DoDown and DoUp.
        /// </summary>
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

        /// <summary>
        /// Only the pressed state changes here; nothing in this method calls OnClick.
        /// </summary>
        public void DoDown()
        {
            this.IsPressed = true;
        }

        public void DoUp()
        {
            this.IsPressed = false;
        }
    }
}

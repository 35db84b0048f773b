using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace GARTAREL.View.Session.Controls.Keypad
{
    /// <summary>
    /// DTMF keypad of the call window: its keys (and the digits typed while it has the focus) press the keys of the
    /// session's keypad view model.
    /// </summary>
    public partial class KeypadPanel : UserControl
    {
        public KeypadPanel()
        {
            InitializeComponent();
        }

        private void OnKeypadTextInput(object sender, TextCompositionEventArgs e)
        {
            KeypadButton key = Keys.Children.OfType<KeypadButton>().FirstOrDefault(k => k.TopTitle == e.Text);
            if (key != null && key.Command != null && key.Command.CanExecute(key.CommandParameter))
            {
                key.Command.Execute(key.CommandParameter);
                e.Handled = true;
            }
        }
    }
}

/*
 * Keypad user control that lets callers read or set the text of its error message block.
 */
using System.Windows;
using System.Windows.Controls;
using GARTAREL.Common;

namespace GARTAREL.Controls
{
    public partial class KeypadControl : UserControl
    {
        public KeypadControl()
        {
            InitializeComponent();
        }

        public string ErrorMessage
        {
            get { return errorStringText.Text; }
            set { errorStringText.Text = value; }
        }
    }
}

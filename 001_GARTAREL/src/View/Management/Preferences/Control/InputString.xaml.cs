/*
 * Modal text prompt whose layout depends on a profile action type. The static Show overloads
 * create the window, optionally attach a validator, and hand it to ShowDlg. ShowDlg sets the
 * caption, preset text and OK label, blocks in ShowDialog, then copies the edited text back
 * through the ref argument and returns Result. OK closes the window only when the validator, if
 * any, accepts the text, while Cancel always closes with Result false. Closing the window any
 * other way also leaves Result false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Lync.Model;
using GARTAREL.Properties;
using Shared.Events;
using Shared.Model;

namespace GARTAREL.View.Management.Preferences.Control
{
    /// <summary>
    /// Interaction logic for InputString.xaml
    /// </summary>
    public partial class InputString : Window
    {
        public enum Type
        {
            CreateProfile = 0,
            RenameProfile,
            DeleteProfile
        }

        public delegate bool ValidatorDelegate(string str);
        /// <summary>
        /// Optional check run when OK is clicked; when it is null, every OK is accepted. Only the
        /// second Show overload sets it.
        /// </summary>
        private ValidatorDelegate Validator;

        public InputString()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Focusing the box and selecting all its text lets the user's first keystroke replace the
        /// preset value.
        /// </summary>
        private void OnInputStringLoaded(object sender, RoutedEventArgs e)
        {
            InputText.Focus();
            InputText.SelectAll();
        }

        public String Caption
        {
            get
            {
                return Title;
            }
            set
            {
                Title = value;
            }
        }

        public String TextString
        {
            get
            {
                return InputText.Text;
            }
            set
            {
                InputText.Text = value;
            }
        }

        public bool Result { get; set; }

        /// <summary>
        /// Result starts true and is then replaced by the validator's verdict, so a rejected text
        /// keeps the window open for correction.
        /// </summary>
        private void OnBtnOkClick(object sender, RoutedEventArgs e)
        {
            Result = true;
            if (Validator != null)
                Result = Validator.Invoke(TextString);
            if (Result == true)
                this.Close();
        }

        private void OnBtnCancelClick(object sender, RoutedEventArgs e)
        {
            Result = false;
            this.Close();
        }

        public static bool Show(Type type, String caption, ref String textString)
        {
            var ins = new InputString();
            return ShowDlg(ins, type, caption, ref textString);
        }

        public static bool Show(Type type, String caption, ref String textString, ValidatorDelegate validator)
        {
            var ins = new InputString() { Validator = validator };
            return ShowDlg(ins, type, caption, ref textString);
        }

        /// <summary>
        /// A null instance returns false without showing anything. The text is copied back to the
        /// caller even after Cancel, so callers must check the return value before trusting it.
        /// </summary>
        protected static bool ShowDlg(InputString instance, Type type, String caption, ref String textString)
        {
            if (instance == null)
                return false;

            instance.Caption = caption;
            instance.TextString = textString;
            switch (type)
            {
                case Type.CreateProfile:
                case Type.RenameProfile:
                    instance.btnOk.Content = "Save";
                    break;
                // For deletion the name is shown read-only, so the dialog only asks for
                // confirmation.
                case Type.DeleteProfile:
                    instance.btnOk.Content = "OK";
                    instance.InputText.IsEnabled = false;
                    break;
            }

            instance.ShowDialog();
            textString = instance.TextString;
            return instance.Result;
        }

        /// <summary>
        /// The IsLoaded guard skips the TextChanged raised when ShowDlg presets the text before the
        /// window loads. Afterwards OK follows the box: clearing the text disables OK, and typing
        /// one character enables it again.
        /// </summary>
        private void OnInputTextTextChanged(object sender, TextChangedEventArgs e)
        {
            if (this.IsLoaded)
            {
                btnOk.IsEnabled = !String.IsNullOrEmpty(TextString);
            }
        }
    }
}

/*
 * Shows an error-icon message box above other windows by giving it an owner: a 1-by-1 form shown
 * top-most, carrying the application icon when that resource loads. The shorter overloads pass an
 * empty title and an OK button. Each message is logged before display, and the owner form is
 * disposed once the box closes.
 */
using System;
using System.Drawing;
using MessageBoxWin = System.Windows.MessageBox;
using MessageBoxWinForms = System.Windows.Forms.MessageBox;
using System.Windows.Forms;
using Shared.Common;
using Application = System.Windows.Application;

namespace GARTAREL.View.Warning
{

    public static  class SystemMessageBox
    {
        public static DialogResult Show(string message)
        {
            return Show(message, String.Empty, MessageBoxButtons.OK);
        }

        public static DialogResult Show(string message, string title)
        {
            return Show(message, title, MessageBoxButtons.OK);
        }

        public static DialogResult Show(string message, string title, MessageBoxButtons buttons)
        {
            var scrBounds = SystemInformation.VirtualScreen;

            var form = new Form();
            try
            {
                // The icon is loaded from a pack resource; any failure is swallowed and the form
                // keeps its default icon.
                var stream = Application.GetResourceStream(new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/ApplicationIcon.ico")).Stream;
                form.Icon = new Icon(stream);
            }
            catch (Exception) {}
            form.Text = title;
            form.Location = new Point(scrBounds.Bottom + 1, scrBounds.Right + 1);
            form.Size = new Size(1, 1);
            form.StartPosition = FormStartPosition.Manual;
            // This is a dummy form we'll pass to the MessageBox.Show to make a TopMost MessageBox.
            form.Show();
            // TopMost is set after Show, and the form is then focused and brought to the front, so
            // the box it owns opens above other windows.
            form.TopMost = true;
            form.Focus();
            form.BringToFront();
            Shared.Logger.Logger.Info("GARTAREL.View.Warning.SystemMessageBox", "Displaying message: " + message);
            // The box is modal to the form passed as its owner; the form is disposed after the box
            // closes and the user's choice is returned.
            var res = MessageBoxWinForms.Show(form, message, title, buttons, MessageBoxIcon.Error);
            form.Dispose();
            return res;
        }
    }
}

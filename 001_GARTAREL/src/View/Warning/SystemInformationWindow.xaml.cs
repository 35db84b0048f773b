/*
 * Shows a Windows Forms error message box owned by a 1×1 top-most helper form, so the box comes to
 * the front even without a WPF window to own it. The shorter overloads default to an empty title
 * and an OK button, and the helper form is disposed once the box closes.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Drawing;
using System.IO;
using Shared.Logger;
using GARTAREL.Extension;

namespace GARTAREL.View.Warning
{
    public static class SystemMessageBox
    {
        public static DialogResult Show(string message)
        {
            return Show(message, string.Empty, MessageBoxButtons.OK);
        }
        public static DialogResult Show(string message, string title)
        {
            return Show(message, title, MessageBoxButtons.OK);
        }
        public static DialogResult Show(string message, string title, MessageBoxButtons buttons)
        {
            // The helper form is placed at coordinates taken from the virtual screen's far edges.
            // With Manual start position, that Location is honored.
            Rectangle rc = SystemInformation.VirtualScreen;
            Form f = new Form();
            try
            {
                // The application icon comes from a pack URI. Any failure leaves the form's
                // default icon.
                Stream iconStream = System.Windows.Application.GetResourceStream(new Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/ApplicationIcon.ico")).Stream;
                f.Icon = new Icon(iconStream);
            }
            catch (Exception)
            {
                //do not use logging here, it can fail localization
            }
            f.Text = title;
            f.Location = new System.Drawing.Point(rc.Bottom + 1, rc.Right + 1);
            f.Size = new System.Drawing.Size(1, 1);
            f.StartPosition = FormStartPosition.Manual;
            // The form is shown first and then made top-most and brought forward, so the modal box
            // it owns opens in front of other windows.
            f.Show();
            f.TopMost = true;
            f.Focus();
            f.BringToFront();

            Logger.Info(typeof(SystemMessageBox).FullName, "Displaying message: " + message);
            // Every message uses the Hand (error) icon whatever the caller passes. The helper form
            // is passed as the owner window.
            DialogResult result = System.Windows.Forms.MessageBox.Show((System.Windows.Forms.IWin32Window)f, message, title, buttons, MessageBoxIcon.Hand);
            f.Dispose();
            return result;
        }
    }
}

using System;
using System.Diagnostics;
using System.Text;

namespace Shared.Utils
{
    /// <summary>
    /// Opens a new message in the user's mail program.
    /// </summary>
    public static class MapiUtil
    {
        /// <summary>
        /// Opens a new message through a mailto: link: recipients, subject, body and the file to attach.
        /// </summary>
        public static void SendMailWithMailTo(string to, string cc, string subject, string body, string attachment)
        {
            StringBuilder url = new StringBuilder("mailto:");
            url.Append(Uri.EscapeDataString(to ?? string.Empty));
            url.Append("?subject=").Append(Uri.EscapeDataString(subject ?? string.Empty));
            url.Append("&body=").Append(Uri.EscapeDataString(body ?? string.Empty));
            if (!string.IsNullOrEmpty(cc))
            {
                url.Append("&cc=").Append(Uri.EscapeDataString(cc));
            }
            if (!string.IsNullOrEmpty(attachment))
            {
                url.Append("&attachment=").Append(Uri.EscapeDataString("\"" + attachment + "\""));
            }
            Process.Start(url.ToString());
        }
    }
}

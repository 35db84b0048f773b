/*
 * Dialog contract taking user, SIP AOR, a validator and a parent window handle, and returning a
 * bool.
 */
using System;
using GARTAREL.Controller.Manager;


namespace GARTAREL.View.Logon
{
    public interface IUserCredentialsDialog
    {
        bool ShowDlg(string userName, string sipAor, bool isSavePasswordAllowed, IValidationController validator, IntPtr parentHwnd, bool isAdditionalPromptEnable);
    }
}

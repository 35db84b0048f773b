/*
 * Runs credential validation, reports progress, aborts it, and signals completion through
 * OnCompleted with RunWorkerCompletedEventArgs. It also stores a callback for force-closing a
 * dialog.
 */
using System.ComponentModel;
using Shared.Events;
using System;

namespace GARTAREL.Controller.Manager
{
    public interface IValidationController
    {
        bool IsValidationInProgress { get; }
        void ValidateRegistrationCredentials(string user, string pwd, bool savePassword);
        void AbortValidationProcess();
        CustomEvent<RunWorkerCompletedEventArgs> OnCompleted { get; }

        void SetForceCloseDialogCallback(Action action);
        void ForceCloseDialog();
    }
}

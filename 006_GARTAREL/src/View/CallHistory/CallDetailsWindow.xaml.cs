/*
 * Shows the details of one call-history record and lets the user export them. Both export paths
 * build a zip that holds a details text and a call log. The save path writes it where a save
 * dialog says, and the email path writes it to the temp folder as an attachment. A failure in
 * either path is logged and shown as a file-write warning, and the window then closes.
 */
using Shared.Logger;
using Shared.Utils;

using System.Windows;

namespace GARTAREL.View.CallHistory {
    public partial class CallDetailsWindow : Window {
        private CallHistoryRecordViewModel record;

        public CallDetailsWindow(CallHistoryRecordViewModel record) {
            InitializeComponent();
            this.record = record;
            // The UI statistics format is used for display; the file export asks for a separate
            // format.
            callDetails.Text = record.GetCallDetails(Properties.Resources.NetworkCallInfo_Statistic_UI);
        }
		
		private void SaveInfoToZipFile(string zipFilename) {
            // A null details or log is replaced by fixed placeholder text, so the zip still gets
            // both entries.
            string details = record.GetCallDetails(Properties.Resources.NetworkCallInfo_Statistic_File) ?? Properties.Resources.NetworkCallInfo_CallDetails_Absent;
            string log = record.GetCallLog() ?? Properties.Resources.NetworkCallInfo_CallLog_Absent;
            Shared.Utils.ZipUtil.AddTextToZip(zipFilename, Properties.Resources.NetworkCallInfo_CallDetailsFilename, details);
            Shared.Utils.ZipUtil.AddTextToZip(zipFilename, Properties.Resources.NetworkCallInfo_CallLogFilename, log);
        }
		
		private void Save_Click(object sender, RoutedEventArgs e) {			
			try {
				System.Windows.Forms.SaveFileDialog saveFile = new System.Windows.Forms.SaveFileDialog {
					Filter = Properties.Resources.NetworkCallInfo_FileFilter
				};
				System.DateTime time = record.StartTime;
				// The default name is built from the record's start date, passed as month, day and
				// year to the format string.
				saveFile.FileName = string.Format(Properties.Resources.NetworkCallInfo_FileName, time.Month, time.Day, time.Year);
                saveFile.ValidateNames = true;
                saveFile.InitialDirectory = System.IO.Path.GetTempPath();
                saveFile.RestoreDirectory = true;
                saveFile.SupportMultiDottedExtensions = true;
                System.Windows.Forms.DialogResult result = saveFile.ShowDialog();
				// Cancelling returns from inside the try and skips the Close below, so the window
				// stays open; success and failure both close it.
				if (result != System.Windows.Forms.DialogResult.OK)
					return;
                SaveInfoToZipFile(saveFile.FileName);
            }
            catch (System.Exception exc) {
				Logger.Error(this, exc);
                GARTAREL.Controller.Manager.WarningManager.ShowWarning(Shared.Model.Common.ControllerErrorCode.FileWriteError);
            }
			Close();
		}
		
		private void Email_Click(object sender, RoutedEventArgs e) {			
            try {
                System.DateTime time = record.StartTime;
                string date = string.Format(Properties.Resources.NetworkCallInfo_FileName, time.Month, time.Day, time.Year);
                // Plain concatenation works because GetTempPath returns a path ending in a
                // directory separator.
                string file = System.IO.Path.GetTempPath() + date;
                SaveInfoToZipFile(file);

                string start = time.ToString();
                string callerAddr = record.CallerAddress;
                string calleeAddr = record.CalleeAddress;
				
                string subject = string.Format(Properties.Resources.NetworkCallInfo_EmailSubject, callerAddr, calleeAddr, start);
				string body = string.Format(Properties.Resources.NetworkCallInfo_EmailBody, start, callerAddr, calleeAddr);
                // The recipient strings are empty and the zip path goes as the attachment. A
                // failure in sending is also reported as a file-write error by the catch below.
                Shared.Utils.MapiUtil.SendMailWithMailTo("", "", subject, body, file);
            }
            catch (System.Exception exc) {
				Logger.Error(this, exc);
                GARTAREL.Controller.Manager.WarningManager.ShowWarning(Shared.Model.Common.ControllerErrorCode.FileWriteError);
            }
			Close();
		}
        
	}
}

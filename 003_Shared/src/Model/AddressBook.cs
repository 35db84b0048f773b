/*
 * Wraps the media engine's address book: the constructor builds wrappers for its contact list,
 * local directory and global directory, and the class adds CSV import and export for the local
 * directory plus name-sorted search. Import reads and validates the whole file before touching the
 * database, then adds or overwrites contacts according to ImportOptions, reporting progress and
 * honouring a stop handle, and finally fires the LocalDirectory change events. The asynchronous
 * Import and ExportAsync run on new threads through nested helper classes that call the address
 * book service. AdressBookUtil supplies the directory search extensions behind Search and
 * SearchAsync.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using MediaEngineLib;

using Shared.Common;
using Shared.Events;
using Shared.Extension;
using Shared.Model.Common;

namespace Shared.Model
{
    public class AddressBook
    {
        private static Logger.Logger logger = new Logger.Logger(typeof(AddressBook));
        private MediaEngineLib.AddressBook addressBook;
        private MediaEngineLib.Directory parentDirectory;

        /// <summary>
        /// Wrappers are built in order from the root's named subdirectories; if a step throws, the
        /// failure is only logged and that property and the ones after it stay null.
        /// </summary>
        internal AddressBook(MediaEngineLib.AddressBook _addressBook)
        {
            try
            {
                this.addressBook = _addressBook;
                parentDirectory = addressBook.RootDirectory;
                BuddyList = new BuddyListClass(parentDirectory.Subdirectories["ContactList"]);
                LocalDirectory = new LocalDirectoryClass(parentDirectory.Subdirectories["LocalDirectory"]);
                GlobalDirectory = new GlobalDirectoryClass(parentDirectory.Subdirectories["GlobalDirectory"]);
                GlobalDirectory.AddEvents(addressBook);
            }
            catch (Exception e)
            {
                Logger.Logger.Debug(this, "Address book initialization failed");
                logger.error(e);
            }
        }

        public enum ImportStatus
        {
            Success,
            CannotReadFile,
            InvalidFileFormat,
            DatabaseError,
            UnknownError,
            Cancelled
        }

        public enum ImportOptions
        {
            SkipDuplicates,
            AddDuplicates,
            OverwriteDuplicates
        }

        /// <summary>
        /// First line written by Export and the only header Import accepts, compared ignoring case;
        /// it fixes the five-column layout.
        /// </summary>
        internal static string CSV_HEADER = "Name,SIP Address,Company,E-mail,Phone";

        /// <summary>
        /// Two phases: the whole file is parsed into memory first, so a malformed line returns
        /// InvalidFileFormat before anything is written to the database.
        /// </summary>
        public ImportStatus Import(string fileName, ImportOptions options, CustomEventHandler<int> progress, WaitHandle stopProcessing = null)
        {
            List<AddressBookItem> contactList = new List<AddressBookItem>();

            // Read and parse the file
            try
            {
                using (StreamReader reader = new StreamReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.UTF8))
                {
                    string header = reader.ReadLine();
                    // An empty file gives a null header, which compares unequal and is rejected as
                    // an invalid format.
                    if (string.Compare(header, CSV_HEADER, true) != 0)
                    {
                        return ImportStatus.InvalidFileFormat;
                    }
                    while (!reader.EndOfStream)
                    {
                        string line = reader.ReadLine();
                        // No quoting is handled: a value containing a comma splits into extra
                        // fields, so "Doe, Jane,sip:j@x,Acme,e,1" yields six fields and is
                        // rejected.
                        string[] splitList = line.Split(new char[] { ',' });
                        if (splitList.Length != 5)
                        {
                            return ImportStatus.InvalidFileFormat;
                        }
                        string name = splitList[0];
                        // The SIP column is passed through ContactFactory.CreateSipContact and its
                        // Url kept; an exception there lands in the catch below and reports
                        // CannotReadFile.
                        string sip = Shared.Common.ContactFactory.CreateSipContact(splitList[1]).Url;
                        AddressBookItem item = new AddressBookItem(sip, name);
                        if (item.Name.Length == 0 || item.Sip.Length == 0)
                        {
                            return ImportStatus.InvalidFileFormat;
                        }
                        item.Company = splitList[2];
                        item.Email = splitList[3];
                        item.Phone = splitList[4];
                        contactList.Add(item);
                    }
                }
            }
            catch (Exception e)
            {
                logger.error(e);
                // Any exception while opening or parsing maps to CannotReadFile; leaving the using
                // block has already closed the reader.
                return ImportStatus.CannotReadFile;
            }

            // Import the parsed contacts to database
            ImportStatus status = ImportStatus.Success;
            bool addChange = false, updateChange = false;
            try
            {
                MediaEngineLib.Directory localDirectory = parentDirectory.Subdirectories["LocalDirectory"];
                // Existing local contacts grouped by SIP address; addBySip below keeps this map
                // current, so a SIP repeated within the same file also counts as a duplicate.
                Dictionary<string, List<AddressBookItem>> sip2list = localDirectory.contactsBySip();

                int count = 0;
                int size = contactList.Count;
                int lastProgress = 0;

                foreach (AddressBookItem item in contactList)
                {
                    // Check if should stop
                    if (stopProcessing != null && stopProcessing.WaitOne(0))
                    {
                        status = ImportStatus.Cancelled;
                        break;
                    }

                    // Update progress
                    if (progress != null)
                    {
                        // count advances only when progress is reported, and a percentage fires
                        // only when it changes: with 3 contacts it fires 33, 66, 100; with 200 the
                        // first contact gives 0 and is skipped, the second fires 1.
                        int progressPct = (++count) * 100 / size;
                        if (lastProgress != progressPct)
                        {
                            lastProgress = progressPct;
                            progress.fire(progressPct);
                        }
                    }

                    // Handle sip address duplicates
                    if (!sip2list.ContainsKey(item.Sip) || ImportOptions.AddDuplicates == options)
                    {
                        // This sip address does not exist, or we don't care about duplicates (AddDuplicates)
                        sip2list.addBySip(localDirectory.addNewContact(item));
                        addChange = true;
                    }
                    else if (ImportOptions.SkipDuplicates != options)
                    {
                        // At this point ImportOptions must be OverwriteDuplicates, so replace the existing one
                        List<AddressBookItem> list = sip2list[item.Sip];
                        // Overwrite takes the first contact with this SIP address, but when
                        // several share it the first whose name matches ignoring case wins;
                        // SkipDuplicates falls through both branches and leaves the contact
                        // untouched.
                        item.Id = list[0].Id;
                        if (list.Count > 1)
                        {
                            // If there are more than 1 accounts with matching sip address, check if any of them have maching name to use it for overwrite
                            foreach (AddressBookItem contact in list)
                            {
                                if (string.Compare(item.Name, contact.Name, true) == 0)
                                {
                                    item.Id = contact.Id;
                                    break;
                                }
                            }
                        }
                        localDirectory.updateContact(item);
                        updateChange = true;
                    }
                }
            }
            catch (Exception e)
            {
                logger.error(e);
                status = ImportStatus.DatabaseError;
            }

            // OnUpdated fires only when an existing contact was overwritten and comes before
            // OnChanged, which fires for any add or overwrite; both fire even after cancellation
            // or a database error if earlier contacts went through.
            if (updateChange)
            {
                LocalDirectory.OnUpdated.fire(LocalDirectory);
            }

            if (addChange || updateChange)
            {
                LocalDirectory.OnChanged.fire(LocalDirectory);
            }

            return status;
        }

        /// <summary>
        /// Carries the arguments of an asynchronous import to a worker thread and reports the final
        /// status, or UnknownError if the service call throws, through Callback.
        /// </summary>
        internal class Importer
        {
            private string FileName;
            private ImportOptions Options;
            private CustomEventHandler<ImportStatus> Callback;
            private CustomEventHandler<int> Progress;
            /// <summary>
            /// Manual-reset, so once the caller sets it every later non-blocking check in Import
            /// sees the stop request.
            /// </summary>
            public EventWaitHandle stopProcessing = new EventWaitHandle(false, EventResetMode.ManualReset);

            public Importer(string FileName, ImportOptions Options, CustomEventHandler<ImportStatus> Callback, CustomEventHandler<int> Progress)
            {
                this.FileName = FileName;
                this.Options = Options;
                this.Callback = Callback;
                this.Progress = Progress;
            }

            public void DoImport()
            {
                try
                {
                    ImportStatus status = ServiceFactory.getAddressBookService().Import(FileName, Options, Progress, stopProcessing);
                    Callback.fire(status);
                }
                catch (Exception e)
                {
                    logger.error(e);
                    Callback.fire(ImportStatus.UnknownError);
                }
            }
        }

        /// <summary>
        /// Starts the import on a new foreground thread and returns its stop handle at once;
        /// setting the handle stops the database phase before its next contact with Cancelled. If
        /// the thread cannot be started, callback gets UnknownError and null is returned.
        /// </summary>
        public EventWaitHandle Import(string fileName, ImportOptions options, CustomEventHandler<ImportStatus> callback, CustomEventHandler<int> progress)
        {
            try
            {
                Importer importer = new Importer(fileName, options, callback, progress);
                new Thread(importer.DoImport).Start();
                return importer.stopProcessing;
            }
            catch (Exception e)
            {
                logger.error(e);
                callback.fire(ImportStatus.UnknownError);
            }
            return null;
        }

        /// <summary>
        /// FileMode.Create replaces any existing file; errors are only logged, and if the local
        /// directory cannot be read the file holds just the header line.
        /// </summary>
        public void Export(string fileName)
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None), Encoding.UTF8))
                {
                    writer.WriteLine(CSV_HEADER);
                    writer.Write(LocalDirectoryToCSV());
                }
            }
            catch (Exception e)
            {
                logger.error(e);
            }
        }

        internal class Exporter
        {
            private string FileName;

            public Exporter(string FileName)
            {
                this.FileName = FileName;
            }

            public void DoExport()
            {
                try
                {
                    ServiceFactory.getAddressBookService().Export(FileName);
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
            }
        }

        /// <summary>
        /// Runs Export on a new thread with no completion or error notification beyond the log.
        /// </summary>
        public void ExportAsync(string fileName)
        {
			try {
		        Thread thread = new Thread(new Exporter(fileName).DoExport);
	            thread.Start();
			}
			catch (Exception e)
			{
				logger.error(e);
			}
        }

        /// <summary>
        /// On failure logs and returns an empty string, so Export still writes the header.
        /// </summary>
        private string LocalDirectoryToCSV()
        {
            try
            {
                return ToCSV(parentDirectory.Subdirectories["LocalDirectory"].GetContacts(false, true));
            }
            catch (Exception e)
            {
                logger.error(e);
                return "";
            }
        }

        /// <summary>
        /// Concatenates one CSV line per contact, forwarding groupName to each line.
        /// </summary>
        private string ToCSV(Contacts contacts, string groupName = null)
        {
            StringBuilder sb = new StringBuilder();
            foreach (contact c in contacts)
            {
                sb.Append(ToCSV(c, groupName));
            }
            return sb.ToString();
        }

        /// <summary>
        /// A non-null groupName adds a sixth column, which Import's five-field check would reject;
        /// a contact that throws while being formatted yields an empty string and is left out.
        /// </summary>
        private string ToCSV(contact contact, string groupName = null)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(contact.DisplayName.noComma()).Append(",").Append(contact.PrimaryURL.toContactView().ShortUrl.noComma());
                sb.Append(",").Append(contact.getCompany().noComma());
                sb.Append(",").Append(contact.getEmail().noComma());
                sb.Append(",").Append(contact.getPhone().noComma());
                if (groupName != null)
                {
                    sb.Append(",").Append(groupName.noComma());
                }
                sb.AppendLine();
                return sb.ToString();
            }
            catch (Exception e)
            {
                logger.error(e);
                return "";
            }
        }

        public BuddyListClass BuddyList { get; private set; }

        public LocalDirectoryClass LocalDirectory { get; private set; }

        public GlobalDirectoryClass GlobalDirectory { get; private set; }

        /// <summary>
        /// Searches the whole root directory sorted by name ascending; -1 sets no result count.
        /// </summary>
        public List<AddressBookItem> Search(string searchText)
        {
            return this.parentDirectory.SelectContacts(searchText, AddressBookSortMode.Name, true, -1);
        }

        public void SearchAsync(string searchText, int max, Action<List<AddressBookItem>> asyncCallback)
        {
            this.parentDirectory.SelectContactsAsync(searchText, AddressBookSortMode.Name, true, max, asyncCallback);
        }
    }

    public static class AdressBookUtil
    {
        private static Logger.Logger logger = new Logger.Logger(typeof(AdressBookUtil));
        /// <summary>
        /// A negative max is passed to SimpleSearch as null instead of a number, ascending is
        /// inverted into its descending flag, and results start at offset 0.
        /// </summary>
        public static List<AddressBookItem> SelectContacts(this MediaEngineLib.Directory directory, string search, AddressBookSortMode sortMode, bool ascending, int max)
        {
            Contacts contacts = null;
            try
            {
                var orderBy = sortMode.toSortColumn();
                object maxResults = (max < 0) ? (object)null : max;
                contacts = directory.SimpleSearch(search, orderBy, !ascending, 0, maxResults);
            }
            catch (Exception e)
            {
                logger.error(e);
            }
            return contacts.toContactItems();
        }

        public static void SelectContactsAsync(this MediaEngineLib.Directory directory, string search, AddressBookSortMode sortMode, bool ascending, int max, Action<List<AddressBookItem>> asyncCallback)
        {
            var c = new ThreadStart(() =>
            {
                var ls = directory.SelectContacts(search, sortMode, ascending, max);
                new DispatcherCall(() =>
                {
                    asyncCallback(ls);
                }).AsyncCall();
            });
            // Background thread, so a pending search does not keep the process alive; the result
            // list is handed to asyncCallback through DispatcherCall.AsyncCall instead of being
            // called directly on the worker.
            new Thread(c) { IsBackground = true, Name= "SelectContactsAsync Thread" }.Start();
        }
    }
}

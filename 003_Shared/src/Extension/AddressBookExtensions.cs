/*
 * Converts the media engine's contact and directory collections into lists and maps of
 * AddressBookItem, and edits contacts inside a Directory on behalf of an AddressBookItem.
 * Directories act as named groups. The read methods walk them in order, catch and log any
 * exception, and return whatever was gathered up to that point. Edits locate the engine contact by
 * item.Id through FindByID, and add and update turn engine syntax errors into ControllerException
 * through ThrowValidationException. Contact attributes use the keys "email", "company" and
 * "phone", and SIP-keyed maps group items so duplicates can be found.
 */
using System;
using System.Collections.Generic;
using MediaEngineLib;
using Shared.Model.Common;
using Shared.Logger;

namespace Shared.Extension
{
    public static class AddressBookExtensions
    {
        /// <summary>
        /// Used by every method here; in the read paths, failures are logged through it instead of
        /// being rethrown.
        /// </summary>
        static Shared.Logger.Logger logger = new Shared.Logger.Logger(typeof(AddressBookExtensions));

        #region Contacts
        /// <summary>
        /// Never returns null. A null collection yields an empty list, and if building an item
        /// throws, the items built before it are kept and the rest are dropped.
        /// </summary>
        public static List<AddressBookItem> toContactItems(this Contacts contacts)
        {
            List<AddressBookItem> records = new List<AddressBookItem>();

            if (contacts == null) return records;

            try
            {
                foreach (contact contact in contacts)
                {
                    records.Add(new AddressBookItem(contact));
                }
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
            return records;
        }
        #endregion

        #region Directory
        /// <summary>
        /// Reads the directory's contacts with both GetContacts flags false and reuses the Contacts
        /// overload, so a null result also gives an empty list.
        /// </summary>
        public static List<AddressBookItem> toContactItems(this Directory directory)
        {
            return toContactItems(directory.GetContacts(false, false));
        }

        /// <summary>
        /// Concatenates every directory's contacts in enumeration order with no de-duplication, so
        /// the same Id may appear more than once.
        /// </summary>
        public static List<AddressBookItem> toContactItems(this Directories directories)
        {
            List<AddressBookItem> result = new List<AddressBookItem>();

            try
            {
                foreach (Directory dir in directories)
                {
                    result.AddRange(toContactItems(dir));
                }
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }

            return result;
        }

        /// <summary>
        /// Dictionary.Add throws on a repeated name, and the default comparer is case-sensitive, so
        /// "Team" and "team" are separate keys. On a duplicate, the exception is logged and the map
        /// returned holds only the directories before it.
        /// </summary>
        public static Dictionary<string, List<AddressBookItem>> toGroupedContactItems(this Directories directories)
        {
            Dictionary<string, List<AddressBookItem>> result = new Dictionary<string, List<AddressBookItem>>();

            try
            {
                foreach (Directory dir in directories)
                {
                    string name = dir.Name;
                    List<AddressBookItem> items = toContactItems(dir);

                    result.Add(name, items);
                }
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }

            return result;
        }

        /// <summary>
        /// Returns names in enumeration order with duplicates kept; on error, the names read so far
        /// are returned.
        /// </summary>
        public static List<string> getGroupList(this Directories directories)
        {
            List<string> result = new List<string>();

            try
            {
                foreach (Directory dir in directories)
                {
                    result.Add(dir.Name);
                }
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }

            return result;
        }


        /// <summary>
        /// Matches Name without regard to case and returns the first hit. Returns null when nothing
        /// matches or enumeration throws, so callers must check for null.
        /// </summary>
        public static Directory getDirectoryByName(this Directories directories, string name)
        {
            try
            {
                foreach (Directory dir in directories)
                {
                    if (String.Compare(dir.Name, name, true) == 0)
                    {
                        return dir;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
            return null;
        }

        /// <summary>
        /// False for a null item or an empty Id, without calling the engine; otherwise true when
        /// FindByID finds the Id. An engine exception is logged and also reported as false.
        /// </summary>
        public static bool Contain(this Directory directory, AddressBookItem contact)
        {
            try
            {
                if (contact != null && contact.Id.IsNotEmpty())
                {
                    return directory.FindByID(contact.Id) != null;
                }
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
            return false;
        }


        /// <summary>
        /// The engine contact is created before the try, so a failure in Contacts.Add itself
        /// propagates unchanged and nothing needs undoing.
        /// </summary>
        public static AddressBookItem addNewContact(this Directory directory, AddressBookItem item)
        {
            contact newContact = directory.Contacts.Add();

            try
            {
                newContact.Set(item.DisplayName, item.Sip);
                Attributes attributes = newContact.Attributes;

                // Null fields are stored as empty strings, so a successfully added contact carries
                // all three attributes.
                attributes.Add("email").Set(item.Email ?? "");
                attributes.Add("company").Set(item.Company ?? "");
                attributes.Add("phone").Set(item.Phone ?? "");

            }
            catch (Exception ex)
            {
                logger.error(ex);

                // Removes the half-filled contact from the directory. A failure here is only
                // logged, so the original error still decides what is thrown.
                try { directory.Contacts.Unlink(newContact); }
                catch (Exception ex1) { logger.error(ex1); }

                // Throws ControllerException(InvalidSIP) when the engine flagged a syntax error on
                // the contact; otherwise control reaches the bare throw, which rethrows the
                // original exception with its stack.
                ThrowValidationException(newContact);

                throw;
            }

            // Wraps the engine contact, so the returned item reflects the Id the engine holds.
            return new AddressBookItem(newContact);
        }

        public static void updateContact(this Directory directory, AddressBookItem item)
        {
            contact updatedContact = null;

            try
            {
                // If no contact has item.Id, the null from FindByID makes the next line throw,
                // which lands in the catch below.
                updatedContact = directory.FindByID(item.Id);
                updatedContact.Set(item.DisplayName, item.Sip);

                // Each setter creates its attribute if missing and writes only when the value
                // changed; see setAttributeEx.
                updatedContact.setEmail(item.Email);
                updatedContact.setCompany(item.Company);
                updatedContact.setPhone(item.Phone);
            }
            catch (Exception ex)
            {
                logger.error(ex);

                // Receives null when the lookup itself failed, and then returns at once. A syntax
                // error becomes InvalidSIP, and every other failure is reported as
                // ContactNotFound.
                ThrowValidationException(updatedContact);

                throw new ControllerException(ControllerErrorCode.ContactNotFound);
            }
        }

        /// <summary>
        /// Adds the source directory's contact with item.Id to the destination's collection. Any
        /// null argument or collection, or an Id missing from the source, makes this a silent
        /// no-op.
        /// </summary>
        public static void linkContact(this Directory directoryDest, Directory directorySource, AddressBookItem item)
        {
            if (directoryDest != null && directoryDest.Contacts != null &&
                directorySource != null && directorySource.Contacts != null &&
                item != null)
            {
                contact sourceContact = directorySource.FindByID(item.Id);
                if (sourceContact != null)
                {
                    directoryDest.Contacts.Link(sourceContact);
                }
            }
        }

        /// <summary>
        /// An Id that isn't found is ignored, but item must be non-null or reading item.Id throws.
        /// Calls Delete on the contact itself instead of unlinking it from the directory's
        /// collection.
        /// </summary>
        public static void deleteContact(this Directory directory, AddressBookItem item)
        {
            contact destContact = directory.FindByID(item.Id);

            if (destContact != null)
            {
                destContact.Delete();
            }
        }

        /// <summary>
        /// The inner try logs one failing delete without stopping the rest; the outer one catches a
        /// null list.
        /// </summary>
        public static void deleteContacts(this Directory directory, List<AddressBookItem> contacts)
        {
            try
            {
                foreach (AddressBookItem contact in contacts)
                {
                    try { directory.deleteContact(contact); }
                    catch (Exception ex) { logger.error(ex); }
                }
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
        }

        /// <summary>
        /// Silent when the directory, its collection or the contact is missing; item itself must be
        /// non-null.
        /// </summary>
        public static void unlinkContact(this Directory directory, AddressBookItem item)
        {
            if (directory != null && directory.Contacts != null)
            {
                contact contact = directory.FindByID(item.Id);

                if (contact != null)
                {
                    directory.Contacts.Unlink(contact);
                }
            }
        }

        /// <summary>
        /// Works depth-first. It calls UnlinkRecursive on this directory's match, then repeats for
        /// every subdirectory, so the contact is removed wherever it is found in the tree even when
        /// the top level lacks it.
        /// </summary>
        public static void unlinkContactRecursive(this Directory directory, AddressBookItem item)
        {
            if (directory == null) return;

            if (directory.Contacts != null)
            {
                contact contact = directory.FindByID(item.Id);

                if (contact != null)
                {
                    directory.Contacts.UnlinkRecursive(contact);
                }
            }
            if (directory.Subdirectories != null)
            {
                foreach (Directory subdir in directory.Subdirectories)
                {
                    unlinkContactRecursive(subdir, item);
                }
            }
        }

        /// <summary>
        /// Collects the names of directories whose FindByID finds item.Id, skipping null entries.
        /// Unlike the other readers it has no try, so engine exceptions reach the caller.
        /// </summary>
        public static List<string> getContactGroups(this Directories directories, AddressBookItem item)
        {
            List<string> groups = new List<string>();

            if (directories == null || item == null) return groups;

            foreach (Directory directory in directories)
            {
                if (directory != null)
                {
                    contact contact = directory.FindByID(item.Id);
                    if (contact != null)
                    {
                        groups.Add(directory.Name);
                    }
                }
            }

            return groups;
        }
        #endregion

        #region Contact
        /// <summary>
        /// Returns null when the key is absent or its value is null; otherwise returns the value's
        /// ToString, so non-string values come back as text.
        /// </summary>
        public static string getAttributeEx(this contact tcontact, string name)
        {
            MediaEngineLib.Attribute attr = null;
            if (tcontact.Attributes.HasKey(name))
            {
                attr = tcontact.Attributes[name];
            }
            if (attr == null || attr.Value == null) return null;

            return attr.Value.ToString();
        }

        /// <summary>
        /// Creates the attribute when missing. The cast assumes Value is a string or null; any
        /// other type throws InvalidCastException. Writes only on a change and stores null as "".
        /// Example: value null against Value "x" writes "", while null against null writes nothing.
        /// </summary>
        public static void setAttributeEx(this contact tcontact, string name, string value)
        {
            MediaEngineLib.Attribute attr;
            if (tcontact.Attributes.HasKey(name))
            {
                attr = tcontact.Attributes[name];
            }
            else
            {
                attr = tcontact.Attributes.Add(name);
            }

            if ((string)attr.Value != value)
            {
                attr.Set(value ?? "");
            }
        }
        #endregion

        /// <summary>
        /// Typed wrappers over the attribute helpers, using the same keys that addNewContact
        /// writes.
        /// </summary>
        public static string getEmail(this contact contact)
        {
            return contact.getAttributeEx("email");
        }

        public static void setEmail(this contact contact, string value)
        {
            contact.setAttributeEx("email", value);
        }

        public static string getCompany(this contact contact)
        {
            return contact.getAttributeEx("company");
        }

        public static void setCompany(this contact contact, string value)
        {
            contact.setAttributeEx("company", value);
        }

        public static string getPhone(this contact contact)
        {
            return contact.getAttributeEx("phone");
        }

        public static void setPhone(this contact contact, string value)
        {
            contact.setAttributeEx("phone", value);
        }

        /// <summary>
        /// Null becomes "", and every comma becomes a space. Example: "Smith, John" becomes "Smith
        /// John" with two spaces, since the original space stays.
        /// </summary>
        static public string noComma(this string value)
        {
            if (value == null) return "";

            return value.Replace(",", " ");
        }

        #region Misc
        /// <summary>
        /// Appends item to the list under its Sip, creating the list on first use. Key equality
        /// follows the map's comparer, and a null Sip throws.
        /// </summary>
        public static void addBySip(this Dictionary<string, List<AddressBookItem>> map, AddressBookItem item)
        {
            if (!map.ContainsKey(item.Sip))
            {
                map[item.Sip] = new List<AddressBookItem>();
            }

            map[item.Sip].Add(item);
        }

        /// <summary>
        /// Looks only in the bucket for item.Sip. Reports true when an entry matches Name, Email,
        /// Phone and Sip without regard to case; Company is not compared. String.Compare treats two
        /// nulls as equal, so a missing Email on both sides still matches.
        /// </summary>
        public static bool containsTheSame(this Dictionary<string, List<AddressBookItem>> map, AddressBookItem item)
        {
            if (!map.ContainsKey(item.Sip))
            {
                return false;
            }

            foreach (var it in map[item.Sip])
            {
                if (String.Compare(it.Name, item.Name, true) == 0 &&
                    String.Compare(it.Email, item.Email, true) == 0 &&
                    String.Compare(it.Phone, item.Phone, true) == 0 &&
                    String.Compare(it.Sip, item.Sip, true) == 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The culture-aware, case-ignoring comparer puts Sip values "ABC" and "abc" in one bucket,
        /// so containsTheSame compares against both.
        /// </summary>
        public static Dictionary<string, List<AddressBookItem>> contactsBySip(this Directory dir)
        {
            List<AddressBookItem> items = dir.GetContacts(false, false).toContactItems();

            Dictionary<string, List<AddressBookItem>> map = new Dictionary<string, List<AddressBookItem>>(StringComparer.CurrentCultureIgnoreCase);

            foreach (var item in items)
            {
                map.addBySip(item);
            }

            return map;
        }

        /// <summary>
        /// Does nothing for null. Scans the object's validation errors and throws
        /// ControllerException(InvalidSIP) at the first InvalidSyntax code. With no such error it
        /// returns normally, so the caller throws its own exception.
        /// </summary>
        public static void ThrowValidationException(object obj)
        {
            if (obj == null) return;

            IValidationErrors errors = obj as IValidationErrors;

            ErrorsContainer errorsContainer = new ErrorsContainer(errors);

            foreach (var error in errorsContainer.Errors)
            {
                if (error.ErrorCode == ValidationErrorCode.InvalidSyntax)
                {
                    throw new ControllerException(ControllerErrorCode.InvalidSIP);
                }
            }
        }
        #endregion Misc
    }
}

// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared
// (AddressBook, LocalDirectoryClass, GlobalDirectoryClass, BuddyListClass, AddressBookExtensions, LDAPSettings).
// The address book database: a tree of directories (ContactList, LocalDirectory, GlobalDirectory\LDAP) holding
// contacts with attributes; one contact may be linked into several directories. The LDAP directory is filled on
// Refresh from the entries the LDAP server (a test) returns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MediaEngineLib;
using Attribute = MediaEngineLib.Attribute;

namespace MediaEngineStub
{
    public class StubAddressBook : AddressBook
    {
        int lastID;

        public StubAddressBook(StubEngineThread thread)
        {
            Root = new StubDirectory(this, null, "");
            Root.AddDirectory("ContactList");
            Root.AddDirectory("LocalDirectory");
            Root.AddDirectory("GlobalDirectory").AddDirectory("LDAP");
            StubLDAPSettings = new StubLDAPSettings(this, thread);
        }

        public StubDirectory Root { get; }
        public StubLDAPSettings StubLDAPSettings { get; }
        public Directory RootDirectory => Root;
        public LDAPSettings LDAPSettings => StubLDAPSettings;
        public StubDirectory this[string path] => path.Split('\\').Aggregate(Root, (d, name) => d.Find(name));

        internal string NewID() => "c" + Interlocked.Increment(ref lastID);
        internal void RaiseDirectoryUpdated(StubDirectory directory) => OnDirectoryUpdated?.Invoke(directory);

        public event _IAddressBookEvents_OnDirectoryUpdatedEventHandler OnDirectoryUpdated;
    }

    public class StubDirectory : Directory
    {
        readonly StubAddressBook book;
        readonly StubDirectory parent;
        internal readonly List<StubDirectory> subdirectories = new List<StubDirectory>();
        internal readonly List<StubContact> contacts = new List<StubContact>();

        public StubDirectory(StubAddressBook book, StubDirectory parent, string name)
        {
            this.book = book;
            this.parent = parent;
            Name = name;
        }

        public string Name { get; private set; }
        public Contacts Contacts => new StubContacts(this, contacts);
        public Directories Subdirectories => new StubDirectories(this, subdirectories);
        public IEnumerable<StubDirectory> Tree => new[] { this }.Concat(subdirectories.SelectMany(d => d.Tree));

        internal StubDirectory Find(string name) => subdirectories.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));

        internal StubDirectory AddDirectory(string name)
        {
            if (name.Trim() == "" || Find(name) != null)
                throw new ArgumentException("directory name: " + name);
            var directory = new StubDirectory(book, this, name);
            subdirectories.Add(directory);
            return directory;
        }

        internal StubContact AddContact(bool editable)
        {
            var contact = new StubContact(book, book.NewID(), editable);
            contacts.Add(contact);
            return contact;
        }

        internal IEnumerable<StubContact> All(bool recursively) => (recursively ? Tree : new[] { this }).SelectMany(d => d.contacts).Distinct();

        public void Rename(string newName) => Name = newName;
        public void Delete() => parent.subdirectories.Remove(this);
        public contact FindByID(string ContactID) => contacts.FirstOrDefault(c => c.ContactID == ContactID);
        public Contacts GetContacts(bool orderDescending, bool recursively) => new StubContacts(this, Sort(All(recursively), "DisplayName", orderDescending));
        public Directories GetSubdirectories(bool orderDescending, bool recursively) =>
            new StubDirectories(this, (recursively ? Tree.Skip(1) : subdirectories).OrderBy(d => d.Name).Reverse(orderDescending));
        public Contacts SearchByURL(string url) => new StubContacts(this, All(true).Where(c => string.Equals(c.PrimaryURL, url, StringComparison.OrdinalIgnoreCase)));

        /// <summary>The contacts of this directory and those below whose name or address contains the search string.</summary>
        public Contacts SimpleSearch(string searchString, object sortColumn, object orderDescending, object nOffset, object nLimit)
        {
            var found = All(true).Where(c => c.DisplayName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0
                || c.PrimaryURL.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0);
            found = Sort(found, StubValidated.Arg(sortColumn, "DisplayName"), StubValidated.Arg(orderDescending, false)).Skip(StubValidated.Arg(nOffset, 0));
            return new StubContacts(this, nLimit == null ? found : found.Take(Convert.ToInt32(nLimit)));
        }

        static IEnumerable<StubContact> Sort(IEnumerable<StubContact> contacts, string column, bool descending) =>
            contacts.OrderBy(c => column == "DisplayName" ? c.DisplayName : column == "PrimaryURL" ? c.PrimaryURL : c.Attribute(column), StringComparer.OrdinalIgnoreCase).Reverse(descending);
    }

    static class StubOrder
    {
        public static IEnumerable<T> Reverse<T>(this IEnumerable<T> items, bool reverse) => reverse ? items.Reverse() : items;
    }

    public class StubDirectories : Directories
    {
        readonly StubDirectory owner;
        readonly List<StubDirectory> directories;

        public StubDirectories(StubDirectory owner, IEnumerable<StubDirectory> directories)
        {
            this.owner = owner;
            this.directories = directories.ToList();
        }

        public Directory this[object index] => index is string ? owner.Find((string)index) : directories[Convert.ToInt32(index)];
        public Directory Add(string Name) => owner.AddDirectory(Name);
        public bool HasKey(string Name) => owner.Find(Name) != null;
        public IEnumerator GetEnumerator() => directories.GetEnumerator();
    }

    public class StubContacts : Contacts
    {
        readonly StubDirectory directory;
        readonly List<StubContact> contacts;

        public StubContacts(StubDirectory directory, IEnumerable<StubContact> contacts)
        {
            this.directory = directory;
            this.contacts = contacts.ToList();
        }

        public IEnumerator GetEnumerator() => contacts.GetEnumerator();
        public contact Add() => directory.AddContact(true);

        public contact Link(contact contact)
        {
            if (!directory.contacts.Contains((StubContact)contact))
                directory.contacts.Add((StubContact)contact);
            return contact;
        }

        public void Unlink(contact contact) => directory.contacts.Remove((StubContact)contact);

        public void UnlinkRecursive(contact contact)
        {
            foreach (var d in directory.Tree)
                d.contacts.Remove((StubContact)contact);
        }

        public contact Clone(contact contact) => throw new NotImplementedException();
    }

    public class StubContact : StubValidated, contact
    {
        readonly StubAddressBook book;
        readonly StubAttributes attributes = new StubAttributes();

        public StubContact(StubAddressBook book, string id, bool editable)
        {
            this.book = book;
            ContactID = id;
            Editable = editable;
        }

        public string ContactID { get; }
        public string DisplayName { get; private set; } = "";
        public string PrimaryURL { get; private set; } = "";
        public bool Editable { get; }
        public Attributes Attributes => attributes;
        internal string Attribute(string name) => attributes.HasKey(name) ? attributes[name].Value as string ?? "" : "";

        public void Set(object DisplayName, object PrimaryURL)
        {
            Begin("Set");
            string url = Arg(PrimaryURL, this.PrimaryURL);
            if (!url.StartsWith("sip:") || url.Length < 5 || url.Contains(" "))
                throw Refuse(DVValidationErrorCode.DVVE_InvalidSyntax, "PrimaryURL");
            this.DisplayName = Arg(DisplayName, this.DisplayName);
            this.PrimaryURL = url;
        }

        /// <summary>Deletes the contact from the database: it leaves every directory it was linked into.</summary>
        public void Delete()
        {
            foreach (var d in book.Root.Tree)
                d.contacts.Remove(this);
        }
    }

    public class StubAttributes : Attributes
    {
        readonly List<StubAttribute> attributes = new List<StubAttribute>();

        public Attribute this[object index] => index is string ? attributes.FirstOrDefault(a => a.Name == (string)index) : attributes[Convert.ToInt32(index)];
        public bool HasKey(string Name) => attributes.Any(a => a.Name == Name);

        public Attribute Add(string Name)
        {
            var attribute = (StubAttribute)this[Name] ?? new StubAttribute(attributes, Name);
            if (!attributes.Contains(attribute))
                attributes.Add(attribute);
            return attribute;
        }

        public IEnumerator GetEnumerator() => attributes.GetEnumerator();
    }

    public class StubAttribute : Attribute
    {
        readonly List<StubAttribute> owner;

        public StubAttribute(List<StubAttribute> owner, string name)
        {
            this.owner = owner;
            Name = name;
        }

        public string Name { get; }
        public object Value { get; private set; }
        public void Set(object Value) => this.Value = Value;
        public void Delete() => owner.Remove(this);
    }

    public class StubLDAPSettings : StubValidated, LDAPSettings
    {
        readonly StubAddressBook book;
        readonly StubEngineThread thread;

        public StubLDAPSettings(StubAddressBook book, StubEngineThread thread)
        {
            this.book = book;
            this.thread = thread;
        }

        /// <summary>The LDAP server: the entries (name, SIP address) it returns for these settings, or null when it cannot be reached.</summary>
        public Func<StubLDAPSettings, IEnumerable<(string Name, string Url)>> Server { get; set; } = settings => null;

        public bool Enabled { get; private set; }
        public string Server_ { get; private set; } = "";
        string ILDAPSettings.Server => Server_;
        public string Username { get; private set; } = "";
        public string Password { get; private set; } = "";
        public DVLdapAuthenticationType AuthenticationType { get; private set; }
        public string SearchBase { get; private set; } = "";
        public string filter { get; private set; } = "";
        public int RefreshPeriod { get; private set; } = 1440;
        public DVLdapDirectoryType DirectoryType { get; private set; }
        public DVLdapStatus LastRefreshStatus { get; private set; } = DVLdapStatus.DVLDAP_Disabled;
        public DateTime LastRefreshTime { get; private set; }

        public void SetLDAP(object Enabled, object Server, object Username, object Password, object AuthenticationType, object SearchBase, object filter, object RefreshPeriod, object DirectoryType)
        {
            Begin("SetLDAP");
            if (Arg(Enabled, this.Enabled) && Arg(Server, Server_).Trim() == "")
                throw Refuse(DVValidationErrorCode.DVVE_EmptyString, "Server");
            this.Enabled = Arg(Enabled, this.Enabled);
            Server_ = Arg(Server, Server_);
            this.Username = Arg(Username, this.Username);
            this.Password = Arg(Password, this.Password);
            this.AuthenticationType = Arg(AuthenticationType, this.AuthenticationType);
            this.SearchBase = Arg(SearchBase, this.SearchBase);
            this.filter = Arg(filter, this.filter);
            this.RefreshPeriod = Arg(RefreshPeriod, this.RefreshPeriod);
            this.DirectoryType = Arg(DirectoryType, this.DirectoryType);
        }

        /// <summary>Reloads the LDAP directory from the server, then reports how it went.</summary>
        public void Refresh() => thread.Post(() =>
        {
            var entries = Enabled ? Server(this) : null;
            LastRefreshStatus = !Enabled ? DVLdapStatus.DVLDAP_Disabled : entries == null ? DVLdapStatus.DVLDAP_CannotConnectToServer : DVLdapStatus.DVLDAP_Success;
            LastRefreshTime = DateTime.Now;
            if (entries != null)
            {
                var ldap = book["GlobalDirectory\\LDAP"];
                ldap.contacts.Clear();
                foreach (var entry in entries)
                {
                    var contact = ldap.AddContact(false);
                    contact.Set(entry.Name, entry.Url);
                }
                book.RaiseDirectoryUpdated(ldap);
            }
            OnLDAPRefreshState?.Invoke(LastRefreshStatus, LastRefreshTime);
        });

        public event _ILDAPSettingsEvents_OnLDAPRefreshStateEventHandler OnLDAPRefreshState;
        public DVLdapStatus CheckCredentials(string Server, string Username, string Password, DVLdapAuthenticationType AuthenticationType) => throw new NotImplementedException();
    }
}

using System.IO;
using System.Linq;
using Shared.Model;
using Shared.Model.Common;
using Xunit;
using static GARTAREL.Tests.Model.ModelHarness;

namespace GARTAREL.Tests.Model
{
    /// <summary>The directory window (LDAP), the local address book with its CSV files, and the call history window.</summary>
    [Collection("C3")]
    public class DirectoryTests
    {
        static readonly (string, string)[] People = { ("Ann Smith", "sip:ann@example.com"), ("Bob Smith", "sip:bob@example.com"), ("Carl Jones", "sip:carl@example.com") };

        [Fact]
        public void LdapDirectory_RefreshedThenSearched()
        {
            using (var h = new ModelHarness())
            {
                var ldap = ServiceFactory.getLDAPSettingsService();
                var directory = ServiceFactory.getAddressBookService().GlobalDirectory;
                ldap.OnStateChange.EventHandler += (s, status, time) => h.Tell("ldap " + status);
                directory.OnChanged.EventHandler += d => h.Tell("directory changed");
                h.Stub.StubAddressBook.StubLDAPSettings.Server = s => s.Server_ == "ldap.example.com" && s.Username == "reader" ? People : null;
                Ui(() =>
                {
                    ldap.SetSettings(true, "ldap.example.com", "reader", "secret", LDAP_AuthType.Basic, "dc=example,dc=com", "(objectClass=person)", 60, null);
                    ldap.Refresh();
                });
                h.Expect("directory changed", "ldap Success");
                Ui(() => directory.SelectContactsAsync("smith", AddressBookSortMode.Name, false, -1,
                    found => h.Tell("found " + string.Join(", ", found.Select(c => c.Name + " " + c.Sip)))));
                h.Expect("found Bob Smith sip:bob@example.com, Ann Smith sip:ann@example.com");
                Assert.Equal(new object[] { true, "ldap.example.com", LDAP_AuthType.Basic }, Ui(() => new object[] { ldap.Enable, ldap.Server, ldap.AuthenticathionType }));
            }
        }

        [Fact]
        public void LocalAddressBook_ImportSearchExport()
        {
            using (var h = new ModelHarness())
            {
                var book = ServiceFactory.getAddressBookService();
                Ui(() => book.LocalDirectory.AddContact(new AddressBookItem("sip:dan@example.com", "Dan Brown") { Company = "Acme", Email = "dan@example.com", Phone = "1" }));
                string csv = Path.GetTempFileName();
                try
                {
                    File.WriteAllLines(csv, new[] { "Name,SIP Address,Company,E-mail,Phone", "Eve Adams,eve@example.com,Initech,eve@initech.com,2", "Dan Brown,dan@example.com,Acme Corp,dan@acme.com,3" });
                    Assert.Equal(AddressBook.ImportStatus.Success, Ui(() => book.Import(csv, AddressBook.ImportOptions.OverwriteDuplicates, null)));
                    Assert.Equal(new[] { "Dan Brown sip:dan@example.com Acme Corp", "Eve Adams sip:eve@example.com Initech" },
                        Ui(() => book.Search("").Select(c => c.Name + " " + c.Sip + " " + c.Company)));
                    Assert.Equal(new[] { "Eve Adams" }, Ui(() => book.Search("eve").Select(c => c.Name)));
                    Ui(() => book.Export(csv));
                    Assert.Equal(new[] { "Name,SIP Address,Company,E-mail,Phone", "Dan Brown,dan@example.com,Acme Corp,dan@acme.com,3", "Eve Adams,eve@example.com,Initech,eve@initech.com,2" },
                        File.ReadAllLines(csv));
                }
                finally
                {
                    File.Delete(csv);
                }
            }
        }

        [Fact]
        public void CallHistory_ListedDetailedDeleted()
        {
            using (var h = new ModelHarness())
            {
                var bob = h.InCall("bob");
                Ui(() => bob.LifeCycle.Close());
                h.Incoming("carol", out var carolCall);
                carolCall.Hangup(); // carol gives up before anyone answers
                h.Expect("carol Closed");
                h.Settle();
                var history = ServiceFactory.getHistoryService();
                history.HistoryChanged.EventHandler += s => h.Tell("history changed");
                var all = Ui(() => history.Select(History.ViewMode.ViewAll, History.SortMode.SortByNameAsc))[History.TimePoints.Today];
                Assert.Equal(new[] { "bob True", "carol False" }, all.Select(i => i.DisplayName + " " + i.IsSuccess));
                Assert.Equal(new[] { "carol" }, Ui(() => history.Select(History.ViewMode.MissedCalls, History.SortMode.SortByDateDesc))[History.TimePoints.Today].Select(i => i.DisplayName));
                Assert.Equal("sip:bob@example.com", Ui(() => history.GetItemDetails(all[0], "{RemoteURL}")));
                Ui(() => history.Remove(all[0]));
                h.Expect("history changed");
                Assert.Equal(new[] { "carol" }, Ui(() => history.Select(History.ViewMode.ViewAll, History.SortMode.SortByDateDesc))[History.TimePoints.Today].Select(i => i.DisplayName));
                Ui(() => history.ClearAll());
                Assert.Empty(Ui(() => history.Select(History.ViewMode.ViewAll, History.SortMode.SortByDateDesc))[History.TimePoints.Today]);
            }
        }

        [Fact]
        public void CallHistoryItemLog()
        {
            using (var h = new ModelHarness())
            {
                var bob = h.InCall("bob");
                Ui(() => bob.LifeCycle.Close());
                h.Expect("bob Closed");
                h.Settle();
                var history = ServiceFactory.getHistoryService();
                var item = Ui(() => history.Select(History.ViewMode.ViewAll, History.SortMode.SortByDateDesc))[History.TimePoints.Today].Single();
                Assert.Contains("outgoing call " + h.EngineCall(bob).CallID + " to sip:bob@example.com", Ui(() => history.GetItemLog(item)));
            }
        }

        [Fact]
        public void DirectoryMisses_EmptySearch_UnreachableServer_ServerMissing()
        {
            using (var h = new ModelHarness())
            {
                var ldap = ServiceFactory.getLDAPSettingsService();
                var directory = ServiceFactory.getAddressBookService().GlobalDirectory;
                ldap.OnStateChange.EventHandler += (s, status, time) => h.Tell("ldap " + status);
                h.Stub.StubAddressBook.StubLDAPSettings.Server = s => s.Server_ == "ldap.example.com" ? People : null;
                Ui(() => { ldap.SetSettings(true, "ldap.example.com", "", "", LDAP_AuthType.None, "dc=example,dc=com", "(cn=*)", null, null); ldap.Refresh(); });
                h.Expect("ldap Success");
                Assert.Empty(Ui(() => directory.SelectContacts("nobody", AddressBookSortMode.Name, true, -1)));

                Ui(() => { ldap.SetSettings(null, "ldap.elsewhere.com", null, null, null, null, null, null, null); ldap.Refresh(); });
                h.Expect("ldap Success", "ldap CannotConnectToServer");
                Assert.Equal(3, Ui(() => directory.SelectContacts("", AddressBookSortMode.Name, true, -1)).Count); // the last entries stay

                var error = Assert.Throws<ValidationException>(() => Ui(() => ldap.SetSettings(true, "", null, null, null, null, null, null, null))).Errors.Single();
                Assert.Equal("EmptyString Server", error.ErrorCode + " " + error.ParameterName);
            }
        }

        [Fact]
        public void ImportOfBadFiles_Refused()
        {
            using (var h = new ModelHarness())
            {
                var book = ServiceFactory.getAddressBookService();
                string csv = Path.GetTempFileName();
                AddressBook.ImportStatus Import(params string[] lines)
                {
                    File.WriteAllLines(csv, lines);
                    return Ui(() => book.Import(csv, AddressBook.ImportOptions.AddDuplicates, null));
                }
                Assert.Equal(AddressBook.ImportStatus.InvalidFileFormat, Import("Name;SIP Address", "Eve;eve@example.com"));
                Assert.Equal(AddressBook.ImportStatus.InvalidFileFormat, Import("Name,SIP Address,Company,E-mail,Phone", "Eve Adams,eve@example.com,Initech"));
                Assert.Equal(AddressBook.ImportStatus.InvalidFileFormat, Import("Name,SIP Address,Company,E-mail,Phone", ",eve@example.com,Initech,,"));
                File.Delete(csv);
                Assert.Equal(AddressBook.ImportStatus.CannotReadFile, Ui(() => book.Import(csv, AddressBook.ImportOptions.AddDuplicates, null)));
                Assert.Empty(Ui(() => book.Search("")));
            }
        }
    }
}

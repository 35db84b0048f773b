/*
 * Supplies type-ahead contact lookups by handing each request to a newly created RemoteController.
 * The async variants run the synchronous call through NonUIAsyncCall, then pass its result to the
 * handler in a second delegate dispatched with AsyncCall.
 */
namespace GARTAREL.View.Tab.TypeAhead
{
    using Shared.Common;
    using Shared.Events;
    using Shared.Templates.TypeAhead;

    public class MocTypeAheadModelStub : IAutoCompeteModel
    {
        #region Methods
        public ISimpleContact[] Select(string word)
        {
            var controller = new GARTAREL.Controller.Common.RemoteController();
            return controller.SelectTypeAheadContacts(word);
        }

        public void SelectAsync(string word, SelectAsyncHandler handler)
        {
            DispatcherCall call = delegate
            {
                ISimpleContact[] contacts = Select(word);
                DispatcherCall send = delegate
                {
                    handler(contacts);
                };
                // The handler runs in its own dispatched delegate, so it receives the contacts
                // only after the lookup has finished.
                send.AsyncCall();
            };
            call.NonUIAsyncCall();
        }

        public ISimpleContact[] SyncronizeSipList(string[] sips)
        {
            var controller = new GARTAREL.Controller.Common.RemoteController();
            return controller.SyncronizeSipList(sips);
        }

        public void SyncronizeSipListAsync(string[] sips, SelectAsyncHandler handler)
        {
            DispatcherCall call = delegate
            {
                ISimpleContact[] contacts = SyncronizeSipList(sips);
                DispatcherCall send = delegate
                {
                    handler(contacts);
                };
                send.AsyncCall();
            };
            call.NonUIAsyncCall();
        }
        #endregion
    }
}

using System.Windows.Controls;
using System.Windows.Media;
using Shared.Events;
using Shared.Extension;
using Shared.Model.Common;
using System.Collections.Generic;
using System.Linq;

namespace GARTAREL.View.Common
{
    /// <summary>
    /// Keeps a ListView selection either as a list of items, matched by Id, or as a single index,
    /// and re-applies it later on the dispatcher.
    /// </summary>
    internal class SelectionKeeper
    {
        public ListView ListView { private get; set; }
        private List<Shared.Model.Common.AddressBookItem> _SelectedItems { get; set; }
        private int _SelectedIndex { get; set; }
        private SelectionType _Type { get; set; }

        public SelectionKeeper()
        {
            _SelectedItems = new List<Shared.Model.Common.AddressBookItem>();
            _Type = SelectionType.List;
        }

        /// <summary>
        /// If left and right objects point to the same instance or the instances have the same data then it considers objects equal
        /// </summary>
        /// <param name="l">left parameter</param>
        /// <param name="r">right parameter</param>
        /// <returns>true if the left and right parameter have the same "equal" value</returns>
        private static bool IsContactEqual(Shared.Model.Common.AddressBookItem l, Shared.Model.Common.AddressBookItem r)
        {
            // Two nulls count as equal. Different instances with the same Id match, so reloaded
            // items keep their selection.
            if (l == r) { return true; }
            if ((l != null) && (r != null) && (l.Id == r.Id)) { return true; }
            return false;
        }

        public void SaveSelections()
        {
            SaveSelection(SelectionType.List);
        }
        public void SaveSelection()
        {
            SaveSelection(SelectionType.Current);
        }

        public void SaveSelection(SelectionType type)
        {
            // Without a ListView nothing is saved and the previous mode is kept.
            if (ListView == null) { return; }
            _Type = type;
            if (_Type == SelectionType.List)
            {
                _SelectedItems.Clear();
                if (ListView != null)
                {
                    _SelectedItems.AddRange(from AddressBookItem item in ListView.SelectedItems select item);
                }
            }
            else
            {
                // Only the index is kept here; -1 for no selection is ignored on restore.
                _SelectedIndex = ListView.SelectedIndex;
            }
        }

        public void SetSelection(AddressBookItem item)
        {
            _SelectedItems.Clear();
            if (item != null)
            {
                _SelectedItems.Add(item);
            }
            _Type = SelectionType.List;
        }

        public void SetSelection(int index)
        {
            _SelectedIndex = index;
            _Type = SelectionType.Current;
        }

        public void RemoveSelection()
        {
            SetSelection(null);
        }

        public void RestoreSelection()
        {
            // Deferred through the dispatcher so the list has generated its items before the
            // selection is applied.
            Shared.Events.DispatcherCall dispatcherCall = RestoreSelectionAsync;
            dispatcherCall.AsyncCall();
        }

        /// <summary>
        /// ListBox needs time to load its items. 
        /// </summary>
        private void RestoreSelectionAsync()
        {
            if (ListView == null) { return; }

            // ListView derives from ListBox, so this cast always holds.
            var vsp = ((ListBox)ListView).getVirtualizingStackPanel();
            int n = VisualTreeHelper.GetChildrenCount(vsp);

            // When after message remove due to too many messages was deleted selector will 
            // try to set back old selection. Because of old address position might 
            // be outside of list we need to check this situation
            if ((n == 0) && (ListView.Items.Count > 0))
            {
                return;
            }

            ListView.SelectedItems.Clear();

            if (_Type == SelectionType.List)
            {
                // A working copy, so matched entries can be removed without losing the saved list.
                // Each saved item selects at most one list item, and restoring twice gives the
                // same result.
                List<AddressBookItem> tmpSelectedItems = new List<AddressBookItem>(_SelectedItems);

                foreach (object item in ListView.Items)
                {
                    foreach (AddressBookItem tmpItem in tmpSelectedItems)
                    {
                        if (IsContactEqual(item as AddressBookItem, tmpItem))
                        {
                            ListView.SelectedItems.Add(item);
                            tmpSelectedItems.Remove(tmpItem);
                            break;
                        }
                    }

                    // if all selections are found, we don't need to loop anymore.
                    if (tmpSelectedItems.Count == 0)
                    {
                        break;
                    }
                }
            }
            else
            {
                // An index outside the current item range selects nothing.
                if ((_SelectedIndex >= 0) && (_SelectedIndex < ListView.Items.Count))
                {
                    ListView.SelectedItems.Add(ListView.Items[_SelectedIndex]);
                }
            }

            try
            {
                // Scrolls to the first selected item, or else to the top. Any exception from
                // scrolling is swallowed.
                if (ListView.SelectedItems.Count > 0)
                {
                    ListView.ScrollIntoView(ListView.SelectedItems[0]);
                }
                else if (ListView.Items.Count > 0)
                {
                    ListView.ScrollIntoView(ListView.Items[0]);
                }
            }
            catch (System.Exception) { }
        }

        public enum SelectionType
        {
            List,
            Current
        }
    }
}

/*
 * Remembers the selection of a ListView holding AddressBookItem entries so that it can be
 * reapplied after the list is refilled. In List mode it keeps a copy of the selected items and
 * later matches them by reference or Id. In Current mode it keeps only the selected index. Every
 * save or set call also picks the mode that RestoreSelection will use, so the last call before a
 * restore decides. ListView must be assigned first, or saving and restoring do nothing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using Shared.Events;
using Shared.Extension;
using Shared.Model.Common;

namespace GARTAREL.View.Common
{
    class SelectionKeeper
    {
        public enum SelectionType
        {
            List,
            Current,
        }

        public ListView ListView { private get; set; }

        private List<AddressBookItem>  _SelectedItems { get; set; }

        private int _SelectedIndex { get; set; }

        private SelectionType _Type { get; set; }


        public SelectionKeeper()
        {
            _SelectedItems = new List<AddressBookItem>();
            _Type = SelectionType.List;
        }

        /// <summary>
        /// Two items match when they are the same reference, including both null, or when both
        /// exist and share an Id, so fresh objects in a reloaded list still match the saved ones.
        /// </summary>
        private static bool IsContactEqual(AddressBookItem l, AddressBookItem r)
        {
            if (l == r) return true;

            if (l != null && r != null && l.Id == r.Id)
                return true;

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

        /// <summary>
        /// Only the store for the chosen mode is overwritten; the other keeps its old value and is
        /// used again if a later call switches back.
        /// </summary>
        public void SaveSelection(SelectionType type)
        {
            if (ListView == null) return;

            _Type = type;

            if (_Type == SelectionType.List)
            {
                _SelectedItems.Clear();

                if (ListView != null) _SelectedItems.AddRange(ListView.SelectedItems.Cast<AddressBookItem>());
            }
            else
            {
                _SelectedIndex = ListView.SelectedIndex;
            }
        }

        /// <summary>
        /// Passing null leaves the saved list empty, so a later restore selects nothing and scrolls
        /// to the first item.
        /// </summary>
        public void SetSelection(AddressBookItem item)
        {
            _SelectedItems.Clear();
            if (item != null) _SelectedItems.Add(item);
            _Type = SelectionType.List;
        }

        public void SetSelection(int index)
        {
            _SelectedIndex = index;
            _Type = SelectionType.Current;
        }

        public void RemoveSelection()
        {
            SetSelection(null as AddressBookItem);
        }

        public void RestoreSelection()
        {
            DispatcherCall call = RestoreSelectionAsync;
            call.AsyncCall();
        }

        private void RestoreSelectionAsync()
        {
            if (ListView == null) return;

            VirtualizingStackPanel panel = ListView.getVirtualizingStackPanel();

            int count = VisualTreeHelper.GetChildrenCount(panel);
            // When items exist but the panel has no visual children yet, the restore is skipped
            // entirely and the current selection is left untouched.
            if (count == 0 && ListView.Items.Count > 0) return;

            ListView.SelectedItems.Clear();

            if (_Type == SelectionType.List)
            {
                // Works on a copy so that matched entries can be removed. Each saved item selects
                // at most one list item, and the scan stops once all are found. With saved Ids 5
                // and 9 and list Ids 3, 5, 9 and 12, items 5 and 9 are selected and 12 is never
                // visited.
                List<AddressBookItem> preSelectedItems = new List<AddressBookItem>(_SelectedItems);
                foreach (var item in ListView.Items)
                {
                    foreach (AddressBookItem at in preSelectedItems)
                    {
                        if (IsContactEqual(item as AddressBookItem, at))
                        {
                            ListView.SelectedItems.Add(item);
                            preSelectedItems.Remove(at);
                            break;
                        }
                    }
                    if (preSelectedItems.Count == 0) break;
                }
            }
            else
            {
                if (_SelectedIndex >= 0 && _SelectedIndex < ListView.Items.Count) 
                    ListView.SelectedItems.Add(ListView.Items[_SelectedIndex]);
            }

            // Scrolls to the first selected item, or to the first item when nothing matched; any
            // exception from ScrollIntoView is ignored.
            try
            {
                if (ListView.SelectedItems.Count > 0)
                {
                    ListView.ScrollIntoView(ListView.SelectedItems[0]);
                }
                else if (ListView.Items.Count > 0)
                {
                    ListView.ScrollIntoView(ListView.Items[0]);
                }
            }
            catch (System.Exception)
            {
            }
        }

    }
}

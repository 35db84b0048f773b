using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Gartarel.View.AddressBook.Control
{
    /// <summary>
    /// Sorting asked for by a click on a column header: the property the column shows and the direction.
    /// </summary>
    public class SortEventArgs : EventArgs
    {
        public SortEventArgs(string sortBy, ListSortDirection direction)
        {
            SortBy = sortBy;
            Direction = direction;
        }

        public string SortBy { get; private set; }

        public ListSortDirection Direction { get; private set; }
    }

    /// <summary>
    /// A list view whose column headers ask its owner to sort the data (SortChanged; a second click on the same
    /// column reverses the direction) and which reports double clicks on its items (OnItemDoubleClick).
    /// </summary>
    public class SortListView : ListView
    {
        private GridViewColumn sortColumn;
        private ListSortDirection sortDirection = ListSortDirection.Ascending;
        private string rowsVisibility;
        private string listVisibility;

        public event EventHandler<SortEventArgs> SortChanged;

        public event MouseButtonEventHandler OnItemDoubleClick;

        public SortListView()
        {
            AddHandler(GridViewColumnHeader.ClickEvent, new RoutedEventHandler(ColumnHeader_Click));
        }

        /// <summary>
        /// Set by the owner after it gave the list new items: the rows are laid out again.
        /// </summary>
        public string RowsVisibility
        {
            get { return rowsVisibility; }
            set
            {
                rowsVisibility = value;
                Items.Refresh();
            }
        }

        /// <summary>
        /// Set by the owner after it gave the list new items: the list is measured again.
        /// </summary>
        public string ListVisibility
        {
            get { return listVisibility; }
            set
            {
                listVisibility = value;
                InvalidateMeasure();
            }
        }

        private void ColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader header = e.OriginalSource as GridViewColumnHeader;
            if (header == null || header.Column == null)
                return;

            Binding binding = header.Column.DisplayMemberBinding as Binding;
            if (binding == null || binding.Path == null)
                return;

            sortDirection = (header.Column == sortColumn && sortDirection == ListSortDirection.Ascending)
                ? ListSortDirection.Descending
                : ListSortDirection.Ascending;
            sortColumn = header.Column;

            if (SortChanged != null)
                SortChanged(this, new SortEventArgs(binding.Path.Path, sortDirection));
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            if (OnItemDoubleClick != null && ContainerFromElement(this, e.OriginalSource as DependencyObject) is ListViewItem)
                OnItemDoubleClick(this, e);
        }
    }
}

using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VALVOBEX.NorbeRix.Monitor.Utils
{
    /// <summary>
    /// Sorts a list view by the column the user clicks. A column is compared with the comparer
    /// registered under its header text (as the text reads when the list view is attached), or as
    /// plain strings. Clicking the same column again reverses the order.
    /// </summary>
    public class ListViewSorter : IComparer
    {
        private ListView _listView;
        private readonly List<string> _columnKeys = new List<string>();
        private readonly Dictionary<string, ISortComparer> _columnComparerCollection = new Dictionary<string, ISortComparer>();
        private int _sortColumn = -1;
        private SortOrder _sortOrder = SortOrder.None;

        public Dictionary<string, ISortComparer> ColumnComparerCollection
        {
            get { return _columnComparerCollection; }
        }

        public ListView ListView
        {
            set
            {
                if (_listView != null)
                {
                    _listView.ColumnClick -= ListView_ColumnClick;
                }
                _listView = value;
                // The keys are taken now, so a later translation of the header texts keeps each
                // column's comparer.
                _columnKeys.Clear();
                foreach (ColumnHeader column in _listView.Columns)
                {
                    _columnKeys.Add(column.Text);
                }
                _listView.ColumnClick += ListView_ColumnClick;
            }
        }

        private void Sort(int column)
        {
            _sortOrder = (column == _sortColumn && _sortOrder == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
            _sortColumn = column;
            _listView.ListViewItemSorter = this;
            _listView.Sort();
        }

        public int Compare(object x, object y)
        {
            ISortComparer comparer;
            if (!_columnComparerCollection.TryGetValue(_columnKeys[_sortColumn], out comparer))
            {
                comparer = new StringComparer();
            }
            comparer.SortOrder = _sortOrder;
            return comparer.Compare(((ListViewItem)x).SubItems[_sortColumn].Text, ((ListViewItem)y).SubItems[_sortColumn].Text);
        }

        private void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            Sort(e.Column);
        }
    }
}

using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;

namespace WpfKb.Controls
{
    /// <summary>
    /// A block of keys: rows of equal height by GridRow, and in each row the keys by GridColumn,
    /// each as wide as its GridWidth.
    /// </summary>
    public class OnScreenKeyboardSection : Grid
    {
        private ObservableCollection<OnScreenKey> _keys;

        public ObservableCollection<OnScreenKey> Keys
        {
            get { return _keys; }
            set
            {
                _keys = value;
                LayoutKeys();
            }
        }

        private void LayoutKeys()
        {
            // Keys laid out before are let go by their old rows, so they can be placed again.
            foreach (Grid oldRow in Children)
            {
                oldRow.Children.Clear();
            }
            Children.Clear();
            RowDefinitions.Clear();

            foreach (IGrouping<int, OnScreenKey> row in _keys.GroupBy(x => x.GridRow))
            {
                Grid rowGrid = new Grid();
                foreach (OnScreenKey key in row.OrderBy(x => x.GridColumn))
                {
                    SetColumn(key, rowGrid.ColumnDefinitions.Count);
                    rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = key.GridWidth });
                    rowGrid.Children.Add(key);
                }
                while (RowDefinitions.Count <= row.Key)
                {
                    RowDefinitions.Add(new RowDefinition());
                }
                SetRow(rowGrid, row.Key);
                Children.Add(rowGrid);
            }
        }
    }
}

/*
 * Steps through the preset value list by header text, skipping separators, which have a null
 * header. Next and Prev find the first item whose header equals the current text and scan forward
 * or backward from it.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace SelroLia.CAD.Presentation.PropertiesDialog.UserControls
{
    public class ValueListManager
    {
        private ObservableCollection<ItemData> _list;

        public ValueListManager(ObservableCollection<ItemData> list)
        {
            _list = list;
        }

        /// <summary>
        /// The first match wins, so duplicate headers always resolve to their first occurrence.
        /// </summary>
        private ItemData Find(string current)
        {
            return _list.ToList().Find(x => x.Header == current);
        }

        /// <summary>
        /// Separators are counted, so a list holding only separators is not Empty.
        /// </summary>
        public bool Empty => _list.Count <= 0;

        /// <summary>
        /// Returns null when the text is not in the list or no later non-separator item exists.
        /// </summary>
        public string Next(string current)
        {
            var item = Find(current);
            if (item != null)
            {
                for (int i = _list.IndexOf(item) + 1; i < _list.Count; i++)
                {
                    if (_list[i].Header != null)
                    {
                        return _list[i].Header;
                    }
                }
            }
            return null;
        }

        public string Prev(string current)
        {
            var item = Find(current);
            if (item != null)
            {
                for (int i = _list.IndexOf(item) - 1; i >= 0; i--)
                {
                    if (_list[i].Header != null)
                    {
                        return _list[i].Header;
                    }
                }
            }
            return null;
        }

        public bool IsLast(string current)
        {
            return (Next(current) == null);
        }

        /// <summary>
        /// True when no earlier non-separator item exists or the text is not found.
        /// </summary>
        public bool IsPrev(string current)
        {
            return (Prev(current) == null);
        }

    }

    /// <summary>
    /// Layout slot for one value list entry: Row and Column place it, Content holds the image or
    /// label shown, and a null Header marks a separator.
    /// </summary>
    public class ItemData
    {
        public ItemData()
        {
            Content = null;
        }
        public object Content { get; set; }
        public string Header { get; set; }
        public int Row { get; set; }
        public int Column { get; set; }
    }
}

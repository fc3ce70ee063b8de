// Stand-in of the Infragistics.Win namespace (value lists, appearances, UI elements) and of the
// Infragistics.Shared and Infragistics.Win.Misc namespaces that callers import: called members only.
// A value list keeps its items (data value and display text) and sorts them when asked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Infragistics.Shared
{
    /// <summary>Base of the keyed objects of the grid (columns, bands, value lists).</summary>
    public class KeyedSubObjectBase
    {
        public string Key { get; set; }
    }
}

namespace Infragistics.Win.Misc
{
    /// <summary>Placeholder of the misc-controls namespace, which callers only import.</summary>
    internal static class MiscNamespace { }
}

namespace Infragistics.Win
{
    public enum ValueListSortStyle { None, Ascending, Descending }

    public partial class Appearance
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    public class AppearancesCollection : List<Appearance> { }

    public class UIElement
    {
        public UIElement(Rectangle rect) { Rect = rect; }
        public Rectangle Rect { get; private set; }
    }

    public class ValueListItem
    {
        public ValueListItem() { }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        public override string ToString() { return DisplayText ?? Convert.ToString(DataValue); }
    }

    public class ValueListItemsCollection : IEnumerable<ValueListItem>
    {
        internal readonly List<ValueListItem> Items = new List<ValueListItem>();
        public int Count { get { return Items.Count; } }
        public ValueListItem this[int index] { get { return Items[index]; } }
        public ValueListItem Add(ValueListItem item) { Items.Add(item); return item; }
        public ValueListItem Add(object dataValue, string displayText) { return Add(new ValueListItem(dataValue, displayText)); }
        public ValueListItem Add(object dataValue) { return Add(new ValueListItem(dataValue, Convert.ToString(dataValue))); }
        public void Clear() { Items.Clear(); }
        public IEnumerator<ValueListItem> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The choices of a drop-down column: items in the order of SortStyle.</summary>
    public class ValueList : Infragistics.Shared.KeyedSubObjectBase
    {
        private ValueListSortStyle m_sort;
        public ValueList() { ValueListItems = new ValueListItemsCollection(); }
        public ValueListItemsCollection ValueListItems { get; private set; }
        public int ItemCount { get { return ValueListItems.Count; } }
        public ValueListSortStyle SortStyle
        {
            get { return m_sort; }
            set { m_sort = value; Sort(); }
        }
        private void Sort()
        {
            if (m_sort == ValueListSortStyle.None) return;
            List<ValueListItem> items = ValueListItems.Items.OrderBy(i => i.ToString(), StringComparer.CurrentCultureIgnoreCase).ToList();
            if (m_sort == ValueListSortStyle.Descending) items.Reverse();
            ValueListItems.Items.Clear();
            ValueListItems.Items.AddRange(items);
        }
        public string GetText(int index) { return ValueListItems[index].ToString(); }
        /// <summary>The display text of the item holding dataValue, or null.</summary>
        public string GetText(object dataValue)
        {
            ValueListItem item = ValueListItems.FirstOrDefault(i => Equals(i.DataValue, dataValue) || Convert.ToString(i.DataValue) == Convert.ToString(dataValue));
            return item == null ? null : item.ToString();
        }
    }

    public class ValueListsCollection : IEnumerable<ValueList>
    {
        private readonly List<ValueList> m_lists = new List<ValueList>();
        public ValueListsCollection(object owner) { }
        public int Count { get { return m_lists.Count; } }
        public ValueList this[int index] { get { return m_lists[index]; } }
        public ValueList this[string key] { get { return m_lists.FirstOrDefault(l => string.Equals(l.Key, key, StringComparison.OrdinalIgnoreCase)); } }
        public bool Exists(string key) { return this[key] != null; }
        public ValueList Add(string key)
        {
            if (Exists(key)) throw new ArgumentException("Key already exists: " + key);
            ValueList list = new ValueList { Key = key };
            m_lists.Add(list);
            return list;
        }
        public void Remove(string key) { m_lists.Remove(this[key]); }
        public void Clear() { m_lists.Clear(); }
        public IEnumerator<ValueList> GetEnumerator() { return m_lists.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

// Stand-in of the Syncfusion grouping engine (namespace Syncfusion.Grouping): records, groups and
// the table over a DataTable, with called members only. Records read and write the rows of the
// DataTable that the grid shows; a changed value raises RecordValueChanged on the owning table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Syncfusion.Grouping
{
    public enum DisplayElementKind { None, Caption, ColumnHeader, Record, RecordPreviewRow, Summary, Group, StackedHeader }

    /// <summary>An entry the table shows: a record, a group or a caption.</summary>
    public partial class Element
    {
        public Table ParentTable { get; internal set; }
        public Group ParentGroup { get; internal set; }
        public virtual DisplayElementKind Kind { get { return DisplayElementKind.None; } }
        public virtual Record ParentRecord { get { return null; } }
    }

    public partial class Record : Element
    {
        public Record(Table table, DataRow row) { ParentTable = table; Row = row; }
        public override Record ParentRecord { get { return this; } }
        public override DisplayElementKind Kind { get { return DisplayElementKind.Record; } }
        public DataRow Row { get; private set; }

        /// <summary>The value of a field; null for DBNull and for a field the table does not have.</summary>
        public object GetValue(string column)
        {
            if (!Row.Table.Columns.Contains(column)) return null;
            object value = Row[column];
            return value == DBNull.Value ? null : value;
        }

        /// <summary>Sets a field and raises RecordValueChanged; a field the table does not have is ignored.</summary>
        public bool SetValue(string column, object value)
        {
            if (!Row.Table.Columns.Contains(column)) return false;
            object old = Row[column];
            Row[column] = value ?? DBNull.Value;
            if (!Equals(old, Row[column]) && ParentTable != null)
                ParentTable.OnRecordValueChanged(this, column);
            return true;
        }

        public object GetData() { return Row; }
        public void BeginEdit() { }
        public void EndEdit() { }

        public Record GetNextRecord()
        {
            List<Record> records = ParentTable.Records.ToList();
            int i = records.IndexOf(this);
            return i >= 0 && i + 1 < records.Count ? records[i + 1] : null;
        }

        public Record GetPreviousRecord()
        {
            List<Record> records = ParentTable.Records.ToList();
            int i = records.IndexOf(this);
            return i > 0 ? records[i - 1] : null;
        }

        public override bool Equals(object obj)
        {
            Record other = obj as Record;
            return other != null && ReferenceEquals(other.Row, Row);
        }

        public override int GetHashCode() { return Row.GetHashCode(); }
    }

    /// <summary>A group of records that share the value of a grouped column.</summary>
    public class Group : Element
    {
        public Group(Table table, string name, object category, Group parent)
        {
            ParentTable = table; Name = name; Category = category; ParentGroup = parent;
            Groups = new GroupsInDetailsCollection();
            Records = new RecordsInDetailsCollection();
        }
        public string Name { get; private set; }
        public object Category { get; private set; }
        public GroupsInDetailsCollection Groups { get; private set; }
        public RecordsInDetailsCollection Records { get; private set; }
        public bool IsExpanded { get; set; }
        public bool IsTopLevelGroup { get { return ParentGroup == null; } }
        public override DisplayElementKind Kind { get { return DisplayElementKind.Caption; } }
    }

    public class RecordsInDetailsCollection : List<Record> { }

    public class GroupsInDetailsCollection : List<Group>
    {
        public Group this[string category]
        {
            get { return this.FirstOrDefault(g => g.Category != null && g.Category.ToString() == category); }
        }
    }

    public class RecordValueChangedEventArgs : EventArgs
    {
        public RecordValueChangedEventArgs(Record record, string column) { Record = record; Column = column; }
        public Record Record { get; private set; }
        public string Column { get; private set; }
    }

    public delegate void RecordValueChangedEventHandler(object sender, RecordValueChangedEventArgs e);

    /// <summary>The records of a table in the order the table shows them (sorted, grouped).</summary>
    public class RecordsCollection : IEnumerable<Record>
    {
        private readonly Table m_table;
        internal RecordsCollection(Table table) { m_table = table; }
        public int Count { get { return m_table.ViewRecords().Count; } }
        public Record this[int index] { get { return m_table.ViewRecords()[index]; } }
        public int IndexOf(Record record) { return m_table.ViewRecords().IndexOf(record); }
        public IEnumerator<Record> GetEnumerator() { return m_table.ViewRecords().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The elements the table displays: group captions followed by their records.</summary>
    public class DisplayElementsInTableCollection : IEnumerable<Element>
    {
        private readonly Table m_table;
        internal DisplayElementsInTableCollection(Table table) { m_table = table; }
        private List<Element> List() { return m_table.DisplayList(); }
        public int Count { get { return List().Count; } }
        public Element this[int index] { get { List<Element> l = List(); return index >= 0 && index < l.Count ? l[index] : null; } }
        public int IndexOf(Element element) { return List().IndexOf(element); }
        public IEnumerator<Element> GetEnumerator() { return List().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>
    /// A view over a DataTable: the records sorted by the sorted columns and grouped by the
    /// grouped columns. The owner supplies the data source and the column lists.
    /// </summary>
    public partial class Table
    {
        private readonly Dictionary<DataRow, Record> m_records = new Dictionary<DataRow, Record>();
        private readonly Dictionary<string, bool> m_expanded = new Dictionary<string, bool>();
        private Record m_current;

        public Table()
        {
            Records = new RecordsCollection(this);
            DisplayElements = new DisplayElementsInTableCollection(this);
        }

        public Func<DataTable> DataSourceProvider;
        public Func<IList<string>> SortedColumnsProvider;
        public Func<IList<string>> GroupedColumnsProvider;
        public Func<bool> AllowRemoveProvider;
        public bool GroupsExpandedInitially = true;
        public event RecordValueChangedEventHandler RecordValueChanged;
        public event EventHandler CurrentRecordChanged;

        public RecordsCollection Records { get; private set; }
        public DisplayElementsInTableCollection DisplayElements { get; private set; }

        public Record CurrentRecord
        {
            get { return m_current != null && m_current.Row.RowState != DataRowState.Detached && m_current.Row.RowState != DataRowState.Deleted ? m_current : null; }
            set { m_current = value; if (CurrentRecordChanged != null) CurrentRecordChanged(this, EventArgs.Empty); }
        }

        public Group TopLevelGroup { get { return BuildGroups(); } }

        private bool m_raising;

        /// <summary>Raised once per change; values a handler sets while it runs raise nothing more.</summary>
        internal void OnRecordValueChanged(Record record, string column)
        {
            if (RecordValueChanged == null || m_raising) return;
            m_raising = true;
            try { RecordValueChanged(this, new RecordValueChangedEventArgs(record, column)); }
            finally { m_raising = false; }
        }

        public Record RecordOf(DataRow row)
        {
            Record record;
            if (!m_records.TryGetValue(row, out record))
                m_records[row] = record = CreateRecord(row);
            return record;
        }

        public void DeleteRecord(Record record)
        {
            if (AllowRemoveProvider != null && !AllowRemoveProvider()) return;
            record.Row.Table.Rows.Remove(record.Row);
            m_records.Remove(record.Row);
        }

        public void EndEdit() { }

        public void ExpandAllGroups() { SetAllExpanded(true); }
        public void CollapseAllGroups() { SetAllExpanded(false); }

        private void SetAllExpanded(bool expanded)
        {
            foreach (Group g in AllGroups(BuildGroups())) m_expanded[Key(g)] = expanded;
        }

        public void SetExpanded(Group group, bool expanded) { m_expanded[Key(group)] = expanded; }

        private static string Key(Group g)
        {
            string key = "";
            for (Group p = g; p != null && p.ParentGroup != null; p = p.ParentGroup) key = p.Category + "/" + key;
            return key;
        }

        private IEnumerable<Group> AllGroups(Group root)
        {
            foreach (Group g in root.Groups)
            {
                yield return g;
                foreach (Group c in AllGroups(g)) yield return c;
            }
        }

        internal List<Record> ViewRecords()
        {
            DataTable dt = DataSourceProvider == null ? null : DataSourceProvider();
            List<Record> list = new List<Record>();
            if (dt == null) return list;
            foreach (DataRow row in dt.Rows)
                if (row.RowState != DataRowState.Deleted) list.Add(RecordOf(row));
            List<string> keys = new List<string>();
            if (GroupedColumnsProvider != null) keys.AddRange(GroupedColumnsProvider());
            if (SortedColumnsProvider != null) keys.AddRange(SortedColumnsProvider());
            if (keys.Count > 0)
            {
                Comparison<Record> cmp = (a, b) =>
                {
                    foreach (string k in keys)
                    {
                        int c = Comparer.Default.Compare(a.GetValue(k), b.GetValue(k)) * SortSign(k);
                        if (c != 0) return c;
                    }
                    return dt.Rows.IndexOf(a.Row).CompareTo(dt.Rows.IndexOf(b.Row));
                };
                list.Sort(cmp);
            }
            return list;
        }

        private Group BuildGroups()
        {
            Group root = new Group(this, "", null, null) { IsExpanded = true };
            IList<string> grouped = GroupedColumnsProvider == null ? new List<string>() : GroupedColumnsProvider();
            foreach (Record r in ViewRecords())
            {
                Group g = root;
                foreach (string col in grouped)
                {
                    object cat = r.GetValue(col);
                    Group child = g.Groups.FirstOrDefault(x => Equals(x.Category, cat));
                    if (child == null)
                    {
                        child = new Group(this, col, cat, g);
                        bool exp;
                        child.IsExpanded = m_expanded.TryGetValue(Key(child), out exp) ? exp : GroupsExpandedInitially;
                        g.Groups.Add(child);
                    }
                    g = child;
                }
                r.ParentGroup = g;
                g.Records.Add(r);
            }
            return root;
        }

        internal List<Element> DisplayList()
        {
            List<Element> list = new List<Element>(LeadingRows());
            AddDisplay(BuildGroups(), list);
            return list;
        }

        private static void AddDisplay(Group g, List<Element> list)
        {
            if (g.ParentGroup != null) list.Add(g);
            if (!g.IsExpanded) return;
            foreach (Group c in g.Groups) AddDisplay(c, list);
            list.AddRange(g.Records);
        }
    }
}

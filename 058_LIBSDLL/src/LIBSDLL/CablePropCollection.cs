/*
 * Holds CableProp records in an ArrayList and exposes them to Windows Forms binding as an
 * IBindingList, raising ListChanged from the add, insert and remove methods. Sorting runs through
 * the Sort overloads: a sort string becomes sortString, which is parsed into the parallel
 * sortItems array and sortDirections table before list.Sort is handed a comparer. Both nested
 * comparers read those two members from the collection at compare time, so they work only after
 * Sort has filled them. CableComparer orders rows by each listed property's IComparable value, and
 * CableSizeComparer orders size strings by a numeric and slash-value scheme.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LIBSDLL
{
    public class CablePropCollection : IBindingList, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Property descriptors for CableProp that both comparers index by property name, so each
        /// sort item must be a name found in this collection.
        /// </summary>
        internal PropertyDescriptorCollection pdc;
        private ArrayList list;
        /// <summary>
        /// Each direction suffix carries a leading space, and SetSortString also adds m_space, so
        /// rebuilt entries have two spaces between name and direction, e.g. "Code  ASC";
        /// InitSortArrays still splits them correctly at the last space.
        /// </summary>
        private string m_ASC;
        private string m_asc;
        private string m_DESC;
        private string m_desc;
        private string m_space;
        /// <summary>
        /// Comma-separated sort entries in the form rebuilt by SetSortString; empty until the first
        /// Sort.
        /// </summary>
        private string sortString = string.Empty;
        /// <summary>
        /// Key names in sort order, parallel to sortDirections and read by the comparers; null
        /// until the first Sort.
        /// </summary>
        private string[] sortItems;
        /// <summary>
        /// Maps each key name to a SortOrder; Sort reads the old entry to choose the next direction
        /// before InitSortArrays clears the table.
        /// </summary>
        private Hashtable sortDirections = new Hashtable();

        public CablePropCollection()
            : base()
        {
            list = new ArrayList();
            pdc = TypeDescriptor.GetProperties(typeof(CableProp));
            m_ASC = " ASC";
            m_asc = " asc";
            m_DESC = " DESC";
            m_desc = " desc";
            m_space = " ";
        }

        public CableProp this[int index]
        {
            get
            {
                return (CableProp)list[index];
            }
            set
            {
                // Raises PropertyChanged, not ListChanged, and uses the new element's ToString()
                // as the property name.
                list[index] = value;
                string name = list[index].ToString();
                RaisePropertyChanged(name);
            }
        }

        private void RaisePropertyChanged(string name)
        {
            this.raise_PropertyChanged(this,
                new PropertyChangedEventArgs(name));
        }


        #region IBindingList Members
        /// <summary>
        /// Chooses the direction by toggling the one stored for the key: Ascending becomes DESC,
        /// and anything else, including no entry, becomes ASC. With clearSort the string replaces
        /// the whole sort; otherwise the key is moved to the end of the existing list. In both
        /// cases the string is reparsed, the key's direction is overwritten, sortString is rebuilt
        /// and the list is sorted.
        /// </summary>
        public virtual void Sort(string newSortString, bool clearSort, IComparer comparer)
        {
            string direction, propName;
            // Strips the suffix only to learn the key's length; the key is then cut from the
            // original string, so its case is kept. For example, "ConductorOD ASC" lowers to
            // "conductorod asc" and strips to 11 characters, so the key is "ConductorOD".
            propName = newSortString.ToLower().Replace(m_asc, string.Empty).
               Replace(m_desc, string.Empty);
            // The direction has to be read here, before InitSortArrays clears sortDirections; if
            // ContainsKey is false, the first sort on this key is ascending.
            if (this.sortDirections.ContainsKey(newSortString.Substring(0, propName.Length)) &&
               ((SortOrder)this.sortDirections[newSortString.Substring(0, propName.Length)] ==
            SortOrder.Ascending))
            {
                direction = this.m_DESC;
            }
            else
            {
                direction = this.m_ASC;
            }
            if (clearSort)
            {
                this.sortString = newSortString;
            }
            else
            {
                // Builds the entry with the suffix opposite to the chosen direction; because the
                // suffix already starts with a space, "Code" with direction ASC gives "Code
                // DESC".
                string reversePre = newSortString + this.m_space;
                string forwardPost = (direction == this.m_ASC) ? this.m_DESC : this.m_ASC;
                string reverseSortString = reversePre + forwardPost;
                // Drops an earlier copy of the entry, whether it leads the string or follows a
                // comma, so that it appears only once after being appended at the end below.
                if (this.sortString.StartsWith(reverseSortString))
                {
                    // When other entries follow, the leading entry is followed by a comma, so one
                    // extra character is skipped.
                    this.sortString = (sortString.Length > reverseSortString.Length) ?
                       sortString.Substring(reverseSortString.Length + 1) : string.Empty;
                }
                else
                {
                    this.sortString = this.sortString.Replace(',' + reverseSortString, string.Empty);
                }
                if (this.sortString.Length > 0)
                {
                    this.sortString += ",";
                }
                this.sortString += reverseSortString;
            }
            // Reparses sortString into sortItems and sortDirections. The direction written next
            // replaces whatever was parsed for this key, so an explicit ASC or DESC suffix on
            // newSortString does not decide the order.
            this.InitSortArrays();
            this.sortDirections[newSortString.Substring(0, propName.Length)] =
               (direction == this.m_ASC) ? SortOrder.Ascending :
               SortOrder.Descending;
            // Rebuilds sortString from the parsed arrays; a first Sort("ConductorOD") leaves
            // "ConductorOD  ASC", and a second call flips it to DESC.
            SetSortString();
            // ArrayList.Sort calls the comparer, which reads SortItems and SortDirections as they
            // were just set; reordering raises no ListChanged.
            this.list.Sort(comparer);
        }

        public void Sort(string newSortString, IComparer comparer)
        {
            this.Sort(newSortString, true, comparer);
        }

        /// <summary>
        /// Sorts with a CableComparer over this collection and clearSort true, so the given string
        /// replaces any earlier multi-key sort.
        /// </summary>
        public void Sort(string newSortString)
        {
            CableComparer comparer = new CableComparer(this);
            this.Sort(newSortString, true, comparer);
        }

        public string SortString
        {
            get
            {
                return sortString;
            }
            set
            {
                // The comparison is against the rebuilt form, so setting "Code" after a sort that
                // produced "Code  ASC" counts as a change, sorts again and flips the direction.
                if (this.sortString != value)
                {
                    CableComparer comparer = new CableComparer(this);
                    this.Sort(value, true, comparer);
                }
            }
        }

        public string[] SortItems
        {
            get
            {
                return this.sortItems;
            }
            set
            {
                this.sortItems = value;
            }
        }

        /// <summary>
        /// Replacing the table also changes what the next Sort reads to pick its toggled direction.
        /// </summary>
        public Hashtable SortDirections
        {
            get
            {
                return this.sortDirections;
            }
            set
            {
                this.sortDirections = value;
            }
        }

        /// <summary>
        /// Joins each sortItems name with its direction from sortDirections; every name must have
        /// an entry there.
        /// </summary>
        private void SetSortString()
        {
            string sortString = string.Empty;
            foreach (string itemName in this.sortItems)
            {
                if (sortString.Length > 0)
                {
                    sortString += ",";
                }
                string sortDirectionString;
                if (this.sortDirections[itemName].Equals(SortOrder.Ascending))
                {
                    sortDirectionString = m_ASC;
                }
                else
                {
                    sortDirectionString = m_DESC;
                }
                sortString += itemName + m_space + sortDirectionString;
            }
            this.sortString = sortString;
        }

        /// <summary>
        /// Splits sortString at commas. An entry with no space is a bare name and gets Ascending.
        /// Otherwise the trimmed text before the last space is the name, and the character after
        /// that space picks the direction: "a" in either case gives Ascending, anything else
        /// Descending. For example, "Code  DESC" splits at index 5, giving "Code" and 'D', so
        /// Descending. An empty sortString yields one empty name.
        /// </summary>
        private void InitSortArrays()
        {
            string[] sortArray = this.sortString.Split(',');
            this.sortItems = new string[sortArray.GetLength(0)];
            // Clearing discards directions for keys no longer in sortString, which is why Sort
            // reads the direction it needs before calling this.
            this.sortDirections.Clear();
            for (int i = 0; i < sortArray.Length; i++)
            {
                string sortedField = sortArray[i];
                int idx = sortedField.LastIndexOf(m_space);
                if (idx == -1)
                {
                    this.sortItems[i] = sortedField;
                    if (this.sortDirections.ContainsKey(sortedField))
                    {
                        this.sortDirections[sortedField] = SortOrder.Ascending;
                    }
                    else
                    {
                        this.sortDirections.Add(sortedField, SortOrder.Ascending);
                    }
                }
                else
                {
                    this.sortItems[i] = sortedField.Substring(0, idx).Trim();
                    char[] arrDir = sortedField.ToCharArray();
                    if (this.sortDirections.ContainsKey(sortedField))
                    {
                        SortOrder orderItem = (((arrDir.GetValue(idx + 1)).ToString().ToLower() == "a") ? SortOrder.Ascending : SortOrder.Descending);
                        this.sortDirections[sortedField] = orderItem;
                    }
                    else
                    {
                        SortOrder od = (((arrDir.GetValue(idx + 1)).ToString().ToLower() == "a") ? SortOrder.Ascending : SortOrder.Descending);
                        this.sortDirections.Add(this.sortItems[i], od); ;
                    }
                }
            }
        }
        #endregion

        #region IBindingList Members

        public void AddIndex(PropertyDescriptor property)
        {
        }

        public bool AllowNew
        {
            get { return true; }
        }

        public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
        }

        public PropertyDescriptor SortProperty
        {
            get { return null; }
        }

        public int Find(PropertyDescriptor property, object key)
        {
            return 0;
        }

        /// <summary>
        /// Scans linearly, skips entries whose CableSize is null or empty, and matches on trimmed,
        /// case-sensitive ordinal equality; cableSize must not be null once an entry with a size is
        /// reached.
        /// </summary>
        public bool FindCablePropBySize(string cableSize)
        {
            foreach (CableProp item in list)
            {
                if (item.CableSize == null) { continue; }
                if (item.CableSize.Equals(string.Empty)) { continue; }
                if (item.CableSize.Trim().Equals(cableSize.Trim()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Binders are told that sorting and searching are unsupported; ordering comes only from
        /// the Sort overloads above.
        /// </summary>
        public bool SupportsSorting
        {
            get { return false; }
        }

        public bool IsSorted
        {
            get { return false; }
        }

        /// <summary>
        /// Reports removal as disallowed to binders, though RemoveAt and Remove below still remove
        /// items.
        /// </summary>
        public bool AllowRemove
        {
            get { return false; }
        }

        public bool SupportsSearching
        {
            get { return false; }
        }

        public ListSortDirection SortDirection
        {
            get { return ListSortDirection.Descending; }
        }

        /// <summary>
        /// Raised by Add, Insert, RemoveAt and Remove; Clear, AddNew, Sort and both indexers change
        /// the list without raising it.
        /// </summary>
        public virtual event ListChangedEventHandler ListChanged;

        protected virtual void raise_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (ListChanged != null)
                ListChanged(sender, e);
        }

        public bool SupportsChangeNotification
        {
            get { return true; }
        }

        #endregion

        #region IBindingList Members


        public void RemoveSort()
        {
        }

        #endregion

        #region IBindingList Members


        /// <summary>
        /// Appends a CableProp made by its parameterless constructor and returns that same instance
        /// for the caller to fill in.
        /// </summary>
        public object AddNew()
        {
            CableProp newProp = new CableProp();
            list.Add(newProp);
            return newProp;
        }

        public bool AllowEdit
        {
            get { return true; }
        }

        public void RemoveIndex(PropertyDescriptor property)
        {
        }

        #endregion



        #region IList Members

        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Stores any object with no type check and no event; a non-CableProp stored here makes the
        /// typed indexer's cast throw.
        /// </summary>
        object IList.this[int index]
        {
            get
            {
                return list[index];
            }
            set
            {
                list[index] = value;
            }
        }

        public void RemoveAt(int index)
        {
            list.RemoveAt(index);
            raise_ListChanged(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
        }

        public void Insert(int index, object value)
        {
            list.Insert(index, value);
            this.raise_ListChanged(this, new ListChangedEventArgs(ListChangedType.ItemAdded, index));
        }

        public void Remove(object value)
        {
            // The index is taken before removal so the event reports where the item was. If value
            // is absent, IndexOf gives -1, nothing is removed, and ItemDeleted is still raised
            // with -1.
            int index = list.IndexOf(value);
            list.Remove(value);
            this.raise_ListChanged(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
        }

        public bool Contains(object value)
        {
            return list.Contains(value);
        }

        public void Clear()
        {
            list.Clear();
        }

        public int IndexOf(object value)
        {
            return list.IndexOf(value);
        }

        public int Add(object value)
        {
            // ArrayList.Add returns the new index, so result and index hold the same position that
            // ItemAdded reports.
            int result = list.Add(value);
            int index = list.Count - 1;
            raise_ListChanged(this, new ListChangedEventArgs(ListChangedType.ItemAdded, index));
            return result;
        }

        public bool IsFixedSize
        {
            get { return false; }
        }
        #endregion

        #region ICollection Members

        private void RaiseListChanged(ListChangedType type, int index)
        {
            raise_ListChanged(this, new ListChangedEventArgs(type, index));
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public int Count
        {
            get { return list.Count; }
        }

        public void CopyTo(Array arr, int index)
        {
            list.CopyTo(arr, index);
        }

        public object SyncRoot
        {
            get { return list.SyncRoot; }
        }

        #endregion

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

        #endregion

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(sender, e);
        }

        #region inner classes
        /// <summary>
        /// Multi-key comparer. For each name in props.SortItems, in order, it reads that property
        /// from both rows, compares the values as IComparable, negates the result for Descending
        /// keys, and returns at the first nonzero result. Values that are null or not IComparable
        /// count as null: with the first key ascending, a null value sorts after a non-null one,
        /// and with it descending, before. Two nulls end the comparison as equal without checking
        /// later keys. Rows equal on every key are ordered by GetHashCode.
        /// </summary>
        public class CableComparer : IComparer
        {
            private CablePropCollection props;
            public CableComparer(CablePropCollection list)
            {
                props = list;
            }

            public int Compare(Object x, Object y)
            {
                int retVal = 0;
                if ((x == null && y == null) ||
                (x == DBNull.Value && y == DBNull.Value))
                {
                    return 0;
                }
                if ((x != null && x != DBNull.Value) &&
                (y != null && y != DBNull.Value))
                {
                    for (int idx = 0; idx < props.SortItems.GetLength(0); idx++)
                    {
                        IComparable object1 = props.pdc[props.SortItems[idx]].GetValue(x) as IComparable;
                        IComparable object2 = props.pdc[props.SortItems[idx]].GetValue(y) as IComparable;
                        if (object1 != null)
                        {
                            if (object2 != null)
                            {
                                retVal = object1.CompareTo(object2);
                                if (props.SortDirections[props.SortItems[idx]].Equals(SortOrder.Descending))
                                {
                                    retVal = -(retVal);
                                }
                                if (retVal != 0)
                                {
                                    return retVal;
                                }
                            }
                            else
                            {
                                // Places the null value using the first key's direction, not the
                                // current key's.
                                return (props.SortDirections[props.SortItems[0]].Equals(SortOrder.Descending)) ? 1 : -1;
                            }
                        }
                        else
                        {
                            if (object2 == null) return 0;
                            return (props.SortDirections[props.SortItems[0]].Equals(SortOrder.Descending)) ? -1 : 1;
                        }
                    }
                    if (x != DBNull.Value)
                    {
                        // Tie-break on hash codes, where ~0 is -1: hashes 7 and 3 give 1, or -1 if
                        // the last sort key is Descending.
                        int xhash = x.GetHashCode();
                        int yhash = y.GetHashCode();
                        int k1 = xhash > yhash ? 1 : (xhash == yhash ? 0 : ~0);
                        retVal = k1;
                        if (props.SortDirections[props.SortItems[props.SortItems.GetLength(0) - 1]]
                                .Equals(SortOrder.Descending))
                        {
                            retVal = -(k1); ;
                        }
                    }
                    return retVal;
                }
                else if (x != null && x != DBNull.Value)
                {
                    return (props.SortDirections[props.SortItems[0]].Equals(SortOrder.Descending)) ? 1 : -1;
                }
                else
                {
                    return (props.SortDirections[props.SortItems[0]].Equals(SortOrder.Descending)) ? -1 : 1;
                }
            }
        }

        /// <summary>
        /// Orders cable-size strings for each sort key. Blank values sort first, then values
        /// neither pattern matches; these early returns skip the Descending negation, so they lead
        /// in either direction. Among the rest, numbers below 250 come first with larger before
        /// smaller, then slash values by their first character, then numbers of 250 or more with
        /// smaller first. For example, ascending order gives "2", "1", "1/0", "4/0", "250", "500".
        /// </summary>
        public class CableSizeComparer : IComparer
        {
            /// <summary>
            /// engPat matches all-digit strings, or any string containing 1/0, 2/0, 3/0 or 4/0,
            /// since those alternatives are unanchored; metPat matches an unsigned decimal such as
            /// "2.5" or ".5".
            /// </summary>
            static string engPat = @"(^[0-9]+$)|((1/0){1})|((2/0){1})|((3/0){1})|((4/0){1})";
            static string metPat = @"^[0-9]*\.?[0-9]+$";

            private CablePropCollection props = null;
            private System.Text.RegularExpressions.Regex regE;
            private System.Text.RegularExpressions.Regex regM;
            public CableSizeComparer(CablePropCollection props)
            {
                this.props = props;
                regE = new System.Text.RegularExpressions.Regex(engPat, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                regM = new System.Text.RegularExpressions.Regex(metPat, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }

            /// <summary>
            /// Leaves props and both regexes null, so Compare needs an instance built with the
            /// other constructor.
            /// </summary>
            public CableSizeComparer()
            {
            }

            public int Compare(Object x, Object y)
            {
                string text2;
                string text1;
                int retVal = 0;
                if ((x == null && y == null) ||
                (x == DBNull.Value && y == DBNull.Value))
                {
                    return 0;
                }
                if ((x != null && x != DBNull.Value) &&
                (y != null && y != DBNull.Value))
                {
                    // gauge1 and gauge2 are declared outside the key loop, so a "/" seen on one key stays
                    // set for later keys.
                    float value1 = 0.0f; float value2 = 0.0f;
                    bool gauge1 = false; bool gauge2 = false;

                    for (int idx = 0; idx < props.SortItems.GetLength(0); idx++)
                    {
                        object object1 = props.pdc[props.SortItems[idx]].GetValue(x);
                        object object2 = props.pdc[props.SortItems[idx]].GetValue(y);

                        if (object1 != null)
                        {
                            if (object2 != null)
                            {
                                // Two blanks, or two values matching neither pattern, end the
                                // whole comparison as equal without looking at later keys.
                                if (string.IsNullOrEmpty(object1.ToString().Trim()) && string.IsNullOrEmpty(object2.ToString().Trim())) return 0;
                                if (string.IsNullOrEmpty(object1.ToString().Trim())) return -1;
                                if (string.IsNullOrEmpty(object2.ToString().Trim())) return 1;
                                if (!formatToCompare(object1) && !formatToCompare(object2)) return 0;
                                if (!formatToCompare(object1)) return -1;
                                if (!formatToCompare(object2)) return 1;

                                text1 = props.pdc[props.SortItems[idx]].GetValue(x).ToString().Trim();
                                text2 = props.pdc[props.SortItems[idx]].GetValue(y).ToString().Trim();
                                object object3 = value1; object object4 = value2;
                                // A value containing "/" is kept as text and flagged; any other
                                // value is parsed into value1 or value2, and TryParse leaves 0 on
                                // failure.
                                if (text1.Contains("/"))
                                {
                                    object3 = text1;
                                    gauge1 = true;
                                }
                                else if (!string.IsNullOrEmpty(text1)) float.TryParse(text1, out value1);
                                if (text2.Contains("/"))
                                {
                                    object4 = text2;
                                    gauge2 = true;
                                }
                                else if (!string.IsNullOrEmpty(text2)) float.TryParse(text2, out value2);

                                if (gauge1)
                                {
                                    if (gauge2)
                                    {
                                        // Slash values compare by the char code of their first
                                        // character only, e.g. "1/0" (49) before "4/0" (52).
                                        object3 = object3.ToString().ToCharArray().GetValue(0);
                                        object4 = object4.ToString().ToCharArray().GetValue(0);
                                        int h1 = Convert.ToInt32(object3);
                                        int h2 = Convert.ToInt32(object4);
                                        if (h1 < h2) retVal = -1;
                                        else if (h1 > h2) retVal = 1;
                                        else retVal = h1 - h2;
                                    }
                                    else
                                    {
                                        // x is a slash value and y a number: y goes first when it
                                        // is below 250, otherwise x does.
                                        if (value2 < 250.0) retVal = 1;
                                        else retVal = -1;
                                    }
                                }
                                else
                                {
                                    if (gauge2)
                                    {
                                        if (value1 < 250.0) retVal = -1;
                                        else retVal = 1;
                                    }
                                    else
                                    {
                                        if (string.IsNullOrEmpty(text1) && string.IsNullOrEmpty(text2)) return 0;
                                        if (string.IsNullOrEmpty(text1)) return -1;
                                        if (string.IsNullOrEmpty(text2)) return 1;
                                        value1 = float.Parse(text1);
                                        value2 = float.Parse(text2);

                                        IComparable io1 = value1;
                                        IComparable io2 = value2;
                                        retVal = io1.CompareTo(io2);
                                        // The CompareTo result stands only when the values are
                                        // equal. Otherwise, two values below 250 put the larger
                                        // first (14 before 10), and if either value is 250 or more
                                        // the smaller goes first (100 before 300).
                                        if (value1 < value2)
                                        {
                                            retVal = ((value1 < 250.0) && (value2 < 250.0)) ? 1 : -1;
                                        }
                                        else if (value1 > value2)
                                        {
                                            retVal = ((value1 < 250.0) && (value2 < 250.0)) ? -1 : 1;
                                        }
                                    }
                                }

                                if (props.SortDirections[props.SortItems[idx]].Equals(SortOrder.Descending))
                                {
                                    retVal = -(retVal);
                                }
                                if (retVal != 0)
                                {
                                    return retVal;
                                }
                            }
                            else
                            {
                                // Only y's property is null: x goes after it, regardless of
                                // direction.
                                return 1;
                            }
                        }
                        else
                        {
                            // x's property is null: both null ends the comparison as equal;
                            // otherwise x goes first.
                            return (object2 == null) ? 0 : -1;
                        }
                    }
                    if (x != DBNull.Value)
                    {
                        // Same hash tie-break as CableComparer, reversed if the last key is
                        // Descending.
                        int xhash = x.GetHashCode();
                        int yhash = y.GetHashCode();
                        int k1 = xhash > yhash ? 1 : (xhash == yhash ? 0 : ~0);
                        retVal = k1;
                        if (props.SortDirections[props.SortItems[props.SortItems.GetLength(0) - 1]]
                                .Equals(SortOrder.Descending))
                        {
                            retVal = -(k1); ;
                        }
                    }
                    return retVal;
                }
                else if (x != null && x != DBNull.Value)
                {
                    return (props.SortDirections[props.SortItems[0]].Equals(SortOrder.Descending)) ? 1 : -1;
                }
                else
                {
                    return (props.SortDirections[props.SortItems[0]].Equals(SortOrder.Descending)) ? -1 : 1;
                }
            }

            /// <summary>
            /// Converts both arguments with Convert.ToInt32 and returns -1, 0 or 1; the last branch
            /// yields 0 because v1 equals v2 there.
            /// </summary>
            private int numberCompare(object x1, object y1)
            {
                int retVal;
                int v1 = Convert.ToInt32(x1);
                int v2 = Convert.ToInt32(y1);

                if (v1 < v2) retVal = -1;
                else if (v1 > v2) retVal = 1;
                else retVal = v1 - v2;
                return retVal;
            }

            /// <summary>
            /// True only for a non-null value whose trimmed text matches engPat or metPat; it needs
            /// regE and regM, so only the props constructor makes it usable.
            /// </summary>
            private bool formatToCompare(object obj)
            {
                bool formatFits = false;
                if (obj != null)
                {
                    if (regE.IsMatch(obj.ToString().Trim()) || regM.IsMatch(obj.ToString().Trim()))
                    {
                        formatFits = true;
                    }
                }
                return formatFits;
            }
        }
        #endregion
    }
}

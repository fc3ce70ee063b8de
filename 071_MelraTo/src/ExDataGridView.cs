/*
 * Extends the WinForms DataGridView with positional row and column value access, two-level grouped
 * column headers, value-list filtering, bound-table sorting and single-click editing. Grouped
 * headers live in m_MultiHeaders plus a hash from column index to group. OnCellPainting draws each
 * grouped header's caption in its lower half and a coloured band above it, and OnPaint then writes
 * the group text across the band. For unbound grids, InitializeFilters creates one filter item per
 * column, OnCellValueChanged adds new values to it, and ApplyFilter either toggles row visibility
 * or moves failing rows into m_hidden; ApplyFilter does nothing until the filter array exists.
 * Grids bound through a filterable BindingSource are filtered instead by an expression that the
 * FilteringEnabled setter builds.
 */
using RenvaRex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MelraTo
{
  [DefaultMember("Item")]
  public partial class ExDataGridView : DataGridView
  {
    /// <summary>
    /// Header height floor used whenever grouped headers exist; the group band takes the top half
    /// less one pixel, so with 40 the band is 19 pixels high (40 / 2 - 1).
    /// </summary>
    private static int MinimunColumnHeadersHeightForMultiHeaders = 40;

    /// <summary>
    /// Sent to the parent window in ApplyFilter, with wParam 0 to stop its redrawing and 1 to
    /// resume it.
    /// </summary>
    private const uint WM_SETREDRAW = 11U;

    /// <summary>
    /// Posted to the editing control in OnMouseDown, and sent by SimulateMouseClick, with the click
    /// point packed by MakeLong.
    /// </summary>
    private const uint WM_LBUTTONDOWN = 513U;

    private const uint WM_LBUTTONUP = 514U;

    private Color m_verifyColor;

    private Color m_readOnlyColor;

    private bool m_ShowReadOnlyColor;

    private bool m_ShowRowNo;

    /// <summary>
    /// Index of the column drawn with a double right border. -1 turns it off, and so does an index
    /// past the last column, because OnCellPainting then never matches it.
    /// </summary>
    private int m_DoubleLineColumn;

    /// <summary>
    /// Ordered list of header groups that OnPaint walks to draw group text. SetColumnsMultiHeader,
    /// AddColumnsHeader and RemoveColumnsHeader keep it in step with m_ColumnMultiHeaderHash.
    /// </summary>
    private CDataGridViewMultiHeaderCollection m_MultiHeaders;

    /// <summary>
    /// Maps a column index to the CDataGridViewMultiHeader covering it; when groups overlap, the
    /// group mapped last wins, so a column belongs to only one group.
    /// </summary>
    private Hashtable m_ColumnMultiHeaderHash;

    /// <summary>
    /// Re-entrancy guard, needed because OnColumnHeadersHeightChanged sets the height itself, which
    /// raises the same handler again.
    /// </summary>
    private bool m_InColumnHeadersHeightChangedEvent;

    /// <summary>
    /// When true, OnMouseDown passes every click straight to DataGridView, which switches off range
    /// selection on row headers and single-click editing.
    /// </summary>
    private bool m_IsLordelinDataTbl;

    protected bool filteringEnabledValue;

    protected bool automaticSortingEnabledValue;

    protected bool ShowRightClickMenuValue;

    /// <summary>
    /// Chooses ApplyFilter's path: true hides failing rows in place through Visible, false removes
    /// them from Rows into m_hidden. InitializeFilters sets it when any column is an
    /// ExDataGridViewImageColumn.
    /// </summary>
    protected bool m_bSlowFilter;

    /// <summary>
    /// One filter item per column, indexed by column index and sized by InitializeFilters to the
    /// column count at that moment; null means filtering has not been set up.
    /// </summary>
    protected GridViewFilterItem[] m_aryFilters;

    /// <summary>
    /// Rows currently taken out of the grid by the fast filter path; ApplyFilterMethod moves rows
    /// between this list and Rows.
    /// </summary>
    protected List<DataGridViewRow> m_hidden;

    /// <summary>
    /// Indices of the columns that were invisible when InitializeFilters ran.
    /// </summary>
    protected List<int> m_alwaysHiddenCols;

    /// <summary>
    /// Window handle set through SetGridParent. ApplyFilter checks it with IsWindow before each
    /// use, so IntPtr.Zero leaves the parent alone.
    /// </summary>
    protected IntPtr m_hParent;

    [Category("LordelinGridEvents")]
    [Browsable(true)]
    [Description("NORRITIX Sort event to let client or derived class implement it-own sort method; otherwise MelraTo has default NORRITIX Sort implementation.")]
    public event ExDataGridView.NORRITIXSortColumnEventHandler NORRITIXSortColumnEvent;

    [Category("LordelinGridEvents")]
    [Description("NORRITIX Hide Column event to let client or derived class implement it-own hide column method; otherwise MelraTo has default NORRITIX Hide Column implementation.")]
    [Browsable(true)]
    public event ExDataGridView.NORRITIXHideColumnEventHandler NORRITIXHideColumnEvent;

    [Category("LordelinGridEvents")]
    [Description("NORRITIX Filtering Completed event to let client or derived class get notification after NORRITIX Filtering is complated.")]
    [Browsable(true)]
    public event ExDataGridView.NORRITIXFilteringCompletedEventHandler NORRITIXFilteringCompletedEvent;

    [Category("LordelinGridEvents")]
    [Description("NORRITIX Sorting Completed event to let client or derived class get notification after NORRITIX Sorting is complated.")]
    [Browsable(true)]
    public event ExDataGridView.NORRITIXSortingCompletedEventHandler NORRITIXSortingCompletedEvent;

    /// <summary>
    /// The delegate is read into a local first, so a handler removed between the null check and the
    /// call cannot leave a null invocation.
    /// </summary>
    [SpecialName]
    protected void raise_NORRITIXSortColumnEvent(object sender, DataGridViewNORRITIXSortColumnEventArgs e)
    {
      NORRITIXSortColumnEventHandler sortColumnEvent = this.NORRITIXSortColumnEvent;
      if (sortColumnEvent == null)
        return;
      sortColumnEvent(sender, e);
    }

    [SpecialName]
    protected void raise_NORRITIXHideColumnEvent(object sender, DataGridViewNORRITIXHideColumnEventArgs e)
    {
      NORRITIXHideColumnEventHandler hideColumnEvent = this.NORRITIXHideColumnEvent;
      if (hideColumnEvent == null)
        return;
      hideColumnEvent(sender, e);
    }

    [SpecialName]
    protected void raise_NORRITIXFilteringCompletedEvent(object sender, EventArgs e)
    {
      NORRITIXFilteringCompletedEventHandler filteringCompletedEvent = this.NORRITIXFilteringCompletedEvent;
      if (filteringCompletedEvent == null)
        return;
      filteringCompletedEvent(sender, e);
    }

    [SpecialName]
    protected void raise_NORRITIXSortingCompletedEvent(object sender, EventArgs e)
    {
      NORRITIXSortingCompletedEventHandler sortingCompletedEvent = this.NORRITIXSortingCompletedEvent;
      if (sortingCompletedEvent == null)
        return;
      sortingCompletedEvent(sender, e);
    }

    /// <summary>
    /// Defaults: double buffering on, no key-press or leave-validation handler, red verify colour,
    /// Control-coloured read-only cells, row numbers shown, no double-line column and no header
    /// groups. It also selects the fast filter path and enables filtering, automatic sorting and
    /// the right-click menu.
    /// </summary>
    public ExDataGridView()
      : base()
    {
      this.InitializeComponent();
      this.DoubleBuffered = true;
      this.EditKeyPress = null;
      this.GridLeaveCellValidating = null;
      this.m_verifyColor = Color.Red;
      this.m_readOnlyColor = SystemColors.Control;
      this.m_ShowReadOnlyColor = true;
      this.m_ShowRowNo = true;
      this.singleClickColumns = new List<DataGridViewColumn>();
      this.m_DoubleLineColumn = -1;
      this.m_MultiHeaders = (CDataGridViewMultiHeaderCollection) null;
      this.m_ColumnMultiHeaderHash = (Hashtable) null;
      this.m_bSlowFilter = false;
      this.m_hParent = IntPtr.Zero;
      this.filteringEnabledValue = true;
      this.automaticSortingEnabledValue = true;
      this.m_IsLordelinDataTbl = false;
      this.ShowRightClickMenuValue = true;
    }

    /// <summary>
    /// Copies values into the row's cells by position. Extra cells keep their values and extra
    /// values are ignored, so a row of 5 cells given 3 values changes cells 0 to 2 only; an index
    /// outside the rows does nothing.
    /// </summary>
    public virtual void SetRowValue(int index, object[] value)
    {
      if (index < 0 || index >= this.RowCount)
        return;
      int cellIndex = 0;
      IEnumerator enumerator = ((IEnumerable) this.Rows[index].Cells).GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          DataGridViewCell current = (DataGridViewCell) enumerator.Current;
          if (cellIndex < value.Length)
            current.Value = value[cellIndex];
          ++cellIndex;
        }
      }
      finally
      {
        if (enumerator is IDisposable)
          (enumerator as IDisposable).Dispose();
      }
    }

    /// <summary>
    /// Same positional rule down a column: value[r] goes to row r while r is below both the array
    /// length and RowCount. A bad index or an empty grid changes nothing.
    /// </summary>
    public virtual void SetColumnValue(int index, object[] value)
    {
      if (index < 0 || index >= this.ColumnCount || this.Columns[index] == null)
        return;
      int row = 0;
      if (0 >= this.RowCount)
        return;
      do
      {
        if (row < value.Length)
          this[index, row].Value = value[row];
        ++row;
      }
      while (row < this.RowCount);
    }

    /// <summary>
    /// The result comes back through the ref parameter: null for an index outside the rows,
    /// otherwise an array of ColumnCount cell values in cell order.
    /// </summary>
    public virtual void GetRowValue(int index, ref object[] value)
    {
      value = null;
      if (index < 0 || index >= this.RowCount)
        return;
      value = new object[this.ColumnCount];
      IEnumerator enumerator = ((IEnumerable) this.Rows[index].Cells).GetEnumerator();
      int cellIndex = 0;
      try
      {
        while (enumerator.MoveNext())
        {
          DataGridViewCell current = (DataGridViewCell) enumerator.Current;
          value[cellIndex] = current.Value;
          ++cellIndex;
        }
      }
      finally
      {
        if (enumerator is IDisposable)
          (enumerator as IDisposable).Dispose();
      }
    }

    /// <summary>
    /// Returns null through value for a bad column index. It returns an empty array when the grid
    /// has no rows, because the array is allocated before the row-count check; otherwise value[r]
    /// holds row r's cell.
    /// </summary>
    public virtual void GetColumnValue(int index, ref object[] value)
    {
      value = null;
      if (index < 0 || index >= this.ColumnCount || this.Columns[index] == null)
        return;
      value = new object[this.RowCount];
      int row = 0;
      if (0 >= this.RowCount)
        return;
      do
      {
        value[row] = this[index, row].Value;
        ++row;
      }
      while (row < this.RowCount);
    }

    /// <summary>
    /// Replaces all groups with the given ones and rebuilds the column map; for example, a group
    /// with FirstColumnIndex 2 and LastColumnIndex 4 maps columns 2, 3 and 4 to itself.
    /// </summary>
    public virtual void SetColumnsMultiHeader(
      CDataGridViewMultiHeaderCollection multiHeaders)
    {
      if (this.m_MultiHeaders == null)
        this.m_MultiHeaders = new CDataGridViewMultiHeaderCollection();
      else
        this.m_MultiHeaders.Clear();
      if (this.m_ColumnMultiHeaderHash == null)
        this.m_ColumnMultiHeaderHash = new Hashtable();
      else
        this.m_ColumnMultiHeaderHash.Clear();
      IEnumerator enumerator = ((IEnumerable) multiHeaders).GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          CDataGridViewMultiHeader current = (CDataGridViewMultiHeader) enumerator.Current;
          this.m_MultiHeaders.Add(current);
          int firstColumnIndex = current.FirstColumnIndex;
          int lastColumnIndex = current.LastColumnIndex;
          int index = firstColumnIndex;
          while (index <= lastColumnIndex)
          {
            this.m_ColumnMultiHeaderHash[index] = current;
            ++index;
          }
        }
      }
      finally
      {
        if (enumerator is IDisposable)
          (enumerator as IDisposable).Dispose();
      }
      // An empty collection clears the groups but leaves the header height, size mode and style as
      // they were.
      if (this.m_MultiHeaders.Count == 0)
        return;
      // Under AutoSize the grid sizes the header itself, so the minimum height set next would not
      // hold without switching the mode to EnableResizing.
      if (this.ColumnHeadersHeightSizeMode == DataGridViewColumnHeadersHeightSizeMode.AutoSize)
        this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
      if (this.ColumnHeadersHeight < ExDataGridView.MinimunColumnHeadersHeightForMultiHeaders)
        this.ColumnHeadersHeight = ExDataGridView.MinimunColumnHeadersHeightForMultiHeaders;
      // This is only the header default; OnCellPainting still sets MiddleCenter on the style
      // passed to each header cell it paints.
      this.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
      this.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
    }

    /// <summary>
    /// Removes a group and deletes the map entry of every column in its range, including columns
    /// that an overlapping group had claimed. A null or unknown group is ignored.
    /// </summary>
    public virtual void RemoveColumnsHeader(CDataGridViewMultiHeader header)
    {
      if (header == null || this.m_MultiHeaders == null || this.m_MultiHeaders.Count == 0)
        return;
      int headerIndex = this.m_MultiHeaders.IndexOf(header);
      if (headerIndex < 0 || this.m_ColumnMultiHeaderHash == null || this.m_ColumnMultiHeaderHash.Count == 0)
        return;
      int firstColumnIndex = header.FirstColumnIndex;
      int lastColumnIndex = header.LastColumnIndex;
      int column = firstColumnIndex;
      while (column <= lastColumnIndex)
      {
        this.m_ColumnMultiHeaderHash.Remove(column);
        ++column;
      }
      this.m_MultiHeaders.RemoveAt(headerIndex);
    }

    /// <summary>
    /// Adds one group unless it is already present, mapping its columns over those of any earlier
    /// group.
    /// </summary>
    public virtual void AddColumnsHeader(CDataGridViewMultiHeader header)
    {
      bool createdHeaders = false;
      if (this.m_MultiHeaders == null)
      {
        this.m_MultiHeaders = new CDataGridViewMultiHeaderCollection();
        createdHeaders = true;
      }
      if (this.m_ColumnMultiHeaderHash == null)
        this.m_ColumnMultiHeaderHash = new Hashtable();
      if (this.m_MultiHeaders.IndexOf(header) > -1)
        return;
      this.m_MultiHeaders.Add(header);
      int firstColumnIndex = header.FirstColumnIndex;
      int lastColumnIndex = header.LastColumnIndex;
      int index = firstColumnIndex;
      while (index <= lastColumnIndex)
      {
        this.m_ColumnMultiHeaderHash[index] = header;
        ++index;
      }
      // Height, size mode and style are adjusted only when this call created the collection, so
      // adding to a collection made by SetColumnsMultiHeader (even an empty one) leaves them
      // unchanged.
      if (!createdHeaders || this.m_MultiHeaders.Count == 0)
        return;
      if (this.ColumnHeadersHeightSizeMode == DataGridViewColumnHeadersHeightSizeMode.AutoSize)
        this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
      if (this.ColumnHeadersHeight < ExDataGridView.MinimunColumnHeadersHeightForMultiHeaders)
        this.ColumnHeadersHeight = ExDataGridView.MinimunColumnHeadersHeightForMultiHeaders;
      this.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
      this.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
    }

    /// <summary>
    /// Only an index below Columns.Count can match; a negative index matches no column, so the call
    /// changes nothing.
    /// </summary>
    public virtual void SetColumnVisible(bool visible, int column)
    {
      if (column >= this.Columns.Count)
        return;
      int index = 0;
      if (0 >= this.Columns.Count)
        return;
      do
      {
        if (index == column)
          this.Columns[index].Visible = visible;
        ++index;
      }
      while (index < this.Columns.Count);
    }

    /// <summary>
    /// Follows the same index rule as SetColumnVisible: a negative or too-large index changes no
    /// width.
    /// </summary>
    public virtual void SetColumnWidth(int column, int width)
    {
      if (column >= this.Columns.Count)
        return;
      int index = 0;
      if (0 >= this.Columns.Count)
        return;
      do
      {
        if (index == column)
          this.Columns[index].Width = width;
        ++index;
      }
      while (index < this.Columns.Count);
    }

    /// <summary>
    /// True only for a valid column index that has an entry in the column map while at least one
    /// group exists.
    /// </summary>
    public bool IsColumnInMultiHeader(int columnIndex)
    {
      if (columnIndex < 0 || columnIndex >= this.ColumnCount)
        return false;
      CDataGridViewMultiHeaderCollection multiHeaders = this.m_MultiHeaders;
      if (multiHeaders != null && multiHeaders.Count > 0)
      {
        Hashtable columnMultiHeaderHash = this.m_ColumnMultiHeaderHash;
        if (columnMultiHeaderHash != null && columnMultiHeaderHash.ContainsKey(columnIndex))
          return true;
      }
      return false;
    }

    /// <summary>
    /// Range-checked, so a DoubleLineColumn of 7 on a 5-column grid reports false.
    /// </summary>
    public bool HasDoubleLineColumn()
    {
      return this.m_DoubleLineColumn > -1 && this.m_DoubleLineColumn < this.ColumnCount;
    }

    /// <summary>
    /// Unbound grids use DataGridView.Sort. An out-of-range index falls back to column 0. For bound
    /// grids, NORRITIXSortColumnEvent is raised first, and a handler that sets Applied skips the
    /// built-in sort.
    /// </summary>
    public virtual void NORRITIXSortColumn(
      int columnIndex,
      ListSortDirection direction)
    {
      // Set only while the BindingSource's filter and list-change events are suspended, so the
      // catch block knows whether it has to restore them.
      BindingSource suspendedSource = (BindingSource) null;
      string filter = null;
      try
      {
        // This path raises neither NORRITIXSortColumnEvent nor NORRITIXSortingCompletedEvent.
        if (this.DataSource == null && !this.VirtualMode)
        {
          if (columnIndex > -1 && columnIndex < this.ColumnCount)
            this.Sort(this.Columns[columnIndex], direction);
          else
            this.Sort(this.Columns[0], direction);
        }
        else
        {
          DataGridViewNORRITIXSortColumnEventArgs e = new DataGridViewNORRITIXSortColumnEventArgs(this, columnIndex, direction);
          this.OnNORRITIXSortColumn(e);
          if (e.Applied)
            return;
          // The table is looked up first through the BindingSource (a DataTable source, or the
          // DataSet table named by its DataMember), then through the grid's own DataSource and
          // DataMember. When no table is found, the sort is skipped and no completed event is
          // raised.
          DataTable dataTable = (DataTable) null;
          BindingSource dataSource1 = this.DataSource as BindingSource;
          if (dataSource1 != null)
          {
            DataSet dataSource2 = dataSource1.DataSource as DataSet;
            if (dataSource2 == null)
              dataTable = dataSource1.DataSource as DataTable;
            else if (dataSource2.Tables.Contains(dataSource1.DataMember))
              dataTable = dataSource2.Tables[dataSource1.DataMember];
          }
          if (dataTable == null)
          {
            DataSet dataSource2 = this.DataSource as DataSet;
            if (dataSource2 == null)
              dataTable = this.DataSource as DataTable;
            else if (dataSource2.Tables.Contains(this.DataMember))
              dataTable = dataSource2.Tables[this.DataMember];
            if (dataTable == null)
              return;
          }
          // The BindingSource filter is removed while sorting, so that every table row is copied
          // and put back, not only the rows that pass the filter. The filter is restored
          // afterwards. An exception in between restores both in the catch below.
          if (dataSource1 != null)
          {
            dataSource1.RaiseListChangedEvents = false;
            filter = dataSource1.Filter;
            suspendedSource = dataSource1;
            dataSource1.Filter = null;
          }
          // Each row's values carry a copy of the row as a last item, so that the row goes back
          // with its state and original values.
          DataTable rowCopies = dataTable.Copy();
          // With columns Id and Name, each array is [Id, Name, rowCopy]; the appended row sits at
          // index 2, and that is what ImportRow takes back.
          List<object[]> objArrayList = new List<object[]>();
          IEnumerator enumerator = ((IEnumerable) rowCopies.Rows).GetEnumerator();
          try
          {
            while (enumerator.MoveNext())
            {
              DataRow current = (DataRow) enumerator.Current;
              object[] destinationArray = new object[current.ItemArray.Length + 1];
              current.ItemArray.CopyTo((Array) destinationArray, 0);
              destinationArray[current.ItemArray.Length] = current;
              objArrayList.Add(destinationArray);
            }
          }
          finally
          {
            if (enumerator is IDisposable)
              (enumerator as IDisposable).Dispose();
          }
          // The table is emptied and refilled in sorted order, each row with its own state.
          if (e.Column != null && !string.IsNullOrEmpty(e.Column.DataPropertyName) && dataTable.Columns.Contains(e.Column.DataPropertyName))
          {
            // The comparer gets the bound column's ordinal. When the grid column has no matching
            // DataPropertyName, the list keeps table order, but a descending request still
            // reverses it.
            DataColumn column = dataTable.Columns[e.Column.DataPropertyName];
            objArrayList.Sort((IComparer<object[]>) new CDalvivanLessThanGenericArrayComparer(new int[2]
            {
              column.Ordinal,
              0
            }));
          }
          dataTable.Rows.Clear();
          // Descending order is the ascending-sorted list reversed, so for [a, b, c] the result is
          // [c, b, a].
          if (e.SortDirection != ListSortDirection.Ascending)
            objArrayList.Reverse();
          foreach (object[] objArray in objArrayList)
            dataTable.ImportRow((DataRow) objArray[objArray.Length - 1]);
          e.Applied = true;
          if (dataSource1 != null)
          {
            dataSource1.RaiseListChangedEvents = true;
            dataSource1.Filter = filter;
            // Clearing this tells the catch block that the filter and events are already restored.
            suspendedSource = (BindingSource) null;
          }
          this.Refresh();
          this.OnNORRITIXSortingCompleted(new EventArgs());
        }
      }
      catch (Exception ex)
      {
        // Failures are logged, not rethrown; apart from the BindingSource restore below, the table
        // is left in whatever state the failure reached.
        Debug.WriteLine(ex.Message);
        if (suspendedSource != null)
        {
          suspendedSource.RaiseListChangedEvents = true;
          suspendedSource.Filter = filter;
        }
      }
    }

    /// <summary>
    /// Passing columnIndex -1 with bUnhide true shows every column. Passing -1 with bUnhide false
    /// does nothing. A handler of NORRITIXHideColumnEvent can set Applied to replace this default.
    /// </summary>
    public virtual void NORRITIXHideColumn(int columnIndex, bool bUnhide)
    {
      try
      {
        DataGridViewNORRITIXHideColumnEventArgs e = new DataGridViewNORRITIXHideColumnEventArgs(this, columnIndex, bUnhide);
        this.OnNORRITIXHideColumn(e);
        if (e.Applied)
          return;
        if (columnIndex == -1)
        {
          if (bUnhide)
          {
            IEnumerator enumerator = ((IEnumerable) this.Columns).GetEnumerator();
            try
            {
              while (enumerator.MoveNext())
              {
                DataGridViewColumn current = (DataGridViewColumn) enumerator.Current;
                if (!current.Visible)
                  current.Visible = true;
              }
            }
            finally
            {
              if (enumerator is IDisposable)
                (enumerator as IDisposable).Dispose();
            }
          }
        }
        else if (columnIndex > -1 && columnIndex < this.ColumnCount)
        {
          DataGridViewColumn column = this.Columns[columnIndex];
          if (column.Visible && !bUnhide)
            column.Visible = false;
          else if (!column.Visible && bUnhide)
            column.Visible = true;
        }
        e.Applied = true;
        // Every visible column is invalidated, so the grid redraws after the change.
        IEnumerator columnEnumerator = ((IEnumerable) this.Columns).GetEnumerator();
        try
        {
          while (columnEnumerator.MoveNext())
          {
            DataGridViewColumn current = (DataGridViewColumn) columnEnumerator.Current;
            if (current.Visible)
              this.InvalidateColumn(current.Index);
          }
        }
        finally
        {
          if (columnEnumerator is IDisposable)
            (columnEnumerator as IDisposable).Dispose();
        }
      }
      catch (Exception ex)
      {
        Debug.WriteLine(ex.Message);
      }
    }

    /// <summary>
    /// Clears filters through the header cells' static ClearAllFilters; ClearAllFilters below calls
    /// the same method.
    /// </summary>
    public virtual void NORRITIXClearAllFilters()
    {
      DataGridViewAutoFilterColumnHeaderCell.ClearAllFilters(this);
    }

    /// <summary>
    /// Rebuilds every column's value list from the rows now in the grid, marking each distinct
    /// value checked. Rows held in m_hidden are not scanned. Existing filters are first cleared
    /// through the header cells; missing ones are created.
    /// </summary>
    public virtual void RebuildAllFilters()
    {
      if (this.m_aryFilters == null)
        this.InitializeFilters();
      else
        this.NORRITIXClearAllFilters();
      IEnumerator rowEnumerator = ((IEnumerable) this.Rows).GetEnumerator();
      try
      {
        while (rowEnumerator.MoveNext())
        {
          DataGridViewRow row = (DataGridViewRow) rowEnumerator.Current;
          IEnumerator columnEnumerator = ((IEnumerable) this.Columns).GetEnumerator();
          try
          {
            while (columnEnumerator.MoveNext())
            {
              int index = ((DataGridViewColumn) columnEnumerator.Current).Index;
              GridViewFilterItem maryFilter = this.m_aryFilters[index];
              object obj = row.Cells[index].Value;
              if (obj != null)
              {
                // Keyed by ToString, so the values 1 and "1" share the key "1", and the object
                // seen later is the one kept in itemObject.
                maryFilter.checkedStatus[obj.ToString()] = true;
                maryFilter.itemObject[obj.ToString()] = obj;
              }
              else
              {
                maryFilter.checkedStatus[""] = true;
                maryFilter.itemObject[""] = obj;
              }
            }
          }
          finally
          {
            if (columnEnumerator is IDisposable)
              (columnEnumerator as IDisposable).Dispose();
          }
        }
      }
      finally
      {
        if (rowEnumerator is IDisposable)
          (rowEnumerator as IDisposable).Dispose();
      }
    }

    /// <summary>
    /// Replaces the set of columns that OnMouseDown opens on a single click; an empty array clears
    /// it, after which every editable non-text-box column qualifies. Because the list is cleared
    /// before checking, an ArgumentException part-way keeps only the columns accepted before the
    /// bad one.
    /// </summary>
    public void SingleClickColumns(DataGridViewColumn[] columns)
    {
      this.singleClickColumns.Clear();
      for (int index = 0; index < columns.Length; ++index)
      {
        DataGridViewColumn column = columns[index];
        if (this.Columns.IndexOf(column) == -1)
          throw new ArgumentException(string.Format("Instance of column ({0}) is not in this grid ", column.Name));
        this.singleClickColumns.Add(column);
      }
    }

    /// <summary>
    /// Index-based form of SingleClickColumns; an index outside 0 to Columns.Count - 1 throws after
    /// the earlier indices were already added.
    /// </summary>
    public void DefineSingleClickColumns(int[] columnIndex)
    {
      this.singleClickColumns.Clear();
      for (int index = 0; index < columnIndex.Length; ++index)
      {
        int columnNumber = columnIndex[index];
        if (columnNumber < 0 || columnNumber >= this.Columns.Count)
          throw new ArgumentException(string.Format("column index({0}) is out of range.", columnNumber));
        this.singleClickColumns.Add(this.Columns[columnNumber]);
      }
    }

    /// <summary>
    /// Runs only for unbound grids with filtering enabled and filters initialised. It flags the
    /// active filters, filters rows by one of two paths, repaints, and re-applies the sort of the
    /// first header cell that has one. Last, it raises the completed event.
    /// </summary>
    public virtual void ApplyFilter()
    {
      if (!this.FilteringEnabled || !this.IsNonDataBoundMode || this.m_aryFilters == null)
        return;
      this.PreApplyFilter();
      if (NativeMethods.IsWindow(this.m_hParent))
        NativeMethods.SendMessage(this.m_hParent, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
      foreach (GridViewFilterItem maryFilter in this.m_aryFilters)
      {
        // A filter counts as active only when at least one of its values is unchecked: {A:true,
        // B:false} sets the hint, {A:true, B:true} does not. MatchedCriteria and ApplyFilterMethod
        // skip inactive filters.
        maryFilter.m_bFilterHint = false;
        SortedDictionary<string, bool>.KeyCollection keys = maryFilter.checkedStatus.Keys;
        if (keys.Count > 0)
        {
          string[] array = new string[keys.Count];
          keys.CopyTo(array, 0);
          int index = 0;
          if (0 < array.Length)
          {
            do
            {
              if (maryFilter.checkedStatus.ContainsKey(array[index]) && !maryFilter.checkedStatus[array[index]])
              {
                maryFilter.m_bFilterHint = true;
                break;
              }
              ++index;
            }
            while (index < array.Length);
          }
        }
      }
      if (this.m_bSlowFilter)
      {
        // The current cell is cleared first, because DataGridView will not hide the row that holds
        // the current cell.
        this.CurrentCell = (DataGridViewCell) null;
        int index = 0;
        if (0 < this.Rows.Count)
        {
          do
          {
            // The new-row placeholder always stays visible, and failing rows are deselected before
            // being hidden so that no hidden row stays selected.
            if (this.Rows[index].IsNewRow || this.MatchedCriteria(this.Rows[index]))
            {
              this.Rows[index].Visible = true;
            }
            else
            {
              this.Rows[index].Selected = false;
              this.Rows[index].Visible = false;
            }
            ++index;
          }
          while (index < this.Rows.Count);
        }
      }
      else
      {
        // SetParentWindowState gets state 0 before the rows are removed and 1 afterwards; both
        // calls need a live parent handle.
        if (NativeMethods.IsWindow(this.m_hParent))
          this.SetParentWindowState(this.GetParentWindowHandle(this.m_hParent), 0);
        this.SuspendLayout();
        this.ApplyFilterMethod();
        this.ResumeLayout();
        if (NativeMethods.IsWindow(this.m_hParent))
          this.SetParentWindowState(this.GetParentWindowHandle(this.m_hParent), 1);
      }
      // Parent redraw resumes here for both paths, after the rows have changed.
      if (NativeMethods.IsWindow(this.m_hParent))
        NativeMethods.SendMessage(this.m_hParent, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
      this.Refresh();
      // Finds the first column whose auto-filter header cell has a SortDirection other than -1 and
      // sorts by it: 0 sorts ascending, any other value descending. Rows restored from m_hidden
      // were appended at the end, so this re-sort puts them back in order.
      DataGridViewAutoFilterColumnHeaderCell columnHeaderCell = (DataGridViewAutoFilterColumnHeaderCell) null;
      int column = 0;
      if (0 < this.ColumnCount)
      {
        do
        {
          DataGridViewAutoFilterColumnHeaderCell filterColumnHeaderCell = this.Columns[column].HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
          if (filterColumnHeaderCell != null && filterColumnHeaderCell.SortDirection != -1)
          {
            columnHeaderCell = filterColumnHeaderCell;
            break;
          }
          ++column;
        }
        while (column < this.ColumnCount);
      }
      if (columnHeaderCell != null)
      {
        ListSortDirection direction = columnHeaderCell.SortDirection != 0 ? ListSortDirection.Descending : ListSortDirection.Ascending;
        this.Sort(columnHeaderCell.OwningColumn, direction);
      }
      this.PostApplyFilter();
      this.OnNORRITIXFilteringCompleted(new EventArgs());
    }

    /// <summary>
    /// Starts filtering over. Old filter items are cleared, and the m_hidden list is replaced, so
    /// its rows are dropped rather than put back into the grid. A fresh item is then made for each
    /// column.
    /// </summary>
    public void InitializeFilters()
    {
      if (this.m_aryFilters != null)
      {
        int index = 0;
        if (0 < this.m_aryFilters.Length)
        {
          do
          {
            this.m_aryFilters[index].Clear();
            ++index;
          }
          while (index < this.m_aryFilters.Length);
        }
      }
      List<DataGridViewRow> hidden = this.m_hidden;
      if (hidden != null)
        hidden.Clear();
      this.m_hidden = new List<DataGridViewRow>();
      this.m_alwaysHiddenCols = new List<int>();
      this.m_aryFilters = new GridViewFilterItem[this.Columns.Count];
      int column = 0;
      if (0 >= this.Columns.Count)
        return;
      do
      {
        this.m_aryFilters[column] = new GridViewFilterItem();
        this.m_aryFilters[column].ColumnIndex = this.Columns[column].Index;
        // Programmatic mode stops DataGridView from sorting by itself on a header click, leaving
        // sorting to calls such as ApplyFilter's Sort.
        this.Columns[column].SortMode = DataGridViewColumnSortMode.Programmatic;
        if (!this.Columns[column].Visible)
          this.m_alwaysHiddenCols.Add(this.Columns[column].Index);
        // One image column is enough to switch ApplyFilter to the visibility path; this method
        // never sets the flag back to false.
        if (this.Columns[column] is ExDataGridViewImageColumn)
          this.m_bSlowFilter = true;
        // Check-box columns set m_bBooleanItem on their filter item; all other columns clear it.
        if (this.Columns[column] is DataGridViewCheckBoxColumn)
          this.m_aryFilters[column].m_bBooleanItem = true;
        else
          this.m_aryFilters[column].m_bBooleanItem = false;
        ++column;
      }
      while (column < this.Columns.Count);
    }

    /// <summary>
    /// Empties every filter item, all grid rows and the rows held back by filtering. The filter
    /// array and its size stay, so filtering can continue without a new InitializeFilters call.
    /// </summary>
    public virtual void ClearEverything()
    {
      GridViewFilterItem[] maryFilters = this.m_aryFilters;
      if (maryFilters != null)
      {
        int index = 0;
        if (0 < maryFilters.Length)
        {
          do
          {
            maryFilters[index].Clear();
            ++index;
            maryFilters = this.m_aryFilters;
          }
          while (index < maryFilters.Length);
        }
      }
      this.Rows.Clear();
      List<DataGridViewRow> hidden = this.m_hidden;
      if (hidden == null)
        return;
      hidden.Clear();
    }

    /// <summary>
    /// Returns the array's own item, so changing it changes filtering. It returns null for bound
    /// grids, a bad index or uninitialised filters.
    /// </summary>
    public GridViewFilterItem GetColumnFilterItem(int colNo)
    {
      if (!this.IsNonDataBoundMode)
        return (GridViewFilterItem) null;
      if (colNo > -1 && colNo < this.ColumnCount)
      {
        GridViewFilterItem[] maryFilters = this.m_aryFilters;
        if (maryFilters != null)
          return maryFilters[colNo];
      }
      return (GridViewFilterItem) null;
    }

    /// <summary>
    /// Builds a new item listing column colNo's choices. Values in rows now in the grid are
    /// checked, and values found only in m_hidden rows that pass every other active column filter
    /// are added unchecked. Example: the grid shows A and B, while m_hidden holds C (excluded by
    /// this column) and D (excluded by another column). The result is A true, B true and C false,
    /// with D left out.
    /// </summary>
    public GridViewFilterItem GetColumnCurrentListedFilterItem(int colNo)
    {
      if (colNo < 0 || colNo >= this.ColumnCount)
        return (GridViewFilterItem) null;
      GridViewFilterItem columnCurrentListedFilterItem = new GridViewFilterItem();
      columnCurrentListedFilterItem.ColumnIndex = colNo;
      IEnumerator enumerator = ((IEnumerable) this.Rows).GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          object key = ((DataGridViewRow) enumerator.Current).Cells[colNo].Value;
          if (key != null)
          {
            if (!columnCurrentListedFilterItem.checkedStatus.ContainsKey(key.ToString()))
            {
              columnCurrentListedFilterItem.checkedStatus[key.ToString()] = true;
              columnCurrentListedFilterItem.itemObject[key.ToString()] = key;
            }
          }
          else if (!columnCurrentListedFilterItem.checkedStatus.ContainsKey(""))
          {
            columnCurrentListedFilterItem.checkedStatus[""] = true;
            columnCurrentListedFilterItem.itemObject[""] = key;
          }
        }
      }
      finally
      {
        if (enumerator is IDisposable)
          (enumerator as IDisposable).Dispose();
      }
      // Works on a copy, so m_hidden itself is left untouched.
      List<DataGridViewRow> dataGridViewRowList = this.m_hidden == null ? new List<DataGridViewRow>() : new List<DataGridViewRow>((IEnumerable<DataGridViewRow>) this.m_hidden);
      if (this.m_aryFilters != null)
      {
        int filterIndex = 0;
        if (0 < this.m_aryFilters.Length)
        {
          do
          {
            GridViewFilterItem maryFilter = this.m_aryFilters[filterIndex];
            if (maryFilter.m_bFilterHint)
            {
              int columnIndex = maryFilter.ColumnIndex;
              // This column's own filter is skipped, so the values it excludes still appear as
              // unchecked choices.
              if (columnIndex != colNo)
              {
                DataGridViewAutoFilterColumnHeaderCell columnHeaderCell = this.Columns[columnIndex].HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
                if (columnHeaderCell != null && columnHeaderCell.FilteringEnabled)
                {
                  // Runs backwards so that removing a row does not shift the entries not yet
                  // visited.
                  for (int rowIndex = dataGridViewRowList.Count - 1; rowIndex >= 0; rowIndex += -1)
                  {
                    DataGridViewRow dataGridViewRow = dataGridViewRowList[rowIndex];
                    object obj = dataGridViewRow.Cells[columnIndex].Value;
                    string key = obj == null ? "" : obj.ToString();
                    if (!maryFilter.checkedStatus.ContainsKey(key) || !maryFilter.checkedStatus[key])
                      dataGridViewRowList.Remove(dataGridViewRow);
                  }
                }
              }
            }
            ++filterIndex;
          }
          while (filterIndex < this.m_aryFilters.Length);
        }
      }
      int hiddenIndex = 0;
      if (0 < dataGridViewRowList.Count)
      {
        do
        {
          object key = dataGridViewRowList[hiddenIndex].Cells[colNo].Value;
          if (key != null)
          {
            // A value already seen in a shown row keeps its true mark.
            if (!columnCurrentListedFilterItem.checkedStatus.ContainsKey(key.ToString()))
            {
              columnCurrentListedFilterItem.checkedStatus[key.ToString()] = false;
              columnCurrentListedFilterItem.itemObject[key.ToString()] = key;
            }
          }
          else if (!columnCurrentListedFilterItem.checkedStatus.ContainsKey(""))
          {
            columnCurrentListedFilterItem.checkedStatus[""] = false;
            columnCurrentListedFilterItem.itemObject[""] = key;
          }
          ++hiddenIndex;
        }
        while (hiddenIndex < dataGridViewRowList.Count);
      }
      dataGridViewRowList.Clear();
      return columnCurrentListedFilterItem;
    }

    public void RaiseNORRITIXFilteringCompletedEvent()
    {
      this.OnNORRITIXFilteringCompleted(new EventArgs());
    }

    /// <summary>
    /// Calls OnCellClick directly with the given indices; this method does no hit test and no range
    /// check.
    /// </summary>
    public void RaiseCellClickEvent(int columnIndex, int rowIndex)
    {
      DataGridViewCellEventArgs e = new DataGridViewCellEventArgs(columnIndex, rowIndex);
      this.OnCellClick(e);
    }

    public void DisableAllFilters()
    {
      DataGridViewAutoFilterColumnHeaderCell.DisableHeaderFilters(this);
    }

    public void RestoreAllFilters()
    {
      DataGridViewAutoFilterColumnHeaderCell.RestoreHeaderFilters(this);
    }

    public void ClearAllFilters()
    {
      DataGridViewAutoFilterColumnHeaderCell.ClearAllFilters(this);
    }

    /// <summary>
    /// Indices outside the columns, and columns without an auto-filter header cell, are ignored;
    /// RestoreFilter and ClearFilter follow the same rule.
    /// </summary>
    public void DisableFilter(int columnIndex)
    {
      if (columnIndex <= -1 || columnIndex >= this.ColumnCount)
        return;
      DataGridViewAutoFilterColumnHeaderCell columnHeaderCell = this.Columns[columnIndex].HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
      if (columnHeaderCell == null)
        return;
      columnHeaderCell.DisableFilter();
    }

    public void RestoreFilter(int columnIndex)
    {
      if (columnIndex <= -1 || columnIndex >= this.ColumnCount)
        return;
      DataGridViewAutoFilterColumnHeaderCell columnHeaderCell = this.Columns[columnIndex].HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
      if (columnHeaderCell == null)
        return;
      columnHeaderCell.RestoreFilter();
    }

    public void ClearFilter(int columnIndex)
    {
      if (columnIndex <= -1 || columnIndex >= this.ColumnCount)
        return;
      DataGridViewAutoFilterColumnHeaderCell columnHeaderCell = this.Columns[columnIndex].HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
      if (columnHeaderCell == null)
        return;
      columnHeaderCell.RemoveFilter();
    }

    /// <summary>
    /// Resets the sort mark of each auto-filter header cell to -1, the value ApplyFilter treats as
    /// unsorted; the rows are not reordered.
    /// </summary>
    public void ClearAllSortings()
    {
      int column = 0;
      if (0 >= this.ColumnCount)
        return;
      do
      {
        DataGridViewAutoFilterColumnHeaderCell filterColumnHeaderCell = this.Columns[column].HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
        if (filterColumnHeaderCell != null && filterColumnHeaderCell.SortDirection != -1)
          filterColumnHeaderCell.SortDirection = -1;
        ++column;
      }
      while (column < this.ColumnCount);
    }

    /// <summary>
    /// Invalidates the drop-down button bounds of every filtering header cell, then invalidates the
    /// header cell of each column so the headers repaint.
    /// </summary>
    public void RefreshColumnHeader()
    {
      int index = 0;
      if (0 >= this.ColumnCount)
        return;
      do
      {
        DataGridViewAutoFilterColumnHeaderCell filterColumnHeaderCell = this.Columns[index].HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
        if (filterColumnHeaderCell != null && filterColumnHeaderCell.FilteringEnabled)
          filterColumnHeaderCell.InvalidateDropDownButtonBounds();
        this.InvalidateCell(index, -1);
        ++index;
      }
      while (index < this.ColumnCount);
    }

    /// <summary>
    /// A zero factor in either direction does nothing. Widths are rounded with Math.Round, to even
    /// on a tie, while heights and the row-header width are truncated. With factor 1.25, a width of
    /// 90 becomes 112 (112.5 rounds to even), a row height of 22 becomes 27 and a header height of
    /// 40 becomes 50. Only RowTemplate changes, so existing rows keep their height.
    /// </summary>
    public void ScaleColumnsRows(SizeF factor)
    {
      if ((double) factor.Width == 0.0 || (double) factor.Height == 0.0)
        return;
      int index = 0;
      if (0 < this.Columns.Count)
      {
        do
        {
          double width = (double) this.Columns[index].Width;
          this.Columns[index].Width = (int) Math.Round((double) factor.Width * width);
          ++index;
        }
        while (index < this.Columns.Count);
      }
      double rowHeight = (double) this.RowTemplate.Height;
      this.RowTemplate.Height = (int) ((double) factor.Height * rowHeight);
      double headerHeight = (double) this.ColumnHeadersHeight;
      this.ColumnHeadersHeight = (int) ((double) factor.Height * headerHeight);
      double rowHeaderWidth = (double) this.RowHeadersWidth;
      this.RowHeadersWidth = (int) ((double) factor.Width * rowHeaderWidth);
    }

    /// <summary>
    /// ApplyFilter sends redraw messages to this handle; passing IntPtr.Zero stops that.
    /// </summary>
    public void SetGridParent(IntPtr hWnd)
    {
      this.m_hParent = hWnd;
    }

    public bool IsLordelinDataTbl()
    {
      return this.m_IsLordelinDataTbl;
    }

    public void IsLordelinDataTbl(bool Yes)
    {
      this.m_IsLordelinDataTbl = Yes;
    }

    /// <summary>
    /// Number of rows the fast filter path has removed from the grid, or 0 before filtering is set
    /// up.
    /// </summary>
    [Browsable(false)]
    internal int HiddenRowCount
    {
      get
      {
        List<DataGridViewRow> hidden = this.m_hidden;
        if (hidden != null)
          return hidden.Count;
        return 0;
      }
    }

    /// <summary>
    /// Unbound means no DataSource and no virtual mode. Only then do m_aryFilters filtering and the
    /// bookkeeping in OnCellValueChanged apply.
    /// </summary>
    [Browsable(false)]
    internal bool IsNonDataBoundMode
    {
      get
      {
        return this.DataSource == null && !this.VirtualMode;
      }
    }

    /// <summary>
    /// True when the grid is bound through a BindingSource whose list reports SupportsFiltering;
    /// the FilteringEnabled setter then filters with an expression.
    /// </summary>
    [Browsable(false)]
    internal bool UseFilteringBindingSource
    {
      get
      {
        BindingSource dataSource = this.DataSource as BindingSource;
        if (dataSource != null && dataSource.DataSource != null && dataSource.SupportsFiltering)
          return true;
        else
          return false;
      }
    }

    [Description("The verify color for dirty cell/row")]
    [Browsable(true)]
    [Category("LordelinGridProps")]
    public Color VerifyColor
    {
      get
      {
        return this.m_verifyColor;
      }
      set
      {
        this.m_verifyColor = value;
      }
    }

    [Description("Whether display row no in row header")]
    [DefaultValue(true)]
    [Browsable(true)]
    [Category("LordelinGridProps")]
    public bool ShowRowNo
    {
      get
      {
        return this.m_ShowRowNo;
      }
      // Refresh repaints at once, so row numbers appear or disappear immediately.
      set
      {
        this.m_ShowRowNo = value;
        this.Refresh();
      }
    }

    [Description("The column index that would show double-line on column right side. Default -1 means no column show double-line")]
    [DefaultValue(-1)]
    [Browsable(true)]
    [Category("LordelinGridProps")]
    public int DoubleLineColumn
    {
      get
      {
        return this.m_DoubleLineColumn;
      }
      set
      {
        this.m_DoubleLineColumn = value;
      }
    }

    /// <summary>
    /// Unpacks a uint with red in the lowest byte, green in the next and blue in the third, always
    /// fully opaque, and ignores the top byte. For example, 0x00FF8040 gives R 0x40, G 0x80, B
    /// 0xFF. OnVerifyColorChanged then receives the raw value.
    /// </summary>
    [Browsable(false)]
    public uint _VerifyColor
    {
      set
      {
        Color color = Color.FromArgb((int) byte.MaxValue, (int) (byte) value, (int) (byte) ((uint) (ushort) value >> 8), (int) (byte) (value >> 16));
        this.m_verifyColor = color;
        this.OnVerifyColorChanged(value);
      }
    }

    [Browsable(true)]
    [Category("LordelinGridProps")]
    [Description("The color for read-only DataGridView, DataGridvew row and cell")]
    public Color ReadOnlyColor
    {
      get
      {
        return this.m_readOnlyColor;
      }
      set
      {
        this.m_readOnlyColor = value;
      }
    }

    /// <summary>
    /// Uses the same byte order as _VerifyColor, but raises no change notification.
    /// </summary>
    [Browsable(false)]
    public uint _ReadOnlyColor
    {
      set
      {
        Color color = Color.FromArgb((int) byte.MaxValue, (int) (byte) value, (int) (byte) ((uint) (ushort) value >> 8), (int) (byte) (value >> 16));
        this.m_readOnlyColor = color;
      }
    }

    [Description("Whether display read-only background color for read-only DataGridView, DataGridvew row and cell")]
    [Category("LordelinGridProps")]
    [DefaultValue(true)]
    [Browsable(true)]
    public bool ShowReadOnlyColor
    {
      get
      {
        return this.m_ShowReadOnlyColor;
      }
      set
      {
        this.m_ShowReadOnlyColor = value;
        this.Refresh();
      }
    }

    /// <summary>
    /// Column widths in column order joined by "|", such as "100|80|120". The setter applies a
    /// string only when it has exactly one part per column. A part that Convert.ToInt32 rejects is
    /// logged, and that column keeps its width.
    /// </summary>
    [Description("The default width fot columns")]
    [Category("LordelinGridProps")]
    [Browsable(true)]
    [DefaultValue("")]
    public string ColumnsLayout
    {
      get
      {
        List<string> widths = new List<string>();
        foreach (DataGridViewColumn column in this.Columns)
          widths.Add(column.Width.ToString());
        return string.Join("|", widths.ToArray());
      }
      set
      {
        if (string.IsNullOrEmpty(value))
          return;
        ArrayList arrayList = new ArrayList();
        string[] strArray = value.Split('|');
        int part = 0;
        if (0 < strArray.Length)
        {
          do
          {
            string str = strArray[part];
            arrayList.Add(str);
            ++part;
          }
          while (part < strArray.Length);
        }
        if (arrayList.Count != this.ColumnCount)
          return;
        int column = 0;
        IEnumerator enumerator = ((IEnumerable) this.Columns).GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            DataGridViewColumn current = (DataGridViewColumn) enumerator.Current;
            try
            {
              current.Width = Convert.ToInt32(arrayList[column]);
            }
            catch (Exception ex)
            {
              Debug.WriteLine(ex.Message);
            }
            ++column;
          }
        }
        finally
        {
          if (enumerator is IDisposable)
            (enumerator as IDisposable).Dispose();
        }
      }
    }

    [Description("Set to true to enable DataGridView filtering/sorting capacity and each column has it-own FilteringEnabled property to enable/disable column's \t\t\t\t\t filtering/sorting capacity.\nSet to false to disable DataGridView filtering/sorting capacity and ignore column's FilteringEnabled property.")]
    [DefaultValue(true)]
    [Browsable(true)]
    [Category("LordelinGridProps")]
    public bool FilteringEnabled
    {
      get
      {
        // Bound grids without a filtering BindingSource always report false, whatever value was
        // stored.
        if (!this.IsNonDataBoundMode && !this.UseFilteringBindingSource)
          return false;
        else
          return this.filteringEnabledValue;
      }
      set
      {
        this.filteringEnabledValue = value;
        // Inside a process named devenv the value is only stored, with a warning when it cannot
        // take effect; no filtering runs there.
        if (Process.GetCurrentProcess().ProcessName == "devenv")
        {
          if (value && !this.IsNonDataBoundMode && !this.UseFilteringBindingSource)
            MessageBox.Show("Filtering support is for Non DataBound mode or DataBound mode using BindingSource.");
        }
        else
        {
          if (this.UseFilteringBindingSource)
          {
            BindingSource dataSource = this.DataSource as BindingSource;
            if (dataSource != null && dataSource.DataSource != null && dataSource.SupportsFiltering)
            {
              // When disabling, this empty string stays, which removes the BindingSource's filter.
              string currentColumnFilter = string.Empty;
              if (value)
              {
                int index = 0;
                if (0 < this.ColumnCount)
                {
                  do
                  {
                    DataGridViewAutoFilterColumnHeaderCell columnHeaderCell = this.Columns[index].HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
                    if (columnHeaderCell != null)
                    {
                      // Each column with a non-empty filter is appended, joined by " AND " to what
                      // was built before; the text built so far first passes through that cell's
                      // FilterWithoutCurrentColumn.
                      string columnFilter = columnHeaderCell.GetCurrentColumnFilter();
                      if (!string.IsNullOrEmpty(columnFilter))
                      {
                        currentColumnFilter = columnHeaderCell.FilterWithoutCurrentColumn(currentColumnFilter);
                        if (!string.IsNullOrEmpty(currentColumnFilter))
                          currentColumnFilter += " AND ";
                        currentColumnFilter += columnFilter;
                      }
                    }
                    ++index;
                  }
                  while (index < this.ColumnCount);
                }
              }
              try
              {
                // List-change events are off while the filter is set; ResetBindings(false) then
                // makes bound controls reread the list once.
                dataSource.RaiseListChangedEvents = false;
                dataSource.Filter = currentColumnFilter;
                dataSource.RaiseListChangedEvents = true;
                dataSource.ResetBindings(false);
              }
              catch (InvalidExpressionException ex)
              {
                InvalidExpressionException e = ex;
                Debug.Assert(false, string.Format("Invalid expression: {0}\nError Message: {1}", currentColumnFilter, e.Message));
              }
              finally
              {
                dataSource.RaiseListChangedEvents = true;
              }
              this.Refresh();
              this.OnNORRITIXFilteringCompleted(new EventArgs());
            }
          }
          else
            this.ApplyFilter();
          this.Refresh();
        }
      }
    }

    [DefaultValue(true)]
    [Browsable(true)]
    [Category("LordelinGridProps")]
    [Description("Set to true to show DataGridView right click menu.\t\t\t\t\t \nSet to false to hide DataGridView right click menu.")]
    public bool ShowRightClickMenu
    {
      get
      {
        return this.ShowRightClickMenuValue;
      }
      set
      {
        this.ShowRightClickMenuValue = value;
      }
    }

    [Description("Set to true to enable DataGridView automatic sorting capacity and each column has it-own AutomaticSortingEnabled property to enable/disable column's \t\t\t\t\t automatic sorting capacity.\nSet to false to disable DataGridView automatic sorting capacity and ignore column's AutomaticSortingEnabled property.")]
    [DefaultValue(true)]
    [Browsable(true)]
    [Category("LordelinGridProps")]
    public bool AutomaticSortingEnabled
    {
      get
      {
        return this.automaticSortingEnabledValue;
      }
      set
      {
        this.automaticSortingEnabledValue = value;
      }
    }

    /// <summary>
    /// A public delegate field, not an event: assigning replaces any earlier handler, and null lets
    /// key presses pass through unchanged.
    /// </summary>
    public GridKeyPressEventHandler EditKeyPress;

    /// <summary>
    /// Also a plain field. When it is set, OnLeave hands dirty text-box edits to it through
    /// OnEditingControlLostFocusByExternal.
    /// </summary>
    public GridLeaveCellValidatingHandler GridLeaveCellValidating;

    /// <summary>
    /// Columns opened for editing on one click; when the list is empty, every editable non-text-box
    /// column is.
    /// </summary>
    private List<DataGridViewColumn> singleClickColumns;

    public delegate void NORRITIXSortColumnEventHandler(object sender, DataGridViewNORRITIXSortColumnEventArgs e);

    public delegate void NORRITIXHideColumnEventHandler(object sender, DataGridViewNORRITIXHideColumnEventArgs e);

    public delegate void NORRITIXFilteringCompletedEventHandler(object sender, EventArgs e);

    public delegate void NORRITIXSortingCompletedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// The typed character passes through the handler, which may replace it through Ascii. A
    /// character above 32767 is passed as a negative short.
    /// </summary>
    internal virtual char OnEditKeyPress(char ch)
    {
      if (this.EditKeyPress == null)
        return ch;
      GridKeyPressArgs e = new GridKeyPressArgs(unchecked((short) ch));
      this.EditKeyPress(this, e);
      return unchecked((char) e.Ascii);
    }

    /// <summary>
    /// Lets GridLeaveCellValidating decide an edit that focus left: Cancel true discards it with
    /// CancelEdit, otherwise EndEdit commits it. Without a handler the method returns and the edit
    /// stays open.
    /// </summary>
    internal virtual void OnEditingControlLostFocusByExternal(
      ExDataGridViewCellValidatingEventArgs e)
    {
      Debug.Print("Editing Cell[{0}, {1}] lost focus by external", new object[2]
      {
        e.RowIndex,
        e.ColumnIndex
      });
      if (this.GridLeaveCellValidating == null)
        return;
      this.GridLeaveCellValidating(this, e);
      if (e.Cancel)
        this.CancelEdit();
      else
        this.EndEdit();
    }

    private void ReleaseResources()
    {
    }

    private void InitializeComponent()
    {
    }

    /// <summary>
    /// ReleaseResources runs only on explicit disposal, and base.Dispose(true) sits in finally, so
    /// the grid is disposed even if releasing throws.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          this.ReleaseResources();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }

    protected override void OnCellClick(DataGridViewCellEventArgs e)
    {
      base.OnCellClick(e);
    }

    /// <summary>
    /// Keeps unbound filter lists current: a new value in a visible, filter-enabled column is added
    /// as checked, and filters are created on the first such change. Re-checking also applies to a
    /// value the user had unchecked: setting a cell to B turns B back on. Changes in hidden columns
    /// are not recorded.
    /// </summary>
    protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
    {
      if (this.IsNonDataBoundMode && e.ColumnIndex >= 0 && e.RowIndex >= 0 && this.Columns[e.ColumnIndex].Visible)
      {
        DataGridViewAutoFilterColumnHeaderCell columnHeaderCell = this.Columns[e.ColumnIndex].HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
        if (columnHeaderCell != null && columnHeaderCell.FilteringEnabled)
        {
          if (this.m_aryFilters == null)
            this.InitializeFilters();
          if (this.m_aryFilters != null)
          {
            GridViewFilterItem maryFilter = this.m_aryFilters[e.ColumnIndex];
            object obj = this.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (obj != null)
            {
              string key = obj.ToString();
              maryFilter.itemObject[key] = obj;
              maryFilter.checkedStatus[key] = true;
            }
            else
            {
              maryFilter.checkedStatus[""] = true;
              maryFilter.itemObject[""] = obj;
            }
          }
        }
      }
      base.OnCellValueChanged(e);
    }

    /// <summary>
    /// Draws the 1-based row number centred in the row header on top of the default painting, so
    /// row index 0 shows "1". Nothing is drawn when row headers are hidden or ShowRowNo is false.
    /// </summary>
    protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
    {
      if (this.RowHeadersVisible && this.m_ShowRowNo)
      {
        string rowNo = (e.RowIndex + 1).ToString();
        RectangleF layoutRectangle = (RectangleF) e.RowBounds;
        layoutRectangle.Width = Convert.ToSingle(this.RowHeadersWidth);
        Brush brush = SystemBrushes.ControlText;
        StringFormat format = StringFormat.GenericDefault;
        format.FormatFlags |= StringFormatFlags.NoWrap;
        format.Alignment = StringAlignment.Center;
        format.LineAlignment = StringAlignment.Center;
        e.Graphics.DrawString(rowNo, this.Font, brush, layoutRectangle, format);
      }
      base.OnRowPostPaint(e);
    }

    protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
    {
      base.OnCellFormatting(e);
    }

    /// <summary>
    /// Gives derived classes a way to reach DataGridView's own mouse-down handling, bypassing this
    /// class's override.
    /// </summary>
    protected void BaseOnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      if (this.m_IsLordelinDataTbl)
      {
        base.OnMouseDown(e);
      }
      else
      {
        if (e.Button != MouseButtons.Left)
        {
          base.OnMouseDown(e);
        }
        else
        {
          DataGridView.HitTestInfo hitTestInfo = this.HitTest(e.X, e.Y);
          // When key 16 is held (high bit 0x8000 from GetKeyState) on a row header, the current
          // row before and after DataGridView's handling gives an ordered range; moving from row 7
          // to row 3 calls SelectRowRange(3, 7). Nothing is selected if either row is missing.
          if (hitTestInfo.Type == DataGridViewHitTestType.RowHeader && (NativeMethods.GetKeyState(16) & 0x8000) != 0)
          {
            int previousRow = -1;
            if (this.CurrentRow != null)
              previousRow = this.CurrentRow.Index;
            base.OnMouseDown(e);
            int currentRow = -1;
            if (this.CurrentRow != null)
              currentRow = this.CurrentRow.Index;
            if (previousRow >= 0 && currentRow >= 0)
            {
              int nStart = previousRow >= currentRow ? currentRow : previousRow;
              int nEnd = previousRow <= currentRow ? currentRow : previousRow;
              this.SelectRowRange(nStart, nEnd);
            }
          }
          else
          {
            // Single-click editing applies only to cells of editable columns. A column whose type
            // is exactly DataGridViewTextBoxColumn keeps default handling, because GetType
            // equality does not match subclasses.
            if (hitTestInfo.Type == DataGridViewHitTestType.Cell && !this.Columns[hitTestInfo.ColumnIndex].ReadOnly)
            {
              DataGridViewColumn column = this.Columns[hitTestInfo.ColumnIndex];
              if (column.GetType() == typeof (DataGridViewTextBoxColumn))
              {
                base.OnMouseDown(e);
                return;
              }
              // A non-empty singleClickColumns list limits single-click editing to the columns it
              // holds.
              if (this.singleClickColumns.Count >= 1 && this.singleClickColumns.IndexOf(column) == -1)
              {
                base.OnMouseDown(e);
                return;
              }
              DataGridViewCell dataGridViewCell = this[hitTestInfo.ColumnIndex, hitTestInfo.RowIndex];
              if (this.CurrentCell == null)
                this.CurrentCell = dataGridViewCell;
              // On a click in another cell, DataGridView moves the current cell first. If
              // validation keeps the current cell where it was, nothing more happens.
              if (dataGridViewCell != null && this.CurrentCell != dataGridViewCell)
              {
                base.OnMouseDown(e);
                if (this.CurrentCell != dataGridViewCell)
                  return;
              }
              // A cell already in edit mode gets the plain click, so its editing control handles
              // it.
              if (this.CurrentCell.IsInEditMode && !this.CurrentCell.ReadOnly)
              {
                base.OnMouseDown(e);
                return;
              }
              this.BeginEdit(false);
              // Text editors start with the caret at position 0, scrolled into view.
              if (this.EditingControl is TextBoxBase)
              {
                TextBoxBase editingControl = this.EditingControl as TextBoxBase;
                editingControl.SelectionStart = 0;
                editingControl.ScrollToCaret();
              }
              // The click is replayed into the new editing control, so the click that opened the
              // editor also reaches it. x is taken relative to the control: a click at grid x 250
              // in a column starting at 200, with the control's Left at 2, gives 48. y is always
              // 0, and PostMessage queues the message so it arrives after this handler returns.
              if (this.EditingControl != null)
              {
                int x = e.X - hitTestInfo.ColumnX - this.EditingControl.Left;
                int lParam = this.MakeLong(x, 0);
                IntPtr handle = this.EditingControl.Handle;
                NativeMethods.PostMessage(handle, WM_LBUTTONDOWN, IntPtr.Zero, new IntPtr(lParam));
              }
            }
            else
              base.OnMouseDown(e);
          }
        }
      }
    }

    /// <summary>
    /// Returns the on-screen rectangle of a group's band: the top half of the header less one pixel
    /// (19 pixels for a 40-pixel header). It returns Rectangle.Empty for null or fully scrolled-out
    /// groups.
    /// </summary>
    protected Rectangle GetMultiHeadersGroupDisplayRectangle(CDataGridViewMultiHeader grp)
    {
      Rectangle empty = Rectangle.Empty;
      if (grp == null)
        return empty;
      if (grp.FirstColumnIndex == grp.LastColumnIndex)
      {
        Rectangle cellDisplayRectangle = this.GetCellDisplayRectangle(grp.FirstColumnIndex, -1, true);
        empty.X = cellDisplayRectangle.Left;
        empty.Y = cellDisplayRectangle.Top;
        empty.Width = cellDisplayRectangle.Width;
        empty.Height = this.ColumnHeadersHeight / 2 - 1;
      }
      else
      {
        // The left edge comes from the first displayed column, found scanning from
        // FirstColumnIndex up to but not including LastColumnIndex. So when only the last column
        // shows, the result is empty and OnPaint draws no text.
        Rectangle firstShown = Rectangle.Empty;
        int fromLeft = grp.FirstColumnIndex;
        while (fromLeft < grp.LastColumnIndex)
        {
          Rectangle columnRect = this.GetCellDisplayRectangle(fromLeft, -1, true);
          if (!columnRect.IsEmpty)
          {
            firstShown = columnRect;
            break;
          }
          ++fromLeft;
        }
        if (firstShown.IsEmpty)
          return empty;
        Rectangle lastShown = Rectangle.Empty;
        int fromRight = grp.LastColumnIndex;
        while (fromRight >= grp.FirstColumnIndex)
        {
          Rectangle columnRect = this.GetCellDisplayRectangle(fromRight, -1, true);
          if (!columnRect.IsEmpty)
          {
            lastShown = columnRect;
            break;
          }
          --fromRight;
        }
        if (lastShown.IsEmpty)
          return empty;
        empty.X = firstShown.Left;
        empty.Y = firstShown.Top;
        // The width runs to the last displayed column's right edge plus one: a first Left of 100
        // and a last Right of 250 give 151.
        int num = 1 - firstShown.Left;
        empty.Width = lastShown.Right + num;
        empty.Height = this.ColumnHeadersHeight / 2 - 1;
      }
      return empty;
    }

    /// <summary>
    /// Hook for shift-click range selection on row headers; it is empty here, so only an override
    /// selects anything.
    /// </summary>
    protected virtual void SelectRowRange(int nStart, int nEnd)
    {
    }

    /// <summary>
    /// A row matches when, for every active filter on a filter-enabled column, its cell's ToString
    /// key is present and checked; null cells use the empty key. With a filter {Open:true,
    /// Closed:false}, a row holding Closed fails, and so does a row holding a value not in the
    /// list. Without filters every row matches.
    /// </summary>
    protected virtual bool MatchedCriteria(DataGridViewRow row)
    {
      bool matched = true;
      GridViewFilterItem[] maryFilters = this.m_aryFilters;
      if (maryFilters != null)
      {
        int index = 0;
        if (0 < maryFilters.Length)
        {
          do
          {
            GridViewFilterItem maryFilter = maryFilters[index];
            if (maryFilter.m_bFilterHint)
            {
              int columnIndex = maryFilter.ColumnIndex;
              DataGridViewAutoFilterColumnHeaderCell columnHeaderCell = this.Columns[columnIndex].HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
              if (columnHeaderCell != null && columnHeaderCell.FilteringEnabled)
              {
                object obj = row.Cells[columnIndex].Value;
                string key = obj == null ? "" : obj.ToString();
                if (!maryFilter.checkedStatus.ContainsKey(key))
                {
                  matched = false;
                  break;
                }
                else
                {
                  if (!maryFilter.checkedStatus[key])
                  {
                    matched = false;
                    break;
                  }
                }
              }
            }
            ++index;
            maryFilters = this.m_aryFilters;
          }
          while (index < maryFilters.Length);
        }
      }
      return matched;
    }

    protected virtual void PreApplyFilter()
    {
    }

    protected virtual void PostApplyFilter()
    {
    }

    /// <summary>
    /// Polled throughout ApplyFilterMethod; returning true stops the filtering early.
    /// </summary>
    protected virtual bool IsUserCanceled()
    {
      return false;
    }

    /// <summary>
    /// Fast filter path. Rows failing any active filter are taken out of Rows, m_hidden rows that
    /// pass every filter go back into Rows, and the failing rows become the new m_hidden. Example:
    /// with Rows [A, B] and m_hidden [C], and a filter that allows only A and C, B is removed and C
    /// re-added. Rows becomes [A, C] and m_hidden becomes [B].
    /// </summary>
    protected virtual void ApplyFilterMethod()
    {
      if (this.IsUserCanceled() || this.m_aryFilters == null)
        return;
      List<DataGridViewRow> dataGridViewRowList = new List<DataGridViewRow>();
      int filterIndex = 0;
      if (0 < this.m_aryFilters.Length)
      {
        do
        {
          GridViewFilterItem maryFilter1 = this.m_aryFilters[filterIndex];
          if (maryFilter1.m_bFilterHint)
          {
            int columnIndex = maryFilter1.ColumnIndex;
            DataGridViewAutoFilterColumnHeaderCell columnHeaderCell = this.Columns[columnIndex].HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
            if (columnHeaderCell != null && columnHeaderCell.FilteringEnabled)
            {
              if (this.IsUserCanceled())
                break;
              // Runs backwards so that RemoveAt does not shift rows not yet checked; the new-row
              // placeholder is never removed.
              for (int rowIndex = this.Rows.Count - 1; rowIndex >= 0; rowIndex += -1)
              {
                DataGridViewRow row = this.Rows[rowIndex];
                object obj = row.Cells[columnIndex].Value;
                string key = obj == null ? "" : obj.ToString();
                if (!row.IsNewRow && (!maryFilter1.checkedStatus.ContainsKey(key) || !maryFilter1.checkedStatus[key]))
                {
                  this.Rows.RemoveAt(rowIndex);
                  dataGridViewRowList.Add(row);
                }
                // A cancel keeps the rows already moved into dataGridViewRowList, which still
                // becomes m_hidden below.
                if (this.IsUserCanceled())
                  break;
              }
              if (this.IsUserCanceled())
                break;
              for (int rowIndex = this.m_hidden.Count - 1; rowIndex >= 0; rowIndex += -1)
              {
                DataGridViewRow hiddenRow = this.m_hidden[rowIndex];
                object obj = hiddenRow.Cells[columnIndex].Value;
                string key = obj == null ? "" : obj.ToString();
                if (!maryFilter1.checkedStatus.ContainsKey(key) || !maryFilter1.checkedStatus[key])
                {
                  this.m_hidden.RemoveAt(rowIndex);
                  dataGridViewRowList.Add(hiddenRow);
                }
                if (this.IsUserCanceled())
                  break;
              }
              if (this.IsUserCanceled())
                break;
            }
          }
          ++filterIndex;
        }
        while (filterIndex < this.m_aryFilters.Length);
      }
      int hiddenIndex = 0;
      if (0 < this.m_hidden.Count)
      {
        do
        {
          DataGridViewRow dataGridViewRow = this.m_hidden[hiddenIndex];
          // Rows.Add appends, so restored rows land at the end; ApplyFilter re-sorts afterwards
          // when a header cell holds a sort.
          this.Rows.Add(dataGridViewRow);
          ++hiddenIndex;
        }
        while (hiddenIndex < this.m_hidden.Count);
      }
      this.m_hidden.Clear();
      this.m_hidden = (List<DataGridViewRow>) null;
      this.m_hidden = new List<DataGridViewRow>((IEnumerable<DataGridViewRow>) dataGridViewRowList);
    }

    /// <summary>
    /// With a GridLeaveCellValidating handler, a dirty text-box edit goes to that handler with its
    /// formatted text, and a clean edit is cancelled. Dirty edits in other editor types stay open.
    /// Without a handler, any open edit is committed.
    /// </summary>
    protected override void OnLeave(EventArgs e)
    {
      if (this.GridLeaveCellValidating != null)
      {
        if (this.IsCurrentCellInEditMode && this.IsCurrentCellDirty)
        {
          DataGridViewTextBoxEditingControl editingControl = this.EditingControl as DataGridViewTextBoxEditingControl;
          if (editingControl != null)
          {
            ExDataGridViewCellValidatingEventArgs e1 = new ExDataGridViewCellValidatingEventArgs(this.CurrentCell.ColumnIndex, editingControl.EditingControlRowIndex, editingControl.EditingControlFormattedValue);
            this.OnEditingControlLostFocusByExternal(e1);
          }
        }
        else if (this.IsCurrentCellInEditMode)
          this.CancelEdit();
      }
      else if (this.IsCurrentCellInEditMode)
        this.EndEdit();
      base.OnLeave(e);
    }

    /// <summary>
    /// Every compare is replaced by NorritixStringCompare. The base call comes after Handled is set,
    /// so any SortCompare event handler runs last and can override the result.
    /// </summary>
    protected override void OnSortCompare(DataGridViewSortCompareEventArgs e)
    {
      e.SortResult = StringTools.NorritixStringCompare(e.CellValue1, e.CellValue2);
      e.Handled = true;
      base.OnSortCompare(e);
    }

    /// <summary>
    /// Paints every column header cell itself: grouped columns get their caption in the lower half
    /// and the group band in the upper half, other headers a centred caption. The
    /// DoubleLineColumn's cells, header included, then get two vertical lines at the right edge.
    /// Handled is set so DataGridView skips its own painting of these cells.
    /// </summary>
    protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
    {
      if (e.RowIndex == -1 && e.ColumnIndex > -1)
      {
        Pen gridPen = new Pen(new SolidBrush(this.GridColor));
        Rectangle bounds1 = e.CellBounds;
        e.PaintBackground(bounds1, true);
        if (this.m_ColumnMultiHeaderHash != null && this.m_ColumnMultiHeaderHash.ContainsKey(e.ColumnIndex))
        {
          e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
          Rectangle bounds2 = e.CellBounds;
          int halfHeight = bounds2.Height / 2;
          // The caption goes in the lower half: a 40-pixel header at Y 0 gives Y 20 and height 20.
          bounds1.Y = bounds1.Y + halfHeight;
          Rectangle halfBounds = e.CellBounds;
          bounds1.Height = halfBounds.Height / 2;
          e.PaintContent(bounds1);
          CDataGridViewMultiHeader multiHeader = this.m_ColumnMultiHeaderHash[e.ColumnIndex] as CDataGridViewMultiHeader;
          if (multiHeader != null)
          {
            bool isFirstColumn = e.ColumnIndex == multiHeader.FirstColumnIndex;
            Color color = multiHeader.BackColor;
            // An empty group BackColor falls back to the cell style's background.
            if (color.IsEmpty)
              color = e.CellStyle.BackColor;
            else
              color = multiHeader.BackColor;
            SolidBrush solidBrush = new SolidBrush(color);
            Rectangle groupBounds = e.CellBounds;
            // A MergeCell band is one pixel taller than half the header, and the column at display
            // index 0 also gets a left border line.
            if (multiHeader.MergeCell)
            {
              Rectangle cellBounds = e.CellBounds;
              groupBounds.Height = cellBounds.Height / 2 + 1;
              e.Graphics.FillRectangle(solidBrush, groupBounds);
              DataGridViewColumn column = this.Columns[e.ColumnIndex];
              if (column != null && column.DisplayIndex == 0)
                e.Graphics.DrawLine(gridPen, groupBounds.Left, groupBounds.Top, groupBounds.Left, groupBounds.Bottom);
            }
            else
            {
              Rectangle cellBounds = e.CellBounds;
              groupBounds.Height = cellBounds.Height / 2;
              e.Graphics.FillRectangle(solidBrush, groupBounds);
            }
            // Without visual styles, a grid-coloured line is drawn 3 pixels above the header's
            // bottom edge.
            if (!this.EnableHeadersVisualStyles)
            {
              Rectangle cellBounds = e.CellBounds;
              e.Graphics.DrawLine(gridPen, cellBounds.Left, cellBounds.Bottom - 3, cellBounds.Right, cellBounds.Bottom - 3);
            }
            // Separators sit one pixel left of each cell. A group's first column gets a
            // full-height line and its other columns only a lower-half line, so the band reads as
            // one block across the group; column 0 gets no separator.
            if (e.ColumnIndex != 0)
            {
              if (isFirstColumn)
              {
                Rectangle separatorBounds = e.CellBounds;
                e.Graphics.DrawLine(gridPen, separatorBounds.Left - 1, separatorBounds.Top, separatorBounds.Left - 1, separatorBounds.Bottom);
              }
              else
              {
                Rectangle separatorBounds = e.CellBounds;
                int halfCellHeight = separatorBounds.Height / 2;
                separatorBounds.Y = separatorBounds.Y + halfCellHeight;
                separatorBounds.Height = halfCellHeight;
                e.Graphics.DrawLine(gridPen, separatorBounds.Left - 1, separatorBounds.Top, separatorBounds.Left - 1, separatorBounds.Bottom);
              }
            }
          }
        }
        else
        {
          e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
          Rectangle bounds2 = e.CellBounds;
          e.PaintContent(bounds2);
          if (e.ColumnIndex != 0)
          {
            Rectangle cellBounds = e.CellBounds;
            e.Graphics.DrawLine(gridPen, cellBounds.Left - 1, cellBounds.Top, cellBounds.Left - 1, cellBounds.Bottom);
          }
        }
        e.Handled = true;
      }
      // This runs after the header branch, so the DoubleLineColumn's header is painted a second
      // time over the header drawing; the lines at Right and Right - 3 form the double border.
      if (this.m_DoubleLineColumn > -1 && e.ColumnIndex == this.m_DoubleLineColumn)
      {
        Rectangle bounds1 = e.CellBounds;
        e.PaintBackground(bounds1, true);
        Rectangle bounds2 = e.CellBounds;
        e.PaintContent(bounds2);
        Pen pen = new Pen(new SolidBrush(this.GridColor));
        Rectangle cellBounds = e.CellBounds;
        e.Graphics.DrawLine(pen, cellBounds.Right, cellBounds.Top, cellBounds.Right, cellBounds.Bottom);
        e.Graphics.DrawLine(pen, cellBounds.Right - 3, cellBounds.Top, cellBounds.Right - 3, cellBounds.Bottom);
        e.Handled = true;
      }
      // The base call still runs and raises CellPainting, where handlers find Handled already true
      // for the cells painted above.
      base.OnCellPainting(e);
    }

    /// <summary>
    /// After normal painting, writes each group's text over its band. Groups with no displayed
    /// column or an empty band rectangle are skipped, and so is text that does not fit, rather than
    /// clipping it. Text containing '\n' may wrap but every character must fit, while other text
    /// must fit on one line. MergeCell groups draw their text 10 pixels lower.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      DataGridView dataGridView = this;
      CDataGridViewMultiHeaderCollection multiHeaders = this.m_MultiHeaders;
      if (multiHeaders == null || multiHeaders.Count <= 0)
        return;
      foreach (CDataGridViewMultiHeader maMultiHeader in this.m_MultiHeaders)
      {
        bool anyDisplayed = false;
        int firstColumnIndex = maMultiHeader.FirstColumnIndex;
        int lastColumnIndex = maMultiHeader.LastColumnIndex;
        int index = firstColumnIndex;
        while (index <= lastColumnIndex)
        {
          if (dataGridView.Columns[index].Displayed)
          {
            anyDisplayed = true;
            break;
          }
          ++index;
        }
        if (anyDisplayed)
        {
          Rectangle empty = this.GetMultiHeadersGroupDisplayRectangle(maMultiHeader);
          if (!empty.IsEmpty)
          {
            bool drawMultiLine = maMultiHeader.Text.IndexOf('\n') >= 0;
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            if (!drawMultiLine)
              format.FormatFlags |= StringFormatFlags.NoWrap;
            int charactersFitted = 0;
            int linesFilled = 0;
            SizeF layoutArea = new SizeF((float) empty.Width, (float) empty.Height);
            e.Graphics.MeasureString(maMultiHeader.Text, dataGridView.ColumnHeadersDefaultCellStyle.Font, layoutArea, format, out charactersFitted, out linesFilled);
            if (drawMultiLine)
            {
              if (charactersFitted < maMultiHeader.Text.Length)
                continue;
            }
            else if (linesFilled > 1 || charactersFitted < maMultiHeader.Text.Length)
              continue;
            if (maMultiHeader.MergeCell)
              empty.Location = new Point(empty.Left, empty.Top + 10);
            RectangleF layoutRectangle = (RectangleF) empty;
            Color foreColor = dataGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            e.Graphics.DrawString(maMultiHeader.Text, dataGridView.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(foreColor), layoutRectangle, format);
          }
        }
      }
    }

    /// <summary>
    /// Group text spans several columns and is painted in OnPaint, so a horizontal scroll
    /// invalidates the header strip to redraw it at the new offsets.
    /// </summary>
    protected override void OnScroll(ScrollEventArgs e)
    {
      if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
      {
        CDataGridViewMultiHeaderCollection multiHeaders = this.m_MultiHeaders;
        if (multiHeaders != null && multiHeaders.Count > 0)
        {
          Rectangle displayRectangle = this.DisplayRectangle;
          displayRectangle.Height = this.ColumnHeadersHeight;
          this.Invalidate(displayRectangle);
        }
      }
      base.OnScroll(e);
    }

    /// <summary>
    /// A width change moves group spans, so the header strip plus 5 pixels is invalidated.
    /// </summary>
    protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
    {
      CDataGridViewMultiHeaderCollection multiHeaders = this.m_MultiHeaders;
      if (multiHeaders != null && multiHeaders.Count > 0)
      {
        Rectangle displayRectangle = this.DisplayRectangle;
        displayRectangle.Height = this.ColumnHeadersHeight;
        displayRectangle.Height = displayRectangle.Height + 5;
        this.Invalidate(displayRectangle);
      }
      base.OnColumnWidthChanged(e);
    }

    /// <summary>
    /// Keeps the header at least the minimum height while groups exist. The nested change raised by
    /// the correction returns before base.OnColumnHeadersHeightChanged, so only the outer call
    /// invalidates and raises the event.
    /// </summary>
    protected override void OnColumnHeadersHeightChanged(EventArgs e)
    {
      if (this.m_InColumnHeadersHeightChangedEvent)
        return;
      CDataGridViewMultiHeaderCollection multiHeaders = this.m_MultiHeaders;
      if (multiHeaders != null && multiHeaders.Count > 0)
      {
        if (this.ColumnHeadersHeight < ExDataGridView.MinimunColumnHeadersHeightForMultiHeaders)
        {
          this.m_InColumnHeadersHeightChangedEvent = true;
          this.ColumnHeadersHeight = ExDataGridView.MinimunColumnHeadersHeightForMultiHeaders;
          this.m_InColumnHeadersHeightChangedEvent = false;
        }
        Rectangle displayRectangle = this.DisplayRectangle;
        displayRectangle.Height = this.ColumnHeadersHeight;
        displayRectangle.Height = displayRectangle.Height + 5;
        this.Invalidate(displayRectangle);
      }
      base.OnColumnHeadersHeightChanged(e);
    }

    /// <summary>
    /// Data errors never throw and never show the default dialog; the base call still raises
    /// DataError for handlers.
    /// </summary>
    protected override void OnDataError(
      bool displayErrorDialogIfNoHandler,
      DataGridViewDataErrorEventArgs e)
    {
      e.ThrowException = false;
      base.OnDataError(false, e);
    }

    protected virtual void OnNORRITIXSortColumn(
      DataGridViewNORRITIXSortColumnEventArgs e)
    {
      this.raise_NORRITIXSortColumnEvent(this, e);
    }

    protected virtual void OnNORRITIXHideColumn(
      DataGridViewNORRITIXHideColumnEventArgs e)
    {
      this.raise_NORRITIXHideColumnEvent(this, e);
    }

    protected virtual void OnNORRITIXFilteringCompleted(EventArgs e)
    {
      this.raise_NORRITIXFilteringCompletedEvent(this, e);
    }

    protected virtual void OnNORRITIXSortingCompleted(EventArgs e)
    {
      this.raise_NORRITIXSortingCompletedEvent(this, e);
    }

    protected virtual void OnVerifyColorChanged(uint value)
    {
    }

    /// <summary>
    /// Sends a button-down and then a button-up synchronously, at the client point packed by
    /// MakeLong.
    /// </summary>
    private void SimulateMouseClick(IntPtr hWnd, Point clickPoint)
    {
      long l = (long) this.MakeLong(clickPoint.X, clickPoint.Y);
      NativeMethods.SendMessage(hWnd, WM_LBUTTONDOWN, IntPtr.Zero, new IntPtr(l));
      NativeMethods.SendMessage(hWnd, WM_LBUTTONUP, IntPtr.Zero, new IntPtr(l));
    }

    /// <summary>
    /// Packs two 16-bit values into a message lParam: MakeLong(48, 0) is 48, and MakeLong(-1, 2) is
    /// 0x0002FFFF because the low word is masked to 16 bits.
    /// </summary>
    private int MakeLong(int loWord, int hiWord)
    {
      return hiWord << 16 | loWord & (int) ushort.MaxValue;
    }

    /// <summary>
    /// P/Invoke declarations for the user32 calls used by filtering and click replay.
    /// </summary>
    private static class NativeMethods
    {
      [DllImport("user32.dll")]
      [return: MarshalAs(UnmanagedType.Bool)]
      public static extern bool IsWindow(IntPtr hWnd);

      [DllImport("user32.dll", EntryPoint = "SendMessageW")]
      public static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

      [DllImport("user32.dll", EntryPoint = "PostMessageW")]
      [return: MarshalAs(UnmanagedType.Bool)]
      public static extern bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

      [DllImport("user32.dll")]
      public static extern short GetKeyState(int nVirtKey);
    }
  }
}

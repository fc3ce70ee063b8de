/*
 * Lists feeders in a grid, one row per distinct feeder name, and keeps each feeder's group name,
 * substation, GID, IID and group index in cells that the row getters read back. When
 * OnCalcOptionChanged receives a SwitchOptDevices observer, the group column gets a filter. After
 * each filter run, PostApplyFilter selects in m_feeders the feeders that match the grid rows by
 * GID and IID, then notifies the observer. m_bInternalChange is set while rows are added or a
 * filter is applied, so OnSelectionChanged skips UpdateSelection during those changes.
 */
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MelraTo;

namespace SwitchOptPropEditor
{
  [DefaultMember("Item")]
  public partial class SwitchOptGroup : SwitchOptGridView
  {
    private ExDataGridViewTextBoxColumn m_colGroup;

    private ExDataGridViewTextBoxColumn m_colDynaFeeder;

    private ExDataGridViewTextBoxColumn m_colSubstation;

    private ExDataGridViewTextBoxColumn m_colColor;

    private ExDataGridViewTextBoxColumn m_colGID;

    private ExDataGridViewTextBoxColumn m_colIID;

    private ExDataGridViewTextBoxColumn m_colGroupIndex;

    /// <summary>
    /// Native bitmaps for the group header filter icon: the normal one is used when no rows are
    /// hidden and the active one when the filter hides rows.
    /// </summary>
    private unsafe CBitmap* m_bmpFilterNormal;
    private unsafe CBitmap* m_bmpFilterActive;
    private bool m_bFilterEnabled;
    private SwitchOptFeeders m_feeders;
    private int m_iidLastMarked;
    private int m_gidLastMarked;
    private int m_groupLastMarked;
    private bool m_substationMarked;
    public bool IsInitialized()
    {
      return m_colGroup != null;
    }
    public void AddRow(FeederItem item)
    {
      // m_bInternalChange keeps selection handling quiet while the row is added. It is cleared on
      // both the duplicate path and the normal path.
      m_bInternalChange = true;
      int groupColumn = m_colGroup.Index;
      int feederColumn = m_colDynaFeeder.Index;
      int substationColumn = m_colSubstation.Index;
      int gidColumn = m_colGID.Index;
      int iidColumn = m_colIID.Index;
      int groupIndexColumn = m_colGroupIndex.Index;
      int row = 0;
      // A feeder whose name is already in the feeder column is not added again, so the first row
      // for a name is kept.
      if (0 < Rows.Count)
      {
        do
        {
          if (Rows[row].Cells[feederColumn].Value.ToString() == item.m_dynaFeeder)
          {
            m_bInternalChange = false;
            return;
          }
          row = (row) + 1;
        }
        while (row < Rows.Count);
      }
      int index = Rows.Add();
      Rows[index].Cells[groupColumn].Value = GetGroupName(item.m_group);
      Rows[index].Cells[feederColumn].Value = item.m_dynaFeeder;
      Rows[index].Cells[substationColumn].Value = item.m_substation;
      Rows[index].Cells[gidColumn].Value = item.m_gid;
      Rows[index].Cells[iidColumn].Value = item.m_iid;
      Rows[index].Cells[groupIndexColumn].Value = item.m_group;
      m_bInternalChange = false;
    }
    /// <summary>
    /// Returns 0 when rowIndex is at or past the row count or the cell can't be converted, so
    /// callers cannot tell 0 apart from a missing value; GetIID and GetGroupIndex behave the same.
    /// </summary>
    public int GetGID(int rowIndex)
    {
      int result = 0;
      if (rowIndex < Rows.Count)
      {
        int columnIndex = m_colGID.Index;
        try
        {
          result = Convert.ToInt32(Rows[rowIndex].Cells[columnIndex].Value);
        }
        catch (Exception)
        {
        }
      }
      return result;
    }
    public int GetIID(int rowIndex)
    {
      int result = 0;
      if (rowIndex < Rows.Count)
      {
        int columnIndex = m_colIID.Index;
        try
        {
          result = Convert.ToInt32(Rows[rowIndex].Cells[columnIndex].Value);
        }
        catch (Exception)
        {
        }
      }
      return result;
    }
    public int GetGroupIndex(int rowIndex)
    {
      int result = 0;
      if (rowIndex < Rows.Count)
      {
        int columnIndex = m_colGroupIndex.Index;
        try
        {
          result = Convert.ToInt32(Rows[rowIndex].Cells[columnIndex].Value);
        }
        catch (Exception)
        {
        }
      }
      return result;
    }
    public void SetGroupFilter(int groupIndex, [In] bool selected)
    {
      // Only the first filter item is used, and the group is looked up by its display name; a name
      // not already in checkedStatus is ignored, not added.
      GridViewFilterItem[] aryFilters = m_aryFilters;
      if (aryFilters != null && aryFilters.Length > 0)
      {
        GridViewFilterItem gridViewFilterItem = aryFilters[0];
        string key = GetGroupName(groupIndex);
        if (gridViewFilterItem.checkedStatus.ContainsKey(key))
        {
          gridViewFilterItem.checkedStatus[key] = selected;
        }
      }
    }
    public void OnCalcOptionChanged(SwitchOptDevices observer)
    {
      // A null observer turns the group filter off: hidden rows are shown again, automatic sorting
      // returns, and the link between m_feeders and the old observer is cut on both sides.
      if (observer == null)
      {
        OnUnfilterAll(null, null);
        m_bFilterEnabled = false;
        m_colGroup.SortMode = DataGridViewColumnSortMode.Automatic;
        if (m_feeders.m_observer != null)
        {
          m_feeders.m_observer.m_observable = null;
        }
        m_feeders.m_observer = null;
      }
      else
      {
        // With an observer the filter is switched on, the group column stops sorting
        // automatically, and m_feeders and the observer are linked both ways so each can reach the
        // other.
        m_bFilterEnabled = true;
        m_colGroup.SortMode = DataGridViewColumnSortMode.Programmatic;
        m_feeders.m_observer = observer;
        SwitchOptFeeders feeders = m_feeders;
        SwitchOptDevices observer2 = feeders.m_observer;
        if (observer2 != null)
        {
          observer2.m_observable = feeders;
        }
      }
      RefreshColumnHeaders();
    }
    protected override void OnMouseDown(MouseEventArgs e)
    {
      // base runs first so the click has already changed the selection by the time UpdateSelection
      // reads it.
      base.OnMouseDown(e);
      UpdateSelection();
    }
    protected override void OnSelectionChanged(EventArgs e)
    {
      // Selection changes caused by AddRow or by applying a filter are skipped here.
      if (!m_bInternalChange)
      {
        UpdateSelection();
      }
      base.OnSelectionChanged(e);
    }
    protected override unsafe void OnCellPainting(DataGridViewCellPaintingEventArgs e)
    {
      // The icon is drawn only in the group header while filtering is on, and the active icon is
      // used when m_hidden holds any rows. A null bitmap pointer gives a null handle, which is
      // still passed to PaintImageAndString.
      if (e.RowIndex == -1 && e.ColumnIndex == m_colGroup.Index && m_bFilterEnabled)
      {
        HBITMAP__* value2;
        if (m_hidden.Count == 0)
        {
          CBitmap* intPtr2 = m_bmpFilterNormal;
          if (intPtr2 == null)
          {
            value2 = null;
          }
          else
          {
            value2 = (HBITMAP__*)*(int*)((byte*)intPtr2 + 4);
          }
        }
        else
        {
          CBitmap* intPtr = m_bmpFilterActive;
          if (intPtr == null)
          {
            value2 = null;
          }
          else
          {
            value2 = (HBITMAP__*)*(int*)((byte*)intPtr + 4);
          }
        }
        PaintImageAndString(e, (IntPtr)value2, m_colGroup.HeaderText);
      }
    }
    protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        base.OnColumnHeaderMouseClick(e);
        return;
      }
      if (e.ColumnIndex == m_colGroup.Index && m_bFilterEnabled)
      {
        base.OnColumnHeaderMouseClick(e);
        return;
      }
      base.OnColumnHeaderMouseClick(e);
    }
    protected override void PreApplyFilter()
    {
      // Set before filtering so selection events fired while rows change are ignored;
      // PostApplyFilter clears it.
      m_bInternalChange = true;
    }
    protected override void PostApplyFilter()
    {
      m_bInternalChange = false;
      RefreshColumnHeaders();
      SwitchOptFeeders feeders = m_feeders;
      // With an observer attached, the selection in m_feeders is rebuilt from the grid. All
      // feeders are unselected, then each row's feeder, found by its GID and IID, is selected, and
      // rows whose pair matches no feeder are skipped. The observer is told afterwards so it sees
      // only the finished selection.
      if (null != feeders.m_observer)
      {
        feeders.UnselectAll();
        int row = 0;
        if (0 < Rows.Count)
        {
          do
          {
            FeederItem item = m_feeders.GetItem(GetGID(row), GetIID(row));
            if (item != null)
            {
              item.m_selected = true;
            }
            row = (row) + 1;
          }
          while (row < Rows.Count);
        }
        m_feeders.m_observer.ObservableUpdated();
      }
    }
    protected void RefreshColumnHeaders()
    {
      ExDataGridViewTextBoxColumn colGroup = m_colGroup;
      if (colGroup != null)
      {
        string headerText = colGroup.HeaderText;
        // Clearing and restoring the header text makes it change twice, so the group header and
        // its filter icon are redrawn.
        m_colGroup.HeaderText = "";
        m_colGroup.HeaderText = headerText;
      }
    }
    protected void MarkDynaFeeder(int gid, int iid)
    {
      // Repeating the last marked GID and IID does nothing. The last-marked fields start at 0, so
      // a first call with gid 0 and iid 0 is also skipped.
      if (m_gidLastMarked != gid || m_iidLastMarked != iid)
      {
        UnmarkAll();
        AddMarkDynaFeeder(gid, iid);
        m_gidLastMarked = gid;
        m_iidLastMarked = iid;
      }
    }
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          // The finally block makes base.Dispose(true) run even if ReleaseResources throws.
          ReleaseResources();
        }
        finally
        {
          base.Dispose(true);
        }
        return;
      }
      base.Dispose(false);
    }
  }
}

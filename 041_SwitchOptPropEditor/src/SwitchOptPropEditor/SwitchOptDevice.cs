/*
 * Shows switch devices in a grid with one row per device, a check column and an Open/Close status
 * column, and writes the user's edits back into the SwitchOptDevices model in m_devices. AddRow
 * fills rows with m_bInternalChange set, so OnCellValueChanged writes nothing back while rows
 * load. Later edits to the check or status cell call SetChangeable or SetStatusClose for the row's
 * device ID. Clicking the check column header checks or unchecks every row, and
 * RefreshColumnHeaders then makes the header redraw with the new count.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MelraTo;

namespace SwitchOptPropEditor
{
  [DefaultMember("Item")]
  public class SwitchOptDevice : SwitchOptGridView
  {
    private DataGridViewCheckBoxColumn m_colOnOff;

    private ExDataGridViewTextBoxColumn m_colDeviceID;

    private ExDataGridViewTextBoxColumn m_colStation;

    private ExDataGridViewTextBoxColumn m_colDeviceType;

    private ExDataGridViewTextBoxColumn m_colKV;

    private ExDataGridViewComboBoxColumn m_colStatus;

    private ExDataGridViewTextBoxColumn m_colGroup;

    private SwitchOptDevices m_devices;
    /// <summary>
    /// Returns true once m_colGroup has been assigned, which is taken as the sign that the columns
    /// exist.
    /// </summary>
    public bool IsInitialized()
    {
      return m_colGroup != null;
    }
    /// <summary>
    /// Writes bCheck into every row's check cell without setting m_bInternalChange, so each change
    /// runs through OnCellValueChanged and also updates the device model.
    /// </summary>
    public void SetDeviceChecks([In] bool bCheck)
    {
      int columnIndex = m_colOnOff.Index;
      int num = 0;
      if (0 < Rows.Count)
      {
        do
        {
          Rows[num].Cells[columnIndex].Value = bCheck;
          num = (num) + 1;
        }
        while (num < Rows.Count);
      }
    }
    /// <summary>
    /// Counts rows whose check cell converts to true; a null cell converts to false, so it is not
    /// counted.
    /// </summary>
    public int CountCheckedDevices()
    {
      int columnIndex = m_colOnOff.Index;
      int num = 0;
      int num2 = 0;
      if (0 < Rows.Count)
      {
        do
        {
          if (Convert.ToBoolean(Rows[num].Cells[columnIndex].Value))
          {
            num2 = (num2) + 1;
          }
          num = (num) + 1;
        }
        while (num < Rows.Count);
      }
      return num2;
    }
    protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
    {
      // Only the check column's header cell (row -1) is handled here, and PaintCheckBox is given
      // the current number of checked rows.
      if (e.RowIndex == -1 && e.ColumnIndex == m_colOnOff.Index)
      {
        PaintCheckBox(e, CountCheckedDevices());
      }
    }
    protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
    {
      // text holds the row's device ID, the key into m_devices; it stays null for the header row
      // or an empty ID cell, and then nothing is written back.
      string text = null;
      if (e.RowIndex >= 0)
      {
        RefreshColumnHeaders();
        object value = Rows[e.RowIndex].Cells[m_colDeviceID.Index].Value;
        if (value != null)
        {
          text = value.ToString();
        }
      }
      // A checked row means the device is not changeable by the study, so its status cell becomes
      // editable, while an unchecked row locks it. A value that can't be read as a bool counts as
      // unchecked.
      if (e.RowIndex >= 0 && e.ColumnIndex == m_colOnOff.Index)
      {
        bool flag = false;
        object value2 = Rows[e.RowIndex].Cells[m_colOnOff.Index].Value;
        if (value2 != null)
        {
          try
          {
            flag = Convert.ToBoolean(value2);
          }
          catch (Exception)
          {
          }
        }
        Rows[e.RowIndex].Cells[m_colStatus.Index].ReadOnly = !flag;
        if (text != null && !m_bInternalChange)
        {
          bool changeable = !flag;
          m_devices.SetChangeable(text, changeable);
          // After the changeable flag is updated, the status cell is refilled from the model's
          // m_configStatusClose. That assignment fires this handler again for the status column,
          // which then calls SetStatusClose with the same value.
          string value3 = GetStatusText(m_devices.GetItem(text).m_configStatusClose);
          Rows[e.RowIndex].Cells[m_colStatus.Index].Value = value3;
        }
      }
      if (e.RowIndex >= 0 && e.ColumnIndex == m_colStatus.Index)
      {
        bool flag2 = false;
        object value4 = Rows[e.RowIndex].Cells[m_colStatus.Index].Value;
        if (value4 != null)
        {
          try
          {
            // Any text other than the "Close" string counts as open.
            flag2 = IsStatusClosed(value4.ToString());
          }
          catch (Exception)
          {
          }
        }
        if (text != null && !m_bInternalChange)
        {
          m_devices.SetStatusClose(text, flag2);
        }
      }
      base.OnCellValueChanged(e);
    }
    protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        base.OnColumnHeaderMouseClick(e);
        return;
      }
      if (e.ColumnIndex == m_colOnOff.Index)
      {
        // EndEdit commits a pending checkbox edit first so the count includes it. Example: with 3
        // rows all checked the click unchecks all of them; with 2 of 3 checked it checks all 3.
        // With no rows nothing changes.
        EndEdit();
        int num = CountCheckedDevices();
        if (Rows.Count != 0)
        {
          if (num == Rows.Count)
          {
            SetDeviceChecks(false);
          }
          else
          {
            SetDeviceChecks(true);
          }
        }
        RefreshColumnHeaders();
        return;
      }
      base.OnColumnHeaderMouseClick(e);
    }
    protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
    {
      if (e.RowIndex >= 0)
      {
        object value = Rows[e.RowIndex].Cells[m_colDeviceID.Index].Value;
        if (value != null)
        {
          string id = value.ToString();
          DeviceItem item = m_devices.GetItem(id);
          // Devices found in the model but marked out of service get a gray background; IDs not in
          // the model keep the default style.
          if (item != null && !item.m_inService)
          {
            Color gray = Color.Gray;
            e.CellStyle.BackColor = gray;
          }
        }
      }
    }
    public void AddRow(DeviceItem item)
    {
      // m_bInternalChange stays true while the cells are filled, so OnCellValueChanged does not
      // push these loaded values back into m_devices.
      m_bInternalChange = true;
      int columnIndex = m_colOnOff.Index;
      int num = m_colDeviceID.Index;
      int num2 = m_colStation.Index;
      int num3 = m_colDeviceType.Index;
      int num4 = m_colKV.Index;
      int num5 = m_colStatus.Index;
      int num6 = m_colGroup.Index;
      int index = Rows.Add();
      // The check cell is the inverse of m_changeableByStudy, and the status cell is read-only
      // exactly when the device is changeable by the study, which matches the rule
      // OnCellValueChanged applies on later edits.
      bool value = !item.m_changeableByStudy;
      Rows[index].Cells[columnIndex].Value = value;
      Rows[index].Cells[num].Value = item.m_deviceID;
      Rows[index].Cells[num2].Value = item.m_station;
      Rows[index].Cells[num3].Value = item.m_deviceType;
      Rows[index].Cells[num4].Value = item.m_kv;
      Rows[index].Cells[num5].Value = GetStatusText(item.m_statusClose);
      Rows[index].Cells[num6].Value = GetGroupName(item.m_group);
      Rows[index].Cells[num5].ReadOnly = item.m_changeableByStudy;
      m_bInternalChange = false;
    }
    public void RefreshColumnHeaders()
    {
      DataGridViewCheckBoxColumn colOnOff = m_colOnOff;
      if (colOnOff != null)
      {
        string headerText = colOnOff.HeaderText;
        // Setting the header text to empty and then back makes it change twice, so the header is
        // redrawn and OnCellPainting shows the current checked count.
        m_colOnOff.HeaderText = "";
        m_colOnOff.HeaderText = headerText;
      }
    }
    private string GetStatusText([In] bool closed)
    {
      if (closed)
      {
        return "Close";
      }
      return "Open";
    }
    private bool IsStatusClosed(string statusString)
    {
      bool result;
      if (!(GetStatusText(true) == statusString))
      {
        result = false;
      }
      else
      {
        result = true;
      }
      return result;
    }
  }
}

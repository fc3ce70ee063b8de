/*
 * Shows route-to-schedule rows in a data-bound grid and converts them to and from
 * RouteScheduleData objects. Rows live in m_Table, which the grid displays through its binding;
 * callers add rows with AddRow or AddDataToRow, fill each row's schedule drop-down with
 * FillScheduleListForRoute, and read rows back with GetDataForRow. Every cell access goes by a
 * TractionRoutesGridColumns ordinal, so the table's columns, the grid's columns and the enum must
 * stay in the same order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;



namespace MelraTo
{
    public class RouteScheduleData
    {
        public bool Active;
        public string RouteID;
        public long RouteIID;
        public string NumberOfSchedules;
        public string ScheduleID;
        public long ScheduleIID;

        /// <summary>
        /// The Active cast throws if that cell was never set and is still DBNull. The object id
        /// columns are string columns, and Convert.ToInt64 parses them back, so "42" becomes 42.
        /// </summary>
        public RouteScheduleData(DataRow row)
        {
            Active = (bool)row[(int)TractionRoutesGrid.TractionRoutesGridColumns.ACTIVE];
            RouteID = row[(int)TractionRoutesGrid.TractionRoutesGridColumns.ROUTEID].ToString();
            NumberOfSchedules = row[(int)TractionRoutesGrid.TractionRoutesGridColumns.NUM_SCHEDULE].ToString();
            ScheduleID = row[(int)TractionRoutesGrid.TractionRoutesGridColumns.SCHEDULE_ID].ToString();
            RouteIID = Convert.ToInt64(row[(int)TractionRoutesGrid.TractionRoutesGridColumns.ROUTE_OBJECT_ID]);
            ScheduleIID = Convert.ToInt64(row[(int)TractionRoutesGrid.TractionRoutesGridColumns.SCHEDULE_OBJECT_ID]);
        }

        /// <summary>
        /// Defaults for a new route; GetDataForRow also returns these for an out-of-range row.
        /// </summary>
        public RouteScheduleData()
        {
            Active = true;
            RouteIID = 0;
            RouteID = string.Empty;
            NumberOfSchedules = string.Empty;
            ScheduleID = string.Empty;
            ScheduleIID = 0;

        }

        public RouteScheduleData CreateNew(DataRow row)
        {
            return new RouteScheduleData(row);
        }

        /// <summary>
        /// Inverse of the row constructor; the long ids are stored as text because their columns
        /// have no DataType.
        /// </summary>
        public void SetData(DataRow row)
        {
            row[(int)TractionRoutesGrid.TractionRoutesGridColumns.ACTIVE] = Active;
            row[(int)TractionRoutesGrid.TractionRoutesGridColumns.ROUTEID] = RouteID;
            row[(int)TractionRoutesGrid.TractionRoutesGridColumns.NUM_SCHEDULE] = NumberOfSchedules;
            row[(int)TractionRoutesGrid.TractionRoutesGridColumns.SCHEDULE_ID] = ScheduleID;
            row[(int)TractionRoutesGrid.TractionRoutesGridColumns.ROUTE_OBJECT_ID] = RouteIID;
            row[(int)TractionRoutesGrid.TractionRoutesGridColumns.SCHEDULE_OBJECT_ID] = ScheduleIID;
        }
    }

    public class TractionRoutesGrid : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_Active;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_RouteID;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_NumSched;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_ScheduleID;
        private System.Windows.Forms.DataGridViewTextBoxColumn RouteobjId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScheduleIIDCol;
        private System.ComponentModel.Container components = null;

        public System.Windows.Forms.DataGridView m_RouteGrid;
        public System.Data.DataSet m_Data;
        public System.Data.DataTable m_Table;
        private System.Data.DataColumn colActive;
        private System.Data.DataColumn colRouteID;
        private System.Data.DataColumn colNumSchedule;
        private System.Data.DataColumn colScheduleID;
        protected IWin32Window m_hHost;
        private DataColumn colRouteObjId;
        private DataColumn dataColumn1;
        private DataGridViewTextBoxColumn scheduleObjectId;
        /// <summary>
        /// Day passed to the latest AddDataToRow call; each call overwrites it.
        /// </summary>
        public int m_currentDay;

        //Grid Column Enum
        public enum TractionRoutesGridColumns
        {
            //the first item is always 0 and the
            //next item will be incremented from the previous
           ACTIVE,
           ROUTEID,
           NUM_SCHEDULE,
           SCHEDULE_ID,
           ROUTE_OBJECT_ID,
           SCHEDULE_OBJECT_ID
        };

        /// <summary>
        /// If InitializeComponent throws, the partly built control is disposed before the exception
        /// is rethrown.
        /// </summary>
        public TractionRoutesGrid()
        {
            try
            {
                InitializeComponent();

            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }


      /// <summary>
      /// Replaces one row's schedule drop-down items without changing the cell's value. An empty
      /// string is appended to the caller's list, so that list grows by one on every call and the
      /// drop-down always ends with a blank choice. The first loop only writes four cell values to
      /// debug output.
      /// </summary>
      public void FillScheduleListForRoute(int row, List<string> scheduleID)
      {
          int i;

          DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)(m_RouteGrid.Rows[row].Cells[(int)TractionRoutesGridColumns.SCHEDULE_ID]);
          for (i = 0; i < 4; ++i) 
          {
              Debug.WriteLine(string.Format("{0} ", m_RouteGrid.Rows[row].Cells[i].Value));
          }
          cell.Items.Clear();
          scheduleID.Add("");
          for (i=0; i<scheduleID.Count; ++i)
          {
              cell.Items.Add(scheduleID[i]);
          }
      }



      /// <summary>
      /// After the same fill, selectedSchedule is chosen if it matches an item, otherwise the first
      /// item. Since the blank is always appended, Items[0] exists: ["S1","S2"] with "S9" gives
      /// "S1", and an empty list gives "".
      /// </summary>
      public void FillScheduleListForRoute(int row, List<string> scheduleID, String selectedSchedule)
      {

          DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)(m_RouteGrid.Rows[row].Cells[(int)TractionRoutesGridColumns.SCHEDULE_ID]);
          cell.Items.Clear();
          scheduleID.Add("");
          for (int i = 0; i < scheduleID.Count; ++i)
          {
              cell.Items.Add(scheduleID[i]);
          }
          if (IsInComboList(cell, selectedSchedule))
          {
              cell.Value = selectedSchedule;
          }
          else
          {
              cell.Value = cell.Items[0].ToString();
          }
      }


    
      /// <summary>
      /// Leaves the cell unchanged when value is not among its items, so the items must be filled
      /// first.
      /// </summary>
      public void SelectScheduleEntry(int row, String value)
      {

          DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)(m_RouteGrid.Rows[row].Cells[(int)TractionRoutesGridColumns.SCHEDULE_ID]);
          if (IsInComboList(cell, value))
          {
              cell.Value = value;
          }
      }

      /// <summary>
      /// Compares case-insensitively after trimming, so " s1 " matches "S1"; an empty list gives
      /// false and a null Select throws.
      /// </summary>
      public bool IsInComboList(DataGridViewComboBoxCell ComboCell, String Select)
      {
          for (int i = 0; i < ComboCell.Items.Count;++i)
          {
              if (ComboCell.Items[i].ToString().ToUpper().Trim() == Select.ToUpper().Trim())
                  return true;
          }
          return false;
      }
        /// <summary>
        /// The bound grid shows the new table row at the same index, which becomes the only
        /// selected row.
        /// </summary>
        public int AddRow()
        {
            int lRowNo;
            DataRow row = m_Table.NewRow();
            m_Table.Rows.Add(row);
            lRowNo = m_Table.Rows.IndexOf(row);
            this.m_RouteGrid.ClearSelection();
            if(lRowNo >= 0)
                this.m_RouteGrid.Rows[lRowNo].Selected = true;

            return lRowNo;     
        }

        /// <summary>
        /// The ScheduleID written to the table is kept even when SelectScheduleEntry finds no
        /// matching drop-down item.
        /// </summary>
        public void AddDataToRow(RouteScheduleData data, int day)
        {


            int rowIndex = AddRow();
            DataRow row = m_Table.Rows[rowIndex];
            

            row[(int)TractionRoutesGridColumns.ACTIVE] = data.Active;
            row[(int)TractionRoutesGridColumns.ROUTEID] = data.RouteID;
            row[(int)TractionRoutesGridColumns.NUM_SCHEDULE] = data.NumberOfSchedules;
            row[(int)TractionRoutesGridColumns.SCHEDULE_ID] = data.ScheduleID;
            row[(int)TractionRoutesGridColumns.ROUTE_OBJECT_ID] = data.RouteIID;
            row[(int)TractionRoutesGridColumns.SCHEDULE_OBJECT_ID] = data.ScheduleIID;

            SelectScheduleEntry(rowIndex, data.ScheduleID);
            m_currentDay = day;   
        }

        /// <summary>
        /// A negative index passes the check and throws on Rows[-1].
        /// </summary>
        public RouteScheduleData GetDataForRow(int rowIndex)
        {
            RouteScheduleData data = new RouteScheduleData();
            if (rowIndex < m_Table.Rows.Count)
            {
                DataRow row = m_Table.Rows[rowIndex];
                data.Active = (bool)row[(int)TractionRoutesGridColumns.ACTIVE];
                data.RouteID = row[(int)TractionRoutesGridColumns.ROUTEID].ToString();
                data.NumberOfSchedules = row[(int)TractionRoutesGridColumns.NUM_SCHEDULE].ToString();
                data.ScheduleID = row[(int)TractionRoutesGridColumns.SCHEDULE_ID].ToString();
                data.RouteIID = Convert.ToInt64(row[(int)TractionRoutesGridColumns.ROUTE_OBJECT_ID]);
                data.ScheduleIID = Convert.ToInt64(row[(int)TractionRoutesGridColumns.SCHEDULE_OBJECT_ID]);

            }

            return data;
        }

        public string CellToString(object Value)
        {
            if (Value == null)
            {
                return "";
            }
            return Value.ToString();
        }

        private void DisposeComponents()
        {
            System.ComponentModel.Container container = components;
            if (container != null)
            {
                ((IDisposable)container).Dispose();
            }
        }

        /// <summary>
        /// The grid finds m_Table because its DataMember equals the table's TableName, and each
        /// grid column finds its data column by DataPropertyName. Both object id columns are
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_RouteGrid = new System.Windows.Forms.DataGridView();
            this.m_Data = new System.Data.DataSet();
            this.m_Table = new System.Data.DataTable();
            this.colActive = new System.Data.DataColumn();
            this.colRouteID = new System.Data.DataColumn();
            this.colNumSchedule = new System.Data.DataColumn();
            this.colScheduleID = new System.Data.DataColumn();
            this.colRouteObjId = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.m_Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_RouteID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_NumSched = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ScheduleID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.RouteobjId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScheduleIIDCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_RouteGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Table)).BeginInit();
            this.SuspendLayout();
            // 
            // m_RouteGrid
            // 
            this.m_RouteGrid.AllowUserToAddRows = false;
            this.m_RouteGrid.AllowUserToDeleteRows = false;
            this.m_RouteGrid.AllowUserToResizeRows = false;
            this.m_RouteGrid.AutoGenerateColumns = false;
            this.m_RouteGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.m_RouteGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_RouteGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_Active,
            this.m_RouteID,
            this.m_NumSched,
            this.m_ScheduleID,
            this.RouteobjId,
            this.ScheduleIIDCol});
            this.m_RouteGrid.DataMember = "m_Table";
            this.m_RouteGrid.DataSource = this.m_Data;
            this.m_RouteGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RouteGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_RouteGrid.GridColor = System.Drawing.SystemColors.Control;
            this.m_RouteGrid.Location = new System.Drawing.Point(0, 0);
            this.m_RouteGrid.Name = "m_RouteGrid";
            this.m_RouteGrid.RowHeadersVisible = false;
            this.m_RouteGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_RouteGrid.Size = new System.Drawing.Size(339, 143);
            this.m_RouteGrid.TabIndex = 0;
            // 
            // m_Data
            // 
            this.m_Data.DataSetName = "NewDataSet";
            this.m_Data.Tables.AddRange(new System.Data.DataTable[] {
            this.m_Table});
          
            // 
            // m_Table
            // 
            
            this.m_Table.Columns.AddRange(new System.Data.DataColumn[]{
                this.colActive, this.colRouteID, this.colNumSchedule, this.colScheduleID, 
            this.colRouteObjId, this.dataColumn1});

            this.m_Table.TableName = "m_Table";
            // 
            // colActive
            // 
            this.colActive.ColumnName = "ActiveColumn";
            this.colActive.DataType = typeof(bool);

            // 
            // colRouteID
            // 
            this.colRouteID.Caption = "Route ID";
            this.colRouteID.ColumnName = "RouteID";
            // 
            // colNumSchedule
            // 
            this.colNumSchedule.Caption = "# of Schedules";
            this.colNumSchedule.ColumnName = "NumSchedules";
            // 
            // colScheduleID
            // 
            this.colScheduleID.Caption = "Schedule ID";
            this.colScheduleID.ColumnName = "ScheduleID";
            // 
            // colRouteObjId
            // 
            this.colRouteObjId.ColumnName = "RouteobjId";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "ScheduleIIDCol";
            // 
            // m_Active
            // 
            this.m_Active.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.m_Active.DataPropertyName = "ActiveColumn";
            this.m_Active.HeaderText = "Active";
            this.m_Active.Name = "m_Active";
            this.m_Active.Width = 43;
            // 
            // m_RouteID
            // 
            this.m_RouteID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.m_RouteID.DataPropertyName = "RouteID";
            this.m_RouteID.HeaderText = "Route ID";
            this.m_RouteID.Name = "m_RouteID";
            this.m_RouteID.ReadOnly = true;
            this.m_RouteID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_RouteID.Width = 56;
            // 
            // m_NumSched
            // 
            this.m_NumSched.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.m_NumSched.DataPropertyName = "NumSchedules";
            this.m_NumSched.HeaderText = "# of Schedules";
            this.m_NumSched.Name = "m_NumSched";
            this.m_NumSched.ReadOnly = true;
            this.m_NumSched.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_NumSched.Width = 96;
            // 
            // m_ScheduleID
            // 
            this.m_ScheduleID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_ScheduleID.DataPropertyName = "ScheduleID";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_ScheduleID.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_ScheduleID.HeaderText = "Schedule ID";
            this.m_ScheduleID.Name = "m_ScheduleID";
            this.m_ScheduleID.ToolTipText = "Select the scheudle to assign this route";
            // 
            // RouteobjId
            // 
            this.RouteobjId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RouteobjId.DataPropertyName = "RouteobjId";
            this.RouteobjId.HeaderText = "RouteobjId";
            this.RouteobjId.Name = "RouteobjId";
            this.RouteobjId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RouteobjId.Visible = false;
            this.RouteobjId.Width = 5;
            // 
            // ScheduleIIDCol
            // 
            this.ScheduleIIDCol.DataPropertyName = "ScheduleIIDCol";
            this.ScheduleIIDCol.HeaderText = "ScheduleIIDCol";
            this.ScheduleIIDCol.Name = "ScheduleIIDCol";
            this.ScheduleIIDCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ScheduleIIDCol.Visible = false;
            // 
            // TractionRoutesGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_RouteGrid);
            this.Name = "TractionRoutesGrid";
            this.Size = new System.Drawing.Size(339, 143);
            ((System.ComponentModel.ISupportInitialize)(this.m_RouteGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Table)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// For disposing true, base.Dispose(true) runs from the finally even if freeing the
        /// container throws, and the return skips the final line, which runs only for disposing
        /// false.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {

            if (disposing)
            {
                try
                {
                    DisposeComponents();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
    }
}

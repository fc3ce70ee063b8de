/*
 * Shows cable records in a read-only grid where one full row is selected at a time. A data set
 * holding one ten-column table feeds the grid through a binding source, and each grid column finds
 * its table column through its data property name. InitializeComponent builds the table, the
 * binding and the grid between BeginInit and EndInit calls, and the constructor then checks the
 * binding's table name. ScaleControl multiplies each scaling step into m_ScaleFactor, and Dispose
 * frees the component container before the base control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MelraTo;
using CyneLin;


namespace LIBSDLL
{
    [Localizable(true)]
    public class CableSelectorCtrl : System.Windows.Forms.UserControl 
    {
        #region declare variable

        /// <summary>
        /// Running product of every scale factor this control has received; it starts at zero,
        /// which ScaleControl treats as one.
        /// </summary>
        public System.Drawing.SizeF m_ScaleFactor;
        public CCableManagerDataGridView m_selectorDgv;
        #endregion

        public CableSelectorCtrl()
        {
            InitializeComponent();
            // The binding names the table before the data set holds it; a binding source that
            // does not wait for the data set's EndInit drops that member, so it is named again.
            if (GridBindingSource.DataMember != CableDataTable.TableName)
                GridBindingSource.DataMember = CableDataTable.TableName;
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);

            double widthFactor;
            double heightFactor;
            SizeF currentFactor;

            // A zero side means no scaling has been recorded yet, and starting from 1 keeps the
            // product from staying zero. Example: a first call with factor 1.5 by 1.25 gives 1.5
            // by 1.25, and a later call with 2 by 2 gives 3 by 2.5.
            if (m_ScaleFactor.Width == 0 || m_ScaleFactor.Height == 0)
            {
                SizeF sizeF = new SizeF(1, 1);
                m_ScaleFactor = sizeF;
            }

            heightFactor = m_ScaleFactor.Height;
            widthFactor = m_ScaleFactor.Width;

            currentFactor = new SizeF((float)(factor.Width * widthFactor), (float)(factor.Height * heightFactor));
            m_ScaleFactor = currentFactor;
        }

#region Windows Control Designer code

#region declare variable
public System.Windows.Forms.BindingSource GridBindingSource;
private System.Data.DataSet CableDataSet;
/// <summary>
/// Callers fill this table. Its column names must match the grid columns' DataPropertyName values,
/// or those cells show nothing.
/// </summary>
public System.Data.DataTable CableDataTable;
private System.Data.DataColumn CableTblUnit;
private System.Data.DataColumn CableTblType;
private System.Data.DataColumn CableTblkV;
private System.Data.DataColumn CableTblPcntClass;
private System.Data.DataColumn CableTblPoundPerC;
private System.Data.DataColumn CableTblInsul;
private System.Data.DataColumn CableTblSource;
private System.Data.DataColumn CableTblInstall;
private System.Data.DataColumn CableTblFreq;
private System.Data.DataColumn CableTblCableIndex;
private DataGridViewAutoFilterTextBoxColumn cableTblUnitDataGridViewTextBoxColumn;
private DataGridViewAutoFilterTextBoxColumn cableTblFreqDataGridViewTextBoxColumn;
private DataGridViewAutoFilterTextBoxColumn cableTblTypeDataGridViewTextBoxColumn;
private DataGridViewAutoFilterTextBoxColumn cableTblkVDataGridViewTextBoxColumn;
private DataGridViewAutoFilterTextBoxColumn cableTblPcntClassDataGridViewTextBoxColumn;
private DataGridViewAutoFilterTextBoxColumn cableTblPoundPerCDataGridViewTextBoxColumn;
private DataGridViewAutoFilterTextBoxColumn cableTblInsulDataGridViewTextBoxColumn;
private DataGridViewAutoFilterTextBoxColumn cableTblSourceDataGridViewTextBoxColumn;
private DataGridViewAutoFilterTextBoxColumn cableTblInstallDataGridViewTextBoxColumn;
/// <summary>
/// Bound to the integer index column but hidden, so each row carries its record index without
/// showing it.
/// </summary>
private System.Windows.Forms.DataGridViewTextBoxColumn cableTblCableIndexDataGridViewTextBoxColumn;
#endregion
/// <summary>
/// Clean up any resources being used.
/// </summary>
[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected override void Dispose(bool disposing)
{
	if (disposing)
	{
	    // The finally block lets the base control release its resources even when freeing the
	    // container throws.
	    try
	    {
		DisposeComponents();
	    }
		finally
	    {
		base.Dispose(true);
		
	    }

	}
	else
	{
		base.Dispose(false);
	}
}

#region Windows Form Designer generated code

private System.ComponentModel.IContainer components;


private void DisposeComponents()
{
	System.ComponentModel.IContainer withEventsField_components = components;
	if (withEventsField_components != null)
	{
		withEventsField_components.Dispose();
	}
}

/// <summary>
/// This method is used to initialize the controls and
/// adding component to the (container) control
/// </summary>
private void InitializeComponent()
{
	this.components = new System.ComponentModel.Container();
	System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
	System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
	System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
	this.m_selectorDgv = new CCableManagerDataGridView();
	this.GridBindingSource = new System.Windows.Forms.BindingSource(this.components);
	this.CableDataSet = new System.Data.DataSet();
	this.CableDataTable = new System.Data.DataTable();
	this.CableTblUnit = new System.Data.DataColumn();
	this.CableTblType = new System.Data.DataColumn();
	this.CableTblkV = new System.Data.DataColumn();
	this.CableTblPcntClass = new System.Data.DataColumn();
	this.CableTblPoundPerC = new System.Data.DataColumn();
	this.CableTblInsul = new System.Data.DataColumn();
	this.CableTblSource = new System.Data.DataColumn();
	this.CableTblInstall = new System.Data.DataColumn();
	this.CableTblFreq = new System.Data.DataColumn();
	this.CableTblCableIndex = new System.Data.DataColumn();
	this.cableTblUnitDataGridViewTextBoxColumn = new MelraTo.DataGridViewAutoFilterTextBoxColumn();
	this.cableTblFreqDataGridViewTextBoxColumn = new MelraTo.DataGridViewAutoFilterTextBoxColumn();
	this.cableTblTypeDataGridViewTextBoxColumn = new MelraTo.DataGridViewAutoFilterTextBoxColumn();
	this.cableTblkVDataGridViewTextBoxColumn = new MelraTo.DataGridViewAutoFilterTextBoxColumn();
	this.cableTblPcntClassDataGridViewTextBoxColumn = new MelraTo.DataGridViewAutoFilterTextBoxColumn();
	this.cableTblPoundPerCDataGridViewTextBoxColumn = new MelraTo.DataGridViewAutoFilterTextBoxColumn();
	this.cableTblInsulDataGridViewTextBoxColumn = new MelraTo.DataGridViewAutoFilterTextBoxColumn();
	this.cableTblSourceDataGridViewTextBoxColumn = new MelraTo.DataGridViewAutoFilterTextBoxColumn();
	this.cableTblInstallDataGridViewTextBoxColumn = new MelraTo.DataGridViewAutoFilterTextBoxColumn();
	this.cableTblCableIndexDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
	((System.ComponentModel.ISupportInitialize)(this.m_selectorDgv)).BeginInit();
	((System.ComponentModel.ISupportInitialize)this.GridBindingSource).BeginInit();
	((System.ComponentModel.ISupportInitialize)this.CableDataSet).BeginInit();
	((System.ComponentModel.ISupportInitialize)this.CableDataTable).BeginInit();
	this.SuspendLayout();
	//
	//m_selectorDgv
	//
	this.m_selectorDgv.AccessLevel = (int)CCableManagerDataGridView.EAccessLevel.CableData;
	this.m_selectorDgv.AllowUserToAddRows = false;
	this.m_selectorDgv.AllowUserToDeleteRows = false;
	DataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
	DataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
	DataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
	DataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
	DataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
	DataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
	DataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
	this.m_selectorDgv.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle1;
	this.m_selectorDgv.AutoGenerateColumns = false;
	this.m_selectorDgv.BackgroundColor = System.Drawing.SystemColors.Window;
	this.m_selectorDgv.ColumnHeadersHeight = 33;
	this.m_selectorDgv.ColumnID = (short)0;
	this.m_selectorDgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
		this.cableTblUnitDataGridViewTextBoxColumn,
		this.cableTblFreqDataGridViewTextBoxColumn,
		this.cableTblTypeDataGridViewTextBoxColumn,
		this.cableTblkVDataGridViewTextBoxColumn,
		this.cableTblPcntClassDataGridViewTextBoxColumn,
		this.cableTblPoundPerCDataGridViewTextBoxColumn,
		this.cableTblInsulDataGridViewTextBoxColumn,
		this.cableTblSourceDataGridViewTextBoxColumn,
		this.cableTblInstallDataGridViewTextBoxColumn,
		this.cableTblCableIndexDataGridViewTextBoxColumn
	});
	this.m_selectorDgv.ColumnsLayout = "60|50|60|60|60|60|70|100|105|5";
	this.m_selectorDgv.DataSource = this.GridBindingSource;
	DataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
	DataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
	DataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
	DataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
	DataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
	DataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
	DataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
	this.m_selectorDgv.DefaultCellStyle = DataGridViewCellStyle2;
	this.m_selectorDgv.DisplayChangedData = false;
	this.m_selectorDgv.Dock = System.Windows.Forms.DockStyle.Fill;
	this.m_selectorDgv.DoubleLineColumn = 5;
	this.m_selectorDgv.GridColor = System.Drawing.SystemColors.ControlLight;
	this.m_selectorDgv.IsBaseRevision = false;
	this.m_selectorDgv.Location = new System.Drawing.Point(0, 0);
	this.m_selectorDgv.MultiSelect = false;
	this.m_selectorDgv.Name = "m_selectorDgv";
	this.m_selectorDgv.ReadOnly = true;
	this.m_selectorDgv.ReadOnlyColor = System.Drawing.SystemColors.Window;
	DataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
	DataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
	DataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
	DataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
	DataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
	DataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
	DataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
	this.m_selectorDgv.RowHeadersDefaultCellStyle = DataGridViewCellStyle3;
	this.m_selectorDgv.RowHeadersWidth = 30;
	this.m_selectorDgv.RowTemplate.Height = 19;
	this.m_selectorDgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
	this.m_selectorDgv.ShowCellErrors = false;
	this.m_selectorDgv.ShowRowNo = true;
	this.m_selectorDgv.Size = new System.Drawing.Size(670, 386);
	this.m_selectorDgv.TabIndex = 0;
	this.m_selectorDgv.VerifyColor = System.Drawing.Color.Red;
	//
	//GridBindingSource
	//
	this.GridBindingSource.DataMember = "CableDataTable";
	this.GridBindingSource.DataSource = this.CableDataSet;
	//
	//CableDataSet
	//
	this.CableDataSet.DataSetName = "NewDataSet";
	this.CableDataSet.Tables.AddRange(new System.Data.DataTable[] { this.CableDataTable });
	//
	//CableDataTable
	//
	this.CableDataTable.Columns.AddRange(new System.Data.DataColumn[] {
		this.CableTblUnit,
		this.CableTblType,
		this.CableTblkV,
		this.CableTblPcntClass,
		this.CableTblPoundPerC,
		this.CableTblInsul,
		this.CableTblSource,
		this.CableTblInstall,
		this.CableTblFreq,
		this.CableTblCableIndex
	});
	this.CableDataTable.TableName = "CableDataTable";
	//
	//CableTblUnit
	//
	this.CableTblUnit.Caption = "Unit";
	this.CableTblUnit.ColumnName = "CableTblUnit";
	//
	//CableTblType
	//
	this.CableTblType.Caption = "Type";
	this.CableTblType.ColumnName = "CableTblType";
	//
	//CableTblkV
	//
	this.CableTblkV.Caption = "kV";
	this.CableTblkV.ColumnName = "CableTblkV";
	//
	//CableTblPcntClass
	//
	this.CableTblPcntClass.Caption = "% Class";
	this.CableTblPcntClass.ColumnName = "CableTblPcntClass";
	//
	//CableTblPoundPerC
	//
	this.CableTblPoundPerC.Caption = "#/C";
	this.CableTblPoundPerC.ColumnName = "CableTblPoundPerC";
	//
	//CableTblInsul
	//
	this.CableTblInsul.Caption = "Insul";
	this.CableTblInsul.ColumnName = "CableTblInsul";
	//
	//CableTblSource
	//
	this.CableTblSource.Caption = "Source";
	this.CableTblSource.ColumnName = "CableTblSource";
	//
	//CableTblInstall
	//
	this.CableTblInstall.Caption = "Install";
	this.CableTblInstall.ColumnName = "CableTblInstall";
	//
	//CableTblFreq
	//
	this.CableTblFreq.Caption = "Freq";
	this.CableTblFreq.ColumnName = "CableTblFreq";
	//
	//CableTblCableIndex
	//
	this.CableTblCableIndex.ColumnName = "CableTblCableIndex";
	this.CableTblCableIndex.DataType = typeof(int);
	//
	//cableTblUnitDataGridViewTextBoxColumn
	//
	this.cableTblUnitDataGridViewTextBoxColumn.AllowNegative = false;
	this.cableTblUnitDataGridViewTextBoxColumn.AllowText = true;
	this.cableTblUnitDataGridViewTextBoxColumn.AutomaticSortingEnabled = true;
	this.cableTblUnitDataGridViewTextBoxColumn.DataPropertyName = "CableTblUnit";
	this.cableTblUnitDataGridViewTextBoxColumn.DecLen = 2;
	this.cableTblUnitDataGridViewTextBoxColumn.HeaderText = "Unit";
	this.cableTblUnitDataGridViewTextBoxColumn.IntegerOnly = false;
	this.cableTblUnitDataGridViewTextBoxColumn.MaxValue = 999.99f;
	this.cableTblUnitDataGridViewTextBoxColumn.MinValue = 0f;
	this.cableTblUnitDataGridViewTextBoxColumn.MumericalGroup = false;
	this.cableTblUnitDataGridViewTextBoxColumn.Name = "cableTblUnitDataGridViewTextBoxColumn";
	this.cableTblUnitDataGridViewTextBoxColumn.ReadOnly = true;
	this.cableTblUnitDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
	this.cableTblUnitDataGridViewTextBoxColumn.Width = 50;
	//
	//cableTblFreqDataGridViewTextBoxColumn
	//
	this.cableTblFreqDataGridViewTextBoxColumn.AllowNegative = false;
	this.cableTblFreqDataGridViewTextBoxColumn.AllowText = true;
	this.cableTblFreqDataGridViewTextBoxColumn.AutomaticSortingEnabled = true;
	this.cableTblFreqDataGridViewTextBoxColumn.DataPropertyName = "CableTblFreq";
	this.cableTblFreqDataGridViewTextBoxColumn.DecLen = 2;
	this.cableTblFreqDataGridViewTextBoxColumn.HeaderText = "Freq";
	this.cableTblFreqDataGridViewTextBoxColumn.IntegerOnly = false;
	this.cableTblFreqDataGridViewTextBoxColumn.MaxValue = 999.99f;
	this.cableTblFreqDataGridViewTextBoxColumn.MinValue = 0f;
	this.cableTblFreqDataGridViewTextBoxColumn.MumericalGroup = false;
	this.cableTblFreqDataGridViewTextBoxColumn.Name = "cableTblFreqDataGridViewTextBoxColumn";
	this.cableTblFreqDataGridViewTextBoxColumn.ReadOnly = true;
	this.cableTblFreqDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
	this.cableTblFreqDataGridViewTextBoxColumn.Width = 50;
	//
	//cableTblTypeDataGridViewTextBoxColumn
	//
	this.cableTblTypeDataGridViewTextBoxColumn.AllowNegative = false;
	this.cableTblTypeDataGridViewTextBoxColumn.AllowText = true;
	this.cableTblTypeDataGridViewTextBoxColumn.AutomaticSortingEnabled = true;
	this.cableTblTypeDataGridViewTextBoxColumn.DataPropertyName = "CableTblType";
	this.cableTblTypeDataGridViewTextBoxColumn.DecLen = 2;
	this.cableTblTypeDataGridViewTextBoxColumn.HeaderText = "Type";
	this.cableTblTypeDataGridViewTextBoxColumn.IntegerOnly = false;
	this.cableTblTypeDataGridViewTextBoxColumn.MaxValue = 999.99f;
	this.cableTblTypeDataGridViewTextBoxColumn.MinValue = 0f;
	this.cableTblTypeDataGridViewTextBoxColumn.MumericalGroup = false;
	this.cableTblTypeDataGridViewTextBoxColumn.Name = "cableTblTypeDataGridViewTextBoxColumn";
	this.cableTblTypeDataGridViewTextBoxColumn.ReadOnly = true;
	this.cableTblTypeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
	this.cableTblTypeDataGridViewTextBoxColumn.Width = 57;
	//
	//cableTblkVDataGridViewTextBoxColumn
	//
	this.cableTblkVDataGridViewTextBoxColumn.AllowNegative = false;
	this.cableTblkVDataGridViewTextBoxColumn.AllowText = true;
	this.cableTblkVDataGridViewTextBoxColumn.AutomaticSortingEnabled = true;
	this.cableTblkVDataGridViewTextBoxColumn.DataPropertyName = "CableTblkV";
	this.cableTblkVDataGridViewTextBoxColumn.DecLen = 2;
	this.cableTblkVDataGridViewTextBoxColumn.HeaderText = "kV";
	this.cableTblkVDataGridViewTextBoxColumn.IntegerOnly = false;
	this.cableTblkVDataGridViewTextBoxColumn.MaxValue = 999.99f;
	this.cableTblkVDataGridViewTextBoxColumn.MinValue = 0f;
	this.cableTblkVDataGridViewTextBoxColumn.MumericalGroup = false;
	this.cableTblkVDataGridViewTextBoxColumn.Name = "cableTblkVDataGridViewTextBoxColumn";
	this.cableTblkVDataGridViewTextBoxColumn.ReadOnly = true;
	this.cableTblkVDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
	this.cableTblkVDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
	this.cableTblkVDataGridViewTextBoxColumn.Width = 55;
	//
	//cableTblPcntClassDataGridViewTextBoxColumn
	//
	this.cableTblPcntClassDataGridViewTextBoxColumn.AllowNegative = false;
	this.cableTblPcntClassDataGridViewTextBoxColumn.AllowText = true;
	this.cableTblPcntClassDataGridViewTextBoxColumn.AutomaticSortingEnabled = true;
	this.cableTblPcntClassDataGridViewTextBoxColumn.DataPropertyName = "CableTblPcntClass";
	this.cableTblPcntClassDataGridViewTextBoxColumn.DecLen = 2;
	this.cableTblPcntClassDataGridViewTextBoxColumn.HeaderText = "% Class";
	this.cableTblPcntClassDataGridViewTextBoxColumn.IntegerOnly = false;
	this.cableTblPcntClassDataGridViewTextBoxColumn.MaxValue = 999.99f;
	this.cableTblPcntClassDataGridViewTextBoxColumn.MinValue = 0f;
	this.cableTblPcntClassDataGridViewTextBoxColumn.MumericalGroup = false;
	this.cableTblPcntClassDataGridViewTextBoxColumn.Name = "cableTblPcntClassDataGridViewTextBoxColumn";
	this.cableTblPcntClassDataGridViewTextBoxColumn.ReadOnly = true;
	this.cableTblPcntClassDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
	this.cableTblPcntClassDataGridViewTextBoxColumn.Width = 60;
	//
	//cableTblPoundPerCDataGridViewTextBoxColumn
	//
	this.cableTblPoundPerCDataGridViewTextBoxColumn.AllowNegative = false;
	this.cableTblPoundPerCDataGridViewTextBoxColumn.AllowText = true;
	this.cableTblPoundPerCDataGridViewTextBoxColumn.AutomaticSortingEnabled = true;
	this.cableTblPoundPerCDataGridViewTextBoxColumn.DataPropertyName = "CableTblPoundPerC";
	this.cableTblPoundPerCDataGridViewTextBoxColumn.DecLen = 2;
	this.cableTblPoundPerCDataGridViewTextBoxColumn.HeaderText = "#/C";
	this.cableTblPoundPerCDataGridViewTextBoxColumn.IntegerOnly = false;
	this.cableTblPoundPerCDataGridViewTextBoxColumn.MaxValue = 999.99f;
	this.cableTblPoundPerCDataGridViewTextBoxColumn.MinValue = 0f;
	this.cableTblPoundPerCDataGridViewTextBoxColumn.MumericalGroup = false;
	this.cableTblPoundPerCDataGridViewTextBoxColumn.Name = "cableTblPoundPerCDataGridViewTextBoxColumn";
	this.cableTblPoundPerCDataGridViewTextBoxColumn.ReadOnly = true;
	this.cableTblPoundPerCDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
	this.cableTblPoundPerCDataGridViewTextBoxColumn.Width = 55;
	//
	//cableTblInsulDataGridViewTextBoxColumn
	//
	this.cableTblInsulDataGridViewTextBoxColumn.AllowNegative = false;
	this.cableTblInsulDataGridViewTextBoxColumn.AllowText = true;
	this.cableTblInsulDataGridViewTextBoxColumn.AutomaticSortingEnabled = true;
	this.cableTblInsulDataGridViewTextBoxColumn.DataPropertyName = "CableTblInsul";
	this.cableTblInsulDataGridViewTextBoxColumn.DecLen = 2;
	this.cableTblInsulDataGridViewTextBoxColumn.HeaderText = "Insul";
	this.cableTblInsulDataGridViewTextBoxColumn.IntegerOnly = false;
	this.cableTblInsulDataGridViewTextBoxColumn.MaxValue = 999.99f;
	this.cableTblInsulDataGridViewTextBoxColumn.MinValue = 0f;
	this.cableTblInsulDataGridViewTextBoxColumn.MumericalGroup = false;
	this.cableTblInsulDataGridViewTextBoxColumn.Name = "cableTblInsulDataGridViewTextBoxColumn";
	this.cableTblInsulDataGridViewTextBoxColumn.ReadOnly = true;
	this.cableTblInsulDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
	this.cableTblInsulDataGridViewTextBoxColumn.Width = 65;
	//
	//cableTblSourceDataGridViewTextBoxColumn
	//
	this.cableTblSourceDataGridViewTextBoxColumn.AllowNegative = false;
	this.cableTblSourceDataGridViewTextBoxColumn.AllowText = true;
	this.cableTblSourceDataGridViewTextBoxColumn.AutomaticSortingEnabled = true;
	this.cableTblSourceDataGridViewTextBoxColumn.DataPropertyName = "CableTblSource";
	this.cableTblSourceDataGridViewTextBoxColumn.DecLen = 2;
	this.cableTblSourceDataGridViewTextBoxColumn.HeaderText = "Source";
	this.cableTblSourceDataGridViewTextBoxColumn.IntegerOnly = false;
	this.cableTblSourceDataGridViewTextBoxColumn.MaxValue = 999.99f;
	this.cableTblSourceDataGridViewTextBoxColumn.MinValue = 0f;
	this.cableTblSourceDataGridViewTextBoxColumn.MumericalGroup = false;
	this.cableTblSourceDataGridViewTextBoxColumn.Name = "cableTblSourceDataGridViewTextBoxColumn";
	this.cableTblSourceDataGridViewTextBoxColumn.ReadOnly = true;
	this.cableTblSourceDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
	this.cableTblInsulDataGridViewTextBoxColumn.Width = 57;
	//
	//cableTblInstallDataGridViewTextBoxColumn
	//
	this.cableTblInstallDataGridViewTextBoxColumn.AllowNegative = false;
	this.cableTblInstallDataGridViewTextBoxColumn.AllowText = true;
	this.cableTblInstallDataGridViewTextBoxColumn.AutomaticSortingEnabled = true;
	this.cableTblInstallDataGridViewTextBoxColumn.DataPropertyName = "CableTblInstall";
	this.cableTblInstallDataGridViewTextBoxColumn.DecLen = 2;
	this.cableTblInstallDataGridViewTextBoxColumn.HeaderText = "Install";
	this.cableTblInstallDataGridViewTextBoxColumn.IntegerOnly = false;
	this.cableTblInstallDataGridViewTextBoxColumn.MaxValue = 999.99f;
	this.cableTblInstallDataGridViewTextBoxColumn.MinValue = 0f;
	this.cableTblInstallDataGridViewTextBoxColumn.MumericalGroup = false;
	this.cableTblInstallDataGridViewTextBoxColumn.Name = "cableTblInstallDataGridViewTextBoxColumn";
	this.cableTblInstallDataGridViewTextBoxColumn.ReadOnly = true;
	this.cableTblInstallDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
	this.cableTblInstallDataGridViewTextBoxColumn.Width = 80;
	//
	//cableTblCableIndexDataGridViewTextBoxColumn
	//
	this.cableTblCableIndexDataGridViewTextBoxColumn.DataPropertyName = "CableTblCableIndex";
	this.cableTblCableIndexDataGridViewTextBoxColumn.HeaderText = "Hidden - Cable Index";
	this.cableTblCableIndexDataGridViewTextBoxColumn.Name = "cableTblCableIndexDataGridViewTextBoxColumn";
	this.cableTblCableIndexDataGridViewTextBoxColumn.ReadOnly = true;
	this.cableTblCableIndexDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
	this.cableTblCableIndexDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
	this.cableTblCableIndexDataGridViewTextBoxColumn.Visible = false;
	this.cableTblCableIndexDataGridViewTextBoxColumn.Width = 5;
	//
	//CableSelectorCtrl
	//
	this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	this.Controls.Add(this.m_selectorDgv);
	this.Name = "CableSelectorCtrl";
	this.Size = new System.Drawing.Size(670, 386);
	((System.ComponentModel.ISupportInitialize)(this.m_selectorDgv)).EndInit();
	((System.ComponentModel.ISupportInitialize)this.GridBindingSource).EndInit();
	((System.ComponentModel.ISupportInitialize)this.CableDataSet).EndInit();
	((System.ComponentModel.ISupportInitialize)this.CableDataTable).EndInit();
	this.ResumeLayout(false);

}
#endregion
#endregion
}
}

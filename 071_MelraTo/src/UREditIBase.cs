/*
 * Builds a user control filled by one grid of nine columns: seven shown columns and two hidden
 * ones. Every column except Setting is marked read-only and unsortable, so Setting is the only
 * column whose cells are left editable. InitializeCtrl then restricts Setting to non-negative
 * decimals. The constructor runs layout first and the input rules second, and disposes the control
 * if either step throws.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace MelraTo
{
      public class UREditIBase : MelraTo.UREditBaseControl
      {
            public LoadingCategoryGridView m_GridControl;
      private ExDataGridViewTextBoxColumn GridColumn_Label;
      private ExDataGridViewTextBoxColumn GridColumn_Function;
      private ExDataGridViewTextBoxColumn GridColumn_Unit;
      private ExDataGridViewTextBoxColumn GridColumn_Range;
      private ExDataGridViewTextBoxColumn GridColumn_Step;
      private ExDataGridViewTextBoxColumn GridColumn_Setting;
      private ExDataGridViewTextBoxColumn GridColumn_BaseAmps;
      /// <summary>
      /// Both plain columns are hidden and read-only, so they hold per-row values the user never
      /// sees.
      /// </summary>
      private System.Windows.Forms.DataGridViewTextBoxColumn GridColumn_LibRowNo;
      private System.Windows.Forms.DataGridViewTextBoxColumn GridColumn_URSubFunc;

            /// <summary>
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.Container components = null;

            public UREditIBase()
            {
                  // Stays false if either init call throws, so the finally block disposes the
                  // half-built control before the exception propagates.
                  bool bHaveInitializedMyComponents = false;
                  try
                  {
                        InitializeComponent();
                        // Must follow InitializeComponent, because it configures
                        // GridColumn_Setting, which is only created there.
                        InitializeCtrl();
                        //
                        bHaveInitializedMyComponents = true;
                  }
                  finally
                  {
                        if( !bHaveInitializedMyComponents )
                        {
                              this.Dispose( true );
                        }
                  }
                  //
            }

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose( bool disposing )
            {
                  if( disposing )
                  {
                        try
                        {
                              if (components != null) 
                              {
                                    components.Dispose();
                              }
                        }
                        finally
                        {
                              // Runs in finally so base cleanup still happens if
                              // components.Dispose throws.
                              base.Dispose( disposing );
                        }
                  }
                  else
                  {
                        base.Dispose( disposing ) ;
                  }
            }

            #region Component Designer generated code
            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent() {
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
                  this.m_GridControl = new LoadingCategoryGridView();
                  this.GridColumn_Label = new ExDataGridViewTextBoxColumn();
                  this.GridColumn_Function = new ExDataGridViewTextBoxColumn();
                  this.GridColumn_Unit = new ExDataGridViewTextBoxColumn();
                  this.GridColumn_Range = new ExDataGridViewTextBoxColumn();
                  this.GridColumn_Step = new ExDataGridViewTextBoxColumn();
                  this.GridColumn_Setting = new ExDataGridViewTextBoxColumn();
                  this.GridColumn_BaseAmps = new ExDataGridViewTextBoxColumn();
                  this.GridColumn_LibRowNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.GridColumn_URSubFunc = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  ((System.ComponentModel.ISupportInitialize)(this.m_GridControl)).BeginInit();
                  this.SuspendLayout();
                  // 
                  // m_GridControl
                  // 
                  this.m_GridControl.AllowUserToAddRows = false;
            this.m_GridControl.AllowUserToDeleteRows = false;
            this.m_GridControl.AutomaticSortingEnabled = false;
            this.m_GridControl.ColumnHeadersHeight = 24;
            this.m_GridControl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                  this.m_GridControl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                        this.GridColumn_Label,
                        this.GridColumn_Function,
                        this.GridColumn_Unit,
                        this.GridColumn_Range,
                        this.GridColumn_Step,
                        this.GridColumn_Setting,
                        this.GridColumn_BaseAmps,
                        this.GridColumn_LibRowNo,
                        this.GridColumn_URSubFunc});
                  this.m_GridControl.ColumnsLayout = "100|75|80|100|65|70|90|100|100";
                  this.m_GridControl.Dock = System.Windows.Forms.DockStyle.Fill;
                  this.m_GridControl.FilteringEnabled = false;
                  this.m_GridControl.Location = new System.Drawing.Point(0, 0);
                  this.m_GridControl.Name = "m_GridControl";
                  this.m_GridControl.ReadOnlyColor = System.Drawing.SystemColors.Control;
                  this.m_GridControl.RowHeadersVisible = false;
                  this.m_GridControl.Size = new System.Drawing.Size(627, 217);
            this.m_GridControl.TabIndex = 0;
            this.m_GridControl.VerifyColor = System.Drawing.Color.Red;
            this.m_GridControl.BackColor = System.Drawing.Color.White;

            
                  // 
                  // GridColumn_Label
                  // 
                  this.GridColumn_Label.DecLen = 2;
                  this.GridColumn_Label.HeaderText = " ";
                  this.GridColumn_Label.Name = "GridColumn_Label";
                  this.GridColumn_Label.ReadOnly = true;
                  this.GridColumn_Label.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                  // 
                  // GridColumn_Function
                  // 
                  this.GridColumn_Function.DecLen = 2;
                  dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                  this.GridColumn_Function.DefaultCellStyle = dataGridViewCellStyle1;
                  this.GridColumn_Function.HeaderText = "Function";
                  this.GridColumn_Function.Name = "GridColumn_Function";
                  this.GridColumn_Function.ReadOnly = true;
                  this.GridColumn_Function.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                  this.GridColumn_Function.Width = 75;
                  // 
                  // GridColumn_Unit
                  // 
                  this.GridColumn_Unit.DecLen = 2;
                  dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                  this.GridColumn_Unit.DefaultCellStyle = dataGridViewCellStyle2;
                  this.GridColumn_Unit.HeaderText = "Unit";
                  this.GridColumn_Unit.Name = "GridColumn_Unit";
                  this.GridColumn_Unit.ReadOnly = true;
                  this.GridColumn_Unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                  this.GridColumn_Unit.Width = 80;
                  // 
                  // GridColumn_Range
                  // 
                  this.GridColumn_Range.DecLen = 2;
                  dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                  this.GridColumn_Range.DefaultCellStyle = dataGridViewCellStyle3;
                  this.GridColumn_Range.HeaderText = "Range";
                  this.GridColumn_Range.Name = "GridColumn_Range";
                  this.GridColumn_Range.ReadOnly = true;
                  this.GridColumn_Range.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                  // 
                  // GridColumn_Step
                  // 
                  this.GridColumn_Step.DecLen = 2;
                  dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                  this.GridColumn_Step.DefaultCellStyle = dataGridViewCellStyle4;
                  this.GridColumn_Step.HeaderText = "Step";
                  this.GridColumn_Step.Name = "GridColumn_Step";
                  this.GridColumn_Step.ReadOnly = true;
                  this.GridColumn_Step.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                  this.GridColumn_Step.Width = 65;
                  // 
                  // GridColumn_Setting
                  // 
                  dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                  this.GridColumn_Setting.DefaultCellStyle = dataGridViewCellStyle5;
                  this.GridColumn_Setting.HeaderText = "Setting";
                  this.GridColumn_Setting.Name = "GridColumn_Setting";
                  this.GridColumn_Setting.Width = 70;
                  // 
                  // GridColumn_BaseAmps
                  // 
                  this.GridColumn_BaseAmps.DecLen = 2;
                  dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                  this.GridColumn_BaseAmps.DefaultCellStyle = dataGridViewCellStyle6;
                  this.GridColumn_BaseAmps.HeaderText = "Base Amps";
                  this.GridColumn_BaseAmps.Name = "GridColumn_BaseAmps";
                  this.GridColumn_BaseAmps.ReadOnly = true;
                  this.GridColumn_BaseAmps.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                  this.GridColumn_BaseAmps.Width = 90;
                  // 
                  // GridColumn_LibRowNo
                  // 
                  this.GridColumn_LibRowNo.HeaderText = "Lib Row No";
                  this.GridColumn_LibRowNo.Name = "GridColumn_LibRowNo";
                  this.GridColumn_LibRowNo.ReadOnly = true;
                  this.GridColumn_LibRowNo.Visible = false;
                  // 
                  // GridColumn_URSubFunc
                  // 
                  this.GridColumn_URSubFunc.HeaderText = "UR SubFunc";
                  this.GridColumn_URSubFunc.Name = "GridColumn_URSubFunc";
                  this.GridColumn_URSubFunc.ReadOnly = true;
                  this.GridColumn_URSubFunc.Visible = false;
                  // 
                  // UREditIBase
                  // 
                  this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                  this.BackColor = System.Drawing.Color.Transparent;
                  this.Controls.Add(this.m_GridControl);
                  this.Name = "UREditIBase";
                  this.Size = new System.Drawing.Size(627, 217);
                  ((System.ComponentModel.ISupportInitialize)(this.m_GridControl)).EndInit();
                  this.ResumeLayout(false);
            }
            #endregion
            
            /// <summary>
            /// Limits Setting input to numbers from 0.0 to 999999.9 with one decimal place; text
            /// and negatives are refused.
            /// </summary>
            protected void  InitializeCtrl()
            {
            GridColumn_Setting.AllowText = false;
            GridColumn_Setting.IntegerOnly = false;
            GridColumn_Setting.AllowNegative = false;
            GridColumn_Setting.DecLen = 1;
            GridColumn_Setting.MaxValue = 999999.9f;
            GridColumn_Setting.MinValue = 0.0f;
            }
      }
}

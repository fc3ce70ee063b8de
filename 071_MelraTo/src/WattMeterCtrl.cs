/*
 * Hosts a WattMeterOnline grid that fills the control, and keeps a running scale factor for it.
 * The factor starts at 1×1. ScaleControl multiplies it by each factor the framework passes in,
 * then resizes the grid and switches column sizing to Fill. The factor is handed to
 * ScaleColumnsRows once at construction and again on every cell content click.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenvaRex;

namespace MelraTo
{
	/// <summary>
	/// Summary description for WattMeterCtrl.
	/// </summary>
	public class WattMeterCtrl : UserControl
	{
    public WattMeterOnline wattMeterOnline1;
    private ExDataGridViewTextBoxColumn exDataGridViewTextBoxColumn8;
    private ExDataGridViewTextBoxColumn exDataGridViewTextBoxColumn9;
    private ExDataGridViewTextBoxColumn exDataGridViewTextBoxColumn10;
    private ExDataGridViewImageColumn exDataGridViewImageColumn4;
    private ExDataGridViewTextBoxColumn exDataGridViewTextBoxColumn11;
    private ExDataGridViewTextBoxColumn exDataGridViewTextBoxColumn12;
    private ExDataGridViewImageColumn exDataGridViewImageColumn5;
    private ExDataGridViewImageColumn exDataGridViewImageColumn6;
    private ExDataGridViewTextBoxColumn exDataGridViewTextBoxColumn13;
    private ExDataGridViewTextBoxColumn exDataGridViewTextBoxColumn14;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// This is the cumulative product of all factors passed to ScaleControl, not just the
		/// latest one.
		/// </summary>
		protected SizeF m_ScaleFactor= new SizeF(1.0F,1.0F);
		
		public WattMeterCtrl()
		{
			// Required by the Windows Form Designer

      m_ScaleFactor = new SizeF(1.0F, 1.0F);
			// InitializeComponent must run first, since wattMeterOnline1 is null until it does.
			InitializeComponent();
			// At this point the factor is still 1×1.
			wattMeterOnline1.ScaleColumnsRows(m_ScaleFactor);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions] // Required for managed code to handle corrupted state exceptions
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit dispose, and base.Dispose still
			// runs in the finally block.
			if( disposing )
        try
        {
          if (components != null)
          {
            components.Dispose();
          }
        }
        finally
        {
          base.Dispose(disposing);
        }
			else
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
      this.wattMeterOnline1 = new MelraTo.WattMeterOnline();
      this.exDataGridViewTextBoxColumn8 = new MelraTo.ExDataGridViewTextBoxColumn();
      this.exDataGridViewTextBoxColumn9 = new MelraTo.ExDataGridViewTextBoxColumn();
      this.exDataGridViewTextBoxColumn10 = new MelraTo.ExDataGridViewTextBoxColumn();
      this.exDataGridViewImageColumn4 = new MelraTo.ExDataGridViewImageColumn();
      this.exDataGridViewTextBoxColumn11 = new MelraTo.ExDataGridViewTextBoxColumn();
      this.exDataGridViewTextBoxColumn12 = new MelraTo.ExDataGridViewTextBoxColumn();
      this.exDataGridViewImageColumn5 = new MelraTo.ExDataGridViewImageColumn();
      this.exDataGridViewImageColumn6 = new MelraTo.ExDataGridViewImageColumn();
      this.exDataGridViewTextBoxColumn13 = new MelraTo.ExDataGridViewTextBoxColumn();
      this.exDataGridViewTextBoxColumn14 = new MelraTo.ExDataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.wattMeterOnline1)).BeginInit();
      this.SuspendLayout();
      // 
      // wattMeterOnline1
      // 
      this.wattMeterOnline1.AllowUserToAddRows = false;
      this.wattMeterOnline1.AllowUserToDeleteRows = false;
      this.wattMeterOnline1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.wattMeterOnline1.ColumnsLayout = "END";
      this.wattMeterOnline1.CurMelnetor = -1;
      this.wattMeterOnline1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.wattMeterOnline1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
      this.wattMeterOnline1.IsPrimaryConsole = false;
      this.wattMeterOnline1.Location = new System.Drawing.Point(0, 0);
      this.wattMeterOnline1.MultiSelect = false;
      this.wattMeterOnline1.Name = "wattMeterOnline1";
      this.wattMeterOnline1.ReadOnlyColor = global::System.Drawing.SystemColors.Control;
      this.wattMeterOnline1.RowHeadersVisible = false;
      this.wattMeterOnline1.RowHeadersWidth = 20;
      this.wattMeterOnline1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.wattMeterOnline1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      this.wattMeterOnline1.Size = new System.Drawing.Size(655, 373);
      this.wattMeterOnline1.TabIndex = 0;
      this.wattMeterOnline1.VerifyColor = global::System.Drawing.Color.Red;
      this.wattMeterOnline1.VerifySleStatusAmp = false;
      this.wattMeterOnline1.VerifySleStatusFreq = false;
      this.wattMeterOnline1.VerifySleStatusPf = false;
      this.wattMeterOnline1.VerifySleStatusVar = false;
      this.wattMeterOnline1.VerifySleStatusVolt = false;
      this.wattMeterOnline1.VerifySleStatusWatt = false;
      this.wattMeterOnline1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.wattMeterOnline1_CellContentClick);
      this.wattMeterOnline1.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.wattMeterOnline1_ColumnAdded);
      // 
      // exDataGridViewTextBoxColumn8
      // 
      this.exDataGridViewTextBoxColumn8.DecLen = 2;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.exDataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle1;
      this.exDataGridViewTextBoxColumn8.HeaderText = "Variable Name";
      this.exDataGridViewTextBoxColumn8.MaxInputLength = 32;
      this.exDataGridViewTextBoxColumn8.Name = "exDataGridViewTextBoxColumn8";
      this.exDataGridViewTextBoxColumn8.ReadOnly = true;
      this.exDataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.exDataGridViewTextBoxColumn8.ToolTipText = "Variable Name";
      this.exDataGridViewTextBoxColumn8.Width = 90;
      // 
      // exDataGridViewTextBoxColumn9
      // 
      this.exDataGridViewTextBoxColumn9.DecLen = 2;
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.exDataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle3;
      this.exDataGridViewTextBoxColumn9.HeaderText = "Online";
      this.exDataGridViewTextBoxColumn9.MaxInputLength = 7;
      this.exDataGridViewTextBoxColumn9.Name = "exDataGridViewTextBoxColumn9";
      this.exDataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.exDataGridViewTextBoxColumn9.ToolTipText = "Online value";
      this.exDataGridViewTextBoxColumn9.Width = 50;
      // 
      // exDataGridViewTextBoxColumn10
      // 
      this.exDataGridViewTextBoxColumn10.DecLen = 2;
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.exDataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle4;
      this.exDataGridViewTextBoxColumn10.HeaderText = "Unit";
      this.exDataGridViewTextBoxColumn10.MaxInputLength = 32;
      this.exDataGridViewTextBoxColumn10.Name = "exDataGridViewTextBoxColumn10";
      this.exDataGridViewTextBoxColumn10.ReadOnly = true;
      this.exDataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.exDataGridViewTextBoxColumn10.ToolTipText = "Unit";
      this.exDataGridViewTextBoxColumn10.Width = 40;
      // 
      // exDataGridViewImageColumn4
      // 
      this.exDataGridViewImageColumn4.HeaderText = "Pin";
      this.exDataGridViewImageColumn4.Name = "exDataGridViewImageColumn4";
      this.exDataGridViewImageColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.exDataGridViewImageColumn4.ToolTipText = "Pinned";
      this.exDataGridViewImageColumn4.Width = 30;
      // 
      // exDataGridViewTextBoxColumn11
      // 
      this.exDataGridViewTextBoxColumn11.DecLen = 2;
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.exDataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle5;
      this.exDataGridViewTextBoxColumn11.HeaderText = "Pinned";
      this.exDataGridViewTextBoxColumn11.MaxInputLength = 7;
      this.exDataGridViewTextBoxColumn11.Name = "exDataGridViewTextBoxColumn11";
      this.exDataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.exDataGridViewTextBoxColumn11.ToolTipText = "Pinned value";
      this.exDataGridViewTextBoxColumn11.Width = 50;
      // 
      // exDataGridViewTextBoxColumn12
      // 
      this.exDataGridViewTextBoxColumn12.DecLen = 2;
      dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.exDataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle6;
      this.exDataGridViewTextBoxColumn12.HeaderText = "Scanned";
      this.exDataGridViewTextBoxColumn12.MaxInputLength = 7;
      this.exDataGridViewTextBoxColumn12.Name = "exDataGridViewTextBoxColumn12";
      this.exDataGridViewTextBoxColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.exDataGridViewTextBoxColumn12.ToolTipText = "Scanned value";
      this.exDataGridViewTextBoxColumn12.Width = 50;
      // 
      // exDataGridViewImageColumn5
      // 
      this.exDataGridViewImageColumn5.HeaderText = "SLE";
      this.exDataGridViewImageColumn5.Name = "exDataGridViewImageColumn5";
      this.exDataGridViewImageColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.exDataGridViewImageColumn5.ToolTipText = "SLE";
      this.exDataGridViewImageColumn5.Width = 30;
      // 
      // exDataGridViewImageColumn6
      // 
      this.exDataGridViewImageColumn6.HeaderText = "Tag";
      this.exDataGridViewImageColumn6.Name = "exDataGridViewImageColumn6";
      this.exDataGridViewImageColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.exDataGridViewImageColumn6.ToolTipText = "Tag";
      this.exDataGridViewImageColumn6.Width = 30;
      // 
      // exDataGridViewTextBoxColumn13
      // 
      this.exDataGridViewTextBoxColumn13.DecLen = 2;
      dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.exDataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle7;
      this.exDataGridViewTextBoxColumn13.HeaderText = "Set Point";
      this.exDataGridViewTextBoxColumn13.MaxInputLength = 7;
      this.exDataGridViewTextBoxColumn13.Name = "exDataGridViewTextBoxColumn13";
      this.exDataGridViewTextBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.exDataGridViewTextBoxColumn13.ToolTipText = "Set Point";
      this.exDataGridViewTextBoxColumn13.Width = 50;
      // 
      // exDataGridViewTextBoxColumn14
      // 
      this.exDataGridViewTextBoxColumn14.DecLen = 2;
      dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.exDataGridViewTextBoxColumn14.DefaultCellStyle = dataGridViewCellStyle8;
      this.exDataGridViewTextBoxColumn14.HeaderText = "Std. Dev. (%)";
      this.exDataGridViewTextBoxColumn14.MaxInputLength = 5;
      this.exDataGridViewTextBoxColumn14.Name = "exDataGridViewTextBoxColumn14";
      this.exDataGridViewTextBoxColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.exDataGridViewTextBoxColumn14.ToolTipText = "Standard deviation in %";
      this.exDataGridViewTextBoxColumn14.Width = 50;
      // 
      // WattMeterCtrl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.wattMeterOnline1);
      this.Name = "WattMeterCtrl";
      this.Size = new System.Drawing.Size(655, 373);
      ((System.ComponentModel.ISupportInitialize)(this.wattMeterOnline1)).EndInit();
      this.ResumeLayout(false);

    }
		#endregion

		protected override void ScaleControl(SizeF factor, BoundsSpecified specified) 
		{
			base.ScaleControl (factor, specified);
      // A zero component is reset to 1, so that the multiplication below cannot stay at zero
      // forever.
      if ((m_ScaleFactor.Width == 0) || (m_ScaleFactor.Height == 0))
        m_ScaleFactor = new SizeF(1.0F, 1.0F);
      double wf = m_ScaleFactor.Width;
      double hf = m_ScaleFactor.Height;
			// For example, a stored factor of 1.25 followed by a factor of 1.2 gives 1.5.
			m_ScaleFactor = new SizeF((float) (factor.Width*wf),(float) (factor.Height*hf));
			int i;
			// Each pass sets Width to factor.Width times the cumulative width, truncated to int.
			// For example, 1.25 × 1.25 = 1.5625 gives a Width of 1.
			for (i=0;i<=wattMeterOnline1.ColumnCount;i++)
			{
        double scale=m_ScaleFactor.Width;
        wattMeterOnline1.Width =(int) (factor.Width * scale);
      }
			// Fill makes the columns share the grid's width instead of keeping fixed widths.
			wattMeterOnline1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		}	
		private void wattMeterOnline1_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// This reapplies the current cumulative factor to the grid's columns and rows.
			wattMeterOnline1.ScaleColumnsRows(m_ScaleFactor);
		}
		private void wattMeterOnline1_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
		{
		}
	}
}

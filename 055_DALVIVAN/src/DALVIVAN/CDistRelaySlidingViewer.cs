/*
 * Windows Forms control with two trackbars, one for fault location (0–100, shown with "%") and one
 * for fault resistance (0–30, shown with " ohm"). Each trackbar has start, step-left, step-right
 * and end buttons that set the trackbar value and then rewrite its read-only readout box. A
 * separate toggle button shows or hides a six-column result grid, and m_DropdownState records
 * which of the two states is current. Initialize hands the control a native host pointer, which
 * the control keeps.
 */
namespace DALVIVAN
{
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
    using OTI_Ctl64_forWPF;

public class CDistRelaySlidingViewer : System.Windows.Forms.UserControl
{	
	
	/// <summary>
	/// The readouts are filled here because the slider handlers run only on Scroll. At start both
	/// sliders are 0, so the readouts show "0%" and "0 ohm". The grid starts hidden with the "open"
	/// image, matching m_DropdownState = false.
	/// </summary>
	public CDistRelaySlidingViewer()
	{
		InitializeComponent();
		m_DropdownState = false;
		this.FaultLocDGV.Visible = false;
		// Image.FromFile resolves a bare file name against the process's current directory and
		// throws if the bitmap is not found there.
		this.DeviceActionBTN.Image = Image.FromFile("ActOpen.bmp");
		this.FaultLocTB.Text = FaultLocSlider.Value.ToString() + "%";
		this.FaultResistTB.Text = FaultResistSlider.Value.ToString() + " ohm";
		this.FaultLocStartBTN.Image = Image.FromFile("PrevTime.bmp");
		this.FaultLocLeftBTN.Image = Image.FromFile("Prev10Steps.bmp");
		this.FaultLocRightBTN.Image = Image.FromFile("Next10Steps.bmp");
		this.FaultLocEndBTN.Image = Image.FromFile("NextTime.bmp");
		this.FaultResistStartBTN.Image = Image.FromFile("PrevTime.bmp");
		this.FaultResistLeftBTN.Image = Image.FromFile("Prev10Steps.bmp");
		this.FaultResistRightBTN.Image = Image.FromFile("Next10Steps.bmp");
		this.FaultResistEndBTN.Image = Image.FromFile("NextTime.bmp");
		
	}
	
	
   unsafe FenbeRex.Kp* m_hostDlg=null;
   /// <summary>
   /// Stores the raw pointer without taking ownership, so the caller must keep the pointee alive
   /// while the control may use it.
   /// </summary>
   public unsafe void Initialize( FenbeRex.Kp* HostDlg)
   {
		m_hostDlg = HostDlg;
   }
    
    
    public void ClearAllResult()
    {

    }
    
    
    public void AddActionItem(SOViewerActionItem item)
    {
    	
    }
    
    
    public void UpdateActionTabLabel()
    {
    	
    }
    
    
    public void UpdateActionColumnName(string originalConfig, string currentConfig)
    {
    	
    }
    
    
    public void AddFeederItem(SOViewerFeederItem item)
    {
    	
    }
    
    
    public void UpdateLossesTotal()
    {
    	
    }
  

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        // The components container is disposed only on the explicit path, and base.Dispose runs on
        // both paths.
        if( disposing )
        {
            if (components != null) 
            {
                components.Dispose();
            }
            if( disposing ) base.Dispose( disposing );
        }
        else base.Dispose( disposing );
    }
	
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label2;
	private MelraTo.MfcDialogFilterGridView FaultLocDGV;
	/// <summary>
	/// True exactly while FaultLocDGV is visible. Only OnActionsBtnClick flips it.
	/// </summary>
	private bool m_DropdownState;
	private System.ComponentModel.Container components;
	
    #region "Windows Form Designer generated code"
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
		this.FaultResistSlider = new System.Windows.Forms.TrackBar();
		this.FaultLocSlider = new System.Windows.Forms.TrackBar();
		this.FaultLocStartBTN = new System.Windows.Forms.Button();
		this.FaultLocLeftBTN = new System.Windows.Forms.Button();
		this.FaultLocEndBTN = new System.Windows.Forms.Button();
		this.FaultLocRightBTN = new System.Windows.Forms.Button();
		this.FaultResistLeftBTN = new System.Windows.Forms.Button();
		this.FaultResistStartBTN = new System.Windows.Forms.Button();
		this.FaultResistEndBTN = new System.Windows.Forms.Button();
		this.FaultResistRightBTN = new System.Windows.Forms.Button();
		this.DeviceActionBTN = new System.Windows.Forms.Button();
		this.FaultLocTB = new System.Windows.Forms.TextBox();
		this.FaultResistTB = new System.Windows.Forms.TextBox();
		this.FaultLocDGV = new MelraTo.MfcDialogFilterGridView();
		this.Column__Fault_Location = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column_Fault_Resistance = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column_RelayID = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column_SignalID = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column_DeviceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column_Action = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.MinLocValueTB = new System.Windows.Forms.TextBox();
		this.MaxLocValueTB = new System.Windows.Forms.TextBox();
		this.MinResistValueTB = new System.Windows.Forms.TextBox();
		this.MaxResistValueTB = new System.Windows.Forms.TextBox();
		this.label1 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(this.FaultResistSlider)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.FaultLocSlider)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.FaultLocDGV)).BeginInit();
		this.SuspendLayout();
		// 
		// FaultResistSlider
		// 
		this.FaultResistSlider.LargeChange = 10;
		this.FaultResistSlider.Location = new System.Drawing.Point(91, 101);
		this.FaultResistSlider.Maximum = 30;
		this.FaultResistSlider.Name = "FaultResistSlider";
		this.FaultResistSlider.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.FaultResistSlider.Size = new System.Drawing.Size(386, 45);
		this.FaultResistSlider.TabIndex = 7;
		this.FaultResistSlider.TickFrequency = 5;
		this.FaultResistSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
		this.FaultResistSlider.Scroll += new System.EventHandler(this.OnFaultResistSliderChanged);
		// 
		// FaultLocSlider
		// 
		this.FaultLocSlider.LargeChange = 10;
		this.FaultLocSlider.Location = new System.Drawing.Point(91, 33);
		this.FaultLocSlider.Maximum = 100;
		this.FaultLocSlider.Name = "FaultLocSlider";
		this.FaultLocSlider.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.FaultLocSlider.Size = new System.Drawing.Size(386, 45);
		this.FaultLocSlider.TabIndex = 2;
		this.FaultLocSlider.TickFrequency = 5;
		this.FaultLocSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
		this.FaultLocSlider.Scroll += new System.EventHandler(this.OnFaultLocSliderChanged);
		// 
		// FaultLocStartBTN
		// 
		this.FaultLocStartBTN.Location = new System.Drawing.Point(15, 40);
		this.FaultLocStartBTN.Name = "FaultLocStartBTN";
		this.FaultLocStartBTN.Size = new System.Drawing.Size(30, 30);
		this.FaultLocStartBTN.TabIndex = 0;
		this.FaultLocStartBTN.UseVisualStyleBackColor = true;
		this.FaultLocStartBTN.Click += new System.EventHandler(this.OnFaultLocStartBTNClick);
		// 
		// FaultLocLeftBTN
		// 
		this.FaultLocLeftBTN.Location = new System.Drawing.Point(55, 40);
		this.FaultLocLeftBTN.Name = "FaultLocLeftBTN";
		this.FaultLocLeftBTN.Size = new System.Drawing.Size(30, 30);
		this.FaultLocLeftBTN.TabIndex = 1;
		this.FaultLocLeftBTN.UseVisualStyleBackColor = true;
		this.FaultLocLeftBTN.Click += new System.EventHandler(this.OnFaultLocLeftBTNClick);
		// 
		// FaultLocEndBTN
		// 
		this.FaultLocEndBTN.Location = new System.Drawing.Point(523, 40);
		this.FaultLocEndBTN.Name = "FaultLocEndBTN";
		this.FaultLocEndBTN.Size = new System.Drawing.Size(30, 30);
		this.FaultLocEndBTN.TabIndex = 4;
		this.FaultLocEndBTN.UseVisualStyleBackColor = true;
		this.FaultLocEndBTN.Click += new System.EventHandler(this.OnFaultLocEndBTNClick);
		// 
		// FaultLocRightBTN
		// 
		this.FaultLocRightBTN.Location = new System.Drawing.Point(483, 40);
		this.FaultLocRightBTN.Name = "FaultLocRightBTN";
		this.FaultLocRightBTN.Size = new System.Drawing.Size(30, 30);
		this.FaultLocRightBTN.TabIndex = 3;
		this.FaultLocRightBTN.UseVisualStyleBackColor = true;
		this.FaultLocRightBTN.Click += new System.EventHandler(this.OnFaultLocRightBTNClick);
		// 
		// FaultResistLeftBTN
		// 
		this.FaultResistLeftBTN.Location = new System.Drawing.Point(55, 105);
		this.FaultResistLeftBTN.Name = "FaultResistLeftBTN";
		this.FaultResistLeftBTN.Size = new System.Drawing.Size(30, 30);
		this.FaultResistLeftBTN.TabIndex = 6;
		this.FaultResistLeftBTN.UseVisualStyleBackColor = true;
		this.FaultResistLeftBTN.Click += new System.EventHandler(this.OnFaultResistLeftBTNClick);
		// 
		// FaultResistStartBTN
		// 
		this.FaultResistStartBTN.Location = new System.Drawing.Point(15, 105);
		this.FaultResistStartBTN.Name = "FaultResistStartBTN";
		this.FaultResistStartBTN.Size = new System.Drawing.Size(30, 30);
		this.FaultResistStartBTN.TabIndex = 5;
		this.FaultResistStartBTN.UseVisualStyleBackColor = true;
		this.FaultResistStartBTN.Click += new System.EventHandler(this.OnFaultResistStartBTNClick);
		// 
		// FaultResistEndBTN
		// 
		this.FaultResistEndBTN.Location = new System.Drawing.Point(523, 105);
		this.FaultResistEndBTN.Name = "FaultResistEndBTN";
		this.FaultResistEndBTN.Size = new System.Drawing.Size(30, 30);
		this.FaultResistEndBTN.TabIndex = 9;
		this.FaultResistEndBTN.UseVisualStyleBackColor = true;
		this.FaultResistEndBTN.Click += new System.EventHandler(this.OnFaultResistEndBTNClick);
		// 
		// FaultResistRightBTN
		// 
		this.FaultResistRightBTN.Location = new System.Drawing.Point(483, 105);
		this.FaultResistRightBTN.Name = "FaultResistRightBTN";
		this.FaultResistRightBTN.Size = new System.Drawing.Size(30, 30);
		this.FaultResistRightBTN.TabIndex = 8;
		this.FaultResistRightBTN.UseVisualStyleBackColor = true;
		this.FaultResistRightBTN.Click += new System.EventHandler(this.OnFaultResistRightBTNClick);
		// 
		// DeviceActionBTN
		// 
		this.DeviceActionBTN.Location = new System.Drawing.Point(568, 105);
		this.DeviceActionBTN.Name = "DeviceActionBTN";
		this.DeviceActionBTN.Size = new System.Drawing.Size(30, 30);
		this.DeviceActionBTN.TabIndex = 10;
		this.DeviceActionBTN.UseVisualStyleBackColor = true;
		this.DeviceActionBTN.Click += new System.EventHandler(this.OnActionsBtnClick);
		// 
		// FaultLocTB
		// 
		this.FaultLocTB.Location = new System.Drawing.Point(235, 7);
		this.FaultLocTB.Name = "FaultLocTB";
		this.FaultLocTB.ReadOnly = true;
		this.FaultLocTB.Size = new System.Drawing.Size(100, 20);
		this.FaultLocTB.TabIndex = 14;
		this.FaultLocTB.TabStop = false;
		// 
		// FaultResistTB
		// 
		this.FaultResistTB.Location = new System.Drawing.Point(235, 75);
		this.FaultResistTB.Name = "FaultResistTB";
		this.FaultResistTB.ReadOnly = true;
		this.FaultResistTB.Size = new System.Drawing.Size(100, 20);
		this.FaultResistTB.TabIndex = 15;
		this.FaultResistTB.TabStop = false;
		// 
		// FaultLocDGV
		// 
		this.FaultLocDGV.AccessLevel = 2;
		this.FaultLocDGV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.FaultLocDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.FaultLocDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column__Fault_Location,
            this.Column_Fault_Resistance,
            this.Column_RelayID,
            this.Column_SignalID,
            this.Column_DeviceID,
            this.Column_Action});
		this.FaultLocDGV.ColumnsLayout = "100|100|100|100|100|100";
		this.FaultLocDGV.CurMelnetor = -1;
		this.FaultLocDGV.DisplayChangedData = false;
		this.FaultLocDGV.DoubleLineColumn = -1;
		this.FaultLocDGV.IsBaseRevision = true;
		this.FaultLocDGV.Location = new System.Drawing.Point(0, 152);
		this.FaultLocDGV.MultiSelect = false;
		this.FaultLocDGV.Name = "DeviceActionDGV";
		this.FaultLocDGV.ReadOnlyColor = System.Drawing.SystemColors.Control;
		this.FaultLocDGV.RowHeadersVisible = false;
		this.FaultLocDGV.RowHeadersWidth = 20;
		this.FaultLocDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		this.FaultLocDGV.ShowRowNo = true;
		this.FaultLocDGV.Size = new System.Drawing.Size(606, 257);
		this.FaultLocDGV.TabIndex = 0;
		this.FaultLocDGV.VerifyColor = System.Drawing.Color.Red;
		// 
		// Column__Fault_Location
		// 
		this.Column__Fault_Location.HeaderText = "Fault Location";
		this.Column__Fault_Location.Name = "Column__Fault_Location";
		// 
		// Column_Fault_Resistance
		// 
		this.Column_Fault_Resistance.HeaderText = "Fault Resistance";
		this.Column_Fault_Resistance.Name = "Column_Fault_Resistance";
		// 
		// Column_RelayID
		// 
		this.Column_RelayID.HeaderText = "Relay ID";
		this.Column_RelayID.Name = "Column_RelayID";
		// 
		// Column_SignalID
		// 
		this.Column_SignalID.HeaderText = "Signal ID";
		this.Column_SignalID.Name = "Column_SignalID";
		// 
		// Column_DeviceID
		// 
		this.Column_DeviceID.HeaderText = "Device ID";
		this.Column_DeviceID.Name = "Column_DeviceID";
		// 
		// Column_Action
		// 
		this.Column_Action.HeaderText = "Action";
		this.Column_Action.Name = "Column_Action";
		// 
		// MinLocValueTB
		// 
		this.MinLocValueTB.Location = new System.Drawing.Point(103, 7);
		this.MinLocValueTB.Name = "MinLocValueTB";
		this.MinLocValueTB.ReadOnly = true;
		this.MinLocValueTB.Size = new System.Drawing.Size(33, 20);
		this.MinLocValueTB.TabIndex = 16;
		this.MinLocValueTB.TabStop = false;
		this.MinLocValueTB.Text = "0";
		// 
		// MaxLocValueTB
		// 
		this.MaxLocValueTB.Location = new System.Drawing.Point(444, 7);
		this.MaxLocValueTB.Name = "MaxLocValueTB";
		this.MaxLocValueTB.ReadOnly = true;
		this.MaxLocValueTB.Size = new System.Drawing.Size(33, 20);
		this.MaxLocValueTB.TabIndex = 17;
		this.MaxLocValueTB.TabStop = false;
		this.MaxLocValueTB.Text = "100";
		// 
		// MinResistValueTB
		// 
		this.MinResistValueTB.Location = new System.Drawing.Point(103, 84);
		this.MinResistValueTB.Name = "MinResistValueTB";
		this.MinResistValueTB.ReadOnly = true;
		this.MinResistValueTB.Size = new System.Drawing.Size(33, 20);
		this.MinResistValueTB.TabIndex = 18;
		this.MinResistValueTB.TabStop = false;
		this.MinResistValueTB.Text = "0";
		// 
		// MaxResistValueTB
		// 
		this.MaxResistValueTB.Location = new System.Drawing.Point(444, 84);
		this.MaxResistValueTB.Name = "MaxResistValueTB";
		this.MaxResistValueTB.ReadOnly = true;
		this.MaxResistValueTB.Size = new System.Drawing.Size(33, 20);
		this.MaxResistValueTB.TabIndex = 19;
		this.MaxResistValueTB.TabStop = false;
		this.MaxResistValueTB.Text = "30";
		// 
		// label1
		// 
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(23, 10);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(74, 13);
		this.label1.TabIndex = 20;
		this.label1.Text = "Fault Location";
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(15, 87);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(86, 13);
		this.label2.TabIndex = 21;
		this.label2.Text = "Fault Resistance";
		// 
		// CDistRelaySlidingViewer
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.label2);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.MaxResistValueTB);
		this.Controls.Add(this.MinResistValueTB);
		this.Controls.Add(this.MaxLocValueTB);
		this.Controls.Add(this.MinLocValueTB);
		this.Controls.Add(this.FaultResistTB);
		this.Controls.Add(this.FaultLocTB);
		this.Controls.Add(this.DeviceActionBTN);
		this.Controls.Add(this.FaultResistEndBTN);
		this.Controls.Add(this.FaultResistRightBTN);
		this.Controls.Add(this.FaultResistLeftBTN);
		this.Controls.Add(this.FaultResistStartBTN);
		this.Controls.Add(this.FaultLocEndBTN);
		this.Controls.Add(this.FaultLocRightBTN);
		this.Controls.Add(this.FaultLocLeftBTN);
		this.Controls.Add(this.FaultLocStartBTN);
		this.Controls.Add(this.FaultLocSlider);
		this.Controls.Add(this.FaultResistSlider);
		this.Controls.Add(this.FaultLocDGV);
		this.Name = "CDistRelaySlidingViewer";
		this.Size = new System.Drawing.Size(606, 412);
		((System.ComponentModel.ISupportInitialize)(this.FaultResistSlider)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.FaultLocSlider)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.FaultLocDGV)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	
		/// <summary>
		/// Toggles the grid. For example, with the state false a click sets it true, shows the grid
		/// and loads ActClose.bmp; the next click reverses all three.
		/// </summary>
		private void OnActionsBtnClick(object sender, System.EventArgs e)
	{
		var resource = new System.ComponentModel.ComponentResourceManager(typeof(CDistRelaySlidingViewer));
		if(m_DropdownState == false)
		{
			m_DropdownState = true;
			this.DeviceActionBTN.Image = Image.FromFile("ActClose.bmp");
			this.FaultLocDGV.Visible = true;
		}
		else
		{
			m_DropdownState = false;
			this.FaultLocDGV.Visible = false;
			this.DeviceActionBTN.Image = Image.FromFile("ActOpen.bmp");
		}
	}
	
	
		private void OnFaultLocStartBTNClick(object sender, System.EventArgs e)
	{
		this.FaultLocSlider.Value = 0;
		this.FaultLocTB.Text = FaultLocSlider.Value.ToString() + "%";
	}
	
		private void OnFaultResistStartBTNClick(object sender, System.EventArgs e)
	{
		this.FaultResistSlider.Value = 0;
		this.FaultResistTB.Text = FaultResistSlider.Value.ToString() + " ohm";
	}
	
		private void OnFaultLocLeftBTNClick(object sender, System.EventArgs e)
	{
		// The guard keeps Value at or above the minimum of 0, since assigning a TrackBar value
		// outside Minimum..Maximum throws ArgumentOutOfRangeException. For example, at 0 the value
		// stays 0 and the readout repeats "0%".
		if(this.FaultLocSlider.Value >= 1)this.FaultLocSlider.Value = this.FaultLocSlider.Value - 1;
		this.FaultLocTB.Text = FaultLocSlider.Value.ToString() + "%";
	}
	
		private void OnFaultResistLeftBTNClick(object sender, System.EventArgs e)
	{
		if(this.FaultResistSlider.Value >= 1)this.FaultResistSlider.Value = this.FaultResistSlider.Value - 1;
		this.FaultResistTB.Text = FaultResistSlider.Value.ToString() + " ohm";
	}
	
		private void OnFaultLocRightBTNClick(object sender, System.EventArgs e)
	{
		// The bound 99 matches the Maximum of 100 set in InitializeComponent, so at 100 the value
		// is left unchanged. If that Maximum changes, this literal must change with it.
		if(this.FaultLocSlider.Value <= 99)this.FaultLocSlider.Value = this.FaultLocSlider.Value + 1;
		this.FaultLocTB.Text = FaultLocSlider.Value.ToString() + "%";
	}
	
		private void OnFaultResistRightBTNClick(object sender, System.EventArgs e)
	{
		// Comparing against Maximum instead of a literal keeps this step in range even if the
		// resistance limit of 30 is edited.
		if(this.FaultResistSlider.Value < this.FaultResistSlider.Maximum)this.FaultResistSlider.Value = this.FaultResistSlider.Value + 1;
		this.FaultResistTB.Text = FaultResistSlider.Value.ToString() + " ohm";
	}
	
		private void OnFaultLocEndBTNClick(object sender, System.EventArgs e)
	{
		// 100 must equal FaultLocSlider.Maximum, or the assignment throws. MaxLocValueTB shows the
		// same limit as fixed text.
		this.FaultLocSlider.Value = 100;
		this.FaultLocTB.Text = FaultLocSlider.Value.ToString() + "%";
	}
	
		private void OnFaultResistEndBTNClick(object sender, System.EventArgs e)
	{
		// 30 must equal FaultResistSlider.Maximum, as must the text "30" in MaxResistValueTB.
		this.FaultResistSlider.Value = 30;
		this.FaultResistTB.Text = FaultResistSlider.Value.ToString() + " ohm";
	}
	
		/// <summary>
		/// Scroll is raised only by mouse or keyboard movement, not by setting Value in code. That
		/// is why each button handler rewrites the readout itself.
		/// </summary>
		private void OnFaultLocSliderChanged(object sender, System.EventArgs e)
	{
		this.FaultLocTB.Text = FaultLocSlider.Value.ToString() + "%";
	}
	
		private void OnFaultResistSliderChanged(object sender, System.EventArgs e)
	{
		this.FaultResistTB.Text = FaultResistSlider.Value.ToString() + " ohm";
	}
	
	#endregion
	
	private System.Windows.Forms.TrackBar FaultLocSlider;
	private System.Windows.Forms.TrackBar FaultResistSlider;
	private System.Windows.Forms.Button FaultLocStartBTN;
	private System.Windows.Forms.Button FaultLocLeftBTN;
	private System.Windows.Forms.Button FaultLocEndBTN;
	private System.Windows.Forms.Button FaultLocRightBTN;
	private System.Windows.Forms.Button FaultResistLeftBTN;
	private System.Windows.Forms.Button FaultResistStartBTN;
	private System.Windows.Forms.Button FaultResistEndBTN;
	private System.Windows.Forms.Button FaultResistRightBTN;
	private System.Windows.Forms.Button DeviceActionBTN;
	private System.Windows.Forms.TextBox FaultLocTB;
	private System.Windows.Forms.TextBox FaultResistTB;
	private System.Windows.Forms.TabControl StaggeredViewTabs;
	private System.Windows.Forms.DataGridViewTextBoxColumn Column__Fault_Location;
	private System.Windows.Forms.DataGridViewTextBoxColumn Column_Fault_Resistance;
	private System.Windows.Forms.DataGridViewTextBoxColumn Column_RelayID;
	private System.Windows.Forms.DataGridViewTextBoxColumn Column_SignalID;
	private System.Windows.Forms.DataGridViewTextBoxColumn Column_DeviceID;
	private System.Windows.Forms.DataGridViewTextBoxColumn Column_Action;
	private System.Windows.Forms.TextBox MinLocValueTB;
	private System.Windows.Forms.TextBox MaxLocValueTB;
	private System.Windows.Forms.TextBox MinResistValueTB;
	private System.Windows.Forms.TextBox MaxResistValueTB;
	
	
	/// <summary>
	/// Record passed to AddActionItem, holding a device's group, name and type and whether it was
	/// closed before and after.
	/// </summary>
	public class SOViewerActionItem
	{
		public string m_group;
		public string m_device;
		public string m_deviceType;
		public bool m_closedInitial;
		public bool m_closedFinal;
	}
	
	
	/// <summary>
	/// Record passed to AddFeederItem, pairing a feeder and its group with initial and final kW
	/// values.
	/// </summary>
	public class SOViewerFeederItem
	{
		public string m_group;
		public string m_feeder;
		public float m_initialkW;
		public float m_finalkW;
	}
	
}
}

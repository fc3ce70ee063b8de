/*
 * Shows a modal dialog that lists native line impedance items in a read-only, full-row-select grid
 * so the user can pick one. The caller first passes in native pointers through the constructor,
 * HookHost, the two HookType overloads, HookAllElem and GroupNumber, and the form only stores them
 * in fields. DoModal then shows the form owned by a native parent window. On load the form calls
 * InitPage and enables Select only if the grid has rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;


namespace LIBSDLL
{
	public partial class WHQPLineZ : Form
	{
		private MelraTo.ExDataGridView exDataGridView_LineCfg;
		private Panel panel2;
		private RadioButton radioBtnAll;
		private RadioButton radioBtnSingle;
		private Label labelGrpNum;
		private Label labelNum;
		private Button buttonCancel;
		private Button buttonOK;
		private Button buttonHelp;
		private Panel panel1;

		/// <summary>
		/// Unmanaged pointers stay null until the matching Hook method stores them, so code that
		/// dereferences them must run after those calls.
		/// </summary>
		private unsafe CLibDialog * m_pHost;
		private unsafe WHAccItem * m_pLibAcc;
		private unsafe CWHLineZType *m_pItemType;
		private unsafe fvo * m_pItemVec;

		private int m_grpNum;

		private unsafe int * m_allElem;
		private unsafe LIBCKTL3.CPhaseMap* m_pLinePhaseMap;
		private unsafe LIBCKTL3.CGroundMap* m_pLineGrdMap;
		private unsafe LIBCKTL3.CCfgMap* m_pLineCfgMap;
		private MelraTo.ExDataGridViewTextBoxColumn lineZ_id;
		private MelraTo.ExDataGridViewTextBoxColumn lineZ_type;
		private MelraTo.ExDataGridViewTextBoxColumn lineZ_phid;
		private MelraTo.ExDataGridViewTextBoxColumn lineZ_grdid;
		private MelraTo.ExDataGridViewTextBoxColumn lineZ_cfgid;
		private MelraTo.ExDataGridViewTextBoxColumn lineZ_phase;
		private MelraTo.ExDataGridViewTextBoxColumn lineZ_neutral;
		private MelraTo.ExDataGridViewTextBoxColumn lineZ_grounding;
		private MelraTo.ExDataGridViewTextBoxColumn lineZ_cndtype;
		private MelraTo.ExDataGridViewTextBoxColumn lineZ_condsize;
		private MelraTo.ExDataGridViewTextBoxColumn lineZ_grdsize;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public unsafe WHQPLineZ(WHAccItem *pLibAcc)
		{
			m_pLibAcc = pLibAcc;

			//
			// Windows Form Designer support
			//
			unsafe{  m_pHost = (CLibDialog*)null;
				m_pItemType = (CWHLineZType*)null;
				m_pItemVec = (fvo*)null;
				m_allElem = (int*)null;
				m_grpNum = (int)0;}

			InitializeComponent();
		}


		public WHQPLineZ()
		{
			
			//
			// Windows Form Designer support
			//
			unsafe{	m_pLibAcc = (WHAccItem*)null;
				m_pHost = (CLibDialog*)null;
				m_pItemType = (CWHLineZType*)null;
				m_pItemVec = (fvo*)null;
				m_allElem = (int*)null;
				m_grpNum = (int)0;}
			InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private void DestroyComponents()
		{
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
		}

		/// <summary>
		/// Appends one grid row built by ItemObjectFactory and stores the native item pointer,
		/// wrapped as an IntPtr, in the row's Tag so a selected row can be mapped back to its item;
		/// returns the new row index.
		/// </summary>
		protected unsafe int AddItem(CWHLineZType *theType)
		{
			int index = 0;
			unsafe
			{
				object[] a1 = ItemObjectFactory(theType);
				index = this.exDataGridView_LineCfg.Rows.Add(a1);
				IntPtr pOne = new IntPtr(theType);
				this.exDataGridView_LineCfg.Rows[index].Tag = pOne;
			}
			
			return index;
		}
		public unsafe void HookHost(CLibDialog * pHost)
		{
			m_pHost = pHost;
		}

		public unsafe void HookType(LIBCKTL3.CPhaseMap* p,
			LIBCKTL3.CGroundMap* g,
			LIBCKTL3.CCfgMap* c
			)
		{
			m_pLinePhaseMap = p;
			m_pLineGrdMap = g;
			m_pLineCfgMap = c;
			return;
		}

		public unsafe void HookType(CWHLineZType * p,
			fvo * m)
		{
			m_pItemType = p;
			m_pItemVec = m;
			return;
		}
		public unsafe void HookAllElem(int * all)
		{
			m_allElem = all;
		}

		public void GroupNumber(int num)
		{
			m_grpNum = num;
		}

		/// <summary>
		/// Wraps the parent's native window handle as the owner so the dialog is modal to that
		/// window; returns 1 for OK and 2 for any other result, such as Cancel or closing the
		/// window.
		/// </summary>
		public unsafe int DoModal(CWnd * pParent)
		{
			IWin32Window owner = new LibDlgHostWindow(pParent->m_hWnd);
			if(this.ShowDialog(owner) != DialogResult.OK)
				return 2;
			
			return 1;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.exDataGridView_LineCfg = new MelraTo.ExDataGridView();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioBtnAll = new System.Windows.Forms.RadioButton();
			this.radioBtnSingle = new System.Windows.Forms.RadioButton();
			this.labelGrpNum = new System.Windows.Forms.Label();
			this.labelNum = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lineZ_id = new MelraTo.ExDataGridViewTextBoxColumn();
			this.lineZ_type = new MelraTo.ExDataGridViewTextBoxColumn();
			this.lineZ_phid = new MelraTo.ExDataGridViewTextBoxColumn();
			this.lineZ_grdid = new MelraTo.ExDataGridViewTextBoxColumn();
			this.lineZ_cfgid = new MelraTo.ExDataGridViewTextBoxColumn();
			this.lineZ_phase = new MelraTo.ExDataGridViewTextBoxColumn();
			this.lineZ_neutral = new MelraTo.ExDataGridViewTextBoxColumn();
			this.lineZ_grounding = new MelraTo.ExDataGridViewTextBoxColumn();
			this.lineZ_cndtype = new MelraTo.ExDataGridViewTextBoxColumn();
			this.lineZ_condsize = new MelraTo.ExDataGridViewTextBoxColumn();
			this.lineZ_grdsize = new MelraTo.ExDataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.exDataGridView_LineCfg)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// exDataGridView_LineCfg
			// 
			this.exDataGridView_LineCfg.AllowUserToAddRows = false;
			this.exDataGridView_LineCfg.AllowUserToDeleteRows = false;
			this.exDataGridView_LineCfg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.exDataGridView_LineCfg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lineZ_id,
            this.lineZ_type,
            this.lineZ_phid,
            this.lineZ_grdid,
            this.lineZ_cfgid,
            this.lineZ_phase,
            this.lineZ_neutral,
            this.lineZ_grounding,
            this.lineZ_cndtype,
            this.lineZ_condsize,
            this.lineZ_grdsize});
			this.exDataGridView_LineCfg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.exDataGridView_LineCfg.Location = new System.Drawing.Point(0, 77);
			this.exDataGridView_LineCfg.MultiSelect = false;
			this.exDataGridView_LineCfg.Name = "exDataGridView_LineCfg";
			this.exDataGridView_LineCfg.ReadOnly = true;
			this.exDataGridView_LineCfg.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.exDataGridView_LineCfg.RowHeadersVisible = false;
			this.exDataGridView_LineCfg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.exDataGridView_LineCfg.ShowRowNo = false;
			this.exDataGridView_LineCfg.Size = new System.Drawing.Size(534, 228);
			this.exDataGridView_LineCfg.TabIndex = 19;
			this.exDataGridView_LineCfg.VerifyColor = System.Drawing.Color.Red;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.radioBtnAll);
			this.panel2.Controls.Add(this.radioBtnSingle);
			this.panel2.Controls.Add(this.labelGrpNum);
			this.panel2.Controls.Add(this.labelNum);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(534, 77);
			this.panel2.TabIndex = 17;
			// 
			// radioBtnAll
			// 
			this.radioBtnAll.AutoSize = true;
			this.radioBtnAll.Location = new System.Drawing.Point(141, 43);
			this.radioBtnAll.Name = "radioBtnAll";
			this.radioBtnAll.Size = new System.Drawing.Size(161, 17);
			this.radioBtnAll.TabIndex = 12;
			this.radioBtnAll.TabStop = true;
			this.radioBtnAll.Text = "For All Elements in the Group";
			this.radioBtnAll.UseVisualStyleBackColor = true;
			// 
			// radioBtnSingle
			// 
			this.radioBtnSingle.AutoSize = true;
			this.radioBtnSingle.Location = new System.Drawing.Point(141, 20);
			this.radioBtnSingle.Name = "radioBtnSingle";
			this.radioBtnSingle.Size = new System.Drawing.Size(123, 17);
			this.radioBtnSingle.TabIndex = 11;
			this.radioBtnSingle.TabStop = true;
			this.radioBtnSingle.Text = "For the Element Only";
			this.radioBtnSingle.UseVisualStyleBackColor = true;
			// 
			// labelGrpNum
			// 
			this.labelGrpNum.AutoSize = true;
			this.labelGrpNum.Location = new System.Drawing.Point(349, 47);
			this.labelGrpNum.Name = "labelGrpNum";
			this.labelGrpNum.Size = new System.Drawing.Size(79, 13);
			this.labelGrpNum.TabIndex = 10;
			this.labelGrpNum.Text = "Group Number:";
			// 
			// labelNum
			// 
			this.labelNum.AutoSize = true;
			this.labelNum.Location = new System.Drawing.Point(434, 47);
			this.labelNum.Name = "labelNum";
			this.labelNum.Size = new System.Drawing.Size(13, 13);
			this.labelNum.TabIndex = 6;
			this.labelNum.Text = "0";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(335, 24);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Tag = "Close the window and discard all changes";
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(429, 24);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 6;
			this.buttonOK.Tag = "Close the window and save all changes";
			this.buttonOK.Text = "&Select";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(241, 24);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(75, 23);
			this.buttonHelp.TabIndex = 5;
			this.buttonHelp.Tag = "Click to activate the help file";
			this.buttonHelp.Text = "&Help";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.buttonCancel);
			this.panel1.Controls.Add(this.buttonOK);
			this.panel1.Controls.Add(this.buttonHelp);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 305);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(534, 65);
			this.panel1.TabIndex = 18;
			// 
			// lineZ_id
			// 
			this.lineZ_id.AllowNegative = false;
			this.lineZ_id.AllowText = true;
			this.lineZ_id.DecLen = ((byte)(2));
			this.lineZ_id.HeaderText = "Warehouse ID";
			this.lineZ_id.IntegerOnly = false;
			this.lineZ_id.MaxValue = 999.99F;
			this.lineZ_id.MinValue = 0F;
			this.lineZ_id.MumericalGroup = false;
			this.lineZ_id.Name = "lineZ_id";
			this.lineZ_id.ReadOnly = true;
			// 
			// lineZ_type
			// 
			this.lineZ_type.AllowNegative = false;
			this.lineZ_type.AllowText = true;
			this.lineZ_type.DecLen = ((byte)(2));
			this.lineZ_type.HeaderText = "Data Source";
			this.lineZ_type.IntegerOnly = false;
			this.lineZ_type.MaxValue = 999.99F;
			this.lineZ_type.MinValue = 0F;
			this.lineZ_type.MumericalGroup = false;
			this.lineZ_type.Name = "lineZ_type";
			this.lineZ_type.ReadOnly = true;
			// 
			// lineZ_phid
			// 
			this.lineZ_phid.AllowNegative = false;
			this.lineZ_phid.AllowText = true;
			this.lineZ_phid.DecLen = ((byte)(2));
			this.lineZ_phid.HeaderText = "Phase Warehouse ID";
			this.lineZ_phid.IntegerOnly = false;
			this.lineZ_phid.MaxValue = 999.99F;
			this.lineZ_phid.MinValue = 0F;
			this.lineZ_phid.MumericalGroup = false;
			this.lineZ_phid.Name = "lineZ_phid";
			this.lineZ_phid.ReadOnly = true;
			// 
			// lineZ_grdid
			// 
			this.lineZ_grdid.AllowNegative = false;
			this.lineZ_grdid.AllowText = true;
			this.lineZ_grdid.DecLen = ((byte)(2));
			this.lineZ_grdid.HeaderText = "Ground Warehouse ID";
			this.lineZ_grdid.IntegerOnly = false;
			this.lineZ_grdid.MaxValue = 999.99F;
			this.lineZ_grdid.MinValue = 0F;
			this.lineZ_grdid.MumericalGroup = false;
			this.lineZ_grdid.Name = "lineZ_grdid";
			this.lineZ_grdid.ReadOnly = true;
			// 
			// lineZ_cfgid
			// 
			this.lineZ_cfgid.AllowNegative = false;
			this.lineZ_cfgid.AllowText = true;
			this.lineZ_cfgid.DecLen = ((byte)(2));
			this.lineZ_cfgid.HeaderText = "Configuration Warehouse ID";
			this.lineZ_cfgid.IntegerOnly = false;
			this.lineZ_cfgid.MaxValue = 999.99F;
			this.lineZ_cfgid.MinValue = 0F;
			this.lineZ_cfgid.MumericalGroup = false;
			this.lineZ_cfgid.Name = "lineZ_cfgid";
			this.lineZ_cfgid.ReadOnly = true;
			// 
			// lineZ_phase
			// 
			this.lineZ_phase.AllowNegative = false;
			this.lineZ_phase.AllowText = true;
			this.lineZ_phase.DecLen = ((byte)(2));
			this.lineZ_phase.HeaderText = "Phase Type";
			this.lineZ_phase.IntegerOnly = false;
			this.lineZ_phase.MaxValue = 999.99F;
			this.lineZ_phase.MinValue = 0F;
			this.lineZ_phase.MumericalGroup = false;
			this.lineZ_phase.Name = "lineZ_phase";
			this.lineZ_phase.ReadOnly = true;
			// 
			// lineZ_neutral
			// 
			this.lineZ_neutral.AllowNegative = false;
			this.lineZ_neutral.AllowText = true;
			this.lineZ_neutral.DecLen = ((byte)(2));
			this.lineZ_neutral.HeaderText = "# Neutral";
			this.lineZ_neutral.IntegerOnly = false;
			this.lineZ_neutral.MaxValue = 999.99F;
			this.lineZ_neutral.MinValue = 0F;
			this.lineZ_neutral.MumericalGroup = false;
			this.lineZ_neutral.Name = "lineZ_neutral";
			this.lineZ_neutral.ReadOnly = true;
			// 
			// lineZ_grounding
			// 
			this.lineZ_grounding.AllowNegative = false;
			this.lineZ_grounding.AllowText = true;
			this.lineZ_grounding.DecLen = ((byte)(2));
			this.lineZ_grounding.HeaderText = "# Grounding";
			this.lineZ_grounding.IntegerOnly = false;
			this.lineZ_grounding.MaxValue = 999.99F;
			this.lineZ_grounding.MinValue = 0F;
			this.lineZ_grounding.MumericalGroup = false;
			this.lineZ_grounding.Name = "lineZ_grounding";
			this.lineZ_grounding.ReadOnly = true;
			// 
			// lineZ_cndtype
			// 
			this.lineZ_cndtype.AllowNegative = false;
			this.lineZ_cndtype.AllowText = true;
			this.lineZ_cndtype.DecLen = ((byte)(2));
			this.lineZ_cndtype.HeaderText = "Phase Cond Type";
			this.lineZ_cndtype.IntegerOnly = false;
			this.lineZ_cndtype.MaxValue = 999.99F;
			this.lineZ_cndtype.MinValue = 0F;
			this.lineZ_cndtype.MumericalGroup = false;
			this.lineZ_cndtype.Name = "lineZ_cndtype";
			this.lineZ_cndtype.ReadOnly = true;
			// 
			// lineZ_condsize
			// 
			this.lineZ_condsize.AllowNegative = false;
			this.lineZ_condsize.AllowText = true;
			this.lineZ_condsize.DecLen = ((byte)(2));
			this.lineZ_condsize.HeaderText = "Phase Cond Size";
			this.lineZ_condsize.IntegerOnly = false;
			this.lineZ_condsize.MaxValue = 999.99F;
			this.lineZ_condsize.MinValue = 0F;
			this.lineZ_condsize.MumericalGroup = false;
			this.lineZ_condsize.Name = "lineZ_condsize";
			this.lineZ_condsize.ReadOnly = true;
			// 
			// lineZ_grdsize
			// 
			this.lineZ_grdsize.AllowNegative = false;
			this.lineZ_grdsize.AllowText = true;
			this.lineZ_grdsize.DecLen = ((byte)(2));
			this.lineZ_grdsize.HeaderText = "Ground Size";
			this.lineZ_grdsize.IntegerOnly = false;
			this.lineZ_grdsize.MaxValue = 999.99F;
			this.lineZ_grdsize.MinValue = 0F;
			this.lineZ_grdsize.MumericalGroup = false;
			this.lineZ_grdsize.Name = "lineZ_grdsize";
			this.lineZ_grdsize.ReadOnly = true;
			// 
			// WHQPLineZ
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(534, 370);
			this.Controls.Add(this.exDataGridView_LineCfg);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WHQPLineZ";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Warehouse Quick Pick - Line Z";
			this.Load += new System.EventHandler(this.WHQPLineZ_Load);
			((System.ComponentModel.ISupportInitialize)(this.exDataGridView_LineCfg)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The group-scope radio buttons and labels are always hidden here, and Select stays
		/// disabled when InitPage adds no rows.
		/// </summary>
		private void WHQPLineZ_Load(object sender, System.EventArgs e)
		{
			this.radioBtnAll.Visible = false;
			this.radioBtnSingle.Visible = false;
			this.labelGrpNum.Visible = false;
			this.labelNum.Visible = false;
			InitPage();
			this.buttonOK.Enabled = this.exDataGridView_LineCfg.RowCount > 0;
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
		
		}

		#endregion
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// The try/finally makes sure base.Dispose still runs if disposing the components
			// throws.
			if (disposing)
			{
				try{
					DestroyComponents();
				}finally{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
	}
}

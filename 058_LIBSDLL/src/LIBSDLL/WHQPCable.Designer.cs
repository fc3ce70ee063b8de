using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using MelraTo;
using ATL;
using Microsoft.VisualC;

namespace LIBSDLL
{
    /// <summary>
    /// Quick pick dialog for warehouse cable types.
    /// </summary>
    public partial class WHQPCable : Form
    {
        private Panel panel1;
        private Button buttonCancel;
        private Button buttonOK;
        private Button buttonHelp;
        private Panel panel2;
        private Label labelGrpNum;
        private Label labelNum;
        private RadioButton radioBtnAll;
        private RadioButton radioBtnSingle;
        private ExDataGridView exDataGridView_Cable;
        private ExDataGridViewTextBoxColumn cable_id;
        private ExDataGridViewTextBoxColumn cable_source;
        private ExDataGridViewTextBoxColumn cable_kV;
        private ExDataGridViewTextBoxColumn cable_conductor;
        private ExDataGridViewTextBoxColumn cable_size;
        private ExDataGridViewTextBoxColumn cable_type;
        private ExDataGridViewTextBoxColumn cable_insulation;
        private ExDataGridViewTextBoxColumn cable_freq;

        private unsafe CLibDialog *m_pHost;
        private unsafe WHAccItem *m_pLibAcc;
        private unsafe CWHCableType *m_pItemType;
        private unsafe CableTypeVector *m_pItemVec;
        private Int32 m_grpNum;
        private unsafe int *m_allElem;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        public unsafe WHQPCable(WHAccItem *pLibAcc)
        {
            m_pLibAcc = pLibAcc;

            unsafe
            {
                m_pHost = null;
                m_pItemType = null;
                m_pItemVec = null;
                m_allElem = null;
                m_grpNum = 0;
            }
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        public unsafe WHQPCable()
        {
            unsafe
            {
                m_pLibAcc = null;
                m_pHost = null;
                m_pItemType = null;
                m_pItemVec = null;
                m_allElem = null;
                m_grpNum = 0;
            }
            InitializeComponent();
        }

        private void DisposeComponents()
        {
            if (components != null)
                components.Dispose();
        }

        protected override unsafe void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing)
        {

            if (disposing)
            {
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

        unsafe protected object[] ItemObjectFactory(CWHCableType *other)
        {
            object[] item = new object[exDataGridView_Cable.ColumnCount];

            item[cable_id.Index] = new string(NativeModule.GetCString((ATL.CStringA*)((byte *)other + 12)));
            item[cable_source.Index] = new string(NativeModule.GetCString((ATL.CStringA*)((byte*)other + 32)));
            item[cable_kV.Index] = new string(NativeModule.GetCString((ATL.CStringA*)((byte*)other + 36)));
            item[cable_conductor.Index] = new string(NativeModule.GetCString((ATL.CStringA*)((byte*)other + 40)));
            item[cable_size.Index] = new string(NativeModule.GetCString((ATL.CStringA*)((byte*)other + 44)));
            item[cable_type.Index] = new string(NativeModule.GetCString((ATL.CStringA*)((byte*)other + 48)));
            item[cable_insulation.Index] = new string(NativeModule.GetCString((ATL.CStringA*)((byte*)other + 52)));
            item[cable_freq.Index] = new string(NativeModule.GetCString((ATL.CStringA*)((byte*)other + 56)));

            return item;
        }

        unsafe protected Int32 AddItem(CWHCableType *theType)
        {
            Int32 rowID;

            object[] item = ItemObjectFactory(theType);

            // Add the item to the Grid
            rowID = exDataGridView_Cable.Rows.Add(item);

            IntPtr ptr = new IntPtr(theType);
            exDataGridView_Cable.Rows[rowID].Tag = ptr;

            return rowID;
        }

        public unsafe void HookHost(CLibDialog *pHost)
        {
            m_pHost = pHost;
        }

        public unsafe void HookType(CWHCableType *p, CableTypeVector *m)
        {
            m_pItemType = p;
            m_pItemVec = m;
        }

        public unsafe void HookAllElem(int *all)
        {
            m_allElem = all;
        }

        public void GroupNumber(Int32 num)
        {
            m_grpNum = num;
        }

        public unsafe int DoModal(CWnd *pParent)
        {
            LibDlgHostWindow hostWindow = new LibDlgHostWindow(*(int*)((byte*)pParent + 32));
            return ((this.ShowDialog(hostWindow) != DialogResult.OK) ? 2 : 1);		
        }
#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            buttonCancel = new Button();
            buttonOK = new Button();
            buttonHelp = new Button();
            panel2 = new Panel();
            radioBtnAll = new RadioButton();
            radioBtnSingle = new RadioButton();
            labelGrpNum = new Label();
            this.labelNum = new System.Windows.Forms.Label();
            this.exDataGridView_Cable = new MelraTo.ExDataGridView();
            this.cable_id = new MelraTo.ExDataGridViewTextBoxColumn();
            this.cable_source = new MelraTo.ExDataGridViewTextBoxColumn();
            this.cable_kV = new MelraTo.ExDataGridViewTextBoxColumn();
            this.cable_conductor = new MelraTo.ExDataGridViewTextBoxColumn();
            this.cable_size = new MelraTo.ExDataGridViewTextBoxColumn();
            this.cable_type = new MelraTo.ExDataGridViewTextBoxColumn();
            this.cable_insulation = new MelraTo.ExDataGridViewTextBoxColumn();
            this.cable_freq = new MelraTo.ExDataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Cable)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 275);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(685, 65);
            this.panel1.TabIndex = 12;
            this.panel2.Controls.Add(this.radioBtnAll);
            this.panel2.Controls.Add(this.radioBtnSingle);
            this.panel2.Controls.Add(this.labelGrpNum);
            this.panel2.Controls.Add(this.labelNum);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(685, 77);
            this.panel2.TabIndex = 13;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(495, 24);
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
            this.buttonOK.Location = new System.Drawing.Point(589, 24);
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
            this.buttonHelp.Location = new System.Drawing.Point(401, 24);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 5;
            this.buttonHelp.Tag = "Click to activate the help file";
            this.buttonHelp.Text = "&Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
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
            // exDataGridView_Cable
            // 
            this.exDataGridView_Cable.AllowUserToAddRows = false;
            this.exDataGridView_Cable.AllowUserToDeleteRows = false;
            this.exDataGridView_Cable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView_Cable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cable_id,
            this.cable_source,
            this.cable_kV,
            this.cable_conductor,
            this.cable_size,
            this.cable_type,
            this.cable_insulation,
            this.cable_freq});
            this.exDataGridView_Cable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridView_Cable.Location = new System.Drawing.Point(0, 77);
            this.exDataGridView_Cable.MultiSelect = false;
            this.exDataGridView_Cable.Name = "exDataGridView_Cable";
            this.exDataGridView_Cable.ReadOnly = true;
            this.exDataGridView_Cable.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.exDataGridView_Cable.RowHeadersVisible = false;
            this.exDataGridView_Cable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_Cable.ShowRowNo = false;
            this.exDataGridView_Cable.Size = new System.Drawing.Size(685, 198);
            this.exDataGridView_Cable.TabIndex = 14;
            this.exDataGridView_Cable.VerifyColor = System.Drawing.Color.Red;
            // 
            // cable_id
            // 
            this.cable_id.AllowNegative = false;
            this.cable_id.AllowText = true;
            this.cable_id.DecLen = ((byte)(2));
            this.cable_id.HeaderText = "Warehouse ID";
            this.cable_id.IntegerOnly = false;
            this.cable_id.MaxValue = 999.99F;
            this.cable_id.MinValue = 0F;
            this.cable_id.MumericalGroup = false;
            this.cable_id.Name = "cable_id";
            this.cable_id.ReadOnly = true;
            // 
            // cable_source
            // 
            this.cable_source.AllowNegative = false;
            this.cable_source.AllowText = true;
            this.cable_source.DecLen = ((byte)(2));
            this.cable_source.HeaderText = "Source";
            this.cable_source.IntegerOnly = false;
            this.cable_source.MaxValue = 999.99F;
            this.cable_source.MinValue = 0F;
            this.cable_source.MumericalGroup = false;
            this.cable_source.Name = "cable_source";
            this.cable_source.ReadOnly = true;
            this.cable_source.Width = 80;
            // 
            // cable_kV
            // 
            this.cable_kV.AllowNegative = false;
            this.cable_kV.AllowText = true;
            this.cable_kV.DecLen = ((byte)(2));
            this.cable_kV.HeaderText = "kV";
            this.cable_kV.IntegerOnly = false;
            this.cable_kV.MaxValue = 999.99F;
            this.cable_kV.MinValue = 0F;
            this.cable_kV.MumericalGroup = false;
            this.cable_kV.Name = "cable_kV";
            this.cable_kV.ReadOnly = true;
            this.cable_kV.Width = 80;
            // 
            // cable_conductor
            // 
            this.cable_conductor.AllowNegative = false;
            this.cable_conductor.AllowText = true;
            this.cable_conductor.DecLen = ((byte)(2));
            this.cable_conductor.HeaderText = "Conductor";
            this.cable_conductor.IntegerOnly = false;
            this.cable_conductor.MaxValue = 999.99F;
            this.cable_conductor.MinValue = 0F;
            this.cable_conductor.MumericalGroup = false;
            this.cable_conductor.Name = "cable_conductor";
            this.cable_conductor.ReadOnly = true;
            this.cable_conductor.Width = 80;
            // 
            // cable_size
            // 
            this.cable_size.AllowNegative = false;
            this.cable_size.AllowText = true;
            this.cable_size.DecLen = ((byte)(2));
            this.cable_size.HeaderText = "Size";
            this.cable_size.IntegerOnly = false;
            this.cable_size.MaxValue = 999.99F;
            this.cable_size.MinValue = 0F;
            this.cable_size.MumericalGroup = false;
            this.cable_size.Name = "cable_size";
            this.cable_size.ReadOnly = true;
            this.cable_size.Width = 80;
            // 
            // cable_type
            // 
            this.cable_type.AllowNegative = false;
            this.cable_type.AllowText = true;
            this.cable_type.DecLen = ((byte)(2));
            this.cable_type.HeaderText = "Type";
            this.cable_type.IntegerOnly = false;
            this.cable_type.MaxValue = 999.99F;
            this.cable_type.MinValue = 0F;
            this.cable_type.MumericalGroup = false;
            this.cable_type.Name = "cable_type";
            this.cable_type.ReadOnly = true;
            this.cable_type.Width = 80;
            // 
            // cable_insulation
            // 
            this.cable_insulation.AllowNegative = false;
            this.cable_insulation.AllowText = true;
            this.cable_insulation.DecLen = ((byte)(2));
            this.cable_insulation.HeaderText = "Insulation";
            this.cable_insulation.IntegerOnly = false;
            this.cable_insulation.MaxValue = 999.99F;
            this.cable_insulation.MinValue = 0F;
            this.cable_insulation.MumericalGroup = false;
            this.cable_insulation.Name = "cable_insulation";
            this.cable_insulation.ReadOnly = true;
            this.cable_insulation.Width = 80;
            // 
            // cable_freq
            // 
            this.cable_freq.AllowNegative = false;
            this.cable_freq.AllowText = true;
            this.cable_freq.DecLen = ((byte)(2));
            this.cable_freq.HeaderText = "Freq";
            this.cable_freq.IntegerOnly = false;
            this.cable_freq.MaxValue = 999.99F;
            this.cable_freq.MinValue = 0F;
            this.cable_freq.MumericalGroup = false;
            this.cable_freq.Name = "cable_freq";
            this.cable_freq.ReadOnly = true;
            this.cable_freq.Width = 80;
            // 
            // WHQPCable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(685, 340);
            this.Controls.Add(this.exDataGridView_Cable);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WHQPCable";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Warehouse Quick Pick - Cable";
            this.Load += new System.EventHandler(this.WHQPCable_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Cable)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void WHQPCable_Load(object sender, EventArgs e)
        {
            radioBtnAll.Visible = false;
            radioBtnSingle.Visible = false;
            labelGrpNum.Visible = false;
            labelNum.Visible = false;
            InitPage();
            buttonOK.Enabled = (exDataGridView_Cable.RowCount > 0) ? true : false;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            
        }


    }
}

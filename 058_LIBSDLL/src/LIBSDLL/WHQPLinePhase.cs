/*
 * Shows a modal Windows Forms dialog that lists records read from native memory in a read-only
 * grid where one full row is selected at a time. The native caller builds it, passes pointers in
 * through the Hook methods and GroupNumber, and then calls DoModal, which runs ShowDialog and
 * turns the result into 1 or 2. On load the group options are hidden, InitPage is called, and
 * Select is enabled only when rows exist. ItemObjectFactory builds each row from fixed offsets of
 * a CWHLinePhaseType, and AddItem tags the row with that record's address.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CyneLin;
using MelraTo;

namespace LIBSDLL
{
    public partial class WHQPLinePhase : Form
    {
        private Panel panel2;
        private RadioButton radioBtnAll;
        private RadioButton radioBtnSingle;
        private Label labelGrpNum;
        private Label labelNum;
        private Panel panel1;
        private Button buttonCancel;
        private Button buttonOK;
        private Button buttonHelp;
        private ExDataGridView exDataGridView_LinePhase;
        private ExDataGridViewTextBoxColumn linep_id;
        private ExDataGridViewTextBoxColumn linep_source;
        private ExDataGridViewTextBoxColumn linep_code;
        private ExDataGridViewTextBoxColumn linep_size;
        private ExDataGridViewTextBoxColumn linep_type;
        private ExDataGridViewTextBoxColumn linep_freq;
        /// <summary>
        /// Native pointers handed in by the caller. Both constructors start them at null, and
        /// Dispose never frees them.
        /// </summary>
        private unsafe CLibDialog* m_pHost;
        private unsafe WHAccItem* m_pLibAcc;
        private unsafe CWHLinePhaseType* m_pItemType;
        private unsafe fsx* m_pItemVec;
        private int m_grpNum;
        private unsafe int* m_allElem;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Keeps the given pointer, nulls the rest and builds the controls. If InitializeComponent
        /// throws, constructed stays false, so the finally block disposes the half-built form
        /// before the exception continues.
        /// </summary>
        public unsafe WHQPLinePhase(WHAccItem* pLibAcc)
        {
            m_pLibAcc = pLibAcc;
            bool constructed = false;
            try
            {
                this.m_pHost = null;
                this.m_pItemType = null;
                this.m_pItemVec = null;
                this.m_allElem = null;
                this.m_grpNum = 0;
                this.InitializeComponent();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Works like the other constructor but also leaves m_pLibAcc null.
        /// </summary>
        public unsafe WHQPLinePhase()
        {
            bool constructed = false;
            try
            {
                this.m_pLibAcc = null;
                this.m_pHost = null;
                this.m_pItemType = null;
                this.m_pItemVec = null;
                this.m_allElem = null;
                this.m_grpNum = 0;
                this.InitializeComponent();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    base.Dispose(true);
            }
        }

        private void DisposeComponents()
        {
            if (this.components == null)
                return;
            this.components.Dispose();
        }

        /// <summary>
        /// With disposing true, the base dispose runs in finally, so it still happens if disposing
        /// components throws. With false, only the base dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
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

        /// <summary>
        /// Sizes the array to the grid's column count and places each value by its column's Index,
        /// so the grid's column order decides the layout, not the order of the reads. For example,
        /// the value at offset 44 lands in Code, ahead of Size, which is read from offset 36.
        /// </summary>
        protected unsafe object[] ItemObjectFactory(CWHLinePhaseType* other)
        {
            object[] objArray = new object[this.exDataGridView_LinePhase.ColumnCount];
            objArray[this.linep_id.Index] = new string(Module1.eoio((ATL.ja*) ((byte*) other + 12)));
            objArray[this.linep_source.Index] = new string(Module1.eoio((ATL.ja*) ((byte*) other + 32)));
            objArray[this.linep_code.Index] = new string(Module1.eoio((ATL.ja*) ((byte*) other + 44)));
            objArray[this.linep_size.Index] = new string(Module1.eoio((ATL.ja*) ((byte*) other + 36)));
            objArray[this.linep_type.Index] = new string(Module1.eoio((ATL.ja*) ((byte*) other + 40)));
            objArray[this.linep_freq.Index] = new string(Module1.eoio((ATL.ja*) ((byte*) other + 48)));
            return objArray;
        }

        protected unsafe int AddItem(CWHLinePhaseType* theType)
        {
            object[] objArray = this.ItemObjectFactory(theType);
            // Rows.Add returns the new row's index, which is used right away to store the record's
            // address as that row's Tag.
            int rowIndex = this.exDataGridView_LinePhase.Rows.Add(objArray);
            IntPtr pWHLinePhaseType = new IntPtr((void*)theType);
            this.exDataGridView_LinePhase.Rows[rowIndex].Tag = pWHLinePhaseType;
            return rowIndex;
        }

        public unsafe void HookHost(CLibDialog* pHost)
        {
            this.m_pHost = pHost;
        }

        /// <summary>
        /// Stores both pointers together and does not check either one for null.
        /// </summary>
        public unsafe void HookType(CWHLinePhaseType* p, fsx* m)
        {
            this.m_pItemType = p;
            this.m_pItemVec = m;
        }

        public unsafe void HookAllElem(int* all)
        {
            this.m_allElem = all;
        }

        public void GroupNumber(int num)
        {
            this.m_grpNum = num;
        }

        public unsafe int DoModal(CWnd* pParent)
        {
            // Reads an int at offset 32 of the parent and wraps it in LibDlgHostWindow as the
            // owner. Select (DialogResult.OK) gives 1, while Cancel, Esc or closing the window
            // gives 2.
            return !(this.ShowDialog(new LibDlgHostWindow(*(int*)((byte*)pParent + 32))) == DialogResult.OK) ? 2 : 1;
        }

        /// <summary>
        /// Select carries DialogResult.OK and Cancel is the form's CancelButton, and DoModal's 1 or
        /// 2 result depends on both.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.radioBtnAll = new RadioButton();
            this.radioBtnSingle = new RadioButton();
            this.labelGrpNum = new Label();
            this.labelNum = new Label();
            this.panel1 = new Panel();
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.buttonHelp = new Button();
            this.exDataGridView_LinePhase = new ExDataGridView();
            this.linep_id = new ExDataGridViewTextBoxColumn();
            this.linep_source = new ExDataGridViewTextBoxColumn();
            this.linep_code = new ExDataGridViewTextBoxColumn();
            this.linep_size = new ExDataGridViewTextBoxColumn();
            this.linep_type = new ExDataGridViewTextBoxColumn();
            this.linep_freq = new ExDataGridViewTextBoxColumn();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.exDataGridView_LinePhase).BeginInit();
            this.SuspendLayout();
            this.panel2.Controls.Add(this.radioBtnAll);
            this.panel2.Controls.Add(this.radioBtnSingle);
            this.panel2.Controls.Add(this.labelGrpNum);
            this.panel2.Controls.Add(this.labelNum);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(629, 77);
            this.panel2.TabIndex = 14;
            this.radioBtnAll.AutoSize = true;
            this.radioBtnAll.Location = new System.Drawing.Point(141, 43);
            this.radioBtnAll.Name = "radioBtnAll";
            this.radioBtnAll.Size = new System.Drawing.Size(161, 17);
            this.radioBtnAll.TabIndex = 12;
            this.radioBtnAll.TabStop = true;
            this.radioBtnAll.Text = "For All Elements in the Group";
            this.radioBtnAll.UseVisualStyleBackColor = true;
            this.radioBtnSingle.AutoSize = true;
            this.radioBtnSingle.Location = new System.Drawing.Point(141, 20);
            this.radioBtnSingle.Name = "radioBtnSingle";
            this.radioBtnSingle.Size = new System.Drawing.Size(123, 17);
            this.radioBtnSingle.TabIndex = 11;
            this.radioBtnSingle.TabStop = true;
            this.radioBtnSingle.Text = "For the Element Only";
            this.radioBtnSingle.UseVisualStyleBackColor = true;
            this.labelGrpNum.AutoSize = true;
            this.labelGrpNum.Location = new System.Drawing.Point(349, 47);
            this.labelGrpNum.Name = "labelGrpNum";
            this.labelGrpNum.Size = new System.Drawing.Size(79, 13);
            this.labelGrpNum.TabIndex = 10;
            this.labelGrpNum.Text = "Group Number:";
            this.labelNum.AutoSize = true;
            this.labelNum.Location = new System.Drawing.Point(434, 47);
            this.labelNum.Name = "labelNum";
            this.labelNum.Size = new System.Drawing.Size(13, 13);
            this.labelNum.TabIndex = 6;
            this.labelNum.Text = "0";
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 275);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(629, 65);
            this.panel1.TabIndex = 15;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(434, 24);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Tag = "Close the window and discard all changes";
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(528, 24);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Tag = "Close the window and save all changes";
            this.buttonOK.Text = "&Select";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonHelp.Location = new System.Drawing.Point(340, 24);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 5;
            this.buttonHelp.Tag = "Click to activate the help file";
            this.buttonHelp.Text = "&Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            this.exDataGridView_LinePhase.AllowUserToAddRows = false;
            this.exDataGridView_LinePhase.AllowUserToDeleteRows = false;
            this.exDataGridView_LinePhase.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView_LinePhase.Columns.AddRange((DataGridViewColumn)this.linep_id, (DataGridViewColumn)this.linep_source, (DataGridViewColumn)this.linep_code, (DataGridViewColumn)this.linep_size, (DataGridViewColumn)this.linep_type, (DataGridViewColumn)this.linep_freq);
            this.exDataGridView_LinePhase.Dock = DockStyle.Fill;
            this.exDataGridView_LinePhase.Location = new System.Drawing.Point(0, 77);
            this.exDataGridView_LinePhase.MultiSelect = false;
            this.exDataGridView_LinePhase.Name = "exDataGridView_LinePhase";
            this.exDataGridView_LinePhase.ReadOnlyColor = SystemColors.Control;
            this.exDataGridView_LinePhase.RowHeadersVisible = false;
            this.exDataGridView_LinePhase.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_LinePhase.ShowRowNo = false;
            this.exDataGridView_LinePhase.Size = new System.Drawing.Size(629, 198);
            this.exDataGridView_LinePhase.TabIndex = 16;
            this.exDataGridView_LinePhase.VerifyColor = Color.Red;
            this.linep_id.AllowNegative = false;
            this.linep_id.AllowText = true;
            this.linep_id.DecLen = (byte)2;
            this.linep_id.HeaderText = "Warehouse ID";
            this.linep_id.IntegerOnly = false;
            this.linep_id.MaxValue = 999.99f;
            this.linep_id.MinValue = 0.0f;
            this.linep_id.MumericalGroup = false;
            this.linep_id.Name = "linep_id";
            this.linep_id.ReadOnly = true;
            this.linep_id.Resizable = DataGridViewTriState.True;
            this.linep_source.AllowNegative = false;
            this.linep_source.AllowText = true;
            this.linep_source.DecLen = (byte)2;
            this.linep_source.HeaderText = "Source";
            this.linep_source.IntegerOnly = false;
            this.linep_source.MaxValue = 999.99f;
            this.linep_source.MinValue = 0.0f;
            this.linep_source.MumericalGroup = false;
            this.linep_source.Name = "linep_source";
            this.linep_source.ReadOnly = true;
            this.linep_source.Resizable = DataGridViewTriState.True;
            this.linep_code.AllowNegative = false;
            this.linep_code.AllowText = true;
            this.linep_code.DecLen = (byte)2;
            this.linep_code.HeaderText = "Code";
            this.linep_code.IntegerOnly = false;
            this.linep_code.MaxValue = 999.99f;
            this.linep_code.MinValue = 0.0f;
            this.linep_code.MumericalGroup = false;
            this.linep_code.Name = "linep_code";
            this.linep_code.ReadOnly = true;
            this.linep_size.AllowNegative = false;
            this.linep_size.AllowText = true;
            this.linep_size.DecLen = (byte)2;
            this.linep_size.HeaderText = "Size";
            this.linep_size.IntegerOnly = false;
            this.linep_size.MaxValue = 999.99f;
            this.linep_size.MinValue = 0.0f;
            this.linep_size.MumericalGroup = false;
            this.linep_size.Name = "linep_size";
            this.linep_size.ReadOnly = true;
            this.linep_type.AllowNegative = false;
            this.linep_type.AllowText = true;
            this.linep_type.DecLen = (byte)2;
            this.linep_type.HeaderText = "Type";
            this.linep_type.IntegerOnly = false;
            this.linep_type.MaxValue = 999.99f;
            this.linep_type.MinValue = 0.0f;
            this.linep_type.MumericalGroup = false;
            this.linep_type.Name = "linep_type";
            this.linep_type.ReadOnly = true;
            this.linep_freq.AllowNegative = false;
            this.linep_freq.AllowText = true;
            this.linep_freq.DecLen = (byte)2;
            this.linep_freq.HeaderText = "Freq";
            this.linep_freq.IntegerOnly = false;
            this.linep_freq.MaxValue = 999.99f;
            this.linep_freq.MinValue = 0.0f;
            this.linep_freq.MumericalGroup = false;
            this.linep_freq.Name = "linep_freq";
            this.linep_freq.ReadOnly = true;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(629, 340);
            this.Controls.Add(this.exDataGridView_LinePhase);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WHQPLinePhase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Warehouse Quick Pick - Line";
            this.Load += new EventHandler(this.WHQPLinePhase_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.exDataGridView_LinePhase).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// AllowUserToAddRows is false, so the grid has no placeholder row. An empty grid therefore
        /// gives RowCount 0 and leaves Select disabled.
        /// </summary>
        private void WHQPLinePhase_Load(object sender, EventArgs e)
        {
            this.radioBtnAll.Visible = false;
            this.radioBtnSingle.Visible = false;
            this.labelGrpNum.Visible = false;
            this.labelNum.Visible = false;
            this.InitPage();
            this.buttonOK.Enabled = this.exDataGridView_LinePhase.RowCount > 0;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
        }
    }
}

/*
 * A modal WinForms dialog that shows native fuse-type records in a read-only, single-row-select
 * grid so the user can pick one. The host passes in native pointers through the constructor and
 * the Hook methods, then calls DoModal, which shows the form over a native parent window. On load,
 * InitPage fills the grid, and Select stays disabled when the grid is empty. Each row keeps the
 * address of its native record so a chosen row can be mapped back to its source.
 */
namespace LIBSDLL
{
    using MelraTo;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;

    public partial class WHQPFuse : Form
    {
        private Panel panel2;
        private Panel panel1;
        private Button buttonCancel;
        private Button buttonOK;
        private Button buttonHelp;
        private ExDataGridView exDataGridView_Fuse;
        private ExDataGridViewTextBoxColumn fuse_id;
        private ExDataGridViewTextBoxColumn fuse_type;
        private ExDataGridViewTextBoxColumn fuse_mfr;
        private ExDataGridViewTextBoxColumn fuse_model;
        private ExDataGridViewTextBoxColumn fuse_kVmax;
        private ExDataGridViewTextBoxColumn fuse_intkA;
        private ExDataGridViewTextBoxColumn fuse_size;
        private ExDataGridViewTextBoxColumn fuse_contAmp;
        /// <summary>
        /// Both constructors set these native pointers to null and the group number to zero. After
        /// that they change only through the constructor argument, HookHost, HookType, HookAllElem
        /// and GroupNumber.
        /// </summary>
        private unsafe CLibDialog* m_pHost;
        private unsafe WHAccItem* m_pLibAcc;
        private unsafe CWHFuseType* m_pItemType;
        private unsafe FuseTypeVector* m_pItemVec;
        private int m_grpNum;
        private unsafe int* m_allElem;

        private Container components;

        public unsafe WHQPFuse(WHAccItem* pLibAcc)
        {
            this.m_pLibAcc = pLibAcc;
            // If InitializeComponent throws, the flag stays false and the finally block disposes
            // the half-built form before the exception propagates.
            bool initialized = false;
            try
            {
                this.m_pHost = null;
                this.m_pItemType = null;
                this.m_pItemVec = null;
                this.m_allElem = null;
                this.m_grpNum = 0;
                this.InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        public unsafe WHQPFuse()
        {
            bool initialized = false;
            try
            {
                this.m_pLibAcc = null;
                this.m_pHost = null;
                this.m_pItemType = null;
                this.m_pItemVec = null;
                this.m_allElem = null;
                this.m_grpNum = 0;
                this.InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure the base form is disposed even if disposing the
            // designer components throws.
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

        private void DisposeComponents()
        {
            Container components = this.components;
            if (components != null)
            {
                components.Dispose();
            }
        }

        protected unsafe object[] ItemObjectFactory(CWHFuseType* other)
        {
            // The array is sized to the grid's column count, and each value is stored at its
            // column's Index. This keeps the byte offsets independent of column order: the string
            // at offset 12 lands in fuse_id's slot, index 0.
            object[] objArray = new object[this.exDataGridView_Fuse.ColumnCount];
            // Each cell is a managed copy of a native CStringT read at a fixed byte offset inside
            // the record.
            objArray[this.fuse_id.Index] = new string(Module1.GetString((ATL.CStringT*) ((byte*) other + 12)));
            objArray[this.fuse_type.Index] = new string(Module1.GetString((ATL.CStringT*) ((byte*) other + 44)));
            objArray[this.fuse_mfr.Index] = new string(Module1.GetString((ATL.CStringT*) ((byte*) other + 32)));
            objArray[this.fuse_model.Index] = new string(Module1.GetString((ATL.CStringT*) ((byte*) other + 36)));
            objArray[this.fuse_kVmax.Index] = new string(Module1.GetString((ATL.CStringT*) ((byte*) other + 48)));
            objArray[this.fuse_intkA.Index] = new string(Module1.GetString((ATL.CStringT*) ((byte*) other + 52)));
            objArray[this.fuse_size.Index] = new string(Module1.GetString((ATL.CStringT*) ((byte*) other + 40)));
            objArray[this.fuse_contAmp.Index] = new string(Module1.GetString((ATL.CStringT*) ((byte*) other + 56)));
            return objArray;
        }

        protected unsafe int AddItem(CWHFuseType* theType)
        {
            object[] values = this.ItemObjectFactory(theType);
            int index = this.exDataGridView_Fuse.Rows.Add(values);
            // The row Tag stores only the record's address as an IntPtr, with no managed copy of
            // the record. The pointer must stay valid as long as the grid may read it.
            IntPtr ptr = new IntPtr((void*) theType);
            this.exDataGridView_Fuse.Rows[index].Tag = ptr;
            return index;
        }

        public unsafe void HookHost(CLibDialog* pHost)
        {
            this.m_pHost = pHost;
        }

        public unsafe void HookType(CWHFuseType* p, FuseTypeVector* m)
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
            // The int at byte offset 32 of the native parent is wrapped as the owner window, so
            // the dialog centres over that native window.
            LibDlgHostWindow owner = new LibDlgHostWindow(*(int*) ((byte*) pParent + 32));
            // OK maps to 1. Any other result maps to 2, including Cancel, the Escape key through
            // CancelButton, or closing the window.
            if (this.ShowDialog(owner) != DialogResult.OK)
            {
                return 2;
            }
            return 1;
        }

        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.panel1 = new Panel();
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.buttonHelp = new Button();
            this.exDataGridView_Fuse = new ExDataGridView();
            this.fuse_id = new ExDataGridViewTextBoxColumn();
            this.fuse_type = new ExDataGridViewTextBoxColumn();
            this.fuse_mfr = new ExDataGridViewTextBoxColumn();
            this.fuse_model = new ExDataGridViewTextBoxColumn();
            this.fuse_kVmax = new ExDataGridViewTextBoxColumn();
            this.fuse_intkA = new ExDataGridViewTextBoxColumn();
            this.fuse_size = new ExDataGridViewTextBoxColumn();
            this.fuse_contAmp = new ExDataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.exDataGridView_Fuse).BeginInit();
            this.SuspendLayout();
            this.panel2.Dock = DockStyle.Top;
            Point location = new Point(0, 0);
            this.panel2.Location = location;
            this.panel2.Name = "panel2";
            Size size = new Size(0x335, 0x4d);
            this.panel2.Size = size;
            this.panel2.TabIndex = 15;
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Dock = DockStyle.Bottom;
            Point point2 = new Point(0, 0x12a);
            this.panel1.Location = point2;
            this.panel1.Name = "panel1";
            Size size2 = new Size(0x335, 0x41);
            this.panel1.Size = size2;
            this.panel1.TabIndex = 0x10;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            Point point3 = new Point(0x279, 0x18);
            this.buttonCancel.Location = point3;
            this.buttonCancel.Name = "buttonCancel";
            Size size3 = new Size(0x4b, 0x17);
            this.buttonCancel.Size = size3;
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Tag = "Close the window and discard all changes";
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            Point point4 = new Point(0x2d7, 0x18);
            this.buttonOK.Location = point4;
            this.buttonOK.Name = "buttonOK";
            Size size4 = new Size(0x4b, 0x17);
            this.buttonOK.Size = size4;
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Tag = "Close the window and save all changes";
            this.buttonOK.Text = "&Select";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            Point point5 = new Point(0x21b, 0x18);
            this.buttonHelp.Location = point5;
            this.buttonHelp.Name = "buttonHelp";
            Size size5 = new Size(0x4b, 0x17);
            this.buttonHelp.Size = size5;
            this.buttonHelp.TabIndex = 5;
            this.buttonHelp.Tag = "Click to activate the help file";
            this.buttonHelp.Text = "&Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            this.exDataGridView_Fuse.AllowUserToAddRows = false;
            this.exDataGridView_Fuse.AllowUserToDeleteRows = false;
            this.exDataGridView_Fuse.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridViewColumn[] columns = new DataGridViewColumn[] { this.fuse_id, this.fuse_type, this.fuse_mfr, this.fuse_model, this.fuse_kVmax, this.fuse_intkA, this.fuse_size, this.fuse_contAmp };
            this.exDataGridView_Fuse.Columns.AddRange(columns);
            this.exDataGridView_Fuse.Dock = DockStyle.Fill;
            Point point6 = new Point(0, 0x4d);
            this.exDataGridView_Fuse.Location = point6;
            this.exDataGridView_Fuse.MultiSelect = false;
            this.exDataGridView_Fuse.Name = "exDataGridView_Fuse";
            this.exDataGridView_Fuse.ReadOnly = true;
            Color control = SystemColors.Control;
            this.exDataGridView_Fuse.ReadOnlyColor = control;
            this.exDataGridView_Fuse.RowHeadersVisible = false;
            this.exDataGridView_Fuse.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_Fuse.ShowRowNo = false;
            Size size6 = new Size(0x335, 0xdd);
            this.exDataGridView_Fuse.Size = size6;
            this.exDataGridView_Fuse.TabIndex = 0x11;
            Color red = Color.Red;
            this.exDataGridView_Fuse.VerifyColor = red;
            this.fuse_id.AllowNegative = false;
            this.fuse_id.AllowText = true;
            this.fuse_id.DecLen = 2;
            this.fuse_id.HeaderText = "Warehouse ID";
            this.fuse_id.IntegerOnly = false;
            this.fuse_id.MaxValue = 999.99f;
            this.fuse_id.MinValue = 0f;
            this.fuse_id.MumericalGroup = false;
            this.fuse_id.Name = "fuse_id";
            this.fuse_id.ReadOnly = true;
            this.fuse_type.AllowNegative = false;
            this.fuse_type.AllowText = true;
            this.fuse_type.DecLen = 2;
            this.fuse_type.HeaderText = "Type";
            this.fuse_type.IntegerOnly = false;
            this.fuse_type.MaxValue = 999.99f;
            this.fuse_type.MinValue = 0f;
            this.fuse_type.MumericalGroup = false;
            this.fuse_type.Name = "fuse_type";
            this.fuse_type.ReadOnly = true;
            this.fuse_mfr.AllowNegative = false;
            this.fuse_mfr.AllowText = true;
            this.fuse_mfr.DecLen = 2;
            this.fuse_mfr.HeaderText = "Manufacturer";
            this.fuse_mfr.IntegerOnly = false;
            this.fuse_mfr.MaxValue = 999.99f;
            this.fuse_mfr.MinValue = 0f;
            this.fuse_mfr.MumericalGroup = false;
            this.fuse_mfr.Name = "fuse_mfr";
            this.fuse_mfr.ReadOnly = true;
            this.fuse_model.AllowNegative = false;
            this.fuse_model.AllowText = true;
            this.fuse_model.DecLen = 2;
            this.fuse_model.HeaderText = "Model";
            this.fuse_model.IntegerOnly = false;
            this.fuse_model.MaxValue = 999.99f;
            this.fuse_model.MinValue = 0f;
            this.fuse_model.MumericalGroup = false;
            this.fuse_model.Name = "fuse_model";
            this.fuse_model.ReadOnly = true;
            this.fuse_kVmax.AllowNegative = false;
            this.fuse_kVmax.AllowText = true;
            this.fuse_kVmax.DecLen = 2;
            this.fuse_kVmax.HeaderText = "kVmax";
            this.fuse_kVmax.IntegerOnly = false;
            this.fuse_kVmax.MaxValue = 999.99f;
            this.fuse_kVmax.MinValue = 0f;
            this.fuse_kVmax.MumericalGroup = false;
            this.fuse_kVmax.Name = "fuse_kVmax";
            this.fuse_kVmax.ReadOnly = true;
            this.fuse_intkA.AllowNegative = false;
            this.fuse_intkA.AllowText = true;
            this.fuse_intkA.DecLen = 2;
            this.fuse_intkA.HeaderText = "Inter kA";
            this.fuse_intkA.IntegerOnly = false;
            this.fuse_intkA.MaxValue = 999.99f;
            this.fuse_intkA.MinValue = 0f;
            this.fuse_intkA.MumericalGroup = false;
            this.fuse_intkA.Name = "fuse_intkA";
            this.fuse_intkA.ReadOnly = true;
            this.fuse_size.AllowNegative = false;
            this.fuse_size.AllowText = true;
            this.fuse_size.DecLen = 2;
            this.fuse_size.HeaderText = "Size";
            this.fuse_size.IntegerOnly = false;
            this.fuse_size.MaxValue = 999.99f;
            this.fuse_size.MinValue = 0f;
            this.fuse_size.MumericalGroup = false;
            this.fuse_size.Name = "fuse_size";
            this.fuse_size.ReadOnly = true;
            this.fuse_contAmp.AllowNegative = false;
            this.fuse_contAmp.AllowText = true;
            this.fuse_contAmp.DecLen = 2;
            this.fuse_contAmp.HeaderText = "Cont. Amp";
            this.fuse_contAmp.IntegerOnly = false;
            this.fuse_contAmp.MaxValue = 999.99f;
            this.fuse_contAmp.MinValue = 0f;
            this.fuse_contAmp.MumericalGroup = false;
            this.fuse_contAmp.Name = "fuse_contAmp";
            this.fuse_contAmp.ReadOnly = true;
            SizeF ef = new SizeF(6f, 13f);
            this.AutoScaleDimensions = ef;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            Size same = new Size(0x335, 0x16b);
            base.ClientSize = same;
            base.Controls.Add(this.exDataGridView_Fuse);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel2);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "WHQPFuse";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Warehouse Quick Pick - Fuse";
            base.Load += new EventHandler(this.WHQPFuse_Load);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize) this.exDataGridView_Fuse).EndInit();
            this.ResumeLayout(false);
        }

        private void WHQPFuse_Load(object sender, EventArgs e)
        {
            this.InitPage();
            // Select is enabled only when InitPage has added at least one row, so OK cannot be
            // pressed with nothing to select.
            this.buttonOK.Enabled = this.exDataGridView_Fuse.RowCount > 0;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
        }
    }
}

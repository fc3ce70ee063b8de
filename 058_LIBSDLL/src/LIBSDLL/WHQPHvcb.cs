/*
 * Shows a modal pick list of records held in native memory. AddItem builds each grid row from a
 * native record and keeps that record's address in the row's Tag. The Hook methods and GroupNumber
 * store caller-supplied pointers and a number on the form. DoModal builds an owner window from the
 * native parent and maps the dialog result to 1 or 2. The Load handler fills the grid through
 * InitPage and enables Select only when rows exist.
 */
namespace LIBSDLL
{
    using Microsoft.VisualC;
    using MelraTo;
    using System;
    using System.ComponentModel;
    using System.Data.SqlServerCe;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class WHQPHvcb : Form
    {
        private Panel panel2;
        private Panel panel1;
        private Button buttonCancel;
        private Button buttonOK;
        private Button buttonHelp;
        private ExDataGridView exDataGridView_Hvcb;
        private ExDataGridViewTextBoxColumn hvcb_id;
        private ExDataGridViewTextBoxColumn hvcb_type;
        private ExDataGridViewTextBoxColumn hvcb_mfr;
        private ExDataGridViewTextBoxColumn hvcb_model;
        private ExDataGridViewTextBoxColumn hvcb_kV;
        private ExDataGridViewTextBoxColumn hvcb_intkA;
        private ExDataGridViewTextBoxColumn hvcb_kA_rms;
        private ExDataGridViewTextBoxColumn hvcb_kA_peak;
        private ExDataGridViewTextBoxColumn hvcb_amp;
        /// <summary>
        /// Native pointers supplied by the host. The form stores only the addresses, so the data
        /// they point to must stay alive for as long as the form may use it.
        /// </summary>
        private unsafe CLibDialog* m_pHost;
        private unsafe WHAccItem* m_pLibAcc;
        private unsafe CWHHvcbType* m_pItemType;
        private unsafe fvm* m_pItemVec;
        private int m_grpNum;
        private unsafe int* m_allElem;
        private Container components;

        public unsafe WHQPHvcb(WHAccItem* pLibAcc)
        {
            this.m_pLibAcc = pLibAcc;
            // If InitializeComponent throws, constructed stays false and the finally block
            // disposes the partly built form before the exception propagates.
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
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Same as the other constructor, but the accessor pointer is left null.
        /// </summary>
        public unsafe WHQPHvcb()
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
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        protected unsafe object[] ItemObjectFactory(CWHHvcbType* other)
        {
            // The array is sized by the grid's column count, and each value goes to its column's
            // Index. The values therefore line up with the columns whatever order the statements
            // below run in.
            object[] values = new object[this.exDataGridView_Hvcb.ColumnCount];
            // Each cell reads a field at a fixed byte offset inside the native record and turns it
            // into a managed string. The offsets must match that record's layout.
            values[this.hvcb_id.Index] = new string(Module1.eoio((ATL.ja*) ((byte*) other + 12)));
            values[this.hvcb_type.Index] = new string(Module1.eoio((ATL.ja*) ((byte*) other + 40)));
            values[this.hvcb_mfr.Index] = new string(Module1.eoio((ATL.ja*) ((byte*) other + 0x20)));
            values[this.hvcb_model.Index] = new string(Module1.eoio((ATL.ja*) ((byte*) other + 0x24)));
            values[this.hvcb_kV.Index] = new string(Module1.eoio((ATL.ja*) ((byte*) other + 0x2c)));
            values[this.hvcb_intkA.Index] = new string(Module1.eoio((ATL.ja*) ((byte*) other + 0x30)));
            values[this.hvcb_kA_rms.Index] = new string(Module1.eoio((ATL.ja*) ((byte*) other + 0x34)));
            values[this.hvcb_kA_peak.Index] = new string(Module1.eoio((ATL.ja*) ((byte*) other + 0x38)));
            values[this.hvcb_amp.Index] = new string(Module1.eoio((ATL.ja*) ((byte*) other + 60)));
            return values;
        }

        protected unsafe int AddItem(CWHHvcbType* theType)
        {
            int rowIndex;
            object[] values = this.ItemObjectFactory(theType);
            rowIndex = this.exDataGridView_Hvcb.Rows.Add(values);
            // Storing the record's address on the row lets a chosen row be traced back to its
            // native record.
            this.exDataGridView_Hvcb.Rows[rowIndex].Tag = new IntPtr((void*) theType);
            return rowIndex;
        }

        public unsafe void HookHost(CLibDialog* pHost)
        {
            this.m_pHost = pHost;
        }

        public unsafe void HookType(CWHHvcbType* p, fvm* m)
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

        /// <summary>
        /// Reads an int at byte offset 32 of the parent object to build the owner window. Closing
        /// with Select (OK) returns 1; Cancel or any other result returns 2.
        /// </summary>
        public unsafe int DoModal(CWnd* pParent)
        {
            return ((base.ShowDialog(new LibDlgHostWindow(*(int*) ((byte*) pParent + 32))) == DialogResult.OK) ? 1 : 2);
        }

        /// <summary>
        /// Layout adds up to the client height: the top panel is 0x4d (77), the grid 0xc2 (194) and
        /// the button panel 0x41 (65), and 77+194+65 = 336 = 0x150. The grid is read-only with
        /// single full-row selection. Select carries DialogResult.OK, and Cancel is the form's
        /// CancelButton, so Esc closes with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.panel1 = new Panel();
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.buttonHelp = new Button();
            this.exDataGridView_Hvcb = new ExDataGridView();
            this.hvcb_id = new ExDataGridViewTextBoxColumn();
            this.hvcb_type = new ExDataGridViewTextBoxColumn();
            this.hvcb_mfr = new ExDataGridViewTextBoxColumn();
            this.hvcb_model = new ExDataGridViewTextBoxColumn();
            this.hvcb_kV = new ExDataGridViewTextBoxColumn();
            this.hvcb_intkA = new ExDataGridViewTextBoxColumn();
            this.hvcb_kA_rms = new ExDataGridViewTextBoxColumn();
            this.hvcb_kA_peak = new ExDataGridViewTextBoxColumn();
            this.hvcb_amp = new ExDataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.exDataGridView_Hvcb).BeginInit();
            base.SuspendLayout();
            this.panel2.Dock = DockStyle.Top;
            Point point1 = new Point(0, 0);
            this.panel2.Location = point1;
            this.panel2.Name = "panel2";
            Size size1 = new Size(0x347, 0x4d);
            this.panel2.Size = size1;
            this.panel2.TabIndex = 15;
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Dock = DockStyle.Bottom;
            Point point2 = new Point(0, 0x10f);
            this.panel1.Location = point2;
            this.panel1.Name = "panel1";
            Size size2 = new Size(0x347, 0x41);
            this.panel1.Size = size2;
            this.panel1.TabIndex = 0x10;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            Point point3 = new Point(650, 0x18);
            this.buttonCancel.Location = point3;
            this.buttonCancel.Name = "buttonCancel";
            Size size3 = new Size(0x4b, 0x17);
            this.buttonCancel.Size = size3;
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Tag = "Close the window and discard all changes";
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            Point point4 = new Point(0x2e8, 0x18);
            this.buttonOK.Location = point4;
            this.buttonOK.Name = "buttonOK";
            Size size4 = new Size(0x4b, 0x17);
            this.buttonOK.Size = size4;
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Tag = "Close the window and save all changes";
            this.buttonOK.Text = "&Select";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            Point point5 = new Point(0x22c, 0x18);
            this.buttonHelp.Location = point5;
            this.buttonHelp.Name = "buttonHelp";
            Size size5 = new Size(0x4b, 0x17);
            this.buttonHelp.Size = size5;
            this.buttonHelp.TabIndex = 5;
            this.buttonHelp.Tag = "Click to activate the help file";
            this.buttonHelp.Text = "&Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            this.exDataGridView_Hvcb.AllowUserToAddRows = false;
            this.exDataGridView_Hvcb.AllowUserToDeleteRows = false;
            this.exDataGridView_Hvcb.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView_Hvcb.Columns.AddRange(new DataGridViewColumn[] { 
                this.hvcb_id, this.hvcb_type, this.hvcb_mfr, this.hvcb_model, this.hvcb_kV, this.hvcb_intkA, this.hvcb_kA_rms, this.hvcb_kA_peak, 
                this.hvcb_amp
             });
            this.exDataGridView_Hvcb.Dock = DockStyle.Fill;
            Point point6 = new Point(0, 0x4d);
            this.exDataGridView_Hvcb.Location = point6;
            this.exDataGridView_Hvcb.MultiSelect = false;
            this.exDataGridView_Hvcb.Name = "exDataGridView_Hvcb";
            this.exDataGridView_Hvcb.ReadOnly = true;
            Color controlUnsafePointer = SystemColors.Control;
            this.exDataGridView_Hvcb.ReadOnlyColor = controlUnsafePointer;
            this.exDataGridView_Hvcb.RowHeadersVisible = false;
            this.exDataGridView_Hvcb.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_Hvcb.ShowRowNo = false;
            Size size6 = new Size(0x347, 0xc2);
            this.exDataGridView_Hvcb.Size = size6;
            this.exDataGridView_Hvcb.TabIndex = 0x11;
            Color red = Color.Red;
            this.exDataGridView_Hvcb.VerifyColor = red;
            this.hvcb_id.AllowNegative = false;
            this.hvcb_id.AllowText = true;
            this.hvcb_id.DecLen = 2;
            this.hvcb_id.HeaderText = "Warehouse ID";
            this.hvcb_id.IntegerOnly = false;
            this.hvcb_id.MaxValue = 999.99f;
            this.hvcb_id.MinValue = 0f;
            this.hvcb_id.MumericalGroup = false;
            this.hvcb_id.Name = "hvcb_id";
            this.hvcb_id.ReadOnly = true;
            this.hvcb_type.AllowNegative = false;
            this.hvcb_type.AllowText = true;
            this.hvcb_type.DecLen = 2;
            this.hvcb_type.HeaderText = "Type";
            this.hvcb_type.IntegerOnly = false;
            this.hvcb_type.MaxValue = 999.99f;
            this.hvcb_type.MinValue = 0f;
            this.hvcb_type.MumericalGroup = false;
            this.hvcb_type.Name = "hvcb_type";
            this.hvcb_type.ReadOnly = true;
            this.hvcb_type.Width = 80;
            this.hvcb_mfr.AllowNegative = false;
            this.hvcb_mfr.AllowText = true;
            this.hvcb_mfr.DecLen = 2;
            this.hvcb_mfr.HeaderText = "Manufacturer";
            this.hvcb_mfr.IntegerOnly = false;
            this.hvcb_mfr.MaxValue = 999.99f;
            this.hvcb_mfr.MinValue = 0f;
            this.hvcb_mfr.MumericalGroup = false;
            this.hvcb_mfr.Name = "hvcb_mfr";
            this.hvcb_mfr.ReadOnly = true;
            this.hvcb_model.AllowNegative = false;
            this.hvcb_model.AllowText = true;
            this.hvcb_model.DecLen = 2;
            this.hvcb_model.HeaderText = "Model";
            this.hvcb_model.IntegerOnly = false;
            this.hvcb_model.MaxValue = 999.99f;
            this.hvcb_model.MinValue = 0f;
            this.hvcb_model.MumericalGroup = false;
            this.hvcb_model.Name = "hvcb_model";
            this.hvcb_model.ReadOnly = true;
            this.hvcb_kV.AllowNegative = false;
            this.hvcb_kV.AllowText = true;
            this.hvcb_kV.DecLen = 2;
            this.hvcb_kV.HeaderText = "kV";
            this.hvcb_kV.IntegerOnly = false;
            this.hvcb_kV.MaxValue = 999.99f;
            this.hvcb_kV.MinValue = 0f;
            this.hvcb_kV.MumericalGroup = false;
            this.hvcb_kV.Name = "hvcb_kV";
            this.hvcb_kV.ReadOnly = true;
            this.hvcb_kV.Width = 80;
            this.hvcb_intkA.AllowNegative = false;
            this.hvcb_intkA.AllowText = true;
            this.hvcb_intkA.DecLen = 2;
            this.hvcb_intkA.HeaderText = "Inter kA";
            this.hvcb_intkA.IntegerOnly = false;
            this.hvcb_intkA.MaxValue = 999.99f;
            this.hvcb_intkA.MinValue = 0f;
            this.hvcb_intkA.MumericalGroup = false;
            this.hvcb_intkA.Name = "hvcb_intkA";
            this.hvcb_intkA.ReadOnly = true;
            this.hvcb_intkA.Width = 80;
            this.hvcb_kA_rms.AllowNegative = false;
            this.hvcb_kA_rms.AllowText = true;
            this.hvcb_kA_rms.DecLen = 2;
            this.hvcb_kA_rms.HeaderText = "C&L kA rms";
            this.hvcb_kA_rms.IntegerOnly = false;
            this.hvcb_kA_rms.MaxValue = 999.99f;
            this.hvcb_kA_rms.MinValue = 0f;
            this.hvcb_kA_rms.MumericalGroup = false;
            this.hvcb_kA_rms.Name = "hvcb_kA_rms";
            this.hvcb_kA_rms.ReadOnly = true;
            this.hvcb_kA_peak.AllowNegative = false;
            this.hvcb_kA_peak.AllowText = true;
            this.hvcb_kA_peak.DecLen = 2;
            this.hvcb_kA_peak.HeaderText = "C&L kA peak";
            this.hvcb_kA_peak.IntegerOnly = false;
            this.hvcb_kA_peak.MaxValue = 999.99f;
            this.hvcb_kA_peak.MinValue = 0f;
            this.hvcb_kA_peak.MumericalGroup = false;
            this.hvcb_kA_peak.Name = "hvcb_kA_peak";
            this.hvcb_kA_peak.ReadOnly = true;
            this.hvcb_amp.AllowNegative = false;
            this.hvcb_amp.AllowText = true;
            this.hvcb_amp.DecLen = 2;
            this.hvcb_amp.HeaderText = "Max Amp";
            this.hvcb_amp.IntegerOnly = false;
            this.hvcb_amp.MaxValue = 999.99f;
            this.hvcb_amp.MinValue = 0f;
            this.hvcb_amp.MumericalGroup = false;
            this.hvcb_amp.Name = "hvcb_amp";
            this.hvcb_amp.ReadOnly = true;
            this.hvcb_amp.Width = 80;
            SizeF ef = new SizeF(6f, 13f);
            base.AutoScaleDimensions = ef;
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.buttonCancel;
            Size size7 = new Size(0x347, 0x150);
            base.ClientSize = size7;
            base.Controls.Add(this.exDataGridView_Hvcb);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel2);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "WHQPHvcb";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Warehouse Quick Pick - HVCB";
            base.Load += new EventHandler(this.WHQPHvcb_Load);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize) this.exDataGridView_Hvcb).EndInit();
            base.ResumeLayout(false);
        }

        private void WHQPHvcb_Load(object sender, EventArgs e)
        {
            this.InitPage();
            // With an empty grid Select stays disabled, so nothing can be picked.
            this.buttonOK.Enabled = this.exDataGridView_Hvcb.RowCount > 0;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally block makes sure the base form is disposed even if disposing the
                // components throws.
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
    }
}

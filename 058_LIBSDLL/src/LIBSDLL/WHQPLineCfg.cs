/*
 * Shows a modal, read-only grid of line configuration records held in native memory and lets the
 * user pick one of them. A caller builds the form, passes native pointers in through the
 * constructor, the Hook methods and GroupNumber, then opens it with DoModal. On load the form
 * hides its group controls, calls InitPage, and enables Select only when the grid has rows.
 * AddItem builds each row from one native record: ItemObjectFactory copies the record's text
 * fields into the column slots, and the record's address is kept in the row's Tag. The converter
 * classes give property editors fixed, exclusive lists of string values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Microsoft.VisualC;
using MelraTo;

namespace LIBSDLL
{
    public unsafe partial class WHQPLineCfg : Form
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
        private ExDataGridView exDataGridView_LineCfg;
        private ExDataGridViewTextBoxColumn linecfg_id;
        private ExDataGridViewTextBoxColumn linecfg_type;
        private ExDataGridViewTextBoxColumn linecfg_phase;
        private ExDataGridViewTextBoxColumn linecfg_neutral;
        private ExDataGridViewTextBoxColumn linecfg_grounding;
        /// <summary>
        /// These native pointers start as null and are only assigned by the constructor or the Hook
        /// methods. Nothing here copies what they point to, so the caller must keep them valid
        /// while the dialog is in use.
        /// </summary>
        private CLibDialog* m_pHost;
        private WHAccItem* m_pLibAcc;
        private CWHLineCfgType* m_pItemType;
        private fsz* m_pItemVec;
        private int m_grpNum;
        private int* m_allElem;
        private Container components;

        public WHQPLineCfg(WHAccItem* pLibAcc)
        {
            this.m_pLibAcc = pLibAcc;
            // The flag stays false if InitializeComponent throws partway. The finally block then
            // disposes the half-built form before the exception propagates.
            bool completed = false;
            try
            {
                this.m_pHost = null;
                this.m_pItemType = null;
                this.m_pItemVec = null;
                this.m_allElem = null;
                this.m_grpNum = 0;
                this.InitializeComponent();
                completed = true;
            }
            finally
            {
                if (!completed)
                {
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        /// This constructor leaves m_pLibAcc null; the rest of its setup matches the other
        /// constructor.
        /// </summary>
        public WHQPLineCfg()
        {
            this.m_pLibAcc = null;
            bool completed = false;
            try
            {
                this.m_pHost = null;
                this.m_pItemType = null;
                this.m_pItemVec = null;
                this.m_allElem = null;
                this.m_grpNum = 0;
                this.InitializeComponent();
                completed = true;
            }
            finally
            {
                if (!completed)
                {
                    base.Dispose(true);
                }
            }
        }
        private void ReleaseComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }
        /// <summary>
        /// Builds one grid row from a native record by reading five string fields at fixed byte
        /// offsets. Each field is passed through Module1.eoio and converted to a managed string.
        /// </summary>
        protected object[] ItemObjectFactory(CWHLineCfgType* other)
        {
            checked
            {
                // The array is sized by the grid's column count and filled by each column's Index.
                // Values therefore follow the grid's column order, whatever order the fields are
                // read in.
                object[] dst = new object[this.exDataGridView_LineCfg.ColumnCount];
                dst[this.linecfg_id.Index] = new string(Module1.eoio((ATL.ja*)((byte*)other + 0xc)));
                dst[this.linecfg_type.Index] = new string(Module1.eoio((ATL.ja*)((byte*)other + 0x40)));
                dst[this.linecfg_phase.Index] = new string(Module1.eoio((ATL.ja*)((byte*)other + 0x44)));
                dst[this.linecfg_neutral.Index] = new string(Module1.eoio((ATL.ja*)((byte*)other + 0x48)));
                dst[this.linecfg_grounding.Index] = new string(Module1.eoio((ATL.ja*)((byte*)other + 0x4c)));
                return dst;
            }
        }
        protected int AddItem(CWHLineCfgType* theType)
        {
            checked
            {
                object[] values = this.ItemObjectFactory(theType);
                // Rows.Add returns the new row's index, which the next steps use to find the row
                // again.
                int rowIndex = this.exDataGridView_LineCfg.Rows.Add(values);
                IntPtr pWHLineCfgType = new IntPtr((void*) theType);
                // The row keeps only the record's address, not a copy. Code that reads a selected
                // row can map it back to its native record this way, as long as that record is
                // still alive.
                this.exDataGridView_LineCfg.Rows[rowIndex].Tag = pWHLineCfgType;
                return rowIndex;
            }
        }
        public void HookHost(CLibDialog* pHost)
        {
            this.m_pHost = pHost;
        }
        /// <summary>
        /// Stores the record pointer and the fsz pointer as a pair; this method does nothing else
        /// with them.
        /// </summary>
        public void HookType(CWHLineCfgType* p, fsz* m)
        {
            this.m_pItemType = p;
            this.m_pItemVec = m;
        }
        public void HookAllElem(int* all)
        {
            this.m_allElem = all;
        }
        public void GroupNumber(int num)
        {
            this.m_grpNum = num;
        }
        /// <summary>
        /// Maps the WinForms result to an int. OK returns 1; Cancel, Escape or closing the window
        /// returns 2.
        /// </summary>
        public int DoModal(CWnd* pParent)
        {
            checked
            {
                // The owner window is built from an int read at a fixed slot inside the parent
                // object.
                return ((this.ShowDialog(new LibDlgHostWindow(*((int*) pParent + 8))) != DialogResult.OK) ? 2 : 1);
            }
        }

        /// <summary>
        /// The grid is added first and docked Fill, so WinForms lays it out after the bottom and
        /// top panels and it takes the space between them. The grid is read-only, selects full rows
        /// and allows no multi-select, so at most one row is selected.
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
            this.exDataGridView_LineCfg = new ExDataGridView();
            this.linecfg_id = new ExDataGridViewTextBoxColumn();
            this.linecfg_type = new ExDataGridViewTextBoxColumn();
            this.linecfg_phase = new ExDataGridViewTextBoxColumn();
            this.linecfg_neutral = new ExDataGridViewTextBoxColumn();
            this.linecfg_grounding = new ExDataGridViewTextBoxColumn();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.exDataGridView_LineCfg).BeginInit();
            base.SuspendLayout();
            this.panel2.Controls.Add(this.radioBtnAll);
            this.panel2.Controls.Add(this.radioBtnSingle);
            this.panel2.Controls.Add(this.labelGrpNum);
            this.panel2.Controls.Add(this.labelNum);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x216, 0x4d);
            this.panel2.TabIndex = 14;
            this.radioBtnAll.AutoSize = true;
            this.radioBtnAll.Location = new Point(0x8d, 0x2b);
            this.radioBtnAll.Name = "radioBtnAll";
            this.radioBtnAll.Size = new Size(0xa1, 0x11);
            this.radioBtnAll.TabIndex = 12;
            this.radioBtnAll.TabStop = true;
            this.radioBtnAll.Text = "For All Elements in the Group";
            this.radioBtnAll.UseVisualStyleBackColor = true;
            this.radioBtnSingle.AutoSize = true;
            this.radioBtnSingle.Location = new Point(0x8d, 20);
            this.radioBtnSingle.Name = "radioBtnSingle";
            this.radioBtnSingle.Size = new Size(0x7b, 0x11);
            this.radioBtnSingle.TabIndex = 11;
            this.radioBtnSingle.TabStop = true;
            this.radioBtnSingle.Text = "For the Element Only";
            this.radioBtnSingle.UseVisualStyleBackColor = true;
            this.labelGrpNum.AutoSize = true;
            this.labelGrpNum.Location = new Point(0x15d, 0x2f);
            this.labelGrpNum.Name = "labelGrpNum";
            this.labelGrpNum.Size = new Size(0x4f, 13);
            this.labelGrpNum.TabIndex = 10;
            this.labelGrpNum.Text = "Group Number:";
            this.labelNum.AutoSize = true;
            this.labelNum.Location = new Point(0x1b2, 0x2f);
            this.labelNum.Name = "labelNum";
            this.labelNum.Size = new Size(13, 13);
            this.labelNum.TabIndex = 6;
            this.labelNum.Text = "0";
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 0x131);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x216, 0x41);
            this.panel1.TabIndex = 15;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(0x14f, 0x18);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(0x4b, 0x17);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Tag = "Close the window and discard all changes";
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(0x1ad, 0x18);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(0x4b, 0x17);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Tag = "Close the window and save all changes";
            this.buttonOK.Text = "&Select";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonHelp.Location = new Point(0xf1, 0x18);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new Size(0x4b, 0x17);
            this.buttonHelp.TabIndex = 5;
            this.buttonHelp.Tag = "Click to activate the help file";
            this.buttonHelp.Text = "&Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            this.exDataGridView_LineCfg.AllowUserToAddRows = false;
            this.exDataGridView_LineCfg.AllowUserToDeleteRows = false;
            this.exDataGridView_LineCfg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView_LineCfg.Columns.AddRange(new DataGridViewColumn[] { this.linecfg_id, this.linecfg_type, this.linecfg_phase, this.linecfg_neutral, this.linecfg_grounding });
            this.exDataGridView_LineCfg.Dock = DockStyle.Fill;
            this.exDataGridView_LineCfg.Location = new Point(0, 0x4d);
            this.exDataGridView_LineCfg.MultiSelect = false;
            this.exDataGridView_LineCfg.Name = "exDataGridView_LineCfg";
            this.exDataGridView_LineCfg.ReadOnly = true;
            this.exDataGridView_LineCfg.ReadOnlyColor = SystemColors.Control;
            this.exDataGridView_LineCfg.RowHeadersVisible = false;
            this.exDataGridView_LineCfg.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_LineCfg.ShowRowNo = false;
            this.exDataGridView_LineCfg.Size = new Size(0x216, 0xe4);
            this.exDataGridView_LineCfg.TabIndex = 0x10;
            this.exDataGridView_LineCfg.VerifyColor = Color.Red;
            this.linecfg_id.AllowNegative = false;
            this.linecfg_id.AllowText = true;
            this.linecfg_id.DecLen = 2;
            this.linecfg_id.HeaderText = "Warehouse ID";
            this.linecfg_id.IntegerOnly = false;
            this.linecfg_id.MaxValue = 999.99f;
            this.linecfg_id.MinValue = 0f;
            this.linecfg_id.MumericalGroup = false;
            this.linecfg_id.Name = "linecfg_id";
            this.linecfg_id.ReadOnly = true;
            this.linecfg_type.AllowNegative = false;
            this.linecfg_type.AllowText = true;
            this.linecfg_type.DecLen = 2;
            this.linecfg_type.HeaderText = "Type";
            this.linecfg_type.IntegerOnly = false;
            this.linecfg_type.MaxValue = 999.99f;
            this.linecfg_type.MinValue = 0f;
            this.linecfg_type.MumericalGroup = false;
            this.linecfg_type.Name = "linecfg_type";
            this.linecfg_type.ReadOnly = true;
            this.linecfg_phase.AllowNegative = false;
            this.linecfg_phase.AllowText = true;
            this.linecfg_phase.DecLen = 2;
            this.linecfg_phase.HeaderText = "Phase Type";
            this.linecfg_phase.IntegerOnly = false;
            this.linecfg_phase.MaxValue = 999.99f;
            this.linecfg_phase.MinValue = 0f;
            this.linecfg_phase.MumericalGroup = false;
            this.linecfg_phase.Name = "linecfg_phase";
            this.linecfg_phase.ReadOnly = true;
            this.linecfg_neutral.AllowNegative = false;
            this.linecfg_neutral.AllowText = true;
            this.linecfg_neutral.DecLen = 2;
            this.linecfg_neutral.HeaderText = "# Neutral";
            this.linecfg_neutral.IntegerOnly = false;
            this.linecfg_neutral.MaxValue = 999.99f;
            this.linecfg_neutral.MinValue = 0f;
            this.linecfg_neutral.MumericalGroup = false;
            this.linecfg_neutral.Name = "linecfg_neutral";
            this.linecfg_neutral.ReadOnly = true;
            this.linecfg_grounding.AllowNegative = false;
            this.linecfg_grounding.AllowText = true;
            this.linecfg_grounding.DecLen = 2;
            this.linecfg_grounding.HeaderText = "# Grounding";
            this.linecfg_grounding.IntegerOnly = false;
            this.linecfg_grounding.MaxValue = 999.99f;
            this.linecfg_grounding.MinValue = 0f;
            this.linecfg_grounding.MumericalGroup = false;
            this.linecfg_grounding.Name = "linecfg_grounding";
            this.linecfg_grounding.ReadOnly = true;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.buttonCancel;
            base.ClientSize = new Size(0x216, 370);
            base.Controls.Add(this.exDataGridView_LineCfg);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel2);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "WHQPLineCfg";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Warehouse Quick Pick - Line Configuration";
            base.Load += new EventHandler(this.WHQPLineCfg_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)this.exDataGridView_LineCfg).EndInit();
            base.ResumeLayout(false);
        }

        private void WHQPLineCfg_Load(object sender, EventArgs e)
        {
            checked
            {
                this.radioBtnAll.Visible = false;
                this.radioBtnSingle.Visible = false;
                this.labelGrpNum.Visible = false;
                this.labelNum.Visible = false;
                this.InitPage();
                // With zero rows, Select stays disabled, so the dialog can only close through
                // Cancel. With one or more rows it is enabled.
                this.buttonOK.Enabled = this.exDataGridView_LineCfg.RowCount > 0;
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// The attribute lets corrupted-state exceptions reach the finally block below.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseComponents();
                }
                finally
                {
                    // The finally block makes base disposal run even if releasing the components
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
    /// <summary>
    /// Returning true from both methods asks an editor for a drop-down that accepts only listed
    /// values. Without a GetStandardValues override, the list comes from the base StringConverter.
    /// </summary>
    public class LineCfgTypeConverter : StringConverter
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }        
    }

    public class LineCfgPhaseConverter : StringConverter
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }        
    }

    public class LineCfgUnitConverter : StringConverter
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }        
    }

    public class LineCfgNeutralConverter : StringConverter
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        /// <summary>
        /// Offers exactly "0" and "1", and because the list is exclusive no other value is
        /// accepted.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new TypeConverter.StandardValuesCollection(new string[] { "0", "1" });
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }        
    }

    public class LineCfgGroundingConverter : StringConverter
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        /// <summary>
        /// Offers exactly "0", "1" and "2"; as with the neutral converter, no other value is
        /// accepted.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new TypeConverter.StandardValuesCollection(new string[] { "0", "1", "2" });
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }        
    }
}

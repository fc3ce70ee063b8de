/*
 * A Windows Forms dialog that lists distribution transformer records in a read-only grid where one
 * whole row is selected at a time. The caller passes raw native pointers through the constructor,
 * the Hook methods and GroupNumber, and the form keeps them in fields. DoModal shows the form
 * modal to the caller's native window and turns the result into 1 or 2. AddItem turns each native
 * record into a row of strings and keeps the record's pointer in the row Tag, so a chosen row
 * leads back to its record.
 */
namespace LIBSDLL
{
    using System;
    using System.Xml.Schema;
    using System.Runtime.CompilerServices;
    using System.Drawing;
    using System.Resources;

    using System.Windows.Forms;

    /// <summary>
    /// Quick pick dialog for warehouse distribution transformer types.
    /// </summary>
    public partial class WHQPXfmr : Form
    {
        /// <summary>
        /// Keeps the library access pointer; the other pointer fields start null and the group
        /// number starts at 0 until the Hook methods and GroupNumber set them.
        /// </summary>
        public unsafe WHQPXfmr(WHAccItem* pLibAcc)
        {
            m_pLibAcc = pLibAcc;
            m_pHost = null;
            m_pItemType = null;
            m_pItemVec = null;
            m_allElem = null;
            m_grpNum = 0;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// Same as the other constructor but leaves the library access pointer null as well.
        /// </summary>
        public unsafe WHQPXfmr()
        {
            m_pLibAcc = null;
            m_pHost = null;
            m_pItemType = null;
            m_pItemVec = null;
            m_allElem = null;
            m_grpNum = 0;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Function for items management
        /// <summary>
        /// Places each text field by its column's Index rather than a fixed position, so the row
        /// still matches if designer columns move; each m_Txt buffer is read as a null-terminated
        /// UTF-16 string.
        /// </summary>
        protected unsafe object[] ItemObjectFactory(CWHXfmrType* other)
        {
            object[] rowData = new object[exDataGridView_Xfmr.ColumnCount];
            rowData[xfmr_id.Index] = new string((char*)other->m_ID.m_Txt);
            rowData[xfmr_mfr.Index] = new string((char*)other->m_MFR.m_Txt);
            rowData[xfmr_model.Index] = new string((char*)other->m_Model.m_Txt);
            rowData[xfmr_type.Index] = new string((char*)other->m_CoreType.m_Txt);
            rowData[xfmr_kVA.Index] = new string((char*)other->m_kVA.m_Txt);
            rowData[xfmr_kV.Index] = new string((char*)other->m_Voltage.m_Txt);
            rowData[xfmr_low_kV.Index] = new string((char*)other->m_Voltage2.m_Txt);
            rowData[xfmr_phase.Index] = new string((char*)other->m_Phase.m_Txt);
            return rowData;
        }
        protected unsafe int AddItem(CWHXfmrType* theType)
        {
            int ndx;
            // Prepare element for the DataRow
            object[] row = ItemObjectFactory(theType);
            // Add row into the grid
            ndx = exDataGridView_Xfmr.Rows.Add(row);
            // The Tag wraps the caller's pointer itself, not a copy, so the record has to stay
            // valid while the row is used.
            IntPtr lPtr = new IntPtr(theType);
            exDataGridView_Xfmr.Rows[ndx].Tag = lPtr;	// Set tag with pointer to internal CWHXfmrType
            // With AllowUserToAddRows false there is no placeholder row, so the first row added to
            // an empty grid gets index 0.
            return (ndx);
        }
        #endregion
        public unsafe void HookHost(CLibDialog* pHost)
        {
            m_pHost = pHost;
        }
        public unsafe void HookType(CWHXfmrType* p, fvn* m)
        {
            m_pItemType = p;
            m_pItemVec = m;
        }
        public unsafe void HookAllElem(int* all)
        {
            m_allElem = all;
        }
        public void GroupNumber(int num)
        {
            m_grpNum = num;
        }

        /// <summary>
        /// Returns 1 only when the dialog closes with OK, which the Select button sets; Cancel,
        /// Escape or closing the window returns 2.
        /// </summary>
        public unsafe int DoModal(CWnd* pParent)
        {
            LibDlgHostWindow host = new LibDlgHostWindow((int)pParent->m_hWnd);
            if (ShowDialog(host) != System.Windows.Forms.DialogResult.OK)
            {
                return 2;
            }
            else
            {
                return 1;
            }
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private unsafe void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.exDataGridView_Xfmr = new MelraTo.ExDataGridView();
            this.xfmr_id = new MelraTo.ExDataGridViewTextBoxColumn();
            this.xfmr_mfr = new MelraTo.ExDataGridViewTextBoxColumn();
            this.xfmr_model = new MelraTo.ExDataGridViewTextBoxColumn();
            this.xfmr_type = new MelraTo.ExDataGridViewTextBoxColumn();
            this.xfmr_kVA = new MelraTo.ExDataGridViewTextBoxColumn();
            this.xfmr_kV = new MelraTo.ExDataGridViewTextBoxColumn();
            this.xfmr_low_kV = new MelraTo.ExDataGridViewTextBoxColumn();
            this.xfmr_phase = new MelraTo.ExDataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Xfmr)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(842, 77);
            this.panel2.TabIndex = 14;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 300);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(842, 65);
            this.panel1.TabIndex = 15;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(642, 24);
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
            this.buttonOK.Location = new System.Drawing.Point(736, 24);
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
            this.buttonHelp.Location = new System.Drawing.Point(548, 24);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 5;
            this.buttonHelp.Tag = "Click to activate the help file";
            this.buttonHelp.Text = "&Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // exDataGridView_Xfmr
            // 
            this.exDataGridView_Xfmr.AllowUserToAddRows = false;
            this.exDataGridView_Xfmr.AllowUserToDeleteRows = false;
            this.exDataGridView_Xfmr.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView_Xfmr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xfmr_id,
            this.xfmr_mfr,
            this.xfmr_model,
            this.xfmr_type,
            this.xfmr_kVA,
            this.xfmr_kV,
            this.xfmr_low_kV,
            this.xfmr_phase});
            this.exDataGridView_Xfmr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridView_Xfmr.Location = new System.Drawing.Point(0, 77);
            this.exDataGridView_Xfmr.MultiSelect = false;
            this.exDataGridView_Xfmr.Name = "exDataGridView_Xfmr";
            this.exDataGridView_Xfmr.ReadOnly = true;
            this.exDataGridView_Xfmr.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.exDataGridView_Xfmr.RowHeadersVisible = false;
            this.exDataGridView_Xfmr.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_Xfmr.ShowRowNo = false;
            this.exDataGridView_Xfmr.Size = new System.Drawing.Size(842, 223);
            this.exDataGridView_Xfmr.TabIndex = 16;
            this.exDataGridView_Xfmr.VerifyColor = System.Drawing.Color.Red;
            // 
            // xfmr_id
            // 
            this.xfmr_id.AllowNegative = false;
            this.xfmr_id.AllowText = true;
            this.xfmr_id.DecLen = ((byte)(2));
            this.xfmr_id.HeaderText = "Warehouse ID";
            this.xfmr_id.IntegerOnly = false;
            this.xfmr_id.MaxValue = 999.99F;
            this.xfmr_id.MinValue = 0F;
            this.xfmr_id.MumericalGroup = false;
            this.xfmr_id.Name = "xfmr_id";
            this.xfmr_id.ReadOnly = true;
            // 
            // xfmr_mfr
            // 
            this.xfmr_mfr.AllowNegative = false;
            this.xfmr_mfr.AllowText = true;
            this.xfmr_mfr.DecLen = ((byte)(2));
            this.xfmr_mfr.HeaderText = "Manfuacturer";
            this.xfmr_mfr.IntegerOnly = false;
            this.xfmr_mfr.MaxValue = 999.99F;
            this.xfmr_mfr.MinValue = 0F;
            this.xfmr_mfr.MumericalGroup = false;
            this.xfmr_mfr.Name = "xfmr_mfr";
            this.xfmr_mfr.ReadOnly = true;
            // 
            // xfmr_model
            // 
            this.xfmr_model.AllowNegative = false;
            this.xfmr_model.AllowText = true;
            this.xfmr_model.DecLen = ((byte)(2));
            this.xfmr_model.HeaderText = "Model";
            this.xfmr_model.IntegerOnly = false;
            this.xfmr_model.MaxValue = 999.99F;
            this.xfmr_model.MinValue = 0F;
            this.xfmr_model.MumericalGroup = false;
            this.xfmr_model.Name = "xfmr_model";
            this.xfmr_model.ReadOnly = true;
            // 
            // xfmr_type
            // 
            this.xfmr_type.AllowNegative = false;
            this.xfmr_type.AllowText = true;
            this.xfmr_type.DecLen = ((byte)(2));
            this.xfmr_type.HeaderText = "Type";
            this.xfmr_type.IntegerOnly = false;
            this.xfmr_type.MaxValue = 999.99F;
            this.xfmr_type.MinValue = 0F;
            this.xfmr_type.MumericalGroup = false;
            this.xfmr_type.Name = "xfmr_type";
            this.xfmr_type.ReadOnly = true;
            // 
            // xfmr_kVA
            // 
            this.xfmr_kVA.AllowNegative = false;
            this.xfmr_kVA.AllowText = true;
            this.xfmr_kVA.DecLen = ((byte)(2));
            this.xfmr_kVA.HeaderText = "kVA";
            this.xfmr_kVA.IntegerOnly = false;
            this.xfmr_kVA.MaxValue = 999.99F;
            this.xfmr_kVA.MinValue = 0F;
            this.xfmr_kVA.MumericalGroup = false;
            this.xfmr_kVA.Name = "xfmr_kVA";
            this.xfmr_kVA.ReadOnly = true;
            // 
            // xfmr_kV
            // 
            this.xfmr_kV.AllowNegative = false;
            this.xfmr_kV.AllowText = true;
            this.xfmr_kV.DecLen = ((byte)(2));
            this.xfmr_kV.HeaderText = "kV, HV";
            this.xfmr_kV.IntegerOnly = false;
            this.xfmr_kV.MaxValue = 999.99F;
            this.xfmr_kV.MinValue = 0F;
            this.xfmr_kV.MumericalGroup = false;
            this.xfmr_kV.Name = "xfmr_kV";
            this.xfmr_kV.ReadOnly = true;
            // 
            // xfmr_low_kV
            // 
            this.xfmr_low_kV.AllowNegative = false;
            this.xfmr_low_kV.AllowText = true;
            this.xfmr_low_kV.DecLen = ((byte)(2));
            this.xfmr_low_kV.HeaderText = "kV, LV";
            this.xfmr_low_kV.IntegerOnly = false;
            this.xfmr_low_kV.MaxValue = 999.99F;
            this.xfmr_low_kV.MinValue = 0F;
            this.xfmr_low_kV.MumericalGroup = false;
            this.xfmr_low_kV.Name = "xfmr_low_kV";
            this.xfmr_low_kV.ReadOnly = true;
            // 
            // xfmr_phase
            // 
            this.xfmr_phase.AllowNegative = false;
            this.xfmr_phase.AllowText = true;
            this.xfmr_phase.DecLen = ((byte)(2));
            this.xfmr_phase.HeaderText = "Phase";
            this.xfmr_phase.IntegerOnly = false;
            this.xfmr_phase.MaxValue = 999.99F;
            this.xfmr_phase.MinValue = 0F;
            this.xfmr_phase.MumericalGroup = false;
            this.xfmr_phase.Name = "xfmr_phase";
            this.xfmr_phase.ReadOnly = true;
            // 
            // WHQPXfmr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(842, 365);
            this.Controls.Add(this.exDataGridView_Xfmr);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WHQPXfmr";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Warehouse Quick Pick - Distribution Transformer";
            this.Load += new System.EventHandler(this.WHQPXfmr_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Xfmr)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void WHQPXfmr_Load(object sender, EventArgs e)
        {
            InitPage();
            // Select stays disabled when the grid has no rows, so an empty list cannot end with
            // OK.
            buttonOK.Enabled = (exDataGridView_Xfmr.RowCount > 0);
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {

        }
        private Panel panel2;
        private Panel panel1;
        private Button buttonCancel;
        private Button buttonOK;
        private Button buttonHelp;
        private MelraTo.ExDataGridView exDataGridView_Xfmr;
        private MelraTo.ExDataGridViewTextBoxColumn xfmr_id;
        private MelraTo.ExDataGridViewTextBoxColumn xfmr_mfr;
        private MelraTo.ExDataGridViewTextBoxColumn xfmr_model;
        private MelraTo.ExDataGridViewTextBoxColumn xfmr_type;
        private MelraTo.ExDataGridViewTextBoxColumn xfmr_kVA;
        private MelraTo.ExDataGridViewTextBoxColumn xfmr_kV;
        private MelraTo.ExDataGridViewTextBoxColumn xfmr_low_kV;
        private MelraTo.ExDataGridViewTextBoxColumn xfmr_phase;

        /// <summary>
        /// Pointer fields are stored as given and never freed here; ownership stays with the
        /// caller.
        /// </summary>
        unsafe CLibDialog* m_pHost;
        unsafe WHAccItem* m_pLibAcc;
        unsafe CWHXfmrType* m_pItemType;
        unsafe fvn* m_pItemVec;
 
        /// <summary>
        /// Set by GroupNumber; 0 until then.
        /// </summary>
        int m_grpNum;
        unsafe int* m_allElem;

        /// <summary>
        /// Never assigned by the designer code, so Dispose skips it while it stays null.
        /// </summary>
        private System.ComponentModel.Container components = null;
    }
}

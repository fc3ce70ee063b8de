/*
 * Shows a modal, read-only grid of records held in native structs that the host passes in as
 * unmanaged pointers. The host supplies these pointers through the constructor and the Hook
 * methods, and may set a group number, before calling DoModal. ItemObjectFactory turns six string
 * fields of a CWHLineGrdType into a row, and AddItem tags that row with the struct's address so
 * the row can be traced back to its record. On load the group controls are hidden, and Select is
 * enabled only when the grid has rows.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime;

using System.Runtime.CompilerServices;
using CyneLin;
using MelraTo;
using System.Drawing;
using static Module1;
using ObveRio;

namespace LIBSDLL
{
    public partial class WHQPLineGrd : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioBtnAll;
        private System.Windows.Forms.RadioButton radioBtnSingle;
        private System.Windows.Forms.Label labelGrpNum;
        private System.Windows.Forms.Label labelNum;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonHelp;
        private MelraTo.ExDataGridView exDataGridView_LineGrd;
        private MelraTo.ExDataGridViewTextBoxColumn lineg_id;
        private MelraTo.ExDataGridViewTextBoxColumn lineg_source;
        private MelraTo.ExDataGridViewTextBoxColumn lineg_code;
        private MelraTo.ExDataGridViewTextBoxColumn lineg_size;
        private MelraTo.ExDataGridViewTextBoxColumn lineg_type;
        private MelraTo.ExDataGridViewTextBoxColumn lineg_freq;
        /// <summary>
        /// None of these pointers is owned by the form: Dispose never frees them, so the host must
        /// keep them valid while the dialog is in use.
        /// </summary>
        unsafe CLibDialog* m_pHost;
        unsafe WHAccItem* m_pLibAcc;
        unsafe CWHLineGrdType* m_pItemType;
        unsafe fsy* m_pItemVec;
        int m_grpNum;
        unsafe int* m_allElem;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Only the accessor pointer is set here; the others stay null until the matching Hook
        /// method is called.
        /// </summary>
        public unsafe WHQPLineGrd(WHAccItem *pLibAcc) {
            m_pLibAcc = pLibAcc;

            this.m_pHost = null;
            this.m_pItemType = null;
            this.m_pItemVec = null;
            this.m_allElem = null;
            this.m_grpNum = 0;

            this.InitializeComponent();
        }

        public unsafe WHQPLineGrd()
        {
            this.m_pLibAcc = null;
            this.m_pHost = null;
            this.m_pItemType = null;
            this.m_pItemVec = null;
            this.m_allElem = null;
            this.m_grpNum = 0;

            this.InitializeComponent();
        }
    
        private void DisposeComponents()
        {
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        /// <summary>
        /// The finally block makes the base cleanup run even if disposing the container throws;
        /// managed components are released only when disposing is true.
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

        protected unsafe object[] ItemObjectFactory(CWHLineGrdType* other)
        {
            // The array is sized by ColumnCount and filled by each column's Index, so values land
            // in the right cells even if the columns are reordered.
            object[] objArray = new object[this.exDataGridView_LineGrd.ColumnCount];
            objArray[this.lineg_id.Index] = new string(eoio(&other->m_id));
            objArray[this.lineg_source.Index] = new string(eoio(&other->m_source));
            objArray[this.lineg_code.Index] = new string(eoio(&other->m_code));
            objArray[this.lineg_size.Index] = new string(eoio(&other->m_sizePth));
            objArray[this.lineg_type.Index] = new string(eoio(&other->m_type));
            objArray[this.lineg_freq.Index] = new string(eoio(&other->m_freq));
            return objArray;
        }

        protected unsafe int AddItem(CWHLineGrdType* theType)
        {
            // Rows.Add returns the index of the new row, which is used to find it again for the
            // tag.
            int index = this.exDataGridView_LineGrd.Rows.Add(this.ItemObjectFactory(theType));
            IntPtr ptr = new IntPtr((void*)theType);
            // The tag holds only the raw address; it goes stale if the native struct is freed
            // while the grid still shows it.
            this.exDataGridView_LineGrd.Rows[index].Tag = ptr;
            return index;
        }

        public unsafe void HookHost(CLibDialog* pHost)
        {
            this.m_pHost = pHost;
        }

        public unsafe void HookType(CWHLineGrdType* p, fsy* m)
        {
            this.m_pItemType = p;
            this.m_pItemVec = m;
        }

        public unsafe void HookAllElem(int *all)
        {
            this.m_allElem = all;
        }

        public void GroupNumber(int num)
        {
            this.m_grpNum = num;
        }

        public unsafe int DoModal(CWnd* pParent)
        {
            // The native parent handle is wrapped so ShowDialog can centre on and block that
            // window.
            LibDlgHostWindow owner = new LibDlgHostWindow((int)pParent->m_hWnd);
            // Only DialogResult.OK, which the Select button carries, gives 1; Cancel, Esc or
            // closing the window gives 2.
            return (this.ShowDialog(owner) != DialogResult.OK) ? 2 : 1;
        }

        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioBtnAll = new System.Windows.Forms.RadioButton();
            this.radioBtnSingle = new System.Windows.Forms.RadioButton();
            this.labelGrpNum = new System.Windows.Forms.Label();
            this.labelNum = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.exDataGridView_LineGrd = new MelraTo.ExDataGridView();
            this.lineg_id = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineg_source = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineg_code = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineg_size = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineg_type = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineg_freq = new MelraTo.ExDataGridViewTextBoxColumn();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_LineGrd)).BeginInit();
            this.SuspendLayout();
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
            this.panel2.Size = new System.Drawing.Size(637, 77);
            this.panel2.TabIndex = 14;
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
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 286);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(637, 65);
            this.panel1.TabIndex = 15;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(436, 24);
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
            this.buttonOK.Location = new System.Drawing.Point(530, 24);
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
            this.buttonHelp.Location = new System.Drawing.Point(342, 24);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 5;
            this.buttonHelp.Tag = "Click to activate the help file";
            this.buttonHelp.Text = "&Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // exDataGridView_LineGrd
            // 
            this.exDataGridView_LineGrd.AllowUserToAddRows = false;
            this.exDataGridView_LineGrd.AllowUserToDeleteRows = false;
            this.exDataGridView_LineGrd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView_LineGrd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lineg_id,
            this.lineg_source,
            this.lineg_code,
            this.lineg_size,
            this.lineg_type,
            this.lineg_freq});
            this.exDataGridView_LineGrd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridView_LineGrd.Location = new System.Drawing.Point(0, 77);
            this.exDataGridView_LineGrd.MultiSelect = false;
            this.exDataGridView_LineGrd.Name = "exDataGridView_LineGrd";
            this.exDataGridView_LineGrd.ReadOnly = true;
            this.exDataGridView_LineGrd.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.exDataGridView_LineGrd.RowHeadersVisible = false;
            this.exDataGridView_LineGrd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_LineGrd.ShowRowNo = true;
            this.exDataGridView_LineGrd.Size = new System.Drawing.Size(637, 209);
            this.exDataGridView_LineGrd.TabIndex = 16;
            this.exDataGridView_LineGrd.VerifyColor = System.Drawing.Color.Red;
            // 
            // lineg_id
            // 
            this.lineg_id.AllowNegative = false;
            this.lineg_id.AllowText = true;
            this.lineg_id.DecLen = ((byte)(2));
            this.lineg_id.HeaderText = "Warehouse ID";
            this.lineg_id.IntegerOnly = false;
            this.lineg_id.MaxValue = 999.99F;
            this.lineg_id.MinValue = 0F;
            this.lineg_id.MumericalGroup = false;
            this.lineg_id.Name = "lineg_id";
            this.lineg_id.ReadOnly = true;
            // 
            // lineg_source
            // 
            this.lineg_source.AllowNegative = false;
            this.lineg_source.AllowText = true;
            this.lineg_source.DecLen = ((byte)(2));
            this.lineg_source.HeaderText = "Source";
            this.lineg_source.IntegerOnly = false;
            this.lineg_source.MaxValue = 999.99F;
            this.lineg_source.MinValue = 0F;
            this.lineg_source.MumericalGroup = false;
            this.lineg_source.Name = "lineg_source";
            this.lineg_source.ReadOnly = true;
            // 
            // lineg_code
            // 
            this.lineg_code.AllowNegative = false;
            this.lineg_code.AllowText = true;
            this.lineg_code.DecLen = ((byte)(2));
            this.lineg_code.HeaderText = "Code";
            this.lineg_code.IntegerOnly = false;
            this.lineg_code.MaxValue = 999.99F;
            this.lineg_code.MinValue = 0F;
            this.lineg_code.MumericalGroup = false;
            this.lineg_code.Name = "lineg_code";
            this.lineg_code.ReadOnly = true;
            // 
            // lineg_size
            // 
            this.lineg_size.AllowNegative = false;
            this.lineg_size.AllowText = true;
            this.lineg_size.DecLen = ((byte)(2));
            this.lineg_size.HeaderText = "Size";
            this.lineg_size.IntegerOnly = false;
            this.lineg_size.MaxValue = 999.99F;
            this.lineg_size.MinValue = 0F;
            this.lineg_size.MumericalGroup = false;
            this.lineg_size.Name = "lineg_size";
            this.lineg_size.ReadOnly = true;
            // 
            // lineg_type
            // 
            this.lineg_type.AllowNegative = false;
            this.lineg_type.AllowText = true;
            this.lineg_type.DecLen = ((byte)(2));
            this.lineg_type.HeaderText = "Type";
            this.lineg_type.IntegerOnly = false;
            this.lineg_type.MaxValue = 999.99F;
            this.lineg_type.MinValue = 0F;
            this.lineg_type.MumericalGroup = false;
            this.lineg_type.Name = "lineg_type";
            this.lineg_type.ReadOnly = true;
            // 
            // lineg_freq
            // 
            this.lineg_freq.AllowNegative = false;
            this.lineg_freq.AllowText = true;
            this.lineg_freq.DecLen = ((byte)(2));
            this.lineg_freq.HeaderText = "Freq";
            this.lineg_freq.IntegerOnly = false;
            this.lineg_freq.MaxValue = 999.99F;
            this.lineg_freq.MinValue = 0F;
            this.lineg_freq.MumericalGroup = false;
            this.lineg_freq.Name = "lineg_freq";
            this.lineg_freq.ReadOnly = true;
            // 
            // WHQPLineGrd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(637, 351);
            this.Controls.Add(this.exDataGridView_LineGrd);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WHQPLineGrd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Warehouse Quick Pick - Line Ground";
            this.Load += new System.EventHandler(this.WHQPLineGrd_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_LineGrd)).EndInit();
            this.ResumeLayout(false);

        }

        private void WHQPLineGrd_Load(object sender, EventArgs e) {
            this.radioBtnAll.Visible = false;
            this.radioBtnSingle.Visible = false;
            this.labelGrpNum.Visible = false;
            this.labelNum.Visible = false;

            this.InitPage();
            // Runs after InitPage, so the row count includes what it added; with an empty grid,
            // Select cannot be clicked.
            this.buttonOK.Enabled = ((this.exDataGridView_LineGrd.RowCount > 0) ? 1 : 0) != 0;
        }

        private void buttonHelp_Click(object sender, EventArgs e) {
        }
    }
}

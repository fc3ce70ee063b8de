/*
 * Shows a modal pick list of LVCB records in a read-only, single-selection grid, one row per
 * native record. A caller passes in native pointers through the Hook methods and GroupNumber, then
 * calls DoModal to show the form over its parent. When the form loads it calls InitPage, then
 * enables Select only if the grid has at least one row. AddItem turns a record into row values
 * through ItemObjectFactory and keeps the record's address in the row's Tag, so a chosen row leads
 * back to its record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ATL;
using MelraTo;
namespace LIBSDLL
{
    public partial class WHQPLvcb : Form
    {
        private Panel panel2;
        private Panel panel1;
        private Button buttonCancel;
        private Button buttonOK;
        private Button buttonHelp;
        private ExDataGridView exDataGridView_Lvcb;
        private ExDataGridViewTextBoxColumn lvcb_id;
        private ExDataGridViewTextBoxColumn lvcb_type;
        private ExDataGridViewTextBoxColumn lvcb_mfr;
        private ExDataGridViewTextBoxColumn lvcb_model;
        private ExDataGridViewTextBoxColumn lvcb_pole;
        private ExDataGridViewTextBoxColumn lvcb_kVmax;
        private ExDataGridViewTextBoxColumn lvcb_intkA;
        private ExDataGridViewTextBoxColumn lvcb_size;
        /// <summary>
        /// These native pointers are set by the Hook methods and only stored here; nothing in this
        /// form frees them.
        /// </summary>
        private unsafe CLibDialog* m_pHost;
        private unsafe WHAccItem* m_pLibAcc;
        private unsafe CWHLvcbType* m_pItemType;
        private unsafe fvl* m_pItemVec;
        private int m_grpNum;
        private unsafe int* m_allElem;
        private Container components;
        public unsafe WHQPLvcb(WHAccItem* pLibAcc)
        {
            m_pLibAcc = pLibAcc;
            // This stays false if InitializeComponent throws, so the finally block disposes the
            // half-built form before the exception propagates.
            bool constructed = false;
            try
            {
                m_pHost = null;
                m_pItemType = null;
                m_pItemVec = null;
                m_allElem = null;
                m_grpNum = 0;
                InitializeComponent();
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
        public unsafe WHQPLvcb()
        {
            bool constructed = false;
            try
            {
                m_pLibAcc = null;
                m_pHost = null;
                m_pItemType = null;
                m_pItemVec = null;
                m_allElem = null;
                m_grpNum = 0;
                InitializeComponent();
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
            if (components != null)
            {
                components.Dispose();
            }
        }
        /// <summary>
        /// Each column's text is read from a fixed byte offset in the record, converted by
        /// Module1.eoio and stored at that column's Index, so the column order in the designer does
        /// not decide where a value lands. The array is sized by ColumnCount, so any later column
        /// that is not filled here stays null.
        /// </summary>
        protected unsafe object[] ItemObjectFactory(CWHLvcbType* other)
        {
            object[] array = new object[exDataGridView_Lvcb.ColumnCount];
            array[lvcb_id.Index] = new string(Module1.eoio((ja*)((byte*)other + 12)));
            array[lvcb_type.Index] = new string(Module1.eoio((ja*)((byte*)other + 44)));
            array[lvcb_mfr.Index] = new string(Module1.eoio((ja*)((byte*)other + 32)));
            array[lvcb_model.Index] = new string(Module1.eoio((ja*)((byte*)other + 36)));
            array[lvcb_intkA.Index] = new string(Module1.eoio((ja*)((byte*)other + 56)));
            array[lvcb_size.Index] = new string(Module1.eoio((ja*)((byte*)other + 40)));
            array[lvcb_kVmax.Index] = new string(Module1.eoio((ja*)((byte*)other + 52)));
            array[lvcb_pole.Index] = new string(Module1.eoio((ja*)((byte*)other + 48)));
            return array;
        }
        protected unsafe int AddItem(CWHLvcbType* theType)
        {
            object[] values = this.ItemObjectFactory(theType);
            int rowIndex = exDataGridView_Lvcb.Rows.Add(values);
            // The row keeps only the record's address, not a copy, so the record must stay alive
            // as long as the row's Tag is used.
            IntPtr value = new IntPtr((void*)theType);
            exDataGridView_Lvcb.Rows[rowIndex].Tag = value;
            return rowIndex;
        }
        public unsafe void HookHost(CLibDialog* pHost)
        {
            m_pHost = pHost;
        }
        public unsafe void HookType(CWHLvcbType* p, fvl* m)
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
        /// Returns 1 when the dialog closes with OK and 2 otherwise; for example, the Cancel
        /// button, Escape (through CancelButton) or the close box all give 2.
        /// </summary>
        public unsafe int DoModal(CWnd* pParent)
        {
            // The int at byte offset 32 of the parent object is passed to LibDlgHostWindow, which
            // serves as the dialog's owner.
            var target = new LibDlgHostWindow(*(int*)((byte*)pParent + 32));
            int result = 0;
            if (ShowDialog(target) != DialogResult.OK)
            {
                result = 2;
            }
            else
            {
                result = 1;
            }
            return result;
        }
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.exDataGridView_Lvcb = new MelraTo.ExDataGridView();
            this.lvcb_id = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lvcb_type = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lvcb_mfr = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lvcb_model = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lvcb_pole = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lvcb_kVmax = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lvcb_intkA = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lvcb_size = new MelraTo.ExDataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Lvcb)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(771, 77);
            this.panel2.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 281);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(771, 65);
            this.panel1.TabIndex = 16;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(575, 24);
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
            this.buttonOK.Location = new System.Drawing.Point(669, 24);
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
            this.buttonHelp.Location = new System.Drawing.Point(481, 24);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 5;
            this.buttonHelp.Tag = "Click to activate the help file";
            this.buttonHelp.Text = "&Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // exDataGridView_Lvcb
            // 
            this.exDataGridView_Lvcb.AllowUserToAddRows = false;
            this.exDataGridView_Lvcb.AllowUserToDeleteRows = false;
            this.exDataGridView_Lvcb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView_Lvcb.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lvcb_id,
            this.lvcb_type,
            this.lvcb_mfr,
            this.lvcb_model,
            this.lvcb_pole,
            this.lvcb_kVmax,
            this.lvcb_intkA,
            this.lvcb_size});
            this.exDataGridView_Lvcb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridView_Lvcb.Location = new System.Drawing.Point(0, 77);
            this.exDataGridView_Lvcb.MultiSelect = false;
            this.exDataGridView_Lvcb.Name = "exDataGridView_Lvcb";
            this.exDataGridView_Lvcb.ReadOnly = true;
            this.exDataGridView_Lvcb.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.exDataGridView_Lvcb.RowHeadersVisible = false;
            this.exDataGridView_Lvcb.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_Lvcb.ShowRowNo = false;
            this.exDataGridView_Lvcb.Size = new System.Drawing.Size(771, 204);
            this.exDataGridView_Lvcb.TabIndex = 17;
            this.exDataGridView_Lvcb.VerifyColor = System.Drawing.Color.Red;
            // 
            // lvcb_id
            // 
            this.lvcb_id.AllowNegative = false;
            this.lvcb_id.AllowText = true;
            this.lvcb_id.DecLen = ((byte)(2));
            this.lvcb_id.HeaderText = "Warehouse ID";
            this.lvcb_id.IntegerOnly = false;
            this.lvcb_id.MaxValue = 999.99F;
            this.lvcb_id.MinValue = 0F;
            this.lvcb_id.MumericalGroup = false;
            this.lvcb_id.Name = "lvcb_id";
            this.lvcb_id.ReadOnly = true;
            // 
            // lvcb_type
            // 
            this.lvcb_type.AllowNegative = false;
            this.lvcb_type.AllowText = true;
            this.lvcb_type.DecLen = ((byte)(2));
            this.lvcb_type.HeaderText = "Type";
            this.lvcb_type.IntegerOnly = false;
            this.lvcb_type.MaxValue = 999.99F;
            this.lvcb_type.MinValue = 0F;
            this.lvcb_type.MumericalGroup = false;
            this.lvcb_type.Name = "lvcb_type";
            this.lvcb_type.ReadOnly = true;
            this.lvcb_type.Width = 80;
            // 
            // lvcb_mfr
            // 
            this.lvcb_mfr.AllowNegative = false;
            this.lvcb_mfr.AllowText = true;
            this.lvcb_mfr.DecLen = ((byte)(2));
            this.lvcb_mfr.HeaderText = "Manufacturer";
            this.lvcb_mfr.IntegerOnly = false;
            this.lvcb_mfr.MaxValue = 999.99F;
            this.lvcb_mfr.MinValue = 0F;
            this.lvcb_mfr.MumericalGroup = false;
            this.lvcb_mfr.Name = "lvcb_mfr";
            this.lvcb_mfr.ReadOnly = true;
            this.lvcb_mfr.Width = 80;
            // 
            // lvcb_model
            // 
            this.lvcb_model.AllowNegative = false;
            this.lvcb_model.AllowText = true;
            this.lvcb_model.DecLen = ((byte)(2));
            this.lvcb_model.HeaderText = "Model";
            this.lvcb_model.IntegerOnly = false;
            this.lvcb_model.MaxValue = 999.99F;
            this.lvcb_model.MinValue = 0F;
            this.lvcb_model.MumericalGroup = false;
            this.lvcb_model.Name = "lvcb_model";
            this.lvcb_model.ReadOnly = true;
            this.lvcb_model.Width = 80;
            // 
            // lvcb_pole
            // 
            this.lvcb_pole.AllowNegative = false;
            this.lvcb_pole.AllowText = true;
            this.lvcb_pole.DecLen = ((byte)(2));
            this.lvcb_pole.HeaderText = "Pole";
            this.lvcb_pole.IntegerOnly = false;
            this.lvcb_pole.MaxValue = 999.99F;
            this.lvcb_pole.MinValue = 0F;
            this.lvcb_pole.MumericalGroup = false;
            this.lvcb_pole.Name = "lvcb_pole";
            this.lvcb_pole.ReadOnly = true;
            this.lvcb_pole.Width = 80;
            // 
            // lvcb_kVmax
            // 
            this.lvcb_kVmax.AllowNegative = false;
            this.lvcb_kVmax.AllowText = true;
            this.lvcb_kVmax.DecLen = ((byte)(2));
            this.lvcb_kVmax.HeaderText = "kVmax";
            this.lvcb_kVmax.IntegerOnly = false;
            this.lvcb_kVmax.MaxValue = 999.99F;
            this.lvcb_kVmax.MinValue = 0F;
            this.lvcb_kVmax.MumericalGroup = false;
            this.lvcb_kVmax.Name = "lvcb_kVmax";
            this.lvcb_kVmax.ReadOnly = true;
            this.lvcb_kVmax.Width = 80;
            // 
            // lvcb_intkA
            // 
            this.lvcb_intkA.AllowNegative = false;
            this.lvcb_intkA.AllowText = true;
            this.lvcb_intkA.DecLen = ((byte)(2));
            this.lvcb_intkA.HeaderText = "Inter kA";
            this.lvcb_intkA.IntegerOnly = false;
            this.lvcb_intkA.MaxValue = 999.99F;
            this.lvcb_intkA.MinValue = 0F;
            this.lvcb_intkA.MumericalGroup = false;
            this.lvcb_intkA.Name = "lvcb_intkA";
            this.lvcb_intkA.ReadOnly = true;
            this.lvcb_intkA.Width = 80;
            // 
            // lvcb_size
            // 
            this.lvcb_size.AllowNegative = false;
            this.lvcb_size.AllowText = true;
            this.lvcb_size.DecLen = ((byte)(2));
            this.lvcb_size.HeaderText = "Size (Amp)";
            this.lvcb_size.IntegerOnly = false;
            this.lvcb_size.MaxValue = 999.99F;
            this.lvcb_size.MinValue = 0F;
            this.lvcb_size.MumericalGroup = false;
            this.lvcb_size.Name = "lvcb_size";
            this.lvcb_size.ReadOnly = true;
            this.lvcb_size.Width = 80;
            // 
            // WHQPLvcb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(771, 346);
            this.Controls.Add(this.exDataGridView_Lvcb);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WHQPLvcb";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Warehouse Quick Pick - LVCB";
            this.Load += new System.EventHandler(this.WHQPLvcb_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Lvcb)).EndInit();
            this.ResumeLayout(false);

        }
        private void WHQPLvcb_Load(object sender, EventArgs e)
        {
            InitPage();
            byte hasRows;
            // With no rows, Select is disabled, so the dialog can only be cancelled.
            if (exDataGridView_Lvcb.RowCount > 0)
            {
                hasRows = 1;
            }
            else
            {
                hasRows = 0;
            }
            buttonOK.Enabled = (hasRows != 0);
        }
        private void buttonHelp_Click(object sender, EventArgs e)
        {
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Components are released first, and the finally block makes sure base disposal still
            // runs if that step throws.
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
                return;
            }
            base.Dispose(false);
        }
    }
}

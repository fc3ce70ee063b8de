/*
 * Lists train records in a read-only, full-row, single-selection grid and lets the user pick one
 * in a modal dialog. The host passes native pointers in through HookHost, HookType, HookAllElem
 * and GroupNumber, then calls DoModal, which wraps the parent's window handle as the owner and
 * maps the dialog result to 1 for Select or 2 for anything else. AddItem turns a native record
 * into a row: ItemObjectFactory converts the record's string fields into cell values, and the
 * row's Tag keeps the record's address. When the form loads, the Select button is enabled only if
 * the grid has at least one row.
 */
namespace LIBSDLL
{
    using MelraTo;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;

    /// <summary>
    /// Train选择页面
    /// </summary>
    public partial class WHQPTrain : Form
    {
        /// <summary>
        /// The form stores these pointers as given and neither allocates nor frees what they point
        /// to, so the host must keep them valid while the dialog is open.
        /// </summary>
        private unsafe CLibDialog* m_pHost;                    // 父窗口
        private unsafe WHAccItem* m_pLibAcc;                   // 数据库对象
        private unsafe CWHTrainType* m_pItemType;              // 返回结果对象
        private unsafe fvp* m_pItemVec;                        // 返回结果列表
        private int m_grpNum;                                  // 编组数
        private unsafe int* m_allElem;                         // 全部元件标志
        private IContainer components;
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
        /// 构造函数
        /// </summary>
        /// <param name="pLibAcc">数据库对象</param>
        public unsafe WHQPTrain(WHAccItem* pLibAcc)
        {
            this.m_pLibAcc = pLibAcc;

            try
            {
                this.m_pHost = null;
                this.m_pItemType = null;
                this.m_pItemVec = null;
                this.m_allElem = null;
                this.m_grpNum = 0;

                this.InitializeComponent();
            }
            catch
            {
                // If InitializeComponent throws, the base form is disposed before rethrowing, so
                // partly built controls are released and the caller never gets a half-made
                // instance.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public unsafe WHQPTrain()
        {
            try
            {
                this.m_pLibAcc = null;
                this.m_pHost = null;
                this.m_pItemType = null;
                this.m_pItemVec = null;
                this.m_allElem = null;
                this.m_grpNum = 0;

                this.InitializeComponent();
            }
            catch
            {
                // Same cleanup as the other constructor: dispose the base form, then rethrow the
                // original exception.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// 根据数据库对象创建列表记录值
        /// </summary>
        /// <param name="other">数据库对象</param>
        /// <returns>返回列表记录值</returns>
        protected unsafe object[] ItemObjectFactory(CWHTrainType* other)
        {
            // The array is sized to the grid's column count and filled by each column's Index, so
            // values land in the right cell whatever the display order; a column with no mapped
            // field would stay null.
            object[] objArray = new object[this.exDataGridView_Fuse.ColumnCount];

            // ID
            objArray[this.fuse_id.Index] = new string(Module1.AUnicodeToString(&other->m_strId));

            // Standard
            objArray[this.fuse_type.Index] = new string(Module1.AUnicodeToString(&other->m_strStandard));

            // Unit
            objArray[this.fuse_mfr.Index] = new string(Module1.AUnicodeToString(&other->m_strUnit));

            // Unit Length
            objArray[this.fuse_model.Index] = new string(Module1.AUnicodeToString(&other->m_strUnitLength));

            // Electrical Resistance
            objArray[this.fuse_kVmax.Index] = new string(Module1.AUnicodeToString(&other->m_strResistance));

            // Cross-sectional area
            objArray[this.fuse_intkA.Index] = new string(Module1.AUnicodeToString(&other->m_strArea));

            // Depth of Section
            objArray[this.fuse_size.Index] = new string(Module1.AUnicodeToString(&other->m_strDepth));

            // Width of Flange
            objArray[this.fuse_contAmp.Index] = new string(Module1.AUnicodeToString(&other->m_strFlangeWidth));

            return objArray;
        }

        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="theType">类型对象</param>
        /// <returns>返回记录索引</returns>
        protected unsafe int AddItem(CWHTrainType* theType)
        {
            int dataGridRow;

            object[] objArray = this.ItemObjectFactory(theType);
            // Rows.Add returns the new row's index, which is used for the Tag and is also returned
            // to the caller.
            dataGridRow = this.exDataGridView_Fuse.Rows.Add(objArray);

            // The Tag holds the record's raw address, not a copy, so a selected row can be traced
            // back to its native record only while that record stays alive.
            IntPtr intPtr = new IntPtr(theType);
            this.exDataGridView_Fuse.Rows[dataGridRow].Tag = intPtr;

            return dataGridRow;
        }

        /// <summary>
        /// 使用上层对本窗口类的信息
        /// </summary>
        /// <param name="pHost">父窗口</param>
        public unsafe void HookHost(CLibDialog* pHost)
        {
            this.m_pHost = pHost;
        }

        /// <summary>
        /// 使用上层对本窗口类的信息
        /// </summary>
        /// <param name="p">类型对象</param>
        /// <param name="m">查询对象</param>
        public unsafe void HookType(CWHTrainType* p, fvp* m)
        {
            // Both pointers are kept unchecked for later use, so null values are accepted here.
            this.m_pItemType = p;
            this.m_pItemVec = m;
        }

        /// <summary>
        /// 使用上层对本窗口类的信息
        /// </summary>
        /// <param name="all">Train标志</param>
        public unsafe void HookAllElem(int* all)
        {
            this.m_allElem = all;
        }

        /// <summary>
        /// 使用上层对本窗口类的信息
        /// </summary>
        /// <param name="num">编组数量</param>
        public void GroupNumber(int num)
        {
            this.m_grpNum = num;
        }

        /// <summary>
        /// 进入模态消息管理
        /// </summary>
        /// <param name="pParent">父窗口</param>
        /// <returns>2=取消;1=确定</returns>
        public unsafe int DoModal(CWnd* pParent)
        {
            // pParent must not be null, because its m_hWnd is read to build the owner window the
            // dialog centres on.
            LibDlgHostWindow host = new LibDlgHostWindow(pParent->m_hWnd);
            // The Cancel button, the Escape key (through CancelButton) and the close box all give
            // a result other than OK, so each of them maps to 2.
            return this.ShowDialog(host) != DialogResult.OK ? 2 : 1;
        }

        /// <summary>
        /// 释放对象
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // When disposing is true, the finally block makes sure base.Dispose still runs even if
            // releasing the components throws. The finalizer path only calls the base and leaves
            // managed components alone.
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
        /// 释放对象
        /// </summary>
        private void DisposeComponents()
        {
            // InitializeComponent does not assign components, so the null check keeps disposal
            // from failing when no container exists.
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        /// <summary>
        /// 窗口界面
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.exDataGridView_Fuse = new MelraTo.ExDataGridView();
            this.fuse_id = new MelraTo.ExDataGridViewTextBoxColumn();
            this.fuse_type = new MelraTo.ExDataGridViewTextBoxColumn();
            this.fuse_mfr = new MelraTo.ExDataGridViewTextBoxColumn();
            this.fuse_model = new MelraTo.ExDataGridViewTextBoxColumn();
            this.fuse_kVmax = new MelraTo.ExDataGridViewTextBoxColumn();
            this.fuse_intkA = new MelraTo.ExDataGridViewTextBoxColumn();
            this.fuse_size = new MelraTo.ExDataGridViewTextBoxColumn();
            this.fuse_contAmp = new MelraTo.ExDataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Fuse)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(821, 77);
            this.panel2.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 298);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(821, 65);
            this.panel1.TabIndex = 16;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(633, 24);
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
            this.buttonOK.Location = new System.Drawing.Point(727, 24);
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
            this.buttonHelp.Location = new System.Drawing.Point(539, 24);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 5;
            this.buttonHelp.Tag = "Click to activate the help file";
            this.buttonHelp.Text = "&Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // exDataGridView_Fuse
            // 
            this.exDataGridView_Fuse.AllowUserToAddRows = false;
            this.exDataGridView_Fuse.AllowUserToDeleteRows = false;
            this.exDataGridView_Fuse.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView_Fuse.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fuse_id,
            this.fuse_type,
            this.fuse_mfr,
            this.fuse_model,
            this.fuse_kVmax,
            this.fuse_intkA,
            this.fuse_size,
            this.fuse_contAmp});
            this.exDataGridView_Fuse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridView_Fuse.Location = new System.Drawing.Point(0, 77);
            this.exDataGridView_Fuse.MultiSelect = false;
            this.exDataGridView_Fuse.Name = "exDataGridView_Fuse";
            this.exDataGridView_Fuse.ReadOnly = true;
            this.exDataGridView_Fuse.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.exDataGridView_Fuse.RowHeadersVisible = false;
            this.exDataGridView_Fuse.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_Fuse.ShowRowNo = false;
            this.exDataGridView_Fuse.Size = new System.Drawing.Size(821, 221);
            this.exDataGridView_Fuse.TabIndex = 17;
            this.exDataGridView_Fuse.VerifyColor = System.Drawing.Color.Red;
            // 
            // fuse_id
            // 
            this.fuse_id.AllowNegative = false;
            this.fuse_id.AllowText = true;
            this.fuse_id.DecLen = ((byte)(2));
            this.fuse_id.HeaderText = "Warehouse ID";
            this.fuse_id.IntegerOnly = false;
            this.fuse_id.MaxValue = 999.99F;
            this.fuse_id.MinValue = 0F;
            this.fuse_id.MumericalGroup = false;
            this.fuse_id.Name = "fuse_id";
            this.fuse_id.ReadOnly = true;
            // 
            // fuse_type
            // 
            this.fuse_type.AllowNegative = false;
            this.fuse_type.AllowText = true;
            this.fuse_type.DecLen = ((byte)(2));
            this.fuse_type.HeaderText = "Standard";
            this.fuse_type.IntegerOnly = false;
            this.fuse_type.MaxValue = 999.99F;
            this.fuse_type.MinValue = 0F;
            this.fuse_type.MumericalGroup = false;
            this.fuse_type.Name = "fuse_type";
            this.fuse_type.ReadOnly = true;
            // 
            // fuse_mfr
            // 
            this.fuse_mfr.AllowNegative = false;
            this.fuse_mfr.AllowText = true;
            this.fuse_mfr.DecLen = ((byte)(2));
            this.fuse_mfr.HeaderText = "Unit";
            this.fuse_mfr.IntegerOnly = false;
            this.fuse_mfr.MaxValue = 999.99F;
            this.fuse_mfr.MinValue = 0F;
            this.fuse_mfr.MumericalGroup = false;
            this.fuse_mfr.Name = "fuse_mfr";
            this.fuse_mfr.ReadOnly = true;
            // 
            // fuse_model
            // 
            this.fuse_model.AllowNegative = false;
            this.fuse_model.AllowText = true;
            this.fuse_model.DecLen = ((byte)(2));
            this.fuse_model.HeaderText = "Unit Length";
            this.fuse_model.IntegerOnly = false;
            this.fuse_model.MaxValue = 999.99F;
            this.fuse_model.MinValue = 0F;
            this.fuse_model.MumericalGroup = false;
            this.fuse_model.Name = "fuse_model";
            this.fuse_model.ReadOnly = true;
            // 
            // fuse_kVmax
            // 
            this.fuse_kVmax.AllowNegative = false;
            this.fuse_kVmax.AllowText = true;
            this.fuse_kVmax.DecLen = ((byte)(2));
            this.fuse_kVmax.HeaderText = "Electrical Resistance";
            this.fuse_kVmax.IntegerOnly = false;
            this.fuse_kVmax.MaxValue = 999.99F;
            this.fuse_kVmax.MinValue = 0F;
            this.fuse_kVmax.MumericalGroup = false;
            this.fuse_kVmax.Name = "fuse_kVmax";
            this.fuse_kVmax.ReadOnly = true;
            // 
            // fuse_intkA
            // 
            this.fuse_intkA.AllowNegative = false;
            this.fuse_intkA.AllowText = true;
            this.fuse_intkA.DecLen = ((byte)(2));
            this.fuse_intkA.HeaderText = "Cross-sectional area";
            this.fuse_intkA.IntegerOnly = false;
            this.fuse_intkA.MaxValue = 999.99F;
            this.fuse_intkA.MinValue = 0F;
            this.fuse_intkA.MumericalGroup = false;
            this.fuse_intkA.Name = "fuse_intkA";
            this.fuse_intkA.ReadOnly = true;
            // 
            // fuse_size
            // 
            this.fuse_size.AllowNegative = false;
            this.fuse_size.AllowText = true;
            this.fuse_size.DecLen = ((byte)(2));
            this.fuse_size.HeaderText = "Depth of Section";
            this.fuse_size.IntegerOnly = false;
            this.fuse_size.MaxValue = 999.99F;
            this.fuse_size.MinValue = 0F;
            this.fuse_size.MumericalGroup = false;
            this.fuse_size.Name = "fuse_size";
            this.fuse_size.ReadOnly = true;
            // 
            // fuse_contAmp
            // 
            this.fuse_contAmp.AllowNegative = false;
            this.fuse_contAmp.AllowText = true;
            this.fuse_contAmp.DecLen = ((byte)(2));
            this.fuse_contAmp.HeaderText = "Width of Flange";
            this.fuse_contAmp.IntegerOnly = false;
            this.fuse_contAmp.MaxValue = 999.99F;
            this.fuse_contAmp.MinValue = 0F;
            this.fuse_contAmp.MumericalGroup = false;
            this.fuse_contAmp.Name = "fuse_contAmp";
            this.fuse_contAmp.ReadOnly = true;
            // 
            // WHQPTrain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(821, 363);
            this.Controls.Add(this.exDataGridView_Fuse);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WHQPTrain";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Warehouse Quick Pick - Train";
            this.Load += new System.EventHandler(this.WHQPFuse_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Fuse)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 显示窗口时候被调用
        /// </summary>
        /// <param name="sender">当前对象</param>
        /// <param name="e">事件对象</param>
        private void WHQPFuse_Load(object sender, EventArgs e)
        {
            // InitPage runs first, so the row count checked on the next line reflects the filled
            // grid; an empty grid leaves Select disabled, and only Cancel can close the dialog.
            this.InitPage();

            // 有记录时激活
            this.buttonOK.Enabled = (this.exDataGridView_Fuse.RowCount > 0);
        }

        /// <summary>
        /// 用户点击了[帮助]按钮
        /// </summary>
        /// <param name="sender">当前对象</param>
        /// <param name="e">事件对象</param>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
        }
    }
}

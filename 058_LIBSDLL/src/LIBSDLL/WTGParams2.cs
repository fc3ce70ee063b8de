using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using MelraTo;

namespace LIBSDLL
{
    /// <summary>
    /// The wind-turbine generator library dialog: the accessor's model records as rows (manufacturer, model, note,
    /// lock, the parameters of the turbine and generator, aerodynamics and rotor, pitch control, other controls and
    /// dynamic model, the size key), one column group a tab. Opened by the native library dialog like the other WTG
    /// dialogs: hooked, shown with DoModal, its window published in the host while open; a chosen row hands its size
    /// to the host, an edit writes the record and marks the library modified.
    /// </summary>
    public partial class WTGParams2
    {
        private const int WindowHandleOffset = 32;

        private const int HostUtilityOffset = 584;

        public unsafe LibAccWTGenEx* m_pLibAcc;

        public unsafe CWindTbGenMfrType* m_pMfrType;

        public unsafe CWindTbGenModelType* m_pModelType;

        public unsafe CWindTbGenModelType* m_pSizeType;

        public unsafe CLibDialog* m_pHost;

        private Image m_unlocked;

        private Image m_locked;

        private bool m_loading;

        // the controls InitializeComponent creates
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabControlWTG_Lib;
        private System.Windows.Forms.TabPage tabPageTurbine_Generator;
        private MelraTo.ExDataGridView m_dataTbl;
        private MelraTo.ExDataGridViewTextBoxColumn m_mfr;
        private MelraTo.ExDataGridViewTextBoxColumn m_model;
        private MelraTo.ExDataGridViewTextBoxColumn m_Note;
        private MelraTo.ExDataGridViewImageColumn m_lock;
        private MelraTo.ExDataGridViewTextBoxColumn m_Rated_kW_tg;
        private MelraTo.ExDataGridViewTextBoxColumn m_Rated_kV_tg;
        private MelraTo.ExDataGridViewTextBoxColumn m_Freq_tg;
        private MelraTo.ExDataGridViewTextBoxColumn m_PF_tg;
        private MelraTo.ExDataGridViewTextBoxColumn m_Eff2_tg;
        private MelraTo.ExDataGridViewTextBoxColumn m_LRC_tg;
        private MelraTo.ExDataGridViewTextBoxColumn m_LRpf_tg;
        private MelraTo.ExDataGridViewTextBoxColumn m_X0_tg;
        private MelraTo.ExDataGridViewTextBoxColumn m_X2_tg;
        private MelraTo.ExDataGridViewTextBoxColumn m_X_R_tg;
        private MelraTo.ExDataGridViewTextBoxColumn m_Td_tg;
        private MelraTo.ExDataGridViewTextBoxColumn m_Inertia_tg;
        private MelraTo.ExDataGridViewTextBoxColumn m_CutInSpeed_ar;
        private MelraTo.ExDataGridViewTextBoxColumn m_CutOutSpeed_ar;
        private MelraTo.ExDataGridViewTextBoxColumn m_AirDensity_ar;
        private MelraTo.ExDataGridViewTextBoxColumn m_RatedSpeed_ar;
        private MelraTo.ExDataGridViewTextBoxColumn m_RotationalSpeed_ar;
        private MelraTo.ExDataGridViewTextBoxColumn m_SweptArea_ar;
        private MelraTo.ExDataGridViewTextBoxColumn m_RotorDiameter_ar;
        private MelraTo.ExDataGridViewTextBoxColumn m_PitchAngle_ar;
        private MelraTo.ExDataGridViewTextBoxColumn m_Inertia2_ar;
        private MelraTo.ExDataGridViewTextBoxColumn m_Kaero_ar3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Theta2_ar3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Theta0_ar3;
        private MelraTo.ExDataGridViewTextBoxColumn m_PowerCoef0_ar;
        private MelraTo.ExDataGridViewTextBoxColumn m_PowerCoef1_ar;
        private MelraTo.ExDataGridViewTextBoxColumn m_PowerCoef2_ar;
        private MelraTo.ExDataGridViewTextBoxColumn m_PowerCoef3_ar;
        private MelraTo.ExDataGridViewTextBoxColumn m_PowerCoef4_ar;
        private MelraTo.ExDataGridViewTextBoxColumn m_PowerCoef5_ar;
        private MelraTo.ExDataGridViewTextBoxColumn m_PowerCoef6_ar;
        private MelraTo.ExDataGridViewTextBoxColumn m_PowerCoef7_ar;
        private MelraTo.ExDataGridViewTextBoxColumn m_PowerCoef8_ar;
        private MelraTo.ExDataGridViewTextBoxColumn m_PowerCoef9_ar;
        private MelraTo.ExDataGridViewTextBoxColumn m_Kdroop_pc;
        private MelraTo.ExDataGridViewTextBoxColumn m_Kp_pc;
        private MelraTo.ExDataGridViewTextBoxColumn m_Ki_pc;
        private MelraTo.ExDataGridViewTextBoxColumn m_Tpe_pc;
        private MelraTo.ExDataGridViewTextBoxColumn m_T1_pc;
        private MelraTo.ExDataGridViewTextBoxColumn m_T2_pc;
        private MelraTo.ExDataGridViewTextBoxColumn m_PiMax_pc;
        private MelraTo.ExDataGridViewTextBoxColumn m_PiMin_pc;
        private MelraTo.ExDataGridViewTextBoxColumn m_Kpp_pc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Kip_pc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Kpc_pc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Kic_pc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Tp_pc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Pset_pc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Wmax_pc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Wmin_pc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Pmax_pc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Pmin_pc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Pirate_pc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Plmax_pc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Plmin_pc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Kp_oc2;
        private MelraTo.ExDataGridViewTextBoxColumn m_Kw_oc2;
        private MelraTo.ExDataGridViewTextBoxColumn m_Kpp_oc2;
        private MelraTo.ExDataGridViewTextBoxColumn m_Kip_oc2;
        private MelraTo.ExDataGridViewTextBoxColumn m_Tp_oc2;
        private MelraTo.ExDataGridViewTextBoxColumn m_Tw_oc2;
        private MelraTo.ExDataGridViewTextBoxColumn m_Rmax_oc2;
        private MelraTo.ExDataGridViewTextBoxColumn m_Rmin_oc2;
        private MelraTo.ExDataGridViewTextBoxColumn m_Kiv_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Kpv_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Kqi_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Kqv_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Fn_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Tr_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Tv_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Tc_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Tp2_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_varflg_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_vltflg_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Qmax_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Qmin_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Vmax_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Vmin_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_XIQmax_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_XIQmin_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Kptrq_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Kitrq_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Pmax_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Pmin_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Ipmax_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Tsp_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_Tpc_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_TCNmax_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_TCNmin_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_dPmax_dt_oc3;
        private MelraTo.ExDataGridViewTextBoxColumn m_kiv_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_kpv_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_kqi_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_kqv_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_fn_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_tr_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_tv_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_Tc_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_Tp_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_varflg_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_pfflg_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_qmax_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_qmin_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_vmax_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_vmin_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_imaxTD_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_iqhl_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_iphl_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_pqflag_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_vt1_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_vt2_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_iqmxv1_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_iqmxv2_oc4;
        private MelraTo.ExDataGridViewTextBoxColumn m_X_dy;
        private MelraTo.ExDataGridViewTextBoxColumn m_T1_dy;
        private MelraTo.ExDataGridViewTextBoxColumn m_T2_dy;
        private MelraTo.ExDataGridViewTextBoxColumn m_T3_dy;
        private MelraTo.ExDataGridViewTextBoxColumn m_Lvplsw_dy;
        private MelraTo.ExDataGridViewTextBoxColumn m_Lvpi1_dy;
        private MelraTo.ExDataGridViewTextBoxColumn m_LvpI2_dy;
        private MelraTo.ExDataGridViewTextBoxColumn m_zerox_dy;
        private MelraTo.ExDataGridViewTextBoxColumn m_brkpt_dy;
        private MelraTo.ExDataGridViewTextBoxColumn m_rrpwer_dy;
        private MelraTo.ExDataGridViewTextBoxColumn m_P0;
        private MelraTo.ExDataGridViewTextBoxColumn m_Kpp_ar4;
        private MelraTo.ExDataGridViewTextBoxColumn m_Kip_ar4;
        private MelraTo.ExDataGridViewTextBoxColumn m_Kf_ar4;
        private MelraTo.ExDataGridViewTextBoxColumn m_Tpw_ar4;
        private MelraTo.ExDataGridViewTextBoxColumn m_Tf_ar4;
        private MelraTo.ExDataGridViewTextBoxColumn m_dPmx_ar4;
        private MelraTo.ExDataGridViewTextBoxColumn m_dPmn_ar4;
        private MelraTo.ExDataGridViewTextBoxColumn m_Pref;
        private MelraTo.ExDataGridViewTextBoxColumn m_key;
        private System.Windows.Forms.TabPage tabPageAerodynamics_Rotor;
        private System.Windows.Forms.TabPage tabPagePitch_Control;
        private System.Windows.Forms.TabPage tabPageOther_Controls;
        private System.Windows.Forms.TabPage tabPageDyn_Model;
        private System.Windows.Forms.TextBox m_textBoxWTGType;
        private System.Windows.Forms.Label m_labelWTGType;
        private System.Windows.Forms.PictureBox m_pictureBoxModel;
        private System.Windows.Forms.TextBox m_textBoxModel;
        private System.Windows.Forms.Label m_labelModel;
        private System.Windows.Forms.PictureBox m_pictureBoxMfr;
        private System.Windows.Forms.TextBox m_textBoxMfr;
        private System.Windows.Forms.Label m_labelMfr;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.GroupBox groupBoxWTGEdit;
        private System.Windows.Forms.Label labelDynamicInfo;
        private System.Windows.Forms.Button buttonDynModel;
        private System.Windows.Forms.Label labelRowInfo;
        private System.Windows.Forms.Button buttonPitchControl;
        private System.Windows.Forms.Button buttonOtherControls;
        private System.Windows.Forms.Button m_buttonDelete;
        private System.Windows.Forms.Button m_buttonAdd;
        private System.Windows.Forms.Button m_buttonHelp;
        /// <summary>The column groups of the tabs, by the columns' name endings.</summary>
        private static readonly string[][] TabGroups =
        {
            new[] { "_tg" },
            new[] { "_ar", "_ar3", "_ar4" },
            new[] { "_pc", "_pc3" },
            new[] { "_oc2", "_oc3", "_oc4" },
            new[] { "_dy", "m_P0", "m_Pref" },
        };

        private unsafe void InitializeVariables()
        {
            m_pLibAcc = null;
            m_pMfrType = null;
            m_pModelType = null;
            m_pSizeType = null;
            m_pHost = null;
        }

        public WTGParams2()
        {
            bool constructed = false;
            try
            {
                InitializeComponent();
                InitializeVariables();
                splitContainer1.SplitterDistance = Math.Max(splitContainer1.Panel1MinSize, splitContainer1.Height - 110);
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

        public unsafe void HookHost(CLibDialog* pHost)
        {
            m_pHost = pHost;
        }

        public unsafe void HookMfr(CWindTbGenMfrType* pMfrType)
        {
            m_pMfrType = pMfrType;
        }

        public unsafe void HookModel(CWindTbGenModelType* pModelType)
        {
            m_pModelType = pModelType;
        }

        public unsafe void HookSize(CWindTbGenModelType* pSizeType)
        {
            m_pSizeType = pSizeType;
        }

        /// <summary>1 when the dialog closes with OK, 2 otherwise (IDOK/IDCANCEL for the native caller).</summary>
        public unsafe int DoModal(CWnd* pParent)
        {
            LibDlgHostWindow owner = new LibDlgHostWindow(*(int*)((byte*)pParent + WindowHandleOffset));
            if (ShowDialog(owner) == DialogResult.OK)
            {
                return 1;
            }
            return 2;
        }

        private unsafe bool ReadOnlyLibrary
        {
            get { return Module1.csbf((CLibUtility*)((byte*)m_pHost + HostUtilityOffset)); }
        }

        private static unsafe string RecordText(byte* record, int offset)
        {
            return new string(AtlStrings.Get(*(int*)(record + offset)));
        }

        private DataGridViewColumn[] ParamColumns
        {
            get { return m_dataTbl.Columns.Cast<DataGridViewColumn>().Where(c => c.Index > m_lock.Index && c != m_key).ToArray(); }
        }

        private unsafe byte* RowRecord(int row)
        {
            return (byte*)((IntPtr)m_dataTbl.Rows[row].Tag).ToPointer();
        }

        /// <summary>Publishes the window in the host, reads the accessor's records, lists the models and selects the hooked size.</summary>
        private unsafe void WTGParams_Load(object sender, EventArgs e)
        {
            *(int*)((byte*)m_pHost + WindowHandleOffset) = Handle.ToInt32();
            Module1.ertl((LibAccWTGen*)m_pLibAcc, 0, m_pMfrType);
            Module1.ertm((LibAccWTGen*)m_pLibAcc, 0, m_pModelType);
            CLibUtility* utility = (CLibUtility*)((byte*)m_pHost + HostUtilityOffset);
            m_unlocked = Image.FromHbitmap(new IntPtr(Module1.csbi(utility, true)));
            m_locked = Image.FromHbitmap(new IntPtr(Module1.csbi(utility, false)));
            string mfr = RecordText((byte*)m_pMfrType, CWindTbGenMfrType.OffName);
            m_textBoxMfr.Text = mfr;
            m_loading = true;
            m_dataTbl.Rows.Clear();
            DataGridViewColumn[] parameters = ParamColumns;
            int count = m_pLibAcc == null ? 0 : m_pLibAcc->m_nModels;
            for (int i = 0; i < count; i++)
            {
                byte* model = (byte*)m_pLibAcc->m_pModels + i * sizeof(CWindTbGenModelType);
                object[] values = new object[m_dataTbl.ColumnCount];
                values[m_mfr.Index] = mfr;
                values[m_model.Index] = RecordText(model, CWindTbGenModelType.OffName);
                values[m_Note.Index] = RecordText(model, CWindTbGenModelType.OffNote);
                values[m_lock.Index] = *(int*)(model + CWindTbGenModelType.OffLocked) != 0 ? m_locked : m_unlocked;
                for (int p = 0; p < parameters.Length; p++)
                    values[parameters[p].Index] = *(float*)(model + CWindTbGenModelType.OffParams + 4 * p);
                values[m_key.Index] = *(int*)(model + CWindTbGenModelType.OffKey);
                int row = m_dataTbl.Rows.Add(values);
                m_dataTbl.Rows[row].Tag = (IntPtr)model;
            }
            m_loading = false;
            int nSize = *(int*)((byte*)m_pSizeType + CWindTbGenModelType.OffKey);
            Module1.csce(m_pHost, nSize);
            ShowGroup(0);
            foreach (DataGridViewRow row in m_dataTbl.Rows)
                if ((int)row.Cells[m_key.Index].Value == nSize)
                    m_dataTbl.CurrentCell = row.Cells[m_model.Index];
            labelRowInfo.Text = "Rows: " + m_dataTbl.Rows.Count;
        }

        /// <summary>Comes back to the chosen row whenever the dialog is shown again.</summary>
        private void WTGParams_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && m_dataTbl.CurrentRow != null)
                m_dataTbl.FirstDisplayedScrollingRowIndex = m_dataTbl.CurrentRow.Index;
        }

        /// <summary>An edit still open is taken when the dialog closes with OK, dropped otherwise.</summary>
        private void WTGParams_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
                m_dataTbl.EndEdit();
            else
                m_dataTbl.CancelEdit();
        }

        /// <summary>The grid moves to the tab and shows the tab's column group (the names and the lock always).</summary>
        private void ShowGroup(int tab)
        {
            TabPage page = tabControlWTG_Lib.TabPages[tab];
            if (m_dataTbl.Parent != page)
                page.Controls.Add(m_dataTbl);
            foreach (DataGridViewColumn column in ParamColumns)
                column.Visible = TabGroups[tab].Any(g => g.StartsWith("m_") ? column.Name == g : column.Name.EndsWith(g, StringComparison.Ordinal));
        }

        private void tabPageTurbine_Generator_Enter(object sender, EventArgs e)
        {
            ShowGroup(0);
        }

        private void tabPageAerodynamics_Rotor_Enter(object sender, EventArgs e)
        {
            ShowGroup(1);
        }

        private void tabPagePitch_Control_Enter(object sender, EventArgs e)
        {
            ShowGroup(2);
        }

        private void tabPageOther_Controls_Enter(object sender, EventArgs e)
        {
            ShowGroup(3);
        }

        private void tabPageDyn_Model_Enter(object sender, EventArgs e)
        {
            ShowGroup(4);
        }

        /// <summary>A read-only library or a locked row takes no edits.</summary>
        private unsafe void DataTbl_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (ReadOnlyLibrary || *(int*)(RowRecord(e.RowIndex) + CWindTbGenModelType.OffLocked) != 0)
                e.Cancel = true;
        }

        /// <summary>A parameter is typed as a number (invariant culture).</summary>
        private void DataTbl_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            float value;
            if (e.ColumnIndex > m_lock.Index && e.ColumnIndex != m_key.Index && float.TryParse(Convert.ToString(e.Value), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                e.Value = value;
                e.ParsingApplied = true;
            }
        }

        /// <summary>A parameter must be a number within its column's range (not negative unless the column allows it).</summary>
        private void DataTbl_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            ExDataGridViewTextBoxColumn column = m_dataTbl.Columns[e.ColumnIndex] as ExDataGridViewTextBoxColumn;
            if (column == null || e.ColumnIndex <= m_lock.Index || column == m_key || !m_dataTbl.IsCurrentCellInEditMode)
                return;
            float value;
            if (!float.TryParse(Convert.ToString(e.FormattedValue), NumberStyles.Float, CultureInfo.InvariantCulture, out value) || value > column.MaxValue || (value < 0 && !column.AllowNegative) || (value >= 0 && value < column.MinValue))
            {
                labelRowInfo.Text = column.HeaderText + ": " + e.FormattedValue + " is not a valid value";
                e.Cancel = true;
            }
        }

        /// <summary>A parameter shows the decimals of its column.</summary>
        private void DataTbl_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            ExDataGridViewTextBoxColumn column = m_dataTbl.Columns[e.ColumnIndex] as ExDataGridViewTextBoxColumn;
            if (column != null && e.Value is float)
            {
                e.Value = ((float)e.Value).ToString("F" + column.DecLen, CultureInfo.InvariantCulture);
                e.FormattingApplied = true;
            }
        }

        /// <summary>An edited note or parameter is written into the model record and the library marked modified.</summary>
        private unsafe void DataTbl_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (m_loading || e.RowIndex < 0)
                return;
            byte* model = RowRecord(e.RowIndex);
            object value = m_dataTbl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (e.ColumnIndex == m_Note.Index)
                *(int*)(model + CWindTbGenModelType.OffNote) = AtlStrings.Add(Convert.ToString(value));
            else
            {
                int p = Array.IndexOf(ParamColumns, m_dataTbl.Columns[e.ColumnIndex]);
                if (p < 0)
                    return;
                *(float*)(model + CWindTbGenModelType.OffParams + 4 * p) = Convert.ToSingle(value, CultureInfo.InvariantCulture);
            }
            Module1.eoxr(m_pHost, true);
        }

        /// <summary>Clicking the lock cell locks or unlocks the row (not in a read-only library).</summary>
        private unsafe void DataTbl_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != m_lock.Index || ReadOnlyLibrary)
                return;
            int* locked = (int*)(RowRecord(e.RowIndex) + CWindTbGenModelType.OffLocked);
            *locked = *locked != 0 ? 0 : 1;
            m_dataTbl.Rows[e.RowIndex].Cells[m_lock.Index].Value = *locked != 0 ? m_locked : m_unlocked;
            Module1.eoxr(m_pHost, true);
        }

        /// <summary>Numbers sort by value, texts alphabetically.</summary>
        private void DataTbl_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.CellValue1 is IComparable && e.CellValue2 != null && e.CellValue1.GetType() == e.CellValue2.GetType())
                e.SortResult = ((IComparable)e.CellValue1).CompareTo(e.CellValue2);
            else
                e.SortResult = string.Compare(Convert.ToString(e.CellValue1), Convert.ToString(e.CellValue2), StringComparison.OrdinalIgnoreCase);
            e.Handled = true;
        }

        /// <summary>The chosen row's model and type are shown and its size handed to the host.</summary>
        private unsafe void DataTbl_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = m_dataTbl.CurrentRow;
            if (m_loading || row == null || row.Tag == null)
                return;
            byte* model = RowRecord(row.Index);
            m_textBoxModel.Text = RecordText(model, CWindTbGenModelType.OffName);
            m_textBoxWTGType.Text = RecordText(model, CWindTbGenModelType.OffType);
            Module1.csce(m_pHost, *(int*)(model + CWindTbGenModelType.OffKey));
        }

        private void DataTbl_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            labelRowInfo.Text = "Row " + (e.RowIndex + 1) + " of " + m_dataTbl.Rows.Count + ": " + m_dataTbl.Columns[e.ColumnIndex].HeaderText;
        }

        /// <summary>An edit is taken when the row is left.</summary>
        private void DataTbl_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (m_dataTbl.IsCurrentCellInEditMode)
                m_dataTbl.EndEdit();
        }

        /// <summary>F1 asks for help as the Help button does.</summary>
        private void DataTbl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                Help_Click(sender, e);
        }

        /// <summary>The button's description (its Tag) is shown while it has the focus.</summary>
        private void Control_Enter(object sender, EventArgs e)
        {
            labelDynamicInfo.Text = Convert.ToString(((Control)sender).Tag);
        }

        private unsafe void OK_Click(object sender, EventArgs e)
        {
            *(int*)((byte*)m_pHost + WindowHandleOffset) = 0;
        }

        /// <summary>Clearing the stored handle tells the host the window is no longer live.</summary>
        private unsafe void Cancel_Click(object sender, EventArgs e)
        {
            *(int*)((byte*)m_pHost + WindowHandleOffset) = 0;
        }

        private unsafe void Help_Click(object sender, EventArgs e)
        {
            Module1.eoxs((CLibDialogBase*)m_pHost);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_unlocked?.Dispose();
                m_locked?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

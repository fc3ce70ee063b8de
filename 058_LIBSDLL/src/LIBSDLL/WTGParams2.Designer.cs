namespace LIBSDLL
{
    public partial class WTGParams2 : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WTGParams2));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            tabControlWTG_Lib = new System.Windows.Forms.TabControl();
            tabPageTurbine_Generator = new System.Windows.Forms.TabPage();
            m_dataTbl = new MelraTo.ExDataGridView();
            m_mfr = new MelraTo.ExDataGridViewTextBoxColumn();
            m_model = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Note = new MelraTo.ExDataGridViewTextBoxColumn();
            m_lock = new MelraTo.ExDataGridViewImageColumn();
            m_Rated_kW_tg = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Rated_kV_tg = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Freq_tg = new MelraTo.ExDataGridViewTextBoxColumn();
            m_PF_tg = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Eff2_tg = new MelraTo.ExDataGridViewTextBoxColumn();
            m_LRC_tg = new MelraTo.ExDataGridViewTextBoxColumn();
            m_LRpf_tg = new MelraTo.ExDataGridViewTextBoxColumn();
            m_X0_tg = new MelraTo.ExDataGridViewTextBoxColumn();
            m_X2_tg = new MelraTo.ExDataGridViewTextBoxColumn();
            m_X_R_tg = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Td_tg = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Inertia_tg = new MelraTo.ExDataGridViewTextBoxColumn();
            m_CutInSpeed_ar = new MelraTo.ExDataGridViewTextBoxColumn();
            m_CutOutSpeed_ar = new MelraTo.ExDataGridViewTextBoxColumn();
            m_AirDensity_ar = new MelraTo.ExDataGridViewTextBoxColumn();
            m_RatedSpeed_ar = new MelraTo.ExDataGridViewTextBoxColumn();
            m_RotationalSpeed_ar = new MelraTo.ExDataGridViewTextBoxColumn();
            m_SweptArea_ar = new MelraTo.ExDataGridViewTextBoxColumn();
            m_RotorDiameter_ar = new MelraTo.ExDataGridViewTextBoxColumn();
            m_PitchAngle_ar = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Inertia2_ar = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Kaero_ar3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Theta2_ar3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Theta0_ar3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_PowerCoef0_ar = new MelraTo.ExDataGridViewTextBoxColumn();
            m_PowerCoef1_ar = new MelraTo.ExDataGridViewTextBoxColumn();
            m_PowerCoef2_ar = new MelraTo.ExDataGridViewTextBoxColumn();
            m_PowerCoef3_ar = new MelraTo.ExDataGridViewTextBoxColumn();
            m_PowerCoef4_ar = new MelraTo.ExDataGridViewTextBoxColumn();
            m_PowerCoef5_ar = new MelraTo.ExDataGridViewTextBoxColumn();
            m_PowerCoef6_ar = new MelraTo.ExDataGridViewTextBoxColumn();
            m_PowerCoef7_ar = new MelraTo.ExDataGridViewTextBoxColumn();
            m_PowerCoef8_ar = new MelraTo.ExDataGridViewTextBoxColumn();
            m_PowerCoef9_ar = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Kdroop_pc = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Kp_pc = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Ki_pc = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Tpe_pc = new MelraTo.ExDataGridViewTextBoxColumn();
            m_T1_pc = new MelraTo.ExDataGridViewTextBoxColumn();
            m_T2_pc = new MelraTo.ExDataGridViewTextBoxColumn();
            m_PiMax_pc = new MelraTo.ExDataGridViewTextBoxColumn();
            m_PiMin_pc = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Kpp_pc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Kip_pc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Kpc_pc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Kic_pc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Tp_pc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Pset_pc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Wmax_pc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Wmin_pc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Pmax_pc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Pmin_pc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Pirate_pc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Plmax_pc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Plmin_pc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Kp_oc2 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Kw_oc2 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Kpp_oc2 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Kip_oc2 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Tp_oc2 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Tw_oc2 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Rmax_oc2 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Rmin_oc2 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Kiv_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Kpv_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Kqi_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Kqv_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Fn_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Tr_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Tv_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Tc_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Tp2_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_varflg_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_vltflg_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Qmax_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Qmin_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Vmax_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Vmin_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_XIQmax_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_XIQmin_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Kptrq_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Kitrq_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Pmax_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Pmin_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Ipmax_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Tsp_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Tpc_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_TCNmax_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_TCNmin_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_dPmax_dt_oc3 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_kiv_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_kpv_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_kqi_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_kqv_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_fn_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_tr_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_tv_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Tc_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Tp_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_varflg_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_pfflg_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_qmax_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_qmin_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_vmax_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_vmin_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_imaxTD_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_iqhl_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_iphl_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_pqflag_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_vt1_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_vt2_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_iqmxv1_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_iqmxv2_oc4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_X_dy = new MelraTo.ExDataGridViewTextBoxColumn();
            m_T1_dy = new MelraTo.ExDataGridViewTextBoxColumn();
            m_T2_dy = new MelraTo.ExDataGridViewTextBoxColumn();
            m_T3_dy = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Lvplsw_dy = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Lvpi1_dy = new MelraTo.ExDataGridViewTextBoxColumn();
            m_LvpI2_dy = new MelraTo.ExDataGridViewTextBoxColumn();
            m_zerox_dy = new MelraTo.ExDataGridViewTextBoxColumn();
            m_brkpt_dy = new MelraTo.ExDataGridViewTextBoxColumn();
            m_rrpwer_dy = new MelraTo.ExDataGridViewTextBoxColumn();
            m_P0 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Kpp_ar4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Kip_ar4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Kf_ar4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Tpw_ar4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Tf_ar4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_dPmx_ar4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_dPmn_ar4 = new MelraTo.ExDataGridViewTextBoxColumn();
            m_Pref = new MelraTo.ExDataGridViewTextBoxColumn();
            m_key = new MelraTo.ExDataGridViewTextBoxColumn();
            tabPageAerodynamics_Rotor = new System.Windows.Forms.TabPage();
            tabPagePitch_Control = new System.Windows.Forms.TabPage();
            tabPageOther_Controls = new System.Windows.Forms.TabPage();
            tabPageDyn_Model = new System.Windows.Forms.TabPage();
            m_textBoxWTGType = new System.Windows.Forms.TextBox();
            m_labelWTGType = new System.Windows.Forms.Label();
            m_pictureBoxModel = new System.Windows.Forms.PictureBox();
            m_textBoxModel = new System.Windows.Forms.TextBox();
            m_labelModel = new System.Windows.Forms.Label();
            m_pictureBoxMfr = new System.Windows.Forms.PictureBox();
            m_textBoxMfr = new System.Windows.Forms.TextBox();
            m_labelMfr = new System.Windows.Forms.Label();
            m_buttonCancel = new System.Windows.Forms.Button();
            m_buttonOK = new System.Windows.Forms.Button();
            groupBoxWTGEdit = new System.Windows.Forms.GroupBox();
            labelDynamicInfo = new System.Windows.Forms.Label();
            buttonDynModel = new System.Windows.Forms.Button();
            labelRowInfo = new System.Windows.Forms.Label();
            buttonPitchControl = new System.Windows.Forms.Button();
            buttonOtherControls = new System.Windows.Forms.Button();
            m_buttonDelete = new System.Windows.Forms.Button();
            m_buttonAdd = new System.Windows.Forms.Button();
            m_buttonHelp = new System.Windows.Forms.Button();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            tabControlWTG_Lib.SuspendLayout();
            tabPageTurbine_Generator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_dataTbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_pictureBoxModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_pictureBoxMfr)).BeginInit();
            groupBoxWTGEdit.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(splitContainer1, "splitContainer1");
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(splitContainer1.Panel1, "splitContainer1.Panel1");
            splitContainer1.Panel1.Controls.Add(tabControlWTG_Lib);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(splitContainer1.Panel2, "splitContainer1.Panel2");
            splitContainer1.Panel2.Controls.Add(m_textBoxWTGType);
            splitContainer1.Panel2.Controls.Add(m_labelWTGType);
            splitContainer1.Panel2.Controls.Add(m_pictureBoxModel);
            splitContainer1.Panel2.Controls.Add(m_textBoxModel);
            splitContainer1.Panel2.Controls.Add(m_labelModel);
            splitContainer1.Panel2.Controls.Add(m_pictureBoxMfr);
            splitContainer1.Panel2.Controls.Add(m_textBoxMfr);
            splitContainer1.Panel2.Controls.Add(m_labelMfr);
            splitContainer1.Panel2.Controls.Add(m_buttonCancel);
            splitContainer1.Panel2.Controls.Add(m_buttonOK);
            splitContainer1.Panel2.Controls.Add(groupBoxWTGEdit);
            splitContainer1.Panel2.Controls.Add(m_buttonHelp);
            // 
            // tabControlWTG_Lib
            // 
            resources.ApplyResources(tabControlWTG_Lib, "tabControlWTG_Lib");
            tabControlWTG_Lib.Controls.Add(tabPageTurbine_Generator);
            tabControlWTG_Lib.Controls.Add(tabPageAerodynamics_Rotor);
            tabControlWTG_Lib.Controls.Add(tabPagePitch_Control);
            tabControlWTG_Lib.Controls.Add(tabPageOther_Controls);
            tabControlWTG_Lib.Controls.Add(tabPageDyn_Model);
            tabControlWTG_Lib.Name = "tabControlWTG_Lib";
            tabControlWTG_Lib.SelectedIndex = 0;
            // 
            // tabPageTurbine_Generator
            // 
            resources.ApplyResources(tabPageTurbine_Generator, "tabPageTurbine_Generator");
            tabPageTurbine_Generator.Controls.Add(m_dataTbl);
            tabPageTurbine_Generator.Name = "tabPageTurbine_Generator";
            tabPageTurbine_Generator.UseVisualStyleBackColor = true;
            tabPageTurbine_Generator.Enter += new System.EventHandler(tabPageTurbine_Generator_Enter);
            // 
            // m_dataTbl
            // 
            m_dataTbl.AllowUserToAddRows = false;
            m_dataTbl.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            m_dataTbl.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            m_dataTbl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            m_dataTbl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { m_mfr, m_model, m_Note, m_lock, m_Rated_kW_tg, m_Rated_kV_tg, m_Freq_tg, m_PF_tg, m_Eff2_tg, m_LRC_tg, m_LRpf_tg, m_X0_tg, m_X2_tg, m_X_R_tg, m_Td_tg, m_Inertia_tg, m_CutInSpeed_ar, m_CutOutSpeed_ar, m_AirDensity_ar, m_RatedSpeed_ar, m_RotationalSpeed_ar, m_SweptArea_ar, m_RotorDiameter_ar, m_PitchAngle_ar, m_Inertia2_ar, m_Kaero_ar3, m_Theta2_ar3, m_Theta0_ar3, m_PowerCoef0_ar, m_PowerCoef1_ar, m_PowerCoef2_ar, m_PowerCoef3_ar, m_PowerCoef4_ar, m_PowerCoef5_ar, m_PowerCoef6_ar, m_PowerCoef7_ar, m_PowerCoef8_ar, m_PowerCoef9_ar, m_Kdroop_pc, m_Kp_pc, m_Ki_pc, m_Tpe_pc, m_T1_pc, m_T2_pc, m_PiMax_pc, m_PiMin_pc, m_Kpp_pc3, m_Kip_pc3, m_Kpc_pc3, m_Kic_pc3, m_Tp_pc3, m_Pset_pc3, m_Wmax_pc3, m_Wmin_pc3, m_Pmax_pc3, m_Pmin_pc3, m_Pirate_pc3, m_Plmax_pc3, m_Plmin_pc3, m_Kp_oc2, m_Kw_oc2, m_Kpp_oc2, m_Kip_oc2, m_Tp_oc2, m_Tw_oc2, m_Rmax_oc2, m_Rmin_oc2, m_Kiv_oc3, m_Kpv_oc3, m_Kqi_oc3, m_Kqv_oc3, m_Fn_oc3, m_Tr_oc3, m_Tv_oc3, m_Tc_oc3, m_Tp2_oc3, m_varflg_oc3, m_vltflg_oc3, m_Qmax_oc3, m_Qmin_oc3, m_Vmax_oc3, m_Vmin_oc3, m_XIQmax_oc3, m_XIQmin_oc3, m_Kptrq_oc3, m_Kitrq_oc3, m_Pmax_oc3, m_Pmin_oc3, m_Ipmax_oc3, m_Tsp_oc3, m_Tpc_oc3, m_TCNmax_oc3, m_TCNmin_oc3, m_dPmax_dt_oc3, m_kiv_oc4, m_kpv_oc4, m_kqi_oc4, m_kqv_oc4, m_fn_oc4, m_tr_oc4, m_tv_oc4, m_Tc_oc4, m_Tp_oc4, m_varflg_oc4, m_pfflg_oc4, m_qmax_oc4, m_qmin_oc4, m_vmax_oc4, m_vmin_oc4, m_imaxTD_oc4, m_iqhl_oc4, m_iphl_oc4, m_pqflag_oc4, m_vt1_oc4, m_vt2_oc4, m_iqmxv1_oc4, m_iqmxv2_oc4, m_X_dy, m_T1_dy, m_T2_dy, m_T3_dy, m_Lvplsw_dy, m_Lvpi1_dy, m_LvpI2_dy, m_zerox_dy, m_brkpt_dy, m_rrpwer_dy, m_P0, m_Kpp_ar4, m_Kip_ar4, m_Kf_ar4, m_Tpw_ar4, m_Tf_ar4, m_dPmx_ar4, m_dPmn_ar4, m_Pref, m_key });
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            m_dataTbl.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(m_dataTbl, "m_dataTbl");
            m_dataTbl.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            m_dataTbl.EnableHeadersVisualStyles = false;
            m_dataTbl.MultiSelect = false;
            m_dataTbl.Name = "m_dataTbl";
            m_dataTbl.ReadOnlyColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            m_dataTbl.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            m_dataTbl.RowHeadersVisible = false;
            m_dataTbl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            m_dataTbl.ShowRowNo = true;
            m_dataTbl.VerifyColor = System.Drawing.Color.Red;
            m_dataTbl.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(DataTbl_CellValueChanged);
            m_dataTbl.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(DataTbl_CellBeginEdit);
            m_dataTbl.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(DataTbl_SortCompare);
            m_dataTbl.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(DataTbl_CellParsing);
            m_dataTbl.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(DataTbl_CellFormatting);
            m_dataTbl.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(DataTbl_RowLeave);
            m_dataTbl.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(DataTbl_CellValidating);
            m_dataTbl.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(DataTbl_CellEnter);
            m_dataTbl.SelectionChanged += new System.EventHandler(DataTbl_SelectionChanged);
            m_dataTbl.KeyUp += new System.Windows.Forms.KeyEventHandler(DataTbl_KeyUp);
            m_dataTbl.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(DataTbl_CellContentClick);
            // 
            // m_mfr
            // 
            m_mfr.AllowNegative = false;
            m_mfr.AllowText = true;
            m_mfr.DecLen = 2;
            resources.ApplyResources(m_mfr, "m_mfr");
            m_mfr.IntegerOnly = false;
            m_mfr.MaxValue = 999.99F;
            m_mfr.MinValue = 0F;
            m_mfr.MumericalGroup = false;
            m_mfr.Name = "m_mfr";
            m_mfr.ReadOnly = true;
            // 
            // m_model
            // 
            m_model.AllowNegative = false;
            m_model.AllowText = true;
            m_model.DecLen = 2;
            resources.ApplyResources(m_model, "m_model");
            m_model.IntegerOnly = false;
            m_model.MaxValue = 999.99F;
            m_model.MinValue = 0F;
            m_model.MumericalGroup = false;
            m_model.Name = "m_model";
            m_model.ReadOnly = true;
            // 
            // m_Note
            // 
            m_Note.AllowNegative = false;
            m_Note.AllowText = true;
            m_Note.DecLen = 2;
            resources.ApplyResources(m_Note, "m_Note");
            m_Note.IntegerOnly = false;
            m_Note.MaxValue = 999.99F;
            m_Note.MinValue = 0F;
            m_Note.MumericalGroup = false;
            m_Note.Name = "m_Note";
            // 
            // m_lock
            // 
            resources.ApplyResources(m_lock, "m_lock");
            m_lock.Name = "m_lock";
            m_lock.ReadOnly = true;
            // 
            // m_Rated_kW_tg
            // 
            m_Rated_kW_tg.AllowNegative = false;
            m_Rated_kW_tg.AllowText = false;
            m_Rated_kW_tg.DecLen = 3;
            resources.ApplyResources(m_Rated_kW_tg, "m_Rated_kW_tg");
            m_Rated_kW_tg.IntegerOnly = false;
            m_Rated_kW_tg.MaxInputLength = 7;
            m_Rated_kW_tg.MaxValue = 9999999F;
            m_Rated_kW_tg.MinValue = 0F;
            m_Rated_kW_tg.MumericalGroup = false;
            m_Rated_kW_tg.Name = "m_Rated_kW_tg";
            // 
            // m_Rated_kV_tg
            // 
            m_Rated_kV_tg.AllowNegative = false;
            m_Rated_kV_tg.AllowText = false;
            m_Rated_kV_tg.DecLen = 3;
            resources.ApplyResources(m_Rated_kV_tg, "m_Rated_kV_tg");
            m_Rated_kV_tg.IntegerOnly = false;
            m_Rated_kV_tg.MaxInputLength = 6;
            m_Rated_kV_tg.MaxValue = 9999F;
            m_Rated_kV_tg.MinValue = 0F;
            m_Rated_kV_tg.MumericalGroup = false;
            m_Rated_kV_tg.Name = "m_Rated_kV_tg";
            // 
            // m_Freq_tg
            // 
            m_Freq_tg.AllowNegative = false;
            m_Freq_tg.AllowText = false;
            m_Freq_tg.DecLen = 2;
            resources.ApplyResources(m_Freq_tg, "m_Freq_tg");
            m_Freq_tg.IntegerOnly = true;
            m_Freq_tg.MaxInputLength = 3;
            m_Freq_tg.MaxValue = 200F;
            m_Freq_tg.MinValue = 2F;
            m_Freq_tg.MumericalGroup = false;
            m_Freq_tg.Name = "m_Freq_tg";
            // 
            // m_PF_tg
            // 
            m_PF_tg.AllowNegative = false;
            m_PF_tg.AllowText = false;
            m_PF_tg.DecLen = 2;
            resources.ApplyResources(m_PF_tg, "m_PF_tg");
            m_PF_tg.IntegerOnly = false;
            m_PF_tg.MaxInputLength = 7;
            m_PF_tg.MaxValue = 999.99F;
            m_PF_tg.MinValue = 0F;
            m_PF_tg.MumericalGroup = false;
            m_PF_tg.Name = "m_PF_tg";
            // 
            // m_Eff2_tg
            // 
            m_Eff2_tg.AllowNegative = false;
            m_Eff2_tg.AllowText = false;
            m_Eff2_tg.DecLen = 2;
            resources.ApplyResources(m_Eff2_tg, "m_Eff2_tg");
            m_Eff2_tg.IntegerOnly = false;
            m_Eff2_tg.MaxInputLength = 7;
            m_Eff2_tg.MaxValue = 999.99F;
            m_Eff2_tg.MinValue = 0F;
            m_Eff2_tg.MumericalGroup = false;
            m_Eff2_tg.Name = "m_Eff2_tg";
            // 
            // m_LRC_tg
            // 
            m_LRC_tg.AllowNegative = false;
            m_LRC_tg.AllowText = false;
            m_LRC_tg.DecLen = 2;
            resources.ApplyResources(m_LRC_tg, "m_LRC_tg");
            m_LRC_tg.IntegerOnly = false;
            m_LRC_tg.MaxInputLength = 7;
            m_LRC_tg.MaxValue = 999.99F;
            m_LRC_tg.MinValue = 0F;
            m_LRC_tg.MumericalGroup = false;
            m_LRC_tg.Name = "m_LRC_tg";
            // 
            // m_LRpf_tg
            // 
            m_LRpf_tg.AllowNegative = false;
            m_LRpf_tg.AllowText = false;
            m_LRpf_tg.DecLen = 2;
            resources.ApplyResources(m_LRpf_tg, "m_LRpf_tg");
            m_LRpf_tg.IntegerOnly = false;
            m_LRpf_tg.MaxInputLength = 7;
            m_LRpf_tg.MaxValue = 999.99F;
            m_LRpf_tg.MinValue = 0F;
            m_LRpf_tg.MumericalGroup = false;
            m_LRpf_tg.Name = "m_LRpf_tg";
            // 
            // m_X0_tg
            // 
            m_X0_tg.AllowNegative = false;
            m_X0_tg.AllowText = false;
            m_X0_tg.DecLen = 2;
            resources.ApplyResources(m_X0_tg, "m_X0_tg");
            m_X0_tg.IntegerOnly = false;
            m_X0_tg.MaxInputLength = 7;
            m_X0_tg.MaxValue = 999.99F;
            m_X0_tg.MinValue = 0F;
            m_X0_tg.MumericalGroup = false;
            m_X0_tg.Name = "m_X0_tg";
            // 
            // m_X2_tg
            // 
            m_X2_tg.AllowNegative = false;
            m_X2_tg.AllowText = false;
            m_X2_tg.DecLen = 2;
            resources.ApplyResources(m_X2_tg, "m_X2_tg");
            m_X2_tg.IntegerOnly = false;
            m_X2_tg.MaxInputLength = 7;
            m_X2_tg.MaxValue = 999.99F;
            m_X2_tg.MinValue = 0F;
            m_X2_tg.MumericalGroup = false;
            m_X2_tg.Name = "m_X2_tg";
            // 
            // m_X_R_tg
            // 
            m_X_R_tg.AllowNegative = false;
            m_X_R_tg.AllowText = false;
            m_X_R_tg.DecLen = 2;
            resources.ApplyResources(m_X_R_tg, "m_X_R_tg");
            m_X_R_tg.IntegerOnly = false;
            m_X_R_tg.MaxInputLength = 7;
            m_X_R_tg.MaxValue = 999.99F;
            m_X_R_tg.MinValue = 0F;
            m_X_R_tg.MumericalGroup = false;
            m_X_R_tg.Name = "m_X_R_tg";
            // 
            // m_Td_tg
            // 
            m_Td_tg.AllowNegative = false;
            m_Td_tg.AllowText = false;
            m_Td_tg.DecLen = 2;
            resources.ApplyResources(m_Td_tg, "m_Td_tg");
            m_Td_tg.IntegerOnly = false;
            m_Td_tg.MaxInputLength = 7;
            m_Td_tg.MaxValue = 999.99F;
            m_Td_tg.MinValue = 0F;
            m_Td_tg.MumericalGroup = false;
            m_Td_tg.Name = "m_Td_tg";
            // 
            // m_Inertia_tg
            // 
            m_Inertia_tg.AllowNegative = false;
            m_Inertia_tg.AllowText = false;
            m_Inertia_tg.DecLen = 2;
            resources.ApplyResources(m_Inertia_tg, "m_Inertia_tg");
            m_Inertia_tg.IntegerOnly = false;
            m_Inertia_tg.MaxInputLength = 7;
            m_Inertia_tg.MaxValue = 999.99F;
            m_Inertia_tg.MinValue = 0F;
            m_Inertia_tg.MumericalGroup = false;
            m_Inertia_tg.Name = "m_Inertia_tg";
            // 
            // m_CutInSpeed_ar
            // 
            m_CutInSpeed_ar.AllowNegative = false;
            m_CutInSpeed_ar.AllowText = false;
            m_CutInSpeed_ar.DecLen = 2;
            resources.ApplyResources(m_CutInSpeed_ar, "m_CutInSpeed_ar");
            m_CutInSpeed_ar.IntegerOnly = false;
            m_CutInSpeed_ar.MaxInputLength = 7;
            m_CutInSpeed_ar.MaxValue = 999.99F;
            m_CutInSpeed_ar.MinValue = 0F;
            m_CutInSpeed_ar.MumericalGroup = false;
            m_CutInSpeed_ar.Name = "m_CutInSpeed_ar";
            // 
            // m_CutOutSpeed_ar
            // 
            m_CutOutSpeed_ar.AllowNegative = false;
            m_CutOutSpeed_ar.AllowText = false;
            m_CutOutSpeed_ar.DecLen = 2;
            resources.ApplyResources(m_CutOutSpeed_ar, "m_CutOutSpeed_ar");
            m_CutOutSpeed_ar.IntegerOnly = false;
            m_CutOutSpeed_ar.MaxInputLength = 7;
            m_CutOutSpeed_ar.MaxValue = 999.99F;
            m_CutOutSpeed_ar.MinValue = 0F;
            m_CutOutSpeed_ar.MumericalGroup = false;
            m_CutOutSpeed_ar.Name = "m_CutOutSpeed_ar";
            // 
            // m_AirDensity_ar
            // 
            m_AirDensity_ar.AllowNegative = false;
            m_AirDensity_ar.AllowText = false;
            m_AirDensity_ar.DecLen = 2;
            resources.ApplyResources(m_AirDensity_ar, "m_AirDensity_ar");
            m_AirDensity_ar.IntegerOnly = false;
            m_AirDensity_ar.MaxInputLength = 7;
            m_AirDensity_ar.MaxValue = 999.99F;
            m_AirDensity_ar.MinValue = 0F;
            m_AirDensity_ar.MumericalGroup = false;
            m_AirDensity_ar.Name = "m_AirDensity_ar";
            // 
            // m_RatedSpeed_ar
            // 
            m_RatedSpeed_ar.AllowNegative = false;
            m_RatedSpeed_ar.AllowText = false;
            m_RatedSpeed_ar.DecLen = 2;
            resources.ApplyResources(m_RatedSpeed_ar, "m_RatedSpeed_ar");
            m_RatedSpeed_ar.IntegerOnly = false;
            m_RatedSpeed_ar.MaxInputLength = 7;
            m_RatedSpeed_ar.MaxValue = 999.99F;
            m_RatedSpeed_ar.MinValue = 0F;
            m_RatedSpeed_ar.MumericalGroup = false;
            m_RatedSpeed_ar.Name = "m_RatedSpeed_ar";
            // 
            // m_RotationalSpeed_ar
            // 
            m_RotationalSpeed_ar.AllowNegative = false;
            m_RotationalSpeed_ar.AllowText = false;
            m_RotationalSpeed_ar.DecLen = 2;
            resources.ApplyResources(m_RotationalSpeed_ar, "m_RotationalSpeed_ar");
            m_RotationalSpeed_ar.IntegerOnly = false;
            m_RotationalSpeed_ar.MaxInputLength = 7;
            m_RotationalSpeed_ar.MaxValue = 999.99F;
            m_RotationalSpeed_ar.MinValue = 0F;
            m_RotationalSpeed_ar.MumericalGroup = false;
            m_RotationalSpeed_ar.Name = "m_RotationalSpeed_ar";
            // 
            // m_SweptArea_ar
            // 
            m_SweptArea_ar.AllowNegative = false;
            m_SweptArea_ar.AllowText = false;
            m_SweptArea_ar.DecLen = 2;
            resources.ApplyResources(m_SweptArea_ar, "m_SweptArea_ar");
            m_SweptArea_ar.IntegerOnly = false;
            m_SweptArea_ar.MaxInputLength = 7;
            m_SweptArea_ar.MaxValue = 999.99F;
            m_SweptArea_ar.MinValue = 0F;
            m_SweptArea_ar.MumericalGroup = false;
            m_SweptArea_ar.Name = "m_SweptArea_ar";
            // 
            // m_RotorDiameter_ar
            // 
            m_RotorDiameter_ar.AllowNegative = false;
            m_RotorDiameter_ar.AllowText = false;
            m_RotorDiameter_ar.DecLen = 2;
            resources.ApplyResources(m_RotorDiameter_ar, "m_RotorDiameter_ar");
            m_RotorDiameter_ar.IntegerOnly = false;
            m_RotorDiameter_ar.MaxInputLength = 7;
            m_RotorDiameter_ar.MaxValue = 999.99F;
            m_RotorDiameter_ar.MinValue = 0F;
            m_RotorDiameter_ar.MumericalGroup = false;
            m_RotorDiameter_ar.Name = "m_RotorDiameter_ar";
            // 
            // m_PitchAngle_ar
            // 
            m_PitchAngle_ar.AllowNegative = false;
            m_PitchAngle_ar.AllowText = false;
            m_PitchAngle_ar.DecLen = 2;
            resources.ApplyResources(m_PitchAngle_ar, "m_PitchAngle_ar");
            m_PitchAngle_ar.IntegerOnly = false;
            m_PitchAngle_ar.MaxInputLength = 50;
            m_PitchAngle_ar.MaxValue = 999.99F;
            m_PitchAngle_ar.MinValue = 0F;
            m_PitchAngle_ar.MumericalGroup = false;
            m_PitchAngle_ar.Name = "m_PitchAngle_ar";
            // 
            // m_Inertia2_ar
            // 
            m_Inertia2_ar.AllowNegative = false;
            m_Inertia2_ar.AllowText = false;
            m_Inertia2_ar.DecLen = 2;
            resources.ApplyResources(m_Inertia2_ar, "m_Inertia2_ar");
            m_Inertia2_ar.IntegerOnly = false;
            m_Inertia2_ar.MaxValue = 999.99F;
            m_Inertia2_ar.MinValue = 0F;
            m_Inertia2_ar.MumericalGroup = false;
            m_Inertia2_ar.Name = "m_Inertia2_ar";
            // 
            // m_Kaero_ar3
            // 
            m_Kaero_ar3.AllowNegative = false;
            m_Kaero_ar3.AllowText = false;
            m_Kaero_ar3.DecLen = 2;
            resources.ApplyResources(m_Kaero_ar3, "m_Kaero_ar3");
            m_Kaero_ar3.IntegerOnly = false;
            m_Kaero_ar3.MaxValue = 999.99F;
            m_Kaero_ar3.MinValue = 0F;
            m_Kaero_ar3.MumericalGroup = false;
            m_Kaero_ar3.Name = "m_Kaero_ar3";
            // 
            // m_Theta2_ar3
            // 
            m_Theta2_ar3.AllowNegative = false;
            m_Theta2_ar3.AllowText = false;
            m_Theta2_ar3.DecLen = 3;
            resources.ApplyResources(m_Theta2_ar3, "m_Theta2_ar3");
            m_Theta2_ar3.IntegerOnly = false;
            m_Theta2_ar3.MaxValue = 360F;
            m_Theta2_ar3.MinValue = 0F;
            m_Theta2_ar3.MumericalGroup = false;
            m_Theta2_ar3.Name = "m_Theta2_ar3";
            // 
            // m_Theta0_ar3
            // 
            m_Theta0_ar3.AllowNegative = false;
            m_Theta0_ar3.AllowText = false;
            m_Theta0_ar3.DecLen = 3;
            resources.ApplyResources(m_Theta0_ar3, "m_Theta0_ar3");
            m_Theta0_ar3.IntegerOnly = false;
            m_Theta0_ar3.MaxValue = 360F;
            m_Theta0_ar3.MinValue = 0F;
            m_Theta0_ar3.MumericalGroup = false;
            m_Theta0_ar3.Name = "m_Theta0_ar3";
            // 
            // m_PowerCoef0_ar
            // 
            m_PowerCoef0_ar.AllowNegative = true;
            m_PowerCoef0_ar.AllowText = false;
            m_PowerCoef0_ar.DecLen = 2;
            resources.ApplyResources(m_PowerCoef0_ar, "m_PowerCoef0_ar");
            m_PowerCoef0_ar.IntegerOnly = false;
            m_PowerCoef0_ar.MaxValue = 999F;
            m_PowerCoef0_ar.MinValue = -999F;
            m_PowerCoef0_ar.MumericalGroup = false;
            m_PowerCoef0_ar.Name = "m_PowerCoef0_ar";
            m_PowerCoef0_ar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // m_PowerCoef1_ar
            // 
            m_PowerCoef1_ar.AllowNegative = true;
            m_PowerCoef1_ar.AllowText = false;
            m_PowerCoef1_ar.DecLen = 2;
            resources.ApplyResources(m_PowerCoef1_ar, "m_PowerCoef1_ar");
            m_PowerCoef1_ar.IntegerOnly = false;
            m_PowerCoef1_ar.MaxValue = 999.9F;
            m_PowerCoef1_ar.MinValue = -999F;
            m_PowerCoef1_ar.MumericalGroup = false;
            m_PowerCoef1_ar.Name = "m_PowerCoef1_ar";
            // 
            // m_PowerCoef2_ar
            // 
            m_PowerCoef2_ar.AllowNegative = true;
            m_PowerCoef2_ar.AllowText = false;
            m_PowerCoef2_ar.DecLen = 2;
            resources.ApplyResources(m_PowerCoef2_ar, "m_PowerCoef2_ar");
            m_PowerCoef2_ar.IntegerOnly = false;
            m_PowerCoef2_ar.MaxValue = 999.9F;
            m_PowerCoef2_ar.MinValue = -999F;
            m_PowerCoef2_ar.MumericalGroup = false;
            m_PowerCoef2_ar.Name = "m_PowerCoef2_ar";
            // 
            // m_PowerCoef3_ar
            // 
            m_PowerCoef3_ar.AllowNegative = true;
            m_PowerCoef3_ar.AllowText = false;
            m_PowerCoef3_ar.DecLen = 2;
            resources.ApplyResources(m_PowerCoef3_ar, "m_PowerCoef3_ar");
            m_PowerCoef3_ar.IntegerOnly = false;
            m_PowerCoef3_ar.MaxValue = 999.9F;
            m_PowerCoef3_ar.MinValue = -999F;
            m_PowerCoef3_ar.MumericalGroup = false;
            m_PowerCoef3_ar.Name = "m_PowerCoef3_ar";
            // 
            // m_PowerCoef4_ar
            // 
            m_PowerCoef4_ar.AllowNegative = true;
            m_PowerCoef4_ar.AllowText = false;
            m_PowerCoef4_ar.DecLen = 2;
            resources.ApplyResources(m_PowerCoef4_ar, "m_PowerCoef4_ar");
            m_PowerCoef4_ar.IntegerOnly = false;
            m_PowerCoef4_ar.MaxValue = 999.9F;
            m_PowerCoef4_ar.MinValue = -999F;
            m_PowerCoef4_ar.MumericalGroup = false;
            m_PowerCoef4_ar.Name = "m_PowerCoef4_ar";
            // 
            // m_PowerCoef5_ar
            // 
            m_PowerCoef5_ar.AllowNegative = true;
            m_PowerCoef5_ar.AllowText = false;
            m_PowerCoef5_ar.DecLen = 2;
            resources.ApplyResources(m_PowerCoef5_ar, "m_PowerCoef5_ar");
            m_PowerCoef5_ar.IntegerOnly = false;
            m_PowerCoef5_ar.MaxValue = 999.9F;
            m_PowerCoef5_ar.MinValue = -999F;
            m_PowerCoef5_ar.MumericalGroup = false;
            m_PowerCoef5_ar.Name = "m_PowerCoef5_ar";
            // 
            // m_PowerCoef6_ar
            // 
            m_PowerCoef6_ar.AllowNegative = true;
            m_PowerCoef6_ar.AllowText = false;
            m_PowerCoef6_ar.DecLen = 2;
            resources.ApplyResources(m_PowerCoef6_ar, "m_PowerCoef6_ar");
            m_PowerCoef6_ar.IntegerOnly = false;
            m_PowerCoef6_ar.MaxValue = 999.9F;
            m_PowerCoef6_ar.MinValue = -999F;
            m_PowerCoef6_ar.MumericalGroup = false;
            m_PowerCoef6_ar.Name = "m_PowerCoef6_ar";
            // 
            // m_PowerCoef7_ar
            // 
            m_PowerCoef7_ar.AllowNegative = true;
            m_PowerCoef7_ar.AllowText = false;
            m_PowerCoef7_ar.DecLen = 2;
            resources.ApplyResources(m_PowerCoef7_ar, "m_PowerCoef7_ar");
            m_PowerCoef7_ar.IntegerOnly = false;
            m_PowerCoef7_ar.MaxValue = 999.9F;
            m_PowerCoef7_ar.MinValue = -999F;
            m_PowerCoef7_ar.MumericalGroup = false;
            m_PowerCoef7_ar.Name = "m_PowerCoef7_ar";
            // 
            // m_PowerCoef8_ar
            // 
            m_PowerCoef8_ar.AllowNegative = true;
            m_PowerCoef8_ar.AllowText = false;
            m_PowerCoef8_ar.DecLen = 2;
            resources.ApplyResources(m_PowerCoef8_ar, "m_PowerCoef8_ar");
            m_PowerCoef8_ar.IntegerOnly = false;
            m_PowerCoef8_ar.MaxValue = 999.9F;
            m_PowerCoef8_ar.MinValue = -999F;
            m_PowerCoef8_ar.MumericalGroup = false;
            m_PowerCoef8_ar.Name = "m_PowerCoef8_ar";
            // 
            // m_PowerCoef9_ar
            // 
            m_PowerCoef9_ar.AllowNegative = true;
            m_PowerCoef9_ar.AllowText = false;
            m_PowerCoef9_ar.DecLen = 2;
            resources.ApplyResources(m_PowerCoef9_ar, "m_PowerCoef9_ar");
            m_PowerCoef9_ar.IntegerOnly = false;
            m_PowerCoef9_ar.MaxValue = 999.9F;
            m_PowerCoef9_ar.MinValue = -999F;
            m_PowerCoef9_ar.MumericalGroup = false;
            m_PowerCoef9_ar.Name = "m_PowerCoef9_ar";
            // 
            // m_Kdroop_pc
            // 
            m_Kdroop_pc.AllowNegative = false;
            m_Kdroop_pc.AllowText = false;
            m_Kdroop_pc.DecLen = 2;
            resources.ApplyResources(m_Kdroop_pc, "m_Kdroop_pc");
            m_Kdroop_pc.IntegerOnly = false;
            m_Kdroop_pc.MaxValue = 999.99F;
            m_Kdroop_pc.MinValue = 0F;
            m_Kdroop_pc.MumericalGroup = false;
            m_Kdroop_pc.Name = "m_Kdroop_pc";
            // 
            // m_Kp_pc
            // 
            m_Kp_pc.AllowNegative = false;
            m_Kp_pc.AllowText = false;
            m_Kp_pc.DecLen = 2;
            resources.ApplyResources(m_Kp_pc, "m_Kp_pc");
            m_Kp_pc.IntegerOnly = false;
            m_Kp_pc.MaxValue = 999.99F;
            m_Kp_pc.MinValue = 0F;
            m_Kp_pc.MumericalGroup = false;
            m_Kp_pc.Name = "m_Kp_pc";
            // 
            // m_Ki_pc
            // 
            m_Ki_pc.AllowNegative = false;
            m_Ki_pc.AllowText = false;
            m_Ki_pc.DecLen = 2;
            resources.ApplyResources(m_Ki_pc, "m_Ki_pc");
            m_Ki_pc.IntegerOnly = false;
            m_Ki_pc.MaxValue = 999.99F;
            m_Ki_pc.MinValue = 0F;
            m_Ki_pc.MumericalGroup = false;
            m_Ki_pc.Name = "m_Ki_pc";
            // 
            // m_Tpe_pc
            // 
            m_Tpe_pc.AllowNegative = false;
            m_Tpe_pc.AllowText = false;
            m_Tpe_pc.DecLen = 2;
            resources.ApplyResources(m_Tpe_pc, "m_Tpe_pc");
            m_Tpe_pc.IntegerOnly = false;
            m_Tpe_pc.MaxValue = 999.99F;
            m_Tpe_pc.MinValue = 0F;
            m_Tpe_pc.MumericalGroup = false;
            m_Tpe_pc.Name = "m_Tpe_pc";
            // 
            // m_T1_pc
            // 
            m_T1_pc.AllowNegative = false;
            m_T1_pc.AllowText = false;
            m_T1_pc.DecLen = 2;
            resources.ApplyResources(m_T1_pc, "m_T1_pc");
            m_T1_pc.IntegerOnly = false;
            m_T1_pc.MaxValue = 999.99F;
            m_T1_pc.MinValue = 0F;
            m_T1_pc.MumericalGroup = false;
            m_T1_pc.Name = "m_T1_pc";
            // 
            // m_T2_pc
            // 
            m_T2_pc.AllowNegative = false;
            m_T2_pc.AllowText = false;
            m_T2_pc.DecLen = 2;
            resources.ApplyResources(m_T2_pc, "m_T2_pc");
            m_T2_pc.IntegerOnly = false;
            m_T2_pc.MaxValue = 999.99F;
            m_T2_pc.MinValue = 0F;
            m_T2_pc.MumericalGroup = false;
            m_T2_pc.Name = "m_T2_pc";
            // 
            // m_PiMax_pc
            // 
            m_PiMax_pc.AllowNegative = false;
            m_PiMax_pc.AllowText = false;
            m_PiMax_pc.DecLen = 2;
            resources.ApplyResources(m_PiMax_pc, "m_PiMax_pc");
            m_PiMax_pc.IntegerOnly = false;
            m_PiMax_pc.MaxValue = 999.99F;
            m_PiMax_pc.MinValue = 0F;
            m_PiMax_pc.MumericalGroup = false;
            m_PiMax_pc.Name = "m_PiMax_pc";
            // 
            // m_PiMin_pc
            // 
            m_PiMin_pc.AllowNegative = false;
            m_PiMin_pc.AllowText = false;
            m_PiMin_pc.DecLen = 2;
            resources.ApplyResources(m_PiMin_pc, "m_PiMin_pc");
            m_PiMin_pc.IntegerOnly = false;
            m_PiMin_pc.MaxValue = 999.99F;
            m_PiMin_pc.MinValue = 0F;
            m_PiMin_pc.MumericalGroup = false;
            m_PiMin_pc.Name = "m_PiMin_pc";
            // 
            // m_Kpp_pc3
            // 
            m_Kpp_pc3.AllowNegative = false;
            m_Kpp_pc3.AllowText = false;
            m_Kpp_pc3.DecLen = 2;
            resources.ApplyResources(m_Kpp_pc3, "m_Kpp_pc3");
            m_Kpp_pc3.IntegerOnly = false;
            m_Kpp_pc3.MaxValue = 999.99F;
            m_Kpp_pc3.MinValue = 0F;
            m_Kpp_pc3.MumericalGroup = false;
            m_Kpp_pc3.Name = "m_Kpp_pc3";
            // 
            // m_Kip_pc3
            // 
            m_Kip_pc3.AllowNegative = false;
            m_Kip_pc3.AllowText = false;
            m_Kip_pc3.DecLen = 2;
            resources.ApplyResources(m_Kip_pc3, "m_Kip_pc3");
            m_Kip_pc3.IntegerOnly = false;
            m_Kip_pc3.MaxValue = 999.99F;
            m_Kip_pc3.MinValue = 0F;
            m_Kip_pc3.MumericalGroup = false;
            m_Kip_pc3.Name = "m_Kip_pc3";
            // 
            // m_Kpc_pc3
            // 
            m_Kpc_pc3.AllowNegative = false;
            m_Kpc_pc3.AllowText = false;
            m_Kpc_pc3.DecLen = 2;
            resources.ApplyResources(m_Kpc_pc3, "m_Kpc_pc3");
            m_Kpc_pc3.IntegerOnly = false;
            m_Kpc_pc3.MaxValue = 999.99F;
            m_Kpc_pc3.MinValue = 0F;
            m_Kpc_pc3.MumericalGroup = false;
            m_Kpc_pc3.Name = "m_Kpc_pc3";
            m_Kpc_pc3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // m_Kic_pc3
            // 
            m_Kic_pc3.AllowNegative = false;
            m_Kic_pc3.AllowText = false;
            m_Kic_pc3.DecLen = 2;
            resources.ApplyResources(m_Kic_pc3, "m_Kic_pc3");
            m_Kic_pc3.IntegerOnly = false;
            m_Kic_pc3.MaxValue = 999.99F;
            m_Kic_pc3.MinValue = 0F;
            m_Kic_pc3.MumericalGroup = false;
            m_Kic_pc3.Name = "m_Kic_pc3";
            m_Kic_pc3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // m_Tp_pc3
            // 
            m_Tp_pc3.AllowNegative = false;
            m_Tp_pc3.AllowText = false;
            m_Tp_pc3.DecLen = 2;
            resources.ApplyResources(m_Tp_pc3, "m_Tp_pc3");
            m_Tp_pc3.IntegerOnly = false;
            m_Tp_pc3.MaxValue = 999.99F;
            m_Tp_pc3.MinValue = 0F;
            m_Tp_pc3.MumericalGroup = false;
            m_Tp_pc3.Name = "m_Tp_pc3";
            m_Tp_pc3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // m_Pset_pc3
            // 
            m_Pset_pc3.AllowNegative = false;
            m_Pset_pc3.AllowText = false;
            m_Pset_pc3.DecLen = 2;
            resources.ApplyResources(m_Pset_pc3, "m_Pset_pc3");
            m_Pset_pc3.IntegerOnly = false;
            m_Pset_pc3.MaxValue = 999.99F;
            m_Pset_pc3.MinValue = 0F;
            m_Pset_pc3.MumericalGroup = false;
            m_Pset_pc3.Name = "m_Pset_pc3";
            // 
            // m_Wmax_pc3
            // 
            m_Wmax_pc3.AllowNegative = false;
            m_Wmax_pc3.AllowText = false;
            m_Wmax_pc3.DecLen = 2;
            resources.ApplyResources(m_Wmax_pc3, "m_Wmax_pc3");
            m_Wmax_pc3.IntegerOnly = false;
            m_Wmax_pc3.MaxValue = 999.99F;
            m_Wmax_pc3.MinValue = 0F;
            m_Wmax_pc3.MumericalGroup = false;
            m_Wmax_pc3.Name = "m_Wmax_pc3";
            // 
            // m_Wmin_pc3
            // 
            m_Wmin_pc3.AllowNegative = false;
            m_Wmin_pc3.AllowText = false;
            m_Wmin_pc3.DecLen = 2;
            resources.ApplyResources(m_Wmin_pc3, "m_Wmin_pc3");
            m_Wmin_pc3.IntegerOnly = false;
            m_Wmin_pc3.MaxValue = 999.99F;
            m_Wmin_pc3.MinValue = 0F;
            m_Wmin_pc3.MumericalGroup = false;
            m_Wmin_pc3.Name = "m_Wmin_pc3";
            // 
            // m_Pmax_pc3
            // 
            m_Pmax_pc3.AllowNegative = false;
            m_Pmax_pc3.AllowText = false;
            m_Pmax_pc3.DecLen = 2;
            resources.ApplyResources(m_Pmax_pc3, "m_Pmax_pc3");
            m_Pmax_pc3.IntegerOnly = false;
            m_Pmax_pc3.MaxValue = 180F;
            m_Pmax_pc3.MinValue = 0F;
            m_Pmax_pc3.MumericalGroup = false;
            m_Pmax_pc3.Name = "m_Pmax_pc3";
            // 
            // m_Pmin_pc3
            // 
            m_Pmin_pc3.AllowNegative = false;
            m_Pmin_pc3.AllowText = false;
            m_Pmin_pc3.DecLen = 2;
            resources.ApplyResources(m_Pmin_pc3, "m_Pmin_pc3");
            m_Pmin_pc3.IntegerOnly = false;
            m_Pmin_pc3.MaxValue = 180F;
            m_Pmin_pc3.MinValue = 0F;
            m_Pmin_pc3.MumericalGroup = false;
            m_Pmin_pc3.Name = "m_Pmin_pc3";
            // 
            // m_Pirate_pc3
            // 
            m_Pirate_pc3.AllowNegative = false;
            m_Pirate_pc3.AllowText = false;
            m_Pirate_pc3.DecLen = 2;
            resources.ApplyResources(m_Pirate_pc3, "m_Pirate_pc3");
            m_Pirate_pc3.IntegerOnly = false;
            m_Pirate_pc3.MaxValue = 999.99F;
            m_Pirate_pc3.MinValue = 0F;
            m_Pirate_pc3.MumericalGroup = false;
            m_Pirate_pc3.Name = "m_Pirate_pc3";
            // 
            // m_Plmax_pc3
            // 
            m_Plmax_pc3.AllowNegative = false;
            m_Plmax_pc3.AllowText = false;
            m_Plmax_pc3.DecLen = 2;
            resources.ApplyResources(m_Plmax_pc3, "m_Plmax_pc3");
            m_Plmax_pc3.IntegerOnly = false;
            m_Plmax_pc3.MaxValue = 180F;
            m_Plmax_pc3.MinValue = 0F;
            m_Plmax_pc3.MumericalGroup = false;
            m_Plmax_pc3.Name = "m_Plmax_pc3";
            // 
            // m_Plmin_pc3
            // 
            m_Plmin_pc3.AllowNegative = false;
            m_Plmin_pc3.AllowText = false;
            m_Plmin_pc3.DecLen = 2;
            resources.ApplyResources(m_Plmin_pc3, "m_Plmin_pc3");
            m_Plmin_pc3.IntegerOnly = false;
            m_Plmin_pc3.MaxValue = 180F;
            m_Plmin_pc3.MinValue = 0F;
            m_Plmin_pc3.MumericalGroup = false;
            m_Plmin_pc3.Name = "m_Plmin_pc3";
            // 
            // m_Kp_oc2
            // 
            m_Kp_oc2.AllowNegative = false;
            m_Kp_oc2.AllowText = false;
            m_Kp_oc2.DecLen = 2;
            resources.ApplyResources(m_Kp_oc2, "m_Kp_oc2");
            m_Kp_oc2.IntegerOnly = false;
            m_Kp_oc2.MaxValue = 999.99F;
            m_Kp_oc2.MinValue = 0F;
            m_Kp_oc2.MumericalGroup = false;
            m_Kp_oc2.Name = "m_Kp_oc2";
            // 
            // m_Kw_oc2
            // 
            m_Kw_oc2.AllowNegative = false;
            m_Kw_oc2.AllowText = false;
            m_Kw_oc2.DecLen = 2;
            resources.ApplyResources(m_Kw_oc2, "m_Kw_oc2");
            m_Kw_oc2.IntegerOnly = false;
            m_Kw_oc2.MaxValue = 999.99F;
            m_Kw_oc2.MinValue = 0F;
            m_Kw_oc2.MumericalGroup = false;
            m_Kw_oc2.Name = "m_Kw_oc2";
            // 
            // m_Kpp_oc2
            // 
            m_Kpp_oc2.AllowNegative = false;
            m_Kpp_oc2.AllowText = false;
            m_Kpp_oc2.DecLen = 2;
            resources.ApplyResources(m_Kpp_oc2, "m_Kpp_oc2");
            m_Kpp_oc2.IntegerOnly = false;
            m_Kpp_oc2.MaxValue = 999.99F;
            m_Kpp_oc2.MinValue = 0F;
            m_Kpp_oc2.MumericalGroup = false;
            m_Kpp_oc2.Name = "m_Kpp_oc2";
            // 
            // m_Kip_oc2
            // 
            m_Kip_oc2.AllowNegative = false;
            m_Kip_oc2.AllowText = false;
            m_Kip_oc2.DecLen = 2;
            resources.ApplyResources(m_Kip_oc2, "m_Kip_oc2");
            m_Kip_oc2.IntegerOnly = false;
            m_Kip_oc2.MaxValue = 999.99F;
            m_Kip_oc2.MinValue = 0F;
            m_Kip_oc2.MumericalGroup = false;
            m_Kip_oc2.Name = "m_Kip_oc2";
            // 
            // m_Tp_oc2
            // 
            m_Tp_oc2.AllowNegative = false;
            m_Tp_oc2.AllowText = false;
            m_Tp_oc2.DecLen = 2;
            resources.ApplyResources(m_Tp_oc2, "m_Tp_oc2");
            m_Tp_oc2.IntegerOnly = false;
            m_Tp_oc2.MaxValue = 999.99F;
            m_Tp_oc2.MinValue = 0F;
            m_Tp_oc2.MumericalGroup = false;
            m_Tp_oc2.Name = "m_Tp_oc2";
            // 
            // m_Tw_oc2
            // 
            m_Tw_oc2.AllowNegative = false;
            m_Tw_oc2.AllowText = false;
            m_Tw_oc2.DecLen = 2;
            resources.ApplyResources(m_Tw_oc2, "m_Tw_oc2");
            m_Tw_oc2.IntegerOnly = false;
            m_Tw_oc2.MaxValue = 999.99F;
            m_Tw_oc2.MinValue = 0F;
            m_Tw_oc2.MumericalGroup = false;
            m_Tw_oc2.Name = "m_Tw_oc2";
            // 
            // m_Rmax_oc2
            // 
            m_Rmax_oc2.AllowNegative = false;
            m_Rmax_oc2.AllowText = false;
            m_Rmax_oc2.DecLen = 2;
            resources.ApplyResources(m_Rmax_oc2, "m_Rmax_oc2");
            m_Rmax_oc2.IntegerOnly = false;
            m_Rmax_oc2.MaxValue = 999.99F;
            m_Rmax_oc2.MinValue = 0F;
            m_Rmax_oc2.MumericalGroup = false;
            m_Rmax_oc2.Name = "m_Rmax_oc2";
            // 
            // m_Rmin_oc2
            // 
            m_Rmin_oc2.AllowNegative = false;
            m_Rmin_oc2.AllowText = false;
            m_Rmin_oc2.DecLen = 2;
            resources.ApplyResources(m_Rmin_oc2, "m_Rmin_oc2");
            m_Rmin_oc2.IntegerOnly = false;
            m_Rmin_oc2.MaxValue = 999.99F;
            m_Rmin_oc2.MinValue = 0F;
            m_Rmin_oc2.MumericalGroup = false;
            m_Rmin_oc2.Name = "m_Rmin_oc2";
            // 
            // m_Kiv_oc3
            // 
            m_Kiv_oc3.AllowNegative = false;
            m_Kiv_oc3.AllowText = false;
            m_Kiv_oc3.DecLen = 2;
            resources.ApplyResources(m_Kiv_oc3, "m_Kiv_oc3");
            m_Kiv_oc3.IntegerOnly = false;
            m_Kiv_oc3.MaxValue = 999.99F;
            m_Kiv_oc3.MinValue = 0F;
            m_Kiv_oc3.MumericalGroup = false;
            m_Kiv_oc3.Name = "m_Kiv_oc3";
            // 
            // m_Kpv_oc3
            // 
            m_Kpv_oc3.AllowNegative = false;
            m_Kpv_oc3.AllowText = false;
            m_Kpv_oc3.DecLen = 2;
            resources.ApplyResources(m_Kpv_oc3, "m_Kpv_oc3");
            m_Kpv_oc3.IntegerOnly = false;
            m_Kpv_oc3.MaxValue = 999.99F;
            m_Kpv_oc3.MinValue = 0F;
            m_Kpv_oc3.MumericalGroup = false;
            m_Kpv_oc3.Name = "m_Kpv_oc3";
            // 
            // m_Kqi_oc3
            // 
            m_Kqi_oc3.AllowNegative = false;
            m_Kqi_oc3.AllowText = false;
            m_Kqi_oc3.DecLen = 2;
            resources.ApplyResources(m_Kqi_oc3, "m_Kqi_oc3");
            m_Kqi_oc3.IntegerOnly = false;
            m_Kqi_oc3.MaxValue = 999.99F;
            m_Kqi_oc3.MinValue = 0F;
            m_Kqi_oc3.MumericalGroup = false;
            m_Kqi_oc3.Name = "m_Kqi_oc3";
            // 
            // m_Kqv_oc3
            // 
            m_Kqv_oc3.AllowNegative = false;
            m_Kqv_oc3.AllowText = false;
            m_Kqv_oc3.DecLen = 2;
            resources.ApplyResources(m_Kqv_oc3, "m_Kqv_oc3");
            m_Kqv_oc3.IntegerOnly = false;
            m_Kqv_oc3.MaxValue = 999.99F;
            m_Kqv_oc3.MinValue = 0F;
            m_Kqv_oc3.MumericalGroup = false;
            m_Kqv_oc3.Name = "m_Kqv_oc3";
            // 
            // m_Fn_oc3
            // 
            m_Fn_oc3.AllowNegative = false;
            m_Fn_oc3.AllowText = false;
            m_Fn_oc3.DecLen = 2;
            resources.ApplyResources(m_Fn_oc3, "m_Fn_oc3");
            m_Fn_oc3.IntegerOnly = false;
            m_Fn_oc3.MaxValue = 999.99F;
            m_Fn_oc3.MinValue = 0F;
            m_Fn_oc3.MumericalGroup = false;
            m_Fn_oc3.Name = "m_Fn_oc3";
            // 
            // m_Tr_oc3
            // 
            m_Tr_oc3.AllowNegative = false;
            m_Tr_oc3.AllowText = false;
            m_Tr_oc3.DecLen = 2;
            resources.ApplyResources(m_Tr_oc3, "m_Tr_oc3");
            m_Tr_oc3.IntegerOnly = false;
            m_Tr_oc3.MaxValue = 999.99F;
            m_Tr_oc3.MinValue = 0F;
            m_Tr_oc3.MumericalGroup = false;
            m_Tr_oc3.Name = "m_Tr_oc3";
            // 
            // m_Tv_oc3
            // 
            m_Tv_oc3.AllowNegative = false;
            m_Tv_oc3.AllowText = false;
            m_Tv_oc3.DecLen = 2;
            resources.ApplyResources(m_Tv_oc3, "m_Tv_oc3");
            m_Tv_oc3.IntegerOnly = false;
            m_Tv_oc3.MaxValue = 999.99F;
            m_Tv_oc3.MinValue = 0F;
            m_Tv_oc3.MumericalGroup = false;
            m_Tv_oc3.Name = "m_Tv_oc3";
            // 
            // m_Tc_oc3
            // 
            m_Tc_oc3.AllowNegative = false;
            m_Tc_oc3.AllowText = false;
            m_Tc_oc3.DecLen = 2;
            resources.ApplyResources(m_Tc_oc3, "m_Tc_oc3");
            m_Tc_oc3.IntegerOnly = false;
            m_Tc_oc3.MaxValue = 999.99F;
            m_Tc_oc3.MinValue = 0F;
            m_Tc_oc3.MumericalGroup = false;
            m_Tc_oc3.Name = "m_Tc_oc3";
            // 
            // m_Tp2_oc3
            // 
            m_Tp2_oc3.AllowNegative = false;
            m_Tp2_oc3.AllowText = false;
            m_Tp2_oc3.DecLen = 2;
            resources.ApplyResources(m_Tp2_oc3, "m_Tp2_oc3");
            m_Tp2_oc3.IntegerOnly = false;
            m_Tp2_oc3.MaxValue = 999.99F;
            m_Tp2_oc3.MinValue = 0F;
            m_Tp2_oc3.MumericalGroup = false;
            m_Tp2_oc3.Name = "m_Tp2_oc3";
            // 
            // m_varflg_oc3
            // 
            m_varflg_oc3.AllowNegative = true;
            m_varflg_oc3.AllowText = false;
            m_varflg_oc3.DecLen = 0;
            resources.ApplyResources(m_varflg_oc3, "m_varflg_oc3");
            m_varflg_oc3.IntegerOnly = true;
            m_varflg_oc3.MaxValue = 1F;
            m_varflg_oc3.MinValue = -1F;
            m_varflg_oc3.MumericalGroup = false;
            m_varflg_oc3.Name = "m_varflg_oc3";
            // 
            // m_vltflg_oc3
            // 
            m_vltflg_oc3.AllowNegative = false;
            m_vltflg_oc3.AllowText = false;
            m_vltflg_oc3.DecLen = 0;
            resources.ApplyResources(m_vltflg_oc3, "m_vltflg_oc3");
            m_vltflg_oc3.IntegerOnly = true;
            m_vltflg_oc3.MaxValue = 1F;
            m_vltflg_oc3.MinValue = 0F;
            m_vltflg_oc3.MumericalGroup = false;
            m_vltflg_oc3.Name = "m_vltflg_oc3";
            // 
            // m_Qmax_oc3
            // 
            m_Qmax_oc3.AllowNegative = true;
            m_Qmax_oc3.AllowText = false;
            m_Qmax_oc3.DecLen = 3;
            resources.ApplyResources(m_Qmax_oc3, "m_Qmax_oc3");
            m_Qmax_oc3.IntegerOnly = false;
            m_Qmax_oc3.MaxValue = 99.999F;
            m_Qmax_oc3.MinValue = -99.999F;
            m_Qmax_oc3.MumericalGroup = false;
            m_Qmax_oc3.Name = "m_Qmax_oc3";
            // 
            // m_Qmin_oc3
            // 
            m_Qmin_oc3.AllowNegative = true;
            m_Qmin_oc3.AllowText = false;
            m_Qmin_oc3.DecLen = 3;
            resources.ApplyResources(m_Qmin_oc3, "m_Qmin_oc3");
            m_Qmin_oc3.IntegerOnly = false;
            m_Qmin_oc3.MaxValue = 99.999F;
            m_Qmin_oc3.MinValue = -99.999F;
            m_Qmin_oc3.MumericalGroup = false;
            m_Qmin_oc3.Name = "m_Qmin_oc3";
            // 
            // m_Vmax_oc3
            // 
            m_Vmax_oc3.AllowNegative = false;
            m_Vmax_oc3.AllowText = false;
            m_Vmax_oc3.DecLen = 2;
            resources.ApplyResources(m_Vmax_oc3, "m_Vmax_oc3");
            m_Vmax_oc3.IntegerOnly = false;
            m_Vmax_oc3.MaxValue = 999.99F;
            m_Vmax_oc3.MinValue = 0F;
            m_Vmax_oc3.MumericalGroup = false;
            m_Vmax_oc3.Name = "m_Vmax_oc3";
            // 
            // m_Vmin_oc3
            // 
            m_Vmin_oc3.AllowNegative = false;
            m_Vmin_oc3.AllowText = false;
            m_Vmin_oc3.DecLen = 2;
            resources.ApplyResources(m_Vmin_oc3, "m_Vmin_oc3");
            m_Vmin_oc3.IntegerOnly = false;
            m_Vmin_oc3.MaxValue = 999.99F;
            m_Vmin_oc3.MinValue = 0F;
            m_Vmin_oc3.MumericalGroup = false;
            m_Vmin_oc3.Name = "m_Vmin_oc3";
            // 
            // m_XIQmax_oc3
            // 
            m_XIQmax_oc3.AllowNegative = false;
            m_XIQmax_oc3.AllowText = false;
            m_XIQmax_oc3.DecLen = 3;
            resources.ApplyResources(m_XIQmax_oc3, "m_XIQmax_oc3");
            m_XIQmax_oc3.IntegerOnly = false;
            m_XIQmax_oc3.MaxValue = 9999.999F;
            m_XIQmax_oc3.MinValue = 0F;
            m_XIQmax_oc3.MumericalGroup = false;
            m_XIQmax_oc3.Name = "m_XIQmax_oc3";
            // 
            // m_XIQmin_oc3
            // 
            m_XIQmin_oc3.AllowNegative = false;
            m_XIQmin_oc3.AllowText = false;
            m_XIQmin_oc3.DecLen = 3;
            resources.ApplyResources(m_XIQmin_oc3, "m_XIQmin_oc3");
            m_XIQmin_oc3.IntegerOnly = false;
            m_XIQmin_oc3.MaxValue = 9999.999F;
            m_XIQmin_oc3.MinValue = 0F;
            m_XIQmin_oc3.MumericalGroup = false;
            m_XIQmin_oc3.Name = "m_XIQmin_oc3";
            // 
            // m_Kptrq_oc3
            // 
            m_Kptrq_oc3.AllowNegative = false;
            m_Kptrq_oc3.AllowText = false;
            m_Kptrq_oc3.DecLen = 2;
            resources.ApplyResources(m_Kptrq_oc3, "m_Kptrq_oc3");
            m_Kptrq_oc3.IntegerOnly = false;
            m_Kptrq_oc3.MaxValue = 999.99F;
            m_Kptrq_oc3.MinValue = 0F;
            m_Kptrq_oc3.MumericalGroup = false;
            m_Kptrq_oc3.Name = "m_Kptrq_oc3";
            // 
            // m_Kitrq_oc3
            // 
            m_Kitrq_oc3.AllowNegative = false;
            m_Kitrq_oc3.AllowText = false;
            m_Kitrq_oc3.DecLen = 2;
            resources.ApplyResources(m_Kitrq_oc3, "m_Kitrq_oc3");
            m_Kitrq_oc3.IntegerOnly = false;
            m_Kitrq_oc3.MaxValue = 999.99F;
            m_Kitrq_oc3.MinValue = 0F;
            m_Kitrq_oc3.MumericalGroup = false;
            m_Kitrq_oc3.Name = "m_Kitrq_oc3";
            // 
            // m_Pmax_oc3
            // 
            m_Pmax_oc3.AllowNegative = false;
            m_Pmax_oc3.AllowText = false;
            m_Pmax_oc3.DecLen = 2;
            resources.ApplyResources(m_Pmax_oc3, "m_Pmax_oc3");
            m_Pmax_oc3.IntegerOnly = false;
            m_Pmax_oc3.MaxValue = 999.99F;
            m_Pmax_oc3.MinValue = 0F;
            m_Pmax_oc3.MumericalGroup = false;
            m_Pmax_oc3.Name = "m_Pmax_oc3";
            // 
            // m_Pmin_oc3
            // 
            m_Pmin_oc3.AllowNegative = false;
            m_Pmin_oc3.AllowText = false;
            m_Pmin_oc3.DecLen = 2;
            resources.ApplyResources(m_Pmin_oc3, "m_Pmin_oc3");
            m_Pmin_oc3.IntegerOnly = false;
            m_Pmin_oc3.MaxValue = 999.99F;
            m_Pmin_oc3.MinValue = 0F;
            m_Pmin_oc3.MumericalGroup = false;
            m_Pmin_oc3.Name = "m_Pmin_oc3";
            // 
            // m_Ipmax_oc3
            // 
            m_Ipmax_oc3.AllowNegative = false;
            m_Ipmax_oc3.AllowText = false;
            m_Ipmax_oc3.DecLen = 2;
            resources.ApplyResources(m_Ipmax_oc3, "m_Ipmax_oc3");
            m_Ipmax_oc3.IntegerOnly = false;
            m_Ipmax_oc3.MaxValue = 999.99F;
            m_Ipmax_oc3.MinValue = 0F;
            m_Ipmax_oc3.MumericalGroup = false;
            m_Ipmax_oc3.Name = "m_Ipmax_oc3";
            // 
            // m_Tsp_oc3
            // 
            m_Tsp_oc3.AllowNegative = false;
            m_Tsp_oc3.AllowText = false;
            m_Tsp_oc3.DecLen = 2;
            resources.ApplyResources(m_Tsp_oc3, "m_Tsp_oc3");
            m_Tsp_oc3.IntegerOnly = false;
            m_Tsp_oc3.MaxValue = 999.99F;
            m_Tsp_oc3.MinValue = 0F;
            m_Tsp_oc3.MumericalGroup = false;
            m_Tsp_oc3.Name = "m_Tsp_oc3";
            // 
            // m_Tpc_oc3
            // 
            m_Tpc_oc3.AllowNegative = false;
            m_Tpc_oc3.AllowText = false;
            m_Tpc_oc3.DecLen = 2;
            resources.ApplyResources(m_Tpc_oc3, "m_Tpc_oc3");
            m_Tpc_oc3.IntegerOnly = false;
            m_Tpc_oc3.MaxValue = 999.99F;
            m_Tpc_oc3.MinValue = 0F;
            m_Tpc_oc3.MumericalGroup = false;
            m_Tpc_oc3.Name = "m_Tpc_oc3";
            // 
            // m_TCNmax_oc3
            // 
            m_TCNmax_oc3.AllowNegative = false;
            m_TCNmax_oc3.AllowText = false;
            m_TCNmax_oc3.DecLen = 2;
            resources.ApplyResources(m_TCNmax_oc3, "m_TCNmax_oc3");
            m_TCNmax_oc3.IntegerOnly = false;
            m_TCNmax_oc3.MaxValue = 999.99F;
            m_TCNmax_oc3.MinValue = 0F;
            m_TCNmax_oc3.MumericalGroup = false;
            m_TCNmax_oc3.Name = "m_TCNmax_oc3";
            // 
            // m_TCNmin_oc3
            // 
            m_TCNmin_oc3.AllowNegative = false;
            m_TCNmin_oc3.AllowText = false;
            m_TCNmin_oc3.DecLen = 2;
            resources.ApplyResources(m_TCNmin_oc3, "m_TCNmin_oc3");
            m_TCNmin_oc3.IntegerOnly = false;
            m_TCNmin_oc3.MaxValue = 999.99F;
            m_TCNmin_oc3.MinValue = 0F;
            m_TCNmin_oc3.MumericalGroup = false;
            m_TCNmin_oc3.Name = "m_TCNmin_oc3";
            // 
            // m_dPmax_dt_oc3
            // 
            m_dPmax_dt_oc3.AllowNegative = false;
            m_dPmax_dt_oc3.AllowText = false;
            m_dPmax_dt_oc3.DecLen = 2;
            resources.ApplyResources(m_dPmax_dt_oc3, "m_dPmax_dt_oc3");
            m_dPmax_dt_oc3.IntegerOnly = false;
            m_dPmax_dt_oc3.MaxValue = 999.99F;
            m_dPmax_dt_oc3.MinValue = 0F;
            m_dPmax_dt_oc3.MumericalGroup = false;
            m_dPmax_dt_oc3.Name = "m_dPmax_dt_oc3";
            // 
            // m_kiv_oc4
            // 
            m_kiv_oc4.AllowNegative = false;
            m_kiv_oc4.AllowText = false;
            m_kiv_oc4.DecLen = 3;
            resources.ApplyResources(m_kiv_oc4, "m_kiv_oc4");
            m_kiv_oc4.IntegerOnly = false;
            m_kiv_oc4.MaxValue = 9999.999F;
            m_kiv_oc4.MinValue = 0F;
            m_kiv_oc4.MumericalGroup = false;
            m_kiv_oc4.Name = "m_kiv_oc4";
            // 
            // m_kpv_oc4
            // 
            m_kpv_oc4.AllowNegative = false;
            m_kpv_oc4.AllowText = false;
            m_kpv_oc4.DecLen = 3;
            resources.ApplyResources(m_kpv_oc4, "m_kpv_oc4");
            m_kpv_oc4.IntegerOnly = false;
            m_kpv_oc4.MaxValue = 9999.999F;
            m_kpv_oc4.MinValue = 0F;
            m_kpv_oc4.MumericalGroup = false;
            m_kpv_oc4.Name = "m_kpv_oc4";
            // 
            // m_kqi_oc4
            // 
            m_kqi_oc4.AllowNegative = false;
            m_kqi_oc4.AllowText = false;
            m_kqi_oc4.DecLen = 3;
            resources.ApplyResources(m_kqi_oc4, "m_kqi_oc4");
            m_kqi_oc4.IntegerOnly = false;
            m_kqi_oc4.MaxValue = 9999.999F;
            m_kqi_oc4.MinValue = 0F;
            m_kqi_oc4.MumericalGroup = false;
            m_kqi_oc4.Name = "m_kqi_oc4";
            // 
            // m_kqv_oc4
            // 
            m_kqv_oc4.AllowNegative = false;
            m_kqv_oc4.AllowText = false;
            m_kqv_oc4.DecLen = 3;
            resources.ApplyResources(m_kqv_oc4, "m_kqv_oc4");
            m_kqv_oc4.IntegerOnly = false;
            m_kqv_oc4.MaxValue = 9999.999F;
            m_kqv_oc4.MinValue = 0F;
            m_kqv_oc4.MumericalGroup = false;
            m_kqv_oc4.Name = "m_kqv_oc4";
            // 
            // m_fn_oc4
            // 
            m_fn_oc4.AllowNegative = false;
            m_fn_oc4.AllowText = false;
            m_fn_oc4.DecLen = 3;
            resources.ApplyResources(m_fn_oc4, "m_fn_oc4");
            m_fn_oc4.IntegerOnly = false;
            m_fn_oc4.MaxValue = 9999.999F;
            m_fn_oc4.MinValue = 0F;
            m_fn_oc4.MumericalGroup = false;
            m_fn_oc4.Name = "m_fn_oc4";
            // 
            // m_tr_oc4
            // 
            m_tr_oc4.AllowNegative = false;
            m_tr_oc4.AllowText = false;
            m_tr_oc4.DecLen = 3;
            resources.ApplyResources(m_tr_oc4, "m_tr_oc4");
            m_tr_oc4.IntegerOnly = false;
            m_tr_oc4.MaxValue = 9999.999F;
            m_tr_oc4.MinValue = 0F;
            m_tr_oc4.MumericalGroup = false;
            m_tr_oc4.Name = "m_tr_oc4";
            // 
            // m_tv_oc4
            // 
            m_tv_oc4.AllowNegative = false;
            m_tv_oc4.AllowText = false;
            m_tv_oc4.DecLen = 3;
            resources.ApplyResources(m_tv_oc4, "m_tv_oc4");
            m_tv_oc4.IntegerOnly = false;
            m_tv_oc4.MaxValue = 9999.999F;
            m_tv_oc4.MinValue = 0F;
            m_tv_oc4.MumericalGroup = false;
            m_tv_oc4.Name = "m_tv_oc4";
            // 
            // m_Tc_oc4
            // 
            m_Tc_oc4.AllowNegative = false;
            m_Tc_oc4.AllowText = false;
            m_Tc_oc4.DecLen = 3;
            resources.ApplyResources(m_Tc_oc4, "m_Tc_oc4");
            m_Tc_oc4.IntegerOnly = false;
            m_Tc_oc4.MaxValue = 9999.999F;
            m_Tc_oc4.MinValue = 0F;
            m_Tc_oc4.MumericalGroup = false;
            m_Tc_oc4.Name = "m_Tc_oc4";
            // 
            // m_Tp_oc4
            // 
            m_Tp_oc4.AllowNegative = false;
            m_Tp_oc4.AllowText = false;
            m_Tp_oc4.DecLen = 3;
            resources.ApplyResources(m_Tp_oc4, "m_Tp_oc4");
            m_Tp_oc4.IntegerOnly = false;
            m_Tp_oc4.MaxValue = 9999.999F;
            m_Tp_oc4.MinValue = 0F;
            m_Tp_oc4.MumericalGroup = false;
            m_Tp_oc4.Name = "m_Tp_oc4";
            // 
            // m_varflg_oc4
            // 
            m_varflg_oc4.AllowNegative = true;
            m_varflg_oc4.AllowText = false;
            m_varflg_oc4.DecLen = 0;
            resources.ApplyResources(m_varflg_oc4, "m_varflg_oc4");
            m_varflg_oc4.IntegerOnly = true;
            m_varflg_oc4.MaxValue = 1F;
            m_varflg_oc4.MinValue = -1F;
            m_varflg_oc4.MumericalGroup = false;
            m_varflg_oc4.Name = "m_varflg_oc4";
            // 
            // m_pfflg_oc4
            // 
            m_pfflg_oc4.AllowNegative = false;
            m_pfflg_oc4.AllowText = false;
            m_pfflg_oc4.DecLen = 0;
            resources.ApplyResources(m_pfflg_oc4, "m_pfflg_oc4");
            m_pfflg_oc4.IntegerOnly = true;
            m_pfflg_oc4.MaxValue = 1F;
            m_pfflg_oc4.MinValue = 0F;
            m_pfflg_oc4.MumericalGroup = false;
            m_pfflg_oc4.Name = "m_pfflg_oc4";
            // 
            // m_qmax_oc4
            // 
            m_qmax_oc4.AllowNegative = false;
            m_qmax_oc4.AllowText = false;
            m_qmax_oc4.DecLen = 2;
            resources.ApplyResources(m_qmax_oc4, "m_qmax_oc4");
            m_qmax_oc4.IntegerOnly = false;
            m_qmax_oc4.MaxValue = 9999.99F;
            m_qmax_oc4.MinValue = 0F;
            m_qmax_oc4.MumericalGroup = false;
            m_qmax_oc4.Name = "m_qmax_oc4";
            // 
            // m_qmin_oc4
            // 
            m_qmin_oc4.AllowNegative = false;
            m_qmin_oc4.AllowText = false;
            m_qmin_oc4.DecLen = 3;
            resources.ApplyResources(m_qmin_oc4, "m_qmin_oc4");
            m_qmin_oc4.IntegerOnly = false;
            m_qmin_oc4.MaxValue = 9999.999F;
            m_qmin_oc4.MinValue = 0F;
            m_qmin_oc4.MumericalGroup = false;
            m_qmin_oc4.Name = "m_qmin_oc4";
            // 
            // m_vmax_oc4
            // 
            m_vmax_oc4.AllowNegative = false;
            m_vmax_oc4.AllowText = false;
            m_vmax_oc4.DecLen = 2;
            resources.ApplyResources(m_vmax_oc4, "m_vmax_oc4");
            m_vmax_oc4.IntegerOnly = false;
            m_vmax_oc4.MaxValue = 999.99F;
            m_vmax_oc4.MinValue = 0F;
            m_vmax_oc4.MumericalGroup = false;
            m_vmax_oc4.Name = "m_vmax_oc4";
            // 
            // m_vmin_oc4
            // 
            m_vmin_oc4.AllowNegative = false;
            m_vmin_oc4.AllowText = false;
            m_vmin_oc4.DecLen = 2;
            resources.ApplyResources(m_vmin_oc4, "m_vmin_oc4");
            m_vmin_oc4.IntegerOnly = false;
            m_vmin_oc4.MaxValue = 999.99F;
            m_vmin_oc4.MinValue = 0F;
            m_vmin_oc4.MumericalGroup = false;
            m_vmin_oc4.Name = "m_vmin_oc4";
            // 
            // m_imaxTD_oc4
            // 
            m_imaxTD_oc4.AllowNegative = false;
            m_imaxTD_oc4.AllowText = false;
            m_imaxTD_oc4.DecLen = 3;
            resources.ApplyResources(m_imaxTD_oc4, "m_imaxTD_oc4");
            m_imaxTD_oc4.IntegerOnly = false;
            m_imaxTD_oc4.MaxValue = 9999.999F;
            m_imaxTD_oc4.MinValue = 0F;
            m_imaxTD_oc4.MumericalGroup = false;
            m_imaxTD_oc4.Name = "m_imaxTD_oc4";
            // 
            // m_iqhl_oc4
            // 
            m_iqhl_oc4.AllowNegative = false;
            m_iqhl_oc4.AllowText = false;
            m_iqhl_oc4.DecLen = 3;
            resources.ApplyResources(m_iqhl_oc4, "m_iqhl_oc4");
            m_iqhl_oc4.IntegerOnly = false;
            m_iqhl_oc4.MaxValue = 9999.999F;
            m_iqhl_oc4.MinValue = 0F;
            m_iqhl_oc4.MumericalGroup = false;
            m_iqhl_oc4.Name = "m_iqhl_oc4";
            // 
            // m_iphl_oc4
            // 
            m_iphl_oc4.AllowNegative = false;
            m_iphl_oc4.AllowText = false;
            m_iphl_oc4.DecLen = 3;
            resources.ApplyResources(m_iphl_oc4, "m_iphl_oc4");
            m_iphl_oc4.IntegerOnly = false;
            m_iphl_oc4.MaxValue = 9999.999F;
            m_iphl_oc4.MinValue = 0F;
            m_iphl_oc4.MumericalGroup = false;
            m_iphl_oc4.Name = "m_iphl_oc4";
            // 
            // m_pqflag_oc4
            // 
            m_pqflag_oc4.AllowNegative = false;
            m_pqflag_oc4.AllowText = false;
            m_pqflag_oc4.DecLen = 0;
            resources.ApplyResources(m_pqflag_oc4, "m_pqflag_oc4");
            m_pqflag_oc4.IntegerOnly = true;
            m_pqflag_oc4.MaxValue = 1F;
            m_pqflag_oc4.MinValue = 0F;
            m_pqflag_oc4.MumericalGroup = false;
            m_pqflag_oc4.Name = "m_pqflag_oc4";
            // 
            // m_vt1_oc4
            // 
            m_vt1_oc4.AllowNegative = false;
            m_vt1_oc4.AllowText = false;
            m_vt1_oc4.DecLen = 3;
            resources.ApplyResources(m_vt1_oc4, "m_vt1_oc4");
            m_vt1_oc4.IntegerOnly = false;
            m_vt1_oc4.MaxValue = 9999.999F;
            m_vt1_oc4.MinValue = 0F;
            m_vt1_oc4.MumericalGroup = false;
            m_vt1_oc4.Name = "m_vt1_oc4";
            // 
            // m_vt2_oc4
            // 
            m_vt2_oc4.AllowNegative = false;
            m_vt2_oc4.AllowText = false;
            m_vt2_oc4.DecLen = 3;
            resources.ApplyResources(m_vt2_oc4, "m_vt2_oc4");
            m_vt2_oc4.IntegerOnly = false;
            m_vt2_oc4.MaxValue = 9999.999F;
            m_vt2_oc4.MinValue = 0F;
            m_vt2_oc4.MumericalGroup = false;
            m_vt2_oc4.Name = "m_vt2_oc4";
            // 
            // m_iqmxv1_oc4
            // 
            m_iqmxv1_oc4.AllowNegative = false;
            m_iqmxv1_oc4.AllowText = false;
            m_iqmxv1_oc4.DecLen = 3;
            resources.ApplyResources(m_iqmxv1_oc4, "m_iqmxv1_oc4");
            m_iqmxv1_oc4.IntegerOnly = false;
            m_iqmxv1_oc4.MaxValue = 9999.999F;
            m_iqmxv1_oc4.MinValue = 0F;
            m_iqmxv1_oc4.MumericalGroup = false;
            m_iqmxv1_oc4.Name = "m_iqmxv1_oc4";
            // 
            // m_iqmxv2_oc4
            // 
            m_iqmxv2_oc4.AllowNegative = false;
            m_iqmxv2_oc4.AllowText = false;
            m_iqmxv2_oc4.DecLen = 3;
            resources.ApplyResources(m_iqmxv2_oc4, "m_iqmxv2_oc4");
            m_iqmxv2_oc4.IntegerOnly = false;
            m_iqmxv2_oc4.MaxValue = 9999.999F;
            m_iqmxv2_oc4.MinValue = 0F;
            m_iqmxv2_oc4.MumericalGroup = false;
            m_iqmxv2_oc4.Name = "m_iqmxv2_oc4";
            // 
            // m_X_dy
            // 
            m_X_dy.AllowNegative = false;
            m_X_dy.AllowText = false;
            m_X_dy.DecLen = 3;
            resources.ApplyResources(m_X_dy, "m_X_dy");
            m_X_dy.IntegerOnly = false;
            m_X_dy.MaxValue = 999.999F;
            m_X_dy.MinValue = 0F;
            m_X_dy.MumericalGroup = false;
            m_X_dy.Name = "m_X_dy";
            // 
            // m_T1_dy
            // 
            m_T1_dy.AllowNegative = false;
            m_T1_dy.AllowText = false;
            m_T1_dy.DecLen = 3;
            resources.ApplyResources(m_T1_dy, "m_T1_dy");
            m_T1_dy.IntegerOnly = false;
            m_T1_dy.MaxValue = 999.999F;
            m_T1_dy.MinValue = 0F;
            m_T1_dy.MumericalGroup = false;
            m_T1_dy.Name = "m_T1_dy";
            // 
            // m_T2_dy
            // 
            m_T2_dy.AllowNegative = false;
            m_T2_dy.AllowText = false;
            m_T2_dy.DecLen = 3;
            resources.ApplyResources(m_T2_dy, "m_T2_dy");
            m_T2_dy.IntegerOnly = false;
            m_T2_dy.MaxValue = 999.999F;
            m_T2_dy.MinValue = 0F;
            m_T2_dy.MumericalGroup = false;
            m_T2_dy.Name = "m_T2_dy";
            // 
            // m_T3_dy
            // 
            m_T3_dy.AllowNegative = false;
            m_T3_dy.AllowText = false;
            m_T3_dy.DecLen = 3;
            resources.ApplyResources(m_T3_dy, "m_T3_dy");
            m_T3_dy.IntegerOnly = false;
            m_T3_dy.MaxValue = 999.999F;
            m_T3_dy.MinValue = 0F;
            m_T3_dy.MumericalGroup = false;
            m_T3_dy.Name = "m_T3_dy";
            // 
            // m_Lvplsw_dy
            // 
            m_Lvplsw_dy.AllowNegative = false;
            m_Lvplsw_dy.AllowText = false;
            m_Lvplsw_dy.DecLen = 0;
            resources.ApplyResources(m_Lvplsw_dy, "m_Lvplsw_dy");
            m_Lvplsw_dy.IntegerOnly = true;
            m_Lvplsw_dy.MaxValue = 1F;
            m_Lvplsw_dy.MinValue = 0F;
            m_Lvplsw_dy.MumericalGroup = false;
            m_Lvplsw_dy.Name = "m_Lvplsw_dy";
            // 
            // m_Lvpi1_dy
            // 
            m_Lvpi1_dy.AllowNegative = false;
            m_Lvpi1_dy.AllowText = false;
            m_Lvpi1_dy.DecLen = 3;
            resources.ApplyResources(m_Lvpi1_dy, "m_Lvpi1_dy");
            m_Lvpi1_dy.IntegerOnly = false;
            m_Lvpi1_dy.MaxValue = 999.999F;
            m_Lvpi1_dy.MinValue = 0F;
            m_Lvpi1_dy.MumericalGroup = false;
            m_Lvpi1_dy.Name = "m_Lvpi1_dy";
            // 
            // m_LvpI2_dy
            // 
            m_LvpI2_dy.AllowNegative = false;
            m_LvpI2_dy.AllowText = false;
            m_LvpI2_dy.DecLen = 3;
            resources.ApplyResources(m_LvpI2_dy, "m_LvpI2_dy");
            m_LvpI2_dy.IntegerOnly = false;
            m_LvpI2_dy.MaxValue = 999.999F;
            m_LvpI2_dy.MinValue = 0F;
            m_LvpI2_dy.MumericalGroup = false;
            m_LvpI2_dy.Name = "m_LvpI2_dy";
            // 
            // m_zerox_dy
            // 
            m_zerox_dy.AllowNegative = false;
            m_zerox_dy.AllowText = false;
            m_zerox_dy.DecLen = 3;
            resources.ApplyResources(m_zerox_dy, "m_zerox_dy");
            m_zerox_dy.IntegerOnly = false;
            m_zerox_dy.MaxValue = 999.999F;
            m_zerox_dy.MinValue = 0F;
            m_zerox_dy.MumericalGroup = false;
            m_zerox_dy.Name = "m_zerox_dy";
            // 
            // m_brkpt_dy
            // 
            m_brkpt_dy.AllowNegative = false;
            m_brkpt_dy.AllowText = false;
            m_brkpt_dy.DecLen = 3;
            resources.ApplyResources(m_brkpt_dy, "m_brkpt_dy");
            m_brkpt_dy.IntegerOnly = false;
            m_brkpt_dy.MaxValue = 999.999F;
            m_brkpt_dy.MinValue = 0F;
            m_brkpt_dy.MumericalGroup = false;
            m_brkpt_dy.Name = "m_brkpt_dy";
            // 
            // m_rrpwer_dy
            // 
            m_rrpwer_dy.AllowNegative = false;
            m_rrpwer_dy.AllowText = false;
            m_rrpwer_dy.DecLen = 3;
            resources.ApplyResources(m_rrpwer_dy, "m_rrpwer_dy");
            m_rrpwer_dy.IntegerOnly = false;
            m_rrpwer_dy.MaxValue = 999.999F;
            m_rrpwer_dy.MinValue = 0F;
            m_rrpwer_dy.MumericalGroup = false;
            m_rrpwer_dy.Name = "m_rrpwer_dy";
            // 
            // m_P0
            // 
            m_P0.AllowNegative = false;
            m_P0.AllowText = true;
            m_P0.DecLen = 2;
            resources.ApplyResources(m_P0, "m_P0");
            m_P0.IntegerOnly = false;
            m_P0.MaxValue = 999.99F;
            m_P0.MinValue = 0F;
            m_P0.MumericalGroup = false;
            m_P0.Name = "m_P0";
            // 
            // m_Kpp_ar4
            // 
            m_Kpp_ar4.AllowNegative = false;
            m_Kpp_ar4.AllowText = true;
            m_Kpp_ar4.DecLen = 2;
            resources.ApplyResources(m_Kpp_ar4, "m_Kpp_ar4");
            m_Kpp_ar4.IntegerOnly = false;
            m_Kpp_ar4.MaxValue = 999.99F;
            m_Kpp_ar4.MinValue = 0F;
            m_Kpp_ar4.MumericalGroup = false;
            m_Kpp_ar4.Name = "m_Kpp_ar4";
            // 
            // m_Kip_ar4
            // 
            m_Kip_ar4.AllowNegative = false;
            m_Kip_ar4.AllowText = true;
            m_Kip_ar4.DecLen = 2;
            resources.ApplyResources(m_Kip_ar4, "m_Kip_ar4");
            m_Kip_ar4.IntegerOnly = false;
            m_Kip_ar4.MaxValue = 999.99F;
            m_Kip_ar4.MinValue = 0F;
            m_Kip_ar4.MumericalGroup = false;
            m_Kip_ar4.Name = "m_Kip_ar4";
            // 
            // m_Kf_ar4
            // 
            m_Kf_ar4.AllowNegative = false;
            m_Kf_ar4.AllowText = true;
            m_Kf_ar4.DecLen = 2;
            resources.ApplyResources(m_Kf_ar4, "m_Kf_ar4");
            m_Kf_ar4.IntegerOnly = false;
            m_Kf_ar4.MaxValue = 999.99F;
            m_Kf_ar4.MinValue = 0F;
            m_Kf_ar4.MumericalGroup = false;
            m_Kf_ar4.Name = "m_Kf_ar4";
            // 
            // m_Tpw_ar4
            // 
            m_Tpw_ar4.AllowNegative = false;
            m_Tpw_ar4.AllowText = true;
            m_Tpw_ar4.DecLen = 2;
            resources.ApplyResources(m_Tpw_ar4, "m_Tpw_ar4");
            m_Tpw_ar4.IntegerOnly = false;
            m_Tpw_ar4.MaxValue = 999.99F;
            m_Tpw_ar4.MinValue = 0F;
            m_Tpw_ar4.MumericalGroup = false;
            m_Tpw_ar4.Name = "m_Tpw_ar4";
            // 
            // m_Tf_ar4
            // 
            m_Tf_ar4.AllowNegative = false;
            m_Tf_ar4.AllowText = true;
            m_Tf_ar4.DecLen = 2;
            resources.ApplyResources(m_Tf_ar4, "m_Tf_ar4");
            m_Tf_ar4.IntegerOnly = false;
            m_Tf_ar4.MaxValue = 999.99F;
            m_Tf_ar4.MinValue = 0F;
            m_Tf_ar4.MumericalGroup = false;
            m_Tf_ar4.Name = "m_Tf_ar4";
            // 
            // m_dPmx_ar4
            // 
            m_dPmx_ar4.AllowNegative = false;
            m_dPmx_ar4.AllowText = true;
            m_dPmx_ar4.DecLen = 2;
            resources.ApplyResources(m_dPmx_ar4, "m_dPmx_ar4");
            m_dPmx_ar4.IntegerOnly = false;
            m_dPmx_ar4.MaxValue = 999.99F;
            m_dPmx_ar4.MinValue = 0F;
            m_dPmx_ar4.MumericalGroup = false;
            m_dPmx_ar4.Name = "m_dPmx_ar4";
            // 
            // m_dPmn_ar4
            // 
            m_dPmn_ar4.AllowNegative = false;
            m_dPmn_ar4.AllowText = true;
            m_dPmn_ar4.DecLen = 2;
            resources.ApplyResources(m_dPmn_ar4, "m_dPmn_ar4");
            m_dPmn_ar4.IntegerOnly = false;
            m_dPmn_ar4.MaxValue = 999.99F;
            m_dPmn_ar4.MinValue = 0F;
            m_dPmn_ar4.MumericalGroup = false;
            m_dPmn_ar4.Name = "m_dPmn_ar4";
            // 
            // m_Pref
            // 
            m_Pref.AllowNegative = false;
            m_Pref.AllowText = true;
            m_Pref.DecLen = 2;
            resources.ApplyResources(m_Pref, "m_Pref");
            m_Pref.IntegerOnly = false;
            m_Pref.MaxValue = 999.99F;
            m_Pref.MinValue = 0F;
            m_Pref.MumericalGroup = false;
            m_Pref.Name = "m_Pref";
            // 
            // m_key
            // 
            m_key.AllowNegative = false;
            m_key.AllowText = true;
            m_key.DecLen = 2;
            resources.ApplyResources(m_key, "m_key");
            m_key.IntegerOnly = false;
            m_key.MaxValue = 999.99F;
            m_key.MinValue = 0F;
            m_key.MumericalGroup = false;
            m_key.Name = "m_key";
            m_key.ReadOnly = true;
            m_key.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // tabPageAerodynamics_Rotor
            // 
            resources.ApplyResources(tabPageAerodynamics_Rotor, "tabPageAerodynamics_Rotor");
            tabPageAerodynamics_Rotor.Name = "tabPageAerodynamics_Rotor";
            tabPageAerodynamics_Rotor.UseVisualStyleBackColor = true;
            tabPageAerodynamics_Rotor.Enter += new System.EventHandler(tabPageAerodynamics_Rotor_Enter);
            // 
            // tabPagePitch_Control
            // 
            resources.ApplyResources(tabPagePitch_Control, "tabPagePitch_Control");
            tabPagePitch_Control.Name = "tabPagePitch_Control";
            tabPagePitch_Control.UseVisualStyleBackColor = true;
            tabPagePitch_Control.Enter += new System.EventHandler(tabPagePitch_Control_Enter);
            // 
            // tabPageOther_Controls
            // 
            resources.ApplyResources(tabPageOther_Controls, "tabPageOther_Controls");
            tabPageOther_Controls.Name = "tabPageOther_Controls";
            tabPageOther_Controls.UseVisualStyleBackColor = true;
            tabPageOther_Controls.Enter += new System.EventHandler(tabPageOther_Controls_Enter);
            // 
            // tabPageDyn_Model
            // 
            resources.ApplyResources(tabPageDyn_Model, "tabPageDyn_Model");
            tabPageDyn_Model.Name = "tabPageDyn_Model";
            tabPageDyn_Model.UseVisualStyleBackColor = true;
            tabPageDyn_Model.Enter += new System.EventHandler(tabPageDyn_Model_Enter);
            // 
            // m_textBoxWTGType
            // 
            resources.ApplyResources(m_textBoxWTGType, "m_textBoxWTGType");
            m_textBoxWTGType.Name = "m_textBoxWTGType";
            m_textBoxWTGType.ReadOnly = true;
            // 
            // m_labelWTGType
            // 
            resources.ApplyResources(m_labelWTGType, "m_labelWTGType");
            m_labelWTGType.Name = "m_labelWTGType";
            // 
            // m_pictureBoxModel
            // 
            resources.ApplyResources(m_pictureBoxModel, "m_pictureBoxModel");
            m_pictureBoxModel.Name = "m_pictureBoxModel";
            m_pictureBoxModel.TabStop = false;
            // 
            // m_textBoxModel
            // 
            resources.ApplyResources(m_textBoxModel, "m_textBoxModel");
            m_textBoxModel.Name = "m_textBoxModel";
            m_textBoxModel.ReadOnly = true;
            // 
            // m_labelModel
            // 
            resources.ApplyResources(m_labelModel, "m_labelModel");
            m_labelModel.Name = "m_labelModel";
            // 
            // m_pictureBoxMfr
            // 
            resources.ApplyResources(m_pictureBoxMfr, "m_pictureBoxMfr");
            m_pictureBoxMfr.Name = "m_pictureBoxMfr";
            m_pictureBoxMfr.TabStop = false;
            // 
            // m_textBoxMfr
            // 
            resources.ApplyResources(m_textBoxMfr, "m_textBoxMfr");
            m_textBoxMfr.Name = "m_textBoxMfr";
            m_textBoxMfr.ReadOnly = true;
            // 
            // m_labelMfr
            // 
            resources.ApplyResources(m_labelMfr, "m_labelMfr");
            m_labelMfr.Name = "m_labelMfr";
            // 
            // m_buttonCancel
            // 
            resources.ApplyResources(m_buttonCancel, "m_buttonCancel");
            m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            m_buttonCancel.Name = "m_buttonCancel";
            m_buttonCancel.Tag = "Close the window and discard all changes";
            m_buttonCancel.UseVisualStyleBackColor = true;
            m_buttonCancel.Click += new System.EventHandler(Cancel_Click);
            m_buttonCancel.Enter += new System.EventHandler(Control_Enter);
            // 
            // m_buttonOK
            // 
            resources.ApplyResources(m_buttonOK, "m_buttonOK");
            m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            m_buttonOK.Name = "m_buttonOK";
            m_buttonOK.Tag = "Close the window and save all changes";
            m_buttonOK.UseVisualStyleBackColor = true;
            m_buttonOK.Click += new System.EventHandler(OK_Click);
            m_buttonOK.Enter += new System.EventHandler(Control_Enter);
            // 
            // groupBoxWTGEdit
            // 
            groupBoxWTGEdit.Controls.Add(labelDynamicInfo);
            groupBoxWTGEdit.Controls.Add(buttonDynModel);
            groupBoxWTGEdit.Controls.Add(labelRowInfo);
            groupBoxWTGEdit.Controls.Add(buttonPitchControl);
            groupBoxWTGEdit.Controls.Add(buttonOtherControls);
            groupBoxWTGEdit.Controls.Add(m_buttonDelete);
            groupBoxWTGEdit.Controls.Add(m_buttonAdd);
            resources.ApplyResources(groupBoxWTGEdit, "groupBoxWTGEdit");
            groupBoxWTGEdit.Name = "groupBoxWTGEdit";
            groupBoxWTGEdit.TabStop = false;
            // 
            // labelDynamicInfo
            // 
            resources.ApplyResources(labelDynamicInfo, "labelDynamicInfo");
            labelDynamicInfo.Name = "labelDynamicInfo";
            // 
            // buttonDynModel
            // 
            resources.ApplyResources(buttonDynModel, "buttonDynModel");
            buttonDynModel.Name = "buttonDynModel";
            buttonDynModel.Tag = "Dyn. Model";
            buttonDynModel.UseVisualStyleBackColor = true;
            // 
            // labelRowInfo
            // 
            resources.ApplyResources(labelRowInfo, "labelRowInfo");
            labelRowInfo.Name = "labelRowInfo";
            // 
            // buttonPitchControl
            // 
            resources.ApplyResources(buttonPitchControl, "buttonPitchControl");
            buttonPitchControl.Name = "buttonPitchControl";
            buttonPitchControl.Tag = "Pitch Control";
            buttonPitchControl.UseVisualStyleBackColor = true;
            // 
            // buttonOtherControls
            // 
            resources.ApplyResources(buttonOtherControls, "buttonOtherControls");
            buttonOtherControls.Name = "buttonOtherControls";
            buttonOtherControls.Tag = "Other Controls";
            buttonOtherControls.UseVisualStyleBackColor = true;
            // 
            // m_buttonDelete
            // 
            resources.ApplyResources(m_buttonDelete, "m_buttonDelete");
            m_buttonDelete.Name = "m_buttonDelete";
            m_buttonDelete.Tag = "Delete the selected row";
            m_buttonDelete.UseVisualStyleBackColor = true;
            // 
            // m_buttonAdd
            // 
            resources.ApplyResources(m_buttonAdd, "m_buttonAdd");
            m_buttonAdd.Name = "m_buttonAdd";
            m_buttonAdd.Tag = "Add a new row at the bottom of table";
            m_buttonAdd.UseVisualStyleBackColor = true;
            // 
            // m_buttonHelp
            // 
            resources.ApplyResources(m_buttonHelp, "m_buttonHelp");
            m_buttonHelp.Name = "m_buttonHelp";
            m_buttonHelp.Tag = "Click to activate the help file";
            m_buttonHelp.UseVisualStyleBackColor = true;
            m_buttonHelp.Click += new System.EventHandler(Help_Click);
            m_buttonHelp.Enter += new System.EventHandler(Control_Enter);
            // 
            // WTGParams2
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(splitContainer1);
            Name = "WTGParams2";
            Load += new System.EventHandler(WTGParams_Load);
            VisibleChanged += new System.EventHandler(WTGParams_VisibleChanged);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(WTGParams_FormClosing);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            splitContainer1.ResumeLayout(false);
            tabControlWTG_Lib.ResumeLayout(false);
            tabPageTurbine_Generator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(m_dataTbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_pictureBoxModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_pictureBoxMfr)).EndInit();
            groupBoxWTGEdit.ResumeLayout(false);
            groupBoxWTGEdit.PerformLayout();
            ResumeLayout(false);
        }
    }
}

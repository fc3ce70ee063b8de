namespace ETEAView
{
    partial class EAReports
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button buttonOptions;
        
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.Label labelPeriod;

        private Syncfusion.Windows.Forms.Tools.DateTimePickerAdv dateTimePickerAdv2;
        private Syncfusion.Windows.Forms.Tools.DateTimePickerAdv dateTimePickerAdv1;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv comboDataMode;
        private System.Windows.Forms.RadioButton radioPeriod;
        private System.Windows.Forms.RadioButton radioRange;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EAReports));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboActiveDataMode = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.labelDateTime = new System.Windows.Forms.Label();
            this.labelTo = new System.Windows.Forms.Label();
            this.labelFrom = new System.Windows.Forms.Label();
            this.labelPeriod = new System.Windows.Forms.Label();
            this.dateTimePickerAdvActive = new Syncfusion.Windows.Forms.Tools.DateTimePickerAdv();
            this.dateTimePickerAdv2 = new Syncfusion.Windows.Forms.Tools.DateTimePickerAdv();
            this.dateTimePickerAdv1 = new Syncfusion.Windows.Forms.Tools.DateTimePickerAdv();
            this.comboDataMode = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.radioPeriod = new System.Windows.Forms.RadioButton();
            this.radioRange = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.buttonOptions = new System.Windows.Forms.Button();
            this.radioActiveView = new System.Windows.Forms.RadioButton();
            this.radioEnergyUsage = new System.Windows.Forms.RadioButton();
            this.checkBoxEnergyCostUsage = new System.Windows.Forms.CheckBox();
            this.checkBoxEnergyProfileUsage = new System.Windows.Forms.CheckBox();
            this.checkBoxEnergyCostChart = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.statusBarAdvPanel1 = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboActiveDataMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdvActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdvActive.Calendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdv2.Calendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdv1.Calendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDataMode)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.comboActiveDataMode);
            this.groupBox2.Controls.Add(this.labelDateTime);
            this.groupBox2.Controls.Add(this.labelTo);
            this.groupBox2.Controls.Add(this.labelFrom);
            this.groupBox2.Controls.Add(this.labelPeriod);
            this.groupBox2.Controls.Add(this.dateTimePickerAdvActive);
            this.groupBox2.Controls.Add(this.dateTimePickerAdv2);
            this.groupBox2.Controls.Add(this.dateTimePickerAdv1);
            this.groupBox2.Controls.Add(this.comboDataMode);
            this.groupBox2.Controls.Add(this.radioPeriod);
            this.groupBox2.Controls.Add(this.radioRange);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // comboActiveDataMode
            // 
            resources.ApplyResources(this.comboActiveDataMode, "comboActiveDataMode");
            this.comboActiveDataMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboActiveDataMode.IgnoreThemeBackground = true;
            this.comboActiveDataMode.Items.AddRange(new object[] {
            resources.GetString("comboActiveDataMode.Items"),
            resources.GetString("comboActiveDataMode.Items1"),
            resources.GetString("comboActiveDataMode.Items2"),
            resources.GetString("comboActiveDataMode.Items3"),
            resources.GetString("comboActiveDataMode.Items4")});
            this.comboActiveDataMode.ItemsImageIndexes.Add(new Syncfusion.Windows.Forms.Tools.ComboBoxAdv.ImageIndexItem(this.comboActiveDataMode, "15 Minutes"));
            this.comboActiveDataMode.ItemsImageIndexes.Add(new Syncfusion.Windows.Forms.Tools.ComboBoxAdv.ImageIndexItem(this.comboActiveDataMode, "Hourly"));
            this.comboActiveDataMode.ItemsImageIndexes.Add(new Syncfusion.Windows.Forms.Tools.ComboBoxAdv.ImageIndexItem(this.comboActiveDataMode, "Daily"));
            this.comboActiveDataMode.ItemsImageIndexes.Add(new Syncfusion.Windows.Forms.Tools.ComboBoxAdv.ImageIndexItem(this.comboActiveDataMode, "Monthly"));
            this.comboActiveDataMode.ItemsImageIndexes.Add(new Syncfusion.Windows.Forms.Tools.ComboBoxAdv.ImageIndexItem(this.comboActiveDataMode, "Yearly"));
            this.comboActiveDataMode.Name = "comboActiveDataMode";
            this.comboActiveDataMode.SuppressDropDownEvent = false;
            this.comboActiveDataMode.Leave += new System.EventHandler(this.ReportControl_Leave);
            this.comboActiveDataMode.Enter += new System.EventHandler(this.ReportControl_Enter);
            // 
            // labelDateTime
            // 
            resources.ApplyResources(this.labelDateTime, "labelDateTime");
            this.labelDateTime.Name = "labelDateTime";
            // 
            // labelTo
            // 
            resources.ApplyResources(this.labelTo, "labelTo");
            this.labelTo.Name = "labelTo";
            // 
            // labelFrom
            // 
            resources.ApplyResources(this.labelFrom, "labelFrom");
            this.labelFrom.Name = "labelFrom";
            // 
            // labelPeriod
            // 
            resources.ApplyResources(this.labelPeriod, "labelPeriod");
            this.labelPeriod.Name = "labelPeriod";
            // 
            // dateTimePickerAdvActive
            // 
            resources.ApplyResources(this.dateTimePickerAdvActive, "dateTimePickerAdvActive");
            this.dateTimePickerAdvActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(193)))), ((int)(((byte)(222)))));
            this.dateTimePickerAdvActive.Calendar.AllowMultipleSelection = false;
            this.dateTimePickerAdvActive.Calendar.Culture = new System.Globalization.CultureInfo("");
            this.dateTimePickerAdvActive.Calendar.DaysFont = new System.Drawing.Font("Verdana", 8F);
            this.dateTimePickerAdvActive.Calendar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dateTimePickerAdvActive.Calendar.Dock")));
            this.dateTimePickerAdvActive.Calendar.Font = ((System.Drawing.Font)(resources.GetObject("dateTimePickerAdvActive.Calendar.Font")));
            this.dateTimePickerAdvActive.Calendar.HeaderEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            this.dateTimePickerAdvActive.Calendar.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.dateTimePickerAdvActive.Calendar.Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerAdvActive.Calendar.Location")));
            this.dateTimePickerAdvActive.Calendar.MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerAdvActive.Calendar.Name = "monthCalendar";
            this.dateTimePickerAdvActive.Calendar.SelectedDates = new System.DateTime[0];
            this.dateTimePickerAdvActive.Calendar.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerAdvActive.Calendar.Size")));
            this.dateTimePickerAdvActive.Calendar.SizeToFit = true;
            this.dateTimePickerAdvActive.Calendar.Style = Syncfusion.Windows.Forms.VisualStyle.Default;
            this.dateTimePickerAdvActive.Calendar.TabIndex = ((int)(resources.GetObject("dateTimePickerAdvActive.Calendar.TabIndex")));
            this.dateTimePickerAdvActive.Calendar.WeekFont = new System.Drawing.Font("Verdana", 8F);
            this.dateTimePickerAdvActive.Calendar.WeekInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.PeachPuff, System.Drawing.Color.AntiqueWhite);
            this.dateTimePickerAdvActive.Calendar.NoneButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2003;
            ((System.Windows.Forms.Control)(this.dateTimePickerAdvActive.Calendar.NoneButton)).Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerAdvActive.Calendar.NoneButton.Location")));
            this.dateTimePickerAdvActive.Calendar.NoneButton.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerAdvActive.Calendar.NoneButton.Size")));
            ((System.Windows.Forms.Control)(this.dateTimePickerAdvActive.Calendar.NoneButton)).Text = resources.GetString("dateTimePickerAdvActive.Calendar.NoneButton.Text");
            this.dateTimePickerAdvActive.Calendar.NoneButton.UseVisualStyle = false;
            ((System.Windows.Forms.Control)(this.dateTimePickerAdvActive.Calendar.NoneButton)).UseWaitCursor = true;
            this.dateTimePickerAdvActive.Calendar.TodayButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2003;
            ((System.Windows.Forms.Control)(this.dateTimePickerAdvActive.Calendar.TodayButton)).Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerAdvActive.Calendar.TodayButton.Location")));
            this.dateTimePickerAdvActive.Calendar.TodayButton.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerAdvActive.Calendar.TodayButton.Size")));
            ((System.Windows.Forms.Control)(this.dateTimePickerAdvActive.Calendar.TodayButton)).Text = resources.GetString("dateTimePickerAdvActive.Calendar.TodayButton.Text");
            this.dateTimePickerAdvActive.Calendar.TodayButton.UseVisualStyle = false;
            this.dateTimePickerAdvActive.DropDownImage = null;
            this.dateTimePickerAdvActive.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerAdvActive.MinValue = new System.DateTime(0L);
            this.dateTimePickerAdvActive.Name = "dateTimePickerAdvActive";
            this.dateTimePickerAdvActive.NoneButtonVisible = false;
            this.dateTimePickerAdvActive.ShowCheckBox = false;
            this.dateTimePickerAdvActive.Value = new System.DateTime(2008, 3, 18, 11, 59, 7, 958);
            this.dateTimePickerAdvActive.Enter += new System.EventHandler(this.ReportControl_Enter);
            this.dateTimePickerAdvActive.Leave += new System.EventHandler(this.ReportControl_Leave);
            // 
            // dateTimePickerAdv2
            // 
            resources.ApplyResources(this.dateTimePickerAdv2, "dateTimePickerAdv2");
            this.dateTimePickerAdv2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(193)))), ((int)(((byte)(222)))));
            this.dateTimePickerAdv2.Calendar.AllowMultipleSelection = false;
            this.dateTimePickerAdv2.Calendar.Culture = new System.Globalization.CultureInfo("");
            this.dateTimePickerAdv2.Calendar.DaysFont = new System.Drawing.Font("Verdana", 8F);
            this.dateTimePickerAdv2.Calendar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dateTimePickerAdv2.Calendar.Dock")));
            this.dateTimePickerAdv2.Calendar.Font = ((System.Drawing.Font)(resources.GetObject("dateTimePickerAdv2.Calendar.Font")));
            this.dateTimePickerAdv2.Calendar.HeaderEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            this.dateTimePickerAdv2.Calendar.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.dateTimePickerAdv2.Calendar.Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerAdv2.Calendar.Location")));
            this.dateTimePickerAdv2.Calendar.MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerAdv2.Calendar.Name = "monthCalendar";
            this.dateTimePickerAdv2.Calendar.SelectedDates = new System.DateTime[0];
            this.dateTimePickerAdv2.Calendar.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerAdv2.Calendar.Size")));
            this.dateTimePickerAdv2.Calendar.SizeToFit = true;
            this.dateTimePickerAdv2.Calendar.Style = Syncfusion.Windows.Forms.VisualStyle.Default;
            this.dateTimePickerAdv2.Calendar.TabIndex = ((int)(resources.GetObject("dateTimePickerAdv2.Calendar.TabIndex")));
            this.dateTimePickerAdv2.Calendar.WeekFont = new System.Drawing.Font("Verdana", 8F);
            this.dateTimePickerAdv2.Calendar.WeekInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.PeachPuff, System.Drawing.Color.AntiqueWhite);
            this.dateTimePickerAdv2.Calendar.NoneButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2003;
            ((System.Windows.Forms.Control)(this.dateTimePickerAdv2.Calendar.NoneButton)).Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerAdv2.Calendar.NoneButton.Location")));
            this.dateTimePickerAdv2.Calendar.NoneButton.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerAdv2.Calendar.NoneButton.Size")));
            ((System.Windows.Forms.Control)(this.dateTimePickerAdv2.Calendar.NoneButton)).Text = resources.GetString("dateTimePickerAdv2.Calendar.NoneButton.Text");
            this.dateTimePickerAdv2.Calendar.NoneButton.UseVisualStyle = false;
            ((System.Windows.Forms.Control)(this.dateTimePickerAdv2.Calendar.NoneButton)).UseWaitCursor = true;
            this.dateTimePickerAdv2.Calendar.TodayButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2003;
            ((System.Windows.Forms.Control)(this.dateTimePickerAdv2.Calendar.TodayButton)).Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerAdv2.Calendar.TodayButton.Location")));
            this.dateTimePickerAdv2.Calendar.TodayButton.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerAdv2.Calendar.TodayButton.Size")));
            ((System.Windows.Forms.Control)(this.dateTimePickerAdv2.Calendar.TodayButton)).Text = resources.GetString("dateTimePickerAdv2.Calendar.TodayButton.Text");
            this.dateTimePickerAdv2.Calendar.TodayButton.UseVisualStyle = false;
            this.dateTimePickerAdv2.DropDownImage = null;
            this.dateTimePickerAdv2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerAdv2.MinValue = new System.DateTime(0L);
            this.dateTimePickerAdv2.Name = "dateTimePickerAdv2";
            this.dateTimePickerAdv2.NoneButtonVisible = false;
            this.dateTimePickerAdv2.ShowCheckBox = false;
            this.dateTimePickerAdv2.Value = new System.DateTime(2008, 3, 18, 11, 59, 7, 958);
            this.dateTimePickerAdv2.ValueChanged += new System.EventHandler(this.dateTimePickerAdv_ValueChanged);
            this.dateTimePickerAdv2.Enter += new System.EventHandler(this.ReportControl_Enter);
            this.dateTimePickerAdv2.Leave += new System.EventHandler(this.ReportControl_Leave);
            // 
            // dateTimePickerAdv1
            // 
            resources.ApplyResources(this.dateTimePickerAdv1, "dateTimePickerAdv1");
            this.dateTimePickerAdv1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(193)))), ((int)(((byte)(222)))));
            this.dateTimePickerAdv1.Calendar.AllowMultipleSelection = false;
            this.dateTimePickerAdv1.Calendar.Culture = new System.Globalization.CultureInfo("");
            this.dateTimePickerAdv1.Calendar.DaysFont = new System.Drawing.Font("Verdana", 8F);
            this.dateTimePickerAdv1.Calendar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dateTimePickerAdv1.Calendar.Dock")));
            this.dateTimePickerAdv1.Calendar.Font = ((System.Drawing.Font)(resources.GetObject("dateTimePickerAdv1.Calendar.Font")));
            this.dateTimePickerAdv1.Calendar.HeaderEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            this.dateTimePickerAdv1.Calendar.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.dateTimePickerAdv1.Calendar.Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerAdv1.Calendar.Location")));
            this.dateTimePickerAdv1.Calendar.MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerAdv1.Calendar.Name = "monthCalendar";
            this.dateTimePickerAdv1.Calendar.SelectedDates = new System.DateTime[0];
            this.dateTimePickerAdv1.Calendar.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerAdv1.Calendar.Size")));
            this.dateTimePickerAdv1.Calendar.SizeToFit = true;
            this.dateTimePickerAdv1.Calendar.Style = Syncfusion.Windows.Forms.VisualStyle.Default;
            this.dateTimePickerAdv1.Calendar.TabIndex = ((int)(resources.GetObject("dateTimePickerAdv1.Calendar.TabIndex")));
            this.dateTimePickerAdv1.Calendar.WeekFont = new System.Drawing.Font("Verdana", 8F);
            this.dateTimePickerAdv1.Calendar.WeekInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.PeachPuff, System.Drawing.Color.AntiqueWhite);
            this.dateTimePickerAdv1.Calendar.NoneButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2003;
            ((System.Windows.Forms.Control)(this.dateTimePickerAdv1.Calendar.NoneButton)).Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerAdv1.Calendar.NoneButton.Location")));
            this.dateTimePickerAdv1.Calendar.NoneButton.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerAdv1.Calendar.NoneButton.Size")));
            ((System.Windows.Forms.Control)(this.dateTimePickerAdv1.Calendar.NoneButton)).Text = resources.GetString("dateTimePickerAdv1.Calendar.NoneButton.Text");
            this.dateTimePickerAdv1.Calendar.NoneButton.UseVisualStyle = false;
            ((System.Windows.Forms.Control)(this.dateTimePickerAdv1.Calendar.NoneButton)).UseWaitCursor = true;
            this.dateTimePickerAdv1.Calendar.TodayButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2003;
            ((System.Windows.Forms.Control)(this.dateTimePickerAdv1.Calendar.TodayButton)).Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerAdv1.Calendar.TodayButton.Location")));
            this.dateTimePickerAdv1.Calendar.TodayButton.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerAdv1.Calendar.TodayButton.Size")));
            ((System.Windows.Forms.Control)(this.dateTimePickerAdv1.Calendar.TodayButton)).Text = resources.GetString("dateTimePickerAdv1.Calendar.TodayButton.Text");
            this.dateTimePickerAdv1.Calendar.TodayButton.UseVisualStyle = false;
            this.dateTimePickerAdv1.DropDownImage = null;
            this.dateTimePickerAdv1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerAdv1.MinValue = new System.DateTime(0L);
            this.dateTimePickerAdv1.Name = "dateTimePickerAdv1";
            this.dateTimePickerAdv1.NoneButtonVisible = false;
            this.dateTimePickerAdv1.ShowCheckBox = false;
            this.dateTimePickerAdv1.Value = new System.DateTime(2008, 3, 18, 11, 59, 7, 958);
            this.dateTimePickerAdv1.ValueChanged += new System.EventHandler(this.dateTimePickerAdv_ValueChanged);
            this.dateTimePickerAdv1.Enter += new System.EventHandler(this.ReportControl_Enter);
            this.dateTimePickerAdv1.Leave += new System.EventHandler(this.ReportControl_Leave);
            // 
            // comboDataMode
            // 
            resources.ApplyResources(this.comboDataMode, "comboDataMode");
            this.comboDataMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDataMode.IgnoreThemeBackground = true;
            this.comboDataMode.Items.AddRange(new object[] {
            resources.GetString("comboDataMode.Items"),
            resources.GetString("comboDataMode.Items1"),
            resources.GetString("comboDataMode.Items2"),
            resources.GetString("comboDataMode.Items3"),
            resources.GetString("comboDataMode.Items4")});
            this.comboDataMode.ItemsImageIndexes.Add(new Syncfusion.Windows.Forms.Tools.ComboBoxAdv.ImageIndexItem(this.comboDataMode, "15 Minutes"));
            this.comboDataMode.ItemsImageIndexes.Add(new Syncfusion.Windows.Forms.Tools.ComboBoxAdv.ImageIndexItem(this.comboDataMode, "Hourly"));
            this.comboDataMode.ItemsImageIndexes.Add(new Syncfusion.Windows.Forms.Tools.ComboBoxAdv.ImageIndexItem(this.comboDataMode, "Daily"));
            this.comboDataMode.ItemsImageIndexes.Add(new Syncfusion.Windows.Forms.Tools.ComboBoxAdv.ImageIndexItem(this.comboDataMode, "Monthly"));
            this.comboDataMode.ItemsImageIndexes.Add(new Syncfusion.Windows.Forms.Tools.ComboBoxAdv.ImageIndexItem(this.comboDataMode, "Yearly"));
            this.comboDataMode.Name = "comboDataMode";
            this.comboDataMode.SuppressDropDownEvent = false;
            this.comboDataMode.Leave += new System.EventHandler(this.ReportControl_Leave);
            this.comboDataMode.Enter += new System.EventHandler(this.ReportControl_Enter);
            // 
            // radioPeriod
            // 
            resources.ApplyResources(this.radioPeriod, "radioPeriod");
            this.radioPeriod.Name = "radioPeriod";
            this.radioPeriod.UseVisualStyleBackColor = true;
            this.radioPeriod.Leave += new System.EventHandler(this.ReportControl_Leave);
            this.radioPeriod.Enter += new System.EventHandler(this.ReportControl_Enter);
            this.radioPeriod.CheckedChanged += new System.EventHandler(this.radioLastValue_CheckedChanged);
            // 
            // radioRange
            // 
            resources.ApplyResources(this.radioRange, "radioRange");
            this.radioRange.Checked = true;
            this.radioRange.Name = "radioRange";
            this.radioRange.TabStop = true;
            this.radioRange.UseVisualStyleBackColor = true;
            this.radioRange.Leave += new System.EventHandler(this.ReportControl_Leave);
            this.radioRange.Enter += new System.EventHandler(this.ReportControl_Enter);
            this.radioRange.CheckedChanged += new System.EventHandler(this.radioRange_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.Leave += new System.EventHandler(this.ReportControl_Leave);
            this.btnOK.Enter += new System.EventHandler(this.ReportControl_Enter);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Leave += new System.EventHandler(this.ReportControl_Leave);
            this.btnCancel.Enter += new System.EventHandler(this.ReportControl_Enter);
            // 
            // buttonOptions
            // 
            resources.ApplyResources(this.buttonOptions, "buttonOptions");
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.UseVisualStyleBackColor = true;
            this.buttonOptions.Leave += new System.EventHandler(this.ReportControl_Leave);
            this.buttonOptions.Enter += new System.EventHandler(this.ReportControl_Enter);
            // 
            // radioActiveView
            // 
            this.radioActiveView.AccessibleDescription = "Create a report with the contents of the viewer";
            this.radioActiveView.AutoSize = true;
            this.radioActiveView.BackColor = System.Drawing.Color.White;
            this.radioActiveView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioActiveView.Location = new System.Drawing.Point(5, 5);
            this.radioActiveView.Name = "radioActiveView";
            this.radioActiveView.Size = new System.Drawing.Size(82, 17);
            this.radioActiveView.TabIndex = 9;
            this.radioActiveView.Text = "Active View";
            this.radioActiveView.UseVisualStyleBackColor = false;
            this.radioActiveView.Leave += new System.EventHandler(this.ReportControl_Leave);
            this.radioActiveView.Enter += new System.EventHandler(this.ReportControl_Enter);
            this.radioActiveView.CheckedChanged += new System.EventHandler(this.radioActiveView_CheckedChanged);
            // 
            // radioEnergyUsage
            // 
            this.radioEnergyUsage.AccessibleDescription = "Create an energy usage report for the selected time period";
            this.radioEnergyUsage.AutoSize = true;
            this.radioEnergyUsage.BackColor = System.Drawing.Color.White;
            this.radioEnergyUsage.Location = new System.Drawing.Point(5, 26);
            this.radioEnergyUsage.Name = "checkBoxEnergyUsage";
            this.radioEnergyUsage.Size = new System.Drawing.Size(93, 17);
            this.radioEnergyUsage.TabIndex = 10;
            this.radioEnergyUsage.Text = "Energy Usage";
            this.radioEnergyUsage.UseVisualStyleBackColor = false;
            this.radioEnergyUsage.Leave += new System.EventHandler(this.ReportControl_Leave);
            this.radioEnergyUsage.Enter += new System.EventHandler(this.ReportControl_Enter);
            this.radioEnergyUsage.CheckedChanged += new System.EventHandler(this.radioEnergyUsage_CheckedChanged);
            // 
            // checkBoxEnergyCostUsage
            // 
            resources.ApplyResources(this.checkBoxEnergyCostUsage, "checkBoxEnergyCostUsage");
            this.checkBoxEnergyCostUsage.BackColor = System.Drawing.Color.White;
            this.checkBoxEnergyCostUsage.Name = "checkBoxEnergyCostUsage";
            this.checkBoxEnergyCostUsage.UseVisualStyleBackColor = false;
            this.checkBoxEnergyCostUsage.Leave += new System.EventHandler(this.ReportControl_Leave);
            this.checkBoxEnergyCostUsage.Enter += new System.EventHandler(this.ReportControl_Enter);
            this.checkBoxEnergyCostUsage.CheckedChanged += new System.EventHandler(this.checkBoxEnergyCostUsage_CheckedChanged);
            // 
            // checkBoxEnergyProfileUsage
            // 
            resources.ApplyResources(this.checkBoxEnergyProfileUsage, "checkBoxEnergyProfileUsage");
            this.checkBoxEnergyProfileUsage.BackColor = System.Drawing.Color.White;
            this.checkBoxEnergyProfileUsage.Name = "checkBoxEnergyProfileUsage";
            this.checkBoxEnergyProfileUsage.UseVisualStyleBackColor = false;
            this.checkBoxEnergyProfileUsage.Leave += new System.EventHandler(this.ReportControl_Leave);
            this.checkBoxEnergyProfileUsage.Enter += new System.EventHandler(this.ReportControl_Enter);
            this.checkBoxEnergyProfileUsage.CheckedChanged += new System.EventHandler(this.checkBoxEnergyProfileUsage_CheckedChanged);
            // 
            // checkBoxEnergyCostChart
            // 
            resources.ApplyResources(this.checkBoxEnergyCostChart, "checkBoxEnergyCostChart");
            this.checkBoxEnergyCostChart.BackColor = System.Drawing.Color.White;
            this.checkBoxEnergyCostChart.Name = "checkBoxEnergyCostChart";
            this.checkBoxEnergyCostChart.UseVisualStyleBackColor = false;
            this.checkBoxEnergyCostChart.Leave += new System.EventHandler(this.ReportControl_Leave);
            this.checkBoxEnergyCostChart.Enter += new System.EventHandler(this.ReportControl_Enter);
            this.checkBoxEnergyCostChart.CheckedChanged += new System.EventHandler(this.checkBoxEnergyCostChart_CheckedChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.checkBoxEnergyCostChart);
            this.panel1.Controls.Add(this.radioActiveView);
            this.panel1.Controls.Add(this.checkBoxEnergyProfileUsage);
            this.panel1.Controls.Add(this.radioEnergyUsage);
            this.panel1.Controls.Add(this.checkBoxEnergyCostUsage);
            this.panel1.Name = "panel1";
            this.panel1.Leave += new System.EventHandler(this.ReportControl_Leave);
            this.panel1.Enter += new System.EventHandler(this.ReportControl_Enter);
            // 
            // statusBarAdvPanel1
            // 
            this.statusBarAdvPanel1.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPanel1.BorderColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.statusBarAdvPanel1, "statusBarAdvPanel1");
            this.statusBarAdvPanel1.Name = "statusBarAdvPanel1";
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            this.buttonHelp.Leave += new System.EventHandler(this.ReportControl_Leave);
            this.buttonHelp.Enter += new System.EventHandler(this.ReportControl_Enter);
            // 
            // EAReports
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.statusBarAdvPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonOptions);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EAReports";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.EAReports_HelpRequested);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboActiveDataMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdvActive.Calendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdvActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdv2.Calendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdv1.Calendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDataMode)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv comboActiveDataMode;
        private System.Windows.Forms.Label labelDateTime;
        private Syncfusion.Windows.Forms.Tools.DateTimePickerAdv dateTimePickerAdvActive;
        private System.Windows.Forms.RadioButton radioActiveView;
        private System.Windows.Forms.RadioButton radioEnergyUsage;
        private System.Windows.Forms.CheckBox checkBoxEnergyCostUsage;
        private System.Windows.Forms.CheckBox checkBoxEnergyProfileUsage;
        private System.Windows.Forms.CheckBox checkBoxEnergyCostChart;
        private System.Windows.Forms.Panel panel1;
        private Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanel1;
        private System.Windows.Forms.Button buttonHelp;





    }
}

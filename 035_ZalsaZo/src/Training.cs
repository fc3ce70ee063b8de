/*
 * Runs a modal dialog that collects model-training settings for a batch of meters and writes them
 * into the TrainingData array the caller passes in. The user picks a method, a forecast type, a
 * pattern-recognition month count and one of three load-profile sources: a user-defined sector,
 * historical data or an external file. Each source radio button calls TurnOnUserDefinedOptions,
 * TurnOnHistoricalOptions or ShowExternalOptions to rearrange the controls. Those methods in turn
 * use setHistoricalOnlineCheckBox, SetHistoricalOptions and SetExternalOptions to lay out the
 * temperature and humidity rows. Some choices are written into the array as soon as they change,
 * and OK copies the full state after ValidateSelections passes. The caller reads dialogResult and
 * the array returned by getTrainingDataList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;


namespace ZalsaZo
{
	public partial class Training : System.Windows.Forms.Form
	{
        /// <summary>
        /// Native interface pointer handed in by the caller; the form only stores it, which is why
        /// the constructor and this field need an unsafe context.
        /// </summary>
        public unsafe ILoadForecastInterface * m_lfInterface;
        /// <summary>
        /// The caller's own array object, not a copy. Handlers change its elements in place, so the
        /// caller sees those changes through its own reference as well as through
        /// getTrainingDataList.
        /// </summary>
        public TrainingData[] trainingDataList;
        /// <summary>
        /// How many leading entries of trainingDataList every update loop walks. The array must be
        /// at least this long, or those loops throw IndexOutOfRangeException.
        /// </summary>
        int m_metersToTrainListCount;
        bool m_showSelection;
        public string patternLibName;
        /// <summary>
        /// Set to OK or Cancel only by the OK and Cancel buttons. If the window is closed any other
        /// way it keeps the enum's default, DialogResult.None.
        /// </summary>
        public DialogResult dialogResult;

        #region FORM_VARIABLES
        private RadioButton radioButtonUserDefinedSector;
        private Button buttonProfLib;
        private Button buttonProfileLib;
        private RadioButton radioButtonPandQ;
        private RadioButton radioButtonP;
        private ComboBox comboBoxOnlineHumMeterIds;
        private CheckBox checkBoxOnlineAssociatedHumSource;
        private GroupBox groupBox6;
        private GroupBox groupBox7;
        private ComboBox comboBoxOnlineTempMeterIds;
        private CheckBox checkBoxOnlineAssociatedTempSource;
        private TextBox textBoxSectorName;
        private GroupBox groupBox8;
        private ComboBox comProfileOnlineAssociatedHumSource;
        private ComboBox comProfileOnlineAssociatedTempSource;
        private ComboBox comboBox2;
        private CheckBox cbProfileOnlineAssociatedTempSource;
        private CheckBox cbProfileOnlineAssociatedHumSource;
        private CheckBox profileOnlineAssociatedTempSource;
        private CheckBox profileOnlineAssociatedHumSource;
        private RadioButton radioButton1;
        private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox comboBoxMethods;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox checkBoxLoadWeather;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox checkBoxPatternRec;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox textBoxMeters;
		private System.Windows.Forms.TextBox textBoxNumMonths;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton radioButtonMeteredLoadData;
		private System.Windows.Forms.RadioButton radioButtonProfileExternalData;
		private System.Windows.Forms.TextBox textBoxProfileExternalName;
		private System.Windows.Forms.Button buttonProfileExternalBrowse;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.TextBox textBoxTempPatternName;
		private System.Windows.Forms.RadioButton radioButtonTempProfLib;
		private System.Windows.Forms.TextBox textBoxNumWeeks;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox comboBoxTempMeterId;
		private System.Windows.Forms.RadioButton radioButtonTempMeteredData;
		private Button buttonTempProfLib;
        private GroupBox groupBox5;
        private ComboBox comboBoxHumMeterId;
        private RadioButton radioButtonMeteredData;
        private Button buttonHumLib;
        private TextBox textBoxHumProfileName;
        private RadioButton radioButtonHumProfLib;
		/// <summary>
		///  Required designer variable
		/// </summary>
		private System.ComponentModel.Container components = null;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Keyed by the temperature source names shown in the combo boxes; the value found is
        /// stored as onlineTempTagIDUnits. A Hashtable returns null for a missing key, so the
        /// ToString calls in buttonOk_Click require every listed name to be present.
        /// </summary>
        Hashtable tempTypesList;
        /// <summary>
        /// Maps the same temperature source names to the value stored as onlineTempTagID.
        /// </summary>
        Hashtable tempTagsList;
        /// <summary>
        /// Maps humidity source names to the value stored as onlineHumTagID.
        /// </summary>
        Hashtable humTagsList;
        #endregion
        /// <summary>
        /// Starts as a null pointer in the constructor and is replaced only through HelpInterface.
        /// </summary>
        private unsafe IOTIHelpInterface * helpInterface;
        /// <summary>
        /// Carries the KeyDown verdict into the KeyPress event that follows, because KeyPress only
        /// sees the character and not the key code.
        /// </summary>
        bool textBoxNumMonthsNonNumberEntered;

		/// <summary>
		/// Keeps the array and count by reference and copies no data. InitializeComponent runs
		/// first so that every control exists before any field or handler touches it.
		/// </summary>
		public unsafe Training(TrainingData[] tDataList, int meterCount, ILoadForecastInterface* lFI, bool showSelection)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            trainingDataList = tDataList;
            m_lfInterface = lFI;
			m_metersToTrainListCount = meterCount;
			m_showSelection = showSelection;
            // Casting zero to a pointer gives a null pointer, marking that no help interface has
            // been supplied yet.
            helpInterface = (IOTIHelpInterface *)0;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit Dispose, not from the
			// finalizer path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Returns the same array the constructor received. After Cancel it can still hold the
		/// method, tempId and humId values written by the selection handlers.
		/// </summary>
		public TrainingData[] getTrainingDataList()
		{
			return trainingDataList;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.radioButtonP = new System.Windows.Forms.RadioButton();
            this.radioButtonPandQ = new System.Windows.Forms.RadioButton();
            this.textBoxNumMonths = new System.Windows.Forms.TextBox();
            this.checkBoxLoadWeather = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxPatternRec = new System.Windows.Forms.CheckBox();
            this.comboBoxMethods = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.comProfileOnlineAssociatedTempSource = new System.Windows.Forms.ComboBox();
            this.comboBoxOnlineTempMeterIds = new System.Windows.Forms.ComboBox();
            this.cbProfileOnlineAssociatedTempSource = new System.Windows.Forms.CheckBox();
            this.comProfileOnlineAssociatedHumSource = new System.Windows.Forms.ComboBox();
            this.checkBoxOnlineAssociatedTempSource = new System.Windows.Forms.CheckBox();
            this.comboBoxOnlineHumMeterIds = new System.Windows.Forms.ComboBox();
            this.cbProfileOnlineAssociatedHumSource = new System.Windows.Forms.CheckBox();
            this.checkBoxOnlineAssociatedHumSource = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxSectorName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxNumWeeks = new System.Windows.Forms.TextBox();
            this.buttonProfLib = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.radioButtonUserDefinedSector = new System.Windows.Forms.RadioButton();
            this.radioButtonMeteredLoadData = new System.Windows.Forms.RadioButton();
            this.radioButtonProfileExternalData = new System.Windows.Forms.RadioButton();
            this.textBoxProfileExternalName = new System.Windows.Forms.TextBox();
            this.buttonProfileExternalBrowse = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.comboBoxHumMeterId = new System.Windows.Forms.ComboBox();
            this.radioButtonMeteredData = new System.Windows.Forms.RadioButton();
            this.buttonHumLib = new System.Windows.Forms.Button();
            this.textBoxHumProfileName = new System.Windows.Forms.TextBox();
            this.radioButtonHumProfLib = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.radioButtonTempProfLib = new System.Windows.Forms.RadioButton();
            this.textBoxTempPatternName = new System.Windows.Forms.TextBox();
            this.buttonTempProfLib = new System.Windows.Forms.Button();
            this.comboBoxTempMeterId = new System.Windows.Forms.ComboBox();
            this.radioButtonTempMeteredData = new System.Windows.Forms.RadioButton();
            this.textBoxMeters = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Training Models for meters:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox8);
            this.groupBox1.Controls.Add(this.textBoxNumMonths);
            this.groupBox1.Controls.Add(this.checkBoxLoadWeather);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.checkBoxPatternRec);
            this.groupBox1.Controls.Add(this.comboBoxMethods);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(15, 53);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 104);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Method";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.radioButtonP);
            this.groupBox8.Controls.Add(this.radioButtonPandQ);
            this.groupBox8.Location = new System.Drawing.Point(164, 12);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(124, 42);
            this.groupBox8.TabIndex = 9;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Forecast";
            // 
            // radioButtonP
            // 
            this.radioButtonP.AutoSize = true;
            this.radioButtonP.Checked = true;
            this.radioButtonP.Location = new System.Drawing.Point(14, 15);
            this.radioButtonP.Name = "radioButtonP";
            this.radioButtonP.Size = new System.Drawing.Size(32, 17);
            this.radioButtonP.TabIndex = 7;
            this.radioButtonP.TabStop = true;
            this.radioButtonP.Text = "P";
            this.radioButtonP.UseVisualStyleBackColor = true;
            // 
            // radioButtonPandQ
            // 
            this.radioButtonPandQ.AutoSize = true;
            this.radioButtonPandQ.Location = new System.Drawing.Point(61, 15);
            this.radioButtonPandQ.Name = "radioButtonPandQ";
            this.radioButtonPandQ.Size = new System.Drawing.Size(52, 17);
            this.radioButtonPandQ.TabIndex = 8;
            this.radioButtonPandQ.Text = "P && Q";
            this.radioButtonPandQ.UseVisualStyleBackColor = true;
            this.radioButtonPandQ.CheckedChanged += new System.EventHandler(this.radioButtonPandQ_CheckedChanged);
            // 
            // textBoxNumMonths
            // 
            this.textBoxNumMonths.Location = new System.Drawing.Point(188, 57);
            this.textBoxNumMonths.Name = "textBoxNumMonths";
            this.textBoxNumMonths.Size = new System.Drawing.Size(33, 20);
            this.textBoxNumMonths.TabIndex = 5;
            this.textBoxNumMonths.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxNumMonths.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxNumMonths_KeyDown);
            this.textBoxNumMonths.Leave += new System.EventHandler(this.textBoxNumMonths_Leave);
            this.textBoxNumMonths.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNumMonths_KeyPress);
            // 
            // checkBoxLoadWeather
            // 
            this.checkBoxLoadWeather.AutoSize = true;
            this.checkBoxLoadWeather.Location = new System.Drawing.Point(16, 83);
            this.checkBoxLoadWeather.Name = "checkBoxLoadWeather";
            this.checkBoxLoadWeather.Size = new System.Drawing.Size(193, 17);
            this.checkBoxLoadWeather.TabIndex = 4;
            this.checkBoxLoadWeather.Text = "Load Closely Correlated to Weather";
            this.checkBoxLoadWeather.UseVisualStyleBackColor = true;
            this.checkBoxLoadWeather.CheckedChanged += new System.EventHandler(this.checkBoxUseSeasonalDayTime_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(221, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "months";
            // 
            // checkBoxPatternRec
            // 
            this.checkBoxPatternRec.AutoSize = true;
            this.checkBoxPatternRec.Location = new System.Drawing.Point(16, 60);
            this.checkBoxPatternRec.Name = "checkBoxPatternRec";
            this.checkBoxPatternRec.Size = new System.Drawing.Size(167, 17);
            this.checkBoxPatternRec.TabIndex = 2;
            this.checkBoxPatternRec.Text = "Pattern Recognition using last";
            this.checkBoxPatternRec.UseVisualStyleBackColor = true;
            this.checkBoxPatternRec.CheckedChanged += new System.EventHandler(this.checkBoxReinitFlag_CheckedChanged);
            // 
            // comboBoxMethods
            // 
            this.comboBoxMethods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMethods.FormattingEnabled = true;
            this.comboBoxMethods.Items.AddRange(new object[] {
            "LR",
            "ANN"});
            this.comboBoxMethods.Location = new System.Drawing.Point(64, 28);
            this.comboBoxMethods.Name = "comboBoxMethods";
            this.comboBoxMethods.Size = new System.Drawing.Size(75, 21);
            this.comboBoxMethods.TabIndex = 1;
            this.comboBoxMethods.SelectedIndexChanged += new System.EventHandler(this.comboBoxMethods_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Method";
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(48, 581);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(60, 23);
            this.buttonHelp.TabIndex = 5;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(222, 581);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(60, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(135, 581);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(60, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox7);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.groupBox6);
            this.groupBox2.Location = new System.Drawing.Point(15, 163);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(300, 409);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Data Source";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.comProfileOnlineAssociatedTempSource);
            this.groupBox7.Controls.Add(this.comboBoxOnlineTempMeterIds);
            this.groupBox7.Controls.Add(this.cbProfileOnlineAssociatedTempSource);
            this.groupBox7.Controls.Add(this.comProfileOnlineAssociatedHumSource);
            this.groupBox7.Controls.Add(this.checkBoxOnlineAssociatedTempSource);
            this.groupBox7.Controls.Add(this.comboBoxOnlineHumMeterIds);
            this.groupBox7.Controls.Add(this.cbProfileOnlineAssociatedHumSource);
            this.groupBox7.Controls.Add(this.checkBoxOnlineAssociatedHumSource);
            this.groupBox7.Location = new System.Drawing.Point(14, 317);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(272, 78);
            this.groupBox7.TabIndex = 9;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Online Associated Sources";
            // 
            // comProfileOnlineAssociatedTempSource
            // 
            this.comProfileOnlineAssociatedTempSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comProfileOnlineAssociatedTempSource.FormattingEnabled = true;
            this.comProfileOnlineAssociatedTempSource.Location = new System.Drawing.Point(135, 18);
            this.comProfileOnlineAssociatedTempSource.Name = "comProfileOnlineAssociatedTempSource";
            this.comProfileOnlineAssociatedTempSource.Size = new System.Drawing.Size(131, 21);
            this.comProfileOnlineAssociatedTempSource.TabIndex = 19;
            this.comProfileOnlineAssociatedTempSource.Visible = false;
            // 
            // comboBoxOnlineTempMeterIds
            // 
            this.comboBoxOnlineTempMeterIds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOnlineTempMeterIds.FormattingEnabled = true;
            this.comboBoxOnlineTempMeterIds.Location = new System.Drawing.Point(135, 18);
            this.comboBoxOnlineTempMeterIds.Name = "comboBoxOnlineTempMeterIds";
            this.comboBoxOnlineTempMeterIds.Size = new System.Drawing.Size(131, 21);
            this.comboBoxOnlineTempMeterIds.TabIndex = 15;
            this.comboBoxOnlineTempMeterIds.Visible = false;
            // 
            // cbProfileOnlineAssociatedTempSource
            // 
            this.cbProfileOnlineAssociatedTempSource.AutoSize = true;
            this.cbProfileOnlineAssociatedTempSource.Location = new System.Drawing.Point(8, 21);
            this.cbProfileOnlineAssociatedTempSource.Name = "cbProfileOnlineAssociatedTempSource";
            this.cbProfileOnlineAssociatedTempSource.Size = new System.Drawing.Size(119, 17);
            this.cbProfileOnlineAssociatedTempSource.TabIndex = 18;
            this.cbProfileOnlineAssociatedTempSource.Text = "OnlineTemperature";
            this.cbProfileOnlineAssociatedTempSource.UseVisualStyleBackColor = true;
            this.cbProfileOnlineAssociatedTempSource.Visible = false;
            this.cbProfileOnlineAssociatedTempSource.Click += new System.EventHandler(this.cbProfileOnlineAssociatedTempSource_Click);
            // 
            // comProfileOnlineAssociatedHumSource
            // 
            this.comProfileOnlineAssociatedHumSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comProfileOnlineAssociatedHumSource.FormattingEnabled = true;
            this.comProfileOnlineAssociatedHumSource.Location = new System.Drawing.Point(136, 45);
            this.comProfileOnlineAssociatedHumSource.Name = "comProfileOnlineAssociatedHumSource";
            this.comProfileOnlineAssociatedHumSource.Size = new System.Drawing.Size(131, 21);
            this.comProfileOnlineAssociatedHumSource.TabIndex = 17;
            this.comProfileOnlineAssociatedHumSource.Visible = false;
            // 
            // checkBoxOnlineAssociatedTempSource
            // 
            this.checkBoxOnlineAssociatedTempSource.AutoSize = true;
            this.checkBoxOnlineAssociatedTempSource.Location = new System.Drawing.Point(8, 21);
            this.checkBoxOnlineAssociatedTempSource.Name = "checkBoxOnlineAssociatedTempSource";
            this.checkBoxOnlineAssociatedTempSource.Size = new System.Drawing.Size(116, 17);
            this.checkBoxOnlineAssociatedTempSource.TabIndex = 14;
            this.checkBoxOnlineAssociatedTempSource.Text = "OnlineTemperature";
            this.checkBoxOnlineAssociatedTempSource.UseVisualStyleBackColor = true;
            this.checkBoxOnlineAssociatedTempSource.Visible = false;
            this.checkBoxOnlineAssociatedTempSource.Click += new System.EventHandler(this.checkBoxOnlineAssociatedTempSource_Click);
            // 
            // comboBoxOnlineHumMeterIds
            // 
            this.comboBoxOnlineHumMeterIds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOnlineHumMeterIds.FormattingEnabled = true;
            this.comboBoxOnlineHumMeterIds.Location = new System.Drawing.Point(136, 45);
            this.comboBoxOnlineHumMeterIds.Name = "comboBoxOnlineHumMeterIds";
            this.comboBoxOnlineHumMeterIds.Size = new System.Drawing.Size(131, 21);
            this.comboBoxOnlineHumMeterIds.TabIndex = 13;
            this.comboBoxOnlineHumMeterIds.Visible = false;
            // 
            // cbProfileOnlineAssociatedHumSource
            // 
            this.cbProfileOnlineAssociatedHumSource.AutoSize = true;
            this.cbProfileOnlineAssociatedHumSource.Location = new System.Drawing.Point(8, 49);
            this.cbProfileOnlineAssociatedHumSource.Name = "cbProfileOnlineAssociatedHumSource";
            this.cbProfileOnlineAssociatedHumSource.Size = new System.Drawing.Size(99, 17);
            this.cbProfileOnlineAssociatedHumSource.TabIndex = 16;
            this.cbProfileOnlineAssociatedHumSource.Text = "Online Humidity";
            this.cbProfileOnlineAssociatedHumSource.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.cbProfileOnlineAssociatedHumSource.UseVisualStyleBackColor = true;
            this.cbProfileOnlineAssociatedHumSource.Visible = false;
            this.cbProfileOnlineAssociatedHumSource.Click += new System.EventHandler(this.cbProfileOnlineAssociatedHumSource_Click);
            // 
            // checkBoxOnlineAssociatedHumSource
            // 
            this.checkBoxOnlineAssociatedHumSource.AutoSize = true;
            this.checkBoxOnlineAssociatedHumSource.Location = new System.Drawing.Point(8, 49);
            this.checkBoxOnlineAssociatedHumSource.Name = "checkBoxOnlineAssociatedHumSource";
            this.checkBoxOnlineAssociatedHumSource.Size = new System.Drawing.Size(99, 17);
            this.checkBoxOnlineAssociatedHumSource.TabIndex = 10;
            this.checkBoxOnlineAssociatedHumSource.Text = "Online Humidity";
            this.checkBoxOnlineAssociatedHumSource.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.checkBoxOnlineAssociatedHumSource.UseVisualStyleBackColor = true;
            this.checkBoxOnlineAssociatedHumSource.Visible = false;
            this.checkBoxOnlineAssociatedHumSource.Click += new System.EventHandler(this.checkBoxOnlineAssociatedHumSource_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBoxSectorName);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.textBoxNumWeeks);
            this.groupBox3.Controls.Add(this.buttonProfLib);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.radioButtonUserDefinedSector);
            this.groupBox3.Controls.Add(this.radioButtonMeteredLoadData);
            this.groupBox3.Controls.Add(this.radioButtonProfileExternalData);
            this.groupBox3.Controls.Add(this.textBoxProfileExternalName);
            this.groupBox3.Controls.Add(this.buttonProfileExternalBrowse);
            this.groupBox3.Location = new System.Drawing.Point(14, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(272, 93);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Load Profile";
            // 
            // textBoxSectorName
            // 
            this.textBoxSectorName.Location = new System.Drawing.Point(136, 19);
            this.textBoxSectorName.Name = "textBoxSectorName";
            this.textBoxSectorName.ReadOnly = true;
            this.textBoxSectorName.Size = new System.Drawing.Size(75, 20);
            this.textBoxSectorName.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(117, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Use last";
            this.label5.Visible = false;
            // 
            // textBoxNumWeeks
            // 
            this.textBoxNumWeeks.Location = new System.Drawing.Point(166, 41);
            this.textBoxNumWeeks.Name = "textBoxNumWeeks";
            this.textBoxNumWeeks.Size = new System.Drawing.Size(33, 20);
            this.textBoxNumWeeks.TabIndex = 7;
            this.textBoxNumWeeks.Text = "4";
            this.textBoxNumWeeks.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxNumWeeks.Visible = false;
            // 
            // buttonProfLib
            // 
            this.buttonProfLib.Location = new System.Drawing.Point(224, 19);
            this.buttonProfLib.Name = "buttonProfLib";
            this.buttonProfLib.Size = new System.Drawing.Size(43, 23);
            this.buttonProfLib.TabIndex = 3;
            this.buttonProfLib.Text = "Lib...";
            this.buttonProfLib.UseVisualStyleBackColor = true;
            this.buttonProfLib.Click += new System.EventHandler(this.buttonProfLib_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(201, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "weeks";
            this.label4.Visible = false;
            // 
            // radioButtonUserDefinedSector
            // 
            this.radioButtonUserDefinedSector.Checked = true;
            this.radioButtonUserDefinedSector.Location = new System.Drawing.Point(8, 19);
            this.radioButtonUserDefinedSector.Name = "radioButtonUserDefinedSector";
            this.radioButtonUserDefinedSector.Size = new System.Drawing.Size(132, 24);
            this.radioButtonUserDefinedSector.TabIndex = 8;
            this.radioButtonUserDefinedSector.TabStop = true;
            this.radioButtonUserDefinedSector.Text = "User-defined Sector";
            this.radioButtonUserDefinedSector.Click += new System.EventHandler(this.radioButtonPropProf_Click);
            // 
            // radioButtonMeteredLoadData
            // 
            this.radioButtonMeteredLoadData.AutoSize = true;
            this.radioButtonMeteredLoadData.Location = new System.Drawing.Point(8, 44);
            this.radioButtonMeteredLoadData.Name = "radioButtonMeteredLoadData";
            this.radioButtonMeteredLoadData.Size = new System.Drawing.Size(92, 17);
            this.radioButtonMeteredLoadData.TabIndex = 9;
            this.radioButtonMeteredLoadData.Text = "Historical data";
            this.radioButtonMeteredLoadData.UseVisualStyleBackColor = true;
            this.radioButtonMeteredLoadData.Click += new System.EventHandler(this.radioButtonMeteredLoadData_Click);
            // 
            // radioButtonProfileExternalData
            // 
            this.radioButtonProfileExternalData.AutoSize = true;
            this.radioButtonProfileExternalData.Location = new System.Drawing.Point(8, 69);
            this.radioButtonProfileExternalData.Name = "radioButtonProfileExternalData";
            this.radioButtonProfileExternalData.Size = new System.Drawing.Size(87, 17);
            this.radioButtonProfileExternalData.TabIndex = 10;
            this.radioButtonProfileExternalData.Text = "External data";
            this.radioButtonProfileExternalData.UseVisualStyleBackColor = true;
            this.radioButtonProfileExternalData.Click += new System.EventHandler(this.radioButtonProfileExternalData_Click);
            // 
            // textBoxProfileExternalName
            // 
            this.textBoxProfileExternalName.Location = new System.Drawing.Point(100, 69);
            this.textBoxProfileExternalName.Name = "textBoxProfileExternalName";
            this.textBoxProfileExternalName.Size = new System.Drawing.Size(94, 20);
            this.textBoxProfileExternalName.TabIndex = 11;
            this.textBoxProfileExternalName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxProfileExternalName.Visible = false;
            // 
            // buttonProfileExternalBrowse
            // 
            this.buttonProfileExternalBrowse.Location = new System.Drawing.Point(208, 67);
            this.buttonProfileExternalBrowse.Name = "buttonProfileExternalBrowse";
            this.buttonProfileExternalBrowse.Size = new System.Drawing.Size(61, 23);
            this.buttonProfileExternalBrowse.TabIndex = 12;
            this.buttonProfileExternalBrowse.Text = "Browse...";
            this.buttonProfileExternalBrowse.UseVisualStyleBackColor = true;
            this.buttonProfileExternalBrowse.Visible = false;
            this.buttonProfileExternalBrowse.Click += new System.EventHandler(this.buttonProfileExternalBrowse_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.comboBoxHumMeterId);
            this.groupBox5.Controls.Add(this.radioButtonMeteredData);
            this.groupBox5.Controls.Add(this.buttonHumLib);
            this.groupBox5.Controls.Add(this.textBoxHumProfileName);
            this.groupBox5.Controls.Add(this.radioButtonHumProfLib);
            this.groupBox5.Location = new System.Drawing.Point(15, 219);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(272, 93);
            this.groupBox5.TabIndex = 9;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Training Humidity Source";
            // 
            // comboBoxHumMeterId
            // 
            this.comboBoxHumMeterId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHumMeterId.FormattingEnabled = true;
            this.comboBoxHumMeterId.Location = new System.Drawing.Point(135, 44);
            this.comboBoxHumMeterId.Name = "comboBoxHumMeterId";
            this.comboBoxHumMeterId.Size = new System.Drawing.Size(131, 21);
            this.comboBoxHumMeterId.TabIndex = 12;
            this.comboBoxHumMeterId.SelectedIndexChanged += new System.EventHandler(this.comboBoxHumMeterId_SelectedIndexChanged);
            // 
            // radioButtonMeteredData
            // 
            this.radioButtonMeteredData.AutoSize = true;
            this.radioButtonMeteredData.Location = new System.Drawing.Point(4, 46);
            this.radioButtonMeteredData.Name = "radioButtonMeteredData";
            this.radioButtonMeteredData.Size = new System.Drawing.Size(92, 17);
            this.radioButtonMeteredData.TabIndex = 11;
            this.radioButtonMeteredData.Text = "Historical data";
            this.radioButtonMeteredData.UseVisualStyleBackColor = true;
            this.radioButtonMeteredData.Click += new System.EventHandler(this.radioButtonHumMeteredData_Click);
            // 
            // buttonHumLib
            // 
            this.buttonHumLib.Location = new System.Drawing.Point(223, 18);
            this.buttonHumLib.Name = "buttonHumLib";
            this.buttonHumLib.Size = new System.Drawing.Size(43, 23);
            this.buttonHumLib.TabIndex = 10;
            this.buttonHumLib.Text = "Lib...";
            this.buttonHumLib.UseVisualStyleBackColor = true;
            this.buttonHumLib.Click += new System.EventHandler(this.buttonHumLib_Click);
            // 
            // textBoxHumProfileName
            // 
            this.textBoxHumProfileName.Location = new System.Drawing.Point(135, 19);
            this.textBoxHumProfileName.Name = "textBoxHumProfileName";
            this.textBoxHumProfileName.ReadOnly = true;
            this.textBoxHumProfileName.Size = new System.Drawing.Size(75, 20);
            this.textBoxHumProfileName.TabIndex = 9;
            // 
            // radioButtonHumProfLib
            // 
            this.radioButtonHumProfLib.AutoSize = true;
            this.radioButtonHumProfLib.Checked = false;
            this.radioButtonHumProfLib.Location = new System.Drawing.Point(4, 21);
            this.radioButtonHumProfLib.Name = "radioButtonHumProfLib";
            this.radioButtonHumProfLib.Size = new System.Drawing.Size(122, 17);
            this.radioButtonHumProfLib.TabIndex = 8;
            this.radioButtonHumProfLib.TabStop = true;
            this.radioButtonHumProfLib.Text = "User-defined Pattern";
            this.radioButtonHumProfLib.UseVisualStyleBackColor = true;
            this.radioButtonHumProfLib.Click += new System.EventHandler(this.radioButtonHumProfLib_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.radioButtonTempProfLib);
            this.groupBox6.Controls.Add(this.textBoxTempPatternName);
            this.groupBox6.Controls.Add(this.buttonTempProfLib);
            this.groupBox6.Controls.Add(this.comboBoxTempMeterId);
            this.groupBox6.Controls.Add(this.radioButtonTempMeteredData);
            this.groupBox6.Location = new System.Drawing.Point(15, 118);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(272, 93);
            this.groupBox6.TabIndex = 8;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Training Temperature Source";
            // 
            // radioButtonTempProfLib
            // 
            this.radioButtonTempProfLib.AutoSize = true;
            this.radioButtonTempProfLib.Checked = false;
            this.radioButtonTempProfLib.Location = new System.Drawing.Point(6, 19);
            this.radioButtonTempProfLib.Name = "radioButtonTempProfLib";
            this.radioButtonTempProfLib.Size = new System.Drawing.Size(122, 17);
            this.radioButtonTempProfLib.TabIndex = 0;
            this.radioButtonTempProfLib.TabStop = true;
            this.radioButtonTempProfLib.Text = "User-defined Pattern";
            this.radioButtonTempProfLib.UseVisualStyleBackColor = true;
            this.radioButtonTempProfLib.Click += new System.EventHandler(this.radioButtonTempProfLib_Click);
            // 
            // textBoxTempPatternName
            // 
            this.textBoxTempPatternName.Location = new System.Drawing.Point(135, 17);
            this.textBoxTempPatternName.Name = "textBoxTempPatternName";
            this.textBoxTempPatternName.ReadOnly = true;
            this.textBoxTempPatternName.Size = new System.Drawing.Size(75, 20);
            this.textBoxTempPatternName.TabIndex = 1;
            // 
            // buttonTempProfLib
            // 
            this.buttonTempProfLib.Location = new System.Drawing.Point(223, 16);
            this.buttonTempProfLib.Name = "buttonTempProfLib";
            this.buttonTempProfLib.Size = new System.Drawing.Size(43, 23);
            this.buttonTempProfLib.TabIndex = 2;
            this.buttonTempProfLib.Text = "Lib...";
            this.buttonTempProfLib.UseVisualStyleBackColor = true;
            this.buttonTempProfLib.Click += new System.EventHandler(this.buttonTempProfLib_Click);
            // 
            // comboBoxTempMeterId
            // 
            this.comboBoxTempMeterId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTempMeterId.FormattingEnabled = true;
            this.comboBoxTempMeterId.Location = new System.Drawing.Point(135, 43);
            this.comboBoxTempMeterId.Name = "comboBoxTempMeterId";
            this.comboBoxTempMeterId.Size = new System.Drawing.Size(131, 21);
            this.comboBoxTempMeterId.TabIndex = 4;
            this.comboBoxTempMeterId.SelectedIndexChanged += new System.EventHandler(this.comboBoxTempMeterId_SelectedIndexChanged);
            // 
            // radioButtonTempMeteredData
            // 
            this.radioButtonTempMeteredData.AutoSize = true;
            this.radioButtonTempMeteredData.Location = new System.Drawing.Point(6, 42);
            this.radioButtonTempMeteredData.Name = "radioButtonTempMeteredData";
            this.radioButtonTempMeteredData.Size = new System.Drawing.Size(92, 17);
            this.radioButtonTempMeteredData.TabIndex = 3;
            this.radioButtonTempMeteredData.Text = "Historical data";
            this.radioButtonTempMeteredData.UseVisualStyleBackColor = true;
            this.radioButtonTempMeteredData.Click += new System.EventHandler(this.radioButtonTempMeteredData_Click);
            // 
            // textBoxMeters
            // 
            this.textBoxMeters.Location = new System.Drawing.Point(150, 21);
            this.textBoxMeters.Multiline = true;
            this.textBoxMeters.Name = "textBoxMeters";
            this.textBoxMeters.ReadOnly = true;
            this.textBoxMeters.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMeters.Size = new System.Drawing.Size(165, 20);
            this.textBoxMeters.TabIndex = 7;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 615);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(330, 22);
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(310, 17);
            this.toolStripStatusLabel1.Text = "Temperature  Meter ID - unique name up to 25 characters";
            // 
            // Training
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(330, 637);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.textBoxMeters);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Location = new System.Drawing.Point(8, 19);
            this.Name = "Training";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Training";
            this.Load += new System.EventHandler(this.Training_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Writes the dialog's choices into each of the first m_metersToTrainListCount entries, so
		/// every meter in the batch gets identical settings. When ValidateSelections returns false
		/// this method changes nothing and leaves the form open.
		/// </summary>
		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			if (ValidateSelections())
			{
                TrainingData td;
                int i = 0;
                for (i = 0; i < m_metersToTrainListCount; i++)
                {
                    // The array is typed TrainingData, so the cast yields null only for a null
                    // element, and the assignments below would then throw.
                    td = trainingDataList.GetValue(i) as TrainingData;
                    // Needs a selected method, because SelectedItem is null while the index is -1.
                    td.method = comboBoxMethods.SelectedItem.ToString();
                    td.patternRec = checkBoxPatternRec.Checked;
                    td.LoadWx = checkBoxLoadWeather.Checked;
                    // The two radio buttons share groupBox8, so at most one is checked; P is
                    // checked by default.
                    if (radioButtonP.Checked)
                    {
                        td.meterType = "P";
                    } 
                    else if (radioButtonPandQ.Checked)
                    {
                        td.meterType = "PandQ";
                    }
                    // With pattern recognition off, the month count is forced to "4" whatever the
                    // box shows. checkBoxReinitFlag_CheckedChanged writes the same default into
                    // the box.
                    if (!checkBoxPatternRec.Checked)
                    {
                        int defaultNumMonthsData = 4;
                        td.numMonthsData = defaultNumMonthsData.ToString();
                    }
                    else
                    {
                        // Stored as raw text. Digits are held to the key filter and the Leave
                        // handler, and nothing is parsed here.
                        td.numMonthsData = textBoxNumMonths.Text.ToString();
                        
                    }
                    
                    // User-defined sector: the sector name becomes both sectorName and dataType.
                    // The online temperature and humidity sources come from the profile combo
                    // boxes in groupBox7.
                    if (radioButtonUserDefinedSector.Checked)
                    {
                        td.sectorName = textBoxSectorName.Text.ToString();
						td.dataType = textBoxSectorName.Text.ToString();

                        if(cbProfileOnlineAssociatedTempSource.Checked)
                        {
                            // The selected name serves three purposes. For example, choosing "S1"
                            // stores "S1" as the id, tempTagsList["S1"] as the tag and
                            // tempTypesList["S1"] as the units.
                            td.userDefinedOnlineTempId = comProfileOnlineAssociatedTempSource.SelectedItem.ToString(); 
                            td.onlineTempTagID = tempTagsList[comProfileOnlineAssociatedTempSource.SelectedItem.ToString()].ToString();
                            td.onlineTempTagIDUnits = tempTypesList[comProfileOnlineAssociatedTempSource.SelectedItem.ToString()].ToString();
                        }
                        else
                        {
                            // A one-character NUL string is stored when no online temperature
                            // source is chosen for the sector.
                            td.userDefinedOnlineTempId = "\0";
                        }

                        if(cbProfileOnlineAssociatedHumSource.Checked)
                        {
                            td.userDefinedOnlineHumId = comProfileOnlineAssociatedHumSource.SelectedItem.ToString();
                            td.onlineHumTagID = humTagsList[comProfileOnlineAssociatedHumSource.SelectedItem.ToString()].ToString();

                        }
                        else
                        {
                            // Same NUL placeholder for a missing online humidity source.
                            td.userDefinedOnlineHumId = "\0";
                        }        
                    }
                    else
                    {
                        // External data sets dataType to the literal "ExternalData" and keeps the
                        // file name as typed or as picked with Browse.
                        if (radioButtonProfileExternalData.Checked)
                        {
                            td.sectorName = "\0";
							td.dataType = "ExternalData";
                            td.externalFileName = textBoxProfileExternalName.Text;
						}
                        else
                        {
							// Historical data takes the week count from textBoxNumWeeks, whose
							// designer default is "4".
							td.sectorName = "\0";
                            td.dataType = "HistoricalData";
                            td.numWeeksData = textBoxNumWeeks.Text.ToString();

                            // A metered temperature source takes its id, tag and units from the
                            // meter combo and the hashtables, and clears the user-defined flag.
                            if (radioButtonTempMeteredData.Checked)
                            {
                                td.tempId = comboBoxTempMeterId.SelectedItem.ToString();
                                td.historicalTempUserDefined = false;
								// The user only select from the list of Temperature historial meter,
								// So no need check whether the meter itself is temperature type Value or not temperatura type.
								td.onlineTempTagID = tempTagsList[comboBoxTempMeterId.SelectedItem.ToString()].ToString();
                                td.onlineTempTagIDUnits = tempTypesList[comboBoxTempMeterId.SelectedItem.ToString()].ToString();
                            }
							
                            // Metered humidity works the same way, with no units lookup.
                            if (radioButtonMeteredData.Checked)
                            {
                                td.humId = comboBoxHumMeterId.SelectedItem.ToString();
                                td.historicalHumUserDefined = false;

								// The user only select from the list of Humidity historial meter,
								// So no need check whether the meter itself is humidty type Value or not.
								td.onlineHumTagID = humTagsList[comboBoxHumMeterId.SelectedItem.ToString()].ToString();
                                
                            }
                        }
                        // This block and the next sit outside the historical branch, so they are
                        // also tested for external data. ShowExternalOptions unchecks and hides
                        // both pattern radio buttons, so they are skipped in that case.
                        if (radioButtonTempProfLib.Checked)
                        {
                            // The pattern name comes from the read-only text box. The online
                            // temperature source is optional here, unlike the metered case.
                            td.tempId = textBoxTempPatternName.Text.ToString();
                            td.historicalTempUserDefined = true;
                            if (checkBoxOnlineAssociatedTempSource.Checked)
                            {

                                td.historicalOnlineTempId = comboBoxOnlineTempMeterIds.SelectedItem.ToString();
                                td.onlineTempTagID = tempTagsList[comboBoxOnlineTempMeterIds.SelectedItem.ToString()].ToString();
                                td.onlineTempTagIDUnits = tempTypesList[comboBoxOnlineTempMeterIds.SelectedItem.ToString()].ToString();
                            }
                            else
                            {
                                // NUL placeholder when the user pattern has no associated online
                                // temperature source.
                                td.historicalOnlineTempId = "\0";
                            }
                        }
                        if (radioButtonHumProfLib.Checked)
                        {
                            td.humId =  textBoxHumProfileName.Text.ToString();
                            td.historicalHumUserDefined = true;
                            if (checkBoxOnlineAssociatedHumSource.Checked)
                            {
                                td.historicalOnlineHumId = comboBoxOnlineHumMeterIds.SelectedItem.ToString();
                                td.onlineHumTagID = humTagsList[comboBoxOnlineHumMeterIds.SelectedItem.ToString()].ToString();

                            } else
                            {
                                td.historicalOnlineHumId = "\0";
                            }
                        }
                    }
                    
                    // Stores the same object back at index i; the edits have already landed
                    // through td.
                    trainingDataList.SetValue(td, i);
                }
                dialogResult = DialogResult.OK;
                this.Close();
			}
		}

		/// <summary>
		/// Writes the method into every entry as soon as the selection changes, so the choice
		/// persists in the shared array even after Cancel. A selected item is required.
		/// </summary>
		private void comboBoxMethods_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            string method = comboBoxMethods.SelectedItem.ToString();
			int i;

            for (i = 0; i < m_metersToTrainListCount; i++)
			{
                TrainingData td = trainingDataList[i];
                td.method = method;
			}
		}

		/// <summary>
		/// Only records the result and closes. Entries already changed by the selection handlers
		/// are not restored.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
            dialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Unchecking pattern recognition resets the month box to "4" and disables it. Checking it
		/// again re-enables the box without changing its text.
		/// </summary>
		private void checkBoxReinitFlag_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBoxPatternRec.Checked == false)
			{
                int defaultNumMonthsData = 4;
                textBoxNumMonths.Text = defaultNumMonthsData.ToString();
				textBoxNumMonths.Enabled = false;
            }
			else
			{
				textBoxNumMonths.Enabled = true;
            }
		}

		private void checkBoxUseSeasonalDayTime_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Switches the temperature row to the user-pattern layout, where the online source
		/// checkbox becomes editable.
		/// </summary>
		private void radioButtonTempProfLib_Click(object sender, System.EventArgs e)
		{
			SetHistoricalOptions("Temp", true);

			buttonTempProfLib.Enabled = true;
		}

		/// <summary>
		/// Switches the whole Data Source area to the historical layout.
		/// </summary>
		private void radioButtonMeteredLoadData_Click(object sender, System.EventArgs e)
		{
            TurnOnHistoricalOptions();
		}

		/// <summary>
		/// Switches the Data Source area to the external-file layout.
		/// </summary>
		private void radioButtonProfileExternalData_Click(object sender, System.EventArgs e)
		{
            ShowExternalOptions();
		}

		/// <summary>
		/// The factory result is checked for null before use. Only an accepted dialog overwrites
		/// the file name, so Cancel keeps any earlier path.
		/// </summary>
		unsafe private void buttonProfileExternalBrowse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofd = XLSFileDialogs.CreateOpenFileDialog(null);
            if ((ofd != null) && (ofd.ShowDialog() == DialogResult.OK))
            {
                textBoxProfileExternalName.Text = ofd.FileName;
            }
		}

		/// <summary>
		/// Switches the humidity row to the user-pattern layout.
		/// </summary>
		private void radioButtonHumProfLib_Click(object sender, System.EventArgs e)
		{
			SetHistoricalOptions("Humidity", true);

			buttonHumLib.Enabled = true;
		}

		/// <summary>
		/// Writes the chosen temperature meter into every entry immediately, then mirrors its index
		/// into the online temperature combo. Picking index 2 selects index 2 there too, so both
		/// lists must hold the same items in the same order.
		/// </summary>
		private void comboBoxTempMeterId_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int i;
			for (i = 0; i < m_metersToTrainListCount; i++)
			{
				trainingDataList[i].tempId = comboBoxTempMeterId.SelectedItem.ToString();
			}
            // Skips the mirror when the selection is cleared (index -1).
            if (-1 < comboBoxTempMeterId.SelectedIndex)
            {
                comboBoxOnlineTempMeterIds.SelectedIndex = comboBoxTempMeterId.SelectedIndex;
            }
		}

		/// <summary>
		/// Humidity counterpart of the temperature handler: it writes humId to every entry and
		/// mirrors the index into comboBoxOnlineHumMeterIds.
		/// </summary>
		private void comboBoxHumMeterId_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int HumSelectionNumber = trainingDataList.GetLength(0);
			int i;

			for (i = 0; i < m_metersToTrainListCount; i++)
			{
				trainingDataList[i].humId = comboBoxHumMeterId.SelectedItem.ToString();
			}
            if (-1 < comboBoxHumMeterId.SelectedIndex)
            {
                comboBoxOnlineHumMeterIds.SelectedIndex = comboBoxHumMeterId.SelectedIndex;
            }
		}

        /// <summary>
        /// Wired to the User-defined Sector radio button.
        /// </summary>
        private void radioButtonPropProf_Click(object sender, System.EventArgs e)
        {
            TurnOnUserDefinedOptions();
            
		}

		private void radioButtonTempMeteredData_Click(object sender, System.EventArgs e)
		{
			// Switches the temperature row to the metered layout, which locks the online source to
			// the chosen meter.
			SetHistoricalOptions("Temp", false);
		}

        /// <summary>
        /// Toggles the temperature or humidity row between the pattern layout (true) and the meter
        /// layout (false). endsIsShowValue is fixed at true, so each test is simply whether
        /// OnOffVal is true. Only the exact strings "Humidity" and "Temp" match; any other value
        /// changes nothing.
        /// </summary>
        private void setHistoricalOnlineCheckBox(string tempHum, bool OnOffVal)
        {
            bool endsIsShowValue = true;
            if (tempHum == "Humidity")
            {
                checkBoxOnlineAssociatedHumSource.Visible = OnOffVal;
                // In the pattern layout the online combo follows its checkbox. In the meter layout
                // both the checkbox and the combo are hidden and the meter combo is shown.
                if (endsIsShowValue == OnOffVal)
                {
                    comboBoxOnlineHumMeterIds.Visible = checkBoxOnlineAssociatedHumSource.Checked;
                }
                else
                {
                    comboBoxOnlineHumMeterIds.Visible = OnOffVal;
                }
                textBoxHumProfileName.Visible = OnOffVal;
                buttonHumLib.Visible = OnOffVal;
                comboBoxHumMeterId.Visible = !OnOffVal;
            }
            if (tempHum == "Temp")
            {
                checkBoxOnlineAssociatedTempSource.Visible = OnOffVal;
                if (endsIsShowValue == OnOffVal)
                {
                    comboBoxOnlineTempMeterIds.Visible = checkBoxOnlineAssociatedTempSource.Checked;
                }
                else
                {
                    comboBoxOnlineTempMeterIds.Visible = OnOffVal;
                }
                textBoxTempPatternName.Visible = OnOffVal;
                buttonTempProfLib.Visible = OnOffVal;
                comboBoxTempMeterId.Visible = !OnOffVal;
            }
        }

        /// <summary>
        /// Sets the editable state of the temperature or humidity row. true means a user pattern
        /// whose online source is optional. false means a historical meter: the online checkbox is
        /// forced checked and disabled, and the online combo is shown disabled and synced to the
        /// meter combo. Setting Checked in code does not raise Click, so the visibility is set here
        /// directly.
        /// </summary>
        private void SetHistoricalOptions(string tempHum, bool OnOffVal)
        {
            bool endsIsShowValue = true;
            if (tempHum == "Humidity")
            {
                if (endsIsShowValue == OnOffVal)
                {
                    checkBoxOnlineAssociatedHumSource.Visible = true;
                    checkBoxOnlineAssociatedHumSource.Enabled = true;
                    comboBoxOnlineHumMeterIds.Enabled = true;
                    comboBoxHumMeterId.Visible = false;
                    comboBoxOnlineHumMeterIds.Visible = checkBoxOnlineAssociatedHumSource.Checked;
                    textBoxHumProfileName.Visible = true;
                    buttonHumLib.Visible = true;
                }
                else
                {
                    checkBoxOnlineAssociatedHumSource.Visible = true;
                    checkBoxOnlineAssociatedHumSource.Checked = true;
                    checkBoxOnlineAssociatedHumSource.Enabled = false;
                    comboBoxOnlineHumMeterIds.Visible = true;
                    comboBoxOnlineHumMeterIds.Enabled = false;
                    comboBoxHumMeterId.Visible = true;
                    textBoxHumProfileName.Visible = false;
                    buttonHumLib.Visible = false;

                    // Keeps the locked online source on the same index as the meter. With no meter
                    // chosen, the online combo is cleared to -1 as well.
                    if (-1 < comboBoxHumMeterId.SelectedIndex)
                    {
                        comboBoxOnlineHumMeterIds.SelectedIndex = comboBoxHumMeterId.SelectedIndex;
                    }
                    else
                    {
                        comboBoxOnlineHumMeterIds.SelectedIndex = -1;
                    }
                }
            }
            if (tempHum == "Temp")
            {
                if (endsIsShowValue == OnOffVal)
                {
                    checkBoxOnlineAssociatedTempSource.Visible = true;
                    checkBoxOnlineAssociatedTempSource.Enabled = true;
                    comboBoxOnlineTempMeterIds.Enabled = true;
                    comboBoxTempMeterId.Visible = false;
                    comboBoxOnlineTempMeterIds.Visible = checkBoxOnlineAssociatedTempSource.Checked;
                    textBoxTempPatternName.Visible = true;
                    buttonTempProfLib.Visible = true;
                }
                else
                {
                    checkBoxOnlineAssociatedTempSource.Visible = true;
                    checkBoxOnlineAssociatedTempSource.Checked = true;
                    checkBoxOnlineAssociatedTempSource.Enabled = false;
                    comboBoxOnlineTempMeterIds.Visible = true;
                    comboBoxOnlineTempMeterIds.Enabled = false;
                    comboBoxTempMeterId.Visible = true;
                    textBoxTempPatternName.Visible = false;
                    buttonTempProfLib.Visible = false;

                    if (-1 < comboBoxTempMeterId.SelectedIndex)
                    {
                        comboBoxOnlineTempMeterIds.SelectedIndex = comboBoxTempMeterId.SelectedIndex;
                    }
                    else
                    {
                        comboBoxOnlineTempMeterIds.SelectedIndex = -1;
                    }
                }
            }
        }

        /// <summary>
        /// The profile online checkboxes sit at the same positions in groupBox7 as the historical
        /// ones. The historical set is therefore hidden through setHistoricalOnlineCheckBox before
        /// the profile set is shown, so only one set is visible at a time. The external file name
        /// is cleared, so switching back to external needs a new file.
        /// </summary>
        private void TurnOnUserDefinedOptions()
        {
            radioButtonUserDefinedSector.Checked = true;
            groupBox5.Visible = false;
            groupBox6.Visible = false;
            label5.Visible = false;
            label4.Visible = false;
            textBoxNumWeeks.Visible = false;

            setHistoricalOnlineCheckBox("Temp", false);
            setHistoricalOnlineCheckBox("Humidity", false);

            cbProfileOnlineAssociatedHumSource.Visible = true;
            comProfileOnlineAssociatedHumSource.Visible = cbProfileOnlineAssociatedHumSource.Checked;
            cbProfileOnlineAssociatedTempSource.Visible = true;
            comProfileOnlineAssociatedTempSource.Visible = cbProfileOnlineAssociatedTempSource.Checked;

            textBoxSectorName.Enabled = true;
            textBoxSectorName.Visible = true;
            buttonProfLib.Visible = true;
            buttonProfLib.Enabled = true;

            textBoxProfileExternalName.Enabled = false;
            textBoxProfileExternalName.Visible = false;
            textBoxProfileExternalName.Clear();
            buttonProfileExternalBrowse.Enabled = false;
            buttonProfileExternalBrowse.Visible = false;
        }

        /// <summary>
        /// Shows the temperature and humidity groups, hides the sector and external controls, and
        /// rebuilds each row from whichever radio button is checked. For example, on first use
        /// neither temperature radio is checked, so the meter layout is applied. The final check at
        /// the end then hides comboBoxTempMeterId again, leaving only the disabled online controls.
        /// </summary>
        private void TurnOnHistoricalOptions()
        {
            groupBox5.Visible = true;
            groupBox6.Visible = true;
            label5.Visible = true;
            label4.Visible = true;
            textBoxNumWeeks.Visible = true;

            cbProfileOnlineAssociatedHumSource.Visible = false;
            cbProfileOnlineAssociatedTempSource.Visible = false;
            comProfileOnlineAssociatedTempSource.Visible = false;
            comProfileOnlineAssociatedHumSource.Visible = false;

            textBoxSectorName.Visible = false;
            // Clearing the sector name means returning to the sector option needs a fresh
            // selection.
            textBoxSectorName.Clear();
            buttonProfLib.Visible = false;

            buttonProfileExternalBrowse.Visible = false;
            textBoxProfileExternalName.Visible = false;
            textBoxProfileExternalName.Enabled = false;
            textBoxProfileExternalName.Clear();
            buttonProfileExternalBrowse.Visible = false;
            buttonProfileExternalBrowse.Enabled = false;

            radioButtonHumProfLib.Visible = true;
            radioButtonMeteredData.Visible = true;
            radioButtonMeteredLoadData.Visible = true;
            radioButtonUserDefinedSector.Visible = true;
            comboBoxHumMeterId.Visible = false;
            radioButtonTempProfLib.Visible = true;
            comboBoxTempMeterId.Visible = false;
            radioButtonTempMeteredData.Visible = true;

            // setHistoricalOnlineCheckBox fixes visibility first. SetHistoricalOptions then sets
            // the enabled, checked and synced state, and it runs second so its settings win.
            if (radioButtonTempProfLib.Checked)
            {
                setHistoricalOnlineCheckBox("Temp", true);
                SetHistoricalOptions("Temp", true);
            }
            else
            {
                setHistoricalOnlineCheckBox("Temp", false);
                SetHistoricalOptions("Temp", false);
            }

            if (radioButtonHumProfLib.Checked)
            {
                setHistoricalOnlineCheckBox("Humidity", true);
                SetHistoricalOptions("Humidity", true);
            }
            else
            {
                setHistoricalOnlineCheckBox("Humidity", false);
                SetHistoricalOptions("Humidity", false);
            }

            // Hides the meter combos that SetHistoricalOptions(false) made visible when no meter
            // radio is actually checked.
            if (!radioButtonMeteredData.Checked)
            {
                comboBoxHumMeterId.Visible = false;
            }
            if (!radioButtonTempMeteredData.Checked)
            {
                comboBoxTempMeterId.Visible = false;
            }
        }

        /// <summary>
        /// Switches the humidity row to the metered layout, which locks the online source to the
        /// chosen meter.
        /// </summary>
        private void radioButtonHumMeteredData_Click(object sender, System.EventArgs e)
        {
            SetHistoricalOptions("Humidity", false);
        }

        private void radioButtonPandQ_CheckedChanged(object sender, System.EventArgs e)
        {
        }

		/// <summary>
		/// Shows the text in a modal message box captioned "Error".
		/// </summary>
		private void DisplayError(string errorMessage)
		{
			System.Windows.Forms.MessageBox.Show(errorMessage, "Error");
		}

        /// <summary>
        /// Click is raised after a user click has toggled Checked, so the combo follows the new
        /// state.
        /// </summary>
        private void cbProfileOnlineAssociatedTempSource_Click(object sender, EventArgs e)
        {
            comProfileOnlineAssociatedTempSource.Visible = cbProfileOnlineAssociatedTempSource.Checked;
        }

        private void cbProfileOnlineAssociatedHumSource_Click(object sender, EventArgs e)
        {
            comProfileOnlineAssociatedHumSource.Visible = cbProfileOnlineAssociatedHumSource.Checked;
        }

        /// <summary>
        /// Shows the online temperature combo only while its checkbox is checked.
        /// </summary>
        private void checkBoxOnlineAssociatedTempSource_Click(object sender, EventArgs e)
        {
            comboBoxOnlineTempMeterIds.Visible = checkBoxOnlineAssociatedTempSource.Checked;
        }

        /// <summary>
        /// Shows the online humidity combo only while its checkbox is checked.
        /// </summary>
        private void checkBoxOnlineAssociatedHumSource_Click(object sender, EventArgs e)
        {
            comboBoxOnlineHumMeterIds.Visible = checkBoxOnlineAssociatedHumSource.Checked;
        }

        /// <summary>
        /// Replaces the null pointer set in the constructor.
        /// </summary>
        unsafe public void HelpInterface(IOTIHelpInterface* hi)
        {
            helpInterface = hi;
        }     
        #region IDE_Values

        /// <summary>
        /// Marks every key except top-row digits, keypad digits and Backspace. KeyPress only fires
        /// for character keys, so the flag only blocks typed characters; for example, 'a' is
        /// suppressed while arrow keys still move the caret.
        /// </summary>
        private void textBoxNumMonths_KeyDown(object sender, KeyEventArgs e)
        {
            textBoxNumMonthsNonNumberEntered = false;
            // Determine whether the keystroke is a number from the top of the keyboard.
            if ((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9))
            {
                // Determine whether the keystroke is a number from the keypad.
                if ((e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9))
                {
                    // Determine whether the keystroke is a backspace.
                    if (e.KeyCode != Keys.Back)
                    {
                        // A non-numerical keystroke was pressed.
                        // Set the flag to true and evaluate in KeyPress event.
                        textBoxNumMonthsNonNumberEntered = true;
                    }

                }
            }
        }

        private void textBoxNumMonths_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Check for the flag being set in the KeyDown event. 
            if (textBoxNumMonthsNonNumberEntered == true)
            {
                // Stop the character from being entered into the control since it is non-numerical.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leaving the box empty restores the default of "4". Any other text is passed to
        /// ChecktextBoxNumMonthsValues.
        /// </summary>
        private void textBoxNumMonths_Leave(object sender, EventArgs e)
        {
            if (textBoxNumMonths.Text.Length == 0)
            {
                int defaultNumMonthsData = 4;
                textBoxNumMonths.Text = defaultNumMonthsData.ToString();
            }
            else
            {
                ChecktextBoxNumMonthsValues();
            }
        }
        #endregion
        
        /// <summary>
        /// Hides the weather groups and unchecks the temperature pattern, temperature meter and
        /// humidity pattern radio buttons, so buttonOk_Click skips the pattern blocks. The
        /// SetExternalOptions calls at the end run last and decide the final state of the
        /// historical online controls.
        /// </summary>
        private void ShowExternalOptions()
        {
            groupBox5.Visible = false;
            groupBox6.Visible = false;

            textBoxProfileExternalName.Visible = true;
            buttonProfileExternalBrowse.Visible = true;
            textBoxProfileExternalName.Enabled = true;
            buttonProfileExternalBrowse.Enabled = true;

            // Clearing these radio buttons stops the user-pattern blocks in buttonOk_Click from
            // running for external data.
            radioButtonTempProfLib.Checked = false;
            radioButtonTempMeteredData.Checked = false;
            buttonProfLib.Enabled = false;
            textBoxSectorName.Clear();
            textBoxSectorName.Enabled = false;

            

            radioButtonTempProfLib.Visible = false;
            radioButtonTempProfLib.Visible = false;
            buttonTempProfLib.Enabled = false;
            comboBoxTempMeterId.Visible = false;
            radioButtonTempMeteredData.Visible = false;

            radioButtonHumProfLib.Checked = false;
            comboBoxHumMeterId.Visible = false;
            radioButtonMeteredData.Visible = false;

            radioButtonHumProfLib.Visible = false;
            textBoxHumProfileName.Enabled = false;
            buttonHumLib.Enabled = false;

            // These Visible settings are partly undone by SetExternalOptions(false) below. That
            // call shows the online checkboxes again, unchecked and disabled, along with their
            // disabled combos.
            checkBoxOnlineAssociatedTempSource.Visible = false;
            comboBoxOnlineHumMeterIds.Visible = false;
            
            checkBoxOnlineAssociatedHumSource.Visible = false;
            cbProfileOnlineAssociatedHumSource.Visible = false;
            comProfileOnlineAssociatedTempSource.Visible = false;

            cbProfileOnlineAssociatedTempSource.Visible = false;
            comProfileOnlineAssociatedHumSource.Visible = false;
            comboBoxOnlineTempMeterIds.Visible = false;

            label5.Visible = false;
            textBoxNumWeeks.Visible = false;
            label4.Visible = false;
            
            
            // Runs after the hiding above, so it determines the final visibility of the historical
            // online controls.
            SetExternalOptions("Temp", false);
            SetExternalOptions("Humidity", false);
           
        }

        /// <summary>
        /// Follows the same pattern as SetHistoricalOptions. In the false case, however, the online
        /// checkbox is unchecked rather than checked, and the meter combo and pattern controls are
        /// left alone. The online combo is still synced to the meter combo's index, or cleared to
        /// -1 when no meter is chosen.
        /// </summary>
        private void SetExternalOptions(string tempHum, bool OnOffVal)
        {
            bool endsIsShowValue = true;
            if (tempHum == "Humidity")
            {
                if (endsIsShowValue == OnOffVal)
                {
                    checkBoxOnlineAssociatedHumSource.Visible = true;
                    checkBoxOnlineAssociatedHumSource.Enabled = true;
                    comboBoxOnlineHumMeterIds.Enabled = true;
                    comboBoxHumMeterId.Visible = false;
                    comboBoxOnlineHumMeterIds.Visible = checkBoxOnlineAssociatedTempSource.Checked;

                    

                }
                else
                {
                    checkBoxOnlineAssociatedHumSource.Visible = true;
                    checkBoxOnlineAssociatedHumSource.Checked = false;
                    checkBoxOnlineAssociatedHumSource.Enabled = false;
                    comboBoxOnlineHumMeterIds.Visible = true;
                    comboBoxOnlineHumMeterIds.Enabled = false;
                  
                    if (-1 < comboBoxHumMeterId.SelectedIndex)
                    {
                        comboBoxOnlineHumMeterIds.SelectedIndex = comboBoxHumMeterId.SelectedIndex;
                    }
                    else
                    {
                        comboBoxOnlineHumMeterIds.SelectedIndex = -1;
                    }

                }

            }
            if (tempHum == "Temp")
            {
                if (endsIsShowValue == OnOffVal)
                {
                    checkBoxOnlineAssociatedTempSource.Visible = true;
                    checkBoxOnlineAssociatedTempSource.Enabled = true;
                    comboBoxOnlineTempMeterIds.Enabled = true;
                    comboBoxTempMeterId.Visible = false;
                    comboBoxOnlineTempMeterIds.Visible = checkBoxOnlineAssociatedTempSource.Checked;

                   
                }
                else
                {
                    checkBoxOnlineAssociatedTempSource.Visible = true;
                    checkBoxOnlineAssociatedTempSource.Checked = false;
                    checkBoxOnlineAssociatedTempSource.Enabled = false;
                    comboBoxOnlineTempMeterIds.Visible = true;
                    comboBoxOnlineTempMeterIds.Enabled = false;
                   

                    if (-1 < comboBoxTempMeterId.SelectedIndex)
                    {
                        comboBoxOnlineTempMeterIds.SelectedIndex = comboBoxTempMeterId.SelectedIndex;
                    }
                    else
                    {
                        comboBoxOnlineTempMeterIds.SelectedIndex = -1;
                    }

                }
                
            }
        }

    }

}

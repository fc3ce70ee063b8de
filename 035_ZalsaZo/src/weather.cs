/*
 * Lets the user pick the source of the temperature forecast and of the humidity forecast: a
 * profile library entry, an Excel file, an XML file or a web URL. Checking a source's radio button
 * runs its CheckedChanged handler, which shows only that source's controls and copies its text
 * into tempPatName or humPatName. Browse buttons fill a text box from a file dialog and then check
 * the matching radio button, so the handler sees the new path. The constructor keeps the parent
 * form, training data, meter count and forecast interface pointer. The help interface pointer
 * stays null until HelpInterface sets it.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using LORDELINHelpManager;


namespace ZalsaZo
{
    // This form allows the user to enter the required weather forecast data.
    public partial class Weather : System.Windows.Forms.Form
    {
        // Class constructor.
        public unsafe Weather(LoadForecastingInputs parent, TrainingData[] tDataList, int meterCount, 
            ILoadForecastInterface* lFI)
        {
            // Set to true only as the last step of the try block, so the finally block can tell
            // whether any earlier step threw.
            bool constructed = false;
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                // Pointer to the parent class.
                m_parent = parent;

                // Pointer to the training data so that it can be used later.
                trainingDataList = tDataList;

                // Pointer to the Load Forecast interface can be used to access the lib, pull load data, and run the forecast algorithms.
                m_lfInterface = lFI;

                // The number of meters in the training list that will be used to perform the forecast.
                m_metersToTrainListCount = meterCount;

                // Help stays unavailable until HelpInterface is called, because the constructor
                // has no parameter for it.
                helpInterface = null;
                // Nothing after this line can fail, so reaching it means the form is fully built.
                constructed = true;
            }
            finally
            {
                // On a failed construction, the base form is disposed before the exception leaves
                // the constructor. This releases whatever InitializeComponent had created, because
                // the caller never receives an object it could dispose.
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        // Perform the object cleanup for this form.
        protected override void Dispose(bool disposing)
        {
            // True when called through Dispose(); false on the finalizer path, where other managed
            // objects must not be touched.
            if (disposing)
            {
                // The try/finally makes sure the base form is still disposed if disposing the
                // component container throws.
                try
                {
                    // InitializeComponent never assigns components, so this check keeps the call
                    // from failing on null.
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                // Finalizer path: only the base class cleanup runs.
                base.Dispose(disposing);
            }
        }

        // Pointer to array containing the list of meters.
        protected string[] metersList;

        #region "Windows Form Designer generated code."
        //
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        //
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// Designer-created controls: the Hum controls sit in groupBox5 and the Temp controls in
        /// groupBox4.
        /// </summary>
        private System.Windows.Forms.Button buttonHumFileBrowse;
        private System.Windows.Forms.TextBox textBoxHumFileName;
        private System.Windows.Forms.RadioButton radioButtonHumFile;
        private System.Windows.Forms.Button buttonTempProfLib;
        private System.Windows.Forms.Button buttonHumLib;
        private System.Windows.Forms.TextBox textBoxHumProfileName;
        private System.Windows.Forms.RadioButton radioButtonHumProfLib;
        private System.Windows.Forms.TextBox textBoxMeters;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button buttonTempFileBrowse;
        private System.Windows.Forms.TextBox textBoxTempFileName;
        private System.Windows.Forms.RadioButton radioButtonTempFile;
        private System.Windows.Forms.TextBox textBoxTempPatternName;
        private System.Windows.Forms.TextBox textBoxProfileName;
        private System.Windows.Forms.RadioButton radioButtonTempProfLib;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;

        // Pointer to the Load Forecast interface.
        unsafe ILoadForecastInterface* m_lfInterface;

        // Pointer to array containing the training data.
        TrainingData[] trainingDataList;

        // Number of meters in the training data list.
        int m_metersToTrainListCount;

        // Pointer to the parent class.
        LoadForecastingInputs m_parent;

        // Path to the project file currently open in Oasis.  
        string m_path;

        // The name of the pattern library.
        string patternLibName;

        // The name of the temperature forecast file.
        string tempPatName;

        // The name of the humidity forecast file.
        string humPatName;

        // Pointer to the load forecast helps interface, which is used to open the help files.
        unsafe IOTIHelpInterface* helpInterface;
        /// <summary>
        /// Controls for the XML and web sources. Each text box is shown or hidden by the
        /// CheckedChanged handler of its group's radio buttons.
        /// </summary>
        private Button buttonTempXMLBrowse;
        private TextBox textBoxTempXMLName;
        private RadioButton radioButtonTempXML;
        private TextBox textBoxTempWebURL;
        private RadioButton radioButtonTempWeb;
        private Button buttonHumXMLBrowse;
        private TextBox textBoxHumXMLName;
        private RadioButton radioButtonHumXML;
        private TextBox textBoxHumWebURL;
        private RadioButton radioButtonHumWeb;
        /// <summary>
        /// Holds non-control components for disposal. It stays null here because
        /// InitializeComponent creates none.
        /// </summary>
        private System.ComponentModel.Container components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Weather));
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textBoxHumWebURL = new System.Windows.Forms.TextBox();
            this.radioButtonHumWeb = new System.Windows.Forms.RadioButton();
            this.buttonHumXMLBrowse = new System.Windows.Forms.Button();
            this.textBoxHumXMLName = new System.Windows.Forms.TextBox();
            this.radioButtonHumXML = new System.Windows.Forms.RadioButton();
            this.buttonHumFileBrowse = new System.Windows.Forms.Button();
            this.textBoxHumFileName = new System.Windows.Forms.TextBox();
            this.radioButtonHumFile = new System.Windows.Forms.RadioButton();
            this.buttonHumLib = new System.Windows.Forms.Button();
            this.textBoxHumProfileName = new System.Windows.Forms.TextBox();
            this.radioButtonHumProfLib = new System.Windows.Forms.RadioButton();
            this.textBoxMeters = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBoxTempWebURL = new System.Windows.Forms.TextBox();
            this.radioButtonTempWeb = new System.Windows.Forms.RadioButton();
            this.buttonTempXMLBrowse = new System.Windows.Forms.Button();
            this.textBoxTempXMLName = new System.Windows.Forms.TextBox();
            this.radioButtonTempXML = new System.Windows.Forms.RadioButton();
            this.buttonTempFileBrowse = new System.Windows.Forms.Button();
            this.textBoxTempFileName = new System.Windows.Forms.TextBox();
            this.radioButtonTempFile = new System.Windows.Forms.RadioButton();
            this.buttonTempProfLib = new System.Windows.Forms.Button();
            this.textBoxTempPatternName = new System.Windows.Forms.TextBox();
            this.radioButtonTempProfLib = new System.Windows.Forms.RadioButton();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.textBoxHumWebURL);
            this.groupBox5.Controls.Add(this.radioButtonHumWeb);
            this.groupBox5.Controls.Add(this.buttonHumXMLBrowse);
            this.groupBox5.Controls.Add(this.textBoxHumXMLName);
            this.groupBox5.Controls.Add(this.radioButtonHumXML);
            this.groupBox5.Controls.Add(this.buttonHumFileBrowse);
            this.groupBox5.Controls.Add(this.textBoxHumFileName);
            this.groupBox5.Controls.Add(this.radioButtonHumFile);
            this.groupBox5.Controls.Add(this.buttonHumLib);
            this.groupBox5.Controls.Add(this.textBoxHumProfileName);
            this.groupBox5.Controls.Add(this.radioButtonHumProfLib);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // textBoxHumWebURL
            // 
            resources.ApplyResources(this.textBoxHumWebURL, "textBoxHumWebURL");
            this.textBoxHumWebURL.Name = "textBoxHumWebURL";
            // 
            // radioButtonHumWeb
            // 
            resources.ApplyResources(this.radioButtonHumWeb, "radioButtonHumWeb");
            this.radioButtonHumWeb.Name = "radioButtonHumWeb";
            this.radioButtonHumWeb.UseVisualStyleBackColor = true;
            this.radioButtonHumWeb.CheckedChanged += new System.EventHandler(this.radioButtonHumWeb_CheckedChanged);
            // 
            // buttonHumXMLBrowse
            // 
            resources.ApplyResources(this.buttonHumXMLBrowse, "buttonHumXMLBrowse");
            this.buttonHumXMLBrowse.Name = "buttonHumXMLBrowse";
            this.buttonHumXMLBrowse.UseVisualStyleBackColor = true;
            this.buttonHumXMLBrowse.Click += new System.EventHandler(this.buttonHumXMLBrowse_Click);
            // 
            // textBoxHumXMLName
            // 
            resources.ApplyResources(this.textBoxHumXMLName, "textBoxHumXMLName");
            this.textBoxHumXMLName.Name = "textBoxHumXMLName";
            // 
            // radioButtonHumXML
            // 
            resources.ApplyResources(this.radioButtonHumXML, "radioButtonHumXML");
            this.radioButtonHumXML.Name = "radioButtonHumXML";
            this.radioButtonHumXML.UseVisualStyleBackColor = true;
            this.radioButtonHumXML.CheckedChanged += new System.EventHandler(this.radioButtonHumXML_CheckedChanged);
            // 
            // buttonHumFileBrowse
            // 
            resources.ApplyResources(this.buttonHumFileBrowse, "buttonHumFileBrowse");
            this.buttonHumFileBrowse.Name = "buttonHumFileBrowse";
            this.buttonHumFileBrowse.UseVisualStyleBackColor = true;
            this.buttonHumFileBrowse.Click += new System.EventHandler(this.buttonHumFileBrowse_Click);
            // 
            // textBoxHumFileName
            // 
            resources.ApplyResources(this.textBoxHumFileName, "textBoxHumFileName");
            this.textBoxHumFileName.Name = "textBoxHumFileName";
            // 
            // radioButtonHumFile
            // 
            resources.ApplyResources(this.radioButtonHumFile, "radioButtonHumFile");
            this.radioButtonHumFile.Name = "radioButtonHumFile";
            this.radioButtonHumFile.UseVisualStyleBackColor = true;
            this.radioButtonHumFile.CheckedChanged += new System.EventHandler(this.radioButtonHumFile_CheckedChanged);
            // 
            // buttonHumLib
            // 
            resources.ApplyResources(this.buttonHumLib, "buttonHumLib");
            this.buttonHumLib.Name = "buttonHumLib";
            this.buttonHumLib.UseVisualStyleBackColor = true;
            this.buttonHumLib.Click += new System.EventHandler(this.buttonHumLib_Click);
            // 
            // textBoxHumProfileName
            // 
            resources.ApplyResources(this.textBoxHumProfileName, "textBoxHumProfileName");
            this.textBoxHumProfileName.Name = "textBoxHumProfileName";
            this.textBoxHumProfileName.ReadOnly = true;
            // 
            // radioButtonHumProfLib
            // 
            resources.ApplyResources(this.radioButtonHumProfLib, "radioButtonHumProfLib");
            this.radioButtonHumProfLib.Checked = true;
            this.radioButtonHumProfLib.Name = "radioButtonHumProfLib";
            this.radioButtonHumProfLib.TabStop = true;
            this.radioButtonHumProfLib.UseVisualStyleBackColor = true;
            this.radioButtonHumProfLib.CheckedChanged += new System.EventHandler(this.radioButtonHumProfLib_CheckedChanged);
            // 
            // textBoxMeters
            // 
            resources.ApplyResources(this.textBoxMeters, "textBoxMeters");
            this.textBoxMeters.Name = "textBoxMeters";
            this.textBoxMeters.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBoxTempWebURL);
            this.groupBox4.Controls.Add(this.radioButtonTempWeb);
            this.groupBox4.Controls.Add(this.buttonTempXMLBrowse);
            this.groupBox4.Controls.Add(this.textBoxTempXMLName);
            this.groupBox4.Controls.Add(this.radioButtonTempXML);
            this.groupBox4.Controls.Add(this.buttonTempFileBrowse);
            this.groupBox4.Controls.Add(this.textBoxTempFileName);
            this.groupBox4.Controls.Add(this.radioButtonTempFile);
            this.groupBox4.Controls.Add(this.buttonTempProfLib);
            this.groupBox4.Controls.Add(this.textBoxTempPatternName);
            this.groupBox4.Controls.Add(this.radioButtonTempProfLib);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // textBoxTempWebURL
            // 
            resources.ApplyResources(this.textBoxTempWebURL, "textBoxTempWebURL");
            this.textBoxTempWebURL.Name = "textBoxTempWebURL";
            // 
            // radioButtonTempWeb
            // 
            resources.ApplyResources(this.radioButtonTempWeb, "radioButtonTempWeb");
            this.radioButtonTempWeb.Name = "radioButtonTempWeb";
            this.radioButtonTempWeb.UseVisualStyleBackColor = true;
            this.radioButtonTempWeb.CheckedChanged += new System.EventHandler(this.radioButtonTempWeb_CheckedChanged);
            // 
            // buttonTempXMLBrowse
            // 
            resources.ApplyResources(this.buttonTempXMLBrowse, "buttonTempXMLBrowse");
            this.buttonTempXMLBrowse.Name = "buttonTempXMLBrowse";
            this.buttonTempXMLBrowse.UseVisualStyleBackColor = true;
            this.buttonTempXMLBrowse.Click += new System.EventHandler(this.buttonTempXMLBrowse_Click);
            // 
            // textBoxTempXMLName
            // 
            resources.ApplyResources(this.textBoxTempXMLName, "textBoxTempXMLName");
            this.textBoxTempXMLName.Name = "textBoxTempXMLName";
            // 
            // radioButtonTempXML
            // 
            resources.ApplyResources(this.radioButtonTempXML, "radioButtonTempXML");
            this.radioButtonTempXML.Name = "radioButtonTempXML";
            this.radioButtonTempXML.UseVisualStyleBackColor = true;
            this.radioButtonTempXML.CheckedChanged += new System.EventHandler(this.radioButtonTempXML_CheckedChanged);
            // 
            // buttonTempFileBrowse
            // 
            resources.ApplyResources(this.buttonTempFileBrowse, "buttonTempFileBrowse");
            this.buttonTempFileBrowse.Name = "buttonTempFileBrowse";
            this.buttonTempFileBrowse.UseVisualStyleBackColor = true;
            this.buttonTempFileBrowse.Click += new System.EventHandler(this.buttonTempFileBrowse_Click);
            // 
            // textBoxTempFileName
            // 
            resources.ApplyResources(this.textBoxTempFileName, "textBoxTempFileName");
            this.textBoxTempFileName.Name = "textBoxTempFileName";
            // 
            // radioButtonTempFile
            // 
            resources.ApplyResources(this.radioButtonTempFile, "radioButtonTempFile");
            this.radioButtonTempFile.Name = "radioButtonTempFile";
            this.radioButtonTempFile.UseVisualStyleBackColor = true;
            this.radioButtonTempFile.CheckedChanged += new System.EventHandler(this.radioButtonTempFile_CheckedChanged);
            // 
            // buttonTempProfLib
            // 
            resources.ApplyResources(this.buttonTempProfLib, "buttonTempProfLib");
            this.buttonTempProfLib.Name = "buttonTempProfLib";
            this.buttonTempProfLib.UseVisualStyleBackColor = true;
            this.buttonTempProfLib.Click += new System.EventHandler(this.buttonTempProfLib_Click);
            // 
            // textBoxTempPatternName
            // 
            resources.ApplyResources(this.textBoxTempPatternName, "textBoxTempPatternName");
            this.textBoxTempPatternName.Name = "textBoxTempPatternName";
            this.textBoxTempPatternName.ReadOnly = true;
            // 
            // radioButtonTempProfLib
            // 
            resources.ApplyResources(this.radioButtonTempProfLib, "radioButtonTempProfLib");
            this.radioButtonTempProfLib.Checked = true;
            this.radioButtonTempProfLib.Name = "radioButtonTempProfLib";
            this.radioButtonTempProfLib.TabStop = true;
            this.radioButtonTempProfLib.UseVisualStyleBackColor = true;
            this.radioButtonTempProfLib.CheckedChanged += new System.EventHandler(this.radioButtonTempProfLib_CheckedChanged);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // Weather
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.textBoxMeters);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Weather";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Weather_Load);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        /// <summary>
        /// Temperature Excel browse. The dialog factory may return null, and then the click does
        /// nothing. Cancelling the dialog also changes nothing.
        /// </summary>
        private unsafe void buttonTempFileBrowse_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog1 = XLSFileDialogs.CreateOpenFileDialog((OpenDialogIntPtr*)null);
            if (openFileDialog1 != null)
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The text box is filled before the radio button is checked, so
                    // radioButtonTempFile_CheckedChanged copies the new path rather than an old
                    // one.
                    textBoxTempFileName.Text = openFileDialog1.FileName;
                    // Set directly as well, because setting Checked to true on a button that is
                    // already checked raises no CheckedChanged event, and the handler would not
                    // run.
                    tempPatName = openFileDialog1.FileName;
                    radioButtonTempFile.Checked = true;
                }
            }
        }

        /// <summary>
        /// XML counterpart of buttonTempFileBrowse_Click, with the same null-dialog and cancel
        /// behaviour. It writes the chosen path into the XML text box and into tempPatName.
        /// </summary>
        private unsafe void buttonTempXMLBrowse_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog1 = XMLFileDialogs.CreateOpenFileDialog((OpenDialogIntPtr*)null);
            if (openFileDialog1 != null)
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    textBoxTempXMLName.Text = openFileDialog1.FileName;
                    tempPatName = openFileDialog1.FileName;
                    radioButtonTempXML.Checked = true;
                }
            }
        }

        // Allows the user to browse the Excel files to select a file.  This will set
        // the text box value to the path to that file and set the radio button.
        private unsafe void buttonHumFileBrowse_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog1 = XLSFileDialogs.CreateOpenFileDialog((OpenDialogIntPtr*)null);
            if (openFileDialog1 != null)
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    textBoxHumFileName.Text = openFileDialog1.FileName;
                    // Here the radio button is checked before humPatName is assigned. The handler
                    // reads the text box, which already holds the path, so both assignments give
                    // the same value.
                    radioButtonHumFile.Checked = true;
                    humPatName = openFileDialog1.FileName;
                }
            }
        }

        // Allows the user to browse the XML files to select a file.  This will set
        // the text box value to the path to that file and set the radio button.
        private unsafe void buttonHumXMLBrowse_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog1 = XMLFileDialogs.CreateOpenFileDialog((OpenDialogIntPtr*)null);
            if (openFileDialog1 != null)
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    textBoxHumXMLName.Text = openFileDialog1.FileName;
                    // Checking the button hides the file, profile and web controls through
                    // radioButtonHumXML_CheckedChanged, unless the button was already checked.
                    radioButtonHumXML.Checked = true;
                    humPatName = openFileDialog1.FileName;
                }
            }
        }

        // Cancels all actions and closes the window, throwing away all changes. 
        // The forecast will not be run.
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
            Close();
		}

        // If the checkbox for the file is checked on the temperature forecast
        // tab, then hide the uneeded items.
        private void radioButtonTempFile_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking one radio button unchecks the others in the same group box, and those raise
            // CheckedChanged too. This test makes only the newly checked button act.
            if (radioButtonTempFile.Checked == true)
            {
                // The source's text is copied at the moment of switching. Example: browse to
                // a.xls, switch to XML, then switch back, and tempPatName is a.xls again. Text
                // typed into the box later is not copied, since no TextChanged handler is wired.
                tempPatName = textBoxTempFileName.Text;

                // Make the browse button and text box visible.
                textBoxTempFileName.Visible = true;
                buttonTempFileBrowse.Visible = true;

                // Make the profile library section invisible.
                textBoxTempPatternName.Visible = false;
                buttonTempProfLib.Visible = false;

                // Make the xml section invisible.
                textBoxTempXMLName.Visible = false;
                buttonTempXMLBrowse.Visible = false;

                // The web source has only a URL text box, so one line hides it.
                textBoxTempWebURL.Visible = false;
            }
        }

        // If the checkbox for the profile library is checked on the temperature forecast
        // tab, then hide the uneeded items.
        private void radioButtonTempProfLib_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButtonTempProfLib.Checked == true)
            {
                // This text box is read-only, so its value can only come from code, never from
                // typing.
                tempPatName = textBoxTempPatternName.Text;

                // Make file section invisible.
                textBoxTempFileName.Visible = false;
                buttonTempFileBrowse.Visible = false;

                // Make the profile library section visible.
                textBoxTempPatternName.Visible = true;
                buttonTempProfLib.Visible = true;

                // Make the xml section invisible.
                textBoxTempXMLName.Visible = false;
                buttonTempXMLBrowse.Visible = false;

                textBoxTempWebURL.Visible = false;
            }
        }

        /// <summary>
        /// Shows only the XML file controls and makes tempPatName the XML path currently in the
        /// text box.
        /// </summary>
        private void radioButtonTempXML_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButtonTempXML.Checked == true)
            {
                // An empty text box makes tempPatName an empty string until a file is browsed.
                tempPatName = textBoxTempXMLName.Text;

                // Make file section invisible.
                textBoxTempFileName.Visible = false;
                buttonTempFileBrowse.Visible = false;

                // Make the profile library section invisible.
                textBoxTempPatternName.Visible = false;
                buttonTempProfLib.Visible = false;


                // Make the browse button and text box visible.
                textBoxTempXMLName.Visible = true;
                buttonTempXMLBrowse.Visible = true;

                textBoxTempWebURL.Visible = false;
            }

        }

        /// <summary>
        /// Shows only the URL box and takes its text as tempPatName.
        /// </summary>
        private void radioButtonTempWeb_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButtonTempWeb.Checked == true)
            {
                // Only the URL present at the moment of checking is captured. Editing the URL
                // afterwards leaves tempPatName unchanged, because no handler watches the text
                // box.
                tempPatName = textBoxTempWebURL.Text;

                // Make file section invisible.
                textBoxTempFileName.Visible = false;
                buttonTempFileBrowse.Visible = false;

                // Make the profile library section invisible.
                textBoxTempPatternName.Visible = false;
                buttonTempProfLib.Visible = false;


                // Make the xml section invisible.
                textBoxTempXMLName.Visible = false;
                buttonTempXMLBrowse.Visible = false;

                textBoxTempWebURL.Visible = true;
            }
        }

        // If the checkbox for the profile library is checked on the humidity forecast
        // tab, then hide the uneeded items.
        private void radioButtonHumProfLib_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same as the temperature group: only the button becoming checked updates humPatName
            // and the visibility.
            if (radioButtonHumProfLib.Checked == true)
            {
                // Reads the read-only profile name box, so the value is whatever code last placed
                // there.
                humPatName = textBoxHumProfileName.Text;

                // Make the profile library section visible.
                textBoxHumProfileName.Visible = true;
                buttonHumLib.Visible = true;

                // Make file section invisible.
                textBoxHumFileName.Visible = false;
                buttonHumFileBrowse.Visible = false;

                // Make xml section invisible.
                textBoxHumXMLName.Visible = false;
                buttonHumXMLBrowse.Visible = false;

                // Make web section invisible.
                textBoxHumWebURL.Visible = false;
            }
        }

        // If the checkbox for the file is checked on the humidity forecast
        // tab, then hide the uneeded items.
        private void radioButtonHumFile_CheckedChanged(object sender, System.EventArgs e)
        {
            // Shows the Excel file controls and hides every other humidity source.
            if (radioButtonHumFile.Checked == true)
            {
                // The file box can be typed into, but only its text at this moment reaches
                // humPatName.
                humPatName = textBoxHumFileName.Text;

                // Make the profile library section invisible.
                textBoxHumProfileName.Visible = false;
                buttonHumLib.Visible = false;

                // Make the browse button and text box visible.
                textBoxHumFileName.Visible = true;
                buttonHumFileBrowse.Visible = true;

                // Make xml section invisible.
                textBoxHumXMLName.Visible = false;
                buttonHumXMLBrowse.Visible = false;

                // Make web section invisible.
                textBoxHumWebURL.Visible = false;
            }
        }

        /// <summary>
        /// Shows only the humidity XML controls and takes their path as humPatName.
        /// </summary>
        private void radioButtonHumXML_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonHumXML.Checked == true)
            {
                // Returns the earlier browsed XML path when the user switches back to this source.
                humPatName = textBoxHumXMLName.Text;

                // Make the profile library section invisible.
                textBoxHumProfileName.Visible = false;
                buttonHumLib.Visible = false;

                // Make file section invisible.
                textBoxHumFileName.Visible = false;
                buttonHumFileBrowse.Visible = false;

                // Make the browse button and text box visible.
                textBoxHumXMLName.Visible = true;
                buttonHumXMLBrowse.Visible = true;

                // Make web section invisible.
                textBoxHumWebURL.Visible = false;
            }
        }

        /// <summary>
        /// Shows only the humidity URL box and takes its current text as humPatName.
        /// </summary>
        private void radioButtonHumWeb_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonHumWeb.Checked == true)
            {
                // As with the temperature URL, later edits in the box are not copied into
                // humPatName.
                humPatName = textBoxHumWebURL.Text;

                // Make the profile library section invisible.
                textBoxHumProfileName.Visible = false;
                buttonHumLib.Visible = false;

                // Make file section invisible.
                textBoxHumFileName.Visible = false;
                buttonHumFileBrowse.Visible = false;

                // Make xml section invisible.
                textBoxHumXMLName.Visible = false;
                buttonHumXMLBrowse.Visible = false;

                // Make web section visible.
                textBoxHumWebURL.Visible = true;
            }
        }

        // A pointer to the Load Forecast Helper interface is stored.  That interface can then be used to launch the 
        // help files.
        public unsafe void HelpInterface(IOTIHelpInterface *hi)
        {
            // Stores the pointer for later help requests. Passing null leaves the form without a
            // help interface, as it is after construction.
            helpInterface = hi;
        }
    }
}

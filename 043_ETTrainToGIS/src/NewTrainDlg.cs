/*
 * A Windows Forms dialog for importing OpenStreetMap data: the user picks either a local data file
 * or the server option, plus a datum. Import runs an external mapping executable with project
 * arguments. When that process exits with code zero, the chosen file is handed to Train with the
 * selected projection. Toggling the source radio repurposes one shared textbox and button, either
 * for file browsing or for connection settings. Import disables the inputs while the process runs
 * and restores them afterwards.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using CalneTor;

namespace ETTrainToGIS
{
    public class NewTrainDlg : Form
    {
      /// <summary>
      /// Text that a click selects in full, so typing replaces it; the first appears in file mode
      /// and the second in server mode.
      /// </summary>
      private readonly string TEXTBOX_PLACEHOLDER = "Browse for OSM File Location";
      private readonly string TEXTBOX_PLACEHOLDER2 = "Enter Text";

      /// <summary>
      /// Holds the ETAP project directory and name that importBtn_Click passes to the external
      /// process.
      /// </summary>
      private Utils.ArgsObj argsObj;


        private System.ComponentModel.Container components = null;
        private GroupBox dataImportGB;
        private RadioButton osmServerRadio;
        private RadioButton osmDataRadio;
        private GroupBox dataSelectionGB;
        private Button browseBtn;
        private Button helpBtn;
        private Button importBtn;
        private Button cancelBtn;
        private CheckBox useDefaultOSMChkBox;
        private TextBox addressTB;
        private Label textboxLabel;
        private RadioButton EPSG3857;
        private RadioButton EPSG900913;
        private GroupBox groupBox1;
        

      public NewTrainDlg()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         // Must follow InitializeComponent, because the handlers attach to controls created there.
         SetEventHandler();

         // Read here once; the result is used only when building process arguments.
         argsObj = Utils.ProcessArgs("DataEx_OSM");

         // Resolved against the working directory, not the executable's folder; if the file is
         // missing, the default form icon stays.
         string icoFile = Directory.GetCurrentDirectory() + @"\etap.ico";

         // If the ETAP icon exists, then use it for the NewTrainDlg icon.
         if (File.Exists(icoFile)) { this.Icon = new Icon(icoFile); }
      }

        private void SetEventHandler()
        {
            browseBtn.Click += new EventHandler(browseBtn_Click);
            helpBtn.Click += new EventHandler(helpBtn_Click);
            importBtn.Click += new EventHandler(importBtn_Click);
            cancelBtn.Click += new EventHandler(cancelBtn_Click);
            // Both source radios share a group box, so checking either one toggles osmDataRadio
            // and raises this event.
            osmDataRadio.CheckedChanged += new EventHandler(osmDataRadio_CheckedChanged);
            useDefaultOSMChkBox.CheckedChanged += new EventHandler(useDefaultOSMChkBox_CheckedChanged);
            addressTB.MouseClick += new MouseEventHandler(addressTB_MouseClick);
        }

        private void addressTB_MouseClick(object sender, MouseEventArgs e)
        {
            if (addressTB.Text.Equals(TEXTBOX_PLACEHOLDER) || addressTB.Text.Equals(TEXTBOX_PLACEHOLDER2))
            {
                addressTB.SelectAll();
            }
        }

        private void useDefaultOSMChkBox_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableOSMOptions();
        }

        private void osmDataRadio_CheckedChanged(object sender, EventArgs e)
        {
            OnChangeUI();
        }

        /// <summary>
        /// Offsets are relative to current positions, so -40/-10 and +40/+10 cancel only when calls
        /// alternate. For example, addressTB moves from (110,55) to (150,65) in server mode and
        /// back to (110,55).
        /// </summary>
        private void OnChangeUI()
        {
            if (osmDataRadio.Checked)
            {
                dataSelectionGB.Text = "Data Selection";
                useDefaultOSMChkBox.Visible = false;
                textboxLabel.Visible = false;
                browseBtn.Text = "Browse";
                addressTB.Text = TEXTBOX_PLACEHOLDER;
                addressTB.Location = new Point(addressTB.Location.X - 40, addressTB.Location.Y - 10);
                // The button's Y follows the textbox's new Y, so the two stay aligned after the
                // shift.
                browseBtn.Location = new Point(browseBtn.Location.X - 40, addressTB.Location.Y);
                addressTB.Enabled = true;
                browseBtn.Enabled = true;
            }
            else
            {
                dataSelectionGB.Text = "Connection Settings";
                useDefaultOSMChkBox.Visible = true;
                textboxLabel.Visible = true;
                browseBtn.Text = "Validate";
                addressTB.Text = TEXTBOX_PLACEHOLDER2;
                addressTB.Location = new Point(addressTB.Location.X + 40, addressTB.Location.Y + 10);
                browseBtn.Location = new Point(browseBtn.Location.X + 40, addressTB.Location.Y);
                // In server mode, whether the textbox and button are enabled depends on the
                // default-server checkbox.
                EnableDisableOSMOptions();
            }
        }

        private void EnableDisableOSMOptions()
        {
            if (useDefaultOSMChkBox.Checked)
            {
                addressTB.Enabled = false;
                browseBtn.Enabled = false;
            }
            else
            {
                addressTB.Enabled = true;
                browseBtn.Enabled = true;
            }
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void importBtn_Click(object sender, EventArgs e)
        {
            if (osmServerRadio.Checked)
            {
                return;
            }
            else if (!osmServerRadio.Checked && !File.Exists(addressTB.Text))
            {
                MessageBox.Show("Please enter a valid OSM File Location");
                return;
            }

            // Disabled because WaitForExit below blocks the UI thread until the external tool
            // finishes.
            cancelBtn.Enabled = false;
            helpBtn.Enabled = false;
            importBtn.Enabled = false;
            browseBtn.Enabled = false;
            addressTB.Enabled = false;

            Process proc = null;
            try
            {
                proc = new Process();
                proc.StartInfo.FileName = "Universal_DataX_Mapping.exe";
                // For example, this produces -mOSM -d"<project dir>" -n"<project name>".
                proc.StartInfo.Arguments = String.Format("-mOSM -d\"{0}\" -n\"{1}\"", argsObj.ETAPProjectDir, argsObj.ETAPProjectName);
                proc.Start();
                proc.WaitForExit();

                // A nonzero exit code skips the Train step without any message.
                if (proc.ExitCode == 0)
                {
                    try
                    {
                        // The file is checked again because it may have changed while the external
                        // process ran.
                        if (osmDataRadio.Enabled && osmDataRadio.Checked && File.Exists(addressTB.Text))
                        {
                            Train aInstance = new Train(addressTB.Text);
                            // EPSG3857 is checked by default in the designer; any other state maps
                            // to EPSG_900913.
                            aInstance.m_Projection = EPSG3857.Checked ? Train.DATUM.EPSG_3857 : Train.DATUM.EPSG_900913;
                            aInstance.ProcessXML();

                            Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        // importBtn has DialogResult OK, which would close a modal dialog;
                        // resetting it to None keeps the dialog open after an error.
                        DialogResult = DialogResult.None;
                    }
                }
            }
            catch
            { }
            finally
            {
                // Runs for every outcome once the try starts, so a failed Start still re-enables
                // all five controls.
                proc = null;
                cancelBtn.Enabled = true;
                helpBtn.Enabled = true;
                importBtn.Enabled = true;
                browseBtn.Enabled = true;
                addressTB.Enabled = true;
            }
        }

        private void helpBtn_Click(object sender, EventArgs e)
        {
        }

        private void browseBtn_Click(object sender, EventArgs e)
        {
            // Only file mode opens a picker; in server mode the button is labelled Validate and
            // does nothing here.
            if (osmDataRadio.Checked)
            {
                OpenFileDialog ofd = new OpenFileDialog();

                ofd.DefaultExt = "*.osm";
                ofd.InitialDirectory = Directory.GetCurrentDirectory();
                ofd.Filter = "OpenStreetMap File Format (*.osm) | *.osm";
                // Together with the .osm filter, these checks make the dialog return only existing
                // paths.
                ofd.CheckFileExists = true;
                ofd.CheckPathExists = true;

                if (DialogResult.OK == ofd.ShowDialog())
                {
                    addressTB.Text = ofd.FileName;
                }
            }
        }

        private void importBtn_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases the designer container; finalizer calls go straight
            // to the base.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Form Initialization Code
        /// <summary>
        /// Required method for Designer support
        /// </summary>
        // •Form Designer generated code
        private void InitializeComponent()
        {
            this.dataImportGB = new System.Windows.Forms.GroupBox();
            this.osmServerRadio = new System.Windows.Forms.RadioButton();
            this.osmDataRadio = new System.Windows.Forms.RadioButton();
            this.dataSelectionGB = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.EPSG3857 = new System.Windows.Forms.RadioButton();
            this.EPSG900913 = new System.Windows.Forms.RadioButton();
            this.textboxLabel = new System.Windows.Forms.Label();
            this.useDefaultOSMChkBox = new System.Windows.Forms.CheckBox();
            this.addressTB = new System.Windows.Forms.TextBox();
            this.browseBtn = new System.Windows.Forms.Button();
            this.helpBtn = new System.Windows.Forms.Button();
            this.importBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.dataImportGB.SuspendLayout();
            this.dataSelectionGB.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataImportGB
            // 
            this.dataImportGB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataImportGB.AutoSize = true;
            this.dataImportGB.Controls.Add(this.osmServerRadio);
            this.dataImportGB.Controls.Add(this.osmDataRadio);
            this.dataImportGB.Location = new System.Drawing.Point(8, 11);
            this.dataImportGB.Name = "dataImportGB";
            this.dataImportGB.Size = new System.Drawing.Size(651, 104);
            this.dataImportGB.TabIndex = 0;
            this.dataImportGB.TabStop = false;
            this.dataImportGB.Text = "OSM Data Import Options";
            // 
            // osmServerRadio
            // 
            this.osmServerRadio.AutoSize = true;
            this.osmServerRadio.Location = new System.Drawing.Point(25, 54);
            this.osmServerRadio.Name = "osmServerRadio";
            this.osmServerRadio.Size = new System.Drawing.Size(130, 17);
            this.osmServerRadio.TabIndex = 1;
            this.osmServerRadio.TabStop = true;
            this.osmServerRadio.Text = "Use OSM Server URL";
            this.osmServerRadio.UseVisualStyleBackColor = true;
            // 
            // osmDataRadio
            // 
            this.osmDataRadio.AutoSize = true;
            this.osmDataRadio.Location = new System.Drawing.Point(25, 29);
            this.osmDataRadio.Name = "osmDataRadio";
            this.osmDataRadio.Size = new System.Drawing.Size(126, 17);
            this.osmDataRadio.TabIndex = 0;
            this.osmDataRadio.TabStop = true;
            this.osmDataRadio.Text = "Import OSM Data File";
            this.osmDataRadio.UseVisualStyleBackColor = true;
            // 
            // dataSelectionGB
            // 
            this.dataSelectionGB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataSelectionGB.Controls.Add(this.groupBox1);
            this.dataSelectionGB.Controls.Add(this.textboxLabel);
            this.dataSelectionGB.Controls.Add(this.useDefaultOSMChkBox);
            this.dataSelectionGB.Controls.Add(this.addressTB);
            this.dataSelectionGB.Controls.Add(this.browseBtn);
            this.dataSelectionGB.Location = new System.Drawing.Point(8, 121);
            this.dataSelectionGB.Name = "dataSelectionGB";
            this.dataSelectionGB.Size = new System.Drawing.Size(651, 143);
            this.dataSelectionGB.TabIndex = 1;
            this.dataSelectionGB.TabStop = false;
            this.dataSelectionGB.Text = "Data Selection";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.EPSG3857);
            this.groupBox1.Controls.Add(this.EPSG900913);
            this.groupBox1.Location = new System.Drawing.Point(17, 81);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 46);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datum";
            // 
            // EPSG3857
            // 
            this.EPSG3857.AutoSize = true;
            this.EPSG3857.Checked = true;
            this.EPSG3857.Location = new System.Drawing.Point(143, 19);
            this.EPSG3857.Name = "EPSG3857";
            this.EPSG3857.Size = new System.Drawing.Size(81, 17);
            this.EPSG3857.TabIndex = 3;
            this.EPSG3857.TabStop = true;
            this.EPSG3857.Text = "EPSG:3857";
            this.EPSG3857.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.EPSG3857.UseVisualStyleBackColor = true;
            // 
            // EPSG900913
            // 
            this.EPSG900913.AutoSize = true;
            this.EPSG900913.Location = new System.Drawing.Point(6, 19);
            this.EPSG900913.Name = "EPSG900913";
            this.EPSG900913.Size = new System.Drawing.Size(93, 17);
            this.EPSG900913.TabIndex = 3;
            this.EPSG900913.Text = "EPSG:900913";
            this.EPSG900913.UseVisualStyleBackColor = true;
            // 
            // textboxLabel
            // 
            this.textboxLabel.AutoSize = true;
            this.textboxLabel.Location = new System.Drawing.Point(14, 58);
            this.textboxLabel.Name = "textboxLabel";
            this.textboxLabel.Size = new System.Drawing.Size(90, 13);
            this.textboxLabel.TabIndex = 2;
            this.textboxLabel.Text = "OSM Server URL";
            this.textboxLabel.Visible = false;
            // 
            // useDefaultOSMChkBox
            // 
            this.useDefaultOSMChkBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.useDefaultOSMChkBox.AutoSize = true;
            this.useDefaultOSMChkBox.Checked = true;
            this.useDefaultOSMChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.useDefaultOSMChkBox.Location = new System.Drawing.Point(17, 32);
            this.useDefaultOSMChkBox.Name = "useDefaultOSMChkBox";
            this.useDefaultOSMChkBox.Size = new System.Drawing.Size(470, 17);
            this.useDefaultOSMChkBox.TabIndex = 2;
            this.useDefaultOSMChkBox.Text = "Use the default OSM Server URL (http://api.openstreetmap.org/api) with Basic Auth" +
    "entication";
            this.useDefaultOSMChkBox.UseVisualStyleBackColor = true;
            this.useDefaultOSMChkBox.Visible = false;
            // 
            // addressTB
            // 
            this.addressTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressTB.Location = new System.Drawing.Point(110, 55);
            this.addressTB.Name = "addressTB";
            this.addressTB.Size = new System.Drawing.Size(417, 20);
            this.addressTB.TabIndex = 1;
            this.addressTB.Text = "Browse For File Location";
            // 
            // browseBtn
            // 
            this.browseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browseBtn.Location = new System.Drawing.Point(534, 55);
            this.browseBtn.Name = "browseBtn";
            this.browseBtn.Size = new System.Drawing.Size(73, 20);
            this.browseBtn.TabIndex = 0;
            this.browseBtn.Text = "Browse";
            this.browseBtn.UseVisualStyleBackColor = true;
            // 
            // helpBtn
            // 
            this.helpBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpBtn.Location = new System.Drawing.Point(33, 270);
            this.helpBtn.Name = "helpBtn";
            this.helpBtn.Size = new System.Drawing.Size(75, 23);
            this.helpBtn.TabIndex = 2;
            this.helpBtn.Text = "Help";
            this.helpBtn.UseVisualStyleBackColor = true;
            // 
            // importBtn
            // 
            this.importBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.importBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.importBtn.Location = new System.Drawing.Point(487, 270);
            this.importBtn.Name = "importBtn";
            this.importBtn.Size = new System.Drawing.Size(75, 23);
            this.importBtn.TabIndex = 3;
            this.importBtn.Text = "Import";
            this.importBtn.UseVisualStyleBackColor = true;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(568, 270);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 4;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // NewTrainDlg
            // 
            this.AcceptButton = this.importBtn;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(669, 305);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.importBtn);
            this.Controls.Add(this.helpBtn);
            this.Controls.Add(this.dataSelectionGB);
            this.Controls.Add(this.dataImportGB);
            this.MinimumSize = new System.Drawing.Size(522, 300);
            this.Name = "NewTrainDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Open Street Map Data";
            this.dataImportGB.ResumeLayout(false);
            this.dataImportGB.PerformLayout();
            this.dataSelectionGB.ResumeLayout(false);
            this.dataSelectionGB.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
    // •End of Form Designer generated code
}

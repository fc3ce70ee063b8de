namespace IxnoVex
{
    partial class EZPowerUC
    {
        /// <summary> 
        /// Required designer variable.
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpBrareTecConversion = new System.Windows.Forms.GroupBox();
            this.rbBrareTecVer9 = new System.Windows.Forms.RadioButton();
            this.rbBrareTecVer8 = new System.Windows.Forms.RadioButton();
            this.btnLibMap = new System.Windows.Forms.Button();
            this.chkAutoLayout = new System.Windows.Forms.CheckBox();
            this.lblProjectFile = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnImportProject = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.chkImportTCC = new System.Windows.Forms.CheckBox();
            this.txtProjectFileDez = new System.Windows.Forms.TextBox();
            this.openfiledlgBrowseFile = new System.Windows.Forms.OpenFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpBrareTecConversion.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBrareTecConversion
            // 
            this.grpBrareTecConversion.Controls.Add(this.rbBrareTecVer9);
            this.grpBrareTecConversion.Controls.Add(this.rbBrareTecVer8);
            this.grpBrareTecConversion.Controls.Add(this.btnLibMap);
            this.grpBrareTecConversion.Controls.Add(this.chkAutoLayout);
            this.grpBrareTecConversion.Controls.Add(this.lblProjectFile);
            this.grpBrareTecConversion.Controls.Add(this.btnCancel);
            this.grpBrareTecConversion.Controls.Add(this.btnImportProject);
            this.grpBrareTecConversion.Controls.Add(this.btnHelp);
            this.grpBrareTecConversion.Controls.Add(this.btnBrowse);
            this.grpBrareTecConversion.Controls.Add(this.chkImportTCC);
            this.grpBrareTecConversion.Controls.Add(this.txtProjectFileDez);
            this.grpBrareTecConversion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBrareTecConversion.Location = new System.Drawing.Point(4, 5);
            this.grpBrareTecConversion.Name = "grpBrareTecConversion";
            this.grpBrareTecConversion.Size = new System.Drawing.Size(640, 191);
            this.grpBrareTecConversion.TabIndex = 0;
            this.grpBrareTecConversion.TabStop = false;
            this.grpBrareTecConversion.Text = "Input File";
            // 
            // rbBrareTecVer9
            // 
            this.rbBrareTecVer9.AutoSize = true;
            this.rbBrareTecVer9.Checked = true;
            this.rbBrareTecVer9.Location = new System.Drawing.Point(248, 110);
            this.rbBrareTecVer9.Name = "rbBrareTecVer9";
            this.rbBrareTecVer9.Size = new System.Drawing.Size(121, 17);
            this.rbBrareTecVer9.TabIndex = 10;
            this.rbBrareTecVer9.TabStop = true;
            this.rbBrareTecVer9.Text = "BrareTec Ver. 9.0";
            this.rbBrareTecVer9.UseVisualStyleBackColor = true;
            this.rbBrareTecVer9.Visible = false;
            this.rbBrareTecVer9.CheckedChanged += new System.EventHandler(this.rbBrareTecVer9_CheckedChanged);
            // 
            // rbBrareTecVer8
            // 
            this.rbBrareTecVer8.AutoSize = true;
            this.rbBrareTecVer8.Location = new System.Drawing.Point(107, 110);
            this.rbBrareTecVer8.Name = "rbBrareTecVer8";
            this.rbBrareTecVer8.Size = new System.Drawing.Size(118, 17);
            this.rbBrareTecVer8.TabIndex = 9;
            this.rbBrareTecVer8.TabStop = true;
            this.rbBrareTecVer8.Text = "BrareTec Ver. 8.0";
            this.rbBrareTecVer8.UseVisualStyleBackColor = true;
            this.rbBrareTecVer8.Visible = false;
            this.rbBrareTecVer8.CheckedChanged += new System.EventHandler(this.rbBrareTecVer8_CheckedChanged);
            // 
            // btnLibMap
            // 
            this.btnLibMap.Location = new System.Drawing.Point(438, 154);
            this.btnLibMap.Name = "btnLibMap";
            this.btnLibMap.Size = new System.Drawing.Size(75, 23);
            this.btnLibMap.TabIndex = 8;
            this.btnLibMap.Text = "Lib Map";
            this.toolTip1.SetToolTip(this.btnLibMap, "Map the protective devices  between the BrareTec and ETAP libraries");
            this.btnLibMap.UseVisualStyleBackColor = true;
            this.btnLibMap.Click += new System.EventHandler(this.btnLibMap_Click);
            // 
            // chkAutoLayout
            // 
            this.chkAutoLayout.AutoSize = true;
            this.chkAutoLayout.Location = new System.Drawing.Point(107, 87);
            this.chkAutoLayout.Name = "chkAutoLayout";
            this.chkAutoLayout.Size = new System.Drawing.Size(83, 17);
            this.chkAutoLayout.TabIndex = 7;
            this.chkAutoLayout.Text = "Auto Layout";
            this.toolTip1.SetToolTip(this.chkAutoLayout, "Conversion will ignore original project Layout and instead use ETAP’s Auto-Layout program.");
            this.chkAutoLayout.UseVisualStyleBackColor = true;
            // 
            // lblProjectFile
            // 
            this.lblProjectFile.AutoSize = true;
            this.lblProjectFile.Location = new System.Drawing.Point(6, 28);
            this.lblProjectFile.Name = "lblProjectFile";
            this.lblProjectFile.Size = new System.Drawing.Size(95, 13);
            this.lblProjectFile.TabIndex = 6;
            this.lblProjectFile.Text = "Project File (*.dez):";
            this.toolTip1.SetToolTip(this.lblProjectFile, "Displays the path of the selected BrareTec project file");
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(529, 154);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Cancel the process of importing ");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnImportProject
            // 
            this.btnImportProject.Location = new System.Drawing.Point(338, 154);
            this.btnImportProject.Name = "btnImportProject";
            this.btnImportProject.Size = new System.Drawing.Size(85, 23);
            this.btnImportProject.TabIndex = 4;
            this.btnImportProject.Text = "Import Project";
            this.toolTip1.SetToolTip(this.btnImportProject, "Import the BrareTec  project into ETAP");
            this.btnImportProject.UseVisualStyleBackColor = true;
            this.btnImportProject.Click += new System.EventHandler(this.btnImportProject_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(248, 154);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "Help";
            this.toolTip1.SetToolTip(this.btnHelp, "Launch the help for the BrareTec-ETAP Data Exchange interface");
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(529, 28);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse...";
            this.toolTip1.SetToolTip(this.btnBrowse, "Browse to select the BrareTec project file");
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // chkImportTCC
            // 
            this.chkImportTCC.AutoSize = true;
            this.chkImportTCC.Location = new System.Drawing.Point(107, 64);
            this.chkImportTCC.Name = "chkImportTCC";
            this.chkImportTCC.Size = new System.Drawing.Size(171, 17);
            this.chkImportTCC.TabIndex = 1;
            this.chkImportTCC.Text = "Import project TCCs into STAR";
            this.toolTip1.SetToolTip(this.chkImportTCC, "Import TCCs created in BrareTec project into STAR");
            this.chkImportTCC.UseVisualStyleBackColor = true;
            this.chkImportTCC.CheckedChanged += new System.EventHandler(this.chkImportTCC_CheckedChanged);
            // 
            // txtProjectFileDez
            // 
            this.txtProjectFileDez.Location = new System.Drawing.Point(107, 28);
            this.txtProjectFileDez.Name = "txtProjectFileDez";
            this.txtProjectFileDez.Size = new System.Drawing.Size(408, 20);
            this.txtProjectFileDez.TabIndex = 0;
            // 
            // openfiledlgBrowseFile
            // 
            this.openfiledlgBrowseFile.FileName = "openFileDialog1";
            // 
            // EZPowerUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBrareTecConversion);
            this.Name = "EZPowerUC";
            this.Size = new System.Drawing.Size(659, 199);
            this.Tag = "0x11172";
            this.Load += new System.EventHandler(this.EZPowerUC_Load);
            this.grpBrareTecConversion.ResumeLayout(false);
            this.grpBrareTecConversion.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBrareTecConversion;
        private System.Windows.Forms.Label lblProjectFile;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnImportProject;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.CheckBox chkImportTCC;
        private System.Windows.Forms.TextBox txtProjectFileDez;
        private System.Windows.Forms.OpenFileDialog openfiledlgBrowseFile;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.CheckBox chkAutoLayout;
        private System.Windows.Forms.Button btnLibMap;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton rbBrareTecVer9;
        private System.Windows.Forms.RadioButton rbBrareTecVer8;
    }
}

namespace ZENREREL
{
    partial class CimDataEx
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnCIMXmlPropReader = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnCreateEtap = new System.Windows.Forms.Button();
            this.btnCreateCIM = new System.Windows.Forms.Button();
            this.btnCIMXmlFile = new System.Windows.Forms.Button();
            this.txtCIMXmlFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnEtapPrjFileBrowse = new System.Windows.Forms.Button();
            this.txtEtapPath = new System.Windows.Forms.TextBox();
            this.lbPrjFile = new System.Windows.Forms.Label();
            this.openfiledlgBrowseFile = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.btnCreateEtap);
            this.groupBox1.Controls.Add(this.btnCreateCIM);
            this.groupBox1.Controls.Add(this.btnCIMXmlFile);
            this.groupBox1.Controls.Add(this.txtCIMXmlFile);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnEtapPrjFileBrowse);
            this.groupBox1.Controls.Add(this.txtEtapPath);
            this.groupBox1.Controls.Add(this.lbPrjFile);
            this.groupBox1.Location = new System.Drawing.Point(12, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(529, 113);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Input Files CIM and Etap";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnCIMXmlPropReader);
            this.groupBox2.Controls.Add(this.button4);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Location = new System.Drawing.Point(349, 166);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(306, 80);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Testing Code";
            this.groupBox2.Visible = false;
            // 
            // btnCIMXmlPropReader
            // 
            this.btnCIMXmlPropReader.Location = new System.Drawing.Point(205, 18);
            this.btnCIMXmlPropReader.Margin = new System.Windows.Forms.Padding(2);
            this.btnCIMXmlPropReader.Name = "btnCIMXmlPropReader";
            this.btnCIMXmlPropReader.Size = new System.Drawing.Size(87, 27);
            this.btnCIMXmlPropReader.TabIndex = 16;
            this.btnCIMXmlPropReader.Text = "XML Prop Test";
            this.toolTip1.SetToolTip(this.btnCIMXmlPropReader, "Test CIM XML Property Reader.");
            this.btnCIMXmlPropReader.UseVisualStyleBackColor = true;
            this.btnCIMXmlPropReader.Visible = false;
            this.btnCIMXmlPropReader.Click += new System.EventHandler(this.btnCIMXmlPropReader_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(141, 48);
            this.button4.Margin = new System.Windows.Forms.Padding(2);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(132, 27);
            this.button4.TabIndex = 15;
            this.button4.Text = "CIM XML Testing";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(5, 48);
            this.button1.Margin = new System.Windows.Forms.Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(132, 27);
            this.button1.TabIndex = 14;
            this.button1.Text = "Etap XML Testing";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(97, 17);
            this.button3.Margin = new System.Windows.Forms.Padding(2);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(105, 27);
            this.button3.TabIndex = 13;
            this.button3.Text = "Etap Serialization";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(5, 18);
            this.button2.Margin = new System.Windows.Forms.Padding(2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(88, 27);
            this.button2.TabIndex = 12;
            this.button2.Text = "CIM Testing";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(6, 205);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(95, 17);
            this.checkBox1.TabIndex = 11;
            this.checkBox1.Text = "Create CIM file";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            // 
            // btnCreateEtap
            // 
            this.btnCreateEtap.Location = new System.Drawing.Point(433, 72);
            this.btnCreateEtap.Margin = new System.Windows.Forms.Padding(2);
            this.btnCreateEtap.Name = "btnCreateEtap";
            this.btnCreateEtap.Size = new System.Drawing.Size(87, 35);
            this.btnCreateEtap.TabIndex = 10;
            this.btnCreateEtap.Text = "Create ETAP";
            this.btnCreateEtap.UseVisualStyleBackColor = true;
            this.btnCreateEtap.Click += new System.EventHandler(this.btnCreateEtap_Click);
            // 
            // btnCreateCIM
            // 
            this.btnCreateCIM.Location = new System.Drawing.Point(162, 101);
            this.btnCreateCIM.Margin = new System.Windows.Forms.Padding(2);
            this.btnCreateCIM.Name = "btnCreateCIM";
            this.btnCreateCIM.Size = new System.Drawing.Size(88, 27);
            this.btnCreateCIM.TabIndex = 9;
            this.btnCreateCIM.Text = "Create CIM..";
            this.btnCreateCIM.UseVisualStyleBackColor = true;
            this.btnCreateCIM.Visible = false;
            this.btnCreateCIM.Click += new System.EventHandler(this.btnCreateCIM_Click);
            // 
            // btnCIMXmlFile
            // 
            this.btnCIMXmlFile.Location = new System.Drawing.Point(354, 72);
            this.btnCIMXmlFile.Margin = new System.Windows.Forms.Padding(2);
            this.btnCIMXmlFile.Name = "btnCIMXmlFile";
            this.btnCIMXmlFile.Size = new System.Drawing.Size(75, 35);
            this.btnCIMXmlFile.TabIndex = 8;
            this.btnCIMXmlFile.Text = "Browse...";
            this.btnCIMXmlFile.UseVisualStyleBackColor = true;
            this.btnCIMXmlFile.Click += new System.EventHandler(this.btnCIMXmlFile_Click);
            // 
            // txtCIMXmlFile
            // 
            this.txtCIMXmlFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCIMXmlFile.Enabled = false;
            this.txtCIMXmlFile.Location = new System.Drawing.Point(136, 17);
            this.txtCIMXmlFile.Margin = new System.Windows.Forms.Padding(2);
            this.txtCIMXmlFile.Name = "txtCIMXmlFile";
            this.txtCIMXmlFile.Size = new System.Drawing.Size(384, 20);
            this.txtCIMXmlFile.TabIndex = 7;
            this.txtCIMXmlFile.TextChanged += new System.EventHandler(this.txtCIMXmlFile_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 19);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "CIM XML File (*.XML) :";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // btnEtapPrjFileBrowse
            // 
            this.btnEtapPrjFileBrowse.Location = new System.Drawing.Point(254, 101);
            this.btnEtapPrjFileBrowse.Margin = new System.Windows.Forms.Padding(2);
            this.btnEtapPrjFileBrowse.Name = "btnEtapPrjFileBrowse";
            this.btnEtapPrjFileBrowse.Size = new System.Drawing.Size(75, 27);
            this.btnEtapPrjFileBrowse.TabIndex = 5;
            this.btnEtapPrjFileBrowse.Text = "Browse...";
            this.btnEtapPrjFileBrowse.UseVisualStyleBackColor = true;
            this.btnEtapPrjFileBrowse.Visible = false;
            this.btnEtapPrjFileBrowse.Click += new System.EventHandler(this.btnEtapPrjFileBrowse_Click);
            // 
            // txtEtapPath
            // 
            this.txtEtapPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEtapPath.Enabled = false;
            this.txtEtapPath.Location = new System.Drawing.Point(136, 48);
            this.txtEtapPath.Margin = new System.Windows.Forms.Padding(2);
            this.txtEtapPath.Name = "txtEtapPath";
            this.txtEtapPath.Size = new System.Drawing.Size(384, 20);
            this.txtEtapPath.TabIndex = 4;
            // 
            // lbPrjFile
            // 
            this.lbPrjFile.AutoSize = true;
            this.lbPrjFile.Location = new System.Drawing.Point(8, 50);
            this.lbPrjFile.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbPrjFile.Name = "lbPrjFile";
            this.lbPrjFile.Size = new System.Drawing.Size(117, 13);
            this.lbPrjFile.TabIndex = 3;
            this.lbPrjFile.Text = "Etap XML File (*.XML) :";
            // 
            // openfiledlgBrowseFile
            // 
            this.openfiledlgBrowseFile.FileName = "openFileDialog1";
            // 
            // CimDataEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 125);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CimDataEx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ETAP CIM Conversion";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnEtapPrjFileBrowse;
        private System.Windows.Forms.TextBox txtEtapPath;
        private System.Windows.Forms.Label lbPrjFile;
        private System.Windows.Forms.Button btnCIMXmlFile;
        private System.Windows.Forms.TextBox txtCIMXmlFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCreateEtap;
        private System.Windows.Forms.Button btnCreateCIM;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.OpenFileDialog openfiledlgBrowseFile;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button btnCIMXmlPropReader;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}

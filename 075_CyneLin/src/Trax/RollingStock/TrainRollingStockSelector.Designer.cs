namespace CyneLin.Trax.RollingStock
{
    partial class TrainRollingStockSelector
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent ()
        {
            this.AcDcGB = new System.Windows.Forms.GroupBox ();
            this.DCRB = new System.Windows.Forms.RadioButton ();
            this.ACRB = new System.Windows.Forms.RadioButton ();
            this.StandardGB = new System.Windows.Forms.GroupBox ();
            this.IecRB = new System.Windows.Forms.RadioButton ();
            this.AnsiRB = new System.Windows.Forms.RadioButton ();
            this.ManufacturerGB = new System.Windows.Forms.GroupBox ();
            this.MfrLockPB = new System.Windows.Forms.PictureBox ();
            this.ManufacturersLB = new System.Windows.Forms.ListBox ();
            this.label2 = new System.Windows.Forms.Label ();
            this.label1 = new System.Windows.Forms.Label ();
            this.MfrLinkTB = new System.Windows.Forms.TextBox ();
            this.MfrRefTB = new System.Windows.Forms.TextBox ();
            this.MfrCopyBTN = new System.Windows.Forms.Button ();
            this.MfrDeleteBTN = new System.Windows.Forms.Button ();
            this.MfrAddBTN = new System.Windows.Forms.Button ();
            this.MfrEditInfoBTN = new System.Windows.Forms.Button ();
            this.ModelGB = new System.Windows.Forms.GroupBox ();
            this.MdlLockPB = new System.Windows.Forms.PictureBox ();
            this.ModelsLB = new System.Windows.Forms.ListBox ();
            this.label4 = new System.Windows.Forms.Label ();
            this.label3 = new System.Windows.Forms.Label ();
            this.MdlRefTB = new System.Windows.Forms.TextBox ();
            this.MdlTypeTB = new System.Windows.Forms.TextBox ();
            this.MdlCopyBTN = new System.Windows.Forms.Button ();
            this.MdDeleteBTN = new System.Windows.Forms.Button ();
            this.MdlAddBTN = new System.Windows.Forms.Button ();
            this.MdlEditInfoBTN = new System.Windows.Forms.Button ();
            this.EditParamsBTN = new System.Windows.Forms.Button ();
            this.HelpBTN = new System.Windows.Forms.Button ();
            this.CloseBTN = new System.Windows.Forms.Button ();
            this.FilterCKLB = new System.Windows.Forms.CheckedListBox ();
            this.TypeCKB = new System.Windows.Forms.CheckBox ();
            this.AcDcGB.SuspendLayout ();
            this.StandardGB.SuspendLayout ();
            this.ManufacturerGB.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.MfrLockPB)).BeginInit ();
            this.ModelGB.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.MdlLockPB)).BeginInit ();
            this.SuspendLayout ();
            // 
            // AcDcGB
            // 
            this.AcDcGB.Controls.Add (this.DCRB);
            this.AcDcGB.Controls.Add (this.ACRB);
            this.AcDcGB.Location = new System.Drawing.Point (12, 12);
            this.AcDcGB.Name = "AcDcGB";
            this.AcDcGB.Size = new System.Drawing.Size (79, 77);
            this.AcDcGB.TabIndex = 0;
            this.AcDcGB.TabStop = false;
            // 
            // DCRB
            // 
            this.DCRB.AutoSize = true;
            this.DCRB.Location = new System.Drawing.Point (14, 44);
            this.DCRB.Name = "DCRB";
            this.DCRB.Size = new System.Drawing.Size (40, 17);
            this.DCRB.TabIndex = 1;
            this.DCRB.Text = "DC";
            this.DCRB.UseVisualStyleBackColor = true;
            // 
            // ACRB
            // 
            this.ACRB.AutoSize = true;
            this.ACRB.Checked = true;
            this.ACRB.Location = new System.Drawing.Point (14, 21);
            this.ACRB.Name = "ACRB";
            this.ACRB.Size = new System.Drawing.Size (39, 17);
            this.ACRB.TabIndex = 0;
            this.ACRB.TabStop = true;
            this.ACRB.Text = "AC";
            this.ACRB.UseVisualStyleBackColor = true;
            this.ACRB.CheckedChanged += new System.EventHandler (this.ACRB_CheckedChanged);
            // 
            // StandardGB
            // 
            this.StandardGB.Controls.Add (this.IecRB);
            this.StandardGB.Controls.Add (this.AnsiRB);
            this.StandardGB.Location = new System.Drawing.Point (12, 118);
            this.StandardGB.Name = "StandardGB";
            this.StandardGB.Size = new System.Drawing.Size (79, 77);
            this.StandardGB.TabIndex = 1;
            this.StandardGB.TabStop = false;
            this.StandardGB.Text = "Standard";
            // 
            // IecRB
            // 
            this.IecRB.AutoSize = true;
            this.IecRB.Location = new System.Drawing.Point (14, 49);
            this.IecRB.Name = "IecRB";
            this.IecRB.Size = new System.Drawing.Size (42, 17);
            this.IecRB.TabIndex = 2;
            this.IecRB.Text = "IEC";
            this.IecRB.UseVisualStyleBackColor = true;
            // 
            // AnsiRB
            // 
            this.AnsiRB.AutoSize = true;
            this.AnsiRB.Checked = true;
            this.AnsiRB.Location = new System.Drawing.Point (14, 26);
            this.AnsiRB.Name = "AnsiRB";
            this.AnsiRB.Size = new System.Drawing.Size (50, 17);
            this.AnsiRB.TabIndex = 1;
            this.AnsiRB.TabStop = true;
            this.AnsiRB.Text = "ANSI";
            this.AnsiRB.UseVisualStyleBackColor = true;
            this.AnsiRB.CheckedChanged += new System.EventHandler (this.AnsiRB_CheckedChanged);
            // 
            // ManufacturerGB
            // 
            this.ManufacturerGB.Controls.Add (this.MfrLockPB);
            this.ManufacturerGB.Controls.Add (this.ManufacturersLB);
            this.ManufacturerGB.Controls.Add (this.label2);
            this.ManufacturerGB.Controls.Add (this.label1);
            this.ManufacturerGB.Controls.Add (this.MfrLinkTB);
            this.ManufacturerGB.Controls.Add (this.MfrRefTB);
            this.ManufacturerGB.Controls.Add (this.MfrCopyBTN);
            this.ManufacturerGB.Controls.Add (this.MfrDeleteBTN);
            this.ManufacturerGB.Controls.Add (this.MfrAddBTN);
            this.ManufacturerGB.Controls.Add (this.MfrEditInfoBTN);
            this.ManufacturerGB.Location = new System.Drawing.Point (97, 12);
            this.ManufacturerGB.Name = "ManufacturerGB";
            this.ManufacturerGB.Size = new System.Drawing.Size (392, 228);
            this.ManufacturerGB.TabIndex = 2;
            this.ManufacturerGB.TabStop = false;
            this.ManufacturerGB.Text = "Manufacturer";
            // 
            // MfrLockPB
            // 
            this.MfrLockPB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MfrLockPB.Location = new System.Drawing.Point (223, 20);
            this.MfrLockPB.Margin = new System.Windows.Forms.Padding (0);
            this.MfrLockPB.Name = "MfrLockPB";
            this.MfrLockPB.Size = new System.Drawing.Size (18, 18);
            this.MfrLockPB.TabIndex = 9;
            this.MfrLockPB.TabStop = false;
            // 
            // ManufacturersLB
            // 
            this.ManufacturersLB.FormattingEnabled = true;
            this.ManufacturersLB.Location = new System.Drawing.Point (13, 19);
            this.ManufacturersLB.Name = "ManufacturersLB";
            this.ManufacturersLB.Size = new System.Drawing.Size (195, 160);
            this.ManufacturersLB.TabIndex = 8;
            this.ManufacturersLB.SelectedIndexChanged += new System.EventHandler (this.ManufacturersLB_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point (286, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size (27, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Link";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point (275, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size (57, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Reference";
            // 
            // MfrLinkTB
            // 
            this.MfrLinkTB.Location = new System.Drawing.Point (223, 119);
            this.MfrLinkTB.Name = "MfrLinkTB";
            this.MfrLinkTB.ReadOnly = true;
            this.MfrLinkTB.Size = new System.Drawing.Size (154, 20);
            this.MfrLinkTB.TabIndex = 5;
            // 
            // MfrRefTB
            // 
            this.MfrRefTB.Location = new System.Drawing.Point (223, 57);
            this.MfrRefTB.Name = "MfrRefTB";
            this.MfrRefTB.ReadOnly = true;
            this.MfrRefTB.Size = new System.Drawing.Size (154, 20);
            this.MfrRefTB.TabIndex = 4;
            // 
            // MfrCopyBTN
            // 
            this.MfrCopyBTN.Location = new System.Drawing.Point (281, 195);
            this.MfrCopyBTN.Name = "MfrCopyBTN";
            this.MfrCopyBTN.Size = new System.Drawing.Size (75, 23);
            this.MfrCopyBTN.TabIndex = 3;
            this.MfrCopyBTN.Text = "Copy...";
            this.MfrCopyBTN.UseVisualStyleBackColor = true;
            this.MfrCopyBTN.Click += new System.EventHandler (this.MfrCopyBTN_Click);
            // 
            // MfrDeleteBTN
            // 
            this.MfrDeleteBTN.Location = new System.Drawing.Point (200, 195);
            this.MfrDeleteBTN.Name = "MfrDeleteBTN";
            this.MfrDeleteBTN.Size = new System.Drawing.Size (75, 23);
            this.MfrDeleteBTN.TabIndex = 2;
            this.MfrDeleteBTN.Text = "Delete";
            this.MfrDeleteBTN.UseVisualStyleBackColor = true;
            this.MfrDeleteBTN.Click += new System.EventHandler (this.MfrDeleteBTN_Click);
            // 
            // MfrAddBTN
            // 
            this.MfrAddBTN.Location = new System.Drawing.Point (119, 195);
            this.MfrAddBTN.Name = "MfrAddBTN";
            this.MfrAddBTN.Size = new System.Drawing.Size (75, 23);
            this.MfrAddBTN.TabIndex = 1;
            this.MfrAddBTN.Text = "Add...";
            this.MfrAddBTN.UseVisualStyleBackColor = true;
            this.MfrAddBTN.Click += new System.EventHandler (this.MfrAddBTN_Click);
            // 
            // MfrEditInfoBTN
            // 
            this.MfrEditInfoBTN.Location = new System.Drawing.Point (38, 195);
            this.MfrEditInfoBTN.Name = "MfrEditInfoBTN";
            this.MfrEditInfoBTN.Size = new System.Drawing.Size (75, 23);
            this.MfrEditInfoBTN.TabIndex = 0;
            this.MfrEditInfoBTN.Text = "Edit Info...";
            this.MfrEditInfoBTN.UseVisualStyleBackColor = true;
            this.MfrEditInfoBTN.Click += new System.EventHandler (this.MfrEditInfoBTN_Click);
            // 
            // ModelGB
            // 
            this.ModelGB.Controls.Add (this.MdlLockPB);
            this.ModelGB.Controls.Add (this.ModelsLB);
            this.ModelGB.Controls.Add (this.label4);
            this.ModelGB.Controls.Add (this.label3);
            this.ModelGB.Controls.Add (this.MdlRefTB);
            this.ModelGB.Controls.Add (this.MdlTypeTB);
            this.ModelGB.Controls.Add (this.MdlCopyBTN);
            this.ModelGB.Controls.Add (this.MdDeleteBTN);
            this.ModelGB.Controls.Add (this.MdlAddBTN);
            this.ModelGB.Controls.Add (this.MdlEditInfoBTN);
            this.ModelGB.Location = new System.Drawing.Point (12, 296);
            this.ModelGB.Name = "ModelGB";
            this.ModelGB.Size = new System.Drawing.Size (477, 217);
            this.ModelGB.TabIndex = 3;
            this.ModelGB.TabStop = false;
            this.ModelGB.Text = "Model";
            // 
            // MdlLockPB
            // 
            this.MdlLockPB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MdlLockPB.Location = new System.Drawing.Point (259, 19);
            this.MdlLockPB.Margin = new System.Windows.Forms.Padding (0);
            this.MdlLockPB.Name = "MdlLockPB";
            this.MdlLockPB.Size = new System.Drawing.Size (18, 18);
            this.MdlLockPB.TabIndex = 11;
            this.MdlLockPB.TabStop = false;
            // 
            // ModelsLB
            // 
            this.ModelsLB.FormattingEnabled = true;
            this.ModelsLB.Location = new System.Drawing.Point (14, 19);
            this.ModelsLB.Name = "ModelsLB";
            this.ModelsLB.Size = new System.Drawing.Size (232, 147);
            this.ModelsLB.TabIndex = 10;
            this.ModelsLB.SelectedIndexChanged += new System.EventHandler (this.ModelsLB_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point (330, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size (57, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Reference";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point (341, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size (31, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Type";
            // 
            // MdlRefTB
            // 
            this.MdlRefTB.Location = new System.Drawing.Point (259, 128);
            this.MdlRefTB.Name = "MdlRefTB";
            this.MdlRefTB.ReadOnly = true;
            this.MdlRefTB.Size = new System.Drawing.Size (208, 20);
            this.MdlRefTB.TabIndex = 7;
            // 
            // MdlTypeTB
            // 
            this.MdlTypeTB.Location = new System.Drawing.Point (259, 56);
            this.MdlTypeTB.Name = "MdlTypeTB";
            this.MdlTypeTB.ReadOnly = true;
            this.MdlTypeTB.Size = new System.Drawing.Size (208, 20);
            this.MdlTypeTB.TabIndex = 6;
            // 
            // MdlCopyBTN
            // 
            this.MdlCopyBTN.Location = new System.Drawing.Point (345, 180);
            this.MdlCopyBTN.Name = "MdlCopyBTN";
            this.MdlCopyBTN.Size = new System.Drawing.Size (75, 23);
            this.MdlCopyBTN.TabIndex = 4;
            this.MdlCopyBTN.Text = "Copy...";
            this.MdlCopyBTN.UseVisualStyleBackColor = true;
            this.MdlCopyBTN.Click += new System.EventHandler (this.MdlCopyBTN_Click);
            // 
            // MdDeleteBTN
            // 
            this.MdDeleteBTN.Location = new System.Drawing.Point (255, 180);
            this.MdDeleteBTN.Name = "MdDeleteBTN";
            this.MdDeleteBTN.Size = new System.Drawing.Size (75, 23);
            this.MdDeleteBTN.TabIndex = 3;
            this.MdDeleteBTN.Text = "Delete";
            this.MdDeleteBTN.UseVisualStyleBackColor = true;
            this.MdDeleteBTN.Click += new System.EventHandler (this.MdlDeleteBTN_Click);
            // 
            // MdlAddBTN
            // 
            this.MdlAddBTN.Location = new System.Drawing.Point (157, 180);
            this.MdlAddBTN.Name = "MdlAddBTN";
            this.MdlAddBTN.Size = new System.Drawing.Size (75, 23);
            this.MdlAddBTN.TabIndex = 2;
            this.MdlAddBTN.Text = "Add...";
            this.MdlAddBTN.UseVisualStyleBackColor = true;
            this.MdlAddBTN.Click += new System.EventHandler (this.MdlAddBTN_Click);
            // 
            // MdlEditInfoBTN
            // 
            this.MdlEditInfoBTN.Location = new System.Drawing.Point (65, 180);
            this.MdlEditInfoBTN.Name = "MdlEditInfoBTN";
            this.MdlEditInfoBTN.Size = new System.Drawing.Size (75, 23);
            this.MdlEditInfoBTN.TabIndex = 1;
            this.MdlEditInfoBTN.Text = "Edit Info...";
            this.MdlEditInfoBTN.UseVisualStyleBackColor = true;
            this.MdlEditInfoBTN.Click += new System.EventHandler (this.MdlEditInfoBTN_Click);
            // 
            // EditParamsBTN
            // 
            this.EditParamsBTN.Location = new System.Drawing.Point (34, 524);
            this.EditParamsBTN.Name = "EditParamsBTN";
            this.EditParamsBTN.Size = new System.Drawing.Size (122, 23);
            this.EditParamsBTN.TabIndex = 4;
            this.EditParamsBTN.Text = "Edit Parameters...";
            this.EditParamsBTN.UseVisualStyleBackColor = true;
            this.EditParamsBTN.Click += new System.EventHandler (this.EditParamsBTN_Click);
            // 
            // HelpBTN
            // 
            this.HelpBTN.Location = new System.Drawing.Point (279, 524);
            this.HelpBTN.Name = "HelpBTN";
            this.HelpBTN.Size = new System.Drawing.Size (75, 23);
            this.HelpBTN.TabIndex = 5;
            this.HelpBTN.Text = "Help";
            this.HelpBTN.UseVisualStyleBackColor = true;
            this.HelpBTN.Click += new System.EventHandler (this.HelpBTN_Click);
            // 
            // CloseBTN
            // 
            this.CloseBTN.Location = new System.Drawing.Point (382, 524);
            this.CloseBTN.Name = "CloseBTN";
            this.CloseBTN.Size = new System.Drawing.Size (75, 23);
            this.CloseBTN.TabIndex = 6;
            this.CloseBTN.Text = "Close";
            this.CloseBTN.UseVisualStyleBackColor = true;
            this.CloseBTN.Click += new System.EventHandler (this.CloseBTN_Click);
            // 
            // FilterCKLB
            // 
            this.FilterCKLB.CheckOnClick = true;
            this.FilterCKLB.FormattingEnabled = true;
            this.FilterCKLB.Items.AddRange (new object[] {
            "Locomotive",
            "Slugs",
            "Passenger",
            "Coach",
            "Covered Wagon",
            "Box Car",
            "Bulkhead Flat",
            "Coal Gondola",
            "Covered Hopper",
            "Tank Car",
            "Standard Flat Car (with Trailers)",
            "Standard Flat Car",
            "Caboose",
            "Multi-Level Auto Transporter (Open)",
            "Multi-Level Auto Transporter (Closed)",
            "Refrigerator car",
            "Hicube boxcars",
            "Cargo Sprinter",
            "Coil Car",
            "Combine car",
            "Stock car",
            "Baggage car",
            "Dining car"});
            this.FilterCKLB.Location = new System.Drawing.Point (326, 246);
            this.FilterCKLB.Name = "FilterCKLB";
            this.FilterCKLB.Size = new System.Drawing.Size (162, 49);
            this.FilterCKLB.TabIndex = 7;
            this.FilterCKLB.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler (this.FilterCKLB_ItemCheck);
            this.FilterCKLB.SelectedIndexChanged += new System.EventHandler (this.FilterCKLB_SelectedIndexChanged);
            this.FilterCKLB.SelectedValueChanged += new System.EventHandler (this.FilterCKLB_SelectedValueChanged);
            // 
            // TypeCKB
            // 
            this.TypeCKB.AutoSize = true;
            this.TypeCKB.Location = new System.Drawing.Point (275, 249);
            this.TypeCKB.Name = "TypeCKB";
            this.TypeCKB.Size = new System.Drawing.Size (50, 17);
            this.TypeCKB.TabIndex = 8;
            this.TypeCKB.Text = "Type";
            this.TypeCKB.UseVisualStyleBackColor = true;
            this.TypeCKB.CheckedChanged += new System.EventHandler (this.TypeCKB_CheckedChanged);
            // 
            // TrainRollingStockSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size (501, 557);
            this.Controls.Add (this.TypeCKB);
            this.Controls.Add (this.FilterCKLB);
            this.Controls.Add (this.CloseBTN);
            this.Controls.Add (this.HelpBTN);
            this.Controls.Add (this.EditParamsBTN);
            this.Controls.Add (this.ModelGB);
            this.Controls.Add (this.ManufacturerGB);
            this.Controls.Add (this.StandardGB);
            this.Controls.Add (this.AcDcGB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TrainRollingStockSelector";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Train Rolling Stock Library";
            this.Load += new System.EventHandler (this.TrainRollingStockSelector_Load);
            this.AcDcGB.ResumeLayout (false);
            this.AcDcGB.PerformLayout ();
            this.StandardGB.ResumeLayout (false);
            this.StandardGB.PerformLayout ();
            this.ManufacturerGB.ResumeLayout (false);
            this.ManufacturerGB.PerformLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.MfrLockPB)).EndInit ();
            this.ModelGB.ResumeLayout (false);
            this.ModelGB.PerformLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.MdlLockPB)).EndInit ();
            this.ResumeLayout (false);
            this.PerformLayout ();
        }

        #endregion

        private System.Windows.Forms.GroupBox AcDcGB;
        private System.Windows.Forms.RadioButton DCRB;
        private System.Windows.Forms.RadioButton ACRB;
        private System.Windows.Forms.GroupBox StandardGB;
        private System.Windows.Forms.RadioButton IecRB;
        private System.Windows.Forms.RadioButton AnsiRB;
        private System.Windows.Forms.GroupBox ManufacturerGB;
        private System.Windows.Forms.PictureBox MfrLockPB;
        private System.Windows.Forms.ListBox ManufacturersLB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox MfrLinkTB;
        private System.Windows.Forms.TextBox MfrRefTB;
        private System.Windows.Forms.Button MfrCopyBTN;
        private System.Windows.Forms.Button MfrDeleteBTN;
        private System.Windows.Forms.Button MfrAddBTN;
        private System.Windows.Forms.Button MfrEditInfoBTN;
        private System.Windows.Forms.GroupBox ModelGB;
        private System.Windows.Forms.PictureBox MdlLockPB;
        private System.Windows.Forms.ListBox ModelsLB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox MdlRefTB;
        private System.Windows.Forms.TextBox MdlTypeTB;
        private System.Windows.Forms.Button MdlCopyBTN;
        private System.Windows.Forms.Button MdDeleteBTN;
        private System.Windows.Forms.Button MdlAddBTN;
        private System.Windows.Forms.Button MdlEditInfoBTN;
        private System.Windows.Forms.Button EditParamsBTN;
        private System.Windows.Forms.Button HelpBTN;
        private System.Windows.Forms.Button CloseBTN;
        private System.Windows.Forms.CheckedListBox FilterCKLB;
        private System.Windows.Forms.CheckBox TypeCKB;
    }
}

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using LorraTix;

namespace FenbeRex
{
    public partial class GridPropertiesDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.CheckBox checkBoxShowMinorGridX;
        private System.Windows.Forms.CheckBox checkBoxShowMinorGridY;
        private System.Windows.Forms.ColorDialog colorDialogLineColor;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonLines;
        private CGridProperties _GridProperties = new CGridProperties();
        private System.Windows.Forms.Button buttonBackground;
        public GridPropertiesDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GridPropertiesDialog));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxShowMinorGridX = new System.Windows.Forms.CheckBox();
            this.checkBoxShowMinorGridY = new System.Windows.Forms.CheckBox();
            this.colorDialogLineColor = new System.Windows.Forms.ColorDialog();
            this.buttonLines = new System.Windows.Forms.Button();
            this.buttonBackground = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = resources.GetString("buttonOK.AccessibleDescription");
            this.buttonOK.AccessibleName = resources.GetString("buttonOK.AccessibleName");
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonOK.Anchor")));
            this.buttonOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonOK.BackgroundImage")));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonOK.Dock")));
            this.buttonOK.Enabled = ((bool)(resources.GetObject("buttonOK.Enabled")));
            this.buttonOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonOK.FlatStyle")));
            this.buttonOK.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Font")));
            this.buttonOK.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Image")));
            this.buttonOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonOK.ImageAlign")));
            this.buttonOK.ImageIndex = ((int)(resources.GetObject("buttonOK.ImageIndex")));
            this.buttonOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonOK.ImeMode")));
            this.buttonOK.Location = ((System.Drawing.Point)(resources.GetObject("buttonOK.Location")));
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonOK.RightToLeft")));
            this.buttonOK.Size = ((System.Drawing.Size)(resources.GetObject("buttonOK.Size")));
            this.buttonOK.TabIndex = ((int)(resources.GetObject("buttonOK.TabIndex")));
            this.buttonOK.Text = resources.GetString("buttonOK.Text");
            this.buttonOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonOK.TextAlign")));
            this.buttonOK.Visible = ((bool)(resources.GetObject("buttonOK.Visible")));
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleDescription = resources.GetString("buttonCancel.AccessibleDescription");
            this.buttonCancel.AccessibleName = resources.GetString("buttonCancel.AccessibleName");
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonCancel.Anchor")));
            this.buttonCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCancel.BackgroundImage")));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonCancel.Dock")));
            this.buttonCancel.Enabled = ((bool)(resources.GetObject("buttonCancel.Enabled")));
            this.buttonCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonCancel.FlatStyle")));
            this.buttonCancel.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Font")));
            this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
            this.buttonCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonCancel.ImageAlign")));
            this.buttonCancel.ImageIndex = ((int)(resources.GetObject("buttonCancel.ImageIndex")));
            this.buttonCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonCancel.ImeMode")));
            this.buttonCancel.Location = ((System.Drawing.Point)(resources.GetObject("buttonCancel.Location")));
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonCancel.RightToLeft")));
            this.buttonCancel.Size = ((System.Drawing.Size)(resources.GetObject("buttonCancel.Size")));
            this.buttonCancel.TabIndex = ((int)(resources.GetObject("buttonCancel.TabIndex")));
            this.buttonCancel.Text = resources.GetString("buttonCancel.Text");
            this.buttonCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonCancel.TextAlign")));
            this.buttonCancel.Visible = ((bool)(resources.GetObject("buttonCancel.Visible")));
            // 
            // checkBoxShowMinorGridX
            // 
            this.checkBoxShowMinorGridX.AccessibleDescription = resources.GetString("checkBoxShowMinorGridX.AccessibleDescription");
            this.checkBoxShowMinorGridX.AccessibleName = resources.GetString("checkBoxShowMinorGridX.AccessibleName");
            this.checkBoxShowMinorGridX.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxShowMinorGridX.Anchor")));
            this.checkBoxShowMinorGridX.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxShowMinorGridX.Appearance")));
            this.checkBoxShowMinorGridX.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxShowMinorGridX.BackgroundImage")));
            this.checkBoxShowMinorGridX.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxShowMinorGridX.CheckAlign")));
            this.checkBoxShowMinorGridX.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxShowMinorGridX.Dock")));
            this.checkBoxShowMinorGridX.Enabled = ((bool)(resources.GetObject("checkBoxShowMinorGridX.Enabled")));
            this.checkBoxShowMinorGridX.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxShowMinorGridX.FlatStyle")));
            this.checkBoxShowMinorGridX.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxShowMinorGridX.Font")));
            this.checkBoxShowMinorGridX.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxShowMinorGridX.Image")));
            this.checkBoxShowMinorGridX.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxShowMinorGridX.ImageAlign")));
            this.checkBoxShowMinorGridX.ImageIndex = ((int)(resources.GetObject("checkBoxShowMinorGridX.ImageIndex")));
            this.checkBoxShowMinorGridX.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxShowMinorGridX.ImeMode")));
            this.checkBoxShowMinorGridX.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxShowMinorGridX.Location")));
            this.checkBoxShowMinorGridX.Name = "checkBoxShowMinorGridX";
            this.checkBoxShowMinorGridX.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxShowMinorGridX.RightToLeft")));
            this.checkBoxShowMinorGridX.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxShowMinorGridX.Size")));
            this.checkBoxShowMinorGridX.TabIndex = ((int)(resources.GetObject("checkBoxShowMinorGridX.TabIndex")));
            this.checkBoxShowMinorGridX.Text = resources.GetString("checkBoxShowMinorGridX.Text");
            this.checkBoxShowMinorGridX.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxShowMinorGridX.TextAlign")));
            this.checkBoxShowMinorGridX.Visible = ((bool)(resources.GetObject("checkBoxShowMinorGridX.Visible")));
            // 
            // checkBoxShowMinorGridY
            // 
            this.checkBoxShowMinorGridY.AccessibleDescription = resources.GetString("checkBoxShowMinorGridY.AccessibleDescription");
            this.checkBoxShowMinorGridY.AccessibleName = resources.GetString("checkBoxShowMinorGridY.AccessibleName");
            this.checkBoxShowMinorGridY.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxShowMinorGridY.Anchor")));
            this.checkBoxShowMinorGridY.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxShowMinorGridY.Appearance")));
            this.checkBoxShowMinorGridY.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxShowMinorGridY.BackgroundImage")));
            this.checkBoxShowMinorGridY.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxShowMinorGridY.CheckAlign")));
            this.checkBoxShowMinorGridY.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxShowMinorGridY.Dock")));
            this.checkBoxShowMinorGridY.Enabled = ((bool)(resources.GetObject("checkBoxShowMinorGridY.Enabled")));
            this.checkBoxShowMinorGridY.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxShowMinorGridY.FlatStyle")));
            this.checkBoxShowMinorGridY.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxShowMinorGridY.Font")));
            this.checkBoxShowMinorGridY.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxShowMinorGridY.Image")));
            this.checkBoxShowMinorGridY.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxShowMinorGridY.ImageAlign")));
            this.checkBoxShowMinorGridY.ImageIndex = ((int)(resources.GetObject("checkBoxShowMinorGridY.ImageIndex")));
            this.checkBoxShowMinorGridY.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxShowMinorGridY.ImeMode")));
            this.checkBoxShowMinorGridY.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxShowMinorGridY.Location")));
            this.checkBoxShowMinorGridY.Name = "checkBoxShowMinorGridY";
            this.checkBoxShowMinorGridY.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxShowMinorGridY.RightToLeft")));
            this.checkBoxShowMinorGridY.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxShowMinorGridY.Size")));
            this.checkBoxShowMinorGridY.TabIndex = ((int)(resources.GetObject("checkBoxShowMinorGridY.TabIndex")));
            this.checkBoxShowMinorGridY.Text = resources.GetString("checkBoxShowMinorGridY.Text");
            this.checkBoxShowMinorGridY.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxShowMinorGridY.TextAlign")));
            this.checkBoxShowMinorGridY.Visible = ((bool)(resources.GetObject("checkBoxShowMinorGridY.Visible")));
            // 
            // colorDialogLineColor
            // 
            this.colorDialogLineColor.AnyColor = true;
            this.colorDialogLineColor.FullOpen = true;
            // 
            // buttonLines
            // 
            this.buttonLines.AccessibleDescription = resources.GetString("buttonLines.AccessibleDescription");
            this.buttonLines.AccessibleName = resources.GetString("buttonLines.AccessibleName");
            this.buttonLines.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonLines.Anchor")));
            this.buttonLines.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonLines.BackgroundImage")));
            this.buttonLines.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonLines.Dock")));
            this.buttonLines.Enabled = ((bool)(resources.GetObject("buttonLines.Enabled")));
            this.buttonLines.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonLines.FlatStyle")));
            this.buttonLines.Font = ((System.Drawing.Font)(resources.GetObject("buttonLines.Font")));
            this.buttonLines.Image = ((System.Drawing.Image)(resources.GetObject("buttonLines.Image")));
            this.buttonLines.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonLines.ImageAlign")));
            this.buttonLines.ImageIndex = ((int)(resources.GetObject("buttonLines.ImageIndex")));
            this.buttonLines.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonLines.ImeMode")));
            this.buttonLines.Location = ((System.Drawing.Point)(resources.GetObject("buttonLines.Location")));
            this.buttonLines.Name = "buttonLines";
            this.buttonLines.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonLines.RightToLeft")));
            this.buttonLines.Size = ((System.Drawing.Size)(resources.GetObject("buttonLines.Size")));
            this.buttonLines.TabIndex = ((int)(resources.GetObject("buttonLines.TabIndex")));
            this.buttonLines.Text = resources.GetString("buttonLines.Text");
            this.buttonLines.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonLines.TextAlign")));
            this.buttonLines.Visible = ((bool)(resources.GetObject("buttonLines.Visible")));
            this.buttonLines.Click += new System.EventHandler(this.buttonLine_Clicked);
            // 
            // buttonBackground
            // 
            this.buttonBackground.AccessibleDescription = resources.GetString("buttonBackground.AccessibleDescription");
            this.buttonBackground.AccessibleName = resources.GetString("buttonBackground.AccessibleName");
            this.buttonBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonBackground.Anchor")));
            this.buttonBackground.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonBackground.BackgroundImage")));
            this.buttonBackground.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonBackground.Dock")));
            this.buttonBackground.Enabled = ((bool)(resources.GetObject("buttonBackground.Enabled")));
            this.buttonBackground.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonBackground.FlatStyle")));
            this.buttonBackground.Font = ((System.Drawing.Font)(resources.GetObject("buttonBackground.Font")));
            this.buttonBackground.Image = ((System.Drawing.Image)(resources.GetObject("buttonBackground.Image")));
            this.buttonBackground.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonBackground.ImageAlign")));
            this.buttonBackground.ImageIndex = ((int)(resources.GetObject("buttonBackground.ImageIndex")));
            this.buttonBackground.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonBackground.ImeMode")));
            this.buttonBackground.Location = ((System.Drawing.Point)(resources.GetObject("buttonBackground.Location")));
            this.buttonBackground.Name = "buttonBackground";
            this.buttonBackground.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonBackground.RightToLeft")));
            this.buttonBackground.Size = ((System.Drawing.Size)(resources.GetObject("buttonBackground.Size")));
            this.buttonBackground.TabIndex = ((int)(resources.GetObject("buttonBackground.TabIndex")));
            this.buttonBackground.Text = resources.GetString("buttonBackground.Text");
            this.buttonBackground.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonBackground.TextAlign")));
            this.buttonBackground.Visible = ((bool)(resources.GetObject("buttonBackground.Visible")));
            this.buttonBackground.Click += new System.EventHandler(this.buttonBackground_Clicked);
            // 
            // CGridPropertiesDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.buttonCancel;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.buttonBackground);
            this.Controls.Add(this.buttonLines);
            this.Controls.Add(this.checkBoxShowMinorGridX);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxShowMinorGridY);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "CGridPropertiesDialog";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ResumeLayout(false);
        }
        #endregion

        public CGridProperties GridProperties
        {
            //get property method
            get { return _GridProperties; }
            //set property method
            set { _GridProperties.CopyFrom(value); }
        }

        private void buttonLine_Clicked(object sender, System.EventArgs e)
        {
        }

        private void buttonBackground_Clicked(object sender, System.EventArgs e)
        {
        }
    }
}

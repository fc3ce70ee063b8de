namespace IxnoVex
{
    partial class Form1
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
            this.ezPowerUC1 = new IxnoVex.EZPowerUC();
            this.SuspendLayout();
            // 
            // ezPowerUC1
            // 
            this.ezPowerUC1.Location = new System.Drawing.Point(12, 12);
            this.ezPowerUC1.Name = "ezPowerUC1";
            this.ezPowerUC1.Size = new System.Drawing.Size(659, 180);
            this.ezPowerUC1.TabIndex = 0;
            this.ezPowerUC1.Tag = "0x11172";
            this.ezPowerUC1.Load += new System.EventHandler(this.ezPowerUC1_Load);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 193);
            this.Controls.Add(this.ezPowerUC1);
            this.Name = "Form1";
            this.Text = "EZ Power To Etap";
            this.ResumeLayout(false);

        }

        #endregion

        private EZPowerUC ezPowerUC1;
    }
}

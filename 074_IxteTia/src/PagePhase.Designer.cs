namespace IxteTia
{
    partial class PagePhase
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
            this.gridGroupingPhase = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingPhase)).BeginInit();
            this.SuspendLayout();
            // 
            // gridGroupingPhase
            // 
            this.gridGroupingPhase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.gridGroupingPhase.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingPhase.Location = new System.Drawing.Point(137, 16);
            this.gridGroupingPhase.Name = "gridGroupingPhase";
            this.gridGroupingPhase.Size = new System.Drawing.Size(388, 516);
            this.gridGroupingPhase.TabIndex = 1;
            this.gridGroupingPhase.Text = "gridGroupingControl2";
            this.gridGroupingPhase.VersionInfo = "6.303.0.6";
            // 
            // PagePhase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridGroupingPhase);
            this.Name = "PagePhase";
            this.Size = new System.Drawing.Size(663, 548);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingPhase)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl gridGroupingPhase;
    }
}

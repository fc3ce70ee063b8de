namespace QuadeVex
{
    partial class PageArea
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl gridGroupingArea;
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
            this.gridGroupingArea = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingArea)).BeginInit();
            this.SuspendLayout();
            // 
            // gridGroupingArea
            // 
            this.gridGroupingArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridGroupingArea.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingArea.FreezeCaption = false;
            this.gridGroupingArea.Location = new System.Drawing.Point(16, 30);
            this.gridGroupingArea.Name = "gridGroupingArea";
            this.gridGroupingArea.Size = new System.Drawing.Size(569, 355);
            this.gridGroupingArea.TabIndex = 7;
            this.gridGroupingArea.Text = "gridGroupingArea";
            this.gridGroupingArea.VersionInfo = "11.1.0.21";
            // 
            // PageArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridGroupingArea);
            this.Name = "PageArea";
            this.Size = new System.Drawing.Size(601, 546);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingArea)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

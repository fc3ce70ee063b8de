namespace BrivoLor
{
    partial class RuleMergeFinish
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleMergeFinish));
            this.m_progressBar = new System.Windows.Forms.ProgressBar();
            this.m_textBox = new System.Windows.Forms.TextBox();
            this.m_buttonHelp = new System.Windows.Forms.Button();
            this.m_buttonFinish = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_percentLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_progressBar
            // 
            resources.ApplyResources(this.m_progressBar, "m_progressBar");
            this.m_progressBar.MarqueeAnimationSpeed = 0;
            this.m_progressBar.Name = "m_progressBar";
            // 
            // m_textBox
            // 
            resources.ApplyResources(this.m_textBox, "m_textBox");
            this.m_textBox.BackColor = System.Drawing.Color.White;
            this.m_textBox.Name = "m_textBox";
            this.m_textBox.ReadOnly = true;
            this.m_textBox.Enter += new System.EventHandler(this.control_Enter);
            // 
            // m_buttonHelp
            // 
            resources.ApplyResources(this.m_buttonHelp, "m_buttonHelp");
            this.m_buttonHelp.Name = "m_buttonHelp";
            this.m_buttonHelp.UseVisualStyleBackColor = true;
            this.m_buttonHelp.Click += new System.EventHandler(this.m_buttonHelp_Click);
            this.m_buttonHelp.Enter += new System.EventHandler(this.control_Enter);
            // 
            // m_buttonFinish
            // 
            resources.ApplyResources(this.m_buttonFinish, "m_buttonFinish");
            this.m_buttonFinish.Name = "m_buttonFinish";
            this.m_buttonFinish.UseVisualStyleBackColor = true;
            this.m_buttonFinish.Click += new System.EventHandler(this.m_buttonFinish_Click);
            this.m_buttonFinish.Enter += new System.EventHandler(this.control_Enter);
            // 
            // m_buttonCancel
            // 
            resources.ApplyResources(this.m_buttonCancel, "m_buttonCancel");
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            this.m_buttonCancel.Enter += new System.EventHandler(this.control_Enter);
            // 
            // m_percentLabel
            // 
            resources.ApplyResources(this.m_percentLabel, "m_percentLabel");
            this.m_percentLabel.Name = "m_percentLabel";
            // 
            // RuleMergeFinish
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_percentLabel);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonFinish);
            this.Controls.Add(this.m_buttonHelp);
            this.Controls.Add(this.m_textBox);
            this.Controls.Add(this.m_progressBar);
            this.Name = "RuleMergeFinish";
            this.Load += new System.EventHandler(this.RuleMergeFinish_Load);
            this.Shown += new System.EventHandler(this.RuleMergeFinish_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ProgressBar m_progressBar;
        private System.Windows.Forms.TextBox m_textBox;
        private System.Windows.Forms.Button m_buttonHelp;
        private System.Windows.Forms.Button m_buttonFinish;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Label m_percentLabel;
    }
}

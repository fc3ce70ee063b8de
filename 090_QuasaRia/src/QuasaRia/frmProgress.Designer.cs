using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace QuasaRia
{
    partial class frmProgress
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProgress));
        	this.progressBar = new System.Windows.Forms.ProgressBar();
        	this.label1 = new System.Windows.Forms.Label();
        	this.label3 = new System.Windows.Forms.Label();
        	this.lblProject = new System.Windows.Forms.Label();
        	this.lblName = new System.Windows.Forms.Label();
        	this.btnContinue = new System.Windows.Forms.Button();
        	this.btnIgnore = new System.Windows.Forms.Button();
        	this.btnStop = new System.Windows.Forms.Button();
        	this.label2 = new System.Windows.Forms.Label();
        	this.lblMacroName = new System.Windows.Forms.Label();
        	this.SuspendLayout();
        	// 
        	// progressBar
        	// 
        	resources.ApplyResources(this.progressBar, "progressBar");
        	this.progressBar.Name = "progressBar";
        	// 
        	// label1
        	// 
        	resources.ApplyResources(this.label1, "label1");
        	this.label1.Name = "label1";
        	// 
        	// label3
        	// 
        	resources.ApplyResources(this.label3, "lblScenario");
        	this.label3.Name = "lblScenario";
        	// 
        	// lblProject
        	// 
        	this.lblProject.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        	resources.ApplyResources(this.lblProject, "lblProject");
        	this.lblProject.Name = "lblProject";
        	// 
        	// lblName
        	// 
        	this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        	resources.ApplyResources(this.lblName, "lblName");
        	this.lblName.Name = "lblName";
        	// 
        	// btnContinue
        	// 
        	resources.ApplyResources(this.btnContinue, "btnContinue");
        	this.btnContinue.Name = "btnContinue";
        	this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
        	// 
        	// btnIgnore
        	// 
        	resources.ApplyResources(this.btnIgnore, "btnIgnore");
        	this.btnIgnore.Name = "btnIgnore";
        	this.btnIgnore.Click += new System.EventHandler(this.btnIgnore_Click);
        	// 
        	// btnStop
        	// 
        	resources.ApplyResources(this.btnStop, "btnStop");
        	this.btnStop.Name = "btnStop";
        	this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
        	// 
        	// label2
        	// 
        	resources.ApplyResources(this.label2, "lblMacro");
        	this.label2.Name = "lblMacro";
        	// 
        	// lblMacroName
        	// 
        	this.lblMacroName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        	resources.ApplyResources(this.lblMacroName, "lblMacroName");
        	this.lblMacroName.Name = "lblMacroName";
        	// 
        	// frmProgress
        	// 
        	resources.ApplyResources(this, "$this");
        	this.ControlBox = false;
        	this.Controls.Add(this.lblMacroName);
        	this.Controls.Add(this.label2);
        	this.Controls.Add(this.btnStop);
        	this.Controls.Add(this.btnIgnore);
        	this.Controls.Add(this.btnContinue);
        	this.Controls.Add(this.lblName);
        	this.Controls.Add(this.lblProject);
        	this.Controls.Add(this.label3);
        	this.Controls.Add(this.label1);
        	this.Controls.Add(this.progressBar);
        	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        	this.MaximizeBox = false;
        	this.MinimizeBox = false;
        	this.Name = "frmProgress";
        	this.ShowInTaskbar = false;
        	this.Closed += new System.EventHandler(this.frmProgress_Closed);
        	this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProgress_FormClosing);
        	this.Load += new System.EventHandler(this.frmProgress_Load);
        	this.ResumeLayout(false);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if ( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

		private System.Windows.Forms.Label lblMacroName;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Button btnIgnore;
		private System.Windows.Forms.Button btnContinue;

		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblProject;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ProgressBar progressBar;
    }
}

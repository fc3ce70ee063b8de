using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace QuasaRia
{
    partial class frmPassword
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
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPassword));
        	this.label1 = new System.Windows.Forms.Label();
        	this.txtPassword = new System.Windows.Forms.TextBox();
        	this.btnOK = new System.Windows.Forms.Button();
        	this.btnCancel = new System.Windows.Forms.Button();
        	this.SuspendLayout();
        	// 
        	// label1
        	// 
        	resources.ApplyResources(this.label1, "label1");
        	this.label1.Name = "label1";
        	// 
        	// txtPassword
        	// 
        	resources.ApplyResources(this.txtPassword, "txtPassword");
        	this.txtPassword.Name = "txtPassword";
        	// 
        	// btnOK
        	// 
        	this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        	resources.ApplyResources(this.btnOK, "btnOK");
        	this.btnOK.Name = "btnOK";
        	this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        	// 
        	// btnCancel
        	// 
        	this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        	resources.ApplyResources(this.btnCancel, "btnCancel");
        	this.btnCancel.Name = "btnCancel";
        	// 
        	// frmPassword
        	// 
        	resources.ApplyResources(this, "$this");
        	this.Controls.Add(this.btnCancel);
        	this.Controls.Add(this.btnOK);
        	this.Controls.Add(this.txtPassword);
        	this.Controls.Add(this.label1);
        	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        	this.Name = "frmPassword";
        	this.ShowInTaskbar = false;
        	this.ResumeLayout(false);
        	this.PerformLayout();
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

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
    }
}

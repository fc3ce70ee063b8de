/*
 * Dialog for choosing two folders, each through a file-open dialog whose chosen path is cut back
 * to its directory part and shown in a read-only text box. The two text boxes are public, so code
 * that shows this form can read the chosen folders after it closes. The copy button carries
 * DialogResult.OK, so it closes a modally shown form with OK.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography; 

#endregion

namespace GALVAVIO
{
	/// <summary>
	/// Summary description for CopyDefaultDXF.
	/// </summary>
	public class CopyDefaultDXF : System.Windows.Forms.Form
	{
		#region VARIABLE DECLARATION

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnSymbols;
		private System.Windows.Forms.Button btnDXFBlocks;
		private System.Windows.Forms.Label label2;
        /// <summary>
        /// Public so the caller can read the chosen Symbols folder; read-only, so only the browse
        /// button fills it.
        /// </summary>
        public System.Windows.Forms.TextBox textSymbols;
		public System.Windows.Forms.TextBox textDXFBlocks;
		private System.Windows.Forms.Button btnCopy;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion Variable Declaration

		#region CONSTRUCTOR AND DESTRUCTOR

		public CopyDefaultDXF()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#region Dispose
		/// <summary>
					/// Clean up any resources being used.
					/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Dispose
        #endregion Constructor and Destructor

		#region Windows Form Designer generated code
		/// <summary>
					/// Required method for Designer support - do not modify
					/// the contents of this method with the code editor.
					/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyDefaultDXF));
			this.label1 = new System.Windows.Forms.Label();
			this.textSymbols = new System.Windows.Forms.TextBox();
			this.btnSymbols = new System.Windows.Forms.Button();
			this.btnDXFBlocks = new System.Windows.Forms.Button();
			this.textDXFBlocks = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnCopy = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(128, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "NORRITIX Symbols Folder:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textSymbols
			// 
			this.textSymbols.Location = new System.Drawing.Point(152, 25);
			this.textSymbols.Name = "textSymbols";
			this.textSymbols.ReadOnly = true;
			this.textSymbols.Size = new System.Drawing.Size(352, 20);
			this.textSymbols.TabIndex = 1;
			// 
			// btnSymbols
			// 
			this.btnSymbols.Location = new System.Drawing.Point(520, 24);
			this.btnSymbols.Name = "btnSymbols";
			this.btnSymbols.Size = new System.Drawing.Size(75, 23);
			this.btnSymbols.TabIndex = 2;
			this.btnSymbols.Text = "Browse...";
			this.btnSymbols.Click += new System.EventHandler(this.btnSymbols_Click);
			// 
			// btnDXFBlocks
			// 
			this.btnDXFBlocks.Location = new System.Drawing.Point(520, 72);
			this.btnDXFBlocks.Name = "btnDXFBlocks";
			this.btnDXFBlocks.Size = new System.Drawing.Size(75, 23);
			this.btnDXFBlocks.TabIndex = 5;
			this.btnDXFBlocks.Text = "Browse...";
			this.btnDXFBlocks.Click += new System.EventHandler(this.btnDXFBlocks_Click);
			// 
			// textDXFBlocks
			// 
			this.textDXFBlocks.Location = new System.Drawing.Point(152, 72);
			this.textDXFBlocks.Name = "textDXFBlocks";
			this.textDXFBlocks.ReadOnly = true;
			this.textDXFBlocks.Size = new System.Drawing.Size(352, 20);
			this.textDXFBlocks.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(136, 23);
			this.label2.TabIndex = 3;
			this.label2.Text = "NORRITIX DXFBlocks Folder:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnCopy
			// 
			this.btnCopy.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnCopy.Location = new System.Drawing.Point(264, 112);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(75, 32);
			this.btnCopy.TabIndex = 6;
			this.btnCopy.Text = "COPY";
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// CopyDefaultDXF
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(608, 158);
			this.Controls.Add(this.btnCopy);
			this.Controls.Add(this.btnDXFBlocks);
			this.Controls.Add(this.textDXFBlocks);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnSymbols);
			this.Controls.Add(this.textSymbols);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CopyDefaultDXF";
			this.Text = "Copy Default DXF Files";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void btnSymbols_Click(object sender, System.EventArgs e)
		{
            OpenFileDialog od = new OpenFileDialog();
            od.Title = "Select NORRITIX Symbols Folder";
            od.Filter = "All Files (*.*)|*.*;)";
            // The file need not exist, so the user can type any name inside the wanted folder;
            // only the folder part is kept.
            od.CheckFileExists = false;
            od.CheckPathExists = true;

            if (od.ShowDialog() == DialogResult.OK)
            {
                String str_Path = od.FileName;
                int i_LastSlash = str_Path.LastIndexOf('\\');
                // Keeps the trailing backslash, e.g. "C:\Data\Symbols\a.dxf" becomes
                // "C:\Data\Symbols\"; with no backslash, LastIndexOf gives -1 and the text becomes
                // empty.
                textSymbols.Text = str_Path.Substring(0, i_LastSlash + 1);
            }
		}

		private void btnDXFBlocks_Click(object sender, System.EventArgs e)
		{
            OpenFileDialog od = new OpenFileDialog();
            od.Title = "Select NORRITIX DXFBlocks Folder";
            od.Filter = "All Files (*.*)|*.*;)";
            od.CheckFileExists = false;
            od.CheckPathExists = true;

            if (od.ShowDialog() == DialogResult.OK)
            {
                String str_Path = od.FileName;
                int i_LastSlash = str_Path.LastIndexOf('\\');
                // Same trimming as for the Symbols folder, keeping the path up to and including
                // the last backslash.
                textDXFBlocks.Text = str_Path.Substring(0, i_LastSlash + 1);
            }
		}

		/// <summary>
		/// The form closes with OK through btnCopy's DialogResult set in InitializeComponent, not
		/// through this handler.
		/// </summary>
		private void btnCopy_Click(object sender, System.EventArgs e)
		{
		}

    }
}

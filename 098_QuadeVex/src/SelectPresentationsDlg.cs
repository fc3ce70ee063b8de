/*
 * A dialog whose caller fills Presentations and later reads it back as the items the user
 * selected. The list allows multiple selection, Check All and Uncheck All select or clear every
 * item, and OK and Cancel close the dialog through their DialogResult values.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuadeVex
{
	public class SelectPresentationsDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonCheckAll;
        private System.Windows.Forms.Button buttonUncheckAll;
        private System.Windows.Forms.ListBox listBoxPresentations;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		public SelectPresentationsDlg() {
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectPresentationsDlg));
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonCheckAll = new System.Windows.Forms.Button();
			this.buttonUncheckAll = new System.Windows.Forms.Button();
			this.listBoxPresentations = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// buttonCheckAll
			// 
			resources.ApplyResources(this.buttonCheckAll, "buttonCheckAll");
			this.buttonCheckAll.Name = "buttonCheckAll";
			this.buttonCheckAll.Click += new System.EventHandler(this.buttonCheckAll_Click);
			// 
			// buttonUncheckAll
			// 
			resources.ApplyResources(this.buttonUncheckAll, "buttonUncheckAll");
			this.buttonUncheckAll.Name = "buttonUncheckAll";
			this.buttonUncheckAll.Click += new System.EventHandler(this.buttonUncheckAll_Click);
			// 
			// listBoxPresentations
			// 
			resources.ApplyResources(this.listBoxPresentations, "listBoxPresentations");
			this.listBoxPresentations.Name = "listBoxPresentations";
			this.listBoxPresentations.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			// 
			// SelectPresentationsDlg
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.listBoxPresentations);
			this.Controls.Add(this.buttonUncheckAll);
			this.Controls.Add(this.buttonCheckAll);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Name = "SelectPresentationsDlg";
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonCheckAll_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < listBoxPresentations.Items.Count; i++)
				listBoxPresentations.SetSelected(i, true);
		}

		private void buttonUncheckAll_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < listBoxPresentations.Items.Count; i++)
				listBoxPresentations.SetSelected(i, false);
		}

		/// <summary>
		/// The setter appends to the existing items rather than replacing them. The getter returns
		/// a new ArrayList built from the current selection, so changing it doesn't affect the list
		/// box.
		/// </summary>
		internal System.Collections.ArrayList Presentations
		{
			get {return new ArrayList(listBoxPresentations.SelectedItems);}
			set {listBoxPresentations.Items.AddRange((object[])value.ToArray(typeof(object)));}
		}
	}
}

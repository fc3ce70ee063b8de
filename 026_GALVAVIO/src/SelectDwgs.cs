/*
 * Shows a modal-style dialog whose checkbox tree of drawings is filled by the caller through
 * TVDwgs. On load, each top-level node is expanded down to every descendant. The select and
 * deselect buttons walk the whole tree and set the check state of each node whose string tag
 * carries both a drawing-type marker and a motor-type marker. Network buttons use motor type "-1",
 * AC motor buttons "0" and DC motor buttons "1". Read-only properties expose the tree, the AutoCAD
 * 2006 textbox checkbox and the screen's horizontal DPI.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GALVAVIO
{
	/// <SUMMARY>
	/// For 1-lines - prepended to tree view tag to indicated that dwg is a main dwg (this does
	/// not appear in the tree view to the user)
	/// For 1-lines and CDSs - prepended to tree view tag to indicate at which type of dwg 
	/// element (cNetwork or cMotor) DXFOUT should start adding entities to this dwg.
	/// </SUMMARY>
	public enum DXFTypeTag : int
	{
		MainDwg = 0,
		CNetwork = 1,
		CMotor = 2,
	};

	public class SelectDwgs : System.Windows.Forms.Form
	{
		#region Fields
		internal System.Windows.Forms.TreeView tvDwgs;
		public System.Windows.Forms.Button cmdCancel;
		public System.Windows.Forms.GroupBox fraDeMelnetor;
		public System.Windows.Forms.Button cmdDeMelnetorNets;
		public System.Windows.Forms.Button cmdDeMelnetorACMots;
		public System.Windows.Forms.Button cmdDeMelnetorDCMots;
		public System.Windows.Forms.GroupBox fraSelect;
		public System.Windows.Forms.Button cmdMelnetorDCMots;
		public System.Windows.Forms.Button cmdMelnetorACMots;
		public System.Windows.Forms.Button cmdMelnetorNets;
		public System.Windows.Forms.ToolTip ToolTip1;
		public System.Windows.Forms.Button cmdOK;
		/// <summary>
		/// Starts checked, as set in InitializeComponent, so TextboxGenForAutoCAD2006 is true
		/// unless the user clears it.
		/// </summary>
		private System.Windows.Forms.CheckBox cmdFor2006;
		private System.ComponentModel.IContainer components;
		#endregion

		#region Methods

		public SelectDwgs()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectDwgs));
			this.tvDwgs = new System.Windows.Forms.TreeView();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.fraDeMelnetor = new System.Windows.Forms.GroupBox();
			this.cmdDeMelnetorNets = new System.Windows.Forms.Button();
			this.cmdDeMelnetorACMots = new System.Windows.Forms.Button();
			this.cmdDeMelnetorDCMots = new System.Windows.Forms.Button();
			this.fraSelect = new System.Windows.Forms.GroupBox();
			this.cmdMelnetorDCMots = new System.Windows.Forms.Button();
			this.cmdMelnetorACMots = new System.Windows.Forms.Button();
			this.cmdMelnetorNets = new System.Windows.Forms.Button();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdOK = new System.Windows.Forms.Button();
            this.cmdFor2006 = new System.Windows.Forms.CheckBox();
			this.fraDeMelnetor.SuspendLayout();
			this.fraSelect.SuspendLayout();
			this.SuspendLayout();
			// 
			// tvDwgs
			// 
			this.tvDwgs.CheckBoxes = true;
			resources.ApplyResources(this.tvDwgs, "tvDwgs");
			this.tvDwgs.ItemHeight = 16;
			this.tvDwgs.Name = "tvDwgs";
			// 
			// cmdCancel
			// 
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
			this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cmdCancel, "cmdCancel");
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdCancel.Name = "cmdCancel";
			this.ToolTip1.SetToolTip(this.cmdCancel, resources.GetString("cmdCancel.ToolTip"));
			this.cmdCancel.UseVisualStyleBackColor = false;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// fraDeMelnetor
			// 
			this.fraDeMelnetor.BackColor = System.Drawing.SystemColors.Control;
			this.fraDeMelnetor.Controls.Add(this.cmdDeMelnetorNets);
			this.fraDeMelnetor.Controls.Add(this.cmdDeMelnetorACMots);
			this.fraDeMelnetor.Controls.Add(this.cmdDeMelnetorDCMots);
			resources.ApplyResources(this.fraDeMelnetor, "fraDeMelnetor");
			this.fraDeMelnetor.ForeColor = System.Drawing.SystemColors.ControlText;
			this.fraDeMelnetor.Name = "fraDeMelnetor";
			this.fraDeMelnetor.TabStop = false;
			// 
			// cmdDeMelnetorNets
			// 
			this.cmdDeMelnetorNets.BackColor = System.Drawing.SystemColors.Control;
			this.cmdDeMelnetorNets.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.cmdDeMelnetorNets, "cmdDeMelnetorNets");
			this.cmdDeMelnetorNets.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdDeMelnetorNets.Name = "cmdDeMelnetorNets";
			this.ToolTip1.SetToolTip(this.cmdDeMelnetorNets, resources.GetString("cmdDeMelnetorNets.ToolTip"));
			this.cmdDeMelnetorNets.UseVisualStyleBackColor = false;
			this.cmdDeMelnetorNets.Click += new System.EventHandler(this.cmdDeMelnetorNets_Click);
			// 
			// cmdDeMelnetorACMots
			// 
			this.cmdDeMelnetorACMots.BackColor = System.Drawing.SystemColors.Control;
			this.cmdDeMelnetorACMots.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.cmdDeMelnetorACMots, "cmdDeMelnetorACMots");
			this.cmdDeMelnetorACMots.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdDeMelnetorACMots.Name = "cmdDeMelnetorACMots";
			this.ToolTip1.SetToolTip(this.cmdDeMelnetorACMots, resources.GetString("cmdDeMelnetorACMots.ToolTip"));
			this.cmdDeMelnetorACMots.UseVisualStyleBackColor = false;
			this.cmdDeMelnetorACMots.Click += new System.EventHandler(this.cmdDeMelnetorACMots_Click);
			// 
			// cmdDeMelnetorDCMots
			// 
			this.cmdDeMelnetorDCMots.BackColor = System.Drawing.SystemColors.Control;
			this.cmdDeMelnetorDCMots.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.cmdDeMelnetorDCMots, "cmdDeMelnetorDCMots");
			this.cmdDeMelnetorDCMots.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdDeMelnetorDCMots.Name = "cmdDeMelnetorDCMots";
			this.ToolTip1.SetToolTip(this.cmdDeMelnetorDCMots, resources.GetString("cmdDeMelnetorDCMots.ToolTip"));
			this.cmdDeMelnetorDCMots.UseVisualStyleBackColor = false;
			this.cmdDeMelnetorDCMots.Click += new System.EventHandler(this.cmdDeMelnetorDCMots_Click);
			// 
			// fraSelect
			// 
			this.fraSelect.BackColor = System.Drawing.SystemColors.Control;
			this.fraSelect.Controls.Add(this.cmdMelnetorDCMots);
			this.fraSelect.Controls.Add(this.cmdMelnetorACMots);
			this.fraSelect.Controls.Add(this.cmdMelnetorNets);
			resources.ApplyResources(this.fraSelect, "fraSelect");
			this.fraSelect.ForeColor = System.Drawing.SystemColors.ControlText;
			this.fraSelect.Name = "fraSelect";
			this.fraSelect.TabStop = false;
			// 
			// cmdMelnetorDCMots
			// 
			this.cmdMelnetorDCMots.BackColor = System.Drawing.SystemColors.Control;
			this.cmdMelnetorDCMots.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.cmdMelnetorDCMots, "cmdMelnetorDCMots");
			this.cmdMelnetorDCMots.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdMelnetorDCMots.Name = "cmdMelnetorDCMots";
			this.ToolTip1.SetToolTip(this.cmdMelnetorDCMots, resources.GetString("cmdMelnetorDCMots.ToolTip"));
			this.cmdMelnetorDCMots.UseVisualStyleBackColor = false;
			this.cmdMelnetorDCMots.Click += new System.EventHandler(this.cmdMelnetorDCMots_Click);
			// 
			// cmdMelnetorACMots
			// 
			this.cmdMelnetorACMots.BackColor = System.Drawing.SystemColors.Control;
			this.cmdMelnetorACMots.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.cmdMelnetorACMots, "cmdMelnetorACMots");
			this.cmdMelnetorACMots.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdMelnetorACMots.Name = "cmdMelnetorACMots";
			this.ToolTip1.SetToolTip(this.cmdMelnetorACMots, resources.GetString("cmdMelnetorACMots.ToolTip"));
			this.cmdMelnetorACMots.UseVisualStyleBackColor = false;
			this.cmdMelnetorACMots.Click += new System.EventHandler(this.cmdMelnetorACMots_Click);
			// 
			// cmdMelnetorNets
			// 
			this.cmdMelnetorNets.BackColor = System.Drawing.SystemColors.Control;
			this.cmdMelnetorNets.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.cmdMelnetorNets, "cmdMelnetorNets");
			this.cmdMelnetorNets.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdMelnetorNets.Name = "cmdMelnetorNets";
			this.ToolTip1.SetToolTip(this.cmdMelnetorNets, resources.GetString("cmdMelnetorNets.ToolTip"));
			this.cmdMelnetorNets.UseVisualStyleBackColor = false;
			this.cmdMelnetorNets.Click += new System.EventHandler(this.cmdMelnetorNets_Click);
			// 
			// cmdOK
			// 
			this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.cmdOK, "cmdOK");
			this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOK.Name = "cmdOK";
			this.ToolTip1.SetToolTip(this.cmdOK, resources.GetString("cmdOK.ToolTip"));
			this.cmdOK.UseVisualStyleBackColor = false;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdFor2006
            // 
            this.cmdFor2006.Checked = true;
            this.cmdFor2006.CheckState = CheckState.Checked;
            resources.ApplyResources(this.cmdFor2006, "cmdFor2006");
            this.cmdFor2006.Name = "cmdFor2006";
			// 
			// SelectDwgs
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.tvDwgs);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.fraDeMelnetor);
			this.Controls.Add(this.fraSelect);
			this.Controls.Add(this.cmdOK);
            this.Controls.Add(cmdFor2006);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectDwgs";
			this.Load += new System.EventHandler(this.SelectDwgs_Load);
			this.fraDeMelnetor.ResumeLayout(false);
			this.fraSelect.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Form event methods

		private void cmdOK_Click(System.Object sender, System.EventArgs e)
		{
		}

		private void cmdCancel_Click(System.Object sender, System.EventArgs e)
		{
		}

		private void cmdMelnetorNets_Click(System.Object sender, System.EventArgs e)
		{
			SetOptions(tvDwgs.Nodes, "CXNETWORK", System.Windows.Forms.CheckState.Checked);
		}

		private void cmdMelnetorACMots_Click(System.Object sender, System.EventArgs e)
		{
			// Motor type "0" selects AC motor nodes; the DC buttons pass "1" instead.
			SetOptions(tvDwgs.Nodes, "CXMOTOR", System.Windows.Forms.CheckState.Checked, "0");
		}

		private void cmdMelnetorDCMots_Click(System.Object sender, System.EventArgs e)
		{
			SetOptions(tvDwgs.Nodes, "CXMOTOR", System.Windows.Forms.CheckState.Checked, "1");
		}

		private void cmdDeMelnetorNets_Click(System.Object sender, System.EventArgs e)
		{
			SetOptions(tvDwgs.Nodes, "CXNETWORK", System.Windows.Forms.CheckState.Unchecked);
		}

		private void cmdDeMelnetorACMots_Click(System.Object sender, System.EventArgs e)
		{
			SetOptions(tvDwgs.Nodes, "CXMOTOR", System.Windows.Forms.CheckState.Unchecked, "0");
		}

		private void cmdDeMelnetorDCMots_Click(System.Object sender, System.EventArgs e)
		{
			SetOptions(tvDwgs.Nodes, "CXMOTOR", System.Windows.Forms.CheckState.Unchecked, "1");
		}

		private void SelectDwgs_Load(System.Object sender, System.EventArgs e)
		{
			// Only top-level nodes are visited here, since ExpandAll already opens every level
			// beneath each one.
			foreach (TreeNode nd in tvDwgs.Nodes)
			{
				if (nd != null)
				{
					nd.ExpandAll();
				}
			}
		}

		#endregion

		#region Private  methods

		private void SetOptions(TreeNodeCollection nodes, string DwgType, CheckState Check, string CMotType)
		{
			// Both markers must appear in a node's tag. For DwgType "CXMOTOR" and CMotType "0",
			// the tag must contain "TypeBeginCXMOTORTypeEnd" and "CMotTypeBegin0CMotTypeEnd".
			string fldBegin = "TypeBegin" + DwgType + "TypeEnd";
			string motFldBegin = "CMotTypeBegin" + CMotType + "CMotTypeEnd";
			foreach (TreeNode nd in nodes)
			{
				if (nd != null)
				{
					// Every non-null node must carry a non-null string tag, or the cast or IndexOf
					// throws.
					string tag = (string)nd.Tag;
					int indBegin = tag.IndexOf(fldBegin);
					int indMotBegin = tag.IndexOf(motFldBegin);
					// Nodes that lack either marker keep their current check state, so one button
					// never clears nodes of another type.
					if (indBegin >= 0 && indMotBegin >= 0)
					{
						nd.Checked = Check == CheckState.Checked;
					}
					// Recursion runs whether or not this node matched, so matching nodes are
					// reached at any depth, even under non-matching parents.
					SetOptions(nd.Nodes, DwgType, Check, CMotType);
				}
			}
		}

		private void SetOptions(TreeNodeCollection nodes, string DwgType, CheckState Check)
		{
			// Network nodes are matched with motor type "-1", so their tags must carry
			// "CMotTypeBegin-1CMotTypeEnd".
			SetOptions(nodes, DwgType, Check, "-1");
		}

		#endregion

		#region Properties accessors methods

		/// <summary>
		/// Accessor for TVDwgs
		/// </summary>
		public TreeView TVDwgs
		{
			get
			{
				return this.tvDwgs;
			}
		}

		public float PixelsPerInch
		{
			get
			{
				// A Graphics object is created from the form only to read the DPI, then disposed
				// right away; only the horizontal value is returned.
				Graphics g = this.CreateGraphics();
				float pixPerInch = g.DpiX;
				g.Dispose();
				return pixPerInch;
			}
		}

        public bool TextboxGenForAutoCAD2006
        {
            get
            {
                return cmdFor2006.Checked;
            }
        }

		#endregion
	}
}

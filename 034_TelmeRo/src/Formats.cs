/*
 * Lists every *.xls report template in a folder as a checkbox item and loads each template's
 * companion _Metadata.xml to read an optional HelpLine attribute. Clicking, releasing the mouse
 * over or checking an item shows that help line in the bottom label. The template paths, the list
 * items and the help lines share one index, so the three must stay in the same order. OK copies
 * the checked template paths into MelnetorXLTemplates, and Cancel leaves it null.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace TelmeRo
{
	/// <summary>
	/// Dialog for selecting the Excel report formats.
	/// </summary>
	public class Formats : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnNewFormat;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ListView lvFormats;
		private System.Windows.Forms.Label lblRepFromat;
		private System.Windows.Forms.ToolTip FormatToolTip;
		private System.Windows.Forms.Label lblToolTip;
		private System.ComponentModel.IContainer components;

		private string m_TemplateLoc;
		private string[] m_XLTemplates;
		private string[] m_MelnetorXLTemplates;
		private string[] m_FormatHelpLines;

		#region Constructor and Destructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		public Formats( string TemplateLoc )
		{
			string AppPath = System.Windows.Forms.Application.StartupPath;
			
			InitializeComponent();

			Icon = new Icon( string.Format( "{0}\\TelmeRo.ico", AppPath ) );
			// This must run after InitializeComponent, because it clears the designer's sample
			// items and refills the list.
			CreateFormatList(TemplateLoc);

			// This stays null until OK is pressed, so callers can tell a confirmed choice from a
			// cancelled one.
			m_MelnetorXLTemplates = null;
		}
		#endregion

		#region Member Functions
		private void CreateFormatList(string TemplateLoc)
		{
			this.m_TemplateLoc = TemplateLoc;
			
			m_XLTemplates = Directory.GetFiles(m_TemplateLoc,"*.xls");
			m_FormatHelpLines = new string[m_XLTemplates.Length];
			lvFormats.Items.Clear();
			// Index i ties each template path to its list item and its help line.
			for (int i = 0;i<m_XLTemplates.Length;i++)
			{ 
				ListViewItem oLVItem = new ListViewItem();
				oLVItem.Text = System.IO.Path.GetFileNameWithoutExtension(m_XLTemplates[i]);
				lvFormats.Items.Add(oLVItem);

				// load the xml doc
				string XMLFile = 
					string.Format("{0}\\{1}_Metadata.xml",
					Path.GetDirectoryName(m_XLTemplates[i]),
					Path.GetFileNameWithoutExtension(m_XLTemplates[i])); 

				XmlDocument xmldoc = new XmlDocument();
				xmldoc.XmlResolver = null;
				// For example, C:\T\Budget.xls reads C:\T\Budget_Metadata.xml, and if that file is
				// missing or unreadable, Load throws out of the constructor.
				xmldoc.Load(XMLFile);

				if (xmldoc.DocumentElement.HasAttribute("HelpLine"))
				{
					m_FormatHelpLines[i] = xmldoc.DocumentElement.Attributes["HelpLine"].Value;
				}
				else
				{
					// An empty string lets the label blank out rather than keep the previous
					// item's text.
					m_FormatHelpLines[i] = string.Empty;
				}

				
			}
		}
		#endregion
		
		#region Properties
		public string TemplateLoc
		{
			set
			{
				m_TemplateLoc = value;
			}
			get
			{
				return m_TemplateLoc;
			}
		}
		public string[] MelnetorXLTemplates
		{
			get
			{
				return m_MelnetorXLTemplates;
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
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

	
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Schedule_Format1", 0);
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Schedule_Format2", 1);
			this.lvFormats = new System.Windows.Forms.ListView();
			this.lblRepFromat = new System.Windows.Forms.Label();
			this.btnNewFormat = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.FormatToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.lblToolTip = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lvFormats
			// 
			this.lvFormats.CheckBoxes = true;
			listViewItem1.StateImageIndex = 0;
			listViewItem1.Tag = "1";
			listViewItem2.StateImageIndex = 0;
			listViewItem2.Tag = "2";
			this.lvFormats.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																					  listViewItem1,
																					  listViewItem2});
			this.lvFormats.Location = new System.Drawing.Point(8, 32);
			this.lvFormats.MultiSelect = false;
			this.lvFormats.Name = "lvFormats";
			this.lvFormats.Size = new System.Drawing.Size(392, 192);
			this.lvFormats.TabIndex = 7;
			this.lvFormats.View = System.Windows.Forms.View.List;
			this.lvFormats.Click += new System.EventHandler(this.lvFormats_Click);
			this.lvFormats.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvFormats_MouseUp);
			this.lvFormats.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvFormats_ItemCheck);
			// 
			// lblRepFromat
			// 
			this.lblRepFromat.AutoSize = true;
			this.lblRepFromat.Location = new System.Drawing.Point(8, 16);
			this.lblRepFromat.Name = "lblRepFromat";
			this.lblRepFromat.Size = new System.Drawing.Size(83, 16);
			this.lblRepFromat.TabIndex = 8;
			this.lblRepFromat.Text = "Report Formats";
			// 
			// btnNewFormat
			// 
			this.btnNewFormat.Location = new System.Drawing.Point(16, 232);
			this.btnNewFormat.Name = "btnNewFormat";
			this.btnNewFormat.Size = new System.Drawing.Size(96, 24);
			this.btnNewFormat.TabIndex = 10;
			this.btnNewFormat.Text = "&New Format...";
			this.btnNewFormat.Visible = false;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(296, 232);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(48, 24);
			this.btnOK.TabIndex = 11;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(352, 232);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(48, 24);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblToolTip
			// 
			this.lblToolTip.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left 
				| System.Windows.Forms.AnchorStyles.Right;
			this.lblToolTip.Location = new System.Drawing.Point(4, 258);
			this.lblToolTip.Name = "lblToolTip";
			this.lblToolTip.Size = new System.Drawing.Size(400, 16);
			this.lblToolTip.TabIndex = 13;
			// 
			// Formats
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(408, 278);
			this.Controls.Add(this.lblToolTip);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnNewFormat);
			this.Controls.Add(this.lblRepFromat);
			this.Controls.Add(this.lvFormats);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Formats";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ETAP Panel Excel Report";
			this.ResumeLayout(false);

		}
		#endregion

		private void lvFormats_Click(object sender, System.EventArgs e)
		{
			if (lvFormats.SelectedIndices.Count == 0)
			{
				// A click can leave nothing selected, so the focused item's help line is shown
				// instead.
				lblToolTip.Text = m_FormatHelpLines[lvFormats.FocusedItem.Index];
			}
			else
			{					
				lblToolTip.Text = m_FormatHelpLines[lvFormats.SelectedIndices[0]];
			}
		}

		private void lvFormats_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (lvFormats.SelectedIndices.Count == 0)
			{
				// The focused item is checked for null here, because a mouse-up can happen with no
				// item focused.
				if (lvFormats.FocusedItem != null)
				{
					lblToolTip.Text = m_FormatHelpLines[lvFormats.FocusedItem.Index];
				}
			}
			else
			{					
				lblToolTip.Text = m_FormatHelpLines[lvFormats.SelectedIndices[0]];
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// CheckedIndices follow list order, so the paths keep that order. With nothing
			// checked, the result is an empty array, not null.
			m_MelnetorXLTemplates = new string[lvFormats.CheckedIndices.Count];
			for (int i = 0;i<lvFormats.CheckedIndices.Count;i++)
			{
				this.m_MelnetorXLTemplates[i] = m_XLTemplates[lvFormats.CheckedIndices[i]];
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.m_MelnetorXLTemplates = null;
			this.Close();
		}

		private void lvFormats_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// Selecting the toggled item keeps the selection and the help text in step with the
			// checkbox.
			lvFormats.Items[e.Index].Selected = true;
			lblToolTip.Text = m_FormatHelpLines[e.Index];
		}

	}
}

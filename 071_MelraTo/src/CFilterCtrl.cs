/*
 * A borderless popup form that offers a checkbox tree of filter values, a search box, two sort
 * buttons and an optional category list. After a choice it leaves the outcome in Result,
 * SortDirection or CategoryFilter for the caller to read. OK, Cancel, each sort button, a category
 * pick and losing focus all end in Hide rather than Close, so one instance can be reused. Callers
 * fill the tree through AddItems and the check methods and call ResetResult before each showing.
 * Because the form has no border, a drag on the size grip at the bottom resizes it by hand.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RenvaRex;
using System.Collections.Generic;

namespace MelraTo
{
	public partial class CFilterCtrl : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private CFilterTreeView treeView;
		private System.Windows.Forms.Panel gripperPanel;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.SplitContainer fillSplit;
		private System.Windows.Forms.FlowLayoutPanel bottomPanel;
		private System.Windows.Forms.Button buttonDsc;
		private System.Windows.Forms.Button buttonAsc;
		private System.Windows.Forms.Panel topPanel;
		private System.Windows.Forms.Panel treePanel;
		private System.Windows.Forms.TextBox edtSearch;
		private System.Windows.Forms.Label labSearch;
		private CLordelinRadioListBox listCategory;
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Stays Cancel unless OK is clicked, so Cancel, the sort buttons, a category pick and
		/// deactivation all leave it at Cancel.
		/// </summary>
		private DialogResult m_Result;
		/// <summary>
		/// -1 means no sort chosen; buttonAsc sets 0 and buttonDsc sets 1.
		/// </summary>
		private int m_SortDirection;
		private bool m_CanResizable;
		
		/// <summary>
		/// True from a left press inside the size grip until the next mouse up; it switches
		/// MouseMove from cursor feedback to resizing.
		/// </summary>
		private bool m_BeInResizing;
		
		/// <summary>
		/// Screen position of the cursor when the last resize step was applied; each move adds only
		/// the change since then.
		/// </summary>
		private Point m_LastLoc;

		private bool m_Category;
		private string m_CategoryFilter;

		/// <summary>
		/// Taken from the designer's MinimumSize in Initializevariables so ResetSize can restore
		/// it.
		/// </summary>
		private Size  m_DesignMinsize;
		
		// to look back all items in the filter
		private Dictionary<string,bool> m_AllItems;

		/// <summary>
		/// Names the Category setter loads into listCategory.
		/// </summary>
		private string[] m_CategoryItemList;

		public CFilterCtrl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Must follow InitializeComponent because it reads MinimumSize and configures
			// fillSplit and statusStrip.
			Initializevariables();
		}

		/// <summary>
		/// Lays out a horizontal split whose upper panel stacks the category list, the sort and
		/// search row and the check tree, and whose fixed lower panel holds the OK and Cancel row
		/// above a status strip that draws the size grip.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Select All");
			System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Node0");
			System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Node1");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFilterCtrl));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gripperPanel = new System.Windows.Forms.Panel();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.fillSplit = new System.Windows.Forms.SplitContainer();
			this.treePanel = new System.Windows.Forms.Panel();
			this.treeView = new MelraTo.CFilterTreeView();
			this.topPanel = new System.Windows.Forms.Panel();
			this.edtSearch = new System.Windows.Forms.TextBox();
			this.labSearch = new System.Windows.Forms.Label();
			this.buttonAsc = new System.Windows.Forms.Button();
			this.buttonDsc = new System.Windows.Forms.Button();
			this.bottomPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.listCategory = new MelraTo.CLordelinRadioListBox();
			this.gripperPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fillSplit)).BeginInit();
			this.fillSplit.Panel1.SuspendLayout();
			this.fillSplit.Panel2.SuspendLayout();
			this.fillSplit.SuspendLayout();
			this.treePanel.SuspendLayout();
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(42, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(128, 3);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// gripperPanel
			// 
			this.gripperPanel.Controls.Add(this.statusStrip);
			this.gripperPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gripperPanel.Location = new System.Drawing.Point(0, 32);
			this.gripperPanel.Name = "gripperPanel";
			this.gripperPanel.Size = new System.Drawing.Size(206, 10);
			this.gripperPanel.TabIndex = 2;
			this.gripperPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CFilterCtrl_MouseDown);
			this.gripperPanel.MouseHover += new System.EventHandler(this.CFilterCtrl_MouseHover);
			this.gripperPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CFilterCtrl_MouseMove);
			this.gripperPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CFilterCtrl_MouseUp);
			// 
			// statusStrip
			// 
			this.statusStrip.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.statusStrip.Dock = System.Windows.Forms.DockStyle.Fill;
			this.statusStrip.Enabled = false;
			this.statusStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.statusStrip.Location = new System.Drawing.Point(0, 0);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(206, 10);
			this.statusStrip.TabIndex = 0;
			this.statusStrip.Text = "statusStrip1";
			// 
			// fillSplit
			// 
			this.fillSplit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fillSplit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fillSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.fillSplit.Location = new System.Drawing.Point(0, 0);
			this.fillSplit.Name = "fillSplit";
			this.fillSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// fillSplit.Panel1
			// 
			this.fillSplit.Panel1.Controls.Add(this.treePanel);
			this.fillSplit.Panel1.Controls.Add(this.topPanel);
			this.fillSplit.Panel1.Controls.Add(this.listCategory);
			// 
			// fillSplit.Panel2
			// 
			this.fillSplit.Panel2.Controls.Add(this.bottomPanel);
			this.fillSplit.Panel2.Controls.Add(this.gripperPanel);
			this.fillSplit.Size = new System.Drawing.Size(208, 308);
			this.fillSplit.SplitterDistance = 263;
			this.fillSplit.SplitterWidth = 1;
			this.fillSplit.TabIndex = 4;
			// 
			// listCategory
			// 
			this.listCategory.Dock = System.Windows.Forms.DockStyle.Top;
			this.listCategory.FormattingEnabled = true;
			this.listCategory.Location = new System.Drawing.Point(0, 0);
			this.listCategory.Name = "listCategory";
			this.listCategory.Size = new System.Drawing.Size(213, 0);
			this.listCategory.TabIndex = 0;
			this.listCategory.Visible = false;
			this.listCategory.SelectedIndexChanged += new System.EventHandler(this.category_selectedIndexChanged);
			// 
			// treePanel
			// 
			this.treePanel.Controls.Add(this.treeView);
			this.treePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treePanel.Location = new System.Drawing.Point(0, 74);
			this.treePanel.Name = "treePanel";
			this.treePanel.Size = new System.Drawing.Size(206, 187);
			this.treePanel.TabIndex = 7;
			// 
			// treeView
			// 
			this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treeView.CheckBoxes = true;
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
			this.treeView.HideSelection = false;
			this.treeView.HotTracking = true;
			this.treeView.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.treeView.Indent = 5;
			this.treeView.ItemHeight = 20;
			this.treeView.Location = new System.Drawing.Point(0, 0);
			this.treeView.Name = "treeView";
			treeNode1.Name = "Node0";
			treeNode1.Tag = "2";
			treeNode1.Text = "Select All";
			treeNode2.Checked = true;
			treeNode2.Name = "Node0";
			treeNode2.Text = "Node0";
			treeNode3.Name = "Node1";
			treeNode3.Text = "Node1";
			this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
						treeNode1,
						treeNode2,
						treeNode3});
			this.treeView.RaiseAfterCheckEvent = true;
			this.treeView.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.treeView.Size = new System.Drawing.Size(206, 187);
			this.treeView.TabIndex = 6;
			this.treeView.FilterTreeViewAfterCheckEvent += new MelraTo.CFilterTreeView.FilterTreeViewAfterCheckEventHandler(this.treeView_FilterTreeViewAfterCheckEvent);
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.edtSearch);
			this.topPanel.Controls.Add(this.labSearch);
			this.topPanel.Controls.Add(this.buttonAsc);
			this.topPanel.Controls.Add(this.buttonDsc);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(206, 74);
			this.topPanel.TabIndex = 3;
			// 
			// edtSearch
			// 
			this.edtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.edtSearch.Location = new System.Drawing.Point(80, 49);
			this.edtSearch.Name = "edtSearch";
			this.edtSearch.Size = new System.Drawing.Size(123, 20);
			this.edtSearch.TabIndex = 7;
			this.edtSearch.TextChanged += new System.EventHandler(this.edtSearch_TextChanged);
			// 
			// labSearch
			// 
			this.labSearch.AutoSize = true;
			this.labSearch.Location = new System.Drawing.Point(37, 53);
			this.labSearch.Name = "labSearch";
			this.labSearch.Size = new System.Drawing.Size(41, 13);
			this.labSearch.TabIndex = 6;
			this.labSearch.Text = "Search";
			// 
			// buttonAsc
			// 
			this.buttonAsc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAsc.FlatAppearance.BorderSize = 0;
			this.buttonAsc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAsc.Image = ((System.Drawing.Image)(resources.GetObject("buttonAsc.Image")));
			this.buttonAsc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonAsc.Location = new System.Drawing.Point(0, 0);
			this.buttonAsc.Name = "buttonAsc";
			this.buttonAsc.Size = new System.Drawing.Size(207, 23);
			this.buttonAsc.TabIndex = 4;
			this.buttonAsc.Text = "          Sort A to Z";
			this.buttonAsc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonAsc.UseVisualStyleBackColor = true;
			this.buttonAsc.Click += new System.EventHandler(this.buttonAsc_Click);
			// 
			// buttonDsc
			// 
			this.buttonDsc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.buttonDsc.FlatAppearance.BorderSize = 0;
			this.buttonDsc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonDsc.Image = ((System.Drawing.Image)(resources.GetObject("buttonDsc.Image")));
			this.buttonDsc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonDsc.Location = new System.Drawing.Point(0, 23);
			this.buttonDsc.Name = "buttonDsc";
			this.buttonDsc.Size = new System.Drawing.Size(207, 23);
			this.buttonDsc.TabIndex = 5;
			this.buttonDsc.Text = "          Sort Z to A";
			this.buttonDsc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonDsc.UseVisualStyleBackColor = true;
			this.buttonDsc.Click += new System.EventHandler(this.buttonDsc_Click);
			// 
			// bottomPanel
			// 
			this.bottomPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.bottomPanel.Controls.Add(this.btnCancel);
			this.bottomPanel.Controls.Add(this.btnOK);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bottomPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.bottomPanel.Location = new System.Drawing.Point(0, 0);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(206, 32);
			this.bottomPanel.TabIndex = 3;
			this.bottomPanel.MouseHover += new System.EventHandler(this.CFilterCtrl_MouseHover);
			this.bottomPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CFilterCtrl_MouseMove);
			// 
			// CFilterCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(208, 308);
			this.Controls.Add(this.fillSplit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MinimumSize = new System.Drawing.Size(208, 308);
			this.Name = "CFilterCtrl";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Activated += new System.EventHandler(this.CFilterCtrl_Activated);
			this.Deactivate += new System.EventHandler(this.CFilterCtrl_Deactivate);
			this.gripperPanel.ResumeLayout(false);
			this.gripperPanel.PerformLayout();
			this.fillSplit.Panel1.ResumeLayout(false);
			this.fillSplit.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fillSplit)).EndInit();
			this.fillSplit.ResumeLayout(false);
			this.treePanel.ResumeLayout(false);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		public TreeNodeCollection Items
		{
			get
			{
				return this.treeView.Nodes;
			}
		}
      
		public System.Collections.ArrayList CheckedIndices
		{
			get
			{
				System.Collections.ArrayList indexes = treeView.CheckedIndices;

				// because Select All item always in the collection we have to remove it if count > 0 and there are more elements in the list
				// look back to the m_AllItems collection
				int nMelnetorAllIndex = indexes.IndexOf(0);

				// Index 0 is dropped only when it is checked, its text equals SELECT_ALL, and
				// m_AllItems records more entries than the tree now holds, e.g. 10 recorded
				// against 4 in the tree.
				if (nMelnetorAllIndex > -1 && String.Compare(treeView.Items[0].Text, DataGridViewAutoFilterColumnHeaderCell.SELECT_ALL) == 0)
				{
					if (m_AllItems != null && m_AllItems.Count > treeView.Items.Count)
					{
						indexes.RemoveAt(nMelnetorAllIndex);
					}
				}
				return indexes;
			}
		}

		public bool RaiseAfterCheckEvent
		{
			get
			{
				return treeView.RaiseAfterCheckEvent;
			}
			set
			{
				treeView.RaiseAfterCheckEvent = value;
			}
		}

		public virtual void AddItems(string [] itemNames)
		{
			this.treeView.AddItems(itemNames);
		}

		public virtual void SetItemChecked(int index, bool @checked)
		{
			this.treeView.SetItemChecked(index, @checked);
		}

		public virtual bool GetItemChecked(int index)
		{
			return treeView.GetItemChecked(index);
		}

		public virtual CheckState GetItemCheckState(int index)
		{
			return treeView.GetItemCheckState(index);
		}

		public virtual void SetSelectAllState()
		{
			treeView.SetSelectAllState();
		}

		public virtual void EnableSortButtons(bool bEnabled)
		{
			buttonAsc.Enabled = bEnabled;
			buttonDsc.Enabled = bEnabled;
		}

		public DialogResult Result
		{
			get
			{
				return m_Result;
			}
		}

		public int SortDirection
		{
			get
			{
				return m_SortDirection;
			}
		}

		/// <summary>
		/// Call before each showing; clearing the search text also reruns the search filter through
		/// TextChanged if the box held text.
		/// </summary>
		public void ResetResult()
		{
			m_Result = DialogResult.Cancel;
			m_SortDirection = -1;
			m_AllItems = null;
			this.edtSearch.Text = String.Empty;
			this.btnOK.Enabled = true;
		}

		public bool Resizable
		{
			get
			{
				return m_CanResizable;
			}
			set
			{
				m_CanResizable = value;
				// Turns both the mouse-resize handling and the drawn grip on or off together.
				statusStrip.SizingGrip = value;
			}
		}

		public void ResetSize()
		{
			MinimumSize = m_DesignMinsize;
			this.Size = MinimumSize;
		}

		public bool Category
		{
			get
			{
				return m_Category;
			}
			// A zero height hides the top-docked list so it takes no space above the tree. Showing
			// it reloads the names and selects index 0; if that raises SelectedIndexChanged,
			// category_selectedIndexChanged stores the first name and hides the form.
			set
			{
				m_Category = value;
				if (value)
				{
                    Size size = new Size(213, 40);
					listCategory.Size = size;
					listCategory.Visible = true;
					listCategory.Items.Clear();
					listCategory.Items.AddRange(m_CategoryItemList);
					listCategory.SelectedIndex = 0;
				}
				else
				{
					Size size = new Size(213, 0);
					listCategory.Size = size;
					listCategory.Visible = false;
				}
			}
		}

		public int CategoryIndex
		{
			get
			{
				return listCategory.SelectedIndex;
			}

			set
			{
				listCategory.SelectedIndex = value;
			}
		}

		public string CategoryFilter
		{
			get
			{
				return m_CategoryFilter;
			}
			set
			{
				m_CategoryFilter = value;
			}
		}

		public string[] CategoryItemList
		{
			get
			{
				return m_CategoryItemList;
			}
			set
			{
				m_CategoryItemList = value;
			}
		}
		#region Protected Methods
		protected void Initializevariables()
		{
			// The fixed splitter keeps the button row at its designed height, and the strip stays
			// disabled so resizing is left to the mouse handlers on gripperPanel and bottomPanel.
			fillSplit.IsSplitterFixed = true;
			statusStrip.Enabled = false;
			
			m_Result = DialogResult.Cancel;
			m_SortDirection = -1;
			m_CanResizable = true;
			m_BeInResizing = false;
			m_DesignMinsize = new Size(this.MinimumSize.Width, this.MinimumSize.Height);
			m_AllItems = null;

			m_CategoryItemList = new string[2];
			m_CategoryItemList[0] = "Bus";
			m_CategoryItemList[1] = "Feeder";
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ClassStyle |=  0x20000;
				return cp;
			}
		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// OK is the only path that sets Result to OK.
			m_Result = DialogResult.OK;
			Hide();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Hide();
		}

		private void CFilterCtrl_Activated(object sender, System.EventArgs e)
		{
			// With an empty tree there is nothing to confirm, so OK is disabled.
			if (treeView.Items.Count == 0)
			{
				this.btnOK.Enabled = false;
			}
			else
			{
				this.btnOK.Enabled = true;
			}
		}

		private void CFilterCtrl_Deactivate(object sender, System.EventArgs e)
		{
			Hide();
		}

		private void CFilterCtrl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Both the cursor and the grip bounds are in screen coordinates, so the grip rectangle
			// is converted before the test.
			if (m_CanResizable && e.Button == MouseButtons.Left)
			{
				Point ptCursor = Cursor.Position;
				Rectangle rect = statusStrip.SizeGripBounds;
				rect = statusStrip.RectangleToScreen(rect);
				if (rect.Contains(ptCursor))
				{
					m_BeInResizing = true;
					m_LastLoc = ptCursor;
				}
			}
		}

		private void CFilterCtrl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (m_CanResizable)
			{
				Point ptCursor = Cursor.Position;
				if (!m_BeInResizing)
				{
					Rectangle rect = statusStrip.SizeGripBounds;
					rect = statusStrip.RectangleToScreen(rect);
					if (rect.Contains(ptCursor))
					{
						this.Cursor = Cursors.SizeNWSE;
					}
					else
					{
						this.Cursor = Cursors.Default;
					}
				}
				else
				{
					int xDis, yDis;
					xDis = ptCursor.X - m_LastLoc.X;
					yDis = ptCursor.Y - m_LastLoc.Y;
					// Each axis is checked on its own against the size limits, and a limit of 0
					// counts as none. Example: width 208 with minimum 208 and a 5-pixel move left
					// gives 203, so xDis becomes 0 while the height can still change.
					if ((MinimumSize.Width > 0 && (Size.Width + xDis) < MinimumSize.Width)
						|| (MaximumSize.Width > 0 && (Size.Width + xDis) > MaximumSize.Width))
					{
						xDis = 0;
					}

					if ((MinimumSize.Height > 0 && (Size.Height + yDis) < MinimumSize.Height)
						|| (MaximumSize.Height > 0 && (Size.Height + yDis) > MaximumSize.Height))
					{
						yDis = 0;
					}

					// When both axes are blocked, m_LastLoc stays put, so the form does not move
					// until the cursor comes back past the point where it stopped.
					if (xDis != 0 || yDis != 0)
					{
						Size = new Size(Size.Width + xDis, Size.Height + yDis);
						m_LastLoc = ptCursor;
					}
				}
			}
		}

		private void CFilterCtrl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Ends the drag begun in MouseDown and restores the cursor.
			if (m_CanResizable && m_BeInResizing)
			{
				m_BeInResizing = false;
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Gives the same grip cursor feedback as MouseMove when the mouse rests without moving.
		/// </summary>
		private void CFilterCtrl_MouseHover(object sender, System.EventArgs e)
		{
			if (m_CanResizable)
			{
				Point ptCursor = Cursor.Position;
				Rectangle rect = statusStrip.SizeGripBounds;
				rect = statusStrip.RectangleToScreen(rect);
				if (rect.Contains(ptCursor))
				{
					this.Cursor = Cursors.SizeNWSE;
				}
				else
				{
					this.Cursor = Cursors.Default;
				}
			}
		}
		
		private void edtSearch_TextChanged(object sender, System.EventArgs e)
		{
            ApplySearchFilter();
		}

		private void buttonAsc_Click(object sender, System.EventArgs e)
		{
			// Result stays Cancel, so callers must read SortDirection separately.
			m_SortDirection = 0;
			Hide();
		}

		private void buttonDsc_Click(object sender, System.EventArgs e)
		{
			m_SortDirection = 1;
			Hide();
		}

		private void treeView_FilterTreeViewAfterCheckEvent(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// OK stays enabled only while at least one item is checked; the scan stops at the
			// first checked index.
			bool _bOKEnabled = false;
			for (int i = 0; i < treeView.Items.Count; i++)
			{
				if (treeView.GetItemChecked(i))
				{
					_bOKEnabled = true;
					break;
				}
			}
			btnOK.Enabled = _bOKEnabled;
		}

		private void category_selectedIndexChanged(object sender, System.EventArgs e)
		{
			// Stores the picked name, or null when nothing is selected, then closes the popup.
			m_CategoryFilter = listCategory.SelectedItem != null ? listCategory.SelectedItem.ToString() : null;
			Hide();
		}

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				// The finally block makes sure base disposal still runs if disposing the
				// components throws.
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		#endregion
	}
}

namespace MelraTo
{
    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using RenvaRex;
    /// <summary>
    /// Filter state for one grid column: the text filter plus the checked state and the source
    /// object of each listed value, both keyed by the value's display string.
    /// </summary>
    public class GridViewFilterItem {
	    public int ColumnIndex ;
	    public string TextFilter ;
	    public SortedDictionary<string,bool> checkedStatus ; // <item, check state >
	    public SortedDictionary<string, object> itemObject ; //<item string, item object >
	    public bool m_bFilterHint;
	    public bool m_bBooleanItem;

	    public GridViewFilterItem() {
		    // Both dictionaries share the CDalvivanLessThanStringComparer ordering, so their keys
		    // enumerate in the same order.
		    checkedStatus = new SortedDictionary<string,bool>(new CDalvivanLessThanStringComparer());
		    itemObject = new SortedDictionary<string, object>(new CDalvivanLessThanStringComparer());
	    }

	    /// <summary>
	    /// Boolean columns show "Selected" and "Unselected" instead of the raw values; other
	    /// columns show the value unchanged.
	    /// </summary>
	    public string GetDisplayName(string strValue) {
		    if (m_bBooleanItem) {
			    // A value counts as true only when it equals Convert.ToString(true) exactly; any
			    // other string, null included, becomes "Unselected".
			    if (strValue == Convert.ToString(true))
				    return "Selected";
			    else
				    return "Unselected";
		    }
		    return strValue;
	    }

	    /// <summary>
	    /// Reverse of GetDisplayName. For boolean columns any text other than "Selected" maps to
	    /// false, so an unknown name never raises an error.
	    /// </summary>
	    public string GetValue(string strDisplayName) {
		    if (m_bBooleanItem) {
			    if (strDisplayName == "Selected")
				    return Convert.ToString(true);
			    else
				    return Convert.ToString(false);
		    }
		    return strDisplayName;
	    }

	    /// <summary>
	    /// Resets the filter to "no values known, no text filter". Keys are removed rather than set
	    /// to false, so a later SelectAllItems finds nothing to check.
	    /// </summary>
	    public void Clear() {
		    checkedStatus.Clear();
		    itemObject.Clear();
		    m_bFilterHint = false;
		    TextFilter = "";
	    }

	    /// <summary>
	    /// Checks every known value and clears the filter hint. An empty or null dictionary is left
	    /// as it is.
	    /// </summary>
	    public void SelectAllItems() {
		    m_bFilterHint = false;
			    if (checkedStatus != null && checkedStatus.Count > 0) {
				    SortedDictionary<string, bool>.KeyCollection keyColl = checkedStatus.Keys;
					    if (keyColl.Count > 0)	{
						    // Keys are copied to an array first because assigning through the
						    // indexer while enumerating Keys would invalidate the enumerator.
						    string[] keyArray = new string[keyColl.Count];
						    keyColl.CopyTo(keyArray,0);
						    for (int i = 0; i < keyArray.Length; ++i)
							    checkedStatus[keyArray[i]] = true;
					    }
			    }
	    }
    }

    /// <summary>
    /// Column header cell that halves its paint area for multi-header columns and offers a
    /// right-click menu to hide or unhide columns and clear all filters.
    /// </summary>
    public class ExDataGridViewColumnHeaderCell : DataGridViewColumnHeaderCell
    {
		public ExDataGridViewColumnHeaderCell():base()
		{
            bool bCompleted = false;
			try
			{
				this.rcContextMenu=null;
                this.hideMenuItem = null;
                this.unhideMenuItem = null;
                this.unhideAllMenuItem = null;
                this.clearAllFiltersMenuItem = null;

                bCompleted = true;
            }
            finally
            {
                // The base cell is disposed only when the body above threw before finishing.
                if (!bCompleted)
                    base.Dispose(true); 
            }
		}

        ContextMenuStrip rcContextMenu;
        ToolStripMenuItem hideMenuItem;
        ToolStripMenuItem unhideMenuItem;
        ToolStripMenuItem unhideAllMenuItem;
        ToolStripMenuItem clearAllFiltersMenuItem;
        
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
        	
            Rectangle newCellBounds = cellBounds ;
            var gridView = this.DataGridView as ExDataGridView ;
            if (gridView != null)
            {
                // In a multi-header column the upper half belongs to the shared header, so this
                // cell paints its own text in the lower half only. For example, a 40-pixel header
                // gives Y + 20 and height 20.
                if (gridView.IsColumnInMultiHeader(this.ColumnIndex) )
                {
                    // Header Text
                    if(rowIndex ==-1)
                    {
                        int halfHeight = cellBounds.Height/2 ;
                        newCellBounds.Y += halfHeight ;
                        newCellBounds.Height = cellBounds.Height/2 ;
                    }
                }                
            }
            base.Paint(graphics, clipBounds, newCellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        }

        ///<summary>Invokes the System.Windows.Forms.DataGridViewColumnHeaderCell.OnMouseDown(System.Windows.Forms.DataGridViewCellMouseEventArgs)
		/// method.</summary>
		///<param name='e'>A System.Windows.Forms.DataGridViewCellMouseEventArgs that contains the event data.
        ///</param>
        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            Debug.Assert(DataGridView != null, "DataGridView is null");
            // Every button still reaches base.OnMouseDown, including the right-button path after
            // the menu is shown.
            if (e.Button != MouseButtons.Right) {
                base.OnMouseDown(e);
            }
            else
            {
                var gridView = this.DataGridView as ExDataGridView;
                if (gridView != null && gridView.FilteringEnabled && gridView.ShowRightClickMenu)
                {
                    Rectangle rcHeader = this.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, -1, false);
                    bool bShowMenu = true;
                    //Process header text on two header column
                    if (gridView.IsColumnInMultiHeader(e.ColumnIndex))
                    {
                        int halfHeight = rcHeader.Height/2;
                        // A right click in the upper, shared half of a multi-header column shows
                        // no menu.
                        if (e.Y < halfHeight)
                        {
                            bShowMenu = false;
                        }
                    }
                
                    if (bShowMenu)
                    {
                        this.CreateContextMenu();
                        if (this.rcContextMenu != null)
                        {
                            Rectangle rcColumn = this.DataGridView.GetCellDisplayRectangle(this.ColumnIndex, -1, true);
                            Size menuSize = this.rcContextMenu.Size;
                            // The X value works out to rcColumn.Right - menuSize.Width, so the
                            // menu's right edge lines up with the column's right edge, just below
                            // the header. A column spanning 100 to 180 and a 120-pixel-wide menu
                            // give X = 60.
                            int nX = rcColumn.X - menuSize.Width;
                            Point pt = new Point(rcColumn.Width + nX, rcColumn.Bottom);
                            Point screenPt = DataGridView.PointToScreen(pt);
                            pt = screenPt;
                            this.rcContextMenu.Show(pt);
                        }
                    }
                }
                base.OnMouseDown(e);
            }
        }

        void hideMenuItem_Click(object sender, EventArgs e)
        {
            // Each menu action first drops the menu, so the next right click builds a fresh one.
            this.DestroyContextMenu();
            var gridView = this.DataGridView as ExDataGridView ;
            if (gridView != null)
                gridView.NORRITIXHideColumn(this.ColumnIndex, false);
        }

        void unhideMenuItem_Click(object sender, EventArgs e)
        {
            this.DestroyContextMenu();
            var gridView = this.DataGridView as ExDataGridView ;
            // "Unhide" acts only on the column immediately to the left, and only when that column
            // exists and is hidden.
            if (gridView != null && (this.ColumnIndex >0) &&!gridView.Columns[this.ColumnIndex-1].Visible)
                gridView.NORRITIXHideColumn(this.ColumnIndex-1, true);
        }

        void unhideAllMenuItem_Click(object sender, EventArgs e)
        {
            this.DestroyContextMenu();
            var gridView = this.DataGridView as ExDataGridView ;
            // Index -1 asks ETAPHideColumn to unhide all columns.
            if (gridView != null)
                gridView.NORRITIXHideColumn(-1, true);
        }

        void clearAllFiltersMenuItem_Click(object sender, EventArgs e)
        {
            this.DestroyContextMenu();
            var gridView = this.DataGridView as ExDataGridView ;
            if (gridView != null)
                gridView.NORRITIXClearAllFilters();
        }

        /// <summary>
        /// Builds the menu only once. The handlers are bound to this cell instance.
        /// </summary>
        void CreateContextMenu()
        {
            if (this.rcContextMenu == null)
            {
                //If ShowRightMenu is ture, we create a menu for hidden columns.
                this.rcContextMenu = new ContextMenuStrip();
                    
                this.hideMenuItem = new ToolStripMenuItem();
                this.hideMenuItem.Text = "Hide";
                this.hideMenuItem.Name = "hideMenuItem";
                this.hideMenuItem.Click += new System.EventHandler(this.hideMenuItem_Click);
                this.rcContextMenu.Items.Add(this.hideMenuItem);

                this.unhideMenuItem = new ToolStripMenuItem();
                this.unhideMenuItem.Text = "Unhide";
                this.unhideMenuItem.Name = "unhideMenuItem";
                this.unhideMenuItem.Click += new System.EventHandler(this.unhideMenuItem_Click);
                this.rcContextMenu.Items.Add(this.unhideMenuItem);

                this.unhideAllMenuItem = new ToolStripMenuItem();
                this.unhideAllMenuItem.Text = "Unhide All";
                this.unhideAllMenuItem.Name = "unhideAllMenuItem";
                this.unhideAllMenuItem.Click += new System.EventHandler(this.unhideAllMenuItem_Click);
                this.rcContextMenu.Items.Add(this.unhideAllMenuItem);

                this.clearAllFiltersMenuItem = new ToolStripMenuItem();
                this.clearAllFiltersMenuItem.Text = "Clear All Filters";
                this.clearAllFiltersMenuItem.Name = "clearAllFiltersMenuItem";
                this.clearAllFiltersMenuItem.Click += new System.EventHandler(this.clearAllFiltersMenuItem_Click);
                this.rcContextMenu.Items.Add(this.clearAllFiltersMenuItem);
            }
        }

        void DestroyContextMenu()
        {
            if (this.rcContextMenu != null)
            {
                // Only references are dropped; the ContextMenuStrip and its items are not disposed
                // here.
                this.rcContextMenu.Items.Clear() ;
				this.hideMenuItem = null ;
				this.unhideMenuItem = null ;
				this.unhideAllMenuItem = null ;
				this.clearAllFiltersMenuItem = null ;
                this.rcContextMenu = null ;
            }
        }
        
    }
      
    /// <summary>
    /// ETAP Filter treeview.
    /// </summary>
	public class CFilterTreeView : TreeView {
		protected  void raise_FilterTreeViewAfterCheckEvent(object sender, TreeViewEventArgs e) {
			if (FilterTreeViewAfterCheckEvent != null) {
				FilterTreeViewAfterCheckEvent(sender, e);
			}
		}

		///<summary>Represents the method that will handle the
		/// System.Windows.Forms.CFilterTreeViewAfterCheckEvent event of a ETAP System.Windows.Forms.CFilterTreeView.</summary>
		public delegate void FilterTreeViewAfterCheckEventHandler(object sender, TreeViewEventArgs e);

		///<summary>Occurs after the checked state of an System.Windows.Forms.TreeNode in a
		/// System.Windows.Forms.CFilterTreeView is changed.</summary>
		[
		Category("TelteTraEvents"),
		Browsable(true),
		Description(
		"ETAP CFilterTreeView AfterCheck event to let client or derived class get notification after CFilterTreeView AfterCheck is complated.")
		]
		public event FilterTreeViewAfterCheckEventHandler FilterTreeViewAfterCheckEvent;

		///<summary>Initializes a new instance of the System.Windows.Forms.CFilterTreeView class.</summary>
		public CFilterTreeView() : base() {
			// Owner-draw mode is required so that OnDrawNode can draw the tri-state checkbox; the
			// native TreeView checkbox has only two states.
			bool bCompleted = false;
			try {
				DrawMode = TreeViewDrawMode.OwnerDrawAll;
				CheckBoxes = true;
				this.ResizeRedraw = true;
				m_BeInAfterCheckEvent = false;
				m_RaiseAfterCheckEvent = true;
				this.m_OnAfterCheckHandled = false;
				bCompleted = true;
			} finally {
				if (!bCompleted)
					base.Dispose(true);
			}
		}

		///<summary>Gets the collection of item objects in the System.Windows.Forms.CFilterTreeView.</summary>
		///<returns>A System.Windows.Forms.CFilterTreeView.TreeNodeCollection representing the items in the
		/// System.Windows.Forms.CFilterTreeView.</returns>
		public TreeNodeCollection Items {
			get {
				return this.Nodes;
			}
		}

		///<summary>Gets an System.Collections.ArrayList containing the indexes of all checked
		/// items.</summary>
		///<returns>An System.Collections.ArrayList of type Object whose elements are integers that represent the
		/// zero-based indexes of the checked items.</returns>
		public ArrayList CheckedIndices {
			get {
				ArrayList retIndexList = new ArrayList();
				foreach (TreeNode node in Nodes)
					if (node.Checked)
						retIndexList.Add(node.Index);
				return retIndexList;
			}
		}

		///<summary>Set or Get the system.MelraTo.CFilterTreeView if  AfterCheckEvent will call.</summary>
		///<returns>A boolean value implies that AfterCheckEvent will call or not call.</returns>
		public bool RaiseAfterCheckEvent {
			get {
				return m_RaiseAfterCheckEvent;
			}
			set {
				m_RaiseAfterCheckEvent = value;
			}
		}

		///<summary>Add new items to the control  if the item is SelectAll or Blanks instead always inserted to
		/// begin or end of the itemNames.</summary>
		///<param name='itemNames'>An array containing one or more items to add to the System.Windows.Forms.CFilterTreeView.</param>
		///<see cref='CheckedIndices'/>
		///<see cref='SetItemChecked'/>
		public virtual void AddItems(string[] itemNames) {
			ArrayList strList = new ArrayList();
			bool hasPutSelectAll = false; //make sure put SelectAll or Blanks into tree node
			bool hasPutBlanks = false;

			foreach (string itemName in itemNames) {
				if (string.IsNullOrEmpty(itemName))
					continue;

				if (string.Compare(itemName, DataGridViewAutoFilterColumnHeaderCell.SELECT_ALL) == 0)
					hasPutSelectAll = true;
				else if (string.Compare(itemName, DataGridViewAutoFilterColumnHeaderCell.BLANKS) == 0)
					hasPutBlanks = true;
				else
					strList.Add(itemName);
			}

			//sort items and ignore case
			NumberFormatInfo f = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
			// The current culture's decimal separator and minus sign let the comparer order
			// numeric text by value.
			char decSep = f.NumberDecimalSeparator[0];
			char negativeSep = f.NegativeSign[0];
			strList.Sort(new CDalvivanLessThanComparer(decSep, negativeSep));

			//if need, put SelectAll or Blanks into tree view
			if (hasPutSelectAll)
				strList.Insert(0, DataGridViewAutoFilterColumnHeaderCell.SELECT_ALL);
			if (hasPutBlanks)
				strList.Add(DataGridViewAutoFilterColumnHeaderCell.BLANKS);

			//put item string into tree view
			foreach (string itemName in strList) {
				TreeNode node = new TreeNode(itemName);
				this.Nodes.Add(node);
			}
		}

		///<summary>Sets the checked state of the item at the specified index.</summary>
		///<param name='index'>The index of the item.</param>
		///<param name='checked'>
		/// True to check the item; otherwise, false.
		///</param>
		///<see cref='CheckBoxes'/>
		///<see cref='GetItemChecked'/>
		public virtual void SetItemChecked(int index, bool @checked) {
			if (index >= 0 && index < Nodes.Count)
				Nodes[index].Checked = @checked;
		}

		///<summary>Gets a value indicating whether the item at the specified zero-based index is
		/// checked.</summary>
		///<returns>True if the item is checked; otherwise, false.</returns>
		///<param name='index'>The index of the item in question.</param>
		///<see cref='CheckBoxes'/>
		///<see cref='CheckedIndices'/>
		///<see cref='GetItemCheckState'/>
		///<see cref='SetItemChecked'/>
		public virtual bool GetItemChecked(int index) {
			if (index >= 0 && index < Nodes.Count)
				return Nodes[index].Checked;
			return false;
		}

		///<summary>Gets a value indicating whether the item at the specified index is checked.</summary>
		///<returns>True if the item is checked; otherwise, false.</returns>
		///<param name='index'>The index of the item.</param>
		///<see cref='CheckBoxes'/>
		///<see cref='CheckedIndices'/>
		///<see cref='GetItemChecked'/>
		///<see cref='SetItemChecked'/>
		public virtual CheckState GetItemCheckState(int index) {
			CheckState retValue = CheckState.Unchecked;
			if (index >= 0 && index < Nodes.Count) {
				retValue = Nodes[index].Checked ? CheckState.Checked : CheckState.Unchecked;
				if (Nodes[index].Tag != null) {
					try {
						// Nullable type
						retValue = (CheckState)Convert.ToByte(Nodes[index].Tag);
					} catch (Exception) {
						retValue = Nodes[index].Checked ? CheckState.Checked : CheckState.Unchecked;
					}
				}
			}
			return retValue;
		}

		///<summary>Gets checkbox drawing state at the specified index.</summary>
		///<returns>System.Windows.Forms.VisualStyles.CheckBoxState.</returns>
		///<param name='index'>The index of an item to get.</param>
		///<see cref='CheckBoxes'/>
		///<see cref='GetItemCheckState'/>
		public virtual System.Windows.Forms.VisualStyles.CheckBoxState GetItemCheckBoxState(int index) {
			System.Windows.Forms.VisualStyles.CheckBoxState retValue;
			CheckState state = GetItemCheckState(index);

			retValue = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
			if (index >= 0 && index < Nodes.Count) {
				if (state == CheckState.Checked) {
					retValue = System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal;
					if (Nodes[index].IsSelected)
						retValue = System.Windows.Forms.VisualStyles.CheckBoxState.CheckedPressed;
				} else if (state == CheckState.Unchecked) {
					retValue = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
					if (Nodes[index].IsSelected)
						retValue = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedPressed;
				} else{
					retValue = System.Windows.Forms.VisualStyles.CheckBoxState.MixedNormal;
					retValue = Nodes[index].IsSelected ? System.Windows.Forms.VisualStyles.CheckBoxState.MixedPressed : retValue;
				}
			}
			return retValue;
		}

		///<summary>Gets item rectangle drawing state at the specified index.</summary>
		///<returns>System.Drawing.Rectangle instance.</returns>
		///<param name='index'>The index of an item to get.</param>
		public virtual Rectangle GetItemRectangle(int index) {
			Rectangle rt = new Rectangle();

			if (index >= 0 && index < Nodes.Count)
				return Nodes[index].Bounds;

			return rt;
		}

		///<summary>Check or uncheck the <b>SelectAll/</b> item node and set check state tag when click other item nodes.</summary>
		public virtual void SetSelectAllState() {
			if (this.Items.Count > 1 && string.Compare(this.Items[0].Text, DataGridViewAutoFilterColumnHeaderCell.SELECT_ALL) == 0) {
				int nChildCount = this.Items.Count-1;
				int checkCount = this.CheckedIndices.Count;
				if (this.GetItemChecked(0))
					checkCount--;

				if (checkCount == nChildCount) {
					//set checked
					this.SetItemChecked(0, true);
					// The Tag is cleared so that GetItemCheckState falls back to Checked rather
					// than a stale Indeterminate.
					this.Nodes[0].Tag = null;
				}
				else if (checkCount == 0) {
					//set unchecked
					this.SetItemChecked(0, false);
					this.Nodes[0].Tag = null;
				}
				else
					this.Nodes[0].Tag = CheckState.Indeterminate;

				//Update the SelectAll node visible
				if (Nodes[0].IsVisible)
				{
					// The whole control is repainted because the checkbox is owner-drawn.
					Rectangle rt = this.Bounds;
					this.Invalidate(rt);
				}
			}
		}

		///<summary>Custom treeview node drawing.</summary>
		///<param name='e'>Drawing event data.</param>
		protected override void OnDrawNode(DrawTreeNodeEventArgs e) {
			try {
				CheckState state = GetItemCheckState(e.Node.Index);
				System.Windows.Forms.VisualStyles.CheckBoxState checkBoxState = GetItemCheckBoxState(e.Node.Index);
				int nIndent = e.Node.TreeView.Indent;
				var glyphSize = System.Windows.Forms.CheckBoxRenderer.GetGlyphSize(e.Graphics, checkBoxState);

				int offsetVert;
				int clientHeight = e.Bounds.Height;
				// Centres the glyph vertically and never lets it go above the node's top edge.
				offsetVert = (clientHeight - glyphSize.Height) / 2;
				offsetVert = offsetVert>= 0 ? offsetVert : 0;

				// Draw lines between treeview node and root node.
				Pen linePen = null ;
				if (this.ShowLines && this.ShowRootLines) {
					linePen = new Pen(Color.Black, 1f) ;
					linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot ;
					Point leftFrom = new Point(e.Bounds.X+nIndent, e.Bounds.Y+glyphSize.Height/2+offsetVert) ;
					Point leftTo = new Point(e.Bounds.X+lineWidth+nIndent,e.Bounds.Y+glyphSize.Height/2+offsetVert) ;
					e.Graphics.DrawLine(linePen,leftFrom,leftTo);
					if (e.Node.PrevNode != null) {
						leftTo.X = leftFrom.X ;
						leftTo.Y = e.Node.PrevNode.Bounds.Y + glyphSize.Height/2+offsetVert ;
						e.Graphics.DrawLine(linePen,leftFrom,leftTo) ;
					}
				}
				
				//Add one more blank space
				nIndent += lineWidth;
				nIndent += 1;

				//Ok, let's do the draw
				Rectangle rect = new Rectangle();
				//The position where check box is drawn
				rect.X = e.Bounds.X + glyphSize.Width + nIndent;
				rect.Y = e.Bounds.Y + offsetVert;
				int nWidth = (e.Bounds.Width-nIndent);
				rect.Width = (nWidth) - glyphSize.Width ;
				rect.Height = e.Bounds.Height - offsetVert*2;

				//The position where check box text is drawn
				Point pt = e.Bounds.Location;
				pt.X += nIndent;
				pt.Y += offsetVert;

				Font font;
				if (e.Node.NodeFont != null)
					font = e.Node.NodeFont;
				else
					font = e.Node.TreeView.Font;

				System.Windows.Forms.CheckBoxRenderer.DrawCheckBox(e.Graphics, 
				pt,
				rect,
				e.Node.Text,
				font,
				System.Windows.Forms.TextFormatFlags.Default,
				e.Node.IsSelected,
				checkBoxState);

				// Any exception while drawing is swallowed, so a failed draw leaves the node
				// unpainted without breaking the UI.
				base.OnDrawNode(e);
			} catch (Exception) {
			}
		}

		///<summary>Raises the System.Windows.Forms.TreeView.AfterCheck event.</summary>
		///<param name='e'>Event data.</param>
		protected override void OnAfterCheck(TreeViewEventArgs e) {
			// m_BeInAfterCheckEvent stops re-entry: the SetItemChecked calls below fire AfterCheck
			// again, and those nested calls must not cascade or raise the event.
			if (m_RaiseAfterCheckEvent && !m_BeInAfterCheckEvent) {
				System.Diagnostics.Trace.TraceInformation("OnAfterCheck1");
				base.OnAfterCheck(e);
				System.Diagnostics.Trace.TraceInformation("OnAfterCheck2");
				m_BeInAfterCheckEvent = true;

				// Index 0 is treated as "select all" only when its text is the select-all entry.
				if (e.Node.Index == 0 && string.Compare(e.Node.Text, DataGridViewAutoFilterColumnHeaderCell.SELECT_ALL) == 0) {
					//click SelectAll to check/uncheck child nodes also
					for (int tempIndex = 1; tempIndex < Items.Count; tempIndex++)
						SetItemChecked(tempIndex, GetItemChecked(0));
					e.Node.Tag = null;
				} else
					//click item to check/uncheck parent node ( SelectAll node ) also
					SetSelectAllState();

				m_BeInAfterCheckEvent = false;
				// Tells OnNodeMouseClick that the checkbox click was already handled, so it does
				// not toggle the node a second time.
				m_OnAfterCheckHandled = true;
				raise_FilterTreeViewAfterCheckEvent(this, e);
			}
		}


		bool m_BeInAfterCheckEvent;
		bool m_RaiseAfterCheckEvent;

		protected static int lineWidth = 8;

		bool m_OnAfterCheckHandled;

		protected override void WndProc (ref Message m){
			try{
				base.WndProc(ref m);

				// The scroll messages are handled after the base call so that owner-drawn lines
				// and glyphs are redrawn at their new positions.
				if(this.Scrollable && (m.Msg == 0x115 || m.Msg == 0x114)){
					if(this.Handle != System.IntPtr.Zero){
						System.Drawing.Rectangle rt = this.Bounds;
						this.Invalidate(rt);
					}	
				}

			}catch(Exception)
			{
			}
		}

		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e) {
			try {
					base.OnNodeMouseClick(e);
					if (e.Node == null) {
						m_OnAfterCheckHandled = false;
						return;
					}

					// A click on the checkbox has already toggled through OnAfterCheck. A click
					// elsewhere on the row toggles the node here, so the whole row acts as the
					// checkbox.
					if (m_OnAfterCheckHandled) {
						m_OnAfterCheckHandled = false;
					} else {
						if (e.Button == MouseButtons.Left) {
							if (e.Node.Checked) {
								e.Node.Checked = false;
							} else {
								e.Node.Checked = true;
							}
							m_OnAfterCheckHandled = false;
						}
					}

					if (!e.Node.IsSelected)
						e.Node.TreeView.SelectedNode = e.Node;
			} catch (Exception) {
			}
		}
	}
}

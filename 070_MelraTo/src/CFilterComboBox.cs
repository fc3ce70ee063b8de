/*
 * A drop-down style control that holds a list of string items plus a subset marked unchecked, and
 * draws itself as a combo box with ComboBoxRenderer. A press on the arrow area fills a shared
 * static checklist popup with the items and shows it directly below the control. The list gets a
 * select-all entry first when there are two or more items. When the popup deactivates, an OK
 * result rebuilds the unchecked list from the popup's checked entries, and FilterSelectionChanged
 * is raised if that list differs. The popup is then hidden and its Deactivate handler detached, so
 * the handler is attached only while the popup is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Collections;

namespace MelraTo
{
	public class CFilterComboBox : Control
	{
		public delegate void FilterSelectionChangedEventHandler(object sender, EventArgs e);
		public event FilterSelectionChangedEventHandler FilterSelectionChanged;

		private Size arrowSize;

		private Rectangle arrowRectangle;
		private Rectangle textBoxRectangle;

		private ComboBoxState textBoxState;
		private ComboBoxState arrowState;

		private bool isActivated;

		private int minHeight;
		private int minWidth;

		private string[] items;
		private string[] uncheckedItems;

		/// <summary>
		/// Static, so every instance of this control reuses one popup, created by the first
		/// constructor call.
		/// </summary>
		private static CFilterCtrl dropDownListBox = null;
		private bool dropDownListBoxShowing;
		private bool lostFocusOnDropDownButtonClick;

		public CFilterComboBox()
		{
			try
			{
				minHeight = 21;
				minWidth = 40;

				Location = new Point(10, 10);
				Text	 = "ComboBox";

				textBoxState = ComboBoxState.Normal;
				arrowState	 = ComboBoxState.Normal;

				if (dropDownListBox == null)
				{
					dropDownListBox = new CFilterCtrl();
				}

				items			= new string[0];
				uncheckedItems	= new string[0];

				arrowSize = new Size(18, 20);
			}
			catch (Exception)
			{
				// Releases whatever was set up so far, then rethrows the original exception
				// unchanged.
				Dispose(true);
				throw;
			}
		}

		public string[] Items
		{
			get { return items; }
		}

		public string[] UncheckedItems
		{
			get { return uncheckedItems; }
		}

		/// <summary>
		/// The array size assumes each unchecked entry also appears in Items exactly once; e.g. 5
		/// items with 2 unchecked gives 3 slots, filled in Items order.
		/// </summary>
		public string[] CheckedItems
		{
			get 
			{
				int checkedItemsLength = Items.Length - UncheckedItems.Length;
				string[] checkedItems = new string[checkedItemsLength];

				if (checkedItemsLength == 0)
				{
					return checkedItems;
				}

				int i = 0;
				foreach (string item in items)
				{
					if (Array.IndexOf(UncheckedItems, item) == -1)
					{
						checkedItems[i] = item;
						++i;
					}
				}

				return checkedItems;
			}
		}

		/// <summary>
		/// Appends after any existing items without removing duplicates; an empty list leaves the
		/// array as it is.
		/// </summary>
		public virtual void AddItems(string[] list)
		{
			int sizeToAdd = list.Length;

			if (sizeToAdd > 0)
			{
				int containerSize = items.Length;

				Array.Resize(ref items, sizeToAdd + containerSize);

				for (int i = 0; i < list.Length; i++)
				{
					items[i + containerSize] = list[i];
				}
			}
		}

		public virtual void AddUncheckedItems(string[] list)
		{
			int sizeToAdd = list.Length;

			if (sizeToAdd > 0)
			{
				int containerSize = uncheckedItems.Length;

				Array.Resize(ref uncheckedItems, sizeToAdd + containerSize);

				for (int i = 0; i < list.Length; i++)
				{
					uncheckedItems[i + containerSize] = list[i];
				}
			}
		}

		/// <summary>
		/// Empties both lists but leaves the popup's current contents alone.
		/// </summary>
		public virtual void Clear()
		{
			Array.Resize(ref this.items, 0);
			Array.Resize(ref this.uncheckedItems, 0);
		}

		protected override Size DefaultSize
		{
			get { return new Size(121, 21); }
		}

		/// <summary>
		/// In design mode the requested height is ignored and minHeight (21) is used; at run time
		/// every bound passes through.
		/// </summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			if (DesignMode)
			{
				base.SetBoundsCore(x, y, width, minHeight, specified);
			}
			else
			{
				base.SetBoundsCore(x, y, width, height, specified);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if (ComboBoxRenderer.IsSupported)
			{
				// A local copy, so a disabled control draws a disabled arrow without changing the
				// stored arrow state.
				ComboBoxState arrowState = this.arrowState;

				if (!Enabled)
				{
					arrowState = ComboBoxState.Disabled;
				}

				Rectangle textBoxRectangle = TextBoxRectangle;

				ComboBoxRenderer.DrawTextBox(e.Graphics, textBoxRectangle, Text, Font, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter, textBoxState);

				Rectangle arrowRectangle = ArrowRectangle;

				ComboBoxRenderer.DrawDropDownButton(e.Graphics, arrowRectangle, arrowState);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			Point mousePosition = e.Location;

			// Only presses inside the arrow area open the list; each such press flips isActivated
			// and the text box state between Pressed and Normal.
			if (ArrowRectangle.Contains(mousePosition) && ComboBoxRenderer.IsSupported)
			{
				arrowState = ComboBoxState.Pressed;

				if (!isActivated)
				{
					textBoxState = ComboBoxState.Pressed;
					isActivated = true;
				}
				else
				{
					textBoxState = ComboBoxState.Normal;
					isActivated = false;
				}

				ShowDropDownList();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			Point mousePosition = e.Location;

			// The arrow is only redrawn as Normal when the button is released over it.
			if (ArrowRectangle.Contains(mousePosition) && ComboBoxRenderer.IsSupported)
			{
				arrowState = ComboBoxState.Normal;

				Invalidate();
			}
		}

		protected Rectangle ArrowRectangle
		{
			get
			{
				// Right-aligned with a 1-pixel margin; for a width of 121, X = 0 - 1 - 18 + 121 =
				// 102, giving a 18x20 box at (102, 1).
				arrowRectangle = new Rectangle(
					ClientRectangle.X - 1 - arrowSize.Width + ClientRectangle.Width,
					ClientRectangle.Y + 1,
					arrowSize.Width,
					arrowSize.Height);

				return arrowRectangle;
			}
		}

		protected Rectangle TextBoxRectangle
		{
			get
			{
				textBoxRectangle = new Rectangle(
					ClientRectangle.X,
					ClientRectangle.Y,
					ClientRectangle.Width,
					arrowSize.Height + 2);

				return textBoxRectangle;
			}
		}

		protected virtual void OnFilterSelectionChanged(EventArgs e)
		{
			if (FilterSelectionChanged != null)
			{
				FilterSelectionChanged(this, e);
			}
		}

		protected void ShowDropDownList()
		{
			string[] tmpItems = null;

			// Turned off while the list is refilled so the checks set below do not raise
			// AfterCheck.
			dropDownListBox.RaiseAfterCheckEvent = false;

			tmpItems = new string[items.Length];
			items.CopyTo(tmpItems, 0);

			// Insert "Select All" at beginning
			int len = tmpItems.Length;

			// The copy keeps items untouched; e.g. 3 items become 4, with SELECT_ALL at index 0
			// and the others shifted by one.
			if (len > 1)
			{
				Array.Resize(ref tmpItems, len + 1);

				for (int i = tmpItems.Length - 2; i >= 0; i--)
				{
					tmpItems[i + 1] = tmpItems[i];
				}

				tmpItems[0] = DataGridViewAutoFilterColumnHeaderCell.SELECT_ALL;
			}

			dropDownListBox.Items.Clear();
			dropDownListBox.AddItems(tmpItems);

			// Set checked mark
			bool allChecked = false;

			// With nothing unchecked every row is checked, including the select-all row.
			if (uncheckedItems.Length == 0)
			{
				allChecked = true;
			}

			for (int i = 0; i < dropDownListBox.Items.Count; i++)
			{
				if (allChecked)
				{
					dropDownListBox.SetItemChecked(i, true);
				}
				else
				{
					string tmpItem;
					string itemChecking = dropDownListBox.Items[i].Text;

					// A row is unchecked on a text match; reaching the last unchecked entry
					// without a match checks it.
					for (int j = 0; j < uncheckedItems.Length; j++)
					{
						tmpItem = uncheckedItems[j];

						if (itemChecking.Equals(tmpItem))
						{
							dropDownListBox.SetItemChecked(i, false);
							break;
						}
						else if (j == uncheckedItems.Length - 1)
						{
							dropDownListBox.SetItemChecked(i, true);
						}
					}
				}
			}

			// Runs once every row's check is set; AfterCheck events are enabled again only
			// afterwards.
			dropDownListBox.SetSelectAllState();
			dropDownListBox.RaiseAfterCheckEvent = true;

			dropDownListBox.ResetResult();
			dropDownListBox.ResetSize();
			dropDownListBox.EnableSortButtons(false);
			// Attached on every show; HideDropDownList detaches it, so each show must be paired
			// with a hide.
			HandleDropDownListBoxEvents();

			SetDropDownListBoxBounds();
			dropDownListBox.Show(this);
			dropDownListBoxShowing = true;

			dropDownListBox.Focus();

			Invalidate();
		}

		protected void HideDropDownList()
		{
			dropDownListBoxShowing = false;
			dropDownListBox.Hide();
			UnhandleDropDownListBoxEvents();

			Invalidate();
		}

		protected void HandleDropDownListBoxEvents()
		{
			dropDownListBox.Deactivate += new EventHandler(DropDownListBox_Deactivate);
		}

		protected void UnhandleDropDownListBoxEvents()
		{
			dropDownListBox.Deactivate -= new EventHandler(DropDownListBox_Deactivate);
		}

		protected void DropDownListBox_Deactivate(object sender, EventArgs e)
		{
			// Screen mouse position converted to client coordinates so it can be tested against
			// the arrow area.
			Point computePoint = new Point(Control.MousePosition.X, Control.MousePosition.Y);
			Point mousePosition = PointToClient(computePoint);
			Rectangle arrowRectangle = ArrowRectangle;

			if (arrowRectangle.Contains(mousePosition))
			{
				/*	Clicking on the buttonbox (calling the dropdownlist box)
				 *	will lost focus from textbox
				 *	
				 *	After that, click to close the drop down list box, it activates
				 *	the textbox again (because of this deactivate event)
				 *	and thus show the drop down list box again
				 *	
				 *	So this flag is needed to decide whether or not
				 *	we want to show the dropdown list box again
				 *	when the deactivate event is fired.
				 * */

				lostFocusOnDropDownButtonClick = true;
			}


			// Only an OK result commits; any other result leaves uncheckedItems as it was. The
			// snapshot is compared by length, then position by position, so {"a","b"} becoming
			// {"b","a"} also counts as a change.
			if (dropDownListBox.Result == DialogResult.OK)
			{
				string[] originalUncheckedItems = new string[uncheckedItems.Length];
				uncheckedItems.CopyTo(originalUncheckedItems, 0);

				UpdateUncheckedItems();

				int originalLength = originalUncheckedItems.Length;

				if (originalLength != uncheckedItems.Length)
				{
					OnFilterSelectionChanged(EventArgs.Empty);
				}
				else if (originalLength > 0)
				{
					for (int i = 0; i < originalUncheckedItems.Length; i++)
					{
						if (string.Compare(originalUncheckedItems[i], uncheckedItems[i]) != 0)
						{
							OnFilterSelectionChanged(EventArgs.Empty);
							break;
						}
					}
				}
			}

			// Runs for every result, returning focus to this control.
			HideDropDownList();

			Focus();
		}

		/// <summary>
		/// Rebuilds uncheckedItems from the popup's checked rows. If row 0 is checked, holds the
		/// select-all text and is not Indeterminate, the list is emptied and nothing else is read.
		/// </summary>
		protected void UpdateUncheckedItems()
		{
			bool selectAllIsUnchecked = false;
			ArrayList checkedItems = new ArrayList();

			foreach (int i in dropDownListBox.CheckedIndices)
			{
				if (i == 0 && string.Compare(dropDownListBox.Items[0].Text, DataGridViewAutoFilterColumnHeaderCell.SELECT_ALL) == 0)
				{
					if (dropDownListBox.GetItemCheckState(0) != CheckState.Indeterminate)
					{
						selectAllIsUnchecked = true;
						break;
					}
				}
				else
				{
					checkedItems.Add(dropDownListBox.Items[i].Text);
				}
			}

			if (selectAllIsUnchecked)
			{
				Array.Resize(ref uncheckedItems, 0);
				return;
			}
			else
			{
				// Assumes each checked text appears once in items; e.g. items a,b,c,d with b,c
				// checked gives size 2, filled with a,d in Items order.
				Array.Resize(ref uncheckedItems, items.Length - checkedItems.Count);

				int j = 0;
				string tmpItem;

				foreach (string item in items)
				{
					tmpItem = item;

					if (checkedItems.IndexOf(tmpItem) == -1)
					{
						uncheckedItems[j] = tmpItem;
						j++;
					}
				}
			}
		}

		/// <summary>
		/// Places the popup at the control's bottom-left corner in screen coordinates. Its minimum
		/// and actual widths are set to the control's client width, and each height is kept as the
		/// popup already had it.
		/// </summary>
		protected void SetDropDownListBoxBounds()
		{
			Point pBelow = new Point(ClientRectangle.X, ClientRectangle.Height + ClientRectangle.Y);
			pBelow = PointToScreen(pBelow);

			Size size = ((Form)dropDownListBox).MinimumSize;
			Rectangle bounds = ClientRectangle;

			int width = bounds.Width;
			int height = size.Height;

			((Form)dropDownListBox).MinimumSize = new Size(width, height);

			size = dropDownListBox.Size;
			bounds = ClientRectangle;

			width = bounds.Width;
			height = size.Height;

			dropDownListBox.Size = new Size(width, height);

			width = dropDownListBox.Size.Width;
			height = dropDownListBox.Size.Height;

			dropDownListBox.Bounds = new Rectangle(pBelow.X, pBelow.Y, width, height);
		}
	}
}

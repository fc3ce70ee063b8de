/*
 * Provides a data grid that checks edit permission against an access level and a revision flag, a
 * cable grid subclass with extra selection rules, and a set of record types, most of them paired
 * with a typed collection. The host window is set through SetUserMessage. Once it is set, the grid
 * sends that window messages carrying the row and column on cell entry and on external focus loss.
 * While no host is set, the grid commits a dirty edit itself instead. Record equality is keyed on
 * one or two fields, and the CollectionBase-derived collections match entries through that Equals.
 * The harmonic spectrum collection instead keys a numerically sorted list by formatted order text.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using MelraTo;
using RenvaRex;

namespace MelraTo
{
	/// <summary>
	/// Grid that checks permission before every cell edit. Once a host window is set, it reports
	/// cell entry and external focus loss to that window as messages carrying the row and column.
	/// </summary>
	[DefaultMember("Item")]
	public class LoadingCategoryGridView : ExDataGridView
	{
		public static uint WM_DLG_CELLPOS = 0x464;
		public static uint WM_DLG_CELLUPDATE = 0x465;
		/// <summary>
		/// Static initializers run in textual order, so this takes the cell-update id as it is at
		/// type initialization: 0x465 + 1 = 0x466.
		/// </summary>
		public static uint WM_DLG_FOCUSLOST = LoadingCategoryGridView.WM_DLG_CELLUPDATE + 1;
		protected static int NUMBER_OF_LOADING_CATEGORIES = 10;
		/// <summary>
		/// Window that receives the cell-position and focus-lost messages. While null, no messages
		/// are sent, and OnEditingControlLostFocusByExternal commits a dirty edit locally instead.
		/// </summary>
		protected IWin32Window m_hHost;
		/// <summary>
		/// Stored by SetUserMessage alongside the host. The messages sent in this class use the
		/// static ids, not this value.
		/// </summary>
		protected uint m_wmUser;
		protected bool m_displayChangedData;
		/// <summary>
		/// Read by OnCellBeginEdit: 2 and 3 allow editing, 4 allows it only outside the base
		/// revision, and any other value cancels every edit.
		/// </summary>
		protected int m_accessLevel;
		protected bool m_IsBaseRevision;
		/// <summary>
		/// Set when an edit begins and cleared when it ends. While it is set, OnLostFocus leaves an
		/// open edit alone instead of ending it.
		/// </summary>
		protected bool m_EnteringEdit;

		public LoadingCategoryGridView()
		{
			// Tracks whether all field setup finished. If any step throws, the finally block
			// disposes the partly built control before the exception leaves the constructor.
			bool initialized = false;
			try
			{
				this.m_hHost = null;
				this.m_wmUser = 0U;
				this.m_displayChangedData = false;
				this.m_accessLevel = 2;
				// Set through the property, so new grids start in the base revision. Together with
				// the default access level 2, edits are still allowed.
				this.IsBaseRevision = true;
				this.m_EnteringEdit = false;
				initialized = true;
			}
			finally
			{
				if(!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// The host's handle is the target of the cell-enter and focus-lost messages. Passing null
		/// returns the grid to committing a dirty edit locally on external focus loss.
		/// </summary>
		public void SetUserMessage(IWin32Window host, uint wmUser)
		{
			this.m_hHost = host;
			this.m_wmUser = wmUser;
		}

		[Browsable(false)]
		[Category("LordelinGridProps")]
		[DefaultValue(2)]
		[Description("Set NORRITIX Project Access Level")]
		public int AccessLevel
		{
			get
			{
				return this.m_accessLevel;
			}
			set
			{
				this.m_accessLevel = value;
			}
		}

		[DefaultValue(false)]
		[Description("Whether display dirty cell/row as changed data")]
		[Category("LordelinGridProps")]
		[Browsable(false)]
		public bool DisplayChangedData
		{
			get
			{
				return this.m_displayChangedData;
			}
			set
			{
				this.m_displayChangedData = value;
			}
		}

		[Category("LordelinGridProps")]
		[Browsable(false)]
		[DefaultValue(true)]
		[Description("Whether in Base revision")]
		public bool IsBaseRevision
		{
			get
			{
				return this.m_IsBaseRevision;
			}
			set
			{
				this.m_IsBaseRevision = value;
			}
		}

		/// <summary>
		/// Runs when the editing control loses focus to something outside the grid. After the base
		/// handling, it either forwards the event to the host window or, with no host, finishes a
		/// dirty edit itself.
		/// </summary>
		internal override void OnEditingControlLostFocusByExternal(ExDataGridViewCellValidatingEventArgs e)
		{
			base.OnEditingControlLostFocusByExternal(e);
			if(this.m_hHost != null)
			{
				// The handle is read on each call, so the message goes to whatever handle the host
				// window has at that moment.
				IntPtr index = this.m_hHost.Handle;
				unsafe
				{
					void*voidP = index.ToPointer();
					// Row goes in the wParam slot and column in the lParam slot. For row 4, column
					// 2 the host receives wParam 4 and lParam 2.
					long lp = e.ColumnIndex;
					ulong wp = (ulong)e.RowIndex;
					uint wm = LoadingCategoryGridView.WM_DLG_FOCUSLOST;
					global::Module1.SendMessageW((HWND__ *)voidP, wm, wp, lp);
				}
			}
			else if (this.IsCurrentCellInEditMode && this.IsCurrentCellDirty && !this.Focused)
			{
				// Reached only when the current cell is in edit mode, holds unsaved changes, and
				// the grid itself lacks focus. The row index is saved so that row can be repainted
				// after the commit.
				int cellIndex = this.CurrentCell.RowIndex;
				// Commits the edited value to the cell. RefreshEdit then reloads the editing
				// control from the committed value before the row is invalidated.
				this.CommitEdit(DataGridViewDataErrorContexts.Commit);
				this.RefreshEdit();
				this.InvalidateRow(cellIndex);
			}
		}

		private void ReleaseResources()
		{
		}

		/// <summary>
		/// Recolors only when ShowReadOnlyColor is on and both indexes fall inside the grid, so
		/// header cells with index -1 are skipped. A read-only column colors every cell in it;
		/// otherwise the cell's own ReadOnly flag decides.
		/// </summary>
		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			if(this.ShowReadOnlyColor && e.ColumnIndex >= 0 && e.ColumnIndex < this.ColumnCount && e.RowIndex >= 0 && e.RowIndex < this.RowCount)
			{
				if(this.Columns[e.ColumnIndex].ReadOnly)
				{
					Color cc = this.ReadOnlyColor;
					e.CellStyle.BackColor = cc;
				}
				else
				{
					if(this[e.ColumnIndex,e.RowIndex] != null && this[e.ColumnIndex,e.RowIndex].ReadOnly)
					{
						Color c = this.ReadOnlyColor;
						e.CellStyle.BackColor = c;
					}
				}
			}
			// Called after the recoloring, so CellFormatting handlers raised by the base method
			// see the read-only back color already applied and may replace it.
			base.OnCellFormatting(e);
		}

		/// <summary>
		/// Decides edit permission from the access level and revision flag. For example, level 4
		/// with the default IsBaseRevision true cancels, level 4 with false allows, level 3 allows
		/// in either revision, and level 1 or 5 cancels.
		/// </summary>
		protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
		{
			switch(this.m_accessLevel)
			{
				case 2:
				case 3:
				case 4:
				{
					if((this.m_accessLevel == 4 && this.m_IsBaseRevision))
						e.Cancel = true;
					break;
				}
				default:
				{
					e.Cancel = true;
					break;
				}
			}
			// Set on every call, whether or not the edit was cancelled above. Only OnCellEndEdit
			// clears it.
			this.m_EnteringEdit = true;
			base.OnCellBeginEdit(e);
		}

		protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
		{
			this.m_EnteringEdit = false;
			base.OnCellEndEdit(e);
		}

		/// <summary>
		/// Ends an open edit when the grid loses focus, except while m_EnteringEdit is set, which
		/// spans from OnCellBeginEdit to OnCellEndEdit.
		/// </summary>
		protected override void OnLostFocus(EventArgs e)
		{
			if(this.IsCurrentCellInEditMode && !this.m_EnteringEdit)
				this.EndEdit();
			base.OnLostFocus(e);
		}
 
		/// <summary>
		/// Sends WM_DLG_CELLPOS to the host with row in wParam and column in lParam. This happens
		/// before the base method raises CellEnter, so the host learns the new position before
		/// CellEnter handlers run.
		/// </summary>
		protected override void OnCellEnter(DataGridViewCellEventArgs e)
		{
			if(this.m_hHost != null)
			{
				IntPtr index = this.m_hHost.Handle;
				unsafe
				{
					void*voidP = index.ToPointer();
					long lp = e.ColumnIndex;
					ulong wp = (ulong)e.RowIndex;
					global::Module1.SendMessageW((HWND__ *)voidP, LoadingCategoryGridView.WM_DLG_CELLPOS, wp, lp);
				}
			}
			base.OnCellEnter(e);
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				// Adds one extended window style bit to the styles the base class requests and
				// keeps the rest. It takes effect when the window handle is created.
				createParams.ExStyle |= 0x10000;
				return createParams;
			}
		}

		/// <summary>
		/// With disposing true, this class's resources are released first, and the finally block
		/// still runs the base dispose if that release throws. With false, only the base dispose
		/// runs.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if(disposing)
			{
				try
				{
					this.ReleaseResources();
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
	}

	/// <summary>
	/// Builds on the access-checked grid with two selection rules. Clicking a selected cell also
	/// selects the ID-column cell of its row, and Escape drops the edit, the selection and the
	/// current cell.
	/// </summary>
	[DefaultMember("Item")]
	public class CCableManagerDataGridView : LoadingCategoryGridView
	{
		/// <summary>Access levels of a cable grid (AccessLevel); cable data is edited at level 2, the default.</summary>
		public enum EAccessLevel { CableData = 2 }

		/// <summary>
		/// Index of the column whose cell is selected along with any other selected cell clicked in
		/// the same row. Defaults to 0, the first column.
		/// </summary>
		protected int m_ColumnID;

		public CCableManagerDataGridView()
		{
			bool initialized = false;
			try
			{
				this.m_ColumnID = 0;
				initialized = true;
			}
			finally
			{
				if(!initialized)
					base.Dispose(true);
			}
		}

		[Description("The index for Column ID")]
		[Category("LordelinGridProps")]
		[DefaultValue(0)]
		[Browsable(true)]
		public int ColumnID
		{
			get
			{
				return this.m_ColumnID;
			}
			set
			{
				this.m_ColumnID = value;
			}
		}

		void ReleaseResources()
		{
		}

		/// <summary>
		/// Runs after the base handling has updated the selection. With ColumnID 0, a click on
		/// selected cell column 3, row 5 also selects cell column 0, row 5. Clicks on headers, on
		/// the ID column itself, or on an unselected cell add nothing. ColumnID must be a valid
		/// column index here, because the indexer is applied to it directly.
		/// </summary>
		protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
		{
			base.OnCellMouseDown(e);
			if(e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.ColumnIndex != this.ColumnID && this[e.ColumnIndex,e.RowIndex] != null  && this[this.ColumnID,e.RowIndex] != null && this[e.ColumnIndex,e.RowIndex].Selected)
				this[this.ColumnID,e.RowIndex].Selected = true;
        }

        /// <summary>
        /// Escape cancels an edit in progress, then clears the selection and the current cell, so
        /// clearing the cell does not commit the edit. The key is then still passed to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Masking with Keys.KeyCode drops the modifier bits, so Shift+Escape or Ctrl+Escape
            // also take this branch.
            if (((Int32)keyData & (Int32)Keys.KeyCode) == (Int32)Keys.Escape)
            {
                if (this.IsCurrentCellInEditMode)
                    this.CancelEdit();
                ClearSelection();
                this.CurrentCell = null;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

		/// <summary>
		/// Releases this class's resources first. base.Dispose(true) then runs the base grid's own
		/// ReleaseResources and disposal in turn, and each step is reached through a finally block.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if(disposing)
			{
				try
				{
					this.ReleaseResources();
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
	}

	public class CableProectionSCCData
	{
		public string faultType;
		public double calcMaxkA;
		public double calcMinkA;
		public double userMaxkA;
		public double userMinkA;

		public CableProectionSCCData()
		{
			this.faultType = string.Empty;
			this.calcMaxkA = 0;
			this.calcMinkA = 0;
			this.userMaxkA = 0;
			this.userMinkA = 0;
		}

		/// <summary>
		/// Equal when the runtime type and faultType both match, ignoring the four current values.
		/// The collection's Contains, IndexOf and Remove use this, so Remove takes out the first
		/// entry with a matching faultType even if its currents differ.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if(obj != null && this.GetType() == obj.GetType())
				return ((CableProectionSCCData)obj).faultType == this.faultType;
			else
				return false;
		}
	}

	/// <summary>
	/// Typed wrapper over CollectionBase. The typed methods accept only this record type at compile
	/// time, and the On* hooks below cover calls made through the untyped IList interface.
	/// </summary>
	public class CableProectionSCCDataCollection : CollectionBase
	{
		public CableProectionSCCData this[int index]
		{
			get
			{
				return this.List[index] as CableProectionSCCData;
			}
			set
			{
				this.List[index] = value;
			}
		}

		public int Add(CableProectionSCCData @object)
		{
			return this.List.Add(@object);
		}

		public int IndexOf(CableProectionSCCData @object)
		{
			return this.List.IndexOf(@object);
		}

		public void Insert(int index, CableProectionSCCData @object)
		{
			this.List.Insert(index, @object);
		}

		public void Remove(CableProectionSCCData @object)
		{
			this.List.Remove(@object);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Contains(CableProectionSCCData @object)
		{
			return this.List.Contains(@object);
		}

		/// <summary>
		/// The cast only checks the type. A wrong type becomes an ArgumentException naming
		/// parameter object, while null casts without error and is accepted.
		/// </summary>
		protected override void OnInsert(int index, object @object)
		{
			try
			{
				CableProectionSCCData cableProectionSCCData = (CableProectionSCCData)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.CableProectionSCCData", "object");
			}
		}

		protected override void OnRemove(int index, object @object)
		{
			try
			{
				CableProectionSCCData cableProectionSCCData = (CableProectionSCCData)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.CableProectionSCCData", "object");
			}
		}

		/// <summary>
		/// Only newObject is checked; the entry being replaced is not inspected.
		/// </summary>
		protected override void OnSet(int index, object oldObject, object newObject)
		{
			try
			{
				CableProectionSCCData cableProectionSCCData = (CableProectionSCCData)newObject;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.CableProectionSCCData", "object");
			}
		}

		/// <summary>
		/// CollectionBase calls this before insert, remove and set, ahead of the specific hook, so
		/// a wrong type is rejected here first. This override does not call the base check, so null
		/// also passes here.
		/// </summary>
		protected override void OnValidate(object @object)
		{
			try
			{
				CableProectionSCCData cableProectionSCCData = (CableProectionSCCData)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.CableProectionSCCData", "object");
			}
		}
	}

	public class CableProectionTDCData
	{
		public string thermalCurve;
		public bool plotI2t;
		public int initialTempOpt;
		public double initialUserDefTemp;
		public double initialBaseTemp;
		public int finalTempOpt;
		public double finalUserDefTemp;
		public double finalStandardTemp;

		public CableProectionTDCData()
		{
			this.thermalCurve = string.Empty;
			this.plotI2t = false;
			this.initialTempOpt = 0;
			this.initialUserDefTemp = 0;
			this.initialBaseTemp = 0;
			this.finalTempOpt = 0;
			this.finalUserDefTemp = 0;
			this.finalStandardTemp = 0;
		}

		/// <summary>
		/// Keyed on thermalCurve alone, so the temperature options and the plot flag do not affect
		/// matching.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj != null && this.GetType() == obj.GetType())
				return ((CableProectionTDCData)obj).thermalCurve == this.thermalCurve;
			else
				return false;
        }
    }

	/// <summary>
	/// Same pattern as the SCC collection. Contains, IndexOf and Remove match entries by
	/// thermalCurve through the Equals above.
	/// </summary>
	public class CableProectionTDCDataCollection : CollectionBase
	{
		public CableProectionTDCData this[int index]
		{
			get
			{
				return List[index] as CableProectionTDCData;
			}
			set
			{
				List[index] = value;
			}
		}

		public int Add(CableProectionTDCData @object)
		{
			return List.Add(@object);
		}

		public int IndexOf(CableProectionTDCData @object)
		{
			return List.IndexOf(@object);
		}

		public void Insert(int index, CableProectionTDCData @object)
		{
			List.Insert(index, @object);
		}

		public void Remove(CableProectionTDCData @object)
		{
			List.Remove(@object);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Contains(CableProectionTDCData @object)
		{
			return List.Contains(@object);
		}

		protected override void OnInsert(int index, object @object)
		{
			try
			{
				CableProectionTDCData cableProectionTDCData = (CableProectionTDCData)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.CableProectionTDCData", "object");
			}
		}

		protected override void OnRemove(int index, object @object)
		{
			try
			{
				CableProectionTDCData cableProectionTDCData = (CableProectionTDCData)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.CableProectionTDCData", "object");
			}
		}

		protected override void OnSet(int index, object oldObject, object newObject)
		{
			try
			{
				CableProectionTDCData cableProectionTDCData = (CableProectionTDCData)newObject;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.CableProectionTDCData", "object");
			}
		}

		protected override void OnValidate(object @object)
		{
			try
			{
				CableProectionTDCData cableProectionTDCData = (CableProectionTDCData)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.CableProectionTDCData", "object");
			}
		}
	}

	public class CableSizeGroundingTSRData
	{
		public string protectConductor;
		public string existingSize;
		public string requiredSize;
		public string k2s2;
		public bool @fixed;
		public bool avail;

		public CableSizeGroundingTSRData()
		{
			this.protectConductor = string.Empty;
			this.existingSize = string.Empty;
			this.requiredSize = string.Empty;
			this.k2s2 = string.Empty;
			this.@fixed = false;
			this.avail = false;
		}

		/// <summary>
		/// Keyed on protectConductor, so two rows with the same conductor but different sizes or
		/// flags match.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if(obj != null && this.GetType() == obj.GetType())
				return ((CableSizeGroundingTSRData)obj).protectConductor == this.protectConductor;
			else
				return false;
		}
	}

	/// <summary>
	/// Lookups by Contains, IndexOf and Remove find the first entry with the same protectConductor.
	/// </summary>
	public class CableSizeGroundingTSRDataCollection : CollectionBase
	{
		public CableSizeGroundingTSRData this[int index]
		{
			get
			{
				return this.List[index] as CableSizeGroundingTSRData;
			}
			set
			{
				this.List[index] = value;
			}
		}

		public int Add(CableSizeGroundingTSRData @object)
		{
			return this.List.Add(@object);
		}

		public int IndexOf(CableSizeGroundingTSRData @object)
		{
			return this.List.IndexOf(@object);
		}

		public void Insert(int index, CableSizeGroundingTSRData @object)
		{
			this.List.Insert(index, @object);
		}

		public void Remove(CableSizeGroundingTSRData @object)
		{
			this.List.Remove(@object);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Contains(CableSizeGroundingTSRData @object)
		{
			return this.List.Contains(@object);
		}

		protected override void OnInsert(int index, object @object)
		{
			try
			{
				CableSizeGroundingTSRData cableSizeGroundingTSRData = (CableSizeGroundingTSRData)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.CableSizeGroundingTSRData", "object");
			}
		}

		protected override void OnRemove(int index, object @object)
		{
			try
			{
				CableSizeGroundingTSRData cableSizeGroundingTSRData = (CableSizeGroundingTSRData)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.CableSizeGroundingTSRData", "object");
			}
		}

		protected override void OnSet(int index, object oldObject, object newObject)
		{
			try
			{
				CableSizeGroundingTSRData cableSizeGroundingTSRData = (CableSizeGroundingTSRData)newObject;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.CableSizeGroundingTSRData", "object");
			}
		}

		protected override void OnValidate(object @object)
		{
			try
			{
				CableSizeGroundingTSRData cableSizeGroundingTSRData = (CableSizeGroundingTSRData)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.CableSizeGroundingTSRData", "object");
			}
		}
	}

	public class CableConfigurationData
	{
		public string info;
		public CableConfigurationTblRows id;
		public bool @checked;
		public string name;
		public int noOfConductor;
		public string size;
		public string typeOfConductor;
		public double r;
		public double x;
		public string insulation;
		public string library;

		/// <summary>
		/// Every new instance starts with id ROW_CFG_MAIN_PAHSE. Because Equals compares only id,
		/// two fresh instances compare equal until one id is changed.
		/// </summary>
		public CableConfigurationData()
		{
			string text = "";
			this.info = text;
			this.id = CableConfigurationTblRows.ROW_CFG_MAIN_PAHSE;
			this.@checked = false;
			this.name = text;
			this.noOfConductor = 0;
			this.size = text;
			this.typeOfConductor = text;
			this.r = 0;
			this.x = 0;
			this.insulation = text;
			this.library = text;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if(obj != null && this.GetType() == obj.GetType())
				return ((CableConfigurationData)obj).id == this.id;
			else
				return false;
		}
	}

	/// <summary>
	/// Contains, IndexOf and Remove find the first entry with the same id, whatever its other
	/// fields hold.
	/// </summary>
	public class CableConfigurationDataCollection : CollectionBase
	{
		public CableConfigurationData this[int index]
		{
			get
			{
				return this.List[index] as CableConfigurationData;
			}
			set
			{
				this.List[index] = value;
			}
		}

		public int Add(CableConfigurationData @object)
		{
			return this.List.Add(@object);
		}

		public int IndexOf(CableConfigurationData @object)
		{
			return this.List.IndexOf(@object);
		}

		public void Insert(int index, CableConfigurationData @object)
		{
			this.List.Insert(index, @object);
		}

		public void Remove(CableConfigurationData @object)
		{
			this.List.Remove(@object);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Contains(CableConfigurationData @object)
		{
			return this.List.Contains(@object);
		}

		protected override void OnInsert(int index, object @object)
		{
			try
			{
				CableConfigurationData cableConfigurationData = (CableConfigurationData)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.CableConfigurationData", "object");
			}
		}

		protected override void OnRemove(int index, object @object)
		{
			try
			{
				CableConfigurationData cableConfigurationData = (CableConfigurationData)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.CableConfigurationData", "object");
			}
		}

		protected override void OnSet(int index, object oldObject, object newObject)
		{
			try
			{
				CableConfigurationData cableConfigurationData = (CableConfigurationData)newObject;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.CableConfigurationData", "object");
			}
		}

		protected override void OnValidate(object @object)
		{
			try
			{
				CableConfigurationData cableConfigurationData = (CableConfigurationData)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.CableConfigurationData", "object");
			}
		}
	}

	public class CableHarmonicSpectrumData
	{
		public double order;
		public double mag;

		public CableHarmonicSpectrumData()
		{
			this.order = 0;
			this.mag = 0;
		}

		/// <summary>
		/// Text form of order, also used as the collection key and for equality. It is formatted to
		/// at most three decimals in the current culture: 5.12345 gives "5.123" and 3.0 gives "3".
		/// The setter parses through float, so precision beyond float is lost, and text that does
		/// not parse sets order to 0.
		/// </summary>
		public string orderTxt
		{
			get
			{
				return string.Format("{0:0.###}",this.order);
			}
			set
			{
				try
				{
					this.order = Convert.ToSingle(value);
				}
				catch(System.Exception)
				{
					this.order = 0;
				}
			}
		}

		/// <summary>
		/// Compares the rounded text, so orders 5.1231 and 5.1234 both give "5.123" and count as
		/// equal.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if(obj != null && this.GetType() == obj.GetType())
				return ((CableHarmonicSpectrumData)obj).orderTxt == this.orderTxt;
			else
				return false;
		}
	}

	public class myReverserClass : IComparer
	{
		/// <summary>
		/// Parses both keys' text as float and orders them ascending, so "2" sorts before "10",
		/// unlike ordinal string order. A null on either side counts as equal, and text that does
		/// not parse throws from Convert.ToSingle.
		/// </summary>
		public virtual int Compare(object x, object y)
		{
			if(x != null && y != null)
			{
				float single = Convert.ToSingle(x.ToString());
				float single2 = Convert.ToSingle(y.ToString());
				if(single < single2)
					return -1;
				else
				{
					if(single > single2)
						return 1;
					else
						return 0;
				}
			}
			else
				return 0;
		}
	}

	/// <summary>
	/// Stores items in a SortedList keyed by orderTxt with the numeric comparer. Items therefore
	/// stay in ascending order, and an item whose order text matches an existing key replaces that
	/// entry.
	/// </summary>
	public class CableHarmonicSpectrumDataCollection
	{
		protected myReverserClass orderCompare;
		protected SortedList dlist;

		public CableHarmonicSpectrumDataCollection()
		{
			this.orderCompare = new myReverserClass();
			this.dlist = new SortedList(this.orderCompare);
		}

		public CableHarmonicSpectrumData this[int index]
		{
			get
			{
				// Walks the sorted values to position index. An out-of-range index, including a
				// negative one, returns null instead of throwing.
				if(index > -1 && index < this.dlist.Count)
				{
					CableHarmonicSpectrumData r = null;
					int i = 0;
					IEnumerator e = this.dlist.Values.GetEnumerator();
					try
					{
						while(e.MoveNext())
						{
							r = e.Current as CableHarmonicSpectrumData;
							if(r == null)
								i++;
							else
							{
								if(i == index)
									return r;
								i++;
							}
						}
					}
					finally
					{
						// The enumerator is disposed if it implements IDisposable, as a foreach
						// loop would do.
						IDisposable disposable0 = e as IDisposable;
						if(disposable0 != null)
							disposable0.Dispose();
					}
				}
				return null;
			}
			set
			{
				// The index is ignored: value is stored under its own orderTxt, either adding it
				// or replacing the entry with the same order.
				this.dlist[value.orderTxt] = value;
			}
		}

		public int Add(CableHarmonicSpectrumData item)
		{
			// Returns the sorted position after insertion, not an append position. For example,
			// adding order 3 to a list holding 1 and 5 returns 1.
			this.dlist[item.orderTxt] = item;
			return this.dlist.IndexOfKey(item.orderTxt);
		}

		public int IndexOf(CableHarmonicSpectrumData item)
		{
			// Lookup is by order text, so any item with the same rounded order gives that
			// position. An item not present gives -1.
			return this.dlist.IndexOfKey(item.orderTxt);
		}

		public void Remove(CableHarmonicSpectrumData item)
		{
			// Removes by order text, so any item with the same rounded order removes the stored
			// one. An absent key is ignored.
			this.dlist.Remove(item.orderTxt);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Contains(CableHarmonicSpectrumData item)
		{
			return this.dlist.ContainsKey(item.orderTxt);
		}

		public int Count
		{
			get
			{
				return this.dlist.Count;
			}
		}
	}

	public class MotorThermalCurvePoint
	{
		public double time;
		public double current;

		public MotorThermalCurvePoint()
		{
			this.time = 0;
			this.current = 0;
		}

		/// <summary>
		/// Time and current must both match exactly as doubles, so a point that differs only by
		/// rounding, such as 0.1+0.2 against 0.3, is not equal.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if(obj != null && this.GetType() == obj.GetType())
			{
				MotorThermalCurvePoint generalThermalCurvePoint0 = (MotorThermalCurvePoint)obj;
				if(generalThermalCurvePoint0.time == this.time && generalThermalCurvePoint0.current == this.current)
					return true;
				else
					return false;
			}
			else
				return false;
		}
	}

	/// <summary>
	/// Contains, IndexOf and Remove match a point only when both its coordinates are identical.
	/// </summary>
	public class MotorThermalCurvePoints : CollectionBase
	{
		public MotorThermalCurvePoint this[int index]
		{
			get
			{
				return this.List[index] as MotorThermalCurvePoint;
			}
			set
			{
				this.List[index] = value;
			}
		}

		public int Add(MotorThermalCurvePoint @object)
		{
			return this.List.Add(@object);
		}

		public int IndexOf(MotorThermalCurvePoint @object)
		{
			return this.List.IndexOf(@object);
		}

		public void Insert(int index, MotorThermalCurvePoint @object)
		{
			this.List.Insert(index, @object);
		}

		public void Remove(MotorThermalCurvePoint @object)
		{
			this.List.Remove(@object);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Contains(MotorThermalCurvePoint @object)
		{
			return this.List.Contains(@object);
		}

		protected override void OnInsert(int index, object @object)
		{
			try
			{
				MotorThermalCurvePoint motorThermalCurvePoint = (MotorThermalCurvePoint)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.MotorThermalCurvePoint", "object");
			}
		}

		protected override void OnRemove(int index, object @object)
		{
			try
			{
				MotorThermalCurvePoint motorThermalCurvePoint = (MotorThermalCurvePoint)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.MotorThermalCurvePoint", "object");
			}
		}

		protected override void OnSet(int index, object oldObject, object newObject)
		{
			try
			{
				MotorThermalCurvePoint motorThermalCurvePoint = (MotorThermalCurvePoint)newObject;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.MotorThermalCurvePoint", "object");
			}
		}

		protected override void OnValidate(object @object)
		{
			try
			{
				MotorThermalCurvePoint motorThermalCurvePoint = (MotorThermalCurvePoint)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.MotorThermalCurvePoint", "object");
			}
		}
	}

	public class TDInverseCyneNiaData
	{
		public int percentTD;
		public int cyneNia;

		public TDInverseCyneNiaData()
		{
			this.percentTD = 0;
			this.cyneNia = 0;
		}

		/// <summary>
		/// Entries match by percentTD only, so a cyneNia difference does not make two entries
		/// distinct.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if(obj != null && this.GetType() == obj.GetType())
				return ((TDInverseCyneNiaData)obj).percentTD == this.percentTD;
			else
				return false;
		}
	}

	/// <summary>
	/// IndexOf and Remove act on the first entry with the same percentTD, whatever its cyneNia
	/// value.
	/// </summary>
	public class TDInverseCyneNiaDataCollection : CollectionBase
	{
		public TDInverseCyneNiaData this[int index]
		{
			get
			{
				return this.List[index] as TDInverseCyneNiaData;
			}
			set
			{
				this.List[index] = value;
			}
		}

		public int Add(TDInverseCyneNiaData @object)
		{
			return this.List.Add(@object);
		}

		public int IndexOf(TDInverseCyneNiaData @object)
		{
			return this.List.IndexOf(@object);
		}

		public void Insert(int index, TDInverseCyneNiaData @object)
		{
			this.List.Insert(index, @object);
		}

		public void Remove(TDInverseCyneNiaData @object)
		{
			this.List.Remove(@object);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Contains(TDInverseCyneNiaData @object)
		{
			return this.List.Contains(@object);
		}

		protected override void OnInsert(int index, object @object)
		{
			try
			{
				TDInverseCyneNiaData tDInverseCyneNiaData = (TDInverseCyneNiaData)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.TDInverseCyneNiaData", "object");
			}
		}

		protected override void OnRemove(int index, object @object)
		{
			try
			{
				TDInverseCyneNiaData tDInverseCyneNiaData = (TDInverseCyneNiaData)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.TDInverseCyneNiaData", "object");
			}
		}

		protected override void OnSet(int index, object oldObject, object newObject)
		{
			try
			{
				TDInverseCyneNiaData tDInverseCyneNiaData = (TDInverseCyneNiaData)newObject;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.TDInverseCyneNiaData", "object");
			}
		}

		protected override void OnValidate(object @object)
		{
			try
			{
				TDInverseCyneNiaData tDInverseCyneNiaData = (TDInverseCyneNiaData)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.TDInverseCyneNiaData", "object");
			}
		}
	}

	public class WTGenPQCurvePoint
	{
		public double kW;
		public double kVarCap;
		public double kVarInd;
		public bool ntbvkW;
		public bool ntbvkVarCap;
		public bool ntbvkVarInd;

		public WTGenPQCurvePoint()
		{
			this.kW = 0;
			this.kVarCap = 0;
			this.kVarInd = 0;
			this.ntbvkW = false;
			this.ntbvkVarCap = false;
			this.ntbvkVarInd = false;
		}

		/// <summary>
		/// Points match on kW alone, so a point with the same kW but different kVar limits or flags
		/// counts as the same point for Contains, IndexOf and Remove.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if(obj != null && this.GetType() == obj.GetType())
			{
				if(((WTGenPQCurvePoint)obj).kW == this.kW)
					return true;
				else
					return false;
			}
			else
				return false;
		}
	}

	/// <summary>
	/// The curve keeps insertion order; nothing here sorts points by kW or rejects a duplicate kW.
	/// </summary>
	public class WTGenPQCurvePointCollection : CollectionBase
	{
		public WTGenPQCurvePoint this[int index]
		{
			get
			{
				return this.List[index] as WTGenPQCurvePoint;
			}
			set
			{
				this.List[index] = value;
			}
		}

		public int Add(WTGenPQCurvePoint @object)
		{
			return this.List.Add(@object);
		}

		public int IndexOf(WTGenPQCurvePoint @object)
		{
			return this.List.IndexOf(@object);
		}

		public void Insert(int index, WTGenPQCurvePoint @object)
		{
			this.List.Insert(index, @object);
		}

		public void Remove(WTGenPQCurvePoint @object)
		{
			this.List.Remove(@object);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Contains(WTGenPQCurvePoint @object)
		{
			return this.List.Contains(@object);
		}

		protected override void OnInsert(int index, object @object)
		{
			try
			{
				WTGenPQCurvePoint wtGenPQCurvePoint = (WTGenPQCurvePoint)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.WTGenPQCurvePoint", "object");
			}
		}

		protected override void OnRemove(int index, object @object)
		{
			try
			{
				WTGenPQCurvePoint wtGenPQCurvePoint = (WTGenPQCurvePoint)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.WTGenPQCurvePoint", "object");
			}
		}

		protected override void OnSet(int index, object oldObject, object newObject)
		{
			try
			{
				WTGenPQCurvePoint wtGenPQCurvePoint = (WTGenPQCurvePoint)newObject;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.WTGenPQCurvePoint", "object");
			}
		}

		protected override void OnValidate(object @object)
		{
			try
			{
				WTGenPQCurvePoint wtGenPQCurvePoint = (WTGenPQCurvePoint)@object;
			}
			catch(System.InvalidCastException)
			{
				throw new System.ArgumentException("object must be MelraTo.WTGenPQCurvePoint", "object");
			}
		}
	}

	/// <summary>
	/// Plain result row record. Its data array is not allocated here and stays null until assigned.
	/// </summary>
	public class AFRAResultRow
	{
		public string id;
		public int elementType;
		public string [] data;
	}
	public class AFRAResultColumnOption
	{
		public string columnNames;
		public string gridColumnHeaders;
		public int nWidth;
		public bool bShow;
	}
	
	/// <summary>
	/// Plain sort setting record; Ascending is held as an int, not a bool.
	/// </summary>
	public class AFRASortStru
	{
		public string  ColName;
		public int Column;
		public int Ascending;
	}
}

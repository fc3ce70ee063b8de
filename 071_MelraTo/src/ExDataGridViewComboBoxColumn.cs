/*
 * Defines a combo-box grid column whose header is a DataGridViewAutoFilterColumnHeaderCell and
 * whose cells must be ExDataGridViewComboBoxCell. The constructor sets the header type, disables
 * the grid's own sorting and installs the cell template, in that order. FilteringEnabled,
 * AutomaticSortingEnabled, SortDirection, DisableHeaderFilter and RestoreHeaderFilter all pass
 * through to the header cell by casting HeaderCell. Each of them throws InvalidCastException if
 * another header cell type has been put in place. SortMode refuses Automatic and stores
 * NotSortable instead.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
namespace MelraTo
{
#pragma warning disable 1591

	/// <summary>
	/// Description of Column. 
	/// </summary>
	public class ExDataGridViewComboBoxColumn : DataGridViewComboBoxColumn
	{

		public ExDataGridViewComboBoxColumn()
		{
			try
			{
				InitializeComponent();
				// Set the cell type for header
				base.DefaultHeaderCellType = System.Type.GetType("MelraTo.DataGridViewAutoFilterColumnHeaderCell");
				DataGridViewAutoFilterColumnHeaderCell.EnsureHeaderCell(this);
				// Stop the sorting client side
				base.SortMode = DataGridViewColumnSortMode.NotSortable;
				// Assign immediately a new cell so that this.CellType is not null in LoadLayout
				this.CellTemplate = new ExDataGridViewComboBoxCell();
			}
			catch
			{
				// Disposes the partly built column before rethrowing.
				base.Dispose(true);
				throw;
			}
        }
		public override Object Clone()
		{
			// The column has no fields of its own, so the base copy is enough and the cast to the
			// runtime type succeeds.
			ExDataGridViewComboBoxColumn result = (ExDataGridViewComboBoxColumn)base.Clone();
			return result;
		}

		public override DataGridViewCell CellTemplate
		{
			get 
			{
				return base.CellTemplate;
			}
			set
			{
				// Ensure that the cell used for the template is an ExDataGridViewComboBoxCell.
				if ((value != null) && base.CellTemplate != null && // the first template may come from the base constructor
					value.GetType() != typeof(ExDataGridViewComboBoxCell))
				{
					throw new InvalidCastException("WrongCellTemplateType");
				}
				base.CellTemplate = value;
			}
		}
		//Clean up any resources being used.
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
		{
			if ( disposing == true )
			{
				try
				{
					// ReleaseResources is empty; the finally block still calls base.Dispose(true).
					ReleaseResources();
					return;
				}
				finally
				{
					base.Dispose( true );
				}
			}
			base.Dispose( false );
			return ;
		}
		private void ReleaseResources()
		{
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Type DefaultHeaderCellType
		{
			// The getter always reports the filter header type, whatever was last assigned through
			// the setter.
			get
			{
				return System.Type.GetType("MelraTo.DataGridViewAutoFilterColumnHeaderCell");
			}
			set { base.DefaultHeaderCellType = value; }
		}

		[Category("LordelinGridProps")]        
		[Browsable(true)]
		[Description("The sort mode for column. For MelraTo Automatic sort mode is not allowed")]
		[DefaultValue(DataGridViewColumnSortMode.NotSortable)]		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DataGridViewColumnSortMode SortMode
		{
			get
			{
				return base.SortMode;
			}
			set
			{
				// Example: assigning Automatic leaves base.SortMode at NotSortable. The message
				// box appears only when LicenseManager reports design time, never at run time.
				if (value == DataGridViewColumnSortMode.Automatic)
				{
					// Stop the sorting client side
					base.SortMode = DataGridViewColumnSortMode.NotSortable;
					if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
					{
						// Inform the designer user
						string message = "A SortMode value of Automatic is incompatible with " +
							"the DataGridViewAutoFilterColumnHeaderCell type. " +
							"Use the AutomaticSortingEnabled property instead.";
						MessageBox.Show(message);
					}
				}
				else
				{
					base.SortMode = value;
				}
			}
		}

		[Category("LordelinGridProps")]        
		[Browsable(true)]
		[Description("Set to true to enable column filtering/sorting capacity and display filtering/sorting window when click column header" +
			"\t\t\t\t\t " + "\n" + "Set to false to disable column filtering/sorting capacity.")]
		[DefaultValue(true)]
		public bool FilteringEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// The cast throws InvalidCastException if HeaderCell is not a
				// DataGridViewAutoFilterColumnHeaderCell; the same holds for every header-cell
				// accessor below.
				DataGridViewAutoFilterColumnHeaderCell headerCell =
					(DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell;
				return headerCell.FilteringEnabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				DataGridViewAutoFilterColumnHeaderCell headerCell =
					(DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell;
				headerCell.FilteringEnabled = value;
			}
		}

		[Category("LordelinGridProps")]        
		[Browsable(true)]
		[Description("Set to true to enable column automatic sorting capacity" + "\n" + "Set to false to disable column automatic sorting capacity.")]
		[DefaultValue(true)]
		public bool AutomaticSortingEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				DataGridViewAutoFilterColumnHeaderCell headerCell =
					(DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell;
				return headerCell.AutomaticSortingEnabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				DataGridViewAutoFilterColumnHeaderCell headerCell =
					(DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell;
				headerCell.AutomaticSortingEnabled = value;
			}
		}

		[Browsable(false)]        
		[DefaultValue(-1)]
		public int SortDirection
		{
			// The value is held by the header cell, so it follows the header rather than the
			// column.
			get
			{
				DataGridViewAutoFilterColumnHeaderCell headerCell =
					(DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell;
				return headerCell.SortDirection;
			}
			set
			{
				DataGridViewAutoFilterColumnHeaderCell headerCell =
					(DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell;				
				headerCell.SortDirection = value;
			}
		}

		/// <summary>
		/// Pairs with RestoreHeaderFilter; both act only on the header cell's filter state.
		/// </summary>
		public void DisableHeaderFilter()
		{
			DataGridViewAutoFilterColumnHeaderCell headerCell =
				(DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell;
			headerCell.DisableFilter();
		}

		public void RestoreHeaderFilter()
		{
			DataGridViewAutoFilterColumnHeaderCell headerCell =
				(DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell;
			headerCell.RestoreFilter();
		}

		/// <summary>
		/// Empty, and called first by the constructor.
		/// </summary>
		public void InitializeComponent()
		{
		}
	}
#pragma warning restore 1591
}

/*
 * An editable grid of starting-torque stages with five columns: an Active flag, time in seconds, a
 * hidden sub-order, torque percent and a Fixed/Ramp control type. The first and last rows are
 * fixed anchors: they can't be removed, the first row's Active and time cells are locked, and the
 * last row holds only the end time, with its torque and control-type cells blank. Every row insert
 * or delete, and every Active toggle, renumbers the sub-order column and then forces the active
 * row with the latest time to Fixed. Active cells hold codes 0–3, where 2 and 3 mark changed data
 * while m_displayChangedData is on. While m_hHost is set, value changes are also reported to that
 * host window through WM_DLG_CELLUPDATE.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MelraTo
{
public class VFDStartingTorque : MfcDialogGridView
{
    #region Helper
    /// <summary>
    /// The end time in the last row must stay later than every stage. If the edited row's time goes
    /// past it, the end time becomes that time plus one, written through the column formatter. For
    /// example, an edit to 12.5 against an end of 10 sets the end to 13.5. Nothing runs during a
    /// bulk load (m_hHost is null) or when the last row itself was edited.
    /// </summary>
    private void UpdateMaxSecond(int row )
    {
        if(null != m_hHost && row != RowCount - 1 )
        {
            float fTimeCur = Convert.ToSingle(this[m_timeSecond.Index, row].Value);
            float fTimeMax = Convert.ToSingle(this[m_timeSecond.Index, RowCount - 1].Value);
            if(fTimeCur > fTimeMax)
            {
                fTimeMax = fTimeCur + 1;
                this[m_timeSecond.Index, RowCount - 1].Value = 
                    String.Format(m_timeSecond.Formatter,fTimeMax);
            }
        }
    }

    /// <summary>
    /// Rewrites the hidden sub-order column as "0", "1", … in row order, so that it matches
    /// positions after rows are inserted or removed.
    /// </summary>
    private void UpdateSecondRank()
    {
        if ( null != m_hHost )
        {
            object[] records = new object[RowCount];
            int nTotal = RowCount;

            for ( int i = 0; i < nTotal; i++ )
            {
                records[ i ] = Convert.ToString( i );
            }

            SetColumnValue( TimeSubOrder.Index, records );
        }
    }

    /// <summary>
    /// Scans every row except the last and finds the active row with the greatest time. Because of
    /// the &gt;= test, a tie goes to the later row. That row's control type is then forced to the
    /// first item, Fixed. If no row is active, row 0 is used. Grids with fewer than two rows are
    /// left alone.
    /// </summary>
    private void UpdateControlType()
    {
        object[] records = null;

        if ( null != m_hHost && RowCount >= 2 )
        {
            records = new object[RowCount];
            GetColumnValue( m_timeSecond.Index, ref records );

            int nMaxRow = 0;
            float fMaxTime = 0f;
            int nTotal = RowCount - 1;

            for ( int i = 0; i < nTotal; i++ )
            {
                ExDataGridViewImageCell pCell = 
                    (ExDataGridViewImageCell)this[m_active.Index, i];

                // Codes 0 and 2 are the unchecked images (plain and changed), so these rows count
                // as inactive.
                if ( null != pCell && ( Convert.ToInt32( pCell.Value ) == 0 ||
                     Convert.ToInt32( pCell.Value ) == 2 ))
                {
                    continue;
                }

                if ( Convert.ToSingle( records[ i ] ) >= fMaxTime )
                {
                    fMaxTime = Convert.ToSingle( records[ i ] );
                    nMaxRow = i;
                }
            }

            if ( ( this[m_ctrlType.Index, nMaxRow].Value.ToString() !=
                   m_ctrlType.Items[ 0 ].ToString() ) )
            {
                this[m_ctrlType.Index, nMaxRow].Value = m_ctrlType.Items[ 0 ];
            }
        }
    }
    #endregion

	#region Public methods
	
    /// <summary>
    /// Backing field for Modified. SetRowValue and OnCellFormatting also read it directly.
    /// </summary>
    private bool m_modified;               
 
	public VFDStartingTorque()
	{
        try
        {
            m_modified = false;
            InitializeComponent();

            FilteringEnabled = false;
            System.Resources.ResourceManager rm = 
                new System.Resources.ResourceManager("MelraTo.Resource", this.GetType().Assembly );

            if (rm != null)
            {
                // The images are appended as unchecked, checked, changed-unchecked and
                // changed-checked, which pairs with the codes 0, 1, 2 and 3 used in the Active
                // cells.
                m_active.AppendImage((Bitmap)rm.GetObject("unchk"));
                m_active.AppendImage((Bitmap)rm.GetObject("chk"));
                m_active.AppendImage((Bitmap)rm.GetObject("redunchk"));
                m_active.AppendImage((Bitmap)rm.GetObject("redchk"));
            }

            // GetRowValue and SetRowValue convert these items to and from Int16 by position: Fixed
            // is 0 and Ramp is 1.
            m_ctrlType.Items.Add("Fixed");
            m_ctrlType.Items.Add("Ramp");
        }
        catch
        {
            base.Dispose(true);
            throw;
        }
    }

    // Can only add row at the end or right after 
	// editing row before the last row
	public override void AddRowValue( int index, object [] value )
	{
		// An index of -1 inserts just before the last row, and an index of 0 is moved to 1, so the
		// first and last anchors stay in place. The new row copies time and torque from the row
		// above it. For example, with 4 rows, -1 inserts at index 3 and copies row 2.
		object time, torque; 

		if ( -1 == index )
		{
			index = RowCount - 1;
			time = this[m_timeSecond.Index, index - 1 ].Value;
			torque = this[m_percentTorque.Index, index - 1 ].Value;                
		}
		else if ( 0 == index )
		{
			index = 1;
			time = this[m_timeSecond.Index, 0 ].Value;
			torque = this[m_percentTorque.Index, 0 ].Value;                
		}
		else
		{
            time = this[m_timeSecond.Index, index - 1 ].Value;
            torque = this[m_percentTorque.Index, index - 1 ].Value;                
		}

		// A new row starts checked, using the changed-data variant when changes are being
		// displayed.
		if ( m_displayChangedData )
        {
            value[m_active.Index] = Convert.ToInt32( 3 );
        }
        else
        {
            value[m_active.Index] = Convert.ToInt32( 1 );
        }

        value[m_timeSecond.Index] = time;
        // A placeholder. The callers renumber this column with UpdateSecondRank after the insert.
        string timeSubOrder = "0";
        value[m_timeSubOrder.Index] = timeSubOrder;
        value[m_percentTorque.Index] = torque;
        value[m_ctrlType.Index] =  m_ctrlType.Items[ 0 ];
		
		base.AddRowValue( index,value );
		Modified = true;
	}

	public override void RemoveRow( int  index )
	{
		// The first and last anchor rows are never removed, and Modified is left unchanged in that
		// case.
		if ( 0 == index || RowCount - 1 == index )
		{
			return;
		}

		base.RemoveRow( index );
		Modified = true;
	}


	/// <summary>
	/// Writes values by position: value[n] goes to the n-th cell. Out-of-range rows are ignored.
	/// Values of an unexpected type leave their cell unchanged, and cells past the end of the array
	/// are skipped.
	/// </summary>
	public override void SetRowValue( int index,object [] value )
	{
		if ( index < 0 || index >= RowCount )
		{
			return;
		}


		int n = 0;
		object val;
		foreach ( DataGridViewCell cell in Rows[ index ].Cells )
		{
			if ( n >= value.Length )
			{
				continue;
			}
			val = value[ n ];
			
			if ( n == m_active.Index )
			{
				if ( val.GetType() == typeof( bool ) )
				{
                    bool bData = Convert.ToBoolean( val );
					ExDataGridViewImageCell pCell = (ExDataGridViewImageCell)cell;

                    if ( null != pCell )
                    {
                        int i = 0;
						// Only middle rows get the changed-data codes 2 and 3, and only when the
						// grid is already modified. The anchor rows always use 0 or 1.
						if ( index != 0 && index != RowCount - 1 )
						{

							if ( m_displayChangedData && m_modified )
                            {
                                i = bData ? 3 : 2;
                            }
                            else
                            {
                                i = bData ? 1 : 0;
                            }
						}
                        else
                        {
                            i = bData ? 1 : 0;
                        }

                        cell.Value = i;
                }
            }
        }
		else if ( n == m_ctrlType.Index )
        {
            if ( val.GetType() == typeof( System.Int16 ) )

                {
                    System.Int16 sData = Convert.ToInt16( val );
                    ExDataGridViewComboBoxCell pCell = (ExDataGridViewComboBoxCell)cell;
                    
                    if ( null != pCell )
                    {
                        // The Int16 value is used as an index into the Fixed/Ramp items.
                        pCell.Value =  m_ctrlType.Items[ sData ];
                    }
                }
            }
        else if ( n == m_timeSecond.Index || n == m_timeSubOrder.Index ||
                  n == m_percentTorque.Index )
        {
            ExDataGridViewTextBoxColumn pColumn = 
                (ExDataGridViewTextBoxColumn)Columns[ cell.ColumnIndex ];

            if ( val.GetType() == typeof( float ) )
            {
                float fData = Convert.ToSingle( val );
                cell.Value =  String.Format( pColumn.Formatter, fData );
            }
        }

        n++;
    }
		
	}

	/// <summary>
	/// Any cell still being edited is committed first, so its new text is read. Active codes 1 and
	/// 3 become true. The control type becomes Int16 0 or 1, and unknown text maps to 0. Other
	/// columns are parsed as float, with 0 used when parsing fails. The value array must be at
	/// least ColumnCount long.
	/// </summary>
	public override void GetRowValue( int index,ref object[] value )
	{
        if ( IsCurrentCellInEditMode )
        {
            EndEdit();
        }

        foreach ( DataGridViewCell cell in Rows[index].Cells )
        {
            if ( cell.ColumnIndex == m_active.Index )
            {
				ExDataGridViewImageCell pCell = (ExDataGridViewImageCell)cell;

                if ( null != pCell )
                {
                    int n = Convert.ToInt32( pCell.Value );
                    int i = n == 1 || n == 3 ? 1 : 0;
                    value[m_active.Index] = ( 0 != i );
                }
            }
            else if ( cell.ColumnIndex == m_ctrlType.Index )
            {
                if ( cell.Value.ToString() == 
                     m_ctrlType.Items[ 0 ].ToString() )
                {
                    value[m_ctrlType.Index] = Convert.ToInt16( 0 );
                }
                else if ( cell.Value.ToString() == 
                          m_ctrlType.Items[ 1 ].ToString() )
                {
                    value[m_ctrlType.Index] = Convert.ToInt16( 1 );
                }
                else
                {
                    value[m_ctrlType.Index] = Convert.ToInt16( 0 );
                }
            }
            else
            {
                try
                {
                    value[cell.ColumnIndex] = float.Parse(cell.Value.ToString());
                }
                catch(Exception)
                {
                    value[cell.ColumnIndex] = (float)0;
                }
            }
        }
	}

    /// <summary>
    /// Loads one row for each entry in the first dimension of value, replacing the row count first.
    /// The host handle is detached during the load, so the max-second logic and the host messages
    /// stay quiet, and it is restored afterwards. The sub-order and control-type passes are not
    /// rerun here.
    /// </summary>
    public void AddMany( object[,] value )
	{
		int n,i,total = value.GetUpperBound( 0 ) + 1;
        int col = value.GetUpperBound( 1 ) + 1;

		IWin32Window hWndLim = m_hHost;
		m_hHost = null;

		((ISupportInitialize)(this)).BeginInit();

        RowCount = total;

        for ( n = 0; n < total; n++ )
		{
			object[] records = new object[col];
			
			for ( i = 0; i < col; i++ )
			{
				records[ i ] = value[ n, i ];
			}
			
			SetRowValue( n, records );
		}

		((ISupportInitialize)(this)).EndInit();
		m_hHost = hWndLim;
	}

	#region Dirty Check
	
    public void AddRow()
	{
		object [] value = new object[ColumnCount];                 
		AddRowValue( -1, value );
        UpdateSecondRank();
        UpdateControlType();
	}

    /// <summary>
    /// CurMelnetor is passed straight through, so -1 behaves like AddRow and 0 inserts after the
    /// first row.
    /// </summary>
    public void InsertRow()
	{
		object [] value = new object[ColumnCount];                            
		AddRowValue( CurMelnetor, value );
        UpdateSecondRank();
        UpdateControlType();
	}

    public void DeleteRow()
	{
		// The renumbering below runs even when RemoveRow refuses to remove an anchor row.
		RemoveRow( CurMelnetor ); 
        UpdateSecondRank();
        UpdateControlType();
	}

    /// <summary>
    /// When the value actually changes and changed data is displayed, the Active codes of the
    /// middle rows are shifted. Setting it to true turns 0 and 1 into 2 and 3, and false turns them
    /// back, so 1 becomes 3 and then 1 again. The first and last rows are never touched.
    /// </summary>
    public bool Modified
    {
        get
        {
            return m_modified;
        }
        set
        {
            bool modified = m_modified != value;
            m_modified = value;

            if (modified && m_displayChangedData)
            {
                int i, data;

                for ( i = 1; i < RowCount - 1; i++ )
                {
                    ExDataGridViewImageCell pCell = 
                        (ExDataGridViewImageCell)this[m_active.Index, i];

                    data = Convert.ToInt32( pCell.Value );
                    int backData = data;

                    if ( m_modified )
                    {
                        if ( data == 0 || data == 1 )
                        {
                            backData = data + 2;
                        }
                    }
                    else
                    {
                        if ( data == 2 || data == 3 )
                        {
                            backData = data - 2;
                        }
                    }

                    pCell.Value = backData;
                }
            }
        }
    }
	#endregion
	
    #endregion

	#region Column
	public ExDataGridViewImageColumn Active
	{
		get {return m_active;}		 
	}

	public ExDataGridViewTextBoxColumn TimeSecond
	{
		get {return m_timeSecond;}		 
	}

	public ExDataGridViewTextBoxColumn TimeSubOrder
	{
		get {return m_timeSubOrder;}		 
	}

	public ExDataGridViewTextBoxColumn PercentTorque
	{
		get {return m_percentTorque;}		 
	}

	public ExDataGridViewComboBoxColumn CtrlType
	{
		get {return m_ctrlType;}		 
	}
	private System.ComponentModel.Container components;
	#endregion

	#region Override
	protected override void OnCellBeginEdit( DataGridViewCellCancelEventArgs e )
	{
		// The locks here match the grey cells in OnCellFormatting: the first row's Active and time
		// cells, and the last row's control type and torque.
		if ( e.ColumnIndex == m_active.Index || e.ColumnIndex == m_timeSecond.Index )
		{
			if ( 0 == e.RowIndex )
			{
				e.Cancel = true;
				goto exit;
			}
		}

		if ( e.ColumnIndex == m_ctrlType.Index || e.ColumnIndex == m_percentTorque.Index )
		{
			if ( e.RowIndex == RowCount - 1 )
			{
				e.Cancel = true;
				goto exit;
			}
		}

		// The row with the latest time, excluding the last row and with ties going to the later
		// row, can't have its control type changed. Unlike UpdateControlType, inactive rows count
		// in this scan.
		if ( e.ColumnIndex == m_ctrlType.Index )
		{
             object[] records = new object[RowCount];
             GetColumnValue( m_timeSecond.Index, ref records );

             int nMaxRow = 0;
             float fMaxTime = 0f;
             int nTotal = RowCount - 1;

             for ( int i = 0; i < nTotal; i++ )
             {
                     if ( Convert.ToSingle( records[ i ] ) >= fMaxTime )
                     {
                         fMaxTime = Convert.ToSingle( records[ i ] );
                         nMaxRow = i;
                     }
             }

			if ( e.RowIndex == nMaxRow )
			{
                e.Cancel = true;
			}
		}

		exit:

		base.OnCellBeginEdit( e );

	}


	protected override void OnCellValidating( DataGridViewCellValidatingEventArgs  e)
	{ 
		// An empty time or torque value cancels the edit and returns without calling the base
		// handler.
		if ( m_timeSecond.Index == e.ColumnIndex || m_percentTorque.Index == e.ColumnIndex )
		{
			string buf = e.FormattedValue.ToString();
			if ( string.IsNullOrEmpty( buf ) )
			{
				CancelEdit();
				return;
			}

			// The end time can't be earlier than the latest stage time. For example, with stage
			// times of 0, 5 and 8, entering 7 in the last row cancels the edit.
			if ( m_timeSecond.Index == e.ColumnIndex &&
					e.RowIndex == RowCount - 1 )
			{
				float endTime = Convert.ToSingle( buf );
                
						float fTemp;
                        float latestTime = 0f;
                        int nTotal = RowCount - 1;
						for ( int i = 0; i < nTotal; i++ )
						{
							fTemp = Convert.ToSingle(this[m_timeSecond.Index, i].Value);
                            if (fTemp > latestTime)
                            {
                                latestTime = fTemp;
                            }
						}

						if ( endTime < latestTime )
						{
							CancelEdit();
							return;
						}

			}

		}

		base.OnCellValidating( e );

	}
	
	
	protected override void OnCellValueChanged( DataGridViewCellEventArgs e )
	{
		if ( m_timeSecond.Index == e.ColumnIndex || 
			 m_percentTorque.Index == e.ColumnIndex || 
			 CtrlType.Index == e.ColumnIndex)
		{
            // A time edit may move the end time forward, and it may change which row is forced to
            // Fixed.
            if (m_timeSecond.Index == e.ColumnIndex)
            {
                UpdateMaxSecond(e.RowIndex);
                UpdateControlType();
            }

			Modified = true;

			IWin32Window hWndLim = m_hHost;

			if ( null != hWndLim )
			{
				// SendMessageW is synchronous, so the host handles the update before this handler
				// continues.
				SendMessageW( hWndLim.Handle, WM_DLG_CELLUPDATE, (IntPtr)e.RowIndex, (IntPtr)e.ColumnIndex );
			}
		}

		base.OnCellValueChanged( e );
	}

	protected override void OnCellParsing( DataGridViewCellParsingEventArgs  e)
	{
		// Empty input becomes "0" and values above the column's MaxValue are clamped to it, then
		// reformatted. ParsingApplied is set only when the reformatted text differs from the typed
		// text, compared without regard to case.
		if ( m_timeSecond.Index == e.ColumnIndex || m_percentTorque.Index == e.ColumnIndex )
		{
			ExDataGridViewTextBoxColumn pColumn = 
				(ExDataGridViewTextBoxColumn)Columns[ e.ColumnIndex ];

				string buf;
				object formattedValue = e.Value;
				buf = null;
				if ( null != formattedValue ) buf = formattedValue.ToString();
				if ( string.IsNullOrEmpty( buf ) ) buf = "0";
				float value = float.Parse( buf );

				if ( value > pColumn.MaxValue )
                {
                    value = pColumn.MaxValue;
                }

				string newStr = String.Format( pColumn.Formatter,value);
				if ( 0 != String.Compare( buf, newStr, true ) )
				{
					e.Value = newStr;
					e.ParsingApplied = true;
				}
		}


		base.OnCellParsing( e );
	}

	/// <summary>
	/// Greys out the same cells that OnCellBeginEdit locks, plus the last row's Active cell, and
	/// shows the last row's control type and torque as blank. When changes are displayed and the
	/// grid is modified, editable time, torque and control-type cells get VerifyColor text.
	/// </summary>
	protected override void OnCellFormatting(  DataGridViewCellFormattingEventArgs e )
	{
		if ( e.ColumnIndex == m_active.Index || e.ColumnIndex == m_timeSecond.Index )
		{
			if ( 0 == e.RowIndex )
			{
				e.CellStyle.BackColor = this.ReadOnlyColor;
				goto exit;
			}
		}

		if ( e.ColumnIndex == m_active.Index )
		{
			if ( e.RowIndex == RowCount - 1 )
			{
				e.CellStyle.BackColor = ReadOnlyColor;
				goto exit;
			}
		}

		if ( e.ColumnIndex == m_ctrlType.Index )
		{
			if ( e.RowIndex == RowCount - 1 )
			{
                e.CellStyle.BackColor = ReadOnlyColor;
				e.Value = "";
				goto exit;
			}
		}

		if ( e.ColumnIndex == m_percentTorque.Index )
		{
			if ( e.RowIndex == RowCount - 1 )
			{
                e.CellStyle.BackColor = ReadOnlyColor;
				e.Value = "";
				goto exit;
			}
		}

		e.CellStyle.BackColor = System.Drawing.SystemColors.Window;

exit:
		if (false == m_displayChangedData)
		{
			base.OnCellFormatting( e );
			return;
		}

		if ( m_timeSecond.Index == e.ColumnIndex || 
			 m_percentTorque.Index == e.ColumnIndex || 
			 CtrlType.Index == e.ColumnIndex)
		{
			if ( m_modified  )
			{
				// Grey anchor cells keep their normal text colour. The last row's time cell is not
				// grey, so it is coloured too.
				if ( e.CellStyle.BackColor != ReadOnlyColor )
				{
					e.CellStyle.ForeColor = VerifyColor;
					e.CellStyle.SelectionForeColor = VerifyColor;
				}
			}
		}
		base.OnCellFormatting( e );
	}

	protected override void OnCellContentClick( DataGridViewCellEventArgs  e)
	{

		int n;
		// Levels 2 and 3 fall through to level 4, so all three allow toggling. Any other level
		// ignores clicks.
		switch ( m_accessLevel )
		{
			case 2: // read-write
			{
				goto case 3;
			}

			case 3: // write
			{
				goto case 4;
			}
			case 4: // update
			{

				// Only Active cells of middle rows toggle. A code of 0 or 2 becomes checked and
				// anything else becomes unchecked, using 3 and 2 when changed data is displayed
				// and 1 and 0 otherwise.
				if ( e.ColumnIndex == m_active.Index && 
					e.RowIndex != 0 )
				{
					if ( e.RowIndex != RowCount - 1 )
					{
						ExDataGridViewImageCell pCell = (ExDataGridViewImageCell)this[e.ColumnIndex,e.RowIndex];
						int curStatus = Convert.ToInt32( pCell.Value );
						if ( m_displayChangedData )
                        {
                            switch ( curStatus )
                            {
                                case 0:
                                case 2:
                                    n = 3;
                                    break;
                                default:
                                    n = 2;
                                    break;
                            }
                        }
                        else
                        {
                            switch ( curStatus )
                            {
                                case 0:
                                case 2:
                                    n = 1;
                                    break;
                                default:
                                    n = 0;
                                    break;
                            }
                        }

                        pCell.Value = n;

                        Modified = true;

                        UpdateControlType();

                        UpdateSecondRank();


                        IWin32Window hWndLim = m_hHost;

                        if ( null != hWndLim )
                        {
							// PostMessageW queues the notice for the host instead of waiting for
							// it, as OnCellValueChanged does.
							PostMessageW( hWndLim.Handle, WM_DLG_CELLUPDATE, (IntPtr)e.RowIndex, (IntPtr)e.ColumnIndex );
						}
					}
				}
				break;
			}               
		}

		base.OnCellContentClick( e );

	}

	// Implement foreign editing
	internal override void OnEditingControlLostFocusByExternal(  ExDataGridViewCellValidatingEventArgs e )
	{
		// Applies the same empty-value and end-time checks as OnCellValidating when editing ends
		// because focus moved outside the grid.
		if ( m_timeSecond.Index == e.ColumnIndex || m_percentTorque.Index == e.ColumnIndex )
		{
			string buf = e.FormattedValue.ToString();
			if ( string.IsNullOrEmpty( buf ) )
			{
				CancelEdit();
				return;
			}

			if ( m_timeSecond.Index == e.ColumnIndex &&
					e.RowIndex == RowCount - 1 )
			{
				float endTime = Convert.ToSingle( buf );
                
						float fTemp;
                        float latestTime = 0f;
                        int nTotal = RowCount - 1;
						for ( int i = 0; i < nTotal; i++ )
						{
							fTemp = Convert.ToSingle(this[m_timeSecond.Index, i].Value);
                            if (fTemp > latestTime)
                            {
                                latestTime = fTemp;
                            }
						}

						if ( endTime < latestTime )
						{
							CancelEdit();
							return;
						}

			}

		}

		base.OnEditingControlLostFocusByExternal( e );

	}

	#endregion

	#region Initialize
	/// <summary>
	/// The order passed to AddRange sets the column indexes: Active, time, sub-order, torque and
	/// then control type. The row value arrays follow this order.
	/// </summary>
	private void InitializeComponent()
	{
        this.components = new System.ComponentModel.Container();

        this.m_active = new MelraTo.ExDataGridViewImageColumn();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        // 
        // m_active
        // 
        this.m_active.HeaderText = "Active";
        this.m_active.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        this.m_active.Name = "m_active";
        this.m_active.ToolTipText = "Active";
        this.m_active.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.m_active.Width = 36;

        this.m_timeSecond = new MelraTo.ExDataGridViewTextBoxColumn();
        // 
        // m_timeSecond
        // 
        this.m_timeSecond.HeaderText = "Time Seconds";
        this.m_timeSecond.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        this.m_timeSecond.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        this.m_timeSecond.MaxInputLength = 5;
        this.m_timeSecond.Name = "m_timeSecond";
        this.m_timeSecond.ToolTipText = "Time in Seconds";
        this.m_timeSecond.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.m_timeSecond.Width = 52;
        this.m_timeSecond.AllowText = false;
        this.m_timeSecond.IntegerOnly = false;
        this.m_timeSecond.DecLen = 2;
        this.m_timeSecond.MaxValue = 999.99F;

        this.m_timeSubOrder = new MelraTo.ExDataGridViewTextBoxColumn();
        // 
        // m_timeSubOrder
        // 
        this.m_timeSubOrder.HeaderText = "timeSubOrder";
        this.m_timeSubOrder.Name = "m_timeSubOrder";
        this.m_timeSubOrder.ReadOnly = true;
        this.m_timeSubOrder.Visible = false;
        this.m_timeSubOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.m_timeSubOrder.AllowText = false;
        this.m_timeSubOrder.IntegerOnly = false;
        this.m_timeSubOrder.DecLen = 3;
        this.m_timeSubOrder.MaxValue = 1000F;

        this.m_percentTorque = new MelraTo.ExDataGridViewTextBoxColumn();
        // 
        // m_percentTorque
        // 
        this.m_percentTorque.HeaderText = "Torque(%) Setting";
        this.m_percentTorque.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        this.m_percentTorque.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        this.m_percentTorque.MaxInputLength = 5;
        this.m_percentTorque.Name = "m_percentTorque";
        this.m_percentTorque.ToolTipText = "Starting torque for the stage in percent of motor rated torque.";
        this.m_percentTorque.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.m_percentTorque.Width = 52;
        this.m_percentTorque.AllowText = false;
        this.m_percentTorque.IntegerOnly = false;
        this.m_percentTorque.DecLen = 2;
        this.m_percentTorque.MaxValue = 999.99F;

        this.m_ctrlType = new MelraTo.ExDataGridViewComboBoxColumn();
        // 
        // m_ctrlType
        // 
        this.m_ctrlType.HeaderText = "Control Type";
        this.m_ctrlType.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        this.m_ctrlType.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        this.m_ctrlType.Name = "m_ctrlType";
        this.m_ctrlType.ToolTipText = "Control Type";
        this.m_ctrlType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.m_ctrlType.Width = 50;
        this.m_ctrlType.DisplayStyleForCurrentCellOnly = true;
        this.m_ctrlType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;

        this.AllowUserToAddRows = false;
        this.AllowUserToDeleteRows = false;
        this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_active,this.m_timeSecond,
            this.m_timeSubOrder,
            this.m_percentTorque,
            this.m_ctrlType});
        this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
        this.MultiSelect = false;
        this.Name = "VFDStartingTorque";
        this.RowHeadersVisible = true;
        this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect;
        this.RowHeadersWidth = 20;
        
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

	}
	#endregion

	#region Clean up any resources being used.
	protected override void Dispose( bool disposing )
	{
		try
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
		}
		finally
		{
			base.Dispose( disposing );
		}
	}
	#endregion

	[DllImport( "user32.dll" )]
	private static extern IntPtr SendMessageW( IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam );

	[DllImport( "user32.dll" )]
	[return: MarshalAs( UnmanagedType.Bool )]
	private static extern bool PostMessageW( IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam );

	/// <summary>
	/// The column fields are created in InitializeComponent. Their Index values address both the
	/// cells and the value arrays.
	/// </summary>
	private ExDataGridViewImageColumn m_active;
	private ExDataGridViewTextBoxColumn	m_timeSecond;
	private ExDataGridViewTextBoxColumn	m_timeSubOrder;
	private ExDataGridViewTextBoxColumn	m_percentTorque;
	private ExDataGridViewComboBoxColumn m_ctrlType;
    
}
}

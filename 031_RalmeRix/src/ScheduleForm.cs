using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

using RenvaRex;
using ZentaRa;
using TalvaNor;

namespace RalmeRix
{
   public class ScheduleForm : Form
   {
      // Static values for time increments
      private static int s_TimeSliceMinutes = 15;

      //hashtable of additional styles for locked schedule
      private static System.Collections.Hashtable s_EnabledLockedColumns = null;

      // to be used for locking/unlocking attribute
      private static string s_LockFmt = "Lock {0}?";
      private static string s_UnlockFmt = "Unlock {0}?";
      private static string s_LockedValue = LockedState.Locked.ToString();

      protected enum StandardColumnHeaders { Status = 1, Locked = 2, ScheduleID = 3, Count = 4 };

      protected string m_Code = string.Empty;
      protected InterchangeClient m_DBClient = null;
      protected TreeViewAdv m_Tree = null;
      protected System.Collections.Hashtable m_Forms;
      protected GridControl m_LastActiveGrid = null;
      protected bool m_Loading = true;
      protected Schedule m_LastActiveSchedule = null;
      protected int m_LastActiveRow = -1;
      protected DateTime m_CurrentTimeSlice = CurrentTimeSlice();

      protected string m_AreaID = string.Empty;
      protected string m_DeviceID = string.Empty;
      protected StringCollection m_AreaIDs = new StringCollection();
      protected Hashtable m_AreaNumbers = new Hashtable();
      protected Hashtable m_AreaDeviceIDs = new Hashtable();
      protected Hashtable m_DevicesToArea = new Hashtable();
      protected StringCollection m_ScheduleTypes = new StringCollection();

      protected DataTablePack m_ScheduleTable = null;
      protected Hashtable m_ScheduleOrder = new Hashtable();
      protected List<Schedule> m_OriginalScheduleData = new List<Schedule>();
      protected List<Schedule> m_PasteBufferData = new List<Schedule>();
      protected StringCollection m_ScheduleNames = new StringCollection();
      protected StringCollection m_AddedScheduleNames = new StringCollection();
      protected StringCollection m_DeletedScheduleNames = new StringCollection();
      protected Hashtable m_DeletedScheduleOrder = new Hashtable();

      internal static ScheduleFilter m_Filter = null;

      protected string m_CurrentDateTimeFmt = string.Empty;
      protected string m_AreaNumberFmt = string.Empty;

      // Used for keeping track of overlapping schedules
      // values are schedules
      protected DateTimeOverlapChecker m_OverlapChecker = new DateTimeOverlapChecker();

      public ScheduleForm()
      {
         InitializeSettings();
      }

      public ScheduleForm( InterchangeClient _DBClient, string _Code,
                           System.Collections.Hashtable _Forms,
                           TreeViewAdv _Tree )
      {
         m_DBClient = _DBClient;
         m_Code = _Code;
         m_Tree = _Tree;
         m_Forms = _Forms;
         InitializeSettings();
      }

      protected void InitializeSettings()
      {
         if( m_Filter == null )
         {
            m_Filter = Properties.Settings.Default.ScheduleFilterSettings;
         }
      }

      #region schedule actions

      /// <summary>
      /// All the code to activate a schedule
      /// </summary>
      private void ActivateSchedule( GridControl gridControl, int Row, Schedule S )
      {
         if(   null != S
            && ValidRowNumber( gridControl, Row )
            && !S.Locked && InactiveType.New == S.Inactive )
         {
            // A schedule whose start has already passed cannot be activated, even if no other
            // schedule overlaps it.
            if( S.StartUTC < DateTime.UtcNow )
            {
               MessageBox.Show( String.Format( "Start time for schedule - {0} has already passed.", S.ScheduleID ),
                                "Cannot Activate Schedule",
                                MessageBoxButtons.OK, MessageBoxIcon.Error );
               return;
            }
            
            if( ! ValidScheduleToActivate( S ) )
            {
               ShowInvalidScheduleMessage( S );
               return;
            }

            // The schedule is marked active only after both checks pass; UpdateSchedule then saves
            // it and rebuilds the overlap checker.
            S.Inactive = InactiveType.Active;
            UpdateSchedule( S );
            UpdateStatusFlag( gridControl, Row, S );
            UpdateRowStyle( gridControl, Row, S );
         }
      }

      protected void ActivateSchedules()
      {
         if( null != m_LastActiveGrid )
         {
            CompleteEdits( m_LastActiveGrid );
            ActivateSelectedRows( m_LastActiveGrid );
         }
      }

      /// <summary>
      /// All the code to activate a schedule
      /// </summary>
      protected virtual void ActivateSelectedRows( GridControl gridControl )
      {
         CompleteEdits( gridControl );

         // get all selected rows

         if( 0 < gridControl.Selections.Ranges.Count )
         {
            for( int selection = 0; selection < gridControl.Selections.Ranges.Count; selection++ )
            {
               GridRangeInfo range = gridControl.Selections.Ranges[ selection ];

               for( int row = range.Top; row <= range.Bottom; row++ )
               {
                  Schedule S = GetSchedule( gridControl, row );
                  if( null != S && m_Filter.Match(S) )
                  {
                     ActivateSchedule( gridControl, row, S );
                  }
               }
            }
         }
      }

      protected virtual void ShowInvalidScheduleMessage( Schedule S )
      {
         // base method
         string msg = string.Empty;
         // The owner of the overlapped window is used to name the conflicting schedule; if there
         // is none, a general message is shown.
         Schedule ConflictingSchedule
               = m_OverlapChecker.GetOverlappedOwner( S.StartUTC, S.EndUTC ) as Schedule;

         if( null != ConflictingSchedule )
         {
            msg = String.Format( "Schedule - '{0}' overlaps schedule - '{1}'.",
                                 S.ScheduleID, ConflictingSchedule.ScheduleID );
         }
         else
         {
            msg = String.Format( "Schedule - '{0}' cannot be activated.", S.ScheduleID );
         }

         MessageBox.Show( msg, "Cannot Activate Schedule",
                          MessageBoxButtons.OK, MessageBoxIcon.Error );
      }

      protected void AddScheduleName( string ScheduleID )
      {
         // add the new ScheduleID
         string Key = Schedule.CreateKey(ScheduleID); // ScheduleKey is handled by both Schedule class and collection 'm_ScheduleOrder'
         m_ScheduleNames.Add( Key );
          m_AddedScheduleNames.Add(Key);

         // update schedule ID
         if( m_DeletedScheduleNames.Contains( Key ) )
         {
            // should only have deleted it from the added list and not the original list
            // under normal usage
            // update 'm_ScheduleOrder' if it was deleted and saved prior to this
            if( m_DeletedScheduleOrder.Contains( Key ) )
            {
               m_ScheduleOrder.Add( Key, m_DeletedScheduleOrder[ Key ] );
               m_DeletedScheduleOrder.Remove( Key );
            }

            m_DeletedScheduleNames.Remove( Key );
         }
      }

      protected virtual void AddScheduleRow()
      {
         // needs to be overridden
      }

      protected virtual void AddScheduleRow( Schedule S )
      {
         // needs to be overridden
      }

      protected virtual void ApplyFilter()
      {
         // needs to be overridden
      }

      protected void ApplyFilter( GridControl GC )
      {
         if( null != GC )
         {
            // Index 0 is the header row and is always visible; index r corresponds to grid row r,
            // so the array has RowCount + 1 entries.
            bool[] hiddenRows = new bool[GC.RowCount + 1];
            hiddenRows[0] = false;

            for( int r = 1; r <= GC.RowCount; r++ )
            {
               Schedule S = GetFilterSchedule( GC, r );

               hiddenRows[r] = !m_Filter.Match(S);
            }

            GC.HideRows.SetRange( 0, GC.RowCount, hiddenRows );

            GC.Invalidate();
         }
      }

      protected void CleanupSourceTable( Hashtable DeletedRows )
      {
         // remove from named row key tables
         IDictionaryEnumerator enumerator = DeletedRows.GetEnumerator();
         while(enumerator.MoveNext())
         {
             if(enumerator.Key is string)
                RemoveScheduleName((string)enumerator.Key);
         }

         // remove from backup data tables
         enumerator = new Hashtable( m_DeletedScheduleOrder ).GetEnumerator();

         // Each deleted index is removed from m_OriginalScheduleData and the table rows with
         // RemoveAt, so every later stored index shifts down by one; ShiftScheduleOrder moves the
         // indices in m_ScheduleOrder and m_DeletedScheduleOrder with them.
         while( enumerator.MoveNext() )
         {
            if( enumerator.Value is int )
            {
               int Index = (int) m_DeletedScheduleOrder[ enumerator.Key ];

               // The database delete runs before the in-memory entry is removed, because the
               // Schedule at this index is the one that carries the data to delete.
               m_OriginalScheduleData[ Index ].DeleteFromDB( m_DBClient.GetConnectionStringSettings( DATABASE_ENTITIES.RALMERIX ) );
               m_OriginalScheduleData.RemoveAt( Index );

               // remove stuff in the source backup table
               m_ScheduleTable.dt.Rows.RemoveAt( Index );
               ShiftScheduleOrder( Index );
            }
         }

         // Both deleted collections are emptied here, so the names they held are no longer
         // subtracted in UpdateScheduleNames.
         m_DeletedScheduleOrder.Clear();
         m_DeletedScheduleNames.Clear();
      }

      protected void CompleteEdits()
      {
         if( null != m_LastActiveGrid )
         {
            CompleteEdits( m_LastActiveGrid );
         }
      }

      protected void CompleteEdits( GridControl gridControl )
      {
         // if we are busy editing a column - complete the edit
         // by calling the overridden virtual function
         if( gridControl.CurrentCell.IsEditing )
         {
            gridControl.CurrentCell.EndEdit();
            gridControl.CurrentCell.Deactivate( false );
         }
      }

      protected void CopySchedules()
      {
         if( null != m_LastActiveGrid )
         {
            CopySelectedRows( m_LastActiveGrid );
         }
      }

      protected void CopySelectedRows( GridControl gridControl )
      {
         CompleteEdits( gridControl );

         // get all selected rows

         if( 0 < gridControl.Selections.Ranges.Count )
         {
            m_PasteBufferData.Clear();

            //If the copy select is in reverse (from bottom to top)
            //then the last schedule entry updated with the sorted
            //order is the first schedule selected (the top entry)
            //This is not the desired behavior when pasting back entries
            //because it will copy the last entry of the selection to
            //the bottom of the list. The following lines switch it
            //back to top down.
            //NOTE: To reproduce the bug first sort the entries by Attribute
            //then select half of the schedule entries (from high to low)
            //then press ctrl + c. Select a new date range and  press ctrl + v
            //to paste them in a new range. The entries will be pasted in the same
            //order as the current entries (high to low).
            //If copy works from top down then this doesnt matter
            //but pasting from top down produces the expected behavior
            bool firstSelection = true;
            // Selection ranges are walked from last to first, and the first schedule buffered
            // becomes the last active schedule, as the note above explains.
            for( int selection = gridControl.Selections.Ranges.Count - 1; 0 <= selection; selection-- )
            {
               GridRangeInfo range = gridControl.Selections.Ranges[ selection ];

               for (int row = range.Top; row <= range.Bottom; row++)
               {
                  Schedule S = GetRawSchedule( gridControl, row );

                  // get rid of inactive flag.. not needed for filter since it is the raw form
                  if( null != S && m_Filter.Match(S) )
                  {
                     // Pasted copies start unknown and unlocked so they can be edited and
                     // activated on their own.
                     S.Inactive = InactiveType.New;
                     S.Locked = false;
                     m_PasteBufferData.Add( S );
                     if (firstSelection)
                     {
                         UpdateLast(gridControl, row, S);
                         firstSelection = false;
                     }
                  }
               }
            }
         }
      }

      protected static DateTime CurrentTimeSlice()
      {
         DateTime Ans = DateTime.UtcNow;

         // Rounds the minute down to a multiple of s_TimeSliceMinutes and drops seconds, e.g.
         // 10:37:42 becomes 10:30:00 with 15-minute slices. Row styles compare schedule times
         // against this value, not the current time.
         Ans = new DateTime(
                     Ans.Year, Ans.Month, Ans.Day,
                     Ans.Hour, (Ans.Minute / s_TimeSliceMinutes) * s_TimeSliceMinutes, 0 );

         return Ans;
      }

      protected void DeactivateSchedules()
      {
         if( null != m_LastActiveGrid )
         {
            DeactivateSelectedRows( m_LastActiveGrid );
         }
      }

      protected void DeactivateSelectedRows( GridControl gridControl )
      {
         CompleteEdits( gridControl );

         // get all selected rows

         if( 0 < gridControl.Selections.Ranges.Count )
         {
            bool overlapCheckRequired = false;

            for( int selection = 0; selection < gridControl.Selections.Ranges.Count; selection++ )
            {
               GridRangeInfo range = gridControl.Selections.Ranges[ selection ];

               for( int row = range.Top; row <= range.Bottom; row++ )
               {
                  Schedule S = GetSchedule( gridControl, row );

                  // Only active schedules that have not yet ended can be deactivated, and each one
                  // asks for its own confirmation.
                  if( null != S && m_Filter.Match(S)
                      && S.Inactive == InactiveType.Active
                      && S.EndUTC > DateTime.UtcNow
                      && DialogResult.Yes == MessageBox.Show(
                              String.Format( "Deactivate {0} permanently?\r\nThe schedule will be deactivated in the next time interval",
                                             S.ScheduleID ),
                              "Deactivate Schedule",
                              MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation ) )
                  {
                     // A schedule that has already started is marked expired; one that has not
                     // started yet is marked deactivated.
                     if( S.StartUTC < DateTime.UtcNow )
                     {
                        S.Inactive = InactiveType.Expired;
                     }
                     else
                     {
                        S.Inactive = InactiveType.Deactivated;
                     }
                     UpdateSchedule( S );
                     UpdateStatusFlag( gridControl, row, S );
                     UpdateRowStyle( gridControl, row, S );

                     overlapCheckRequired = true;
                  } // end if deactivating the row of the schedule
               }
            }

            // The overlap checker is rebuilt once after all rows are done, not once for each row.
            if( overlapCheckRequired )
            {
               UpdateOverlapChecker();
            }
         }
      }

      protected void DefaultStyle( GridControl gridControl, int Row )
      {
         if( ValidRowNumber( gridControl, Row ) )
         {
            // Column 0 is the row header and is skipped; the upper bound comes from the subclass
            // through GetColumnCount.
            for( int col = 1; col < this.GetColumnCount(); col++ )
            {
               // check to see if it needs to be enabled
               if( ! GetEnabledLockedColumns().Contains( col ) )
               {
                  gridControl[ Row, col ].Enabled = gridControl.ColStyles[col].Enabled;
               }

               // check to see if it needs a style change
               if( ! GetStyleLockedColumns().Contains( col ) )
               {
                  gridControl[ Row, col ].BaseStyle = gridControl.ColStyles[col].BaseStyle;
               }
            }
         }
      }

      protected void DeleteSchedules()
      {
         if( null != m_LastActiveGrid )
         {
            DeleteSelectedRows( m_LastActiveGrid );
         }
      }

      protected void DeleteSelectedRows( GridControl gridControl )
      {
         CompleteEdits( gridControl );

         // get all selected rows

         if( 0 < gridControl.Selections.Ranges.Count )
         {
            List<int> rows = new List<int>();
            List<Schedule> schedules = new List<Schedule>();

            // Selections and rows are gathered from the bottom up, so removing a row never shifts
            // the index of a row still to be removed.
            for( int selection = gridControl.Selections.Ranges.Count - 1; 0 <= selection; selection-- )
            {
               GridRangeInfo range = gridControl.Selections.Ranges[ selection ];

               for( int row = range.Bottom; range.Top <= row; row-- )
               {
                  Schedule S = GetRawSchedule( gridControl, row );
                  // Only schedules in the unknown state that pass the filter are deleted; active,
                  // expired or deactivated rows stay.
                  if( m_Filter.Match(S) && InactiveType.New == S.Inactive )
                  {
                     rows.Add( row );
                     schedules.Add( S );
                  }
               } // for rows
            } // for selections

            for( int index = 0; index < rows.Count && index < schedules.Count; index++ )
            {
               // remove schedule
               Schedule S = schedules[index];

               if( null != S && 0 < S.ScheduleID.Length )
               {
                  string Key = S.Key;

                  // do all the backups and internal row deletion
                  if( m_ScheduleOrder.ContainsKey( Key ) )
                  {
                     int Index = (int)m_ScheduleOrder[ Key ];
                     DataRow S_Row = m_ScheduleTable.dt.Rows[ Index ];
                     // The backing table row is marked deleted here, and the key is dropped from
                     // m_ScheduleOrder so a later save does not write the row back.
                     m_ScheduleTable.DeleteTableRow( S_Row );

                     // don't need to remove the from the backup arrays or the backup explicit order
                     // because only the Deleted explicit order will be used when saving.
                     // M_ScheduleOrder will be cleared when saving, so this instance wont be saved then.
                     // Only the last updated set of schedules will be saved (as are in the grid).
                     m_ScheduleOrder.Remove( Key );
                  }

                  m_ScheduleNames.Remove( Key );
                  m_AddedScheduleNames.Remove( Key );
               }
               int Row = rows[index];
               // RemoveRange(Row, Row) removes exactly that one row.
               gridControl.Rows.RemoveRange(Row, Row);
            }


            // do cleanup to behave like save
            m_LastActiveRow = -1;
            m_LastActiveSchedule = null;
            if( 0 < gridControl.Selections.Ranges.Count )
            {
               GridRangeInfo range = gridControl.Selections.Ranges[0];

               if( 0 <= range.Top )   //is never going to be less 0
               {
                  UpdateLast( gridControl, range.Top );
               }
            }
         }
      }

      protected void ExportSchedules()
      {
         if (null != m_LastActiveGrid)
         {
             CompleteEdits(m_LastActiveGrid);
         }
      }

      /// <summary>
      /// Show the schedule in the active mode - no editing and with colors and styles for active schedules.
      /// </summary>
      /// <param name="gridControl"></param>
      /// <param name="Row"></param>
      protected void ForceStyle( GridControl gridControl, int Row, string StyleName )
      {
         if( ValidRowNumber( gridControl, Row ) )
         {
            // m_Loading is saved and restored, not just cleared, so a caller that already set it
            // keeps it set.
            bool SaveLoading = m_Loading;
            m_Loading = true;

            for( int col = 1; col < this.GetColumnCount(); col++ )
            {
               gridControl[ Row, col ].Enabled = false;
               if( ! GetStyleLockedColumns().Contains( col ) )
               {
                  // The cell format is kept across the base style change so dates and numbers
                  // display the same way.
                  string fmt = gridControl[ Row, col ].Format;

                  gridControl[ Row, col ].BaseStyle = StyleName;
                  gridControl[ Row, col ].Format = fmt;
               }
            }

            m_Loading = SaveLoading;
         }
      }

      protected void ForceTextColor( GridControl gridControl, int Row, Color NewTextColor )
      {
         if( ValidRowNumber( gridControl, Row ) )
         {
            bool SaveLoading = m_Loading;
            m_Loading = true;

            for( int col = 1; col < this.GetColumnCount(); col++ )
            {
               gridControl[ Row, col ].TextColor = NewTextColor;
            }

            m_Loading = SaveLoading;
         }
      }

      protected void ForceTextBold( GridControl gridControl, int Row, bool Bold )
      {
         if( ValidRowNumber( gridControl, Row ) )
         {
            bool SaveLoading = m_Loading;
            m_Loading = true;

            for( int col = 1; col < this.GetColumnCount(); col++ )
            {
               gridControl[ Row, col ].Font.Bold = Bold;
            }

            m_Loading = SaveLoading;
         }
      }

      protected void FormIsClosed()
      {
         if( m_Forms.Contains( m_DeviceID ) )
         {
            ScheduleForm DeviceScheduleInstance
                = m_Forms[m_DeviceID] as ScheduleForm;
            m_Forms.Remove( m_DeviceID );
            if (null != DeviceScheduleInstance) // it is supposed to be this
            {
                DeviceScheduleInstance.Dispose();
            }
         }
      }

      /// <summary>
      /// To be overridden in the derived classes
      /// </summary>
      /// <returns></returns>
      protected virtual int GetColumnCount()
      {
         return 0;
      }

      protected StringCollection GetAreaDevices( string AreaID )
      {
         StringCollection Answer = new StringCollection();

         if( m_AreaDeviceIDs.Contains( AreaID ) )
         {
            string[] Devices = m_AreaDeviceIDs[AreaID] as string[];

            Answer.AddRange( Devices );
         }

         return Answer;
      }

      /// <summary>
      /// To be overridden in the derived classes
      /// </summary>
      /// <returns></returns>
      protected virtual int GetEndUtcColumn()
      {
         return 0;
      }

      private Hashtable GetEnabledLockedColumns()
      {
         if( null == s_EnabledLockedColumns )
         {
            s_EnabledLockedColumns = new Hashtable();
            s_EnabledLockedColumns.Add( (int) StandardColumnHeaders.Status, (int) StandardColumnHeaders.Status );
            s_EnabledLockedColumns.Add( (int) StandardColumnHeaders.Locked, (int) StandardColumnHeaders.Locked );
         }

         return s_EnabledLockedColumns;
      }

      protected StringCollection GetOtherAreaDevices( string AreaID )
      {
         StringCollection Answer = new StringCollection();

         if( m_AreaDeviceIDs.Contains( AreaID ) )
         {
            string[] Devices = m_AreaDeviceIDs[AreaID] as string[];

            Answer.AddRange( Devices );

            if( Answer.Contains( m_DeviceID ) )
            {
               Answer.Remove( m_DeviceID );
            }
         }

         return Answer;
      }

      /// <summary>
      /// To be overridden in the derived classes
      /// </summary>
      /// <returns></returns>
      protected virtual int GetStartUtcColumn()
      {
         return 0;
      }

      /// <summary>
      /// To be overridden in the derived classes _ - return the hashtable for the grid
      /// with the locked columns left alone when a locked state of a row changes
      /// </summary>
      /// <returns></returns>
      protected virtual Hashtable GetStyleLockedColumns()
      {
         return null;
      }

      /// <summary>
      /// To be overridden in the derived classes _ - gets the time for the locked styles
      /// </summary>
      /// <returns></returns>
      protected virtual Timer GetTimer()
      {
         return null;
      }

      protected Schedule GetMinimalSchedule( GridControl gridControl, int RowNumber )
      {
         Schedule S = null;

         if( ValidRowNumber( gridControl, RowNumber ) )
         {
            // Holds only ID, status and lock read from the grid; times are not set.
            S = new Schedule( gridControl[ RowNumber, (int) StandardColumnHeaders.ScheduleID ].CellValue.ToString(), m_DeviceID, m_DeviceID );
            S.Inactive = SafeGetInactiveEnum( gridControl[ RowNumber, (int) StandardColumnHeaders.Status ].CellValue );
            S.Locked   = SafeGetLocked(       gridControl[ RowNumber, (int) StandardColumnHeaders.Locked ].CellValue );
         }

         return S;
      }

      protected virtual Schedule GetFilterSchedule( GridControl gridControl, int RowNumber )
      {
         Schedule S = GetMinimalSchedule( gridControl, RowNumber );

         S.StartUTC = SafeGet.DateTime( gridControl[ RowNumber, this.GetStartUtcColumn() ].CellValue ).ToUniversalTime();
         S.EndUTC   = SafeGet.DateTime( gridControl[ RowNumber, this.GetEndUtcColumn()   ].CellValue ).ToUniversalTime();

         return S;
      }

      protected virtual Schedule GetStatusStyleSchedule( GridControl gridControl, int RowNumber )
      {
         Schedule S = new Schedule();

         S.Inactive = SafeGetInactiveEnum( gridControl[ RowNumber, (int) StandardColumnHeaders.Status ].CellValue );
         S.StartUTC = SafeGet.DateTime( gridControl[ RowNumber, this.GetStartUtcColumn() ].CellValue ).ToUniversalTime();
         S.EndUTC   = SafeGet.DateTime( gridControl[ RowNumber, this.GetEndUtcColumn()   ].CellValue ).ToUniversalTime();

         return S;
      }

      // always returns directly from the grid - dont need to use the index
      protected virtual Schedule GetRawSchedule( GridControl gridControl, int RowNumber )
      {
         if( ! ValidRowNumber( gridControl, RowNumber ) )
         {
            return new Schedule();
         }

         return null;
      }

      // uses the index to the original data or the grid
      protected virtual Schedule GetSchedule( GridControl gridControl, int RowNumber )
      {
         return GetRawSchedule( gridControl, RowNumber );
      }

      protected void Grid_CurrentCellActivating( GridControl GC, int RowIndex )
      {
         UpdateLast( GC, RowIndex );
      }

      protected void UpdateLast( GridControl GC, int RowIndex )
      {
         m_LastActiveGrid = GC;
         m_LastActiveRow = RowIndex;
         m_LastActiveSchedule = GetMinimalSchedule( m_LastActiveGrid, m_LastActiveRow );
         SetButtonStates( m_LastActiveSchedule );
      }

      protected void UpdateLast( GridControl GC, int RowIndex, Schedule S )
      {
         m_LastActiveGrid = GC;
         m_LastActiveRow = RowIndex;
         m_LastActiveSchedule = S;
         SetButtonStates( m_LastActiveSchedule );
      }

      protected void EditFilter()
      {
         CompleteEdits();
         TransactionFilter ChangeFilter = new TransactionFilter();
         ChangeFilter.DateTimeFormat = DefaultValues.DateTimeFormat;
         ChangeFilter.Filter = m_Filter;
         if( DialogResult.OK == ChangeFilter.ShowDialog( this ) )
         {
            m_Filter = ChangeFilter.Filter;
            ApplyFilter();
         }

         ChangeFilter.Dispose();
      }

      protected void EndUTC_CellChanged( GridControl GC, int Row )
      {
         if(   !m_Loading
            && ValidRowNumber( GC, Row ) )
         {
            Schedule S = new Schedule();

            S.Inactive = SafeGetInactiveEnum(GC[Row, (int) StandardColumnHeaders.Status].CellValue);
            S.StartUTC = SafeGet.DateTime(GC[Row, this.GetStartUtcColumn()].CellValue).ToUniversalTime();
            S.EndUTC   = SafeGet.DateTime(GC[Row, this.GetEndUtcColumn()].CellValue).ToUniversalTime();

            // If the new end is before the start, the start is moved to the end, which gives a
            // zero-length window instead of a negative one.
            if( S.StartUTC > S.EndUTC )
            {
               bool SaveLoading = m_Loading;
               m_Loading = true;
               // m_Loading guards this write so the start-time handler does not run again.
               GC[ Row, this.GetStartUtcColumn() ].CellValue = GC[ Row, this.GetEndUtcColumn() ].CellValue;
               S.StartUTC = S.EndUTC;
               m_Loading  = SaveLoading;
            }

            UpdateStatusFlag( GC, Row, S );
         }
      }

      protected void Grid_Enter( GridControl GC )
      {
         int NewRow = -1;

         if(   null != GC
            && null != GC.CurrentCell )
         {
            NewRow = GC.CurrentCell.RowIndex;
         }

         UpdateLast( GC, NewRow );
      }

      protected void Grid_SelectionChanged( GridControl GC, int RangeTop )
      {
         CompleteEdits( GC );
         UpdateLast( GC, RangeTop );
      }

      protected void LoadAreas( ToolStripComboBox ComboBoxArea, ToolStripComboBox ComboBoxDevice )
      {
         m_AreaID   = string.Empty;
         m_DeviceID = string.Empty;
         m_AreaDeviceIDs.Clear();
         ComboBoxArea.Items.Clear();
         ComboBoxDevice.Items.Clear();

         foreach( TreeNodeAdv nodeArea in m_Tree.Nodes[ 0 ].Nodes )
         {
            List<string> DeviceIDs = new List<string>();

            ComboBoxArea.Items.Add( nodeArea.Text );

            foreach( TreeNodeAdv nodeDevice in nodeArea.Nodes )
            {
               // don't add the device to the access list if it is hidden -
               // do not want to have locks on the all devices
               if( nodeDevice.Tag.ToString() == m_Code )
               {
                  DeviceIDs.Add( nodeDevice.Text );
                  m_DevicesToArea.Add( nodeDevice.Text, nodeArea.Text );
               }
            }

            string[] Devices = DeviceIDs.ToArray();
            m_AreaDeviceIDs[nodeArea.Text] = Devices;
         }
      }

      protected virtual bool LoadSchedules( string DeviceID )
      {
         // is the device number already loaded
         if( m_Forms.Contains( DeviceID ) )
         {
            // yes - make sure it is not this form
            ScheduleForm DeviceScheduleInstance
                = m_Forms[DeviceID] as ScheduleForm;

            // If another open form already shows this device, that form is brought forward and
            // this one keeps its current device.
            if( null != DeviceScheduleInstance && this != DeviceScheduleInstance )
            {
               // it is another instance
               DeviceScheduleInstance.Activate();
               RestormeLiaelection();
               return false;  // already activated other form
            }
         }

         // eliminate the current device that is showing
         if( 0 < m_DeviceID.Length && m_Forms.Contains( m_DeviceID ) )
         {
            m_Forms.Remove( m_DeviceID );
         }

         m_DeviceID = DeviceID;
         m_AreaID   = string.Empty;

         if( m_DevicesToArea.Contains( DeviceID ) )
         {
            m_AreaID = m_DevicesToArea[DeviceID].ToString();
         }

         // activate a new one
         if( 0 < m_DeviceID.Length )
         {
            m_Forms.Add( m_DeviceID, this );
         }

         m_ScheduleOrder.Clear();
         m_OriginalScheduleData.Clear();

         m_ScheduleNames.Clear();
         UpdateScheduleNames();

         RestormeLiaelection();

         return true;
      }

      protected void LoadNewArea( string AreaID )
      {
         string[] TempList = null;

         if( m_AreaDeviceIDs.Contains( AreaID ) )
         {
            TempList = m_AreaDeviceIDs[AreaID] as string[];
         }

         if( null != TempList && 0 < TempList.Length )
         {
            // A new area opens on its first device, or on no device when the area has none.
            LoadSchedules( TempList[0] );
         }
         else
         {
            LoadSchedules( string.Empty );
         }
      }

      protected void LockSchedules()
      {
         if( null != m_LastActiveGrid )
         {
            LockSelectedRows( m_LastActiveGrid );
         }
      }

      protected void LockSelectedRows( GridControl gridControl )
      {
         CompleteEdits( gridControl );

         // m_Loading stays set for the whole loop so cell handlers ignore the writes to the status
         // and lock columns. It is set back to false, not to its earlier value.
         m_Loading = true;

         // get all selected rows
         if( 0 < gridControl.Selections.Ranges.Count )
         {
            for( int selection = 0; selection < gridControl.Selections.Ranges.Count; selection++ )
            {
               GridRangeInfo range = gridControl.Selections.Ranges[ selection ];

               for( int row = range.Top; row <= range.Bottom; row++ )
               {
                  Schedule S = GetSchedule( gridControl, row );
                  if( null != S && m_Filter.Match(S) )
                  {
                     string ChangeLock = s_LockFmt;
                     if( S.Locked )
                     {
                        ChangeLock = s_UnlockFmt;
                     }

                     if( DialogResult.Yes == MessageBox.Show( string.Format( ChangeLock, S.ScheduleID ),
                                                              "Lock / Unlock Schedule",
                                                              MessageBoxButtons.YesNo,
                                                              MessageBoxIcon.Exclamation ) )
                     {
                        // Each confirmation toggles the lock, so one action can lock some rows and
                        // unlock others.
                        S.Locked = !S.Locked;
                        UpdateSchedule( S );
                        UpdateStatusFlag( gridControl, row, S );
                        UpdateRowStyle( gridControl, row, S );
                     }
                  }
               }
            }
         }

         m_Loading = false;
      }

      protected virtual void MakeValid( Schedule S )
      {
         // A schedule whose key is already in use gets a unique case-insensitive variant of its
         // ID, so pasted rows do not collide with existing names.
         if( null != S && 0 < S.ScheduleID.Length && m_ScheduleNames.Contains( S.Key ) )
         {
            S.ScheduleID = StringTools.UniqueNameNoCase( S.ScheduleID, m_ScheduleNames );
         }
      }

      protected void gridControl_KeyDown( object sender, KeyEventArgs e )
      {
         // Browse-only users cannot use any key in the grid, the delete key included.
         if( Program.Access.ProgramHasBrowseOnlyAccessLevel() )
         {
            e.Handled = true;
            return;
         }

         if( e.KeyCode == Keys.Delete )
         {
            DeleteSchedules();
            e.Handled = true;
         }
      }

      protected void PasteRows()
      {
         CompleteEdits();

         // The name list is rebuilt before pasting so that MakeValid checks against current names.
         UpdateScheduleNames();

         foreach( Schedule S in m_PasteBufferData )
         {
            MakeValid( S );
            S.Inactive = InactiveType.New;
            AddScheduleRow( S );
         }
      }

      protected void RemoveScheduleName( string ScheduleID )
      {
         if( 0 < ScheduleID.Length )
         {
            string Key = Schedule.CreateKey(ScheduleID); // ScheduleKey is handled by both Schedule class and collection 'm_ScheduleOrder'
            m_ScheduleNames.Remove( Key );

            //if schedule was added (was not in origin list, ie not in db), then delete
            if (m_AddedScheduleNames.Contains(Key))
            {
                m_AddedScheduleNames.Remove(Key);
                return;
            }

            // schedule was added, so the backup data will not have this row
            if( m_ScheduleOrder.Contains( Key ) )
            {
               m_DeletedScheduleOrder.Add( Key, m_ScheduleOrder[Key] );
               m_ScheduleOrder.Remove( Key );
            }

            m_DeletedScheduleNames.Add( Key );
         }
      }

      protected virtual void RestormeLiaelection()
      {
         // to be overridden in the child classes
         throw new System.Exception( "The method or operation is not implemented." );
      }

      public static InactiveType SafeGetInactiveEnum( object obj )
      {
         // Anything that is not a ScheduleStatus, null included, gives Unknown. Unknown, pending,
         // deleted, overlapped and new statuses all count as active here.
         if( obj is ScheduleStatus )
         {
            switch( (ScheduleStatus) obj )
            {
               case ScheduleStatus.Unknown:
               case ScheduleStatus.Pending:
               case ScheduleStatus.Active:
               case ScheduleStatus.Deleted:
               case ScheduleStatus.Overlapped:
               case ScheduleStatus.New:
                  return InactiveType.Active;
               case ScheduleStatus.Expired:
                  return InactiveType.Expired;
               case ScheduleStatus.Inactive:
               case ScheduleStatus.ClosedAndNotActive:
                  return InactiveType.Deactivated;
            }
         }

         return InactiveType.New;
      }

      public static bool SafeGetLocked( object p )
      {
         // Compared by text against the name of LockedState.Locked, so both the enum value and its
         // string form count as locked.
         if( null != p && s_LockedValue == p.ToString() )
         {
            return true;
         }

         return false;
      }

      protected void ScheduleID_CellChanged(GridControl GC, GridCellsChangedEventArgs e)
      {         
         if (null != GC)
         {
            // remove element of old named row keys
            if (null != m_LastActiveSchedule)
            {
               RemoveScheduleName(m_LastActiveSchedule.ScheduleID);
            }
            // make sure it is a unique name
            string S = GC[e.Range.Top, (int)StandardColumnHeaders.ScheduleID].CellValue.ToString();

            if (0 < S.Length)
            {
                // make it unique, if not already
                if (m_ScheduleNames.Contains(Schedule.CreateKey(S)))
                {
                    S = RenvaRex.StringTools.UniqueNameNoCase(S, m_ScheduleNames);
                    // m_Loading is set while the unique name is written back so the cell change
                    // handlers ignore this write.
                    m_Loading = true;
                    GC[e.Range.Top, (int)StandardColumnHeaders.ScheduleID].CellValue = S;                    
                    m_Loading = false;
                }
				// append whatever name is in the grid, whether edited or not, to m_ScheduleNames
                AddScheduleName(S);
            }
         }
      }

      protected virtual void SetButtonStates(Schedule S)
      {
         // should be overridden in child class to use
      }

      // The rows after a removed table row move up one place, and so do their stored indices.
      private void ShiftScheduleOrder( int Index )
      {
         foreach( Hashtable Order in new Hashtable[] { m_ScheduleOrder, m_DeletedScheduleOrder } )
         {
            foreach( object Key in new ArrayList( Order.Keys ) )
            {
               if( Index < (int) Order[ Key ] )
               {
                  Order[ Key ] = (int) Order[ Key ] - 1;
               }
            }
         }
      }

      public void SortCol( GridControl gridControl, int col )
      {
         CompleteEdits( gridControl );

         // work around to get all sort triangle to go away
         Syncfusion.Windows.Forms.Grid.GridStyleInfo tempStyle = new GridStyleInfo();
         tempStyle.Tag = "";
         // turn off sort triangle for all headers
         for (int c = 1; c <= gridControl.ColCount; c++)
         {
             if (c != col)
             {
                 if (gridControl[0, c].CellType == "ColumnHeaderCell")
                 {
                     gridControl[0, c].CellType = "Header";
                     break;
                 }
             }
         }

         gridControl[0, col].CellType = "ColumnHeaderCell";

         ListSortDirection Asc = ListSortDirection.Ascending;

         // Each click on the same column flips the direction kept in its Tag; the first click, or
         // a header with no Tag, sorts ascending.
         if( gridControl[0, col].HasTag )
         {
            if( ListSortDirection.Ascending == (ListSortDirection) (gridControl[0, col].Tag) )
            {
               Asc = ListSortDirection.Descending;
            }
         }

         gridControl[0, col].Tag = Asc;

         gridControl.Data.SortByColumn( col, Asc );

         // Sorting moves rows, so the hidden-row flags are computed again for the new order.
         ApplyFilter( gridControl );
         gridControl.Refresh();
      }

      protected void StartUTC_CellChanged(GridControl GC, int Row)
      {
         if(   !m_Loading
            && ValidRowNumber( GC, Row ) )
         {
            Schedule S = new Schedule();

            S.Inactive = SafeGetInactiveEnum(GC[Row, (int)StandardColumnHeaders.Status].CellValue);
            S.StartUTC = SafeGet.DateTime(GC[Row, this.GetStartUtcColumn()].CellValue).ToUniversalTime();
            S.EndUTC = SafeGet.DateTime(GC[Row, this.GetEndUtcColumn()].CellValue).ToUniversalTime();

            // Same as for the end time: a start after the end pulls the end up to the start.
            if( S.StartUTC > S.EndUTC )
            {
               bool SaveLoading = m_Loading;
               m_Loading = true;
               GC[ Row, this.GetEndUtcColumn() ].CellValue = GC[ Row, this.GetStartUtcColumn() ].CellValue;
               S.EndUTC = S.StartUTC;
               m_Loading = SaveLoading;
            }

            UpdateStatusFlag( GC, Row, S );
         }
      }

      protected void UpdateFromGrid(GridControl gridControl, Hashtable DeletedRows)
      {
         CompleteEdits( gridControl );

         for( int Row = 1; Row <= gridControl.RowCount; Row++ )
         {
            Schedule S = GetSchedule( gridControl, Row );
            UpdateScheduleRow( S, DeletedRows );
         }
      }

      protected void UpdateGridStatusStyle( GridControl GC )
      {
         // for all rows, make sure the colors and styles get adjusted
         if(    ! m_Loading
             && null != GC )
         {
            m_Loading = true;
            for( int Row = 1; Row <= GC.RowCount; Row++ )
            {
               Schedule S = GetStatusStyleSchedule( GC, Row );
               UpdateStatusFlag( GC, Row, S );
               UpdateRowStyle( GC, Row, S );
            }

            m_Loading = false;
         }
      }

      /// <summary>
      /// Rebuilt from scratch from the stored data; only active schedules take part in overlap
      /// checks.
      /// </summary>
      protected virtual void UpdateOverlapChecker()
      {
         // remove everything
         m_OverlapChecker.Clear();

         // add things back in
         foreach( Schedule S in m_OriginalScheduleData )
         {
            if( null != S && S.Inactive == InactiveType.Active )
            {
               m_OverlapChecker.Union( S.StartUTC, S.EndUTC, S );
            }
         }
      }

      /// <summary>
      /// update the grid row style, color, etc.
      /// </summary>
      /// <param name="gridControl"></param>
      /// <param name="Row"></param>
      /// <param name="S"></param>
      protected void UpdateRowStyle( GridControl gridControl, int Row, Schedule S )
      {
         if(   null != S
            && ValidRowNumber( gridControl, Row ) )
         {
            // Offsets from InactiveType.New: 0 is unknown (editable), 1 is active, and any
            // other value is treated as expired or deactivated.
            switch( (int) S.Inactive - (int) InactiveType.New )
            {
               // unknown
               case 0:
                  // An unknown schedule that is locked is shown read-only like an active one; an
                  // unlocked one falls back to the column defaults and its type style.
                  if( S.Locked )
                  {
                     ForceStyle( gridControl, Row, "ItsStaticStyle" );
                  }
                  else
                  {
                     this.DefaultStyle( gridControl, Row );
                     UpdateScheduleType( gridControl, Row, S.Type );
                  }

                  break;

               // active
               case 1:

                  this.ForceStyle( gridControl, Row, "ItsStaticStyle" );

                  Color NewTextColor = Color.FromName( "ControlText" );
                  bool NewTextBold = false;

                  // check the scheduled times
                  if( m_CurrentTimeSlice >= S.StartUTC )
                  {
                     if( m_CurrentTimeSlice <= S.EndUTC )
                     {
                        // in time - default style - black bold text
                        NewTextBold = true;
                     }
                     else
                     {
                        NewTextColor = Color.FromName( "ControlDark" );
                     }
                  }

                  ForceTextColor( gridControl, Row, NewTextColor );
                  ForceTextBold( gridControl, Row, NewTextBold );

                  break;

               // expired or deactivated
               default:
                  ForceStyle( gridControl, Row, "ItsStaticStyle" );
                  ForceTextColor( gridControl, Row, Color.FromName( "ControlDark" ) );
                  break;
            }

            // The model style is applied in every status branch, after the status styling.
            UpdateScheduleModel( gridControl, Row, S.Model );
         }
      }

      protected bool UpdateSchedule( Schedule S )
      {
         bool Answer = true;

         // Passing null for DeletedRows skips the bookkeeping used by a full save.
         DataRow dr = UpdateScheduleRow( S, null );

         if( null != dr )
         {
            // Success only when exactly one table row is updated; the overlap checker is rebuilt
            // only after a successful write.
            Answer = (1 == m_ScheduleTable.UpdateTableRow( dr ));

            if( Answer )
            {
               UpdateOverlapChecker();
            }
         }

         return Answer;
      }

      protected void UpdateScheduleNames()
      {
         // Starts from the names stored in the database, then takes out names deleted here and
         // adds names added here, which gives the names in use for this session.
         m_ScheduleNames = ZentaRa.Schedule.GetScheduleNameKeys( m_DBClient );
         // remove name keys of schedules changed or added
         foreach( string key in m_DeletedScheduleNames )
         {
            m_ScheduleNames.Remove( key );
         }

         // replace the new key names in the name list
         foreach( string key in m_AddedScheduleNames )
         {
            m_ScheduleNames.Add( key );
         }
      }

      protected DataRow UpdateScheduleRow(Schedule Schedule, Hashtable DeletedRows)
      {
         DataRow Answer = null;
         if( null != Schedule )
         {

            string Key = Schedule.Key;
            // update delete table to keep track of rows that were changed, but not in ths schedule instance
            if( null != DeletedRows )
            {
               // Every key still present in the grid is removed from DeletedRows, so after a full
               // pass only rows missing from the grid are left in it for CleanupSourceTable.
               DeletedRows.Remove( Key );
            }

            // A key in m_ScheduleOrder means the schedule already has a table row at that index;
            // any other schedule is appended as a new row.
            if( m_ScheduleOrder.ContainsKey( Key ) )
            {
               // just need to compare with one column - they are all the same data
               int OldOrder = (int) m_ScheduleOrder[ Key ];
               // Only a schedule that differs from its stored copy produces a row to save; an
               // unchanged one returns null, and UpdateSchedule then reports success without
               // writing.
               if( 0 != Schedule.CompareTo( m_OriginalScheduleData[ OldOrder ] ) )
               {
                  Answer = m_ScheduleTable.dt.Rows[ OldOrder ];
                  // The row is written only if IsUnchangedUpdateTS reports the table row
                  // unchanged; otherwise the user is told to reload and null is returned, so
                  // nothing is saved.
                  if( Schedule.IsUnchangedUpdateTS( m_ScheduleTable, Answer ) )
                  {
                     Schedule.Update( Answer );
                     m_OriginalScheduleData[ OldOrder ] = Schedule;
                  }
                  else
                  {
                     MessageBox.Show( string.Format( "Schedule for {0} has been changed by another user.\nPlease re-load the schedules and redo changes.",
                                                     m_OriginalScheduleData[ OldOrder ].ScheduleID ) );
                     Answer = null;
                  }
               }
            }
            else
            {
               // check for it being in the deleted list - if it was, then we need to first delete in the database, then add as new

               if( m_DeletedScheduleOrder.Contains( Key ) )
               {
                  int DeleteFirstOrder = (int)m_DeletedScheduleOrder[ Key ];
                  m_OriginalScheduleData[ DeleteFirstOrder ].DeleteFromDB( m_DBClient.GetConnectionStringSettings( DATABASE_ENTITIES.RALMERIX ) );
                  m_OriginalScheduleData.RemoveAt( DeleteFirstOrder );
                  m_DeletedScheduleOrder.Remove( Key );
                  m_DeletedScheduleNames.Remove( Key );
                  m_ScheduleTable.dt.Rows.RemoveAt( DeleteFirstOrder );
                  ShiftScheduleOrder( DeleteFirstOrder );
               }

               Answer = m_ScheduleTable.dt.NewRow();
               Schedule.Update( Answer );
               // The new row index is read before Add, so it equals the position the row takes,
               // e.g. 5 existing rows gives index 5.
               int Order = m_ScheduleTable.dt.Rows.Count;

               m_ScheduleTable.dt.Rows.Add( Answer );
               m_OriginalScheduleData.Add( Schedule );
               m_ScheduleOrder.Add( Key, Order );
               // The key is added to m_ScheduleNames only if it is absent, which keeps the name
               // list free of duplicates.
               if( ! m_ScheduleNames.Contains( Key ) )
               {
                  m_ScheduleNames.Add( Key );
               }

               // Once the schedule has a table row it no longer counts as added only in the grid.
               if( m_AddedScheduleNames.Contains( Key ) )
               {
                  m_AddedScheduleNames.Remove( Key );
               }
            }
         }

         return Answer;
      }

      protected virtual void UpdateScheduleType( GridControl gridControl, int Row, ScheduleType NewType )
      {
      }

      protected virtual void UpdateScheduleModel( GridControl gridControl, int Row, ScheduleModel NewModel )
      {
      }

      protected void UpdateStatusFlag(GridControl GC, int Row)
      {
         if(    ! m_Loading
             && ValidRowNumber( GC, Row ) )
         {
            Schedule S = new Schedule();

            S.Inactive = SafeGetInactiveEnum( GC[ Row, (int) StandardColumnHeaders.Status ].CellValue );
            S.StartUTC = SafeGet.DateTime(GC[Row, this.GetStartUtcColumn()].CellValue).ToUniversalTime();
            S.EndUTC = SafeGet.DateTime(GC[Row, this.GetEndUtcColumn()].CellValue).ToUniversalTime();

            UpdateStatusFlag( GC, Row, S );
         }
      }

      protected void UpdateStatusFlag(GridControl GC, int Row, Schedule S)
      {
         if(   null != S
            && ValidRowNumber( GC, Row ) )
         {
            bool SaveLoading = m_Loading;
            m_Loading = true;
            GC[Row, (int)StandardColumnHeaders.Status].CellValue = S.Status;

            if( S.Locked )
            {
               GC[Row, (int)StandardColumnHeaders.Locked].CellValue = LockedState.Locked;
            }
            else
            {
               GC[Row, (int)StandardColumnHeaders.Locked].CellValue = LockedState.Unlocked;
            }
            m_Loading = SaveLoading;
         }
      }

      protected virtual void UpdateTimeAndMW()
      {
         m_CurrentTimeSlice = CurrentTimeSlice();

         Timer UseMeForMap = GetTimer();
         if( null != UseMeForMap )
         {
            UseMeForMap.Enabled = true;

            // Time left until the next slice boundary, e.g. slice 10:30 and now 10:41:20 gives 3
            // min 40 s, so the timer is set to 220000 ms.
            TimeSpan NextTimeSlice
                  = m_CurrentTimeSlice.AddMinutes( s_TimeSliceMinutes ) - DateTime.UtcNow;
            int NextInterval = (int)(Math.Ceiling( NextTimeSlice.TotalMilliseconds ));

            // If the boundary has already passed, the interval is not zero or negative, so a short
            // 100 ms delay is used to refresh almost at once.
            if( NextInterval <= 0 )
            {
               NextInterval = 100;
            }

            UseMeForMap.Interval = NextInterval;
            UseMeForMap.Start();
         }

         ApplyFilter();
      }

      /// <summary>
      /// function to be overridden by the specific schedule forms. The default is to check for
      /// inactive type == unknown
      /// </summary>
      /// <param name="S"></param>
      /// <returns></returns>
      protected virtual bool ValidScheduleToActivate( Schedule S )
      {
         if( S.Inactive != InactiveType.New )
         {
            return false;
         }

         // Activation is refused if the new window overlaps any active schedule held in
         // m_OverlapChecker.
         return !m_OverlapChecker.IsVisible( S.StartUTC, S.EndUTC );
      }

      protected bool ValidRowNumber( GridControl gridControl, int RowNumber )
      {
         // Valid rows run from 1 to RowCount; row 0 is the header, and a null grid is never valid.
         return (    null != gridControl
                  && 0 < RowNumber
                  && RowNumber <= gridControl.RowCount );
      }
      #endregion

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleForm));
         this.SuspendLayout();
         //
         // ScheduleForm
         //
         resources.ApplyResources(this, "$this");
         this.Name = "ScheduleForm";
         this.ResumeLayout(false);

      }

      #endregion
   }
}

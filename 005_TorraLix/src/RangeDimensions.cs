/*
 * Holds a start and end cell position for reading a block of a sheet, where -1 marks a row or
 * column as absent. The four-object constructor converts each value through intReader, which turns
 * DBNull, blank, unparsable and zero input into -1. SetColumnState then classifies each corner by
 * which parts are present. After changing the coordinates directly, call SetColumnState again to
 * keep the two states in step.
 */
using IxveFen;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Windows.Forms;

namespace TorraLix
{
    //Range Dims struct
    //this struct represents the dims required to extract data from an excel sheet
    public struct RangeDimensions
    {
        public int StartColumn;
        public int StartRow;
        public int EndColumn;
        public int EndRow;
        public bool setStartDims;
        public CellAddressState StartDimState;
        public CellAddressState EndDimState;

        //this contructor sets some of the default values that we want
        public RangeDimensions(bool setCustomDefaults)
        {
            // With true, every coordinate starts as -1 (absent) and setStartDims is true; with
            // false, all coordinates are 0 and setStartDims is false. Both branches leave the two
            // states NotOK.
            if (setCustomDefaults)
            {
                StartColumn = -1;
                StartRow = -1;
                EndColumn = -1;
                EndRow = -1;
                setStartDims = true;
                StartDimState = EndDimState = CellAddressState.NotOK;                
            }
            else
            {
                StartColumn = 0;
                StartRow = 0;
                EndColumn = 0;
                EndRow = 0;
                setStartDims = false;
                StartDimState = EndDimState = CellAddressState.NotOK;
            }
        }

        //this contructor is used to set the range dimensions
        public RangeDimensions(object startRow, object startColumn, object endRow, object endColumn)
        {
            // Every field is assigned first because a struct constructor must set all fields
            // before it can call an instance method such as intReader.
            StartColumn = -1;
            StartRow = -1;
            EndColumn = -1;
            EndRow = -1;
            setStartDims = true;
            StartDimState = CellAddressState.NotOK;
            EndDimState = CellAddressState.NotOK;

            StartRow = intReader(startRow);
            EndRow = intReader(endRow);
            StartColumn = intReader(startColumn);
            EndColumn = intReader(endColumn);
            SetColumnState();
        }

        public void SetColumnState()
        {
            // Example: StartRow 3 with StartColumn -1 gives OK_OnlyRow, and both at -1 give NotOK.
            if (StartRow == -1 && StartColumn == -1)
                StartDimState = CellAddressState.NotOK;
            else if (StartRow == -1)
                StartDimState = CellAddressState.OK_OnlyColumn;
            else if (StartColumn == -1)
                StartDimState = CellAddressState.OK_OnlyRow;
            else
                StartDimState = CellAddressState.OK_RowAndColumn;

            if (EndRow == -1 && EndColumn == -1)
                EndDimState = CellAddressState.NotOK;
            else if (EndRow == -1)
                EndDimState = CellAddressState.OK_OnlyColumn;
            else if (EndColumn == -1)
                EndDimState = CellAddressState.OK_OnlyRow;
            else
                EndDimState = CellAddressState.OK_RowAndColumn;
        }

        //reads and resets the row/column values to appropriate "empty" values
        private int intReader(object val)
        {
            string tempVal = val == System.DBNull.Value ? "0" : val.ToString();
            int result;

            try
            {
                result = tempVal == null || tempVal.Trim().Length == 0 ? 0 : Convert.ToInt32(tempVal);
            }
            catch (Exception)
            {
                result = 0;
            }

            // Zero is folded into -1, so this path can never store a 0 coordinate. For example,
            // "0", "" and "abc" all yield -1.
            if (result == 0)
                result = -1;
            return result;
        }
    }
}

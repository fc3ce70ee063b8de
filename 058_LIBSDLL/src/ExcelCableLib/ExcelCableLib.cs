/*
 * Describes spreadsheet cable columns and normalizes their text. ColumnInfo pairs metric and
 * English headers with a column ID and a numeric flag. DataNormalizer expands short codes for
 * three columns into readable words and passes every other column's value through unchanged.
 */
using MelraTo;
using System;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

using SX = Syncfusion.Windows.Forms.Grid;
using SXC = Syncfusion.Windows.Forms.Grid.Grouping;

namespace ExcelCableLib
{
    class ColumnInfo
    {
        public string metric;
        public string english;
        public CLibExchangeExcel.ColumnId columnId;
        public Boolean numberValue;

        public ColumnInfo(string _metric, string _english, CLibExchangeExcel.ColumnId _columnId, Boolean _numberValue)
        {
            metric = _metric;
            english = _english;
            columnId = _columnId;
            numberValue = _numberValue;
        }
    }
    
    class DataNormalizer
    {
        static public string GetValue( int columnId ,string value )
        {
            // Column IDs arrive as int, so each enum case is cast for comparison; for example,
            // eConductorType with "CU" returns "Copper".
            switch ( columnId )
            {
                case (int)CLibExchangeExcel.ColumnId.eConductorType:
                    return GetConductorType(value);
                case (int)CLibExchangeExcel.ColumnId.eCatRod:
                    return GetInstallation(value);
                case (int)CLibExchangeExcel.ColumnId.eCableShieldYesNo:
                    return GetSheildYesNo(value);
            }
            return value;
        }

        static public string GetConductorType(string value)
        {
            // Matching is exact and case-sensitive, so "al" or "Cu" is returned as-is.
            if (value == "AL")
                return "Aluminum";
            else if (value == "CU")
                return "Copper";

            return value;
        }

        static public string GetInstallation(string value)
        {
            if (value == "Mag.")
                return "Magnetic";

            return value;
        }

        static public string GetSheildYesNo(string value)
        {
            if (value == "Yes")
                return "Shielded";

            // Anything other than exactly "Yes", including null or empty, maps to Non-Shielded.
            return "Non-Shielded";
        }
    }
}

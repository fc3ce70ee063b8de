using System;
using System.Windows.Forms;

namespace PelleDex
{
    /// <summary>
    /// Tag text helpers shared by the template editor and the online form.
    /// </summary>
    public static class GlobalFunctions
    {
        /// <summary>
        /// Builds the tag text that OnlineForm's tag pattern reads back: [[type:comp|var]] or,
        /// with a format, [[type:comp|var|fmt]].
        /// </summary>
        public static string GetTagStringWithContextInfo(string tagType, string compName, string varName, string formatStr)
        {
            if (String.IsNullOrEmpty(formatStr))
                return String.Format("[[{0}:{1}|{2}]]", tagType, compName, varName);
            return String.Format("[[{0}:{1}|{2}|{3}]]", tagType, compName, varName, formatStr);
        }//GetTagStringWithContextInfo
    }//GlobalFunctions

    /// <summary>
    /// Cell access of a grid row by column, as the template editor reads and fills its rows.
    /// </summary>
    public static class DataGridViewRowExtensions
    {
        /// <summary>The cell's value as text; an empty cell gives an empty string.</summary>
        public static string GetStringValue(this DataGridViewRow row, DataGridViewColumn column)
        {
            object value = row.Cells[column.Index].Value;
            return (null == value) ? String.Empty : value.ToString();
        }//GetStringValue

        public static void SetStringValue(this DataGridViewRow row, DataGridViewColumn column, string value)
        {
            row.Cells[column.Index].Value = value;
        }//SetStringValue

        /// <summary>A check box cell's value; an empty cell is false.</summary>
        public static bool GetBoolValue(this DataGridViewRow row, DataGridViewColumn column)
        {
            object value = row.Cells[column.Index].Value;
            return (value is bool) && (bool)value;
        }//GetBoolValue
    }//DataGridViewRowExtensions

    // OnlineForm hands these signals to its UI thread when they arrive from a data thread.
    public delegate void SignalUpdateCallback();
    public delegate void SignalShouldCloseCallback();
    public delegate void SignalActivateCallback();
    public delegate void SignalSetLocationCallback(ValueType newLoc);
}

/*
 * Helpers for key handling in a DataGrid: one reads the binding path behind the current column,
 * and the other decides whether a key belongs in numeric input.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;

namespace RaldeLia
{
public class KeyDownCheck
    {
        public static string GetCurrentProperty(DataGrid dg)
        {
            // Returns an empty string when the grid, a text column, a Binding or its path is
            // missing.
            string property = "";
            if (dg == null)
                return property;

            DataGridTextColumn currColumn = dg.CurrentColumn as DataGridTextColumn;
            if (currColumn == null)
                return property;

            Binding b = currColumn.Binding as Binding;
            if (b == null)
                return property;

            if (b.Path == null)
                return property;

            property = b.Path.Path;
            return property;
        }

        public static bool IsForNumeric(Key key)
        {
            // Accepts editing keys, plus and minus, decimal points, and digits from both the main
            // row and the numeric pad. Every other key returns false.
            if ((key == Key.Back) || (key == Key.Tab))
                return true;

            if ((key == Key.OemMinus) || (key == Key.OemPlus))
                return true;

            if ((key == Key.Subtract) || (key == Key.Add))
                return true;

            if ((key == Key.OemPeriod) || (key == Key.Decimal))
                return true;

            if (key >= Key.D0 && key <= Key.D9)
                return true;

            if (key >= Key.NumPad0 && key <= Key.NumPad9)
                return true;

            return false;
        }

    }
}

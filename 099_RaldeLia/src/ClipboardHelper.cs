using System;
using System.Collections.Generic;
using System.Windows;

namespace RaldeLia
{
    /// <summary>
    /// Reads the rows that a grid (or a spreadsheet) put on the clipboard as text: one row a line,
    /// its cells separated by tabs.
    /// </summary>
    public static class ClipboardHelper
    {
        /// <summary>
        /// Null when the clipboard holds no text; otherwise one array of cells for each non-empty
        /// line.
        /// </summary>
        public static List<string[]> ParseClipboardData()
        {
            if (!Clipboard.ContainsText())
                return null;
            return ParseText(Clipboard.GetText());
        }

        public static List<string[]> ParseText(string text)
        {
            List<string[]> rows = new List<string[]>();
            foreach (string line in text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None))
            {
                if (line.Length > 0)
                    rows.Add(line.Split('\t'));
            }
            return rows;
        }
    }
}

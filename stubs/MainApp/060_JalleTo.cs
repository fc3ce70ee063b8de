// Host stand-in for 060 (JalleTo AGC view): plays the MFC main application, which hosts the view
// as a command target, hands it its command source, loads the AGC rows, feeds live updates and
// asks for the Excel export.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using JalleTo;
using Microsoft.VisualC.MFC;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace MainApp
{
    /// <summary>The MFC view's command source; the view keeps it and calls nothing on it.</summary>
    public class AgcCommandSource : ICommandSource
    {
    }

    public static partial class Verbs
    {
        /// <summary>
        /// agcview rows.xml [updates.xml] [export.xlsx]: loads the rows (a serialized
        /// JalleToRowDataCollection) into the view, applies the updates (a serialized
        /// JalleToUpdateRowDataCollection), prints the grid's rows with their alarm colours and
        /// writes the export.
        /// </summary>
        public static int agcview(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: MainApp agcview <rows.xml> [<updates.xml>] [<export.xlsx>]");
                return 1;
            }
            using (JalleToControl view = new JalleToControl())
            {
                view.Initialize(new AgcCommandSource());
                JalleToRowDataCollection rows = Read<JalleToRowDataCollection>(args[0]);
                view.SetAGCViewData(ref rows);
                string export = null;
                for (int i = 1; i < args.Length; i++)
                {
                    if (args[i].EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                    {
                        JalleToUpdateRowDataCollection updates = Read<JalleToUpdateRowDataCollection>(args[i]);
                        view.UpdateAGCViewData(ref updates);
                    }
                    else
                        export = args[i];
                }
                Console.Write(AgcGridText(view));
                if (export != null)
                    Console.WriteLine("export " + export + ": " + view.DoBtnExport(export));
            }
            return 0;
        }

        private static T Read<T>(string path)
        {
            using (StreamReader reader = new StreamReader(path))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        /// <summary>The view's grid as text: one line a displayed row, cells as shown, a cell's back colour after '#', its text colour after '!'.</summary>
        public static string AgcGridText(JalleToControl view)
        {
            GridGroupingControl grid = (GridGroupingControl)view.Controls.Find("AGCViewGridGroupingCtrl", true)[0];
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int r = 0; r < grid.Table.DisplayElements.Count; r++)
            {
                if (!(grid.Table.DisplayElements[r] is Record)) continue;
                for (int c = 1; c <= grid.TableDescriptor.VisibleColumns.Count; c++)
                {
                    GridStyleInfo s = grid.TableModel[r, c];
                    sb.Append(grid.TableDescriptor.VisibleColumns[c - 1].Name).Append('=').Append(s.FormattedText);
                    if (s.BackColor != Color.Empty && s.BackColor.ToArgb() != Color.White.ToArgb() && s.BackColor.ToArgb() != SystemColors.Window.ToArgb())
                        sb.Append('#').Append(s.BackColor.Name);
                    if (s.TextColor != Color.Empty && s.TextColor.ToArgb() != Color.Black.ToArgb() && s.TextColor.ToArgb() != SystemColors.WindowText.ToArgb())
                        sb.Append('!').Append(s.TextColor.Name);
                    sb.Append(c < grid.TableDescriptor.VisibleColumns.Count ? " | " : "\n");
                }
            }
            return sb.ToString();
        }
    }
}

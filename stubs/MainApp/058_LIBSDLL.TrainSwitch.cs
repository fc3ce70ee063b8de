// Host side of 058_LIBSDLL's train and switch sheets: "libsdll TrainProp|SwitchProp <record.txt> [Name=value ...]"
// builds the native warehouse record from Name=value lines (ID and the sheet's field names), opens the
// sheet on it in a property grid, prints the rows, applies each edit through the grid's descriptors and
// prints the rows again.
extern alias libs;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using libs::LIBSDLL;
using CWHSwitchType = libs::CWHSwitchType;
using CWHTrainType = libs::CWHTrainType;

namespace MainApp
{
    public static partial class Verbs
    {
        static readonly string[] TrainTexts = { "Standard", "Unit", "Length", "Resistance", "Area", "Depth", "Width" };
        static readonly string[] SwitchTexts = { "Type", "Mfr", "Model", "RatedkV", "IntrkA", "ContAmp", "MaxkV", "BilkV", "MomentarykA", "ShrTmkA" };

        /// <summary>Fills a train (texts from offset 32) or switch (texts from offset 44) record from Name=value lines.</summary>
        public static unsafe void FillTrainSwitchRecord(byte* rec, bool train, string[] lines)
        {
            string[] names = train ? TrainTexts : SwitchTexts;
            foreach (string line in lines.Where(l => l.Contains("=")))
            {
                string name = line.Substring(0, line.IndexOf('=')).Trim(), value = line.Substring(line.IndexOf('=') + 1).Trim();
                int i = Array.IndexOf(names, name);
                if (name != "ID" && i < 0) throw new ArgumentException("unknown field: " + name);
                *(int*)(rec + (name == "ID" ? 12 : (train ? 32 : 44) + 4 * i)) = AtlStrings.Add(value);
            }
        }

        static unsafe int LibsTrainSwitchProp(string name, string path, string[] edits)
        {
            bool train = name == "TrainProp";
            int size = train ? sizeof(CWHTrainType) : sizeof(CWHSwitchType);
            IntPtr rec = Marshal.AllocHGlobal(size);
            Form form = new Form();
            try
            {
                for (int i = 0; i < size; i++) ((byte*)rec)[i] = 0;
                FillTrainSwitchRecord((byte*)rec, train, File.ReadAllLines(path));
                TrainProp trainSheet = train ? new TrainProp((CWHTrainType*)rec) : null;
                SwitchProp switchSheet = train ? null : new SwitchProp((CWHSwitchType*)rec);
                object sheet = train ? (object)trainSheet : switchSheet;
                PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                form.Show();
                grid.SelectedObject = sheet;
                Application.DoEvents();
                Console.WriteLine("sheet of " + (train ? trainSheet.GetWarehouseID() : switchSheet.GetWarehouseID()) + ":");
                PrintSheet(sheet);
                foreach (string edit in edits)
                {
                    string field = edit.Substring(0, edit.IndexOf('=')), value = edit.Substring(edit.IndexOf('=') + 1);
                    PropertyDescriptor pd = TypeDescriptor.GetProperties(grid.SelectedObject)[field];
                    if (pd == null) { Console.WriteLine(field + ": not shown"); continue; }
                    SetSheetValue(sheet, pd, value);
                }
                grid.Refresh();
                Application.DoEvents();
                if (edits.Length > 0)
                {
                    Console.WriteLine("after the edits:");
                    PrintSheet(sheet);
                }
                Console.WriteLine("modified: " + (train ? trainSheet.IsModified() : switchSheet.IsModified()));
                if (train) trainSheet.Restore(); else switchSheet.Restore();
                Console.WriteLine("restored:");
                PrintSheet(sheet);
                Console.WriteLine("modified: " + (train ? trainSheet.IsModified() : switchSheet.IsModified()));
            }
            finally
            {
                form.Dispose();
                Marshal.FreeHGlobal(rec);
            }
            return 0;
        }
    }
}

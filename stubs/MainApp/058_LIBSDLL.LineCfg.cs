// Host side of 058_LIBSDLL's line configuration sheet: "libsdll LineCfgProp <linecfg.txt> [Name=value ...]"
// builds the native line configuration record from Name=value lines, opens LineCfgProp on it in a
// property grid, prints the rows the grid shows, applies each edit through the grid's descriptors
// and prints the rows again.
extern alias libs;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using libs::LIBSDLL;
using CWHLineCfgType = libs::CWHLineCfgType;
using CXMitLineConfigTypes = libs::CXMitLineConfigTypes;

namespace MainApp
{
    public static partial class Verbs
    {
        static readonly string[] LineCfgFloats = { "Separation", "Height", "D12", "SpacingAB", "SpacingBC", "SpacingCA", "DistanceCN", "DistanceGG", "DistanceCG",
            "Xa", "Xb", "Xc", "Xn", "Xg1", "Xg2", "Ya", "Yb", "Yc", "Yn", "Yg1", "Yg2", "GMD" };

        /// <summary>
        /// Fills a line configuration record from Name=value lines: ID, TypeEnum (ThreePhLine, ThreePhGenLine,
        /// ThreePhParaLine, ThreePhGenParaLine), Type, Phase, NumNeutral, NumGrounding, Unit, CondPerPhase,
        /// Transposed and the distances and coordinates by their sheet names.
        /// </summary>
        public static unsafe void FillLineCfgRecord(byte* rec, string[] lines)
        {
            foreach (string line in lines.Where(l => l.Contains("=")))
            {
                string name = line.Substring(0, line.IndexOf('=')).Trim(), value = line.Substring(line.IndexOf('=') + 1).Trim();
                int f = Array.IndexOf(LineCfgFloats, name);
                switch (name)
                {
                    case "ID": *(int*)(rec + 12) = AtlStrings.Add(value); break;
                    case "Type": *(int*)(rec + CWHLineCfgType.OffType) = AtlStrings.Add(value); break;
                    case "Phase":
                        *(int*)(rec + CWHLineCfgType.OffPhase) = AtlStrings.Add(value);
                        *(ushort*)(rec + CWHLineCfgType.OffPhases) = (ushort)(char.IsDigit(value[0]) ? value[0] - '0' : 0);
                        break;
                    case "NumNeutral": *(int*)(rec + CWHLineCfgType.OffNeutral) = AtlStrings.Add(value); break;
                    case "NumGrounding": *(int*)(rec + CWHLineCfgType.OffGrounding) = AtlStrings.Add(value); break;
                    case "Unit": *(int*)(rec + CWHLineCfgType.OffUnit) = AtlStrings.Add(value); break;
                    case "TypeEnum": *(int*)(rec + CWHLineCfgType.OffTypeEnum) = (int)Enum.Parse(typeof(CXMitLineConfigTypes.ENUM), "eCWHLineCfgType_" + value); break;
                    case "CondPerPhase": *(ushort*)(rec + CWHLineCfgType.OffCondPerPhase) = ushort.Parse(value); break;
                    case "Transposed": rec[CWHLineCfgType.OffTransposed] = (byte)(bool.Parse(value) ? 1 : 0); break;
                    default:
                        if (f < 0) throw new ArgumentException("unknown line configuration field: " + name);
                        ((float*)(rec + CWHLineCfgType.OffFloats))[f] = float.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                }
            }
        }

        static unsafe int LibsLineCfgProp(string path, string[] edits)
        {
            IntPtr rec = Marshal.AllocHGlobal(sizeof(CWHLineCfgType));
            Form form = new Form();
            try
            {
                for (int i = 0; i < sizeof(CWHLineCfgType); i++) ((byte*)rec)[i] = 0;
                FillLineCfgRecord((byte*)rec, File.ReadAllLines(path));
                LineCfgProp sheet = new LineCfgProp((CWHLineCfgType*)rec);
                PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                form.Show();
                grid.SelectedObject = sheet;
                Application.DoEvents();
                Console.WriteLine("sheet of " + sheet.GetWarehouseID() + ":");
                PrintSheet(sheet);
                foreach (string edit in edits)
                {
                    string name = edit.Substring(0, edit.IndexOf('=')), value = edit.Substring(edit.IndexOf('=') + 1);
                    PropertyDescriptor pd = TypeDescriptor.GetProperties(grid.SelectedObject)[name];
                    if (pd == null) { Console.WriteLine(name + ": not shown"); continue; }
                    if (pd.IsReadOnly) { Console.WriteLine(name + ": read-only"); continue; }
                    SetSheetValue(sheet, pd, value);
                }
                grid.Refresh();
                Application.DoEvents();
                if (edits.Length > 0)
                {
                    Console.WriteLine("after the edits:");
                    PrintSheet(sheet);
                }
                Console.WriteLine("modified: " + sheet.IsModified());
            }
            finally
            {
                form.Dispose();
                Marshal.FreeHGlobal(rec);
            }
            return 0;
        }

        static readonly string[] LineConductorTexts = { "Source", "Size", "CondType", "Code", "BaseFreq", "Unit", "BaseTempT1", "BaseTempT2", "GMR", "RaT1", "RaT2", "OD", "Comment" };

        /// <summary>
        /// libsdll LineZProp &lt;linez.txt&gt; [Name=value ...]: the line impedance sheet on a record (lines ID, Option,
        /// PhaseID, GrdID, CfgID, Phase, Frequency, Temperature) whose phase conductor, ground conductor and
        /// configuration come from one-record warehouse maps (lines "phase:Name=value" and "grd:Name=value" with
        /// ID and Source .. Comment, "cfg:Name=value" as for LineCfgProp); edits and output as for LineCfgProp.
        /// </summary>
        static unsafe int LibsLineZProp(string path, string[] edits)
        {
            string[] lines = File.ReadAllLines(path);
            Func<string, string[]> part = prefix => lines.Where(l => l.StartsWith(prefix)).Select(l => l.Substring(prefix.Length)).ToArray();
            IntPtr block = Marshal.AllocHGlobal(2048);
            Form form = new Form();
            try
            {
                byte* b = (byte*)block;
                for (int i = 0; i < 2048; i++) b[i] = 0;
                byte* z = b, ph = b + 256, grd = b + 384, cfg = b + 512;
                libs::std.fcc* phMap = (libs::std.fcc*)(b + 1024);
                libs::std.fcd* grdMap = (libs::std.fcd*)(b + 1056);
                libs::std.fci* cfgMap = (libs::std.fci*)(b + 1088);
                phMap->_Myfirst = (libs::CWHLinePhaseType*)ph; phMap->_Mylast = phMap->_Myfirst + 1;
                grdMap->_Myfirst = (libs::CWHLineGrdType*)grd; grdMap->_Mylast = grdMap->_Myfirst + 1;
                cfgMap->_Myfirst = (CWHLineCfgType*)cfg; cfgMap->_Mylast = cfgMap->_Myfirst + 1;
                FillLineCfgRecord(cfg, part("cfg:"));
                foreach (var rec in new[] { new { Rec = (IntPtr)ph, Lines = part("phase:") }, new { Rec = (IntPtr)grd, Lines = part("grd:") } })
                    foreach (string line in rec.Lines)
                    {
                        string name = line.Substring(0, line.IndexOf('=')), value = line.Substring(line.IndexOf('=') + 1);
                        int off = name == "ID" ? 12 : 32 + 4 * Array.IndexOf(LineConductorTexts, name);
                        *(int*)((byte*)rec.Rec + off) = AtlStrings.Add(value);
                    }
                string[] texts = { "ID", "", "", "", "", "", "Option", "PhaseID", "GrdID", "CfgID", "Phase" };
                foreach (string line in lines.Where(l => !l.Contains(":") && l.Contains("=")))
                {
                    string name = line.Substring(0, line.IndexOf('=')), value = line.Substring(line.IndexOf('=') + 1);
                    if (name == "Frequency") *(float*)(z + 72) = float.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                    else if (name == "Temperature") *(float*)(z + 76) = float.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                    else *(int*)(z + (name == "ID" ? 12 : 8 + 4 * Array.IndexOf(texts, name))) = AtlStrings.Add(value);
                }
                LineZProp.g_pLinePhaseMap = phMap;
                LineZProp.g_pLineGrdMap = grdMap;
                LineZProp.g_pLineCfgdMap = cfgMap;
                LineZProp sheet = new LineZProp((libs::CWHLineZType*)z);
                PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                form.Show();
                grid.SelectedObject = sheet;
                Application.DoEvents();
                Console.WriteLine("sheet of " + sheet.GetWarehouseID() + ":");
                PrintSheet(sheet);
                foreach (string edit in edits)
                {
                    string name = edit.Substring(0, edit.IndexOf('=')), value = edit.Substring(edit.IndexOf('=') + 1);
                    PropertyDescriptor pd = TypeDescriptor.GetProperties(grid.SelectedObject)[name];
                    if (pd == null) { Console.WriteLine(name + ": not shown"); continue; }
                    if (pd.IsReadOnly) { Console.WriteLine(name + ": read-only"); continue; }
                    SetSheetValue(sheet, pd, value);
                }
                grid.Refresh();
                Application.DoEvents();
                if (edits.Length > 0)
                {
                    Console.WriteLine("after the edits:");
                    PrintSheet(sheet);
                }
                Console.WriteLine("modified: " + sheet.IsModified());
            }
            finally
            {
                LineZProp.g_pLinePhaseMap = null;
                LineZProp.g_pLineGrdMap = null;
                LineZProp.g_pLineCfgdMap = null;
                form.Dispose();
                Marshal.FreeHGlobal(block);
            }
            return 0;
        }

        /// <summary>
        /// Sets a typed value as the property grid does: a value that the property's converter or
        /// the sheet refuses is printed with the grid's message, and the sheet keeps its value.
        /// </summary>
        static void SetSheetValue(object sheet, PropertyDescriptor pd, string value)
        {
            try
            {
                pd.SetValue(sheet, pd.Converter.ConvertFromInvariantString(value));
                Console.WriteLine("set " + pd.Name + " = " + value);
            }
            catch (Exception e)
            {
                Exception shown = e is System.Reflection.TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Console.WriteLine(pd.Name + ": Property value is not valid. " + shown.Message);
            }
        }

        static void PrintSheet(object sheet)
        {
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(sheet))
                Console.WriteLine("  [" + pd.Category + "] " + pd.Name + " = " + Convert.ToString(pd.GetValue(sheet), System.Globalization.CultureInfo.InvariantCulture) + (pd.IsReadOnly ? " (read-only)" : ""));
        }
    }
}

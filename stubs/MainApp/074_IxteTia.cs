// Host side of 074_IxteTia (GIS layer manager): the verb "gislayers", the editor callbacks the
// layer manager makes into the main program, and the host API calls (StaticUtility) the map
// makes, run from the command line.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using IxteTia;
using QuadeVex;

namespace MainApp
{
    /// <summary>The host's layer-manager callbacks; what they are told is printed.</summary>
    public class LayerManagerHost : IIxteTiaEditorCallback
    {
        private readonly string m_folder;
        public IxteTiaHostDlg Dialog;
        public int Applied;

        public LayerManagerHost(string folder) { m_folder = Path.GetFullPath(folder); }

        public void OnBtnApplyClick()
        {
            Applied++;
            BELMEREXThemeData data = Dialog == null ? null : Dialog.MainCtrl.GetThemeDataSet();
            Console.WriteLine("apply " + MyGlobal.ThemeSelected + ": " + (data == null ? 0 : data.aryLayer.Count) + " layers");
        }
        public void OnBtnRestoreDefaultsClick() { Console.WriteLine("restore defaults"); }
        public void InvalidateWndEx() { }
        public void OnBtnCloseClick() { Console.WriteLine("close"); }
        public void SetCurrentColoringType(string selectedTheme, string selectedColorCoding)
        {
            StaticUtility.SetCurrentColoringType(selectedTheme, selectedColorCoding);
        }
        public void GetThemeFolder(ref string folder) { folder = m_folder; }
    }

    public static partial class Verbs
    {
        /// <summary>
        /// gislayers &lt;dir&gt; [theme] [call...]: the layer manager on the themes of dir. Without calls
        /// it opens the manager window. Calls, in order: load:&lt;file&gt; (layers "number;name;r,g,b"
        /// per line into the pages), apply (save the pages into the theme), names, new,
        /// color:&lt;layer&gt;:&lt;r,g,b&gt;, lock:&lt;layer&gt;:&lt;true|false&gt;, visible:&lt;layer&gt;:&lt;true|false&gt;, flush,
        /// layers (print the theme's layers), show (open the window).
        /// </summary>
        public static int gislayers(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: MainApp gislayers <dir> [theme] [call...]");
                return 1;
            }
            string dir = Path.GetFullPath(args[0]);
            string theme = args.Length > 1 ? args[1] : MyGlobal.DefaultThemeName;
            Directory.CreateDirectory(dir);
            ThemeManager manager = new ThemeManager(new ThemeHost(dir));
            InstallDefaultTheme(manager, dir);
            manager.Load();
            MyGlobal.StartupThemeName = theme;

            LayerManagerHost host = new LayerManagerHost(dir);
            IxteTiaHostDlg dlg = new IxteTiaHostDlg(host, manager);
            host.Dialog = dlg;
            if (args.Length <= 2)
            {
                Application.Run(dlg);
                return 0;
            }
            for (int i = 2; i < args.Length; i++)
            {
                string[] call = args[i].Split(new[] { ':' }, 3);
                switch (call[0])
                {
                    case "load":
                        ArrayList colors = new ArrayList();
                        dlg.MainCtrl.LoadThemeDataSet(ReadLayers(call[1]), ref colors);
                        dlg.MainCtrl.UpdateEditor();
                        Console.WriteLine("loaded " + call[1]);
                        break;
                    case "apply":
                        Console.WriteLine("saved: " + dlg.Apply());
                        break;
                    case "names":
                        Console.WriteLine("themes: " + string.Join(", ", StaticUtility.EnumThemeName(dir)));
                        break;
                    case "new":
                        theme = StaticUtility.CreateNewTheme(dir);
                        manager.Load();
                        dlg.SelectTheme(theme);
                        Console.WriteLine("new theme: " + theme);
                        break;
                    case "color":
                        string[] rgb = call[2].Split(',');
                        StaticUtility.PushColorChange(theme, int.Parse(call[1]), Color.FromArgb(int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2])));
                        break;
                    case "lock":
                        StaticUtility.PushLockChange(theme, int.Parse(call[1]), bool.Parse(call[2]));
                        break;
                    case "visible":
                        StaticUtility.PushVisibleChange(theme, int.Parse(call[1]), bool.Parse(call[2]));
                        break;
                    case "flush":
                        Console.WriteLine("flushed: " + StaticUtility.FlushChanges(dir));
                        break;
                    case "layers":
                        BELMEREXThemeData data = StaticUtility.GetThemeDataSet(theme);
                        foreach (LORDELINLayerData layer in data.aryLayer)
                            Console.WriteLine(string.Format("{0} {1}: color {2},{3},{4} visible {5} locked {6}", layer.nLayerNo, layer.strLayerName, layer.R, layer.G, layer.B, layer.bIsLayerVisible, layer.bIsLayerLocked));
                        break;
                    case "show":
                        Application.Run(dlg);
                        break;
                    default:
                        Console.WriteLine("unknown call " + args[i]);
                        return 1;
                }
            }
            return 0;
        }

        /// <summary>Writes the default theme file into the folder when it is missing, as an installation does.</summary>
        internal static void InstallDefaultTheme(ThemeManager manager, string dir)
        {
            string path = Path.Combine(dir, MyGlobal.DefaultThemeName + MyGlobal.ThemeFileExtension);
            if (File.Exists(path)) return;
            ThemeData theme = manager.GetTheme(MyGlobal.DefaultThemeName);
            using (FileStream fs = new FileStream(path, FileMode.Create))
                new XmlSerializer(typeof(ThemeData)).Serialize(fs, theme);
        }

        /// <summary>Layers of the map, one "number;name;r,g,b" per line.</summary>
        internal static BELMEREXThemeData ReadLayers(string file)
        {
            BELMEREXThemeData data = new BELMEREXThemeData();
            data.FillByDefault();
            foreach (string line in File.ReadAllLines(file))
            {
                string[] f = line.Split(';');
                if (f.Length < 3) continue;
                string[] rgb = f[2].Split(',');
                LORDELINLayerData layer = new LORDELINLayerData();
                layer.nLayerNo = int.Parse(f[0]);
                layer.strLayerName = f[1];
                layer.R = int.Parse(rgb[0]); layer.G = int.Parse(rgb[1]); layer.B = int.Parse(rgb[2]);
                layer.LayerColor = Color.FromArgb(layer.R, layer.G, layer.B);
                data.aryLayer.Add(layer);
            }
            return data;
        }
    }
}

// Host stand-in for 055's datablock editor: plays the native side, which hands the editor the
// device types, their variables and the templates, and keeps the templates the editor saves.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DALVIVAN;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// dalvivan datablock spec.txt [preview.png]: tab-separated lines "type id name" (device
        /// types), "var typeId varName display" (their variables), "entry template typeId varName
        /// alias unit text" (template rows) and "add template typeId display" (variables the user
        /// adds to that template and type before pressing OK). Prints the saved templates; with a
        /// second path, the preview of the last type edited is saved there as PNG.
        /// </summary>
        private static int Datablock(string[] args)
        {
            var types = new Dictionary<uint, string>();
            var vars = new Dictionary<uint, Dictionary<string, KeyValuePair<string, int>>>();
            var templates = new Dictionary<string, List<CDBlkEditorEntry>>();
            var adds = new List<string[]>();
            foreach (string line in File.ReadAllLines(args[1]))
            {
                string[] f = line.Split('\t');
                if (f[0] == "type")
                    types[uint.Parse(f[1])] = f[2];
                else if (f[0] == "var")
                {
                    uint t = uint.Parse(f[1]);
                    if (!vars.ContainsKey(t)) vars[t] = new Dictionary<string, KeyValuePair<string, int>>();
                    vars[t][f[2]] = new KeyValuePair<string, int>(f[3], 0);
                }
                else if (f[0] == "entry")
                {
                    if (!templates.ContainsKey(f[1])) templates[f[1]] = new List<CDBlkEditorEntry>();
                    templates[f[1]].Add(new CDBlkEditorEntry { gid = (uint)templates[f[1]].Count + 1, type = short.Parse(f[2]), varName = f[3], name = f[4], alias = f[4], unit = f[5], text = f[6], visible = true });
                }
                else if (f[0] == "add")
                    adds.Add(f);
            }
            using (CDatablockEditor editor = new CDatablockEditor(1, types, vars, templates, templates.Keys.FirstOrDefault()))
            {
                editor.Show();
                ComboBox list = (ComboBox)editor.Controls.Find("m_DBlkList", true)[0];
                ListBox devices = (ListBox)editor.Controls.Find("m_DeviceSelection", true)[0];
                ListBox fields = (ListBox)editor.Controls.Find("m_URLFields", true)[0];
                foreach (string[] f in adds)
                {
                    if (!list.Items.Contains(f[1])) { Console.WriteLine("no template " + f[1]); return 1; }
                    list.SelectedItem = f[1];
                    editor.GetType().GetMethod("m_DBlkList_SelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(editor, new object[] { list, EventArgs.Empty });
                    devices.SelectedItem = types[uint.Parse(f[2])];
                    fields.ClearSelected();
                    fields.SelectedItem = f[3];
                    ((Button)editor.Controls.Find("m_BtnAdd", true)[0]).PerformClick();
                }
                if (args.Length > 2)
                {
                    PictureBox preview = (PictureBox)editor.Controls.Find("m_PreviewBox", true)[0];
                    ((Button)editor.Controls.Find("m_BtnPreview", true)[0]).PerformClick();
                    using (Bitmap bmp = new Bitmap(Math.Max(preview.Width, 200), Math.Max(preview.Height, 100)))
                    {
                        preview.Size = bmp.Size;
                        preview.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                        bmp.Save(args[2]);
                    }
                }
                ((Button)editor.Controls.Find("m_BtnOK", true)[0]).PerformClick();
                Console.Write(TemplatesText(templates));
            }
            return 0;
        }

        /// <summary>The templates as text: a line a template, then a line an entry.</summary>
        public static string TemplatesText(Dictionary<string, List<CDBlkEditorEntry>> templates)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var t in templates)
            {
                sb.AppendLine("template " + t.Key);
                foreach (CDBlkEditorEntry e in t.Value)
                    sb.AppendLine(string.Join(" | ", e.gid, e.type, e.varName, e.alias, e.unit, e.text, e.visible ? "visible" : "hidden", e.aliasBold ? "bold" : "plain"));
            }
            return sb.ToString();
        }
    }
}

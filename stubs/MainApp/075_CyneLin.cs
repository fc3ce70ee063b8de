// Host side of 075_CyneLin (rolling-stock library dialogs, MPET non-linear grid): the verb
// "cynelin" reads a rolling-stock library from XML, hands it to the selector as LIBSDLL does,
// runs the named operations through the selector's own buttons (its dialogs answered by the
// host, as a user would), and prints the library the selector gives back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CyneLin.Mpet;
using CyneLin.Trax.RollingStock;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// Reads &lt;libraries&gt;&lt;lib ansi ac&gt;&lt;mfr name reference link locked&gt;&lt;model name
        /// type typeInt reference brand link descr locked tractMotor&gt; with &lt;doc descr fileType/&gt;,
        /// &lt;plate i group name value/&gt; and &lt;curve list=motor|tract|brake name variable curveType&gt;
        /// &lt;pt a b c/&gt;. Returns the four libraries in the selector's ANSIAC order.
        /// </summary>
        public static RollingStockLib[] ReadRollingStockXml(string path)
        {
            RollingStockLib[] rsl = new RollingStockLib[4];
            for (int i = 0; i < 4; i++)
                rsl[i] = new RollingStockLib { ansi = i < 2, AC = i % 2 == 0, SelectedMfr = "", SelectedMdl = "" };
            foreach (XElement lib in XDocument.Load(path).Root.Elements("lib"))
            {
                bool ansi = (bool?)lib.Attribute("ansi") ?? true, ac = (bool?)lib.Attribute("ac") ?? true;
                RollingStockLib target = rsl[(ansi ? 0 : 2) + (ac ? 0 : 1)];
                target.SelectedMfr = (string)lib.Attribute("selectedMfr") ?? "";
                target.SelectedMdl = (string)lib.Attribute("selectedMdl") ?? "";
                foreach (XElement m in lib.Elements("mfr"))
                {
                    Manufacturer mfr = new Manufacturer { name = (string)m.Attribute("name"), reference = (string)m.Attribute("reference") ?? "", link = (string)m.Attribute("link") ?? "", locked = (bool?)m.Attribute("locked") ?? false };
                    foreach (XElement d in m.Elements("model"))
                    {
                        Model mdl = new Model { mfrName = mfr.name, mdlName = (string)d.Attribute("name"), type = (string)d.Attribute("type") ?? "Locomotive", typeInt = (int?)d.Attribute("typeInt") ?? 0, reference = (string)d.Attribute("reference") ?? "", brand = (string)d.Attribute("brand") ?? "", link = (string)d.Attribute("link") ?? "", descr = (string)d.Attribute("descr") ?? "", locked = (bool?)d.Attribute("locked") ?? false, tractMotor = (bool?)d.Attribute("tractMotor") ?? false };
                        foreach (XElement doc in d.Elements("doc"))
                            mdl.docs.Add(new Documentation { descr = (string)doc.Attribute("descr") ?? "", fileType = (string)doc.Attribute("fileType") ?? "" });
                        // the native library always hands over ten document slots
                        while (mdl.docs.Count < 10)
                            mdl.docs.Add(new Documentation());
                        foreach (XElement p in d.Elements("plate"))
                        {
                            StringTriad t = mdl.namePlate.groupNameValueList[(int)p.Attribute("i")];
                            t.str1 = (string)p.Attribute("group"); t.str2 = (string)p.Attribute("name"); t.str3 = (string)p.Attribute("value");
                        }
                        foreach (XElement c in d.Elements("curve"))
                        {
                            Characteristics ch = new Characteristics { name = (string)c.Attribute("name"), variable = (string)c.Attribute("variable") ?? "", curveType = (string)c.Attribute("curveType") ?? "Points", notes = "" };
                            foreach (XElement pt in c.Elements("pt"))
                                ch.speedList.Add(new StringTriad { str1 = (string)pt.Attribute("a"), str2 = (string)pt.Attribute("b"), str3 = (string)pt.Attribute("c") ?? "" });
                            string list = (string)c.Attribute("list");
                            (list == "motor" ? mdl.motorCharac.characList : list == "brake" ? mdl.brakingEffort.characList : mdl.tractEffort.characList).Add(ch);
                        }
                        mfr.mdls.Add(mdl);
                    }
                    target.mfrs.Add(mfr);
                }
            }
            return rsl;
        }

        static void PrintRollingStock(RollingStockLib[] rsl)
        {
            string[] names = { "ANSI AC", "ANSI DC", "IEC AC", "IEC DC" };
            for (int i = 0; i < rsl.Length; i++)
                foreach (Manufacturer mfr in rsl[i].mfrs)
                {
                    Console.WriteLine(names[i] + ": " + mfr.name + (mfr.locked ? " (locked)" : ""));
                    foreach (Model mdl in mfr.mdls)
                    {
                        Console.WriteLine("  " + mdl.mdlName + " [" + mdl.type + "]");
                        foreach (StringTriad t in mdl.namePlate.groupNameValueList ?? new StringTriad[0])
                            if (!string.IsNullOrEmpty(t.str3) && !string.IsNullOrEmpty(t.str2))
                                Console.WriteLine("    " + t.str2 + " = " + t.str3);
                        foreach (Characteristics c in mdl.tractEffort.characList.Where(c => c.speedList.Count > 0))
                            Console.WriteLine("    tractive " + c.name + ": " + string.Join(" ", c.speedList.Select(t => t.str1 + "@" + t.str2)));
                    }
                }
        }

        /// <summary>Runs action on the next modal form of type T the selector opens (the user's answer).</summary>
        static void AnswerNext<T>(Action<T> action) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Dispose();
                action(form);
            };
            timer.Start();
        }

        /// <summary>Answers the next confirmation box with Yes.</summary>
        static void AnswerYes()
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && f.GetType().Name.Contains("MessageBox"));
                Button yes = box == null ? null : AllControls(box).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                if (yes == null)
                    return;
                timer.Dispose();
                yes.PerformClick();
            };
            timer.Start();
        }

        /// <summary>OK on a name dialog; a name the dialog refuses is printed and the dialog cancelled.</summary>
        static void SubmitName(Form f)
        {
            Click(f, "OkBTN");
            if (f.DialogResult == DialogResult.OK)
                return;
            Console.WriteLine("refused: " + Find<Label>(f, "ErrorLBL").Text);
            Click(f, "CancelBTN");
        }

        static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in AllControls(c))
                    yield return d;
            }
        }

        static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static void Click(Control form, string name)
        {
            Find<Button>(form, name).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// cynelin &lt;library.xml&gt; [ops]: selector on the library; ops in order: iec, dc, ansi, ac,
        /// type=N (filter), mfr=N, mdl=N (select), addmfr=Name, copymfr=Name, delmfr, addmdl=Name,
        /// copymdl=Name, delmdl, param=Name:Value (EditParameters, nameplate item set, OK).
        /// cynelin &lt;library.xml&gt; qp [model index]: the quick-pick selector; the choice is printed. cynelin points|mpet: the points
        /// dialog and the MPET non-linear grid on their own.
        /// </summary>
        public static int cynelin(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: MainApp cynelin <library.xml> [qp | ops...] | cynelin mpet [S100=Rr:Xr ...] | cynelin points <v@s ...>");
                return 1;
            }
            if (args[0] == "mpet")
                return CyneLinMpet(args.Skip(1).ToArray());
            if (args[0] == "points")
                return CyneLinPoints(args.Skip(1).ToArray());
            RollingStockLib[] rsl = ReadRollingStockXml(args[0]);
            if (args.Length > 1 && args[1] == "qp")
            {
                TrainRollingStockSelectorQP qp = new TrainRollingStockSelectorQP();
                qp.WrapSetData(rsl);
                qp.Show();
                Application.DoEvents();
                foreach (ListBox lb in AllControls(qp).OfType<ListBox>().Where(l => !(l is CheckedListBox)))
                    Console.WriteLine(lb.Name + ": " + string.Join(", ", lb.Items.Cast<object>()));
                if (args.Length > 2)
                    Find<ListBox>(qp, "ModelsLB").SelectedIndex = int.Parse(args[2]);
                Click(qp, "OkBTN");
                qp.Close();
                qp.WrapGetData(out rsl);
                foreach (RollingStockLib lib in rsl.Where(l => l.SelectedMfr.Length > 0))
                    Console.WriteLine("Selected: " + lib.SelectedMfr + " / " + lib.SelectedMdl + (lib.ansi ? " ANSI" : " IEC") + (lib.AC ? " AC" : " DC"));
                return 0;
            }
            TrainRollingStockSelector dlg = new TrainRollingStockSelector();
            dlg.WrapSetData(rsl, true);
            dlg.Show();
            Application.DoEvents();
            foreach (string op in args.Skip(1))
            {
                string[] kv = op.Split(new[] { '=' }, 2);
                string val = kv.Length > 1 ? kv[1] : "";
                switch (kv[0])
                {
                    case "iec": Find<RadioButton>(dlg, "IecRB").Checked = true; break;
                    case "ansi": Find<RadioButton>(dlg, "AnsiRB").Checked = true; break;
                    case "dc": Find<RadioButton>(dlg, "DCRB").Checked = true; break;
                    case "ac": Find<RadioButton>(dlg, "ACRB").Checked = true; break;
                    case "type":
                        Find<CheckBox>(dlg, "TypeCKB").Checked = true;
                        Find<CheckedListBox>(dlg, "FilterCKLB").SetItemChecked(int.Parse(val), true);
                        Find<CheckedListBox>(dlg, "FilterCKLB").SelectedIndex = int.Parse(val);
                        break;
                    case "mfr": Find<ListBox>(dlg, "ManufacturersLB").SelectedIndex = int.Parse(val); break;
                    case "mdl": Find<ListBox>(dlg, "ModelsLB").SelectedIndex = int.Parse(val); break;
                    case "addmfr":
                        AnswerNext<MfrAddEdit>(f => { Find<TextBox>(f, "NameTB").Text = val; SubmitName(f); });
                        Click(dlg, "MfrAddBTN");
                        break;
                    case "copymfr":
                        AnswerNext<MfrCopy>(f => { Find<TextBox>(f, "CopyToTB").Text = val; SubmitName(f); });
                        Click(dlg, "MfrCopyBTN");
                        break;
                    case "addmdl":
                        AnswerNext<ModelEditInfo>(f => { Find<TextBox>(f, "NameTB").Text = val; SubmitName(f); });
                        Click(dlg, "MdlAddBTN");
                        break;
                    case "copymdl":
                        AnswerNext<MfrCopy>(f => { Find<TextBox>(f, "CopyToTB").Text = val; SubmitName(f); });
                        Click(dlg, "MdlCopyBTN");
                        break;
                    case "delmfr": AnswerYes(); Click(dlg, "MfrDeleteBTN"); break;
                    case "delmdl": AnswerYes(); Click(dlg, "MdDeleteBTN"); break;
                    case "param":
                        string[] nv = val.Split(new[] { ':' }, 2);
                        AnswerNext<EditParameters>(f =>
                        {
                            PropertyGridEx.PropertyGridEx grid = Find<PropertyGridEx.PropertyGridEx>(f, "PropertyGrid");
                            grid.Item.First(p => p.PropertyName == nv[0]).Value = nv[1];
                            Click(f, "OkBTN");
                        });
                        Click(dlg, "EditParamsBTN");
                        break;
                    default: Console.WriteLine("unknown operation " + op); return 1;
                }
                Application.DoEvents();
            }
            Console.WriteLine("Manufacturers: " + string.Join(", ", Find<ListBox>(dlg, "ManufacturersLB").Items.Cast<object>()));
            Console.WriteLine("Models: " + string.Join(", ", Find<ListBox>(dlg, "ModelsLB").Items.Cast<object>()));
            Click(dlg, "CloseBTN");
            dlg.Close();
            dlg.WrapGetData(out rsl);
            PrintRollingStock(rsl);
            return 0;
        }

        /// <summary>Points dialog on the given value@speed points; the rows it holds after OK are printed.</summary>
        static int CyneLinPoints(string[] pts)
        {
            PointsPopupDlg dlg = new PointsPopupDlg("Tractive Effort", true, 1, TabIndexes.TractEffort);
            dlg.SelectedVarDGV.Rows.Clear();
            foreach (string p in pts)
            {
                string[] vs = p.Split('@');
                dlg.SelectedVarDGV.Rows.Add(double.Parse(vs[0], CultureInfo.InvariantCulture), double.Parse(vs[1], CultureInfo.InvariantCulture));
            }
            dlg.Show();
            Application.DoEvents();
            Click(dlg, "AddBTN");
            Click(dlg, "OkBTN");
            Console.WriteLine("DialogResult: " + dlg.DialogResult);
            foreach (DataGridViewRow row in dlg.SelectedVarDGV.Rows)
                Console.WriteLine(row.Cells[0].Value + " @ " + row.Cells[1].Value);
            dlg.Close();
            return 0;
        }

        /// <summary>MPET grid: defaults in, the given rows (index=Rr:Xr) edited, read back into a new list entry.</summary>
        static int CyneLinMpet(string[] edits)
        {
            List<NonLinear> list = new List<NonLinear>();
            MotorCktNonLinear dlg = new MotorCktNonLinear();
            dlg.GridAddData(0, ref list);
            DataGridView grid = Find<DataGridView>(dlg, "NonLinearDgv");
            foreach (string e in edits)
            {
                string[] kv = e.Split('=');
                string[] rx = kv[1].Split(':');
                grid.Rows[int.Parse(kv[0])].Cells[1].Value = rx[0];
                grid.Rows[int.Parse(kv[0])].Cells[2].Value = rx[1];
            }
            dlg.GridGetData(0, ref list);
            NonLinear nl = list[0];
            foreach (System.Reflection.FieldInfo f in typeof(NonLinear).GetFields())
                Console.Write(f.Name + "=" + f.GetValue(nl) + " ");
            Console.WriteLine();
            dlg.Dispose();
            return 0;
        }
    }
}

// Host side of 069_FenbeRex (AlneBex.dll) for the TCC graph, the R-X diagram, relay tests, the settings
// report and Auto-Evaluation. The main application (a one-line diagram program) is not part of this code
// base: PlotHost is a plain stand-in of its IOneLineHost/IAppHost/IStarViewHost that answers from a plot
// file (stubs/MainApp/069_examples/plot.xml):
//   <Plot Frequency="60" Presentation="..">
//     <Elements> one child per graph element, named by its class, with the attributes its
//       ApplyRequiredAttributes/ApplyOrderedAttributes read (ID, Manufacturer, Model, ...) </Elements>
//     <Data ID=".." DBID="gid,iid" Bus=".." Bus2=".." BasekV FaultA GroundA ThreeI0A FLA ...> one-line data
//       of an element or bus; attributes that name a public member of the element are set on it by
//       ApplyOLElementData; <Value Tag=".." Value=".."/> children answer GetDBValue </Data>
//     <Library Manufacturer=".." Model=".." ...> library data set on the element whose members match; a fuse's
//       <Size ID=".." ContinuousAmp=".." Min="A,s .." Max="A,s .."/> children are its sizes: rating (A) and curve points </Library>
//     <Value Tag=".." Value=".."/> project values
//     Rulebook=".." on <Plot> names the AutoStar rule of the .rul that autoeval evaluates against
//     PlotkV=".." on <Plot>: the view's plot kV, kept with the view as the base voltage of its current axis; the curves
//       of devices whose kV the host knows (a motor, a transformer) are drawn at it (a plot without one draws only
//       the curves of devices without a kV), and Auto-Evaluation scales each device's amps to it (a plot without
//       one gives the rules no valid device rating)
//     CurrentMultiplier=".." on <Plot>: the view's current multiplier (the current axis reads amps x N, so its decades
//       0.5..10K span 0.5 N..10K N amps); without one the axis reads plain amps
//     Standard="ANSI|IEC" on a transformer's <Data>: the standard it is rated by, which the one-line always knows; it picks
//       the damage curve Auto-Evaluation checks the transformer's protection against (a transformer without one has none)
//     <Path><Zone Element="ID" Type="Source|Bus|Branch|Load" ElementType="Bus|Cable|Transformer|Load|..."/></Path> (autoeval):
//       the zones of the path. The one-line connections are the Data nodes' Bus and Bus2 (the buses at
//       the element's pins) and Connect="ID ..." (elements wired to it directly, e.g. a fuse to the
//       transformer it protects); the plotted protective devices in series between two zones form the
//       device zone of each side (upstream toward the Source zones, else toward the first zone)
//   </Plot>
// The host computes no curve: the elements compute their own points from the data they are given.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using FenbeRex;
using LorraTix;
using RenvaRex;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// tcc &lt;plot.xml&gt; [--edit|--defaults [control=value ...]|--rx|--relaytest|--settings &lt;out&gt; [template]]: builds the
        /// graph (CTCCGraph, or RxcGraph with --rx) in a form from the plot file, autoscales, prints the
        /// elements and axes; the options open the graph's dialogs or write the settings report.
        /// </summary>
        public static int tcc(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: tcc <plot.xml> [--edit|--defaults|--rx|--relaytest|--crosshair|--timediff|--drag|--settings <out> [template]]");
                return 2;
            }
            string option = args.Length > 1 ? args[1] : string.Empty;
            PlotHost host = new PlotHost(args[0]);
            Form form = new Form();
            form.Text = host.GetPresentationName();
            form.Size = new Size(900, 700);
            try
            {
                ValueFormatter graph = option == "--rx" ? (ValueFormatter)new RxcGraph(host, host) : new CTCCGraph(host, host);
                host.Graph = graph;
                graph.Dock = DockStyle.Fill;
                form.Controls.Add(graph);
                form.Show();
                Application.DoEvents();
                int added = graph.AddXMLElements(host.ElementsXml(), true);
                Application.DoEvents();
                Console.WriteLine("elements added: " + added);
                host.PushData(graph);
                graph.Refresh();
                Application.DoEvents(); // the window shows the curves of the pushed data while they are printed
                PrintGraph(graph);
                foreach (CGraphElement element in graph.GetGraphElements()) PrintCurves(element, "  ");
                switch (option)
                {
                    case "--edit":
                        ShowDialogs(delegate { graph.Edit(); }, args.Skip(2).ToArray());
                        PrintGraph(graph);
                        break;
                    case "--defaults":
                        ShowDialogs(delegate { CTCCGraph.EditDefaultTCCProperties(0, host); }, args.Skip(2).ToArray());
                        string defaults = ValueFormatter.GetDefaultTCCPropertiesPath(host);
                        Console.WriteLine("defaults file: " + defaults + (File.Exists(defaults) ? " (written)" : " (not written)"));
                        break;
                    case "--rx":
                        RxDiagram(args[0], (RxcGraph)graph, host);
                        break;
                    case "--relaytest":
                        // batch run: a missing master database is logged, not shown in a message box
                        RelayTestDatabase.ShowErrorMessages = false;
                        using (CRelayTestForm tests = new CRelayTestForm())
                        {
                            // the graph hands the form its project folder (MasterDB.mdb) and its relays
                            typeof(CRelayTestForm).GetProperty("Graph", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tests, graph, null);
                            tests.Show();
                            Application.DoEvents();
                            string master = Path.Combine(host.GetProjectPath(), RelayTestDatabase.DefaultDatabaseName);
                            Console.WriteLine("relay test form: " + tests.Text + ", master database " + master + (File.Exists(master) ? " (found)" : " (missing)"));
                            foreach (TreeView tree in tests.Controls.OfType<TreeView>())
                                foreach (TreeNode top in tree.Nodes)
                                {
                                    Console.WriteLine("relay test devices: " + top.GetNodeCount(true));
                                    foreach (TreeNode device in top.Nodes) Console.WriteLine("  device: " + device.Text);
                                }
                            tests.Close();
                        }
                        break;
                    case "--crosshair":
                        // the user picks the crosshair command and clicks the middle of the plot's data area
                        ((CTCCGraph)graph).StartCrosshairCursor();
                        CGrid area = ((CTCCGraph)graph).DataArea;
                        Mouse(graph, "OnMouseDown", new Point(area.Left + area.Width / 2, area.Top + area.Height / 2));
                        graph.Refresh();
                        foreach (CGraphElement element in graph.GetGraphElements())
                            if (element is Crosshair)
                                Console.WriteLine("crosshair " + element.Name + ": " + ((Crosshair)element).Amps + " " + ((Crosshair)element).AmpUnit + ", " + ((Crosshair)element).Time + " " + ((Crosshair)element).TimeUnit);
                        break;
                    case "--editor":
                        PlotEditor(args.Length > 2 ? args[2] : string.Empty, (CTCCGraph)graph, host, args.Skip(3).ToArray());
                        break;
                    case "--timediff":
                        // the user picks the time difference command, then clicks the first and the second data curve
                        ((CTCCGraph)graph).StartTimeDifference();
                        foreach (CGraphElement element in graph.GetGraphElements().ToArray())
                            Click(graph, BandPoint(graph, element));
                        graph.Refresh();
                        foreach (CGraphElement element in graph.GetGraphElements())
                            if (element is CTimeMeasurement)
                                Console.WriteLine("time difference " + element.Name + ": " + ((CTimeMeasurement)element).TimeDifference + " at " + ((CTimeMeasurement)element).Amps + " A, ratio " + ((CTimeMeasurement)element).Ratio);
                        break;
                    case "--drag":
                        // the user selects each device with a setting handle and drags the handle 40 pixels to the right
                        foreach (CGraphElement element in graph.GetGraphElements().ToArray())
                        {
                            Click(graph, BandPoint(graph, element));
                            SizeHandleControl[] handles = typeof(CGraphElement).GetField("m_SizeHandles", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(element) as SizeHandleControl[];
                            if (!element.Selected || null == handles || 0 == handles.Length || null == handles[0]) continue;
                            Point from = handles[0].GetLocation(), to = new Point(from.X + 40, from.Y);
                            string before = element is CFuse ? ((CFuse)element).SizeID : string.Empty;
                            Console.WriteLine("drag " + element.Name + " handle from " + from + " to " + to);
                            Mouse(graph, "OnMouseDown", from);
                            Mouse(graph, "OnMouseMove", to);
                            Mouse(graph, "OnMouseUp", to);
                            if (element is CFuse) Console.WriteLine("size " + before + " -> " + ((CFuse)element).SizeID);
                        }
                        break;
                    case "--settings":
                        if (args.Length < 3)
                        {
                            Console.Error.WriteLine("usage: tcc <plot.xml> --settings <out> [template]");
                            return 2;
                        }
                        bool written = ((CTCCGraph)graph).WriteSettingsReport(args[2], args.Length > 3 ? args[3] : null);
                        Console.WriteLine("settings report " + args[2] + ": " + (written && File.Exists(args[2]) ? new FileInfo(args[2]).Length + " bytes" : "not written"));
                        break;
                }
                return added > 0 ? 0 : 1;
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
        }

        /// <summary>
        /// autoeval &lt;plot.xml&gt; &lt;rules.rul&gt;: builds the graph, registers the rule helper, opens the
        /// Auto-Evaluation path dialog on the plot's path and evaluates it against the rulebook.
        /// --result N clicks the N-th finding of the viewer's general grid; --export writes the grids to a workbook.
        /// </summary>
        public static int autoeval(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: autoeval <plot.xml> <rules.rul> [--rules] [--result N] [--export out.xlsx]");
                return 2;
            }
            PlotHost host = new PlotHost(args[0]);
            Form form = new Form();
            form.Text = host.GetPresentationName();
            BrivoLor.RuleManager manager = null;
            try
            {
                CTCCGraph graph = new CTCCGraph(host, host);
                host.Graph = graph;
                graph.Dock = DockStyle.Fill;
                form.Controls.Add(graph);
                form.Show();
                Console.WriteLine("elements added: " + graph.AddXMLElements(host.ElementsXml(), true));
                host.PushData(graph);
                if (!AutoStarRuleHelper.RegisterRuleHelper(new StaticCallbackSet(host)))
                {
                    Console.WriteLine("rule helper not registered");
                    return 1;
                }
                // the rulebook file is opened as the main program does, through the rule manager (089)
                manager = NewManager(new RuleBookHost(), 2);
                if (Open(new RuleBookHost(), manager, WindowsPath(args[1])) < 0) return 1;
                AutoStarEvaluateParameters prm = new AutoStarEvaluateParameters();
                prm.RulebookName = host.RulebookName();
                prm.StudyCaseName = host.GetPresentationName();
                prm.OutputReport = Path.ChangeExtension(Path.GetFullPath(args[0]), ".autostar");
                prm.AutoDisplay = false;
                if (0 < Array.IndexOf(args, "--rules")) ShowRules(host, prm, form);
                StarViewHost starView = new StarViewHost(host, graph, prm);
                AutoStarPath path = host.BuildPath(graph);
                using (AutoStarPathDialog dialog = new AutoStarPathDialog())
                {
                    dialog.Callbacks = starView;
                    dialog.StaticCallbacks = host;
                    dialog.Update(path);
                    dialog.Show();
                    Application.DoEvents();
                    Console.WriteLine("path zones: " + path.Count);
                    starView.Evaluate(path);
                    dialog.CloseForm();
                }
                Console.WriteLine("evaluation " + (prm.Succeeded ? "succeeded" : "failed") + ", report " + prm.OutputReport);
                if (prm.Succeeded)
                {
                    // the report viewer opens the written report, as the main program does after a study
                    using (AutoStarReportForm report = new AutoStarReportForm(prm.OutputReport, graph, prm, 0))
                    {
                        report.SetViewer(starView);
                        report.SetElementLookup(host);
                        report.Show();
                        Application.DoEvents();
                        PrintGrids(report);
                        int at = Array.IndexOf(args, "--result");
                        if (0 < at && at + 1 < args.Length && !ShowResult(report, int.Parse(args[at + 1]))) return 1;
                        at = Array.IndexOf(args, "--export");
                        if (0 < at && at + 1 < args.Length) ExportReport(report, Path.GetFullPath(args[at + 1]));
                        report.Close();
                    }
                }
                return prm.Succeeded ? 0 : 1;
            }
            finally
            {
                if (null != manager)
                {
                    manager.Close();
                    BrivoLor.RuleManager.Terminate();
                }
                form.Close();
                form.Dispose();
            }
        }

        /// <summary>A left click of the user at a point of the graph, through the control's own mouse handlers.</summary>
        private static void Click(ValueFormatter graph, Point at)
        {
            Mouse(graph, "OnMouseDown", at);
            Mouse(graph, "OnMouseUp", at);
        }

        /// <summary>One left-button mouse event of the user at a point of the graph, through the control's own handler.</summary>
        private static void Mouse(ValueFormatter graph, string handler, Point at)
        {
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(graph,
                new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
        }

        /// <summary>The point of the data area nearest its middle where the graph's hit test finds the element.</summary>
        private static Point BandPoint(ValueFormatter graph, CGraphElement element)
        {
            CGrid area = ((CTCCGraph)graph).DataArea;
            Point middle = new Point(area.Left + area.Width / 2, area.Top + area.Height / 2), best = Point.Empty;
            long nearest = long.MaxValue;
            for (int x = area.Left; x < area.Left + area.Width; x += 2)
                for (int y = area.Top; y < area.Top + area.Height; y += 2)
                {
                    long d = (long)(x - middle.X) * (x - middle.X) + (long)(y - middle.Y) * (y - middle.Y);
                    IGraphElement hit = graph.HitTest(new Point(x, y));
                    if (d < nearest && null != hit && hit.SelectTop() == element) { nearest = d; best = new Point(x, y); }
                }
            return best;
        }

        private static void PrintGrids(Control parent)
        {
            foreach (Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl grid in FindControls<Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl>(parent))
            {
                Console.WriteLine("report grid " + grid.Name + ": " + grid.Table.Records.Count + " rows");
                foreach (Syncfusion.Grouping.Record record in grid.Table.Records) // each finding: its columns as the viewer shows them
                    Console.WriteLine("  " + string.Join("|", grid.TableDescriptor.VisibleColumns.Select(c => record.GetValue(c))));
            }
        }

        private static IEnumerable<T> FindControls<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T) yield return (T)child;
                foreach (T inner in FindControls<T>(child)) yield return inner;
            }
        }

        /// <summary>
        /// --result N: a click on the ID cell of the N-th finding of the general grid, as the user
        /// does: the viewer highlights its zone on the host; the user's click on the panel's Expand
        /// button then plots it on the viewer's own TCC graph, whose elements are printed. False when
        /// the grid has fewer than N findings.
        /// </summary>
        private static bool ShowResult(AutoStarReportForm report, int number)
        {
            Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl grid = FindControls<Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl>(report).First(g => g.Name == "grid_General");
            int col = 1;
            while (grid.TableDescriptor.Columns[grid.TableDescriptor.VisibleColumns[col - 1].Name].MappingName != "ID") col++;
            int row = 0, seen = 0;
            for (; seen < number && row < grid.Table.DisplayElements.Count; row++)
                if (Syncfusion.Grouping.Element.IsRecord(grid.Table.DisplayElements[row])) seen++;
            if (seen < number)
            {
                Console.WriteLine("result " + number + ": no such finding, the general grid has " + seen + " findings");
                return false;
            }
            Console.WriteLine("result " + number + ": " + grid.Table.DisplayElements[row - 1].GetRecord().GetValue("ID"));
            grid.RaiseCellClick(row - 1, col);
            Application.DoEvents();
            // the user expands the viewer's graph panel with its button: the finding's curves are plotted there
            Button expand = FindControls<Button>(report).First(b => b.Text.StartsWith("Expand", StringComparison.Ordinal));
            Console.WriteLine("panel button: " + expand.Text);
            expand.PerformClick();
            Application.DoEvents();
            foreach (AutoStarTCCGraph tcc in FindControls<AutoStarTCCGraph>(report))
            {
                Console.WriteLine("result graph: " + tcc.GetGraphElements().Length + " elements");
                foreach (CGraphElement element in tcc.GetGraphElements())
                {
                    Console.WriteLine("  " + element.GetType().Name + " " + element.Name);
                    PrintCurves(element, "    ");
                }
            }
            return true;
        }

        /// <summary>
        /// --rules: the rulebook's AutoStar rule through AutoStarRuleHelper.GetRule (RulePick of the
        /// rule manager), then its motor-limit and bus ground-protection viewers, read-only.
        /// </summary>
        private static void ShowRules(PlotHost host, AutoStarEvaluateParameters prm, Form owner)
        {
            AutoStarRules rules = AutoStarRuleHelper.GetRule(prm.RulebookKey, prm.RulebookName);
            Console.WriteLine("rule " + prm.RulebookName + ": " + (null == rules ? "not found" : rules.RuleList.Count + " device rules, version " + rules.Version.ToString(CultureInfo.InvariantCulture)));
            if (null == rules) return;
            using (RuleBookMotorLimits motor = new RuleBookMotorLimits(rules.motorInductionRuleProps, false, false, 0, host))
            {
                motor.Show(owner);
                Application.DoEvents();
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "motor limits: {0} NEC rows, {1} user rows, SFLimitLess {2}, SFLimitGreater {3}", motor.NECData.Count, motor.UserData.Count, motor.SFLimitLess, motor.SFLimitGreater));
                motor.Close();
            }
            using (RulebookGroundProtection ground = new RulebookGroundProtection(rules.busRuleProps, true, false))
            {
                ground.Show(owner);
                Application.DoEvents();
                foreach (Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl grid in FindControls<Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl>(ground))
                {
                    Console.WriteLine("ground protection " + grid.Name + ": " + grid.Table.Records.Count + " rows of " + rules.busRuleProps.GroundProtectionRules.Count + " bus rules");
                    foreach (Syncfusion.Grouping.Record record in grid.Table.Records)
                        Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  {0}: checked {1}, solidly grounded {2}..{3}, impedance grounded {4}..{5}", record.GetValue("ProtectionDevice"),
                            record.GetValue("IsChecked"), record.GetValue("SolidlyGroundedMinimum"), record.GetValue("SolidlyGroundedMaximum"), record.GetValue("ImpedanceGroundedMinimum"), record.GetValue("ImpedanceGroundedMaximum")));
                }
                ground.Close();
            }
        }

        /// <summary>--export out.xlsx: each report grid to a worksheet of the viewer's workbook, saved as the viewer saves it.</summary>
        private static void ExportReport(AutoStarReportForm report, string file)
        {
            List<Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl> grids = FindControls<Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl>(report).ToList();
            report.XlsEngine = new Syncfusion.XlsIO.ExcelEngine();
            report.XlsEngine.Excel.SheetsInNewWorkbook = grids.Count;
            report.Workbook = report.XlsEngine.Excel.Workbooks.Add();
            report.ExportFileName = file;
            Syncfusion.GroupingGridExcelConverter.GroupingGridExcelConverterControl converter = new Syncfusion.GroupingGridExcelConverter.GroupingGridExcelConverterControl();
            for (int i = 0; i < grids.Count; i++)
            {
                Syncfusion.XlsIO.IWorksheet sheet = report.Workbook.Worksheets[i];
                sheet.Name = grids[i].Name;
                converter.GroupingGridToExcel(grids[i], sheet, Syncfusion.GroupingGridExcelConverter.ConverterOptions.Visible);
            }
            report.Workbook.SaveAs(report.ExportFileName);
            report.Workbook.Close();
            report.XlsEngine.Dispose();
            Console.WriteLine("exported " + grids.Count + " sheets to " + file);
        }

        private static void PrintGraph(ValueFormatter graph)
        {
            foreach (CGraphElement element in graph.GetGraphElements())
            {
                Console.WriteLine(element.GetType().Name + " " + element.Name + " [" + element.DBID + "]");
                foreach (IGraphElement sub in element.GetSubElements())
                    if (sub is CFaultArrow && ((CFaultArrow)sub).Enabled)
                        Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  fault arrow {0}: {1} kA", ((CFaultArrow)sub).Name, ((CFaultArrow)sub).CurrentKiloAmps));
                if (element is FenbeRex.TripCurveElement)
                    PrintTripCurves(element);
                if (element is CUniversalRelay)
                    PrintRelayLevels((CUniversalRelay)element);
                if (element is CLVCB)
                    PrintTripUnit((CLVCB)element);
                if (element is CCable)
                    PrintCable((CCable)element);
                if (element is CUserCurve)
                    PrintUserCurve((CUserCurve)element);
                if (element is LorraTix.Panel)
                    PrintPanel((LorraTix.Panel)element);
                if (element is COverloadHeater)
                    PrintHeater((COverloadHeater)element);
            }
            Axis x = graph.GetXAxis(), y = graph.GetYAxis();
            if (null != x && null != y)
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "x axis {0}..{1}, y axis {2}..{3}", x.MinValue(), x.MaxValue(), y.MinValue(), y.MaxValue()));
        }

        /// <summary>A cable's phase damage curve (its time at 10 x the allowable ampacity) and its ampacity marker.</summary>
        private static void PrintCable(CCable cable)
        {
            foreach (IGraphElement sub in cable.GetSubElements())
            {
                CCableDamageCurvePhase curve = sub as CCableDamageCurvePhase;
                if (null != curve)
                {
                    float amps = 10 * cable.AmpacityAllowable;
                    object time = typeof(CCableDamageCurvePhase).GetMethod("GetYValue", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(curve, new object[] { amps });
                    Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  cable damage curve: {0} {1} {2}, {3} per phase, {4:G4} s at {5:G4} A",
                        curve.SizeID, curve.Units, curve.ConductorString, curve.ConductorsPerPhase, time, amps));
                }
                if (sub is CCableAmpacityTickMark && ((CCableAmpacityTickMark)sub).Enabled)
                    Console.WriteLine("  ampacity marker: " + ((CCableAmpacityTickMark)sub).Ampacity + " A");
            }
        }

        /// <summary>A user curve: its library name, the points of its two series and their times at 10 x its first point's current.</summary>
        private static void PrintUserCurve(CUserCurve curve)
        {
            CUserCurveData data = curve.CurveData;
            float amps = 0 < data.Curve_Points_1.Length ? 10 * data.Curve_Points_1[0].X * (data.Units == UserUnitsEnum.Multiples ? data.Pickup_Amps : 1) : 0;
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  user curve {0}/{1}: units {2}, pickup {3} A", data.Category, data.Name, data.Units, data.Pickup_Amps));
            foreach (string series in new string[] { "Minimum", "Maximum" })
            {
                object trip = typeof(TripCurvePair).GetProperty(series + "Trip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(curve, null);
                PointF[] points = trip.GetType().GetProperty("DataPoints", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(trip, null) as PointF[];
                object time = typeof(TripCurvePair).GetMethod(series + "CurveYValue", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(curve, new object[] { amps });
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  {0} series: {1} points, {2:G4} s at {3:G4} A", series.ToLowerInvariant(), null == points ? 0 : points.Length, time, amps));
            }
        }

        /// <summary>A panel's circuits: each circuit's protective device, its library size and its curves.</summary>
        private static void PrintPanel(LorraTix.Panel panel)
        {
            MethodInfo trips = typeof(LorraTix.Panel).GetMethod("GetTripElements", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(int), typeof(int), typeof(DBID) }, null);
            for (int circuit = 0; circuit <= panel.Circuits; circuit++)
                foreach (CGraphElement device in (ArrayList)trips.Invoke(panel, new object[] { circuit, 0, panel.DBID }))
                {
                    Console.WriteLine("  circuit " + circuit + ": " + device.GetType().Name + (device is CFuse ? " " + ((CFuse)device).Manufacturer + " " + ((CFuse)device).Model + " size " + ((CFuse)device).SizeID : string.Empty));
                    if (device is FenbeRex.TripCurveElement)
                        PrintTripCurves(device);
                }
        }

        /// <summary>An overload heater's trip amps and its scaled melting band: point ranges and the times at 5 x the trip amps.</summary>
        private static void PrintHeater(COverloadHeater heater)
        {
            float amps = 5 * heater.ThermalTrip;
            Console.Write(string.Format(CultureInfo.InvariantCulture, "  heater {0} ({1}), trip amps {2:G4} A", heater.HeaterUnit, heater.ThermalType, heater.ThermalTrip));
            foreach (string curve in new string[] { "Minimum", "Maximum" })
            {
                PointF[] points = (PointF[])typeof(FenbeRex.TripCurveElement).GetMethod("Get" + curve + "TripPoints", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(heater, null);
                if (null == points || 0 == points.Length) continue;
                double time = double.NaN;
                for (int i = 1; i < points.Length; i++)
                    if (points[i - 1].X <= amps && amps <= points[i].X)
                        time = points[i - 1].Y * Math.Pow(points[i].Y / points[i - 1].Y, Math.Log(amps / points[i - 1].X) / Math.Log(points[i].X / points[i - 1].X));
                Console.Write(string.Format(CultureInfo.InvariantCulture, "; {0} ({1:G4} A, {2:G4} s)..({3:G4} A, {4:G4} s), {5:G4} s at {6:G4} A",
                    curve.ToLowerInvariant(), points[0].X, points[0].Y, points[points.Length - 1].X, points[points.Length - 1].Y, time, amps));
            }
            Console.WriteLine();
        }

        /// <summary>Each curve an element and its parts computed: point count, first and last (A, s).</summary>
        private static void PrintCurves(IGraphElement element, string indent)
        {
            PropertyInfo points = element.GetType().GetProperty("DataPoints", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            PointF[] data = null == points ? null : points.GetValue(element, null) as PointF[];
            MethodInfo shown = element.GetType().GetMethod("GetCurrentUnit", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
            if ((null == data || 0 == data.Length) && null != shown) data = shown.Invoke(element, null) as PointF[]; // a chained line's points as drawn
            if (null != data && 0 < data.Length)
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}{1} {2}: {3} points, ({4:G4} A, {5:G4} s)..({6:G4} A, {7:G4} s)",
                    indent, element.GetType().Name, element.GetElementName(), data.Length, data[0].X, data[0].Y, data[data.Length - 1].X, data[data.Length - 1].Y));
            if (element is IAutoStarDamageCurve)
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}FLA {1:G4} A", indent, ((IAutoStarDamageCurve)element).FLA));
            if (element is CMotorCurveElement && element.IsElementVisible)
            {
                CMotorCurveElement motor = (CMotorCurveElement)element;
                System.Drawing.Drawing2D.GraphicsPath path = typeof(CGraphElement).GetField("m_Path", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(motor) as System.Drawing.Drawing2D.GraphicsPath;
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}starting curve: FLA {1:G4} A, LRC {2:G4} A, starting time {3:G4} s, {4} path points",
                    indent, motor.FullLoadAmps, motor.LockRotorAmps, motor.StartingTime, null == path ? 0 : path.PointCount));
            }
            IGraphElement[] parts = element.GetSubElements();
            if (null != parts)
                foreach (IGraphElement part in parts) if (null != part) PrintCurves(part, indent + "  "); // an LV breaker without a ground trip lists a null
        }

        /// <summary>
        /// The overcurrent levels of a universal relay that have a curve: settings, the points
        /// their time-overcurrent (51) element computed and the trip time it gives at 10 times
        /// its pickup (its equation at the library's curve and the level's time dial).
        /// </summary>
        private static void PrintRelayLevels(CUniversalRelay relay)
        {
            BindingFlags inner = BindingFlags.NonPublic | BindingFlags.Instance;
            foreach (RelayElement sub in relay.Relays)
            {
                CCompositeRelay composite = sub as CCompositeRelay;
                for (int level = 0; null != composite && level < composite.OCLevels; level++)
                {
                    CRelay oc = composite.OCRelays(level);
                    if (!oc.Enabled || null == oc.Equation) continue;
                    object curve51 = typeof(CRelay).GetProperty("Relay51", inner).GetValue(oc, null);
                    PointF[] points = (PointF[])typeof(FenbeRex.CurveElement2).GetProperty("DataPoints", inner).GetValue(curve51, null);
                    float amps = (float)typeof(FenbeRex.CurveElement2).GetMethod("NominalToAxis", inner).Invoke(curve51, new object[] { 10f });
                    float time = (float)typeof(CRelay51).GetMethod("GetYValue", inner, null, new Type[] { typeof(float) }, null).Invoke(curve51, new object[] { amps });
                    float primary = (float)typeof(CRelay51).GetMethod("GetYValue", inner, null, new Type[] { typeof(float) }, null).Invoke(curve51, new object[] { 1000f });
                    Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  {0} level {1}: pickup {2}, time dial {3}, CT {4}/{5}, 51 curve {6} points, {7:G4} s at 10x pickup",
                        composite.SubFunction, level + 1, oc.Pickup, oc.TimeDial, oc.CTPrimary, oc.CTSecondary, null == points ? 0 : points.Length, time));
                    if (null != points && 0 < points.Length)
                        Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "    51 curve ({0:G4} A, {1:G4} s)..({2:G4} A, {3:G4} s), {4:G4} s at 1000 A primary",
                            points[0].X, points[0].Y, points[points.Length - 1].X, points[points.Length - 1].Y, primary));
                }
            }
        }

        /// <summary>
        /// The minimum (melting) and maximum (clearing) curve of a trip curve element as it computed
        /// them: point counts and the time at 1000 A (log-log between the points around it).
        /// </summary>
        private static void PrintTripCurves(CGraphElement element)
        {
            foreach (string curve in new string[] { "Minimum", "Maximum" })
            {
                PointF[] points = (PointF[])typeof(FenbeRex.TripCurveElement).GetMethod("Get" + curve + "TripPoints", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(element, null);
                string time = "-";
                for (int i = 1; null != points && i < points.Length; i++)
                    if (points[i - 1].X <= 1000f && 1000f <= points[i].X)
                        time = (points[i - 1].Y * Math.Pow(points[i].Y / points[i - 1].Y, Math.Log(1000.0 / points[i - 1].X) / Math.Log(points[i].X / points[i - 1].X))).ToString("G4", CultureInfo.InvariantCulture);
                Console.WriteLine("  " + curve.ToLowerInvariant() + " curve: " + (null == points ? 0 : points.Length) + " points, " + time + " s at 1000 A");
            }
        }

        /// <summary>
        /// An LV breaker's phase trip unit as it computed it: for a thermal-magnetic trip, the thermal
        /// trip, the magnetic band, the times of its drawn thermal band at 2000 A and the points of its magnetic pickup lines.
        /// </summary>
        private static void PrintTripUnit(CLVCB breaker)
        {
            object device = typeof(CLVCB).GetProperty("PhTripDevice", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(breaker, null);
            Console.WriteLine("  trip type " + breaker.TripType + ", phase trip unit " + (null == device ? "none" : device.GetType().Name));
            ThermalMagneticTripElement tm = device as ThermalMagneticTripElement;
            if (null == tm) return;
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  thermal trip {0} A, magnetic trip {1} A", tm.ThermalTripAmps, tm.MagneticTripAmps));
            foreach (string curve in new string[] { "Minimum", "Maximum" })
            {
                object unit = typeof(FenbeRex.TripPointsCurve).GetProperty(curve + "Trip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tm.Thermal, null);
                PointF[] points = (PointF[])typeof(FenbeRex.CurveElement2).GetProperty("DataPoints", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(unit, null);
                string time = "-";
                for (int i = 1; null != points && i < points.Length; i++)
                    if (points[i - 1].X <= 2000f && 2000f <= points[i].X)
                        time = (points[i - 1].Y * Math.Pow(points[i].Y / points[i - 1].Y, Math.Log(2000.0 / points[i - 1].X) / Math.Log(points[i].X / points[i - 1].X))).ToString("G4", CultureInfo.InvariantCulture);
                Console.WriteLine("  thermal " + curve.ToLowerInvariant() + " curve: " + (null == points ? 0 : points.Length) + " points, " + time + " s at 2000 A");
            }
            object pickup = typeof(ThermalMagneticTripElement).GetField("m_MagneticPickup", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tm);
            foreach (string line in new string[] { "Minimum", "Maximum" })
            {
                object unit = typeof(FenbeRex.TripCurvePair).GetProperty(line + "Trip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pickup, null);
                PointF[] points = (PointF[])typeof(FenbeRex.CurveElement2).GetProperty("DataPoints", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(unit, null);
                Console.WriteLine("  magnetic " + line.ToLowerInvariant() + " line:" + (null == points ? string.Empty : string.Concat(points.Select(pt => string.Format(CultureInfo.InvariantCulture, " ({0:G4} A, {1:G4} s)", pt.X, pt.Y)))));
            }
        }

        /// <summary>
        /// Runs a call that shows modal dialogs; each dialog (and the ones it opens) is listed, the
        /// given "control=value" entries are typed into it, and it is accepted with its OK button
        /// (or closed with OK once it is up), so that the verb ends by itself.
        /// </summary>
        private static void ShowDialogs(MethodInvoker open, params string[] entries)
        {
            int before = Application.OpenForms.Count;
            List<Form> accepted = new List<Form>(), seen = new List<Form>();
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                if (Application.OpenForms.Count <= before) return;
                Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
                // --editor: a dialog's first sight may be reported or start a nested editor
                if (!seen.Contains(dialog))
                {
                    seen.Add(dialog);
                    if (null != s_DialogLoaded && s_DialogLoaded(dialog)) return;
                }
                if (!accepted.Contains(dialog) && null != dialog.AcceptButton)
                {
                    accepted.Add(dialog);
                    Console.WriteLine("dialog: " + dialog.GetType().Name + " \"" + dialog.Text + "\"");
                    foreach (string entry in entries)
                    {
                        int eq = entry.IndexOf('=');
                        foreach (Control control in dialog.Controls.Find(entry.Substring(0, eq), true))
                        {
                            string loaded = control.Text;
                            control.Text = entry.Substring(eq + 1);
                            Console.WriteLine("  " + control.Name + ": " + loaded + " -> " + control.Text);
                        }
                    }
                    // the dialog's OK stays disabled while the host grants no edit rights
                    if (!((Control)dialog.AcceptButton).Enabled) Console.WriteLine("  OK disabled");
                    dialog.AcceptButton.PerformClick();
                    return;
                }
                if (!accepted.Contains(dialog)) Console.WriteLine("dialog: " + dialog.GetType().Name + " \"" + dialog.Text + "\"");
                dialog.DialogResult = DialogResult.OK;
                dialog.Close();
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>--editor: reports each dialog ShowDialogs meets first; true when it started a nested editor.</summary>
        private static Func<Form, bool> s_DialogLoaded;

        /// <summary>
        /// tcc ... --editor grid|label|preferences|curvedata [control=value ...]: opens a plot-property
        /// sub-editor from the command the program gives it (the data area's edit command, the label
        /// button of the plot properties, a user curve's edit command, a data curve's validate command),
        /// prints what the editor loaded, types the entries into it, accepts it and prints what it applied.
        /// </summary>
        private static void PlotEditor(string editor, CTCCGraph graph, PlotHost host, string[] entries)
        {
            switch (editor)
            {
                case "grid":
                    s_DialogLoaded = delegate(Form dialog) { PrintGridProperties("loaded", ((GridPropertiesDialog)dialog).GridProperties); return false; };
                    ShowDialogs(delegate { graph.DataArea.OnEditProperties(); }, entries);
                    PrintGridProperties("applied", graph.DataArea.GridProperties);
                    break;
                case "label":
                    // the properties dialog's label button: its device controls stay disabled while the host
                    // grants no edit rights (the access check stays in force), so the run begins behind it
                    // and opens the label editor as the button does, on the first device's properties
                    s_DialogLoaded = delegate(Form dialog)
                    {
                        CGraphLabelEditor labels = dialog as CGraphLabelEditor;
                        if (null != labels)
                        {
                            ListBox tags = (ListBox)labels.Controls.Find("listBoxMetaTags", true)[0];
                            TextBox text = (TextBox)labels.Controls.Find("textBoxLabel", true)[0];
                            Console.WriteLine("label editor: " + tags.Items.Count + " meta tags" + (0 < tags.Items.Count ? " (" + tags.Items[0] + " ...)" : string.Empty) + ", label \"" + string.Join("|", text.Lines) + "\"");
                            foreach (string entry in entries)
                                if (entry.StartsWith("textBoxLabel=", StringComparison.Ordinal)) text.Text = entry.Substring(13).Replace("|", Environment.NewLine);
                            return false;
                        }
                        if (dialog is TCCGraphPropertiesDialog)
                            Console.WriteLine("label edit button " + (((Button)dialog.Controls.Find("buttonEditSettingText", true)[0]).Enabled ? "enabled" : "disabled (no edit rights)"));
                        return false;
                    };
                    ShowDialogs(delegate { graph.Edit(); });
                    CGraphElement device = graph.GetGraphElements().OfType<CGraphElement>().First(e => !(e is CBus));
                    using (CGraphLabelEditor labelEditor = new CGraphLabelEditor())
                    {
                        BindingFlags inner = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
                        typeof(CGraphLabelEditor).GetMethod("SetGraph", inner).Invoke(labelEditor, new object[] { graph });
                        typeof(CGraphLabelEditor).GetMethod("SetProperties", inner).Invoke(labelEditor, new object[] { typeof(CGraphElement).GetProperty("Properties", inner).GetValue(device, null) });
                        object label = typeof(CGraphElement).GetProperty("Label", inner).GetValue(device, null);
                        typeof(CGraphLabelEditor).GetMethod("SetLines", inner).Invoke(labelEditor, new object[] { null == label ? new string[0] : label.GetType().GetProperty("DisplayStrings", inner).GetValue(label, null) });
                        DialogResult result = DialogResult.None;
                        ShowDialogs(delegate { result = labelEditor.ShowDialog(graph); }, entries);
                        Console.WriteLine("label editor " + result + " for " + device.Name + ": \"" + string.Join("|", (string[])typeof(CGraphLabelEditor).GetMethod("GetLines", inner).Invoke(labelEditor, null)) + "\"");
                    }
                    break;
                case "preferences":
                    CUserCurve user = graph.GetGraphElements().OfType<CUserCurve>().First();
                    s_DialogLoaded = delegate(Form dialog)
                    {
                        PropertyGrid grid = FindControls<PropertyGrid>(dialog).First();
                        Console.WriteLine("preferences: " + (null == grid.SelectedObject ? "nothing" : grid.SelectedObject.GetType().Name) + " for " + user.Name);
                        return false;
                    };
                    ShowDialogs(delegate { user.OnEditProperties(); }, entries);
                    PrintCurves(user, "  ");
                    break;
                case "curvedata":
                    MethodInfo select = typeof(ValueFormatter).GetMethod("AddSelected", BindingFlags.NonPublic | BindingFlags.Instance);
                    foreach (CGraphElement element in graph.GetGraphElements().OrderBy(e => e is CBus))
                    {
                        select.Invoke(graph, new object[] { element });
                        if (1 == graph.CanDoLordelinValidate()) break;
                        graph.CancelSelection();
                    }
                    s_DialogLoaded = delegate(Form dialog)
                    {
                        DataGrid data = FindControls<DataGrid>(dialog).First();
                        System.Data.DataTable table = (System.Data.DataTable)data.DataSource;
                        Console.WriteLine("curve data: " + table.Rows.Count + " rows x " + table.Columns.Count + " columns" + (0 < table.Rows.Count ? ", first " + string.Join(" ", table.Rows[0].ItemArray) : string.Empty));
                        return false;
                    };
                    ShowDialogs(delegate { graph.DoLordelinValidate(); }, entries);
                    break;
                default:
                    Console.Error.WriteLine("usage: tcc <plot.xml> --editor grid|label|preferences|curvedata [control=value ...]");
                    break;
            }
            s_DialogLoaded = null;
        }

        private static void PrintGridProperties(string what, CGridProperties grid)
        {
            Console.WriteLine("grid " + what + ": major " + grid.m_MajorPenStyle + " " + grid.m_MajorPenColor + " " + grid.m_MajorPenLineWidth.ToString(CultureInfo.InvariantCulture)
                + ", minor " + grid.m_MinorPenStyle + " " + grid.m_MinorPenColor + " " + grid.m_MinorPenLineWidth.ToString(CultureInfo.InvariantCulture) + ", " + grid.m_TicksPerDecade + " ticks a decade");
        }
    }

    /// <summary>
    /// Plain stand-in of the one-line host: every answer comes from the plot file; values set by the
    /// graph (SetDBValue) are kept and printed. HasOtiKey stays false.
    /// </summary>
    public class PlotHost : IOneLineHost, IAppHost
    {
        private readonly XmlDocument m_Doc = new XmlDocument();
        private readonly string m_File;
        private readonly Dictionary<string, XmlElement> m_DataById = new Dictionary<string, XmlElement>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> m_Changed = new Dictionary<string, string>();
        private string m_StarName = string.Empty;
        private ValueFormatter m_Graph;

        /// <summary>
        /// The view the host serves. The host keeps the view's plot kV (PlotkV on Plot) and current
        /// multiplier (CurrentMultiplier) with it and gives them to the graph it is handed: the base
        /// voltage and the scale factor (amps x N) of the graph's current axis.
        /// </summary>
        public ValueFormatter Graph
        {
            get { return m_Graph; }
            set
            {
                m_Graph = value;
                float kV = Number(m_Doc.DocumentElement, "PlotkV", 0), multiplier = Number(m_Doc.DocumentElement, "CurrentMultiplier", 0);
                if (0 < kV) value.GetGraphProperties().m_XAxisProps.BaseValueXML = kV * 1000;
                if (0 < multiplier) value.GetGraphProperties().m_XAxisProps.ScaleFactorXML = multiplier;
            }
        }

        public PlotHost(string file)
        {
            m_File = Path.GetFullPath(file);
            m_Doc.Load(m_File);
            foreach (XmlElement data in m_Doc.DocumentElement.SelectNodes("Data"))
                m_DataById[data.GetAttribute("ID")] = data;
        }

        /// <summary>The Elements node as the XML that ValueFormatter.AddXMLElements takes.</summary>
        public string ElementsXml()
        {
            XmlNode elements = m_Doc.DocumentElement.SelectSingleNode("Elements");
            return null == elements ? "<Elements/>" : elements.OuterXml;
        }

        private XmlElement DataOf(DBID id)
        {
            if (null == id) return null;
            foreach (XmlElement data in m_DataById.Values)
                if (data.HasAttribute("DBID") && DBID.Parse(data.GetAttribute("DBID")).Equals(id)) return data;
            return null;
        }

        private XmlElement DataOf(string name)
        {
            XmlElement data;
            return null != name && m_DataById.TryGetValue(name, out data) ? data : null;
        }

        private static float Number(XmlElement data, string name, float missing)
        {
            float value;
            return null != data && float.TryParse(data.GetAttribute(name), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : missing;
        }

        private static bool Flag(XmlElement data, string name, bool missing)
        {
            bool value;
            return null != data && bool.TryParse(data.GetAttribute(name), out value) ? value : missing;
        }

        private DBID BusOf(DBID element, int pin)
        {
            XmlElement bus = DataOf(DataAttr(DataOf(element), pin > 1 ? "Bus2" : "Bus"));
            return null == bus ? null : DBID.Parse(bus.GetAttribute("DBID"));
        }

        private static string DataAttr(XmlElement data, string name)
        {
            return null == data ? null : data.GetAttribute(name);
        }

        /// <summary>
        /// Sets each attribute of the node that names a public writable property or field of the
        /// target; true when a value changed.
        /// </summary>
        private static bool ApplyAttributes(object target, XmlElement node)
        {
            if (null == target || null == node) return false;
            bool changed = false;
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (attribute.Name == "ID" || attribute.Name == "DBID") continue;
                PropertyInfo property = null; // the most derived one where a class hides its base's
                for (Type kind = target.GetType(); null == property && null != kind; kind = kind.BaseType)
                    property = kind.GetProperty(attribute.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                FieldInfo field = null == property ? target.GetType().GetField(attribute.Name, BindingFlags.Public | BindingFlags.Instance) : null;
                Type type = null != property && property.CanWrite ? property.PropertyType : null != field ? field.FieldType : null;
                if (null == type || !(type.IsPrimitive || type.IsEnum || type == typeof(string))) continue;
                object value = type.IsEnum ? Enum.Parse(type, attribute.Value, true) : Convert.ChangeType(attribute.Value, type, CultureInfo.InvariantCulture);
                object old = null != property ? (property.CanRead ? property.GetValue(target, null) : null) : field.GetValue(target);
                if (Equals(old, value)) continue;
                if (null != property) property.SetValue(target, value, null); else field.SetValue(target, value);
                changed = true;
            }
            return changed;
        }

        /// <summary>One-line data: the element gets its DBID and the members its Data node names.</summary>
        private bool ApplyData(CGraphElement element)
        {
            XmlElement data = DataOf(element.Name);
            if (null == data) return false;
            if (data.HasAttribute("DBID") && !DBID.Parse(data.GetAttribute("DBID")).Equals(element.DBID))
                element.DBID = DBID.Parse(data.GetAttribute("DBID"));
            return ApplyAttributes(element, data);
        }

        /// <summary>Library data: the Library node whose Manufacturer/Model (or Name) match the element's.</summary>
        private bool ApplyLibrary(object element, string circuit)
        {
            foreach (XmlElement library in m_Doc.DocumentElement.SelectNodes("Library"))
            {
                bool match = null == circuit || library.GetAttribute("Circuit") == circuit;
                foreach (string key in new string[] { "Manufacturer", "Model", "Name" })
                {
                    if (!library.HasAttribute(key)) continue;
                    PropertyInfo property = element.GetType().GetProperty(key, BindingFlags.Public | BindingFlags.Instance);
                    object value = null == property ? null : property.GetValue(element, null);
                    match &= null != value && string.Equals(value.ToString(), library.GetAttribute(key), StringComparison.OrdinalIgnoreCase);
                }
                if (match)
                {
                    ApplyAttributes(element, library);
                    return true;
                }
            }
            Console.WriteLine("no library data for " + element);
            return false;
        }

        /// <summary>The rulebook (AutoStar rule of the .rul) that the plot's Rulebook attribute names.</summary>
        public string RulebookName() { return m_Doc.DocumentElement.GetAttribute("Rulebook"); }

        /// <summary>
        /// The Auto-Evaluation path as the one-line diagram builds it from its connections: a zone for each
        /// Path zone and, on each of its wires, the protective devices in series up to the next zone, as a
        /// device zone connected to it (upstream when it lies toward the sources: the Source zones, else the
        /// first zone); the zone met at its end, or met directly, is adjacent.
        /// </summary>
        public AutoStarPath BuildPath(ValueFormatter graph)
        {
            Dictionary<string, List<string>> wires = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            foreach (XmlElement data in m_DataById.Values)
                foreach (string to in (data.GetAttribute("Bus") + " " + data.GetAttribute("Bus2") + " " + data.GetAttribute("Connect")).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Wires(wires, data.GetAttribute("ID")).Add(to);
                    Wires(wires, to).Add(data.GetAttribute("ID"));
                }
            Dictionary<string, XmlElement> zones = m_Doc.DocumentElement.SelectNodes("Path/Zone").Cast<XmlElement>().ToDictionary(z => z.GetAttribute("Element"), StringComparer.OrdinalIgnoreCase);
            List<string> reached = zones.Values.Where(z => z.GetAttribute("Type") == "Source").Select(z => z.GetAttribute("Element")).DefaultIfEmpty(zones.Keys.FirstOrDefault()).ToList();
            Dictionary<string, int> depth = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < reached.Count; i++)
            {
                if (!depth.ContainsKey(reached[i])) depth[reached[i]] = 0;
                foreach (string to in Wires(wires, reached[i]))
                    if (!depth.ContainsKey(to)) { depth[to] = depth[reached[i]] + 1; reached.Add(to); }
            }
            AutoStarPath path = new AutoStarPath();
            foreach (XmlElement zone in zones.Values)
            {
                string id = zone.GetAttribute("Element");
                ZoneType type = (ZoneType)Enum.Parse(typeof(ZoneType), zone.GetAttribute("Type"), true);
                AutoStarPathElement element = PathElement(id, (ElementType)Enum.Parse(typeof(ElementType), zone.GetAttribute("ElementType"), true));
                CGraphElement shown = graph.GetGraphElements().OfType<CGraphElement>().FirstOrDefault(e => e.Name == id);
                // the evaluation supports a zone of a plotted element with a damage curve (bus, branch, load, source)
                element.IsSupported = null != shown && (shown is IAutoStarDamageCurve || shown.GetSubElements().OfType<IAutoStarDamageCurve>().Any());
                AutoStarGroupZone group = ZoneType.Bus == type ? new AutoStarBusZone(element, id)
                    : ZoneType.Branch == type && ElementType.Transformer == element.ElementType ? new AutoStarTransformerZone(element, id)
                    : ZoneType.Branch == type && ElementType.Cable == element.ElementType ? new AutoStarCableLineZone(element, id)
                    : ZoneType.Branch == type ? new AutoStarBranchZone(element, id)
                    : ZoneType.Load == type && shown is MotorStartingElement ? new AutoStarMotorZone(element, id)
                    : ZoneType.Load == type ? new AutoStarLoadZone(element, id)
                    : ZoneType.Source == type && shown is CGenerator ? new AutoStarGeneratorZone(element, id)
                    : ZoneType.Source == type ? new AutoStarSourceZone(element, id)
                    : new AutoStarGroupZone(element, id, type);
                foreach (string wire in Wires(wires, id))
                {
                    // the devices in series on this wire, nearest first, up to the next zone
                    List<string> devices = new List<string>();
                    string from = id, at = wire;
                    for (; null != at && !zones.ContainsKey(at) && null != PdKind(graph, at); from = devices.Last())
                    {
                        devices.Add(at);
                        at = Wires(wires, at).FirstOrDefault(w => !string.Equals(w, from, StringComparison.OrdinalIgnoreCase) && !devices.Contains(w));
                    }
                    string adjacent = null != at && zones.ContainsKey(at) ? at : null;
                    if (null != adjacent) group.AddAdjacent(GetDBID(adjacent));
                    if (0 == devices.Count) continue;
                    AutoPathSourceDirection direction = Depth(depth, wire) < Depth(depth, id) ? AutoPathSourceDirection.Upstream : AutoPathSourceDirection.Downstream;
                    AutoStarPdZone devicesZone = null;
                    foreach (string device in devices)
                    {
                        AutoStarPathElement pd = PathElement(device, (ElementType)Enum.Parse(typeof(ElementType), (direction == AutoPathSourceDirection.Upstream ? "Source" : "Load") + PdKind(graph, device)));
                        if (null == devicesZone) devicesZone = new AutoStarPdZone(pd, device, direction); else devicesZone.Add(pd, direction);
                        if (pd.IsOpenPd) devicesZone.SetOpen(true);
                    }
                    devicesZone.RootElementKey = new AutoStarZoneKey(id, id, id);
                    if (null != adjacent) devicesZone.AdjacentElementKey = new AutoStarZoneKey(adjacent, adjacent, adjacent);
                    group.AddConnected(devicesZone);
                }
                path.Add(group);
            }
            return path;
        }

        private static List<string> Wires(Dictionary<string, List<string>> wires, string id)
        {
            List<string> to;
            if (!wires.TryGetValue(id, out to)) wires[id] = to = new List<string>();
            return to;
        }

        private static int Depth(Dictionary<string, int> depth, string id)
        {
            int at;
            return depth.TryGetValue(id, out at) ? at : int.MaxValue;
        }

        /// <summary>A path element of the one-line element: its kV, its FLA and whether it is open.</summary>
        private AutoStarPathElement PathElement(string id, ElementType kind)
        {
            XmlElement data = DataOf(id);
            DBID dbid = null == data ? DBID.Empty : DBID.Parse(data.GetAttribute("DBID"));
            return new AutoStarPathElement(dbid, id, kind, GetBasekV(dbid), Number(data, "FLA", 0), !Flag(data, "Closed", true));
        }

        /// <summary>The kind of protective device the plotted element is (Fuse, CB, Contactor, Relay, Pd), null for other elements.</summary>
        private static string PdKind(ValueFormatter graph, string id)
        {
            CGraphElement shown = graph.GetGraphElements().OfType<CGraphElement>().FirstOrDefault(e => e.Name == id);
            return shown is CFuse ? "Fuse" : shown is ProtectiveDeviceElement2 || shown is ProtectiveDeviceElement ? "CB" : shown is CContactor ? "Contactor"
                : shown is RelayElement ? "Relay" : shown is COverloadHeater ? "Pd" : null;
        }

        #region IOneLineHost: element data
        public bool ApplyOLElementData(CGraphElement GraphElement) { return ApplyData(GraphElement); }
        public bool ApplyOLElementData(MotorStartingElement GraphElement) { return ApplyData(GraphElement); }
        public bool ApplyOLElementData(CMotorCurveElement GraphElement) { return ApplyData(GraphElement) || null != DataOf(GraphElement.Name); } // false: no data, the curve is hidden
        public bool ApplyOLElementData(CBus GraphElement) { return ApplyData(GraphElement); }
        public bool ApplyOLElementData(CDCBus GraphElement) { return ApplyData(GraphElement); }
        public bool ApplyOLElementData(CCableShockArrow GraphElement) { return ApplyData(GraphElement); }
        public bool ApplyOLElementData(CUniversalRelay GraphElement) { return ApplyData(GraphElement) | ApplyRelayLevels(GraphElement); }
        public bool ApplyOLElementData(CTransformer2w CGraphElement) { return ApplyData(CGraphElement); }
        public bool ApplyOLElementData(InlineOLR GraphElement) { return ApplyData(GraphElement); }
        public bool ApplyOLElementData(CLVCB GraphElement) { return ApplyData(GraphElement); }
        public bool ApplyLibraryData(CFuse GraphElement) { return ApplyLibrary(GraphElement, null) && ApplyFuseSizes(GraphElement); }
        public bool ApplyLibraryData(CLVSST GraphElement) { return ApplyLibrary(GraphElement, null); }
        public bool ApplyLibraryData(CCompositeRelay GraphElement) { return ApplyCurveEquations(GraphElement); }
        public bool ApplyLibraryData(ThermalMagneticTripElement GraphElement) { return ApplyTripUnit(GraphElement); }
        public bool ApplyLibraryData(ElectroMechanicalTrip GraphElement) { return ApplyLibrary(GraphElement, null); }
        public bool ApplyLibraryData(CMVSSTtop GraphElement) { return ApplyLibrary(GraphElement, null); }
        public bool ApplyLibraryData(CMCP GraphElement) { return ApplyLibrary(GraphElement, null); }
        public bool ApplyLibraryData(COverloadHeater GraphElement) { ApplyData(GraphElement); return ApplyLibrary(GraphElement, null) && ApplyHeaterCurve(GraphElement); } // its trip amps too: the heater asks the host nothing else
        public bool ApplyLibraryData(COverloadRelay GraphElement) { return ApplyLibrary(GraphElement, null); }
        public bool ApplyLibraryData(CTransmissionLine GraphElement) { return ApplyLibrary(GraphElement, null); }
        public bool ApplyLibraryData(object UserCurveData) { return UserCurveData is CUserCurveData ? ApplyUserCurve((CUserCurveData)UserCurveData) : null != UserCurveData && ApplyLibrary(UserCurveData, null); }
        public bool ApplyLibraryData(CompositeRecloserRelay GraphElement) { return ApplyLibrary(GraphElement, null); }
        public bool ApplyLibraryData(LorraTix.Panel GraphElement) { return ApplyPanelCircuits(GraphElement, null); }
        public bool ApplyLibraryData(LorraTix.Panel GraphElement, int Circuit) { return ApplyPanelCircuits(GraphElement, Circuit.ToString(CultureInfo.InvariantCulture)); }
        public bool CheckProjectLibrary() { return true; }
        /// <summary>
        /// The fuse's sizes from its Library node: each &lt;Size ID=".." ContinuousAmp=".." Min="A,s A,s .." Max=".."/&gt;
        /// gives the continuous amps (the rating the fuse's Amps reads) and the minimum melting and total clearing curve points of one size.
        /// </summary>
        private bool ApplyFuseSizes(CFuse fuse)
        {
            ArrayList sizes = new ArrayList();
            foreach (XmlElement library in m_Doc.DocumentElement.SelectNodes("Library"))
                if (string.Equals(library.GetAttribute("Model"), fuse.Model, StringComparison.OrdinalIgnoreCase))
                    foreach (XmlElement node in library.SelectNodes("Size"))
                    {
                        FenbeRex.CurveElement3 size = new FenbeRex.CurveElement3(fuse.Properties); // a size draws with its fuse's properties
                        size.SizeID = node.GetAttribute("ID");
                        size.ContinuousAmp = node.GetAttribute("ContinuousAmp");
                        size.SetPointsFromLists(Points(node.GetAttribute("Min")), Points(node.GetAttribute("Max")));
                        sizes.Add(size);
                    }
            return 0 < sizes.Count && fuse.AddSizeArray(sizes);
        }

        /// <summary>
        /// A thermal-magnetic trip's library data: the Library node of its breaker's TripDeviceMFR and
        /// TripDeviceModel (the trip carries the breaker's DBID) gives the thermal band ThermalMin/ThermalMax
        /// ("multiples of the trip rating,s .."), the magnetic band MagneticMin/MagneticMax (A) and the clearing
        /// time Clearing ("multiple of the trip rating,s") with its Slope; the magnetic trip is available where
        /// the library gives a band or a clearing time.
        /// </summary>
        private bool ApplyTripUnit(ThermalMagneticTripElement trip)
        {
            XmlElement data = DataOf(trip.DBID);
            foreach (XmlElement library in m_Doc.DocumentElement.SelectNodes("Library"))
            {
                if (null == data || library.GetAttribute("Manufacturer") != data.GetAttribute("TripDeviceMFR") || library.GetAttribute("Model") != data.GetAttribute("TripDeviceModel")) continue;
                trip.SetThermalAvailable(library.HasAttribute("ThermalMin"));
                if (library.HasAttribute("ThermalMin")) trip.SetThermalPoints(Points(library.GetAttribute("ThermalMin")), Points(library.GetAttribute("ThermalMax")));
                trip.SetMagneticAvailable(library.HasAttribute("MagneticMin") || library.HasAttribute("Clearing"));
                if (library.HasAttribute("MagneticMin")) trip.SetFixedMagneticTripBand(Number(library, "MagneticMin", -1), Number(library, "MagneticMax", -1));
                if (library.HasAttribute("Clearing")) trip.SetClearingBand((PointF)Points(library.GetAttribute("Clearing"))[0], Number(library, "Slope", 0));
                return true;
            }
            Console.WriteLine("no library data for " + trip);
            return false;
        }

        /// <summary>
        /// A user curve of the library: the &lt;UserCurve Category=".." Name=".." Curve_Points_1="A,s .." Curve_Points_2=".."/&gt;
        /// of its category and name gives its values and point sets.
        /// </summary>
        private bool ApplyUserCurve(CUserCurveData curve)
        {
            foreach (XmlElement library in m_Doc.DocumentElement.SelectNodes("UserCurve"))
                if (library.GetAttribute("Category") == curve.Category && library.GetAttribute("Name") == curve.Name)
                {
                    ApplyAttributes(curve, library);
                    curve.Curve_Points_1 = (PointF[])Points(library.GetAttribute("Curve_Points_1")).ToArray(typeof(PointF));
                    curve.Curve_Points_2 = (PointF[])Points(library.GetAttribute("Curve_Points_2")).ToArray(typeof(PointF));
                    return true;
                }
            Console.WriteLine("no user curve " + curve.Category + "/" + curve.Name);
            return false;
        }

        /// <summary>
        /// A panel's schedule: each &lt;Circuit No=".." Type="Fuse|CB" LibAcc="standard|AC|mfr|model|kV|speed|size" Amps=".." SCkA=".."/&gt;
        /// of its Data node (or only the circuit asked for) is added to the panel with its protective device.
        /// </summary>
        private bool ApplyPanelCircuits(LorraTix.Panel panel, string circuit)
        {
            bool added = false;
            XmlElement data = DataOf(panel.Name);
            if (null != data)
                foreach (XmlElement row in data.SelectNodes("Circuit"))
                    if (null == circuit || row.GetAttribute("No") == circuit)
                        added |= panel.AddCircuit(this, int.Parse(row.GetAttribute("No"), CultureInfo.InvariantCulture), (PanelPDType)Enum.Parse(typeof(PanelPDType), row.GetAttribute("Type"), true),
                            row.GetAttribute("LibAcc"), Number(row, "Amps", -1), Number(row, "SCkA", -1));
            return added;
        }

        /// <summary>An overload heater's library curve: its Library node's Min/Max ("multiple of trip amps,s ..").</summary>
        private bool ApplyHeaterCurve(COverloadHeater heater)
        {
            foreach (XmlElement library in m_Doc.DocumentElement.SelectNodes("Library"))
                if (library.GetAttribute("Manufacturer") == heater.Manufacturer && library.GetAttribute("Model") == heater.Model && library.HasAttribute("Min"))
                {
                    heater.SetThermalPoints(Points(library.GetAttribute("Min")), Points(library.GetAttribute("Max")));
                    return true;
                }
            return false;
        }

        private static ArrayList Points(string text)
        {
            ArrayList points = new ArrayList();
            foreach (string pair in text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] xy = pair.Split(',');
                points.Add(new PointF(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture)));
            }
            return points;
        }

        /// <summary>The host key prefixes of the universal relay's five overcurrent sub-functions (Ph51Pkup1, ...).</summary>
        private static readonly string[] s_SubFunctionKeys = { "Ph", "Neu", "Grd", "SenG", "Neg" };

        /// <summary>
        /// One-line settings of a universal relay: its one phase CT input (CTPhasePrim/CTPhaseSec,
        /// a CT entered by the user) and each overcurrent level's pickup and time dial (Ph51Pkup1,
        /// Ph51TmDial1, Neu51Pkup1, ...).
        /// </summary>
        private bool ApplyRelayLevels(CUniversalRelay relay)
        {
            XmlElement data = DataOf(relay.Name);
            if (null == data) return false;
            float primary = Number(data, "CTPhasePrim", 0), secondary = Number(data, "CTPhaseSec", 0);
            if (0 < primary && 0 < secondary)
            {
                relay.CTInputs = 1;
                relay.SetRelayInputs(new List<CurrentInput> { new CurrentInput(new DBID(), primary, secondary) }, new List<CurrentInput>(), new List<VoltageInput>(), false, 0, new List<uint>());
                relay.UpdateCTInfo();
            }
            for (int i = 0; i < s_SubFunctionKeys.Length; i++)
            {
                CCompositeRelay composite = relay.Relays[i] as CCompositeRelay;
                for (int level = 0; level < composite.OCLevels; level++)
                {
                    CRelay oc = composite.OCRelays(level);
                    string key = s_SubFunctionKeys[i] + "51{0}" + (level + 1);
                    oc.Pickup = Number(data, string.Format(key, "Pkup"), oc.Pickup);
                    oc.TimeDial = Number(data, string.Format(key, "TmDial"), oc.TimeDial);
                }
            }
            return true;
        }

        /// <summary>
        /// Library data of a sub-function: each level's curve equation, from the Library Curve node of its
        /// curve name (with its range of multiples MinXValue/MaxXValue), and the 51 pickup ranges of the
        /// library (&lt;PickupRange Name=".." Min=".." Max=".." Step=".."/&gt;, Assign: the range's multiplier label).
        /// </summary>
        private bool ApplyCurveEquations(CCompositeRelay composite)
        {
            bool found = false;
            for (int level = 0; level < composite.OCLevels; level++)
            {
                CRelay oc = composite.OCRelays(level);
                foreach (XmlElement curve in m_Doc.DocumentElement.SelectNodes("Library/Curve"))
                {
                    if (!string.IsNullOrEmpty(oc.CurveName) && string.Equals(curve.GetAttribute("Name"), oc.CurveName, StringComparison.OrdinalIgnoreCase))
                    {
                        oc.Equation = new ScaledEquationCurve(oc.CurveName, curve.GetAttribute("Equation"), 0, 0, 0);
                        ApplyAttributes(oc.Equation, curve);
                        ArrayList ranges = new ArrayList();
                        foreach (XmlElement range in curve.ParentNode.SelectNodes("PickupRange"))
                            ranges.Add(new RelayParameterRange(range.GetAttribute("Name"), Number(range, "Min", 0), Number(range, "Max", 0), Number(range, "Step", 0), string.Empty, range.GetAttribute("Assign"), (byte)CurrentUnitsEnum.Amps, null));
                        if (0 < ranges.Count) oc.SetValidPickupRanges(ranges);
                        found = true;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// The one-line program sets a transformer's or motor's one-line data on it (ratings,
        /// nameplate; the element hands them on to its curves) as it places it, and tells it the
        /// data changed: these elements check their data before they ask the host for the rest.
        /// Each placed element carries the id of its one-line element.
        /// </summary>
        public void PushData(ValueFormatter graph)
        {
            foreach (CGraphElement element in graph.GetGraphElements())
            {
                XmlElement data = DataOf(element.Name);
                if (null == data) continue;
                if (data.HasAttribute("DBID")) // the element placed by its id: the plot keeps its properties under it
                {
                    element.DBID = DBID.Parse(data.GetAttribute("DBID"));
                    graph.GetGraphProperties().ApplyProperties(element);
                }
                if (element is CBus && (data.HasAttribute("AvailableEnergy") || data.HasAttribute("CalculatedEnergy"))) // the arc-flash study's result: "A,s .." and its cal/cm2
                {
                    if (data.HasAttribute("AvailableEnergy"))
                        ((CBus)element).SetAvailableArcFlashData(Points(data.GetAttribute("AvailableEnergy")), Number(data, "AvailableCalCm2", 0f), data.GetAttribute("Category"));
                    if (data.HasAttribute("CalculatedEnergy"))
                        ((CBus)element).SetCalculatedArcFlashData(Points(data.GetAttribute("CalculatedEnergy")), Number(data, "CalculatedCalCm2", 0f), data.GetAttribute("Category"));
                    element.OnLayoutChanged(); // the arc-flash curves are laid out on their new points
                }
                if (!(element is CTransformer || element is MotorStartingElement || element is CGenerator || element is CUserCurve && data.HasAttribute("CurveName"))) continue;
                ApplyAttributes(element, data);
                if (element is CUserCurve) // a user curve named by Category/CurveName takes its points from the user-curve library
                    typeof(CGraphElement).GetMethod("ApplyLibraryData", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(IOneLineHost) }, null).Invoke(element, new object[] { this });
                element.OnDataChanged();
            }
        }
        #endregion

        #region IOneLineHost: values
        public bool NotifyPropertyChanges(string XMLCommand) { Console.WriteLine("property changes: " + XMLCommand); return true; }
        public void DisplayPropertyEditor(DBID dbid, string EditPath) { Console.WriteLine("property editor: " + GetElementName(dbid) + " " + EditPath); }
        public void Select(DBID dbid, bool state) { Console.WriteLine((state ? "select " : "deselect ") + GetElementName(dbid)); }
        public float GetSystemFrequency() { return Number(m_Doc.DocumentElement, "Frequency", 60f); }

        private bool ProjectValue(string TagName, out string ReturnValue)
        {
            XmlElement value = m_Doc.DocumentElement.SelectSingleNode("Value[@Tag='" + TagName.Replace("'", "") + "']") as XmlElement;
            ReturnValue = null == value ? null : value.GetAttribute("Value");
            return null != value;
        }

        public bool GetAppLocalValue(string TagName, IProjectNode Owner, out string ReturnValue) { return ProjectValue(TagName, out ReturnValue); }
        public bool GetAppDefaultValue(string TagName, out string ReturnValue) { return ProjectValue(TagName, out ReturnValue); }
        public bool GetProjectLocalValue(string TagName, IProjectNode Owner, out string ReturnValue) { return ProjectValue(TagName, out ReturnValue); }
        public bool GetProjectValue(string TagName, IProjectNode Owner, out string ReturnValue) { return ProjectValue(TagName, out ReturnValue); }
        public bool GetProjectValue(string TagName, out string ReturnValue) { return ProjectValue(TagName, out ReturnValue); }

        public bool GetDBValue(DBID id, string TagName, IProjectNode Owner, out string ReturnValue)
        {
            XmlElement data = DataOf(id);
            if (m_Changed.TryGetValue(id + "/" + TagName, out ReturnValue)) return true;
            XmlElement value = null == data ? null : data.SelectSingleNode("Value[@Tag='" + TagName.Replace("'", "") + "']") as XmlElement;
            ReturnValue = null != value ? value.GetAttribute("Value") : null != data && data.HasAttribute(TagName) ? data.GetAttribute(TagName) : null;
            return null != ReturnValue;
        }

        public bool SetDBValue(DBID id, string TagName, string NewValue)
        {
            m_Changed[id + "/" + TagName] = NewValue;
            Console.WriteLine("SetDBValue " + GetElementName(id) + " " + TagName + " = " + NewValue);
            return true;
        }

        public float GetBasekV(DBID dbid) { XmlElement d = DataOf(dbid); return Number(d, "BasekV", Number(DataOf(BusOf(dbid, 1)), "BasekV", 0)); }
        public float GetNominalkV(DBID dbid) { return Number(DataOf(dbid), "NominalkV", GetBasekV(dbid)); }
        public float GetBusSCkV(DBID dbid) { return Number(DataOf(dbid), "SCkV", GetBasekV(dbid)); }
        public float GetBusMinSCkV(DBID dbid) { return Number(DataOf(dbid), "MinSCkV", GetBusSCkV(dbid)); }
        public int SCCurrentSign(DBID dbid) { return (int)Number(DataOf(dbid), "Sign", 1); }
        public double GetScaleFactor(bool bPrinting) { return 1.0; }
        public void KeyPress(char Key) { }
        public string GetPresentationName() { return m_Doc.DocumentElement.HasAttribute("Presentation") ? m_Doc.DocumentElement.GetAttribute("Presentation") : Path.GetFileNameWithoutExtension(m_File); }
        public string GetProjectPath() { return Path.GetDirectoryName(m_File); }
        public void CancelFunction(string FunctionName) { Console.WriteLine("cancel " + FunctionName); }
        public void RemoveElement(DBID dbid) { Console.WriteLine("remove " + GetElementName(dbid)); }
        public void Reload() { }
        public int OnContentsResized(Rectangle NewRectangle) { return 0; }
        public int DevicesConnect(DBID dbid1, DBID dbid2)
        {
            DBID[] a = GetBusDBIDs(dbid1), b = GetBusDBIDs(dbid2);
            return a.Any(x => b.Any(y => y.Equals(x))) ? 1 : 0;
        }
        public void Log(string Message, DBID dbid, int nLevel) { Console.WriteLine("log[" + nLevel + "] " + GetElementName(dbid) + ": " + Message); }
        public void LogInCategory(string Message, DBID dbid, int nLevel, int nCategory) { Console.WriteLine("log[" + nLevel + "/" + nCategory + "] " + GetElementName(dbid) + ": " + Message); }
        public void RemoveLogCategoryEntries(DBID dbid, int nCategory) { }
        public int GetDBID(string Name, ref DBID dbid)
        {
            XmlElement data = DataOf(Name);
            if (null == data) return 0;
            dbid = DBID.Parse(data.GetAttribute("DBID"));
            return 1;
        }
        public string GetSTARName() { return m_StarName; }
        public void SetSTARName(string Name) { m_StarName = Name; }
        public int GetGID(string PDEName, ref uint gid)
        {
            DBID dbid = null;
            if (0 == GetDBID(PDEName, ref dbid)) return 0;
            gid = dbid.m_gid;
            return 1;
        }
        public string GetSerialNumber() { return string.Empty; }
        public void UpdateToolbar() { }
        public string GetMenuHelpText(uint ID) { return string.Empty; }
        public int ForceZoomOut() { return 0; }
        public void RemoveURLTokens(IProjectNode Owner) { }
        public string[] GetAllUserCurveCategories() { return m_Doc.DocumentElement.SelectNodes("UserCurve").Cast<XmlElement>().Select(c => c.GetAttribute("Category")).Distinct().ToArray(); }
        public string[] GetAllUserCurveNames(string Category) { return m_Doc.DocumentElement.SelectNodes("UserCurve").Cast<XmlElement>().Where(c => c.GetAttribute("Category") == Category).Select(c => c.GetAttribute("Name")).ToArray(); }
        public void SaveLibraryData(object Data) { Console.WriteLine("save library data: " + Data); }
        public int GetSequenceFaultData(out string OutputName, out FaultStudy StudyData) { OutputName = null; StudyData = null; return 0; }
        public int GetSequenceAutoShiftData(string TripName, out float Current, out float BasekV)
        {
            XmlElement data = DataOf(TripName);
            Current = Number(data, "FaultA", 0);
            BasekV = Number(data, "BasekV", 0);
            return null == data ? 0 : 1;
        }
        public void GetOLRLoad(DBID CTDBID, ref DBID LoadDBID)
        {
            XmlElement load = DataOf(DataAttr(DataOf(CTDBID), "Load"));
            if (null != load) LoadDBID = DBID.Parse(load.GetAttribute("DBID"));
        }
        public float GetFLA(DBID LoadDBID) { return Number(DataOf(LoadDBID), "FLA", 0); }
        public int RemoveUserCurve(string Category, string CurveName) { return 0; }
        public int GetElementBusDBID(DBID elementDbid, int PinNo, ref DBID busDbid)
        {
            DBID bus = BusOf(elementDbid, PinNo);
            if (null == bus) return 0;
            busDbid = bus;
            return 1;
        }
        public DBID[] GetBusDBIDs(DBID elementDbid)
        {
            return new DBID[] { BusOf(elementDbid, 1), BusOf(elementDbid, 2) }.Where(b => null != b).ToArray();
        }
        public string[] GetElementName(DBID[] elementsDbids) { return elementsDbids.Select(GetElementName).ToArray(); }
        public string GetElementName(DBID elementsDbid) { XmlElement d = DataOf(elementsDbid); return null == d ? string.Empty : d.GetAttribute("ID"); }
        public bool IsAnyPropertyEditorOpen() { return false; }
        public DBID GetCurrentDBID(DBID ElementsDbid) { return ElementsDbid; }
        public bool IsSinglePhase(DBID Dbid) { return 1 == GetPhaseType(Dbid); }
        public bool IsStatusClosed(DBID Dbid) { return Flag(DataOf(Dbid), "Closed", true); }
        public bool IsInService(DBID Dbid) { return Flag(DataOf(Dbid), "InService", true); }
        public int AddGraphElement(DBID NewDBID) { Console.WriteLine("add to graph: " + GetElementName(NewDBID)); return 0; }
        public float GetOperatingTime(DBID CBDBID, float SystemFrequency, int Action) { return Number(DataOf(CBDBID), "OperatingCycles", 0) / (SystemFrequency > 0 ? SystemFrequency : GetSystemFrequency()); }
        public int GetPhaseType(DBID Dbid) { return (int)Number(DataOf(Dbid), "Phases", 3); }
        public void UpdateShockPdName(CCableShockArrow GraphElement) { }
        public float GetThroughFaultCurrent(DBID UpstreamDeviceId, DBID FaultDeviceId, ref float Grnd, ref float ThreeI0)
        {
            XmlElement fault = DataOf(FaultDeviceId);
            Grnd = Number(fault, "GroundA", Grnd);
            ThreeI0 = Number(fault, "ThreeI0A", ThreeI0);
            return Number(fault, "FaultA", 0);
        }
        public float GetReferencekV(DBID UpstreamDeviceId, DBID FaultDeviceId, CoordinationFaultEnum CoordinationType) { return GetBasekV(FaultDeviceId); }
        public float GetThroughFaultCurrent(DBID DeviceId, int PinOrd, ref float Grnd, ref float ThreeI0) { return GetThroughFaultCurrent(DeviceId, BusOf(DeviceId, PinOrd), ref Grnd, ref ThreeI0); }
        public float GetReferencekV(DBID DeviceId, int PinOrd) { return GetBasekV(BusOf(DeviceId, PinOrd)); }
        public bool IncrementProgressBar() { return true; }
        public void SetProgressBarRange(int rangeStart, int rangeStop, int rangeCount) { }
        public void UpdateSelectedDeviceParameter(DBID theElementDBID, ref string devID, ref float devFLA, ref float devLRC, ref float devSF, ref DBID devDBID)
        {
            XmlElement data = DataOf(theElementDBID);
            if (null == data) return;
            devID = data.GetAttribute("ID");
            devFLA = Number(data, "FLA", devFLA);
            devLRC = Number(data, "LRC", devLRC);
            devSF = Number(data, "ServiceFactor", devSF);
            devDBID = theElementDBID;
        }
        public void UpdateIBaseAmps(CUniversalRelay relay, float deviceFLA) { Console.WriteLine("IBase of " + relay.Name + " = " + deviceFLA.ToString(CultureInfo.InvariantCulture) + " A"); }
        #endregion

        #region IAppHost
        public void UpdateStatusText(string Text) { Console.WriteLine("status: " + Text); }
        public void OnCommandHelp(uint ID) { }
        public string GetButtonHelpText(uint ID) { return string.Empty; }
        public string GetDisplayChanges(uint ID) { return string.Empty; }
        public string GetAccessLevel(uint ID) { return string.Empty; }
        public string GetDecimalStr() { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
        public void LogMessage(string Message) { Console.WriteLine("log: " + Message); }
        public string GetAlneBexFolder() { return Path.GetDirectoryName(typeof(ValueFormatter).Assembly.Location); }
        public DBID GetDBID(string ElementName) { DBID dbid = DBID.Empty; GetDBID(ElementName, ref dbid); return dbid; }
        public string GetProjectUserName() { return Environment.UserName; }
        public string GetFormatedDateString(DateTime Date) { return Date.ToString("d", CultureInfo.CurrentCulture); }
        /// <summary>The key check stays in force: this host has no key.</summary>
        public bool HasOtiKey() { return false; }
        #endregion
    }

    /// <summary>
    /// Plain star-view host of Auto-Evaluation: Evaluate runs AutoStarProcessor on the graph; views and
    /// highlights are printed.
    /// </summary>
    public class StarViewHost : IStarViewHost
    {
        private readonly PlotHost m_Host;
        private readonly ValueFormatter m_Graph;
        private readonly AutoStarEvaluateParameters m_Prm;
        private bool m_Evaluated;

        public StarViewHost(PlotHost Host, ValueFormatter Graph, AutoStarEvaluateParameters Prm)
        {
            m_Host = Host;
            m_Graph = Graph;
            m_Prm = Prm;
        }

        public void Closing() { }
        public void CreateStarView(List<DBID> Elements, bool KeepOpen) { Console.WriteLine("star view: " + string.Join(", ", m_Host.GetElementName(Elements.ToArray()))); }
        public void AppendToStarView(List<DBID> Elements, IntPtr Handle) { CreateStarView(Elements, true); }
        public void HighlightZone(List<DBID> ZoneDbids, List<DBID> DeselectedElements, bool OpenView) { Console.WriteLine("highlight zone: " + string.Join(", ", m_Host.GetElementName(ZoneDbids.ToArray()))); }
        public void HighlightElement(DBID Dbid) { Console.WriteLine("highlight: " + m_Host.GetElementName(Dbid)); }
        public void Evaluate(AutoStarPath Path)
        {
            new AutoStarProcessor().Evaluate(m_Graph, m_Prm, Path, 0);
            m_Evaluated = true;
        }
        public void ResultsViewerClosing() { }
        public bool AnalysisResultsValid() { return m_Evaluated; }
        public string GetPresentationName() { return m_Host.GetPresentationName(); }
        public void ReEvaluate() { }
        public void CaptureEMF(IntPtr hWnd) { }
    }
}

// R-X diagram of 069_FenbeRex (tcc <plot.xml> --rx): the fault calculation of the main application
// is not part of this code base; PlotImpedances stands in for it plainly and answers from the plot
// file: a branch's impedance is the R and X (ohms) of its <Data> node, a relay element's
// characteristic the <Point R=".." X=".."/> children of the <Characteristic Relay=".." Element="..">
// node, or, given Reach (ohm) and Angle (degrees) on that node, the mho circle through the origin
// with that reach as its diameter; a <Fault Branch=".." Percent=".." Resistance=".."/> node places
// the sliding fault whose impedance (Percent of the branch impedance plus the fault resistance)
// each distance relay element sees. The R-X result view (ResultViewForm) chains the branches, takes
// one relay record a characteristic (SetRelayRecords) and the graph scales to them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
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
        private static void RxDiagram(string plotFile, RxcGraph graph, PlotHost host)
        {
            PlotImpedances calculator = new PlotImpedances(plotFile, graph);
            Form window = graph.FindForm();
            using (ResultViewForm view = new ResultViewForm(host, host, calculator, graph))
            {
                // the result view takes the graph into its R-X panel: it is the window shown, as
                // in the main application, and the host's emptied window goes
                view.Show();
                window.Hide();
                Application.DoEvents();
                List<DBID> path = new List<DBID>();
                foreach (CGraphElement element in graph.GetGraphElements())
                    path.Add(element.DBID);
                view.LinkGraphElements(path);
                foreach (CGraphElement element in graph.GetGraphElements())
                {
                    if (!(element is IBranchElement)) continue;
                    PointF z = calculator.GetBranchImpedance(element.DBID);
                    Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "branch {0}: R {1} X {2} ohm", element.Name, z.X, z.Y));
                }
                ArrayList records = calculator.GetRelayRecords();
                view.SetRelayRecords(records);
                foreach (RelayRecord record in records)
                    foreach (CGraphElement element in graph.GetGraphElements())
                        if (element.DBID.Equals(record.RelayDbId)) PrintZone(element, record);
                graph.DoAutoScale();
                view.Refresh();
                Application.DoEvents();
                PrintGraph(graph);
                Console.WriteLine("window " + graph.FindForm().Text + ": R-X graph " + (graph.Visible ? "shown" : "hidden") + " in " + graph.Parent.Name);
            }
        }

        /// <summary>
        /// The zone a distance relay element plotted (its characteristic's farthest point from the
        /// origin: the reach, in ohm at an angle) and the impedance its seen-impedance marker shows.
        /// </summary>
        private static void PrintZone(CGraphElement relay, RelayRecord record)
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            object distance = typeof(CUniversalRelay).GetField("m_DistanceRelay", flags).GetValue(relay);
            object characteristics = typeof(DistanceRelay).GetField("m_Characteristics", flags).GetValue(distance);
            object impedances = typeof(DistanceRelay).GetField("m_Impedances", flags).GetValue(distance);
            CElementCharacteristicCurve curve = ((Dictionary<string, CElementCharacteristicCurve>)typeof(CElementCharacteristics).GetField("m_Characteristics1", flags).GetValue(characteristics))[record.PlotKey];
            PropertyInfo data = typeof(CurveElement2).GetProperty("DataPoints", flags);
            PointF[] points = (PointF[])data.GetValue(curve, null) ?? new PointF[0];
            PointF reach = PointF.Empty;
            foreach (PointF pt in points)
                if (Magnitude(pt) > Magnitude(reach)) reach = pt;
            System.Drawing.Drawing2D.GraphicsPath path = (System.Drawing.Drawing2D.GraphicsPath)typeof(CGraphElement).GetField("m_Path", flags).GetValue(curve);
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "zone {0} of {1}: {2} points, reach {3:0.##} ohm at {4:0.#} deg, {5} ({6} path points)",
                record.PlotKey, relay.Name, points.Length, Magnitude(reach), Angle(reach), curve.Enabled ? "shown" : "hidden", null == path ? 0 : path.PointCount));
            CSeenImpedanceMarker marker = ((Dictionary<string, CSeenImpedanceMarker>)typeof(CSeenImpedances).GetField("m_Impedances", flags).GetValue(impedances))[record.PlotKey];
            PointF seen = ((PointF[])data.GetValue(marker, null))[0];
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  seen impedance: R {0:0.##} X {1:0.##} ohm ({2:0.##} ohm at {3:0.#} deg), {4}",
                seen.X, seen.Y, Magnitude(seen), Angle(seen), marker.Enabled ? "shown" : "hidden"));
        }

        private static double Magnitude(PointF z) { return Math.Sqrt(z.X * z.X + z.Y * z.Y); }

        private static double Angle(PointF z) { return Math.Atan2(z.Y, z.X) * 180.0 / Math.PI; }
    }

    /// <summary>Stand-in of the fault calculation: impedances and characteristics from the plot file.</summary>
    public class PlotImpedances : IRelayPlotProvider
    {
        private readonly XmlDocument m_Doc = new XmlDocument();
        private readonly ValueFormatter m_Graph;

        public PlotImpedances(string plotFile, ValueFormatter graph)
        {
            m_Doc.Load(plotFile);
            m_Graph = graph;
        }

        private string NameOf(DBID id)
        {
            foreach (CGraphElement element in m_Graph.GetGraphElements())
                if (element.DBID.Equals(id)) return element.Name;
            return null;
        }

        private static float Number(XmlElement node, string name)
        {
            return null != node && node.HasAttribute(name) ? float.Parse(node.GetAttribute(name), CultureInfo.InvariantCulture) : 0f;
        }

        public PointF GetBranchImpedance(DBID branchDbid)
        {
            XmlElement data = m_Doc.DocumentElement.SelectSingleNode("Data[@ID='" + NameOf(branchDbid) + "']") as XmlElement;
            return new PointF(Number(data, "R"), Number(data, "X"));
        }

        public void GetRelayPlotData(DBID relayDbid, string element, ref ArrayList points, ref ArrayList points2)
        {
            XmlElement characteristic = m_Doc.DocumentElement.SelectSingleNode("Characteristic[@Relay='" + NameOf(relayDbid) + "' and @Element='" + element + "']") as XmlElement;
            if (null == characteristic) return;
            ImpedanceCurve segment = new ImpedanceCurve();
            List<PointF> curve = new List<PointF>();
            foreach (XmlElement point in characteristic.SelectNodes("Point"))
                curve.Add(new PointF(Number(point, "R"), Number(point, "X")));
            double reach = Number(characteristic, "Reach"), angle = Number(characteristic, "Angle") * Math.PI / 180.0;
            // mho: the circle through the origin whose diameter is the reach at the angle
            for (int i = 0; 0 < reach && i <= 72; i++)
            {
                double t = i * Math.PI / 36.0;
                curve.Add(new PointF((float)(reach / 2 * (Math.Cos(angle) + Math.Cos(angle + t))), (float)(reach / 2 * (Math.Sin(angle) + Math.Sin(angle + t)))));
            }
            segment.Points = curve.ToArray();
            segment.m_NumberOfPoints = segment.Points.Length;
            points.Add(segment);
        }

        /// <summary>
        /// One record a characteristic of the plot: the relay element, and the impedance it sees for
        /// the sliding fault (the Fault node's percent of its branch impedance plus its resistance).
        /// </summary>
        public ArrayList GetRelayRecords()
        {
            XmlElement fault = m_Doc.DocumentElement.SelectSingleNode("Fault") as XmlElement;
            PointF seen = new PointF(-10000f, -10000f);
            if (null != fault)
            {
                PointF z = GetBranchImpedance(DbidOf(fault.GetAttribute("Branch")));
                float part = Number(fault, "Percent") / 100f;
                seen = new PointF(part * z.X + Number(fault, "Resistance"), part * z.Y);
            }
            ArrayList records = new ArrayList();
            foreach (XmlElement characteristic in m_Doc.DocumentElement.SelectNodes("Characteristic"))
            {
                RelayRecord record = new RelayRecord();
                record.RelayId = characteristic.GetAttribute("Relay");
                record.RelayDbId = DbidOf(record.RelayId);
                record.PlotKey = record.ElementName = characteristic.GetAttribute("Element");
                record.State = characteristic.HasAttribute("State") ? (int)Number(characteristic, "State") : 1;
                record.MinValue = seen.X;
                record.MaxValue = seen.Y;
                records.Add(record);
            }
            return records;
        }

        private DBID DbidOf(string name)
        {
            foreach (CGraphElement element in m_Graph.GetGraphElements())
                if (element.Name == name) return element.DBID;
            return null;
        }

        public void SetSlidingFaultInfo(DBID branchDbid, int percent, float faultResistance)
        {
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "sliding fault on {0}: {1}% Rf {2} ohm", NameOf(branchDbid), percent, faultResistance));
        }
    }
}

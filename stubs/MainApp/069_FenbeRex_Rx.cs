// R-X diagram of 069_FenbeRex (tcc <plot.xml> --rx): the fault calculation of the main application
// is not part of this code base; PlotImpedances stands in for it plainly and answers from the plot
// file: a branch's impedance is the R and X (ohms) of its <Data> node, a relay element's
// characteristic the <Point R=".." X=".."/> children of the <Characteristic Relay=".." Element="..">
// node. The R-X result view (ResultViewForm) chains the branches and the graph scales to them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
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
            using (ResultViewForm view = new ResultViewForm(host, host, calculator, graph))
            {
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
                graph.DoAutoScale();
                PrintGraph(graph);
            }
        }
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
            XmlNode characteristic = m_Doc.DocumentElement.SelectSingleNode("Characteristic[@Relay='" + NameOf(relayDbid) + "' and @Element='" + element + "']");
            if (null == characteristic) return;
            foreach (XmlElement point in characteristic.SelectNodes("Point"))
                points.Add(new PointF(Number(point, "R"), Number(point, "X")));
        }

        public void SetSlidingFaultInfo(DBID branchDbid, int percent, float faultResistance)
        {
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "sliding fault on {0}: {1}% Rf {2} ohm", NameOf(branchDbid), percent, faultResistance));
        }
    }
}

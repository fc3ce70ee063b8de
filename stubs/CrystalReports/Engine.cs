// Stand-in of the Crystal Reports engine (CrystalDecisions.CrystalReports.Engine): the called
// members only. A report file here is a plain XML layout:
//   <Report><Table Name="T"/><Section Name="S"><Text Font="Arial" Size="10">title</Text>
//   <Field Name="F" Font="Arial" Size="9"/><Subreport Name="Sub">...same content...</Subreport>
//   </Section></Report>
// SetDataSource binds the DataSet's tables of the same names; Export writes the report's texts
// and the bound tables (see ReportExporter). Nothing of the real .rpt format or renderer is here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        readonly Database database = new Database();
        readonly ReportDefinition definition = new ReportDefinition();
        readonly List<ReportDocument> subreports = new List<ReportDocument>();
        readonly ExportOptions exportOptions = new ExportOptions();
        readonly DataSourceConnections connections = new DataSourceConnections();

        public Database Database { get { return database; } }
        public ReportDefinition ReportDefinition { get { return definition; } }
        public bool IsSubreport { get; private set; }
        public string Name { get; private set; }
        public string FileName { get; private set; }
        public IEnumerable<ReportDocument> Subreports { get { return subreports; } }
        public DataSourceConnections DataSourceConnections { get { return connections; } }
        public ExportOptions ExportOptions { get { return exportOptions; } }

        public void Load(string filename, OpenReportMethod openMethod)
        {
            var doc = new XmlDocument();
            doc.Load(filename);
            FileName = filename;
            Read(doc.DocumentElement);
        }

        void Read(XmlElement report)
        {
            Name = report.GetAttribute("Name");
            foreach (XmlElement t in report.SelectNodes("Table"))
            {
                database.Tables.Add(new Table(t.GetAttribute("Name")));
                connections.Add(new ConnectionInfo());
            }
            foreach (XmlElement s in report.SelectNodes("Section"))
            {
                var section = new Section(s.GetAttribute("Name"));
                foreach (XmlElement o in s.ChildNodes.OfType<XmlElement>())
                {
                    if (o.Name == "Text")
                        section.ReportObjects.Add(new TextObject(o.GetAttribute("Name"), ReadFont(o), o.InnerText));
                    else if (o.Name == "Field")
                        section.ReportObjects.Add(new FieldObject(o.GetAttribute("Name"), ReadFont(o)));
                    else if (o.Name == "Subreport")
                    {
                        var sub = new ReportDocument();
                        sub.IsSubreport = true;
                        sub.Read(o);
                        subreports.Add(sub);
                        section.ReportObjects.Add(new SubreportObject(this, sub));
                    }
                }
                definition.Sections.Add(section);
            }
        }

        static Font ReadFont(XmlElement e)
        {
            string family = e.GetAttribute("Font");
            float size = e.HasAttribute("Size") ? float.Parse(e.GetAttribute("Size"), CultureInfo.InvariantCulture) : 10f;
            FontStyle style = e.HasAttribute("Style") ? (FontStyle)Enum.Parse(typeof(FontStyle), e.GetAttribute("Style")) : FontStyle.Regular;
            return new Font(family.Length > 0 ? family : "Arial", size, style);
        }

        /// <summary>Binds every table of the report and of its subreports.</summary>
        public void SetDataSource(DataSet dataSet)
        {
            if (database.Tables.Count == 0)
                throw new Exception("The report has no tables.");
            foreach (Table t in database.Tables)
                t.SetDataSource(dataSet);
            foreach (ReportDocument sub in subreports)
                if (sub.database.Tables.Count > 0)
                    sub.SetDataSource(dataSet);
        }

        internal ReportDocument FindSubreport(string name)
        {
            foreach (ReportDocument sub in subreports)
                if (sub.Name == name)
                    return sub;
            throw new ArgumentException("No subreport named " + name);
        }

        public void Export()
        {
            var disk = exportOptions.ExportDestinationOptions as DiskFileDestinationOptions;
            if (exportOptions.ExportDestinationType != ExportDestinationType.DiskFile || disk == null || string.IsNullOrEmpty(disk.DiskFileName))
                throw new InvalidOperationException("Export needs a disk file destination.");
            ReportExporter.Write(this, exportOptions.ExportFormatType, disk.DiskFileName);
        }

        /// <summary>Text objects of all sections, subreports included, in report order.</summary>
        internal IEnumerable<TextObject> Texts()
        {
            foreach (Section s in definition.Sections)
                foreach (ReportObject o in s.ReportObjects)
                {
                    if (o is TextObject)
                        yield return (TextObject)o;
                    else if (o is SubreportObject)
                        foreach (TextObject t in ((SubreportObject)o).Report.Texts())
                            yield return t;
                }
        }

        /// <summary>Bound tables of the report and its subreports, each once.</summary>
        internal IEnumerable<DataTable> BoundTables()
        {
            var seen = new HashSet<DataTable>();
            foreach (Table t in database.Tables)
                if (t.Data != null && seen.Add(t.Data))
                    yield return t.Data;
            foreach (ReportDocument sub in subreports)
                foreach (DataTable d in sub.BoundTables())
                    if (seen.Add(d))
                        yield return d;
        }

        public void Close() { }
        public void Dispose() { }
    }

    public class Database
    {
        readonly Tables tables = new Tables();
        public Tables Tables { get { return tables; } }
    }

    public class Tables : IEnumerable
    {
        readonly List<Table> items = new List<Table>();
        internal void Add(Table t) { items.Add(t); }
        public int Count { get { return items.Count; } }
        public Table this[int index] { get { return items[index]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class Table : IDisposable
    {
        TableLogOnInfo logOnInfo = new TableLogOnInfo();

        internal Table(string name) { Name = name; }

        public string Name { get; private set; }
        internal DataTable Data { get; private set; }
        public TableLogOnInfo LogOnInfo { get { return logOnInfo; } }

        /// <summary>Takes the DataSet's table of this table's name; a table the DataSet lacks stays unbound.</summary>
        public void SetDataSource(DataSet dataSet)
        {
            if (dataSet.Tables.Contains(Name))
                Data = dataSet.Tables[Name];
        }

        public void ApplyLogOnInfo(TableLogOnInfo info) { logOnInfo = info; }
        public void Dispose() { }
    }

    public class DataSourceConnections : IEnumerable
    {
        readonly List<ConnectionInfo> items = new List<ConnectionInfo>();
        internal void Add(ConnectionInfo c) { items.Add(c); }
        public ConnectionInfo this[int index] { get { return items[index]; } }
        public int Count { get { return items.Count; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ReportDefinition
    {
        readonly Sections sections = new Sections();
        public Sections Sections { get { return sections; } }
    }

    public class Sections : IEnumerable
    {
        readonly List<Section> items = new List<Section>();
        internal void Add(Section s) { items.Add(s); }
        public int Count { get { return items.Count; } }
        public Section this[int index] { get { return items[index]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class Section
    {
        readonly ReportObjects objects = new ReportObjects();
        internal Section(string name) { Name = name; }
        public string Name { get; private set; }
        public ReportObjects ReportObjects { get { return objects; } }
    }

    public class ReportObjects : IEnumerable
    {
        readonly List<ReportObject> items = new List<ReportObject>();
        internal void Add(ReportObject o) { items.Add(o); }
        public int Count { get { return items.Count; } }
        public ReportObject this[int index] { get { return items[index]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public abstract class ReportObject
    {
        protected ReportObject(string name, ReportObjectKind kind) { Name = name; Kind = kind; }
        public string Name { get; private set; }
        public ReportObjectKind Kind { get; private set; }
    }

    public class TextObject : ReportObject
    {
        internal TextObject(string name, Font font, string text) : base(name, ReportObjectKind.TextObject) { Font = font; Text = text; }
        public Font Font { get; private set; }
        public string Text { get; set; }
        public void ApplyFont(Font font) { Font = font; }
    }

    public class FieldObject : ReportObject
    {
        internal FieldObject(string name, Font font) : base(name, ReportObjectKind.FieldObject) { Font = font; }
        public Font Font { get; private set; }
        public void ApplyFont(Font font) { Font = font; }
    }

    public class SubreportObject : ReportObject
    {
        readonly ReportDocument parent;
        internal SubreportObject(ReportDocument parent, ReportDocument report) : base(report.Name, ReportObjectKind.SubreportObject) { this.parent = parent; Report = report; }
        internal ReportDocument Report { get; private set; }
        public string SubreportName { get { return Report.Name; } }
        public ReportDocument OpenSubreport(string subreportName) { return parent.FindSubreport(subreportName); }
    }
}

// Stand-in of the ArcGIS host runtime (ArcObjects): the in-memory geodatabase and the map
// document reader. See Core.cs. A map document here is XML:
// <MapDocument><Map Name="Layers" Units="3"><Dataset Name="Electric" Network="ElectricNet">
//   <FeatureClass Name="Fuse" Alias="Fuse" ID="5" ShapeType="Point|Polyline|Polygon"
//     FeatureType="Simple|SimpleJunction|SimpleEdge|ComplexEdge" SubtypeField="SUBTYPECD">
//     <Field Name="SUBTYPECD" Type="Integer" Domain="FuseType"/> <Subtype Code="1" Name="Fuse"/>
//     <Domain Name="FuseType"><Code Value="1" Name="Expulsion"/></Domain>
//     <Feature OID="1" Shape="x y;x y" SUBTYPECD="1"/> </FeatureClass></Dataset></Map></MapDocument>
// Every feature class gets a layer. In a dataset with Network, each junction feature is one
// junction element and each edge feature one edge element, joined where their points coincide.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Controls
{
    internal static class MapDocument
    {
        public static IArray Read(string fileName)
        {
            var doc = new XmlDocument();
            doc.Load(fileName);
            var maps = new ArrayClass();
            foreach (XmlElement m in doc.DocumentElement.SelectNodes("Map"))
            {
                var map = new MapClass { Name = m.GetAttribute("Name") };
                map.MapUnits = m.HasAttribute("Units") ? (esriUnits)int.Parse(m.GetAttribute("Units")) : esriUnits.esriFeet;
                var ws = new WorkspaceClass(fileName);
                foreach (XmlElement d in m.SelectNodes("Dataset"))
                {
                    var ds = new FeatureDatasetClass(d.GetAttribute("Name"), ws);
                    foreach (XmlElement c in d.SelectNodes("FeatureClass"))
                    {
                        var fc = FeatureClassImpl.FromXml(c, ds);
                        ds.Classes.Add(fc);
                        ws.Classes.Add(fc);
                        map.Layers_.Add(new FeatureLayerClass { Name = fc.AliasName, FeatureClass = fc });
                    }
                    if (d.HasAttribute("Network"))
                        ds.Network = new GeometricNetworkClass(ds.Classes);
                }
                maps.Add(map);
            }
            return maps;
        }
    }
}

namespace ESRI.ArcGIS.Carto
{
    public class MapClass : IMap, IActiveView
    {
        internal readonly List<ILayer> Layers_ = new List<ILayer>();
        public string Name { get; set; }
        public int LayerCount { get { return Layers_.Count; } }
        public ILayer get_Layer(int index) { return Layers_[index]; }
        public LayerSelection Layers { get { return new LayerSelection(this); } }
        public ISpatialReference SpatialReference { get; set; }
        public esriUnits MapUnits { get; set; }
        public IMap FocusMap { get { return this; } }

        public IEnvelope Extent
        {
            get
            {
                var e = new EnvelopeClass { XMin = double.MaxValue, YMin = double.MaxValue, XMax = double.MinValue, YMax = double.MinValue };
                foreach (var l in Layers_.OfType<IFeatureLayer>())
                    foreach (var f in ((FeatureClassImpl)l.FeatureClass).Rows)
                    {
                        var x = f.Shape.Envelope;
                        e.XMin = Math.Min(e.XMin, x.XMin); e.XMax = Math.Max(e.XMax, x.XMax);
                        e.YMin = Math.Min(e.YMin, x.YMin); e.YMax = Math.Max(e.YMax, x.YMax);
                    }
                return e;
            }
        }
    }

    public class FeatureLayerClass : IGeoFeatureLayer, IDisplayTable, IFeatureSelection, IDisplayRelationshipClass
    {
        public IRelationshipClass RelationshipClass { get; private set; }
        public void DisplayRelationshipClass(IRelationshipClass relClass, esriJoinType joinType) { RelationshipClass = relClass; }
        public string Name { get; set; }
        public bool Valid { get { return FeatureClass != null; } }
        public bool Visible { get; set; }
        public IFeatureClass FeatureClass { get; set; }
        public IFeatureClass DisplayFeatureClass { get { return FeatureClass; } }
        public ITable DisplayTable { get { return (ITable)FeatureClass; } }
        public ICursor SearchDisplayTable(IQueryFilter filter, bool recycling) { return DisplayTable.Search(filter, recycling); }
        public ISelectionSet SelectionSet { get; set; }

        public void SelectFeatures(IQueryFilter filter, esriSelectionResultEnum method, bool justOne)
        {
            SelectionSet = FeatureClass.Select(filter, esriSelectionType.esriSelectionTypeHybrid, esriSelectionOption.esriSelectionOptionNormal, null);
        }
    }
}

namespace ESRI.ArcGIS.Geodatabase
{
    public class QueryFilterClass : IQueryFilter
    {
        public string WhereClause { get; set; }
        public string SubFields { get; set; }
    }

    public class SpatialFilterClass : QueryFilterClass, ISpatialFilter
    {
        public IGeometry Geometry { get; set; }
        public esriSpatialRelEnum SpatialRel { get; set; }
        public string GeometryField { get; set; }
        public ISpatialReference get_OutputSpatialReference(string fieldName) { return Geometry == null ? null : Geometry.SpatialReference; }
    }

    public class FieldClass : IField
    {
        public string Name { get; set; }
        public string AliasName { get; set; }
        public esriFieldType Type { get; set; }
        public IDomain Domain { get; set; }
    }

    public class FieldsClass : IFields
    {
        internal readonly List<IField> List = new List<IField>();
        public int FieldCount { get { return List.Count; } }
        public IField get_Field(int index) { return List[index]; }
        public int FindField(string name) { return List.FindIndex(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)); }
    }

    public class CodedValueDomainClass : ICodedValueDomain
    {
        internal readonly List<KeyValuePair<object, string>> Codes = new List<KeyValuePair<object, string>>();
        public string Name { get; set; }
        public esriDomainType Type { get { return esriDomainType.esriDTCodedValue; } }
        public int CodeCount { get { return Codes.Count; } }
        public object get_Value(int index) { return Codes[index].Key; }
        public string get_Name(int index) { return Codes[index].Value; }
    }

    public class WorkspaceClass : IWorkspace, IFeatureWorkspace, IWorkspaceEdit
    {
        internal readonly List<FeatureClassImpl> Classes = new List<FeatureClassImpl>();
        private bool m_editing;
        public WorkspaceClass(string path) { PathName = path; }
        public string PathName { get; private set; }
        public esriWorkspaceType Type { get { return esriWorkspaceType.esriLocalDatabaseWorkspace; } }
        public IFeatureClass OpenFeatureClass(string name) { return Find(name); }
        public ITable OpenTable(string name) { return Find(name); }
        public IFeatureDataset OpenFeatureDataset(string name) { return Classes.Select(c => c.FeatureDataset).FirstOrDefault(d => d.Name == name); }
        public void StartEditing(bool withUndoRedo) { m_editing = true; }
        public void StartEditOperation() { }
        public void StopEditOperation() { }
        public void AbortEditOperation() { }
        public void StopEditing(bool saveEdits) { m_editing = false; }
        public bool IsBeingEdited() { return m_editing; }

        private FeatureClassImpl Find(string name)
        {
            var fc = Classes.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
            if (fc == null) throw new System.Runtime.InteropServices.COMException("Table not found: " + name);
            return fc;
        }
    }

    public class FeatureDatasetClass : IFeatureDataset, INetworkCollection, IFeatureClassContainer
    {
        internal readonly List<FeatureClassImpl> Classes = new List<FeatureClassImpl>();
        internal GeometricNetworkClass Network;
        public FeatureDatasetClass(string name, IWorkspace ws) { Name = name; BrowseName = name; Workspace = ws; }
        public string Name { get; private set; }
        public string BrowseName { get; set; }
        public IWorkspace Workspace { get; private set; }
        public int GeometricNetworkCount { get { return Network == null ? 0 : 1; } }
        public IGeometricNetwork get_GeometricNetwork(int index) { return Network; }
        public IEnumFeatureClass Classes_ { get { return new FeatureClassEnum(Classes.Cast<IFeatureClass>().ToList()); } }
        IEnumFeatureClass IFeatureClassContainer.Classes { get { return Classes_; } }
        public int ClassCount { get { return Classes.Count; } }
    }

    internal class FeatureClassEnum : IEnumFeatureClass
    {
        private readonly List<IFeatureClass> m_list;
        private int m_next;
        public FeatureClassEnum(List<IFeatureClass> list) { m_list = list; }
        public IFeatureClass Next() { return m_next < m_list.Count ? m_list[m_next++] : null; }
        public void Reset() { m_next = 0; }
    }

    /// <summary>A feature class (and its table) held in memory.</summary>
    public class FeatureClassImpl : IFeatureClass, ITable, IDataset, ISubtypes
    {
        internal readonly FieldsClass FieldList = new FieldsClass();
        internal readonly List<FeatureImpl> Rows = new List<FeatureImpl>();
        internal readonly SortedDictionary<int, string> SubtypeNames = new SortedDictionary<int, string>();
        private FeatureDatasetClass m_dataset;

        public string Name { get; set; }
        public string BrowseName { get; set; }
        public string AliasName { get; set; }
        public int FeatureClassID { get; set; }
        public int ObjectClassID { get { return FeatureClassID; } }
        public esriFeatureType FeatureType { get; set; }
        public esriGeometryType ShapeType { get; set; }
        public string ShapeFieldName { get { return "SHAPE"; } }
        public string OIDFieldName { get { return "OBJECTID"; } }
        public bool HasOID { get { return true; } }
        public IFields Fields { get { return FieldList; } }
        public IFeatureDataset FeatureDataset { get { return m_dataset; } }
        public IWorkspace Workspace { get { return m_dataset.Workspace; } }
        public int FindField(string name) { return FieldList.FindField(name); }

        public bool HasSubtype { get { return SubtypeFieldName != null; } }
        public string SubtypeFieldName { get; set; }
        public int SubtypeFieldIndex { get { return SubtypeFieldName == null ? -1 : FindField(SubtypeFieldName); } }
        public int DefaultSubtypeCode { get { return SubtypeNames.Keys.FirstOrDefault(); } }
        public IEnumSubtype Subtypes { get { return new SubtypeEnum(SubtypeNames.ToList()); } }
        public string get_SubtypeName(int code) { string n; return SubtypeNames.TryGetValue(code, out n) ? n : null; }
        public IDomain get_Domain(int subtypeCode, string fieldName) { int i = FindField(fieldName); return i < 0 ? null : FieldList.get_Field(i).Domain; }

        internal static FeatureClassImpl FromXml(XmlElement c, FeatureDatasetClass ds)
        {
            var fc = new FeatureClassImpl { m_dataset = ds, Name = c.GetAttribute("Name") };
            fc.BrowseName = fc.Name;
            fc.AliasName = c.HasAttribute("Alias") ? c.GetAttribute("Alias") : fc.Name;
            fc.FeatureClassID = int.Parse(c.GetAttribute("ID"));
            fc.ShapeType = (esriGeometryType)Enum.Parse(typeof(esriGeometryType), "esriGeometry" + c.GetAttribute("ShapeType"));
            fc.FeatureType = (esriFeatureType)Enum.Parse(typeof(esriFeatureType), "esriFT" + (c.HasAttribute("FeatureType") ? c.GetAttribute("FeatureType") : "Simple"));
            if (c.HasAttribute("SubtypeField")) fc.SubtypeFieldName = c.GetAttribute("SubtypeField");
            var domains = new Dictionary<string, IDomain>();
            foreach (XmlElement d in c.SelectNodes("Domain"))
            {
                var dom = new CodedValueDomainClass { Name = d.GetAttribute("Name") };
                foreach (XmlElement code in d.SelectNodes("Code"))
                    dom.Codes.Add(new KeyValuePair<object, string>(code.GetAttribute("Value"), code.GetAttribute("Name")));
                domains[dom.Name] = dom;
            }
            fc.FieldList.List.Add(new FieldClass { Name = "OBJECTID", AliasName = "OBJECTID", Type = esriFieldType.esriFieldTypeOID });
            fc.FieldList.List.Add(new FieldClass { Name = "SHAPE", AliasName = "Shape", Type = esriFieldType.esriFieldTypeGeometry });
            foreach (XmlElement f in c.SelectNodes("Field"))
            {
                IDomain dom = null;
                if (f.HasAttribute("Domain")) domains.TryGetValue(f.GetAttribute("Domain"), out dom);
                fc.FieldList.List.Add(new FieldClass
                {
                    Name = f.GetAttribute("Name"),
                    AliasName = f.HasAttribute("Alias") ? f.GetAttribute("Alias") : f.GetAttribute("Name"),
                    Type = (esriFieldType)Enum.Parse(typeof(esriFieldType), "esriFieldType" + (f.HasAttribute("Type") ? f.GetAttribute("Type") : "String")),
                    Domain = dom
                });
            }
            foreach (XmlElement s in c.SelectNodes("Subtype"))
                fc.SubtypeNames[int.Parse(s.GetAttribute("Code"))] = s.GetAttribute("Name");
            foreach (XmlElement e in c.SelectNodes("Feature"))
            {
                var row = new FeatureImpl(fc, int.Parse(e.GetAttribute("OID")));
                row.Shape = ParseShape(fc.ShapeType, e.GetAttribute("Shape"));
                for (int i = 2; i < fc.FieldList.FieldCount; i++)
                {
                    var field = fc.FieldList.get_Field(i);
                    row.Values[i] = e.HasAttribute(field.Name) ? Convert(field.Type, e.GetAttribute(field.Name)) : DBNull.Value;
                }
                fc.Rows.Add(row);
            }
            return fc;
        }

        private static object Convert(esriFieldType type, string text)
        {
            switch (type)
            {
                case esriFieldType.esriFieldTypeSmallInteger:
                case esriFieldType.esriFieldTypeInteger: return int.Parse(text, CultureInfo.InvariantCulture);
                case esriFieldType.esriFieldTypeSingle:
                case esriFieldType.esriFieldTypeDouble: return double.Parse(text, CultureInfo.InvariantCulture);
                default: return text;
            }
        }

        private static IGeometry ParseShape(esriGeometryType type, string text)
        {
            var pts = text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(p =>
            {
                var xy = p.Trim().Split(' ');
                return new PointClass(double.Parse(xy[0], CultureInfo.InvariantCulture), double.Parse(xy[1], CultureInfo.InvariantCulture));
            }).ToList();
            if (type == esriGeometryType.esriGeometryPoint)
                return pts.Count > 0 ? pts[0] : new PointClass();
            PathGeometry g = type == esriGeometryType.esriGeometryPolygon ? (PathGeometry)new PolygonClass() : new PolylineClass();
            foreach (var p in pts) g.AddPoint(p);
            return g;
        }

        internal IEnumerable<FeatureImpl> Where(IQueryFilter filter)
        {
            string where = filter == null ? null : filter.WhereClause;
            if (string.IsNullOrEmpty(where) || !where.Contains("="))
                return Rows.ToList();
            var parts = where.Split(new[] { '=' }, 2);
            int i = FindField(parts[0].Trim());
            string value = parts[1].Trim().Trim('\'');
            if (i < 0) return Rows.ToList();
            return Rows.Where(r => string.Equals(System.Convert.ToString(r.get_Value(i), CultureInfo.InvariantCulture), value, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        public IFeatureCursor Search(IQueryFilter filter, bool recycling) { return new FeatureCursor(Where(filter)); }
        ICursor ITable.Search(IQueryFilter filter, bool recycling) { return new FeatureCursor(Where(filter)); }
        public IFeature GetFeature(int oid) { return Rows.First(r => r.OID == oid); }
        public IRow GetRow(int oid) { return GetFeature(oid); }
        public IFeature CreateFeature() { var f = new FeatureImpl(this, Rows.Count == 0 ? 1 : Rows.Max(r => r.OID) + 1); Rows.Add(f); return f; }
        public IRow CreateRow() { return CreateFeature(); }
        public int FeatureCount(IQueryFilter filter) { return Where(filter).Count(); }
        public int RowCount(IQueryFilter filter) { return FeatureCount(filter); }

        public ISelectionSet Select(IQueryFilter filter, esriSelectionType type, esriSelectionOption option, IWorkspace workspace)
        {
            return new SelectionSetClass(this, Where(filter).Select(r => r.OID).ToList());
        }

        public RelationshipClassSelection RelationshipClasses { get { return new RelationshipClassSelection(new List<IRelationshipClass>()); } }
    }

    internal class SubtypeEnum : IEnumSubtype
    {
        private readonly List<KeyValuePair<int, string>> m_list;
        private int m_next;
        public SubtypeEnum(List<KeyValuePair<int, string>> list) { m_list = list; }
        public void Reset() { m_next = 0; }
        public string Next(out int code)
        {
            if (m_next >= m_list.Count) { code = 0; return null; }
            code = m_list[m_next].Key;
            return m_list[m_next++].Value;
        }
    }

    internal class SelectionSetClass : ISelectionSet, IEnumIDs
    {
        private readonly FeatureClassImpl m_class;
        private readonly List<int> m_ids;
        private int m_next;
        public SelectionSetClass(FeatureClassImpl fc, List<int> ids) { m_class = fc; m_ids = ids; }
        public int Count { get { return m_ids.Count; } }
        public IEnumIDs IDs { get { return new SelectionSetClass(m_class, m_ids); } }
        public void Add(int oid) { if (oid >= 0 && !m_ids.Contains(oid)) m_ids.Add(oid); }
        public void Search(IQueryFilter filter, bool recycling, out ICursor cursor) { cursor = new FeatureCursor(m_class.Where(filter).Where(r => m_ids.Contains(r.OID))); }

        public ISelectionSet Select(IQueryFilter filter, esriSelectionType type, esriSelectionOption option, IWorkspace workspace)
        {
            return new SelectionSetClass(m_class, m_class.Where(filter).Where(r => m_ids.Contains(r.OID)).Select(r => r.OID).ToList());
        }
        public int Next() { return m_next < m_ids.Count ? m_ids[m_next++] : -1; }
        public void Reset() { m_next = 0; }
    }

    internal class FeatureCursor : IFeatureCursor, ICursor
    {
        private readonly List<FeatureImpl> m_rows;
        private int m_next;
        public FeatureCursor(IEnumerable<FeatureImpl> rows) { m_rows = rows.ToList(); }
        public IFeature NextFeature() { return m_next < m_rows.Count ? m_rows[m_next++] : null; }
        public IRow NextRow() { return NextFeature(); }
    }

    /// <summary>A feature (row) held in memory; a network feature when its class is in a network.</summary>
    public class FeatureImpl : IFeature, ISimpleJunctionFeature, ISimpleEdgeFeature
    {
        private readonly FeatureClassImpl m_class;
        internal readonly object[] Values;
        internal int NetworkEID;

        internal FeatureImpl(FeatureClassImpl fc, int oid)
        {
            m_class = fc;
            OID = oid;
            Values = new object[fc.FieldList.FieldCount];
            for (int i = 0; i < Values.Length; i++) Values[i] = DBNull.Value;
        }

        public int OID { get; private set; }
        public bool HasOID { get { return true; } }
        public IFields Fields { get { return m_class.Fields; } }
        public ITable Table { get { return m_class; } }
        public IObjectClass Class { get { return m_class; } }
        public IGeometry Shape { get; set; }
        public IGeometry ShapeCopy { get { return Shape; } }
        public IEnvelope Extent { get { return Shape.Envelope; } }
        public esriFeatureType FeatureType { get { return m_class.FeatureType; } }

        public object get_Value(int index)
        {
            if (index == 0) return OID;
            if (index == 1) return Shape;
            return Values[index];
        }

        public void set_Value(int index, object value)
        {
            if (index == 1) Shape = (IGeometry)value;
            else if (index > 1) Values[index] = value;
        }

        public void Store() { }
        public void Delete() { m_class.Rows.Remove(this); }
        public int EID { get { return NetworkEID; } }

        public IGeometricNetwork GeometricNetwork
        {
            get { return ((FeatureDatasetClass)m_class.FeatureDataset).Network; }
        }
    }

    /// <summary>
    /// The geometric network of a dataset: a junction element per junction feature and an edge
    /// element per edge feature, its ends at the junctions whose points coincide with its first and
    /// last points (EID 0 where none does).
    /// </summary>
    public class GeometricNetworkClass : IGeometricNetwork, INetwork, INetElements, INetTopology
    {
        private readonly List<FeatureImpl> m_junctions = new List<FeatureImpl>();
        private readonly List<FeatureImpl> m_edges = new List<FeatureImpl>();
        private readonly List<int[]> m_ends = new List<int[]>();
        private readonly List<FeatureClassImpl> m_classes;

        internal GeometricNetworkClass(List<FeatureClassImpl> classes)
        {
            m_classes = classes;
            foreach (var fc in classes)
                foreach (var f in fc.Rows)
                {
                    if (fc.FeatureType == esriFeatureType.esriFTSimpleJunction || fc.FeatureType == esriFeatureType.esriFTComplexJunction)
                    {
                        m_junctions.Add(f);
                        f.NetworkEID = m_junctions.Count;
                    }
                    else if (fc.FeatureType == esriFeatureType.esriFTSimpleEdge || fc.FeatureType == esriFeatureType.esriFTComplexEdge)
                    {
                        m_edges.Add(f);
                        f.NetworkEID = m_edges.Count;
                    }
                }
            foreach (var e in m_edges)
            {
                var c = (ICurve)e.Shape;
                m_ends.Add(new[] { JunctionAt(c.FromPoint), JunctionAt(c.ToPoint) });
            }
        }

        private int JunctionAt(IPoint p)
        {
            var j = m_junctions.FirstOrDefault(f => f.Shape is IPoint && Math.Abs(((IPoint)f.Shape).X - p.X) < 1e-6 && Math.Abs(((IPoint)f.Shape).Y - p.Y) < 1e-6);
            return j == null ? 0 : j.NetworkEID;
        }

        public INetwork Network { get { return this; } }

        public IEnumFeatureClass get_ClassesByType(esriFeatureType type)
        {
            return new FeatureClassEnum(m_classes.Where(c => c.FeatureType == type).Cast<IFeatureClass>().ToList());
        }

        public IEnumNetEID GetEIDs(int userClassID, int userID, esriElementType elementType)
        {
            var list = elementType == esriElementType.esriETJunction ? m_junctions : m_edges;
            return new NetEIDEnum(list.Where(f => f.Class.ObjectClassID == userClassID && f.OID == userID).Select(f => f.NetworkEID).ToList());
        }

        public void QueryIDs(int eid, esriElementType elementType, out int userClassID, out int userID, out int userSubID)
        {
            var list = elementType == esriElementType.esriETJunction ? m_junctions : m_edges;
            userSubID = 0;
            if (eid < 1 || eid > list.Count) { userClassID = 0; userID = 0; return; }
            userClassID = list[eid - 1].Class.ObjectClassID;
            userID = list[eid - 1].OID;
        }

        public void GetFromToJunctionEIDs(int edgeEID, out int fromJunctionEID, out int toJunctionEID)
        {
            fromJunctionEID = m_ends[edgeEID - 1][0];
            toJunctionEID = m_ends[edgeEID - 1][1];
        }

        public IForwardStar CreateForwardStar(bool honorState, object junctionWeight, object fromToEdgeWeight, object toFromEdgeWeight, object junctionFilterWeight)
        {
            return new ForwardStar(this);
        }

        private class ForwardStar : IForwardStar
        {
            private readonly GeometricNetworkClass m_net;
            private List<int> m_adjacent = new List<int>();
            private int m_junction;
            public ForwardStar(GeometricNetworkClass net) { m_net = net; }

            public void FindAdjacent(int junctionEID, int junctionEIDToo, out int adjacentEdgeCount)
            {
                m_junction = junctionEIDToo;
                m_adjacent = Enumerable.Range(0, m_net.m_ends.Count).Where(i => m_net.m_ends[i][0] == junctionEIDToo || m_net.m_ends[i][1] == junctionEIDToo).Select(i => i + 1).ToList();
                adjacentEdgeCount = m_adjacent.Count;
            }

            public void QueryAdjacentEdge(int index, out int adjacentEdgeEID, out bool reverseOrientation, out object adjacentEdgeWeightValue)
            {
                adjacentEdgeEID = m_adjacent[index];
                reverseOrientation = m_net.m_ends[adjacentEdgeEID - 1][1] == m_junction;
                adjacentEdgeWeightValue = null;
            }
        }
    }

    internal class NetEIDEnum : IEnumNetEID
    {
        private readonly List<int> m_eids;
        private int m_next;
        public NetEIDEnum(List<int> eids) { m_eids = eids; }
        public int Count { get { return m_eids.Count; } }
        public int Next() { return m_next < m_eids.Count ? m_eids[m_next++] : 0; }
        public void Reset() { m_next = 0; }
        public int Last() { return m_eids.Count == 0 ? 0 : m_eids[m_eids.Count - 1]; }
    }
}

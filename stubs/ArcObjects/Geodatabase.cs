// Stand-in of the ArcGIS host runtime (ArcObjects): an in-memory geodatabase. See Core.cs.
// A where clause of the form "FIELD = value" (or "FIELD = 'text'") is honoured; any other clause
// selects every row.
using System;
using System.Collections.Generic;
using System.Linq;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Geodatabase
{
    public enum esriFeatureType { esriFTSimple = 1, esriFTSimpleJunction = 7, esriFTSimpleEdge = 8, esriFTComplexJunction = 9, esriFTComplexEdge = 10, esriFTAnnotation = 11 }
    public enum esriElementType { esriETNone = 0, esriETJunction = 1, esriETEdge = 2, esriETTurn = 3 }
    public enum esriFieldType { esriFieldTypeSmallInteger, esriFieldTypeInteger, esriFieldTypeSingle, esriFieldTypeDouble, esriFieldTypeString, esriFieldTypeDate, esriFieldTypeOID, esriFieldTypeGeometry, esriFieldTypeBlob, esriFieldTypeGUID, esriFieldTypeGlobalID }
    public enum esriDomainType { esriDTRange = 1, esriDTCodedValue = 2 }
    public enum esriWorkspaceType { esriFileSystemWorkspace, esriLocalDatabaseWorkspace, esriRemoteDatabaseWorkspace }
    public enum esriSpatialRelEnum { esriSpatialRelUndefined, esriSpatialRelIntersects, esriSpatialRelEnvelopeIntersects, esriSpatialRelIndexIntersects, esriSpatialRelTouches, esriSpatialRelOverlaps, esriSpatialRelCrosses, esriSpatialRelWithin, esriSpatialRelContains }
    public enum esriSelectionType { esriSelectionTypeIDSet, esriSelectionTypeSnapshot, esriSelectionTypeHybrid }
    public enum esriSelectionOption { esriSelectionOptionNormal, esriSelectionOptionOnlyOne, esriSelectionOptionEmpty }
    public enum esriRelCardinality { esriRelCardinalityOneToOne, esriRelCardinalityOneToMany, esriRelCardinalityManyToMany }
    public enum esriRelRole { esriRelRoleAny, esriRelRoleOrigin, esriRelRoleDestination }
    public enum esriJoinType { esriLeftOuterJoin, esriLeftInnerJoin }

    public interface IField
    {
        string Name { get; }
        string AliasName { get; }
        esriFieldType Type { get; }
        IDomain Domain { get; }
    }

    public interface IFields
    {
        int FieldCount { get; }
        IField get_Field(int index);
        int FindField(string name);
    }

    public interface IDomain { string Name { get; } esriDomainType Type { get; } }

    public interface ICodedValueDomain : IDomain
    {
        int CodeCount { get; }
        object get_Value(int index);
        string get_Name(int index);
    }

    public interface IQueryFilter { string WhereClause { get; set; } string SubFields { get; set; } }

    public interface ISpatialFilter : IQueryFilter
    {
        IGeometry Geometry { get; set; }
        esriSpatialRelEnum SpatialRel { get; set; }
        string GeometryField { get; set; }
        ISpatialReference get_OutputSpatialReference(string fieldName);
    }

    public interface IRow
    {
        int OID { get; }
        bool HasOID { get; }
        IFields Fields { get; }
        ITable Table { get; }
        object get_Value(int index);
        void set_Value(int index, object value);
        void Store();
        void Delete();
    }

    public interface IObject : IRow { IObjectClass Class { get; } }

    public interface IFeature : IObject
    {
        IGeometry Shape { get; set; }
        IGeometry ShapeCopy { get; }
        IEnvelope Extent { get; }
        esriFeatureType FeatureType { get; }
    }

    public interface ICursor { IRow NextRow(); }
    public interface IFeatureCursor { IFeature NextFeature(); }

    public interface IEnumIDs { int Next(); void Reset(); }

    public interface ISelectionSet
    {
        int Count { get; }
        IEnumIDs IDs { get; }
        void Add(int oid);
        void Search(IQueryFilter filter, bool recycling, out ICursor cursor);
        ISelectionSet Select(IQueryFilter filter, esriSelectionType type, esriSelectionOption option, IWorkspace workspace);
    }

    public interface IDataset
    {
        string Name { get; }
        string BrowseName { get; set; }
        IWorkspace Workspace { get; }
    }

    public interface IClass
    {
        IFields Fields { get; }
        bool HasOID { get; }
        string OIDFieldName { get; }
        int FindField(string name);
    }

    public interface ITable : IClass
    {
        ICursor Search(IQueryFilter filter, bool recycling);
        IRow GetRow(int oid);
        IRow CreateRow();
        int RowCount(IQueryFilter filter);
        ISelectionSet Select(IQueryFilter filter, esriSelectionType type, esriSelectionOption option, IWorkspace workspace);
    }

    public interface IObjectClass : IClass
    {
        int ObjectClassID { get; }
        string AliasName { get; }
    }

    public interface ISubtypes
    {
        bool HasSubtype { get; }
        string SubtypeFieldName { get; }
        int SubtypeFieldIndex { get; }
        int DefaultSubtypeCode { get; }
        IEnumSubtype Subtypes { get; }
        string get_SubtypeName(int code);
        IDomain get_Domain(int subtypeCode, string fieldName);
    }

    public interface IEnumSubtype { string Next(out int code); void Reset(); }

    public interface IFeatureClass : IObjectClass
    {
        int FeatureClassID { get; }
        esriFeatureType FeatureType { get; }
        esriGeometryType ShapeType { get; }
        string ShapeFieldName { get; }
        IFeatureDataset FeatureDataset { get; }
        IFeatureCursor Search(IQueryFilter filter, bool recycling);
        IFeature GetFeature(int oid);
        IFeature CreateFeature();
        int FeatureCount(IQueryFilter filter);
        ISelectionSet Select(IQueryFilter filter, esriSelectionType type, esriSelectionOption option, IWorkspace workspace);
        RelationshipClassSelection RelationshipClasses { get; }
    }

    public interface IEnumFeatureClass { IFeatureClass Next(); void Reset(); }
    public interface IFeatureClassContainer { IEnumFeatureClass Classes { get; } int ClassCount { get; } }

    public interface IFeatureDataset : IDataset { }

    public interface IWorkspace
    {
        string PathName { get; }
        esriWorkspaceType Type { get; }
    }

    public interface IFeatureWorkspace
    {
        IFeatureClass OpenFeatureClass(string name);
        ITable OpenTable(string name);
        IFeatureDataset OpenFeatureDataset(string name);
    }

    public interface IWorkspaceEdit
    {
        void StartEditing(bool withUndoRedo);
        void StartEditOperation();
        void StopEditOperation();
        void AbortEditOperation();
        void StopEditing(bool saveEdits);
        bool IsBeingEdited();
    }
}

namespace ESRI.ArcGIS.Geodatabase
{
    public interface IRelationshipClass
    {
        esriRelCardinality Cardinality { get; }
        IObjectClass OriginClass { get; }
        IObjectClass DestinationClass { get; }
        string OriginPrimaryKey { get; }
        string OriginForeignKey { get; }
    }

    public interface IEnumRelationshipClass { IRelationshipClass Next(); void Reset(); }
    public interface IDisplayRelationshipClass { void DisplayRelationshipClass(IRelationshipClass relClass, esriJoinType joinType); }
    public interface IRelQueryTable { IRelationshipClass RelationshipClass { get; } }

    public interface IMemoryRelationshipClassFactory
    {
        IRelationshipClass Open(string name, IObjectClass originClass, string originFieldName, IObjectClass destinationClass,
            string destinationFieldName, string forwardPathLabel, string backwardPathLabel, esriRelCardinality cardinality);
    }

    public interface IRelQueryTableFactory
    {
        IRelQueryTable Open(IRelationshipClass relClass, bool joinForward, IQueryFilter srcQueryFilter, ISelectionSet srcSelectionSet,
            string targetColumns, bool doNotPushJoinToDB, bool leftOuterJoin);
    }

    public interface IDataStatistics
    {
        string Field { get; set; }
        ICursor Cursor { set; }
        System.Collections.IEnumerator UniqueValues { get; }
        int UniqueValueCount { get; }
    }

    /// <summary>FeatureClass.RelationshipClasses[role]: the relationship classes of a class in that role.</summary>
    public class RelationshipClassSelection
    {
        private readonly List<IRelationshipClass> m_all;
        public RelationshipClassSelection(List<IRelationshipClass> all) { m_all = all; }
        public IEnumRelationshipClass this[esriRelRole role] { get { return new RelationshipClassEnum(m_all); } }
    }

    internal class RelationshipClassEnum : IEnumRelationshipClass
    {
        private readonly List<IRelationshipClass> m_list;
        private int m_next;
        public RelationshipClassEnum(List<IRelationshipClass> list) { m_list = list; }
        public IRelationshipClass Next() { return m_next < m_list.Count ? m_list[m_next++] : null; }
        public void Reset() { m_next = 0; }
    }

    /// <summary>An in-memory relationship between two classes by key fields.</summary>
    public class MemoryRelationshipClassFactoryClass : IMemoryRelationshipClassFactory
    {
        private class Relationship : IRelationshipClass
        {
            public esriRelCardinality Cardinality { get; set; }
            public IObjectClass OriginClass { get; set; }
            public IObjectClass DestinationClass { get; set; }
            public string OriginPrimaryKey { get; set; }
            public string OriginForeignKey { get; set; }
        }

        public IRelationshipClass Open(string name, IObjectClass originClass, string originFieldName, IObjectClass destinationClass,
            string destinationFieldName, string forwardPathLabel, string backwardPathLabel, esriRelCardinality cardinality)
        {
            return new Relationship { Cardinality = cardinality, OriginClass = originClass, DestinationClass = destinationClass, OriginPrimaryKey = originFieldName, OriginForeignKey = destinationFieldName };
        }
    }

    /// <summary>Joined query tables are not held by this stand-in.</summary>
    public class RelQueryTableFactoryClass : IRelQueryTableFactory
    {
        public IRelQueryTable Open(IRelationshipClass relClass, bool joinForward, IQueryFilter srcQueryFilter, ISelectionSet srcSelectionSet,
            string targetColumns, bool doNotPushJoinToDB, bool leftOuterJoin)
        {
            throw new NotSupportedException("The ArcGIS stand-in holds no joined query tables.");
        }
    }

    /// <summary>Distinct values of one field over the rows of a cursor.</summary>
    public class DataStatisticsClass : IDataStatistics
    {
        private readonly List<object> m_values = new List<object>();
        private ICursor m_cursor;
        public string Field { get; set; }

        public ICursor Cursor
        {
            set { m_cursor = value; }
        }

        private void Collect()
        {
            if (m_cursor == null) return;
            for (IRow r = m_cursor.NextRow(); r != null; r = m_cursor.NextRow())
            {
                int i = r.Fields.FindField(Field);
                object v = i < 0 ? null : r.get_Value(i);
                if (v != null && v != DBNull.Value && !m_values.Contains(v)) m_values.Add(v);
            }
            m_cursor = null;
        }

        public System.Collections.IEnumerator UniqueValues { get { Collect(); return m_values.GetEnumerator(); } }
        public int UniqueValueCount { get { Collect(); return m_values.Count; } }
    }
}

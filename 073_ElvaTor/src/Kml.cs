using System.Xml.Serialization;

namespace ElvaTor
{
    // OGC KML 2.2 classes for XmlSerializer, only the elements KMLHelper reads; all other KML
    // elements (styles, descriptions, overlays) are skipped on reading.

    [XmlRoot("kml", Namespace = KmlType.Namespace)]
    [XmlType(Namespace = KmlType.Namespace)]
    public class KmlType
    {
        public const string Namespace = "http://www.opengis.net/kml/2.2";

        [XmlElement("Document", typeof(DocumentType))]
        [XmlElement("Folder", typeof(FolderType))]
        [XmlElement("Placemark", typeof(PlacemarkType))]
        public AbstractFeatureType[] Item;
    }

    [XmlType(Namespace = KmlType.Namespace)]
    public abstract class AbstractFeatureType
    {
        public string name;
        public string styleUrl;
    }

    [XmlType(Namespace = KmlType.Namespace)]
    public abstract class AbstractContainerType : AbstractFeatureType
    {
        [XmlElement("Document", typeof(DocumentType))]
        [XmlElement("Folder", typeof(FolderType))]
        [XmlElement("Placemark", typeof(PlacemarkType))]
        public AbstractFeatureType[] AbstractFeatureTypeItems;
    }

    [XmlType(Namespace = KmlType.Namespace)]
    public class DocumentType : AbstractContainerType
    {
    }

    [XmlType(Namespace = KmlType.Namespace)]
    public class FolderType : AbstractContainerType
    {
    }

    [XmlType(Namespace = KmlType.Namespace)]
    public class PlacemarkType : AbstractFeatureType
    {
        [XmlElement("Point", typeof(PointType))]
        [XmlElement("LineString", typeof(LineStringType))]
        [XmlElement("MultiGeometry", typeof(MultiGeometryType))]
        public AbstractGeometryType AbstractGeometryTypeItem;
    }

    [XmlType(Namespace = KmlType.Namespace)]
    public abstract class AbstractGeometryType
    {
    }

    [XmlType(Namespace = KmlType.Namespace)]
    public class PointType : AbstractGeometryType
    {
        /// <summary>"lon,lat[,alt]"</summary>
        public string coordinates;
    }

    [XmlType(Namespace = KmlType.Namespace)]
    public class LineStringType : AbstractGeometryType
    {
        /// <summary>"lon,lat[,alt]" tuples separated by white space.</summary>
        public string coordinates;
    }

    [XmlType(Namespace = KmlType.Namespace)]
    public class MultiGeometryType : AbstractGeometryType
    {
        [XmlElement("Point", typeof(PointType))]
        [XmlElement("LineString", typeof(LineStringType))]
        [XmlElement("MultiGeometry", typeof(MultiGeometryType))]
        public AbstractGeometryType[] Items;
    }
}

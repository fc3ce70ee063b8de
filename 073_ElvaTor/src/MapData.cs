using System.Collections.Generic;
using System.Xml;

namespace ElvaTor
{
    /// <summary>
    /// The folder mapping of a KML conversion: each folder of the KML file to the GIS element alias
    /// (a name Distrib.GetGISElementTypes knows) that its placemarks become. The mapping file has the
    /// form of a universal mapping file: ELEMENT rows whose ThirdPartyElement is the folder name and
    /// ETAPElement the alias. Folders of the KML that the file does not name map to an empty alias.
    /// </summary>
    class MapData
    {
        private KmlType kml;
        private string mappingFile;

        public MapData(KmlType kml, string mappingFile)
        {
            this.kml = kml;
            this.mappingFile = mappingFile;
        }

        public Dictionary<string, string> ReadMappingFile()
        {
            var mapped = new Dictionary<string, string>();
            if (kml != null && kml.Item != null)
                AddFolders(kml.Item, mapped);

            var doc = new XmlDocument();
            doc.Load(mappingFile);
            foreach (XmlElement element in doc.GetElementsByTagName("ELEMENT"))
            {
                mapped[element.GetAttribute("ThirdPartyElement")] = element.GetAttribute("ETAPElement");
            }
            return mapped;
        }

        private static void AddFolders(AbstractFeatureType[] items, Dictionary<string, string> mapped)
        {
            foreach (var it in items)
            {
                var container = it as AbstractContainerType;
                if (container == null)
                    continue;
                if (container is FolderType && container.name != null && !mapped.ContainsKey(container.name))
                    mapped.Add(container.name, string.Empty);
                if (container.AbstractFeatureTypeItems != null)
                    AddFolders(container.AbstractFeatureTypeItems, mapped);
            }
        }
    }
}

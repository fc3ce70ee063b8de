// Stand-in of the ArcGIS host runtime (ArcObjects): the map control. See Core.cs.
// LoadMxFile/ReadMxMaps read a map document written for this stand-in (see MapDocument.cs).
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Controls
{
    public class AxMapControl : Control
    {
        public IMap Map { get; set; }
        public int LayerCount { get { return Map == null ? 0 : Map.LayerCount; } }
        public ILayer get_Layer(int index) { return Map.get_Layer(index); }

        public IEnvelope FullExtent
        {
            get { return Map == null ? new EnvelopeClass() : ((MapClass)Map).Extent; }
        }

        public void LoadMxFile(string mxPath)
        {
            LoadMxFile(mxPath, 0, null);
        }

        public void LoadMxFile(string mxPath, object mapNameOrIndex, object password)
        {
            IArray maps = ReadMxMaps(mxPath);
            int index = mapNameOrIndex is int ? (int)mapNameOrIndex : 0;
            Map = (IMap)maps.get_Element(index);
        }

        public IArray ReadMxMaps(string fileName)
        {
            return MapDocument.Read(fileName);
        }
    }
}

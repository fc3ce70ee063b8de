// Stand-in of the ArcGIS host runtime (ArcObjects): map, layers and the map control. See Core.cs.
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Carto
{
    public interface ILayer { string Name { get; set; } bool Valid { get; } bool Visible { get; set; } }
    public interface IFeatureLayer : ILayer { IFeatureClass FeatureClass { get; set; } }
    public interface IGeoFeatureLayer : IFeatureLayer { IFeatureClass DisplayFeatureClass { get; } }
    public interface ICompositeLayer { int Count { get; } ILayer get_Layer(int index); }
    public interface IGroupLayer : ILayer, ICompositeLayer { }
    public interface IEnumLayer { ILayer Next(); void Reset(); }
    public interface IDisplayTable { ITable DisplayTable { get; } ICursor SearchDisplayTable(IQueryFilter filter, bool recycling); }
    public interface IFeatureSelection { ISelectionSet SelectionSet { get; set; } void SelectFeatures(IQueryFilter filter, esriSelectionResultEnum method, bool justOne); }
    public enum esriSelectionResultEnum { esriSelectionResultNew, esriSelectionResultAdd }

    public interface IMap
    {
        string Name { get; set; }
        int LayerCount { get; }
        ILayer get_Layer(int index);
        LayerSelection Layers { get; }
        ISpatialReference SpatialReference { get; set; }
        esriUnits MapUnits { get; set; }
    }

    public interface IActiveView { IMap FocusMap { get; } }

    /// <summary>Map.Layers[uid, recursive]: the map's layers, feature layers only when uid names them.</summary>
    public class LayerSelection
    {
        private readonly IMap m_map;
        public LayerSelection(IMap map) { m_map = map; }

        public IEnumLayer this[IUID uid, bool recursive]
        {
            get
            {
                var all = new System.Collections.Generic.List<ILayer>();
                for (int i = 0; i < m_map.LayerCount; i++) Collect(m_map.get_Layer(i), recursive, all);
                if (uid != null && uid.Value != null)
                    all.RemoveAll(l => !(l is IFeatureLayer));
                return new LayerEnum(all);
            }
        }

        private static void Collect(ILayer layer, bool recursive, System.Collections.Generic.List<ILayer> all)
        {
            all.Add(layer);
            var group = layer as ICompositeLayer;
            if (recursive && group != null)
                for (int i = 0; i < group.Count; i++) Collect(group.get_Layer(i), true, all);
        }
    }

    internal class LayerEnum : IEnumLayer
    {
        private readonly System.Collections.Generic.List<ILayer> m_layers;
        private int m_next;
        public LayerEnum(System.Collections.Generic.List<ILayer> layers) { m_layers = layers; }
        public ILayer Next() { return m_next < m_layers.Count ? m_layers[m_next++] : null; }
        public void Reset() { m_next = 0; }
    }
}


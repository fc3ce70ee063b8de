using System;
using System.Drawing;

namespace QuadeVex
{
    /// <summary>
    /// The GIS layers of a theme, stored under LayerData. The layers themselves come from the
    /// map (the layer manager loads and saves them), so the default list is empty.
    /// </summary>
    public class LORDELINLayerDataCollection : System.Collections.CollectionBase
    {
        public LORDELINLayerDataCollection()
        {
        }

        /// <summary>
        /// Deep copy; a null source gives an empty collection.
        /// </summary>
        public LORDELINLayerDataCollection(LORDELINLayerDataCollection other)
        {
            if (other == null)
                return;
            foreach (object o in other)
                Add(new LORDELINLayerData(o as LORDELINLayerData));
        }

        public int Add(LORDELINLayerData value)
        {
            return (List.Add(value));
        }

        public LORDELINLayerData this[int index]
        {
            get { return (LORDELINLayerData)List[index]; }
            set { ((LORDELINLayerData)List[index]).assign(value); }
        }

        public void FillByDefault()
        {
            List.Clear();
        }

        /// <summary>
        /// Call after deserialization: the serializer fills only R, G and B, so each layer colour
        /// is rebuilt from them.
        /// </summary>
        public void ValidateData()
        {
            foreach (LORDELINLayerData layer in List)
                layer.layerColor = Color.FromArgb(layer.R, layer.G, layer.B);
        }

        /// <summary>
        /// The datablock layer ("Datablock"); a default layer when the theme has none.
        /// </summary>
        public LORDELINLayerData GetDatablockInfo()
        {
            foreach (LORDELINLayerData layer in List)
                if (layer.strLayerName == "Datablock")
                    return layer;
            LORDELINLayerData data = new LORDELINLayerData();
            data.strLayerName = "Datablock";
            return data;
        }
    }
}

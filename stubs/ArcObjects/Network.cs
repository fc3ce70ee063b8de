// Stand-in of the ArcGIS host runtime (ArcObjects): geometric network interfaces. See Core.cs.
namespace ESRI.ArcGIS.Geodatabase
{
    public interface IEnumNetEID { int Count { get; } int Next(); void Reset(); int Last(); }

    public interface INetElements
    {
        IEnumNetEID GetEIDs(int userClassID, int userID, esriElementType elementType);
        void QueryIDs(int eid, esriElementType elementType, out int userClassID, out int userID, out int userSubID);
    }

    public interface INetTopology { void GetFromToJunctionEIDs(int edgeEID, out int fromJunctionEID, out int toJunctionEID); }

    public interface IForwardStar
    {
        void FindAdjacent(int junctionEID, int junctionEIDToo, out int adjacentEdgeCount);
        void QueryAdjacentEdge(int index, out int adjacentEdgeEID, out bool reverseOrientation, out object adjacentEdgeWeightValue);
    }

    public interface INetwork
    {
        IForwardStar CreateForwardStar(bool honorState, object junctionWeight, object fromToEdgeWeight, object toFromEdgeWeight, object junctionFilterWeight);
    }

    public interface IGeometricNetwork { INetwork Network { get; } IEnumFeatureClass get_ClassesByType(esriFeatureType type); }
    public interface INetworkCollection { int GeometricNetworkCount { get; } IGeometricNetwork get_GeometricNetwork(int index); }
    public interface INetworkFeature { IGeometricNetwork GeometricNetwork { get; } }
    public interface ISimpleJunctionFeature : INetworkFeature { int EID { get; } }
    public interface ISimpleEdgeFeature : INetworkFeature { int EID { get; } }
}

using System;
using System.Collections.Generic;

namespace QuameVo
{
    public enum ActionType { Map = 0, DataTransfer, Add, Modify, Delete, Rename, Remove }

    /// <summary>The container (name, ID, IID, OtiGUID) an element sits in, and a continuation's gender.</summary>
    public class ParentNodes
    {
        public string ParentNodeName;
        public string ParentNodeID;
        public string ParentNodeIID;
        public string ParentNodeOtiGUID;
        public string Gender;
    }

    /// <summary>Where a CONTINUATION sits: LAYOUT or the container's ID and OtiGUID.</summary>
    public class RemoteConnectorLocation
    {
        public string CLName;
        public string Gender;
        public string Location;
        public string LocationID;
        public string LocationOtiGUID;
    }

    /// <summary>One end of a continuation (remote connector) and the element on its pin.</summary>
    public class RemoteConnectors
    {
        public string ID;
        public string Pin;
        public string PinToElement;
        public string PinToID;
        public string PinToOtiGUID;
        public string ConnectorOtiGUID;
    }

    public class ElementIdentity
    {
        public string ElementType;
        public string GUID;
        public string ID;
        public string IID;
    }

    public partial class MergedResults
    {
        public string ConnType;
        public string IID;
        public string OtiGUID;
        public string PdeAction;
        public string OTIGUID { get { return OtiGUID; } }
        public KeyValuePair<string, string> OtiId { get { return new KeyValuePair<string, string>("OtiGUID", OtiGUID); } }
        /// <summary>Accepted and carrying a change (any action but None).</summary>
        public bool IsPending() { return AcceptResult && !string.IsNullOrEmpty(PdeAction) && PdeAction != "None"; }
    }

    // Closure classes of the grounding, parent and proxy passes (UpdateAddedToXML_List, AddProxiesToLayout).
    class GroundParentMatch
    {
        public string GroundParentIID;
        public string GroundParentType;
        public List<ElementAttributes> attributeList;
        public bool MatchesParentType(ElementAttributes a) { return a.ElementType == GroundParentType; }
        public bool MatchesParentResult(MergedResults r) { return r.ElementType == GroundParentType && r.Values[attributeList[0].AttributeIndex["IID"]] == GroundParentIID; }
    }

    class ElementTypeMatch
    {
        public string elementType;
        public bool MatchesAttributes(ElementAttributes a) { return a.ElementType == elementType; }
        public bool MatchesData(XMLData x) { return x.ElementType == elementType; }
        public bool MatchesResult(MergedResults r) { return r.ElementType == elementType; }
    }

    class ConnectorMatch
    {
        public ElementTypeMatch typeMatch;
        public string gender;
        public string ID;
        public bool MatchesLocation(RemoteConnectorLocation l) { return l.CLName == ID && l.Gender == gender; }
    }

    class ProxyTypeMatch
    {
        public string elementType;
        public List<ElementAttributes> pxyAttribList;
        public bool MatchesData(XMLData x) { return x.ElementType == elementType; }
        public bool MatchesAttributes(ElementAttributes a) { return a.ElementType == elementType; }
    }

    class ProxyDataMatch
    {
        public ProxyTypeMatch proxyType;
        public ProxiesClass pxy;
        public bool MatchesProxy(XMLData x) { return x.AttributeValues[proxyType.pxyAttribList[0].AttributeIndex["OtiGUID"]] == pxy.ProxyOtiGUID; }
    }
}

namespace QuameVo
{
    public partial class XMLData
    {
        /// <summary>Carries a change: one of its values is an Add, Modify or Delete action.</summary>
        public bool IsPending() { return AttributeValues.Exists(v => v == "Add" || v == "Modify" || v == "Delete"); }
    }

    public partial class ElementAttributes
    {
        public string SystemLocationInfo;
        public string MSXOtiId;
        public string ElementID;
    }

    public partial class ProxiesClass
    {
        public string Pin;
    }

    public partial class ConnectionsList
    {
        public string ElementTypeToMatch { get { return ToElement; } }
        public string ToOtiGuidMatchTo { get { return ToOtiGuid; } }
    }
}

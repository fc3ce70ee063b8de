/*
 * Defines the record types used to describe diagram elements, connections, proxies, grounding and
 * accepted results, almost all holding their values as strings. Most are plain property holders.
 * ConnectionsList is the one with real logic: it matches one connection against another by GUID,
 * ID or IID, with or without pins and in either direction, and it compares polylines point by
 * point. It also writes its own fields as attributes onto a caller-supplied XmlNode. That node
 * must be assigned through XmlConnect before either ReturnXmlNode method is called, or the first
 * attribute append fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TELTERIX;

namespace QuameVo
{
    public partial class MergeSync
    {
        /// <summary>
        /// Nested and private, so only members of MergeSync can name these three sections.
        /// </summary>
        private enum ZalmeDorSection
        {
            LAYOUT,
            DIRECTED,
            DUMPSTER
        }
    }

    /// <summary>
    /// Plain holder with six string fields and no logic. Every field starts as null until a setter
    /// assigns it.
    /// </summary>
    public class GroundingElements
    {
        private string grdElementType;
        private string grdElementOtiGUID;
        private string grdElementIID;
        private string grddElementGID;
        private string grddElementIID;
        private string grddElementTerm;

        public string Type
        {
            get { return grdElementType; }
            set { grdElementType = value; }
        }
        public string IID
        {
            get { return grdElementIID; }
            set { grdElementIID = value; }
        }
        public string OtiGUID
        {
            get { return grdElementOtiGUID; }
            set { grdElementOtiGUID = value; }
        }
        public string GrddElementGID
        {
            get { return grddElementGID; }
            set { grddElementGID = value; }
        }
        public string GrddElementIID
        {
            get { return grddElementIID; }
            set { grddElementIID = value; }
        }
        public string GrddElementTerm
        {
            get { return grddElementTerm; }
            set { grddElementTerm = value; }
        }
    }

    
    
    
    public partial class XMLData
    {
        /// <summary>
        /// None of these fields is set by the constructor, so all of them except the list stay null
        /// until assigned.
        /// </summary>
        private string elementID;
        private string elementType;
        private string elementIID;
        private List<string> attributeValues;
        private string otiGuid;

        /// <summary>
        /// Creates the list up front, so callers can add to AttributeValues at once; it becomes
        /// null only if the setter is given null.
        /// </summary>
        public XMLData()
        {
            attributeValues = new List<string>();
        }
        public string IID 
        {
            get { return elementIID;}
            set { elementIID = value;}
        }
        public List<string> AttributeValues
        {
            get { return attributeValues; }
            set { attributeValues = value; }
        }
        public string ElementID
        {
            get { return elementID; }
            set { elementID = value; }
        }
        public string ElementType
        {
            get { return elementType; }
            set { elementType = value; }
        }
        public string OtiGuid
        {
            get { return otiGuid; }
            set { otiGuid = value;}
        }

    }

    /// <summary>
    /// One vertex of a connection's polyline, kept as strings. SamePolyLine compares only X and Y,
    /// while ReturnXmlNode writes all four values as X, Y, X_D2D and Y_D2D.
    /// </summary>
    public class PointsPolyLine
    {
        private string xD2D;
        private string yD2D;
        private string x;
        private string y;

        public string XD2D
        {
            get { return xD2D; }
            set { xD2D = value; }
        }
        public string YD2D
        {
            get { return yD2D; }
            set { yD2D = value; }
        }
        public string X
        {
            get { return x; }
            set { x = value; }
        }
        public string Y
        {
            get { return y; }
            set { y = value; }
        }
    }

    public partial class ConnectionsList
    {
        /// <summary>
        /// Each end of the connection has the same six fields (element, ID, IID, external
        /// reference, pin, GUID). The matching methods below treat the two ends as interchangeable.
        /// </summary>
        private string fromElement;
        private string fromID;
        private string fromIID;
        private string fromExtRef;
        private string fromPin;
        private string fromOtiGuid;
        private string toElement;
        private string toID;
        private string toIID;
        private string toExtRef;
        private string toPin;
        private string toOtiGuid;
        /// <summary>
        /// Vertex list of the drawn line. Neither constructor creates it, so it stays null until
        /// Points is assigned.
        /// </summary>
        private List<PointsPolyLine> points;
        /// <summary>
        /// The methods here test this for "Delete", which suppresses POINTS output, and for
        /// "Modify".
        /// </summary>
        private string pdeAction;
        /// <summary>
        /// Target node that the ReturnXmlNode methods add attributes to. It must be set through
        /// XmlConnect beforehand.
        /// </summary>
        private XmlNode xmlNode;

        /// <summary>
        /// Copies all twelve end fields and the action but not Points or the XML node, so the copy
        /// starts with both null.
        /// </summary>
        public ConnectionsList(ConnectionsList e)
        {
            fromElement = e.fromElement;
            fromID = e.fromID;
            fromIID = e.fromIID;
            fromExtRef = e.fromExtRef;
            fromPin = e.fromPin;
            toElement = e.toElement;
            toID = e.toID;
            toIID = e.toIID;
            toExtRef = e.toExtRef;
            toPin = e.toPin;
            fromOtiGuid = e.fromOtiGuid;
            toOtiGuid = e.toOtiGuid;
            pdeAction = e.pdeAction;
        }
        /// <summary>
        /// Sets every string to empty rather than null, so string comparisons in the matching
        /// methods work on a fresh instance; Points and XmlConnect stay null.
        /// </summary>
        public ConnectionsList()
        {
            fromElement = string.Empty;
            fromID = string.Empty;
            fromIID = string.Empty;
            fromExtRef = string.Empty;
            fromPin = string.Empty;
            toElement = string.Empty;
            toID = string.Empty;
            toIID = string.Empty;
            toExtRef = string.Empty;
            toPin = string.Empty;
            fromOtiGuid = string.Empty;
            toOtiGuid = string.Empty;
            pdeAction = string.Empty;
        }
        
        public List<PointsPolyLine> Points
        {
            get { return points; }
            set { points = value; }
        }
        public string FromOtiGuid
        {
            get{return fromOtiGuid;}
            set { fromOtiGuid = value;}
        }
        public string ToOtiGuid
        {
            get { return toOtiGuid; }
            set { toOtiGuid = value; }
        }
        public string PdeAction
        {
            get { return pdeAction; }
            set { pdeAction = value; }
        }
        public string FromElement
        {
            get { return fromElement; }
            set { fromElement = value; }
        }
        
        public string FromID
        {
            get { return fromID; }
            set { fromID = value; }
        }
        public string FromIID
        {
            get { return fromIID; }
            set { fromIID = value; }
        }
        public string FromExtRef
        {
            get { return fromExtRef; }
            set { fromExtRef = value; }
        }
        public string FromPin
        {
            get { return fromPin; }
            set { fromPin = value; }
        }
        public string ToElement
        {
            get { return toElement; }
            set { toElement = value; }
        }
        public string ToID
        {
            get { return toID; }
            set { toID = value; }
        }
        public string ToIID
        {
            get { return toIID; }
            set { toIID = value; }
        }
        public string ToExtRef
        {
            get { return toExtRef; }
            set { toExtRef = value; }
        }
        public string ToPin
        {
            get { return toPin; }
            set { toPin = value; }
        }
        public XmlNode XmlConnect
        {
            get { return xmlNode; }
            set { xmlNode = value; }
        }
        /// <summary>
        /// Returns true only when the chosen helper returns an empty or whitespace string, which
        /// for a set GUID means both ends matched in either direction. A "NONEXISTENT" result or a
        /// GUID from a one-end match gives false.
        /// </summary>
        public bool ConnectionsExist(ConnectionsList e)
        {
      
          // If either end is a "BUS" or "DCBUS" element, pins are ignored and only GUIDs are
          // compared. Any other pair of elements must also agree on pins.
          if ((e.fromElement == "BUS" || e.fromElement == "DCBUS" ) || (e.toElement == "BUS" || e.toElement == "DCBUS") )
          {
              string match = ConnectionsExistByOtiGUIDNoPin(e);
              if (string.IsNullOrWhiteSpace(match) && match != "NONEXISTENT")
              {
                  return true;
              }
              else
                  return false;
          }
          else
          {
              string match = ConnectionsExistByOtiGUIDWithPin(e);
              if (string.IsNullOrWhiteSpace(match) && match != "NONEXISTENT")
              {
                  return true;
              }
              else
                  return false;
          }
           
          
        }


        /// <summary>
        /// If the connection exists then a string.empty is returned,
        /// else if a connection exists between the two original elements
        /// then the otiguid of the matching (not the selected) is returned
        /// if the connection doesnt exist then NONEXISTENT is returned
        /// </summary>
        public string ConnectionsExistByOtiGUIDWithPin(ConnectionsList e)
        {
            // Convenience overload that discards the unmatched GUID and returns only the match
            // result.
            string nonMatched = string.Empty;
            return ConnectionsExistByOtiGUIDWithPin(e, out nonMatched);
        }

        /// <summary>
        /// The first test compares e's From end with this From end, and the second with this To
        /// end. For example, take this as A pin 1 to B pin 2. Then e = A pin 1 to B pin 2, or B pin
        /// 2 to A pin 1, returns empty. e = A pin 1 to C pin 3 returns B with nonMatched = C. e = D
        /// pin 1 to anything returns "NONEXISTENT".
        /// </summary>
        public string ConnectionsExistByOtiGUIDWithPin(ConnectionsList e, out string nonMatched)
        {
            nonMatched = string.Empty;
            if (e.FromOtiGuid == FromOtiGuid && e.FromPin == FromPin)
            {
              // Once the From end has matched in the forward direction, the reversed direction is
              // never tried, even if the To end does not match.
              if(e.ToOtiGuid == ToOtiGuid && e.ToPin == ToPin)
                return string.Empty;
              else
              {
                // nonMatched always receives e's To GUID. The return value is the GUID that this
                // connection has at that end.
                nonMatched = e.ToOtiGuid;
                return ToOtiGuid;
              }
            }
            else if (e.FromOtiGuid == ToOtiGuid && e.FromPin == ToPin)
            {
                if(e.ToOtiGuid == FromOtiGuid && e.ToPin == FromPin)
                    return string.Empty;
                else
                {
                  // In the reversed case the end paired with e's From is this To, so this From
                  // GUID is returned as the other end.
                  nonMatched = e.ToOtiGuid;
                return FromOtiGuid;
                }
            }
            else
                return "NONEXISTENT";
        }

        /// <summary>
        /// If the connection exists then a string.empty is returned,
        /// else if a connection exists between the two original elements
        /// then the otiguid of the matching (not the selected) is returned
        /// if the connection doesnt exist then NONEXISTENT is returned
        /// </summary>
        public string ConnectionsExistByOtiGUIDNoPin(ConnectionsList e)
        {
            // Convenience overload that discards the unmatched GUID.
            string nonMatched = string.Empty;
            return  ConnectionsExistByOtiGUIDNoPin(e, out nonMatched);
        }

        /// <summary>
        /// Same decision tree as the pin version but on GUIDs alone. For example, with this as A to
        /// B, e = B to A returns empty, e = B to C returns A with nonMatched = C, and e = C to A
        /// returns "NONEXISTENT" because only e's From end is tested first.
        /// </summary>
        public string ConnectionsExistByOtiGUIDNoPin(ConnectionsList e, out string nonMatched)
        {
            nonMatched = string.Empty;
            if (e.FromOtiGuid == FromOtiGuid)
            {
                if (e.ToOtiGuid == ToOtiGuid)
                    return string.Empty;
                else
                {
                    nonMatched = e.ToOtiGuid;
                    return ToOtiGuid;
                }
            }
            else if (e.FromOtiGuid == ToOtiGuid)
            {
                if (e.ToOtiGuid == FromOtiGuid)
                    return string.Empty;
                else
                {
                    nonMatched = e.ToOtiGuid;
                    return FromOtiGuid;
                }
            }
            else
                return "NONEXISTENT";
        }

        /// <summary>
        /// Matches on element IDs and pins, not GUIDs, in either direction. Because &amp;&amp;
        /// binds tighter than ||, each line is a full forward or reversed match.
        /// </summary>
        public bool ConnectionsExistWithPin(ConnectionsList e)
        {
            if (e.FromID == FromID && e.ToID == toID && e.ToPin == ToPin && e.fromPin == FromPin
                    || e.FromID == ToID && e.ToID == FromID && e.ToPin == FromPin && e.fromPin == ToPin)
                return true;
            else
                return false;
         
        }

        /// <summary>
        /// Returns true when both lists hold the same X/Y sequence, forwards or backwards. For
        /// example, [(1,1),(2,2)] matches [(2,2),(1,1)] through the reverse pass. D2D coordinates
        /// are ignored.
        /// </summary>
        public bool SamePolyLine(ConnectionsList e)
        {
            try
            {
              
                bool samePoint = false;
                // A null list on e with a non-null list here counts as the same. If this list is
                // null, the Count call throws and the catch returns false.
                if (e.Points == null && Points != null) return true;
                // Lists of different lengths never match. Equal lengths also guarantee that the
                // index lookups below stay in range.
                if (e.Points.Count != Points.Count)
                    return samePoint;
               
                int count = 0;
                foreach (PointsPolyLine p in e.Points)
                {
                    if (p.X != Points[count].X || p.Y != Points[count].Y)
                    {
                        samePoint = false;
                        break;
                    }
                    count++;
                    samePoint =  true;
                   
                }
                // The reverse pass runs only when the forward pass failed. Two empty lists leave
                // samePoint false through both loops, so they do not count as the same.
                if (!samePoint)
                {
                    // Walks e's points from last to first while walking this list from first to
                    // last.
                    int first2Last = e.Points.Count - 1;
                    int count2 = 0;
                    for (int i = first2Last; i > -1; i--)
                    {
                        if (Points[count2].X != e.points[i].X || Points[count2].Y != e.points[i].Y)
                        {
                            samePoint = false;
                            break;
                        }
                        count2++;
                        samePoint = true;
                    }
                }
                return samePoint;
            }
            catch (Exception) { return false; }

      }

        /// <summary>
        /// The IID pairing and the pin pairing are checked independently. For example, this = IID 1
        /// pin a to IID 2 pin b matches e = IID 1 pin b to IID 2 pin a, because the IIDs agree
        /// forwards and the pins agree reversed.
        /// </summary>
        public bool SameConnectionByIIDAndPin(ConnectionsList e)
        {
            if (e.fromIID == fromIID && e.ToIID == toIID || e.fromIID == ToIID && e.ToIID == fromIID)
            {
                if ((e.toPin == toPin && e.fromPin == fromPin) ||
                    (e.fromPin == toPin && e.toPin == fromPin))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Requires IIDs and pins to match, forward or reversed as a whole, and the PdeAction
        /// strings to be equal.
        /// </summary>
        public bool ConnectionsExistAndAction(ConnectionsList e)
        {
            if (e.fromIID == fromIID && e.ToIID == toIID && e.fromPin == fromPin && e.ToPin == toPin && e.pdeAction == pdeAction  
                    || e.fromIID == ToIID && e.ToIID == fromIID && e.fromPin == toPin && e.toPin == fromPin && e.pdeAction == pdeAction)
                return true;
            else
                return false;

        }

        /// <summary>
        /// Like ConnectionsExistAndAction, but it requires e's action to be exactly "Modify" and
        /// does not look at this instance's action.
        /// </summary>
        public bool ConnectionsExistForModify(ConnectionsList e)
        {
            if (e.fromIID == fromIID && e.ToIID == toIID && e.fromPin == fromPin && e.ToPin == toPin && e.pdeAction == "Modify"
                    || e.fromIID == ToIID && e.ToIID == fromIID && e.fromPin == toPin && e.toPin == fromPin && e.pdeAction == "Modify")
                return true;
            else
                return false;

        }
        /// <summary>
        /// Adds the identity, pin, action and reference fields as attributes on the XmlConnect node
        /// and returns that same node, not a new one. GUIDs are not written here.
        /// XmlAttributeCollection.Append replaces an attribute of the same name, so a second call
        /// overwrites the values, but it adds another POINTS element.
        /// </summary>
        public XmlNode ReturnXmlNode(XmlDocument doc)
        {

            // Throws if XmlConnect was never set, because xmlNode is dereferenced straight away.
            XmlAttribute att = doc.CreateAttribute("FromElement");
            att.Value = fromElement;
            xmlNode.Attributes.Append(att);


            att = doc.CreateAttribute("FromID");
            att.Value = fromID;
            xmlNode.Attributes.Append(att);

            att = doc.CreateAttribute("FromIID");
            att.Value = fromIID;
            xmlNode.Attributes.Append(att);


            att = doc.CreateAttribute("FromPin");
            att.Value = fromPin;
            xmlNode.Attributes.Append(att);

            att = doc.CreateAttribute("ToID");
            att.Value = toID;
            xmlNode.Attributes.Append(att);


            att = doc.CreateAttribute("ToIID");
            att.Value = toIID;
            xmlNode.Attributes.Append(att);


            att = doc.CreateAttribute("ToElement");
            att.Value = toElement;
            xmlNode.Attributes.Append(att);

            att = doc.CreateAttribute("ToPin");
            att.Value = toPin;
            xmlNode.Attributes.Append(att);


            att = doc.CreateAttribute("PdeAction");
            att.Value = pdeAction;
            xmlNode.Attributes.Append(att);

            att = doc.CreateAttribute("ToExtRef");
            att.Value = toExtRef;
            xmlNode.Attributes.Append(att);

            // The FromExtRef attribute is built here but appended only after the points block, so
            // it ends up as the last attribute.
            att = doc.CreateAttribute("FromExtRef");
            att.Value = fromExtRef;
            try
            {
                // Deleted connections and connections with no points get attributes only, with no
                // POINTS child.
                if (pdeAction != "Delete" && Points != null && Points.Count > 0)
                {
                    XmlNode pointsNode = doc.CreateNode(XmlNodeType.Element, "POINTS", null);
                    xmlNode.AppendChild(pointsNode);

                    foreach (PointsPolyLine p in Points)
                    {
                        XmlNode pointNode = doc.CreateNode(XmlNodeType.Element, "POINT", null);
                        XmlAttribute xAtt = doc.CreateAttribute("X");
                        XmlAttribute yAtt = doc.CreateAttribute("Y");
                        xAtt.Value = p.X;
                        yAtt.Value = p.Y;
                        pointNode.Attributes.Append(xAtt);
                        pointNode.Attributes.Append(yAtt);

                        XmlAttribute xD2DAtt = doc.CreateAttribute("X_D2D");
                        XmlAttribute yD2DAtt = doc.CreateAttribute("Y_D2D");
                        xD2DAtt.Value = p.XD2D;
                        yD2DAtt.Value = p.YD2D;
                        pointNode.Attributes.Append(xD2DAtt);
                        pointNode.Attributes.Append(yD2DAtt);

                        // Points go into the node's first child. That child is the POINTS element
                        // just added only when the node had no children before this call.
                        xmlNode.ChildNodes[0].AppendChild(pointNode);
                    }
                }
            }
            catch (Exception)
            { 
            }
            // This append runs whether or not the points block threw, since the catch swallows any
            // exception.
            xmlNode.Attributes.Append(att);


            return xmlNode;
        }

        /// <summary>
        /// Writes the same attributes as ReturnXmlNode, appends FromExtRef in line with the others,
        /// and also writes FromOtiGuid and ToOtiGuid. It has the same XmlConnect precondition and
        /// the same first-child rule for points.
        /// </summary>
        public XmlNode ReturnXmlNodeWithOtiGuide(XmlDocument doc)
        {
            XmlAttribute att = doc.CreateAttribute("FromElement");
            att.Value = fromElement;
            xmlNode.Attributes.Append(att);


            att = doc.CreateAttribute("FromID");
            att.Value = fromID;
            xmlNode.Attributes.Append(att);

            att = doc.CreateAttribute("FromIID");
            att.Value = fromIID;
            xmlNode.Attributes.Append(att);


            att = doc.CreateAttribute("FromPin");
            att.Value = fromPin;
            xmlNode.Attributes.Append(att);

            att = doc.CreateAttribute("ToID");
            att.Value = toID;
            xmlNode.Attributes.Append(att);


            att = doc.CreateAttribute("ToIID");
            att.Value = toIID;
            xmlNode.Attributes.Append(att);


            att = doc.CreateAttribute("ToElement");
            att.Value = toElement;
            xmlNode.Attributes.Append(att);

            att = doc.CreateAttribute("ToPin");
            att.Value = toPin;
            xmlNode.Attributes.Append(att);


            att = doc.CreateAttribute("PdeAction");
            att.Value = pdeAction;
            xmlNode.Attributes.Append(att);

            att = doc.CreateAttribute("ToExtRef");
            att.Value = toExtRef;
            xmlNode.Attributes.Append(att);

            att = doc.CreateAttribute("FromExtRef");
            att.Value = fromExtRef;
            xmlNode.Attributes.Append(att);

            att = doc.CreateAttribute("FromOtiGuid");
            att.Value = fromOtiGuid;
            xmlNode.Attributes.Append(att);

            att = doc.CreateAttribute("ToOtiGuid");
            att.Value = toOtiGuid;
            xmlNode.Attributes.Append(att);

            try
            {
                if (pdeAction != "Delete" && Points != null && Points.Count > 0)
                {
                    XmlNode pointsNode = doc.CreateNode(XmlNodeType.Element, "POINTS", null);
                    xmlNode.AppendChild(pointsNode);

                    foreach (PointsPolyLine p in Points)
                    {
                        XmlNode pointNode = doc.CreateNode(XmlNodeType.Element, "POINT", null);
                        XmlAttribute xAtt = doc.CreateAttribute("X");
                        XmlAttribute yAtt = doc.CreateAttribute("Y");
                        xAtt.Value = p.X;
                        yAtt.Value = p.Y;
                        pointNode.Attributes.Append(xAtt);
                        pointNode.Attributes.Append(yAtt);

                        XmlAttribute xD2DAtt = doc.CreateAttribute("X_D2D");
                        XmlAttribute yD2DAtt = doc.CreateAttribute("Y_D2D");
                        xD2DAtt.Value = p.XD2D;
                        yD2DAtt.Value = p.YD2D;
                        pointNode.Attributes.Append(xD2DAtt);
                        pointNode.Attributes.Append(yD2DAtt);

                        // As in ReturnXmlNode, this relies on POINTS being the node's first child.
                        xmlNode.ChildNodes[0].AppendChild(pointNode);
                    }
                }
            }
            catch (Exception)
            {
            }
            xmlNode.Attributes.Append(att);


            return xmlNode;
        }
    }    
    

    public partial class ElementAttributes
    {
        private Dictionary<string, int> attributeIndex;
        private string elementType;

        /// <summary>
        /// Keeps the caller's dictionary itself, so later changes to it by either side are seen by
        /// both.
        /// </summary>
        public ElementAttributes(Dictionary<string, int> Index, string type)
        {
            elementType = type;
            attributeIndex = Index;
        }

        /// <summary>
        /// Starts with an empty index and an empty type string instead of nulls.
        /// </summary>
        public ElementAttributes()
        {
            attributeIndex = new Dictionary<string, int>();
            elementType = "";
        }
        public string ElementType
        {
            get { return elementType; }
            set { elementType = value; }
        }
        public Dictionary<string, int> AttributeIndex
        {
            get { return attributeIndex; }
            set { attributeIndex = value; }
        }
        /// <summary>
        /// Compares only the type strings with ordinary string equality; the attribute indexes play
        /// no part.
        /// </summary>
        public bool ElementTypeExists(ElementAttributes other)
        {
            if(this.elementType == other.elementType)
            {
     
                return true;
            }
            else
                return false;
        }
    }

    public partial class ProxiesClass
    {
        /// <summary>
        /// Pairs a network entry with one proxy, both identified by GUID and IID, plus a proxy
        /// number, all as strings.
        /// </summary>
        private string cznetOtiGUID;
        private string cznetIID;
        private string proxyOtiGUID;
        private string proxyIID;
        private string proxyNumber;

        public ProxiesClass()
        {
        }
        /// <summary>
        /// Copies all five values through the properties, so the new instance no longer depends on
        /// the source object.
        /// </summary>
        public ProxiesClass(ProxiesClass p)
        {
            this.CZNetIID = p.CZNetIID;
            this.CZNetOtiGUID = p.CZNetOtiGUID;
            this.ProxyOtiGUID = p.ProxyOtiGUID;
            this.ProxyIID = p.ProxyIID;
            this.ProxyNumber = p.ProxyNumber;
        }
        public string ProxyNumber
        {
            get { return proxyNumber; }
            set { proxyNumber = value; }
        }
        public string CZNetOtiGUID
        {
            get { return cznetOtiGUID; }
            set { cznetOtiGUID = value; }
        }
        public string CZNetIID
        {
            get { return cznetIID; }
            set { cznetIID = value; }
        }
        public string ProxyOtiGUID
        {
            get { return proxyOtiGUID; }
            set { proxyOtiGUID = value; }
        }
        public string ProxyIID
        {
            get { return proxyIID; }
            set { proxyIID = value; }
        }
    }

    /// <summary>
    /// Location of a proxy, stored as strings with no parsing.
    /// </summary>
    public class ProxyLocXY
    {
        private string locx;
        private string locy;

        public string LocX
        {
            get { return locx; }
            set { locx = value; }
        }
        public string LocY
        {
            get { return locy; }
            set { locy = value; }
        }
    }
    public class ProxyModification
    {
        /// <summary>
        /// Set on its own through the property. Nothing here keeps it equal to the number of
        /// entries in proxyNLoc.
        /// </summary>
        private int numberOfProxies;
        private Dictionary<string, ProxyLocXY> proxyNLoc;
        public ProxyModification()
        {
            numberOfProxies = 0;
            // Starts with zero proxies and an empty location map, so callers can add entries at
            // once.
            proxyNLoc = new Dictionary<string, ProxyLocXY>();
        }
        public int NumberOfProxies
        {
            get { return numberOfProxies; }
            set { numberOfProxies = value; }
        }
        public Dictionary<string, ProxyLocXY> ProxyNLoc
        {
            get { return proxyNLoc; }
            set { proxyNLoc = value; }
        }
    }
    public class ConnecterAndElements
    {
        private string element1;
        private string element1Type;
        private string element1OtiGUID;
        private string element1IID;
        private string element2;
        private string element2Type;
        private string element2OtiGUID;
        private string element2IID;

        /// <summary>
        /// Compares names, IIDs and GUIDs in one fixed orientation. Element types are ignored, and
        /// a connection with its ends swapped is not equal.
        /// </summary>
        public bool ConnectionsEqual(ConnecterAndElements e)
        {
            if (element1 == e.element1 && element1IID == e.element1IID
                && element1OtiGUID == e.element1OtiGUID
                && element2 == e.element2
                && element2IID == e.element2IID
                && element2OtiGUID == e.element2OtiGUID)
                return true;
            else return false;
        }
        public string Element1
        {
            get { return element1; }
            set { element1 = value; }
        }
        public string Element2
        {
            get { return element2; }
            set { element2 = value; }
        }
        public string Element1OtiGUID
        {
            get { return element1OtiGUID; }
            set { element1OtiGUID = value; }
        }
        public string Element2OtiGUID
        {
            get { return element2OtiGUID; }
            set { element2OtiGUID = value; }
        }
        public string Element1Type
        {
            get { return element1Type; }
            set { element1Type = value; }
        }
        public string Element2Type
        {
            get { return element2Type; }
            set { element2Type = value; }
        }
        public string Element1IID
        {
            get { return element1IID; }
            set { element1IID = value; }
        }
        public string Element2IID
        {
            get { return element2IID; }
            set { element2IID = value; }
        }
    }

    /// <summary>
    /// Pairs an accept flag, which defaults to false, with an action string.
    /// </summary>
    public class MergedData
    {
        private bool acceptResult;
        private string pdeAction;

        public bool AcceptResult
        {
            get { return acceptResult; }
            set { acceptResult = value; }
        }
        public string PdeAction
        {
            get { return pdeAction; }
            set { pdeAction = value; }
        }
    }

    public partial class MergedResults
    {
        private string elementType;
        private List<string> values;
        private bool acceptResult;

         /// <summary>
         /// acceptResult is not set here, so it stays false until assigned.
         /// </summary>
         public MergedResults()
        {
            elementType = string.Empty;
            values = new List<string>();
        }

        public bool AcceptResult
        {
            get { return acceptResult; }
            set { acceptResult = value; }
        }
        public string ElementType
        {
            get { return elementType; }
            set { elementType = value; }
        }

        public List<string> Values
        {
            get { return values; }
            set { values = value; }
        }
        
    }

    /// <summary>
    /// No access modifier, so the class is internal to its assembly. It holds one grounded
    /// element's type, pin, IID and GUID.
    /// </summary>
    class Grounding
    {
        private string elementType;
        private string pin;
        private string iid;
        private string otiGUID;

        public string ElementType
        {
            get { return elementType; }
            set { elementType = value; }
        }
        public string Pin
        {
            get { return pin; }
            set { pin = value; }
        }
        public string IID
        {
            get { return iid; }
            set { iid = value; }
        }
        public string OtiGUID
        {
            get { return otiGUID; }
            set { otiGUID = value; }
        }
    }
}

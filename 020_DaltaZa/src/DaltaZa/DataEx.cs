/*
 * Builds an in-memory table of geometric-network connectivity. Each edge or junction feature gets
 * one row with its class alias, an OID key and a unique ID, plus up to 22 connection slots (From,
 * then To1..To21); each slot holds a class name, an "{OID}_{classID}" key and a unique ID.
 * InitConnectionDataSet must run first, because every row array is sized from m_dtGNCons' column
 * count. CreateConnectionsForFeatureClass passes each class to the simple-edge, simple-junction or
 * complex-edge routine, which fill slots through SetColVals and hand finished rows to
 * AddToGNConsDictionary. Busbars are handled in two passes: one records which busbar owns each
 * allowed junction in m_htBusBarJunctions, and the MarkBusBarSwitches pass uses it to group
 * busbars into m_htMergedBusBars.
 */
#region Namespaces

using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using TELTERIX;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

#endregion

namespace DaltaZa
{
    public partial class DataEx
    {
        /// <summary>
        /// Creates the connection table with 69 string columns of up to 255 characters. The first
        /// three are named after GNCon.FeatureType, OID and UID. Rows are indexed elsewhere by
        /// these enum values cast to int, so those values must match positions 0–2. Also starts an
        /// empty m_htComplexEdges and always returns true.
        /// </summary>
        private bool InitConnectionDataSet()
        {
            m_dsGNCons = new DataSet("GeometricNetworkConnections");
            m_dtGNCons = new DataTable("GNCons");
            System.Data.DataColumn cOfeatureType = new System.Data.DataColumn(GNCon.FeatureType.ToString());
            cOfeatureType.DataType = System.Type.GetType("System.String");
            cOfeatureType.MaxLength = 255;
            m_dtGNCons.Columns.Add(cOfeatureType);
            System.Data.DataColumn cOfid = new System.Data.DataColumn(GNCon.OID.ToString());
            cOfid.DataType = System.Type.GetType("System.String");
            cOfid.MaxLength = 255;
            m_dtGNCons.Columns.Add(cOfid);
            System.Data.DataColumn cOUID = new System.Data.DataColumn(GNCon.UID.ToString());
            cOUID.DataType = System.Type.GetType("System.String");
            cOUID.MaxLength = 255;
            m_dtGNCons.Columns.Add(cOUID);

            // Twenty-two slots in all: slot 0 is From (columns 3–5) and slot n is To{n}, so To21
            // takes columns 66–68. SetColVals computes 3 + slot*3, so the column order here and
            // the slot numbers used by callers must stay in step.
            AddColToGNCon("From");
            AddColToGNCon("To1");
            AddColToGNCon("To2");
            AddColToGNCon("To3");
            AddColToGNCon("To4");
            AddColToGNCon("To5");
            AddColToGNCon("To6");
            AddColToGNCon("To7");
            AddColToGNCon("To8");
            AddColToGNCon("To9");
            AddColToGNCon("To10");
            AddColToGNCon("To11");
            AddColToGNCon("To12");
            AddColToGNCon("To13");
            AddColToGNCon("To14");
            AddColToGNCon("To15");
            AddColToGNCon("To16");
            AddColToGNCon("To17");
            AddColToGNCon("To18");
            AddColToGNCon("To19");
            AddColToGNCon("To20");
            AddColToGNCon("To21");
            m_dtGNCons.AcceptChanges();
            m_dsGNCons.Tables.Add(m_dtGNCons);
            m_dsGNCons.AcceptChanges();
            m_htComplexEdges = new Hashtable();
            return true;
        }

        /// <summary>
        /// Appends three string columns named from the suffix, e.g. "To3" gives To3Type, To3OID and
        /// To3UID. The order Type, OID, UID must match the offsets 0, 1 and 2 at which SetColVals
        /// writes the class name, the key and the unique ID.
        /// </summary>
        private void AddColToGNCon(string ColSuffix)
        {
            //ToType
            string sColName = string.Format("{0}Type", ColSuffix);
            System.Data.DataColumn cOfeatureType = new System.Data.DataColumn(sColName);
            cOfeatureType.DataType = System.Type.GetType("System.String");
            cOfeatureType.MaxLength = 255;
            m_dtGNCons.Columns.Add(cOfeatureType);

            sColName = string.Format("{0}OID", ColSuffix);
            System.Data.DataColumn cOfid = new System.Data.DataColumn(sColName);
            cOfid.DataType = System.Type.GetType("System.String");
            cOfid.MaxLength = 255;
            m_dtGNCons.Columns.Add(cOfid);

            sColName = string.Format("{0}UID", ColSuffix);
            System.Data.DataColumn cOUID = new System.Data.DataColumn(sColName);
            cOUID.DataType = System.Type.GetType("System.String");
            cOUID.MaxLength = 255;
            m_dtGNCons.Columns.Add(cOUID);
            m_dsGNCons.AcceptChanges();
        }

        /// <summary>
        /// Overload that never runs the busbar merge pass.
        /// </summary>
        private void CreateConnectionsForFeatureClass(IFeatureClass fclass)
        {
            CreateConnectionsForFeatureClass(fclass, false);
        }

        /// <summary>
        /// Adds connection data for one feature class, using only the network of the class's
        /// feature dataset.
        /// </summary>
        private void CreateConnectionsForFeatureClass(IFeatureClass fclass, bool MarkBusBarSwitches)
        {
            IFeatureDataset fds = fclass.FeatureDataset as IFeatureDataset;
            INetworkCollection nc = (INetworkCollection)fds;

            // A class outside any feature dataset gives a null fds, and casting null yields null,
            // so such classes are ignored.
            if (nc == null)
            {
                return;
            }

            // With no network there is nothing to connect. When marking is requested,
            // m_htMergedBusBars is still reset, so it never keeps groups from an earlier class.
            if (nc.GeometricNetworkCount == 0)
            {
                if (MarkBusBarSwitches)
                {
                    m_htMergedBusBars = new Hashtable();
                }
                return;
            }
            // Only the first geometric network of the dataset is read; any others are ignored.
            IGeometricNetwork gn = nc.get_GeometricNetwork(0);
            INetwork n = gn.Network;

            // The merge runs before the per-type routine. For a complex-edge busbar class, it
            // therefore reads m_htBusBarJunctions as earlier calls left it, not as this call's
            // SetConsForComplexEdge will fill it.
            if (MarkBusBarSwitches)
            {
                SetConsForComplexEdgeBusBar(fclass, n);
            }


            // Only these three feature types produce rows; any other type returns with nothing
            // added.
            if (fclass.FeatureType == esriFeatureType.esriFTSimpleEdge)
            {
                SetConsForSimpleEdge(fclass, n);
            }
            else if (fclass.FeatureType == esriFeatureType.esriFTSimpleJunction)
            {
                SetConsForSimpleJunction(fclass, n);
            }
            else if (fclass.FeatureType == esriFeatureType.esriFTComplexEdge)
            {
                SetConsForComplexEdge(fclass, n);
            }
        }

        /// <summary>
        /// Rewrites every feature of the class so its geometry carries point IDs. Each feature's
        /// shape copy is made PointIDAware, and each segment gets from/to IDs equal to its segment
        /// index and that index plus one. The shape is then assigned back and stored. Example:
        /// segment indexes 0, 1, 2 get ID pairs (0,1), (1,2), (2,3), so neighbouring segments share
        /// the ID of their common vertex. The shape must be a segment collection, such as a
        /// polyline or polygon.
        /// </summary>
        private void SetPointIDAwareForFeature(IFeatureClass featClass)
        {
            IFeatureCursor annotationCursors = featClass.Search(null, true);
            IFeature currAnnotFeature = annotationCursors.NextFeature();
            while (currAnnotFeature != null)
            {
                // ShapeCopy gives a geometry that can be edited freely; it only reaches the
                // feature when assigned to Shape and persisted by Store below.
                IPointIDAware pointIdAwareGeometry = currAnnotFeature.ShapeCopy as IPointIDAware;
                pointIdAwareGeometry.PointIDAware = true;

                ISegmentCollection pSegCol = pointIdAwareGeometry as ISegmentCollection;
                IEnumSegment pEnumSegment = pSegCol.EnumSegments;
                ISegment pSegment;

                int Part = 0;
                int SegInd = 0;

                // Next fills Part and SegInd for the returned segment and leaves pSegment null
                // once the segments are exhausted, which ends the loop.
                pEnumSegment.Next(out pSegment, ref Part, ref SegInd);

                while (pSegment != null)
                {
                    ISegmentID pSegID = pSegment as ISegmentID;
                    pSegID.SetIDs(SegInd, SegInd + 1);

                    pEnumSegment.Next(out pSegment, ref Part, ref SegInd);
                }

                currAnnotFeature.Shape = pointIdAwareGeometry as IGeometry;
                currAnnotFeature.Store();
                currAnnotFeature = annotationCursors.NextFeature();
            }
        }

        /// <summary>
        /// Groups sub-edge records by EdgeID. The first record for an ID creates a new set under
        /// that key, and later records are added to the existing set. The dictionary is modified in
        /// place and never replaced.
        /// </summary>
        private void SaveComplexEdge(ref Dictionary<string, HashSet<ComplexEdges>> CXEdges, string EdgeID, string FromNode, string ToNode)
        {
            HashSet<ComplexEdges> setCXEdges;
            ComplexEdges treeCXEdges;

            if (!CXEdges.ContainsKey(EdgeID))
            {
                setCXEdges = new HashSet<ComplexEdges>();

                treeCXEdges = new ComplexEdges();
                treeCXEdges.EdgeID = EdgeID;
                treeCXEdges.FromID = FromNode;
                treeCXEdges.ToID = ToNode;
                setCXEdges.Add(treeCXEdges);

                CXEdges.Add(treeCXEdges.EdgeID, setCXEdges);
                EdgeID = treeCXEdges.EdgeID;
            }
            else
            {
                ComplexEdges treeCXEdges1 = new ComplexEdges()
                {
                    EdgeID = EdgeID,
                    FromID = FromNode,
                    ToID = ToNode
                };
                CXEdges[treeCXEdges1.EdgeID].Add(treeCXEdges1);
            }
        }

        /// <summary>
        /// Finds the outer end junctions of a complex edge feature, which the network may split
        /// into several edge elements. With no elements it returns false and both outputs are 0.
        /// With one element, the outputs are that element's from and to junction EIDs. With
        /// several, each element is recorded as a sub-edge and sent to MongoDB, and the outputs are
        /// the first element's from junction and the last element's to junction. In that case the
        /// EdgeID argument is overwritten before use.
        /// </summary>
        private bool GetComplexEdgeFeatureNodes(IFeature pFeature, INetElements pNetEls, INetwork n, string EdgeID, out int iFromNodeEID, out int iToNodeEID)
        {
            int iFromOrToEID;
            IEnumNetEID pEnumID = pNetEls.GetEIDs(pFeature.Class.ObjectClassID, pFeature.OID, esriElementType.esriETEdge);
            int iCnt = pEnumID.Count;
            int iTmpNodeEID;
            INetTopology ntp = n as INetTopology;

            Dictionary<string, HashSet<ComplexEdges>> CXEdges = new Dictionary<string, HashSet<ComplexEdges>>();

            iFromNodeEID = iToNodeEID = 0;

            iTmpNodeEID = pEnumID.Next();

            // Count does not depend on the Next call above; zero means the feature has no edge
            // elements in the network.
            if (pEnumID.Count == 0)
            {
                iFromNodeEID = iToNodeEID = 0;
                return false;
            }

            // Reset is needed because Next was already called once above, which moved past the
            // single element.
            if (pEnumID.Count == 1)
            {
                pEnumID.Reset();
                iTmpNodeEID = pEnumID.Next();
                ntp.GetFromToJunctionEIDs(iTmpNodeEID, out iFromNodeEID, out iToNodeEID);
                return true;
            }

            // Each pass takes a new enumeration and resets it, so no pass starts from a position
            // left by an earlier one.
            pEnumID = pNetEls.GetEIDs(pFeature.Class.ObjectClassID, pFeature.OID, esriElementType.esriETEdge);
            iCnt = pEnumID.Count;

            pEnumID.Reset();
            iTmpNodeEID = pEnumID.Next();

            //Save each sub edges to its list
            while (iTmpNodeEID != 0)
            {
                // The loop relies on Next returning 0 after the last element. For each element,
                // its two end junctions and the element itself are turned into keys of the form
                // "{class}_{OID}", using the QueryIDs outputs as they are named here.
                ntp.GetFromToJunctionEIDs(iTmpNodeEID, out iFromNodeEID, out iToNodeEID);
                int junctionFromOID;
                int junctionFromClassID;
                int fromSubId;
                pNetEls.QueryIDs(iFromNodeEID, esriElementType.esriETJunction, out junctionFromOID, out junctionFromClassID, out fromSubId);

                int junctionToOID;
                int junctionToClassID;
                int toSubId;
                pNetEls.QueryIDs(iToNodeEID, esriElementType.esriETJunction, out junctionToOID, out junctionToClassID, out toSubId);

                int edgeOid;
                int edgeFeatureClassId;
                int edgeSubId;
                pNetEls.QueryIDs(iTmpNodeEID, esriElementType.esriETEdge, out edgeOid, out edgeFeatureClassId, out edgeSubId);

                // Every element of one feature yields the same class and OID, so all sub-edges
                // share one set. For example, class 12 with OID 345 gives "12_345" for each
                // element. The value from the last element is also the key passed to MongoDB after
                // the loop.
                EdgeID = string.Format("{0}_{1}", edgeFeatureClassId,   edgeOid);

                SaveComplexEdge(ref CXEdges, EdgeID, string.Format("{0}_{1}", junctionFromClassID, junctionFromOID),
                    string.Format("{0}_{1}", junctionToClassID, junctionToOID));

                iTmpNodeEID = pEnumID.Next();
            }

            //Save to MongoDB
            MongoDB.SaveComplexEdge(EdgeID, CXEdges);

            // A third enumeration finds the outer ends: the first element's from junction and,
            // through Last, the last element's to junction. The inner ends go into iFromOrToEID
            // and are discarded. If the elements come as (J1,J2), (J2,J3), (J3,J4), the result is
            // J1 and J4.
            pEnumID = pNetEls.GetEIDs(pFeature.Class.ObjectClassID, pFeature.OID, esriElementType.esriETEdge);
            int icnt = pEnumID.Count;
            pEnumID.Reset();
            //Find the actual from and to.
            iTmpNodeEID = pEnumID.Next();
            ntp.GetFromToJunctionEIDs(iTmpNodeEID, out iFromNodeEID, out iFromOrToEID);

            iTmpNodeEID = pEnumID.Last();
            ntp.GetFromToJunctionEIDs(iTmpNodeEID, out iFromOrToEID, out iToNodeEID);

            return true;
        }

        /// <summary>
        /// Walks every feature of a complex edge class. Features whose end junctions cannot be
        /// resolved (no elements, or a COM error) are skipped. Non-busbar classes get one row with
        /// the from junction in slot 0 and the to junction in slot 1, plus a line attribute entry.
        /// Busbar classes get no row; instead, each end junction of an allowed equipment class is
        /// recorded against the busbar it belongs to.
        /// </summary>
        private void SetConsForComplexEdge(IFeatureClass fclass, INetwork n)
        {
            string sfrom = string.Empty;
            string sTo1 = string.Empty;
            string sTo2 = string.Empty;
            int iOID;
            int classID;
            IEnumNetEID pEnumID;
            int iCellID;
            int iFromNodeEID;
            int iToNodeEID;


            IFeatureCursor pCursor;
            IFeature pFeature;
            object[] vals;
            INetElements pNetEls;
            int iFromOID;
            int iFromSubType;
            int iToSubType;
            int iToOID;
            int iFeatureclassID;
            int iTmpNodeEID;
            int pID;
            int iFromOrToEID;
            string noviltage;
            string opvoltage;
            string phasesdesignation;
            string feederId;


            // Feature class IDs of the layers listed under AllowedEquipmentsForBusBarMark; names
            // without a resolvable ID are left out. A null or empty list leaves this empty, so no
            // busbar junction is ever recorded.
            ArrayList alAllowedBusEquip = new ArrayList();
            if (m_LAYERS[(int)GeoNetWorkLayers.AllowedEquipmentsForBusBarMark] != null && m_LAYERS[(int)GeoNetWorkLayers.AllowedEquipmentsForBusBarMark].Count > 0)
            {
                for (int j = 0; j < m_LAYERS[(int)GeoNetWorkLayers.AllowedEquipmentsForBusBarMark].Count; j++)
                {
                    if (GetFeatureClassID(m_LAYERS[(int)GeoNetWorkLayers.AllowedEquipmentsForBusBarMark][j]).Length > 0)
                    {
                        int iTmpID = m_GU.CInt(GetFeatureClassID(m_LAYERS[(int)GeoNetWorkLayers.AllowedEquipmentsForBusBarMark][j]));
                        alAllowedBusEquip.Add(iTmpID);
                    }
                }
            }

            INetTopology ntp = n as INetTopology;
            // m_htBusBarJunctions is created lazily and only for the busbar layer. It persists
            // across calls, so junctions recorded for earlier busbar classes stay recorded.
            if (IsOfLayer(fclass.AliasName, LayerNames.BUSBAR))
            {
                if (m_htBusBarJunctions == null)
                {
                    m_htBusBarJunctions = new Hashtable();
                }
            }

            string junctKey = string.Empty;
            string junctVal = string.Empty;
            Dictionary<string, HashSet<ComplexEdges>> CXEdges = new Dictionary<string, HashSet<ComplexEdges>>();

            pCursor = GetSpatialFeatureCursor(fclass);

            pFeature = pCursor.NextFeature();
            while (pFeature != null)
            {
                IFeature pFeat = pFeature; 
                INetworkFeature pNetFeature = (INetworkFeature)pFeat;
                iOID = pFeature.OID;
                classID = fclass.FeatureClassID;
                pNetEls = (INetElements)n;
                pEnumID = pNetEls.GetEIDs(classID, iOID, esriElementType.esriETEdge);
                pEnumID.Reset();
                iCellID = pEnumID.Count;

                CXEdges.Clear();
                // The first edge element's EID comes from this separate enumeration and is used
                // below only for the row's OID and UID values.
                iTmpNodeEID = pEnumID.Next();
                try
                {
                    // Only COM errors are caught here. The cursor must be advanced before
                    // continue, or the loop would process the same feature forever.
                    if (!GetComplexEdgeFeatureNodes(pFeature, pNetEls, n, pFeature.OID.ToString(), out iFromNodeEID, out iToNodeEID))
                    {
                        pFeature = pCursor.NextFeature();
                        continue;
                    }
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    pFeature = pCursor.NextFeature();
                    continue;
                }
                if (!IsOfLayer(fclass.AliasName, LayerNames.BUSBAR))
                {
                    // iFromOID and iCellID are reused as scratch for the first element's IDs; the
                    // third output, in iCellID, becomes the UID suffix.
                    pNetEls.QueryIDs(iTmpNodeEID, esriElementType.esriETEdge, out iFromOID, out iFeatureclassID, out iCellID);

                    vals = new object[m_dtGNCons.Columns.Count];


                    for (int i = 0; i < m_dtGNCons.Columns.Count; i++)
                    {
                        vals[i] = "";
                    }
                    vals[(int)GNCon.FeatureType] = fclass.AliasName;
                    // Example: if QueryIDs gives 7 as its second output and the class ID is 12,
                    // OID becomes "7_12". UID is the unique ID stored under "{feature OID}_{class
                    // ID}", followed by "-" and the third output.
                    vals[(int)GNCon.OID] = string.Format("{0}_{1}", iFeatureclassID, fclass.FeatureClassID);
                    vals[(int)GNCon.UID] = string.Format("{0}-{1}", m_htUniqueOIDEquipIDList[string.Format("{0}_{1}", pFeature.OID, fclass.FeatureClassID)], iCellID);


                    // Each end is resolved on its own. A failure on one end sets its flag and
                    // leaves that slot empty, while the other end can still fill its slot.
                    bool fNodeValues = false;
                    bool tNodeValues = false;
                    try
                    {

                        pNetEls.QueryIDs(iFromNodeEID, esriElementType.esriETJunction, out iFromOID, out iFromSubType, out iCellID);
                        SetColVals(0, iFromOID, iFromSubType, iCellID, ref vals);
                        sfrom = string.Format("{0}_{1}", iFromSubType, iFromOID);

                    }
                    catch (Exception)
                    {
                        fNodeValues = true;
                    }
                    try
                    {

                        pNetEls.QueryIDs(iToNodeEID, esriElementType.esriETJunction, out iToOID, out iToSubType, out iCellID);
                        SetColVals(1, iToOID, iToSubType, iCellID, ref vals);
                        sTo1 = string.Format("{0}_{1}", iToSubType, iToOID);
                    }
                    catch (Exception)
                    {
                        tNodeValues = true;
                    }

                    // Line attributes under "{OID}_{classID}", in this order: nominal voltage,
                    // operating voltage, class alias, feeder ID and phase designation. A field the
                    // class lacks (FindField returns -1) gives an empty string. ContainsKey keeps
                    // the first entry for a key and avoids the exception Hashtable.Add throws on a
                    // duplicate.
                    if (pFeature.HasOID == true)
                    {
                        var NominalVoltageIndex = pFeature.Fields.FindField("NOMINALVOLTAGE");
                        var OPERATINGVOLTAGEIndex = pFeature.Fields.FindField("OPERATINGVOLTAGE");
                        var FeederIdIndex = pFeature.Fields.FindField("FEEDERID");
                        var PhaseDesignationIndex = pFeature.Fields.FindField("PHASEDESIGNATION");

                        if (NominalVoltageIndex != -1)
                        {
                            noviltage = pFeature.get_Value(NominalVoltageIndex).ToString();
                        }
                        else
                        {
                            noviltage = String.Empty;
                        }
                        if (OPERATINGVOLTAGEIndex != -1)
                        {
                            opvoltage = pFeature.get_Value(OPERATINGVOLTAGEIndex).ToString();
                        }
                        else
                        {
                            opvoltage = String.Empty;
                        }
                        if (FeederIdIndex != -1)
                        {
                            feederId = pFeature.get_Value(FeederIdIndex).ToString();
                        }
                        else
                        {
                            feederId = String.Empty;
                        }
                        if (PhaseDesignationIndex != -1)
                        {
                            phasesdesignation = pFeature.get_Value(PhaseDesignationIndex).ToString();
                        }
                        else
                        {
                            phasesdesignation = String.Empty;
                        }
                        var Fclassid = fclass.FeatureClassID;
                        string classid = Fclassid.ToString();
                        string fclassname = fclass.AliasName.ToString();
                        var Foid = pFeature.OID;
                        string oid = Foid.ToString();
                        var key = string.Format("{0}_{1}", oid, classid);

                        if (!m_htLineKV.ContainsKey(key))
                        {
                            m_htLineKV.Add(key, new string[] { noviltage, opvoltage, fclassname, feederId, phasesdesignation });
                        }
                        noviltage=null;
                        opvoltage=null;
                        key = null;
                    }


                    // The row is added unless both ends failed.
                    if ((!fNodeValues) || !tNodeValues)
                    {
                        AddToGNConsDictionary(vals);
                    }
                }
                else
                {
                    // Busbar branch. Each end junction is keyed "{second}_{first}" from the
                    // QueryIDs outputs. It is recorded under its unique ID, with the busbar's
                    // "{OID}_{classID}" as value, only if it has a unique ID, is not yet claimed,
                    // and its first output is an allowed equipment class. The first busbar seen at
                    // a junction therefore keeps it.
                    pNetEls.QueryIDs(iFromNodeEID, esriElementType.esriETJunction, out iFromOID, out iFromSubType, out iCellID);
                    junctKey = string.Format("{0}_{1}", iFromSubType, iFromOID);
                    if (m_htUniqueOIDEquipIDList[junctKey] != null && !m_htBusBarJunctions.ContainsKey(m_htUniqueOIDEquipIDList[junctKey].ToString()) &&
                  alAllowedBusEquip.Contains(iFromOID))
                    {
                        m_htBusBarJunctions.Add(m_htUniqueOIDEquipIDList[junctKey].ToString(), string.Format("{0}_{1}", pFeature.OID, fclass.FeatureClassID));
                    }
                    pNetEls.QueryIDs(iToNodeEID, esriElementType.esriETJunction, out iToOID, out iToSubType, out iCellID);
                    junctKey = string.Format("{0}_{1}", iToSubType, iToOID);
                    if (m_htUniqueOIDEquipIDList[junctKey] != null && !m_htBusBarJunctions.ContainsKey(m_htUniqueOIDEquipIDList[junctKey].ToString()) &&
                 alAllowedBusEquip.Contains(iToOID))
                    {
                        m_htBusBarJunctions.Add(m_htUniqueOIDEquipIDList[junctKey].ToString(), string.Format("{0}_{1}", pFeature.OID, fclass.FeatureClassID));
                    }
                }

                pFeature = pCursor.NextFeature();
            }
        }

        /// <summary>
        /// Rebuilds m_htMergedBusBars from scratch for this class. For every edge element of every
        /// feature, both end junctions go to MergeBusBars together with the feature's OID. Busbars
        /// can be grouped through shared allowed equipment only if m_htBusBarJunctions was filled
        /// by an earlier SetConsForComplexEdge run on the busbar layer. While that map is null,
        /// only the switch-class rule in MergeBusBars applies.
        /// </summary>
        private void SetConsForComplexEdgeBusBar(IFeatureClass fclass, INetwork n)
        {
            int fclassID = fclass.FeatureClassID;
            m_htMergedBusBars = new Hashtable();

            int iOID;
            int classID;
            IEnumNetEID pEnumID;
            int iCellID;

            IFeatureCursor pCursor;
            IFeature pFeature;
            INetTopology ntp = (INetTopology)n;

            pCursor = GetSpatialFeatureCursor(fclass);
            pFeature = pCursor.NextFeature();

            while (pFeature != null)
            {
                IFeature pFeat = pFeature; 
                INetworkFeature pNetFeature = (INetworkFeature)pFeat;
                iOID = pFeature.OID;
                classID = fclass.FeatureClassID;
                INetElements pNetEls = (INetElements)n;
                pEnumID = pNetEls.GetEIDs(classID, iOID, esriElementType.esriETEdge);
                pEnumID.Reset();
                iCellID = pEnumID.Count;

                // The element count bounds the loop, so Next is called exactly once per element.
                for (int i = 0; i < iCellID; i++)
                {
                    int iTmpNodeEID;
                    int iFromNodeEID;
                    int iToNodeEID;
                    int iFromOID;
                    int iToOID;
                    int iSubID;
                    int iFromSubType;
                    int iToSubType;

                    iTmpNodeEID = pEnumID.Next();
                    ntp.GetFromToJunctionEIDs(iTmpNodeEID, out iFromNodeEID, out iToNodeEID);

                    // The first QueryIDs output goes in as MergeBusBars' FClassID and the second
                    // as FromOrToOID.
                    pNetEls.QueryIDs(iFromNodeEID, esriElementType.esriETJunction, out iFromOID, out iFromSubType, out iSubID);

                    MergeBusBars(iFromOID, iFromSubType, iOID);

                    pNetEls.QueryIDs(iToNodeEID, esriElementType.esriETJunction, out iToOID, out iToSubType, out iSubID);

                    MergeBusBars(iToOID, iToSubType, iOID);
                }

                pFeature = pCursor.NextFeature();
            }

        }

        /// <summary>
        /// Links one end junction of a busbar into merged groups. The allowed-equipment and switch
        /// class lists are rebuilt from m_LAYERS on every call. For each switch class ID S, the
        /// busbar's name is "{UserID}_{S}". If the junction's class is allowed equipment and
        /// m_htBusBarJunctions exists, a merge happens only when another busbar name is recorded
        /// for "{FromOrToOID}_{FClassID}" and it differs. Otherwise, a junction whose class equals
        /// S is merged with the busbar's name directly.
        /// </summary>
        private void MergeBusBars(int FClassID, int FromOrToOID, int UserID)
        {
            string junctKey = string.Empty;
            ArrayList alAllowedBusEquip = new ArrayList();
            int iTmpID;
            if (m_LAYERS[(int)GeoNetWorkLayers.AllowedEquipmentsForBusBarMark] != null && m_LAYERS[(int)GeoNetWorkLayers.AllowedEquipmentsForBusBarMark].Count > 0)
            {
                for (int j = 0; j < m_LAYERS[(int)GeoNetWorkLayers.AllowedEquipmentsForBusBarMark].Count; j++)
                {
                    if (GetFeatureClassID(m_LAYERS[(int)GeoNetWorkLayers.AllowedEquipmentsForBusBarMark][j]).Length > 0)
                    {
                        iTmpID = m_GU.CInt(GetFeatureClassID(m_LAYERS[(int)GeoNetWorkLayers.AllowedEquipmentsForBusBarMark][j]));
                        alAllowedBusEquip.Add(iTmpID);
                    }
                }
            }
            int iSubTypeValue = -1;
            if (m_LAYERS[(int)GeoNetWorkLayers.AllowedEquipmentsForBusBarSwitch] != null && m_LAYERS[(int)GeoNetWorkLayers.AllowedEquipmentsForBusBarSwitch].Count > 0)
            {
                for (int j = 0; j < m_LAYERS[(int)GeoNetWorkLayers.AllowedEquipmentsForBusBarSwitch].Count; j++)
                {
                    // Reset for each layer, so a layer without an ID is skipped rather than
                    // reusing the previous layer's value.
                    iSubTypeValue = -1;
                    if (GetFeatureClassID(m_LAYERS[(int)GeoNetWorkLayers.AllowedEquipmentsForBusBarSwitch][j]).Length > 0)
                    {
                        iSubTypeValue = Convert.ToInt32(GetFeatureClassID(m_LAYERS[(int)GeoNetWorkLayers.AllowedEquipmentsForBusBarSwitch][j]));
                    }

                    if (iSubTypeValue != -1)
                    {
                        string keyBusBar;
                        // Example: UserID 41 and switch class 9 give the name "41_9"; a junction
                        // with FromOrToOID 5 and FClassID 3 is looked up as "5_3".
                        string valBusBar = string.Format("{0}_{1}", UserID, iSubTypeValue);
                        junctKey = string.Format("{0}_{1}", FromOrToOID, FClassID);

                        if (alAllowedBusEquip.Contains(FClassID) && m_htBusBarJunctions != null)
                        {
                            if (m_htBusBarJunctions[junctKey] != null)
                            {
                                keyBusBar = m_htBusBarJunctions[junctKey].ToString();

                                // A busbar that meets its own name needs no merge.
                                if (keyBusBar != valBusBar)
                                {
                                    AddMergedBusBars(keyBusBar, valBusBar);
                                }
                            }
                        }
                        else if (FClassID == iSubTypeValue)
                        {
                            AddMergedBusBars(junctKey, valBusBar);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps m_htMergedBusBars as groups, each entry mapping a group key to a '|'-joined member
        /// list. The scan finds the group containing keyBusBar and the group containing valBusBar,
        /// adding the missing partner to each; a single entry matches at most one branch. Changes
        /// are written only after the foreach, because altering a Hashtable while enumerating it
        /// throws. If neither is found, a new group keyed by keyBusBar is started. If both are
        /// found, keyBusBar's group is folded into valBusBar's and removed.
        /// </summary>
        private void AddMergedBusBars(string keyBusBar, string valBusBar)
        {
            string sUpdatedListVal;
            string sUpdatedValListVal;
            string sMergedListVal;
            string newkeyBusBar;
            string newvalBusBar;
            bool isListFound;
            bool isValListFound;
            isListFound = isValListFound = false;
            newkeyBusBar = newvalBusBar = sMergedListVal = sUpdatedListVal = sUpdatedValListVal = string.Empty;
            foreach (DictionaryEntry pair in m_htMergedBusBars)
            {
                sMergedListVal = pair.Value.ToString();
                // Membership is tested on whole '|'-separated tokens, so "1_2" does not match
                // inside "11_2".
                if (Array.IndexOf(sMergedListVal.Split('|'), keyBusBar) >= 0)
                {
                    if (!(Array.IndexOf(sMergedListVal.Split('|'), valBusBar) >= 0))
                    {
                        sMergedListVal = string.Format("{0}|{1}", sMergedListVal, valBusBar);
                        sUpdatedListVal = sMergedListVal;
                    }
                    newkeyBusBar = pair.Key.ToString();
                    isListFound = true;
                    // The scan stops once both groups are known; until then it continues so the
                    // other group can still be found.
                    if (isValListFound) break;
                }
                else if (Array.IndexOf(sMergedListVal.Split('|'), valBusBar) >= 0)
                {
                    if (!(Array.IndexOf(sMergedListVal.Split('|'), keyBusBar) >= 0))
                    {
                        sMergedListVal = string.Format("{0}|{1}", sMergedListVal, keyBusBar);
                        sUpdatedValListVal = sMergedListVal;
                    }
                    newvalBusBar = pair.Key.ToString();
                    isValListFound = true;
                    if (isListFound) break;
                }
            }

            // An empty update string means the partner was already a member, so that entry stays
            // as it is.
            if (sUpdatedListVal != string.Empty)
            {
                m_htMergedBusBars[newkeyBusBar] = sUpdatedListVal;
            }

            if (sUpdatedValListVal != string.Empty)
            {
                m_htMergedBusBars[newvalBusBar] = sUpdatedValListVal;
            }
            // Example: starting empty, ("A","B") adds {A: "A|B"}; a later ("B","C") finds B in A's
            // list and makes it "A|B|C".
            if (!isListFound && !isValListFound)
            {
                sMergedListVal = string.Format("{0}|{1}", keyBusBar, valBusBar);
                m_htMergedBusBars.Add(keyBusBar, sMergedListVal);
            }

            // Example: with {A: "A|B|C"} and {E: "E|F"}, merging ("F","A") first makes E "E|F|A"
            // and A "A|B|C|F". E's missing members are then copied, so A becomes "A|B|C|F|E", and
            // E is removed.
            if (isListFound && isValListFound)
            {
                string[] valBusBarVals = m_htMergedBusBars[newkeyBusBar].ToString().Split('|');
                sMergedListVal = m_htMergedBusBars[newvalBusBar].ToString();
                foreach (string s in valBusBarVals)
                {
                    if (!(Array.IndexOf(sMergedListVal.Split('|'), s) >= 0))
                    {
                        sMergedListVal = string.Format("{0}|{1}", sMergedListVal, s);
                    }
                }

                m_htMergedBusBars[newvalBusBar] = sMergedListVal;
                m_htMergedBusBars.Remove(newkeyBusBar);
            }
        }


        /// <summary>
        /// Builds one row per simple edge: slot 0 holds its from junction and slot 1 its to
        /// junction, both found from the edge's EID in the network topology. Edges whose
        /// "{OID}_{classID}" key is already in dictGNConData are skipped.
        /// </summary>
        private void SetConsForSimpleEdge(IFeatureClass fclass, INetwork n)
        {
            IFeatureCursor pCursor;
            IFeature feature;



            pCursor = GetSpatialFeatureCursor(fclass);
            feature = pCursor.NextFeature();
            while (feature != null)
            {

                // A COM exception skips only the current edge, and the loop goes on with the
                // next one. The cursor is released after the loop.
                try
                {
                    if (dictGNConData.ContainsKey(string.Format("{0}_{1}", feature.OID, fclass.FeatureClassID)))
                    {
                        feature = pCursor.NextFeature();
                        continue;
                    }
                    else
                    {
                        IFeature pFeat = feature; 
                        INetworkFeature netFeature = (INetworkFeature)pFeat;
                        object[] vals;
                        vals = new object[m_dtGNCons.Columns.Count];
                        for (int i = 0; i < m_dtGNCons.Columns.Count; i++)
                        {
                            vals[i] = "";
                        }

                        vals[(int)GNCon.FeatureType] = fclass.AliasName;
                        vals[(int)GNCon.OID] = string.Format("{0}_{1}", feature.OID, fclass.FeatureClassID);
                        // m_htUniqueOIDEquipIDList must hold an entry for every edge's key.
                        vals[(int)GNCon.UID] = m_htUniqueOIDEquipIDList[string.Format("{0}_{1}", feature.OID, fclass.FeatureClassID)].ToString();
                        ISimpleEdgeFeature edFeature = (ISimpleEdgeFeature)netFeature;
                        int iFromNode;
                        int iToNode;
                        INetTopology ntp = n as INetTopology;
                        ntp.GetFromToJunctionEIDs(edFeature.EID, out iFromNode, out iToNode);
                        int iFromOrToEID;
                        int iFromOID;
                        int iFromSubType;
                        int iToOID;
                        int iToSubType;
                        string feederId;
                        string phasesdesignation;

                        INetElements nE = (INetElements)n;

                        nE.QueryIDs(iFromNode, esriElementType.esriETJunction, out iFromOID, out iFromSubType, out iFromOrToEID);


                        // If SetColVals cannot resolve a junction, it returns false and leaves
                        // that slot empty; the row is still added below.
                        SetColVals(0, iFromOID, iFromSubType, iFromOrToEID, ref vals);

                        // The QueryIDs outputs go to SetColVals in the same positions as for the
                        // from junction: first, second, third.
                        nE.QueryIDs(iToNode, esriElementType.esriETJunction, out iFromOID, out iToOID, out iToSubType);

                        SetColVals(1, iFromOID, iToOID, iToSubType, ref vals);

                        //Added to save NominalVoltage and OperatingVoltage
                        if (feature.HasOID == true)
                        {
                            // Same attribute record, in the same order, as the complex-edge
                            // routine, under the "{OID}_{classID}" key also checked against
                            // dictGNConData above.
                            var NominalVoltageIndex = feature.Fields.FindField("NOMINALVOLTAGE");
                            var OPERATINGVOLTAGEIndex = feature.Fields.FindField("OPERATINGVOLTAGE");
                            var FeederIdIndex = feature.Fields.FindField("FEEDERID");
                            var PhaseDesignationIndex = feature.Fields.FindField("PHASEDESIGNATION");
                            string noviltage;
                            string opvoltage;

                            if (NominalVoltageIndex != -1)
                            {
                                noviltage = feature.get_Value(NominalVoltageIndex).ToString();
                            }
                            else
                            {
                                noviltage = String.Empty;
                            }
                            if (OPERATINGVOLTAGEIndex != -1)
                            {
                                opvoltage = feature.get_Value(OPERATINGVOLTAGEIndex).ToString();
                            }
                            else
                            {
                                opvoltage = String.Empty;
                            }
                            if (FeederIdIndex != -1)
                            {
                                feederId = feature.get_Value(FeederIdIndex).ToString();
                            }
                            else
                            {
                                feederId = String.Empty;
                            }
                            if (PhaseDesignationIndex != -1)
                            {
                                phasesdesignation = feature.get_Value(PhaseDesignationIndex).ToString();
                            }
                            else
                            {
                                phasesdesignation = String.Empty;
                            }
                            var Fclassid=fclass.FeatureClassID;
                            string classid = Fclassid.ToString();
                            string fclassname = fclass.AliasName.ToString();
                            var Foid= feature.OID;
                            string oid = Foid.ToString();
                            var key = string.Format("{0}_{1}", oid,classid);

                            m_htLineKV.Add(key, new string[] { noviltage, opvoltage, fclassname,feederId,phasesdesignation});
                            noviltage=null;
                            opvoltage = null;
                            key = null;
                        }



                        AddToGNConsDictionary(vals);

                        feature = pCursor.NextFeature();
                    }
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    feature = pCursor.NextFeature();
                }
            }

            Marshal.ReleaseComObject(pCursor);
        }

        /// <summary>
        /// Builds one row per simple junction, listing its adjacent edges in consecutive slots from
        /// slot 0, using one forward star created for the network. The EDNJ layer is skipped
        /// entirely. Transformers also get a row in m_dtConToXform. A junction is left out and
        /// reported through MongoDB when its only adjacent edge's class name contains "SEC" and
        /// maps to either DevName of E_Num._33kVBus or E_Num._33kVBUS.
        /// </summary>
        private void SetConsForSimpleJunction(IFeatureClass fclass, INetwork n)
        {
            IForwardStar pFS = n.CreateForwardStar(false, null, null, null, null);
            int fromOrTo;
            int[] arrAdjJun;
            object[] arrAdjEd;
            object[] arrConToXform;
            bool[] arrIsWithin;
            IFeatureCursor pCursor;
            IFeature feature;

            INetElements nE = (INetElements)n;

            int iFromOID;
            int iFromSubType;
            int iTmpNodeEID;
            string featuretype = string.Empty;
            string errmsg = string.Empty;
            object[] vals;
            bool boolJunctionToTransformer = false;

            if (IsOfLayer(fclass.AliasName, LayerNames.EDNJ))
            {
                return;
            }

            pCursor = GetSpatialFeatureCursor(fclass);
            feature = pCursor.NextFeature();

            while (feature != null)
            {
                // For a junction's point shape, the envelope's XMax and YMax are the point's own
                // coordinates. Junctions outside the boundary get no row.
                if (!FeatureLiesWithinBoundary(Convert.ToDouble(feature.Shape.Envelope.XMax), Convert.ToDouble(feature.Shape.Envelope.YMax)))
                {
                    feature = pCursor.NextFeature();
                    continue;
                }
                IFeature pFeat = feature; 
                INetworkFeature netFeature = (INetworkFeature)pFeat;    

                vals = new object[m_dtGNCons.Columns.Count];
                for (int i = 0; i < m_dtGNCons.Columns.Count; i++)
                {
                    vals[i] = "";
                }

                vals[(int)GNCon.FeatureType] = fclass.AliasName;
                vals[(int)GNCon.OID] = string.Format("{0}_{1}", feature.OID, fclass.FeatureClassID);
                // m_htUniqueOIDEquipIDList must hold an entry for every junction's key.
                vals[(int)GNCon.UID] = m_htUniqueOIDEquipIDList[string.Format("{0}_{1}", feature.OID, fclass.FeatureClassID)].ToString();

                ISimpleJunctionFeature pJf = (ISimpleJunctionFeature)netFeature;

                // FindAdjacent, with 0 as first argument, returns in fromOrTo the number of edges
                // at this junction; QueryAdjacentEdge then reads them by index 0 to fromOrTo-1.
                pFS.FindAdjacent(0, pJf.EID, out fromOrTo);
                boolJunctionToTransformer = false;

                if (m_mongoFeatureClass.Add(fclass.AliasName))
                {
                    MongoDB.SaveFeatureClassID(fclass.AliasName, fclass.FeatureClassID.ToString());
                }
                // Transformer row layout: index 0 is the transformer's "{OID}_{classID}" and index
                // i+1 the key of the i-th adjacent edge, so the array is sized fromOrTo+1. The
                // alias comparison ignores case through ToUpper.
                if (fclass.AliasName.ToUpper() == "TRANSFORMER")
                {
                    string sTranFCIDOID = string.Format("{0}_{1}", feature.OID, fclass.FeatureClassID);
                    arrConToXform = new object[fromOrTo + 1];
                    arrConToXform[0] = sTranFCIDOID;
                }
                else
                {
                    arrConToXform = null;
                }

                // A junction with no adjacent edges still gets a row with only its own three
                // columns set.
                if (fromOrTo > 0)
                {
                    arrAdjJun = new int[fromOrTo];
                    arrAdjEd = new object[fromOrTo];
                    arrIsWithin = new bool[fromOrTo];
                    // Any exception in this block is swallowed. vals keeps the slots filled so
                    // far, the transformer row is not added, and the junction's own row is still
                    // added below unless it was flagged.
                    try
                    {
                        for (int i = 0; i < fromOrTo; i++)
                        {
                            pFS.QueryAdjacentEdge(i, out arrAdjJun[i], out arrIsWithin[i], out arrAdjEd[i]);
                        }
                        int k = 0;
                        for (int i = 0; i < fromOrTo; i++)
                        {
                            // The adjacent EID is queried as an edge; the key "{second}_{first}"
                            // built from its outputs matches the "{OID}_{classID}" form at index
                            // 0.
                            nE.QueryIDs(arrAdjJun[i], esriElementType.esriETEdge, out iFromOID, out iFromSubType, out iTmpNodeEID);
                            // Transformers with more than 21 adjacent edges leave every entry past
                            // index 0 null.
                            if ((fclass.AliasName.ToUpper() == "TRANSFORMER") && (fromOrTo <= 21))
                            {
                                arrConToXform[i + 1] = string.Format("{0}_{1}", iFromSubType, iFromOID);
                            }
                            else if (fclass.AliasName.ToUpper().Contains("JUNCTION") && m_htFClassNameAndIDs.ContainsKey(iFromOID.ToString()) && m_htFClassNameAndIDs[iFromOID.ToString()].ToString().ToUpper().Contains("SEC"))
                            {
                                if (m_htMappedFeatures[m_htFClassNameAndIDs[iFromOID.ToString()]].ToString() == m_GU.DevName(E_Num._33kVBus, true).ToString().ToUpper()
                                    || m_htMappedFeatures[m_htFClassNameAndIDs[iFromOID.ToString()]].ToString() == m_GU.DevName(E_Num._33kVBUS, true).ToString().ToUpper())
                                {
                                    // Skipping applies only when this is the junction's sole
                                    // adjacent edge. The flag then suppresses both the slot and
                                    // the whole row below.
                                    if (fromOrTo == 1)
                                    {
                                        boolJunctionToTransformer = true;
                                        MongoDB.AddSkippedJunctionGuid(vals[(int)GNCon.OID].ToString());
                                    }

                                }
                            }
                            // k advances only when SetColVals filled a slot, so resolved
                            // connections pack into consecutive slots. For example, with edges e0,
                            // e1, e2 and e1 unresolved, e0 fills From and e2 fills To1.
                            if (!boolJunctionToTransformer)
                            {
                                bool IsSet = SetColVals(k, iFromOID, iFromSubType, iTmpNodeEID, ref vals);
                                if (IsSet)
                                    k++;
                            }
                        }
                        if (arrConToXform != null)
                        {
                            m_dtConToXform.Rows.Add(arrConToXform);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    arrAdjJun = null;
                    arrAdjEd = null;
                    arrIsWithin = null;

                }

                if (!boolJunctionToTransformer)
                {
                    AddToGNConsDictionary(vals);
                }
                feature = pCursor.NextFeature();
            }
        }


        /// <summary>
        /// Writes one connection into slot conindex of a row, starting at column 3 + conindex*3:
        /// slot 0 gives columns 3–5 (From), slot 2 gives 9–11 (To2). It writes the class name from
        /// m_htFClassNameAndIDs, the key "{ConOID}_{ConClassID}", and the unique ID stored under
        /// that key. It returns false and writes nothing when the class ID has no name or the key
        /// has no unique ID. The junction routine uses the result to decide whether to move to the
        /// next slot.
        /// </summary>
        private bool SetColVals(int conindex, int ConClassID, int ConOID, int SubID, ref object[] colvals)
        {
            ArrayList alAllowedNonSpatialSubTypes = new ArrayList();
            int iColIndex = 3 + (conindex * 3);

            string fclassname;
            string ConClassID_OID;
            string ConClassID_LocID;
            if (m_htFClassNameAndIDs[ConClassID.ToString()] != null)
            {
                fclassname = m_htFClassNameAndIDs[ConClassID.ToString()].ToString();
            }
            else
            {
                bool bIsExternal;
                string sNonSpatialClass = GetFeatureClassName(ConClassID, out bIsExternal);
                return false;
            }

            ConClassID_OID = string.Format("{0}_{1}", ConOID, ConClassID);
            // Example: ConOID 88 and ConClassID 12 give the key "88_12"; the column after the
            // class name receives "88_12" and the next receives the unique ID stored for it.
            if (m_htUniqueOIDEquipIDList[ConClassID_OID] != null)
            {
                ConClassID_LocID = ConClassID_OID;
                ConClassID_OID = m_htUniqueOIDEquipIDList[ConClassID_OID].ToString();
                colvals[iColIndex] = fclassname;
                colvals[iColIndex + 1] = ConClassID_LocID;
                colvals[iColIndex + 2] = ConClassID_OID;
            }
            else
            {
                return false;
            }

            return true;
        }




    }
}

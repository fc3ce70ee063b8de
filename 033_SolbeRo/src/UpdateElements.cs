/*
 * Converts source objects (mspObject) into distribution-network nodes for a PDE document.
 * GetPDERow records the current source object, parses the table name into an ETAPGisElements value
 * and dispatches to an Update method, which builds an Edge or a Junction; any Edge returned is
 * appended to m_MultiSpeakPDE.Distrib.ListOfEdges. The Update methods read the source object only
 * through reflection helpers that look up properties such as objectID, mapLocation, complexLine,
 * phaseCode and several voltage fields on currentMSObj, so they depend on GetPDERow having set it
 * first. State shared across calls includes the ID counters, the coordinate bounds written back
 * into the document, and the transformer warehouse with its deduplication dictionary. It also
 * includes caller-filled lookup tables (ToGuidFromGuid, ElementAndVoltage, msObjDicByGuid) that
 * are used to choose a voltage layer for each edge.
 */
namespace SolbeRo
{
    using TalviRix;
    using BelneVo;
    using CalneTor;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// An instance holds the state for one conversion run. Its counters only grow, so IDs such as
    /// Edge_n stay unique within an instance but start again at zero in a new one.
    /// </summary>
    internal class UpdateElements
    {
        /// <summary>
        /// Output document. GetPDERow appends edges to Distrib.ListOfEdges.Edges, CheckMaxMin
        /// writes the coordinate bounds into Distrib.Floor and Distrib.Ceiling, and the
        /// distribution-transformer builders keep the warehouse in Distrib.WAREHOUSE[0]. Its
        /// MapData also fills the devices of the DISTRIBUTION_SHARED = 0 edges and of capacitors.
        /// </summary>
        public BelneVo.PDEGIS m_MultiSpeakPDE;
        /// <summary>
        /// Mapper used, with its last argument false, to fill the devices of edges flagged
        /// DISTRIBUTION_SHARED = 1: breakers, switches, lumped loads, reclosers, buses, regulators,
        /// utilities and two-winding transformers.
        /// </summary>
        public PDE olvPDE;
        /// <summary>
        /// Source object of the row being converted. GetPDERow sets it before dispatching and every
        /// reflection helper below reads it, so calling an Update method directly works on whatever
        /// object the last GetPDERow call left here.
        /// </summary>
        private mspObject currentMSObj;
        /// <summary>
        /// Running bounding box of the map locations passed through CheckMaxMin. The constructors
        /// start the ceilings at 0 and the floors at 9.9999999E+07, so on a fresh instance a data
        /// set lying wholly at negative X keeps XCeiling at 0 until ResetFloorCeiling is called.
        /// </summary>
        private double XCeiling;
        private double YCeiling;
        private double XFloor;
        private double YFloor;
        /// <summary>
        /// Source objects keyed by objectID, used to find the element an edge connects to. Neither
        /// constructor assigns it, so the caller must set it before DetermineSharedEdgeLayer or
        /// GetConnectedType runs; otherwise TryGetValue is called on null.
        /// </summary>
        public Dictionary<string, mspObject> msObjDicByGuid;
        /// <summary>
        /// One counter shared by every element type for fallback IDs, so the numbers are not per
        /// type. An HVCB with no ID and no facilityID becomes HVCB_0, and a switch in the same
        /// state after it becomes SW_1.
        /// </summary>
        private long counter;
        /// <summary>
        /// Numbers the Edge_n IDs. Most Update methods take a number before mapping, so a value is
        /// used up even when the edge is later discarded, as in the switch partner case.
        /// </summary>
        private long edgeCounter;
        /// <summary>
        /// Numbers the J_n junction IDs separately from edgeCounter, so J_0 and Edge_0 can both
        /// exist.
        /// </summary>
        private long junCunter;
        /// <summary>
        /// When true, GetMapLocation and GetComplexLine pass every coordinate through
        /// MapUnitsUtilities.LongLatToWebMercator before it is used or checked against the bounds.
        /// </summary>
        public bool bLongLatCoordinates;
        /// <summary>
        /// Maps each transformer warehouse key string to the index it got on first sight. The index
        /// is the dictionary's Count at insertion, so indices run 0, 1, 2 in order of first
        /// appearance.
        /// </summary>
        protected Dictionary<string, int> m_WHDistXfmrDictionary;
        /// <summary>
        /// Caller-filled table between object GUIDs. Breakers, fuses and spot loads look up their
        /// own GUID as a key, and breakers, fuses and distribution transformers also search it in
        /// reverse for a key whose value is their GUID. Both constructors create it empty.
        /// </summary>
        public Dictionary<string, string> ToGuidFromGuid;
        /// <summary>
        /// Caller-filled voltage for each GUID, used to pick layers. UpdateDistXfmr reads it with
        /// the indexer, so the entries it asks for must exist.
        /// </summary>
        public Dictionary<string, double> ElementAndVoltage;
        /// <summary>
        /// Filled by UpdateSingleSwitch. The key is the objectID of the dropped switch and the
        /// value is the objectID of its partner; the first pairing recorded for a key is kept.
        /// </summary>
        public Dictionary<string, string> partnerParentDic;
        /// <summary>
        /// objectIDs of switches dropped because they are the partner side of a switch pair. It is
        /// a HashSet, so repeats are ignored.
        /// </summary>
        public HashSet<string> removedPartners;

        /// <summary>
        /// Sets the ceilings below the floors, so the first CheckMaxMin call afterwards replaces
        /// all four bounds, provided the coordinates lie between -2.0000001E+07 and 2.0000001E+07.
        /// Unlike the constructor values, this never leaves a ceiling of 0 in place when every
        /// point is negative.
        /// </summary>
        public void ResetFloorCeiling()
        {
            this.XCeiling = -2.0000001E+07;
            this.YCeiling = -2.0000001E+07;
            this.XFloor = 2.0000001E+07;
            this.YFloor = 2.0000001E+07;
        }

        /// <summary>
        /// Builds an empty output document with its own Distrib, edge list, junction list and a
        /// one-slot warehouse array. That slot stays null until GetXfmrWarehouse fills it.
        /// msObjDicByGuid and bLongLatCoordinates are left for the caller to set.
        /// </summary>
        public UpdateElements()
        {
            this.ToGuidFromGuid = new Dictionary<string, string>();
            this.ElementAndVoltage = new Dictionary<string, double>();
            this.m_MultiSpeakPDE = new BelneVo.PDEGIS();
            this.m_MultiSpeakPDE.Distrib = new Distrib();
            this.m_MultiSpeakPDE.Distrib.ListOfEdges = new EdgesList();
            this.m_MultiSpeakPDE.Distrib.Junctions = new JunctionsList();
            this.m_MultiSpeakPDE.Distrib.WAREHOUSE = new DistributionWarehouse[1];
            this.olvPDE = new PDE();
            this.XCeiling = 0.0;
            this.YCeiling = 0.0;
            this.XFloor = 9.9999999E+07;
            this.YFloor = 9.9999999E+07;
            this.m_WHDistXfmrDictionary = new Dictionary<string, int>();
            this.counter = (long) 0;
            this.edgeCounter = (long) 0;
            this.junCunter = (long) 0;
            this.partnerParentDic = new Dictionary<string, string>();
            this.removedPartners = new HashSet<string>();
        }

        /// <summary>
        /// Wraps an existing document and creates none of its parts. pde must already have Distrib
        /// and ListOfEdges, because GetPDERow appends to Distrib.ListOfEdges.Edges and CheckMaxMin
        /// writes Distrib.Floor and Distrib.Ceiling. All other state starts as in the parameterless
        /// constructor.
        /// </summary>
        public UpdateElements(BelneVo.PDEGIS pde)
        {
            this.ToGuidFromGuid = new Dictionary<string, string>();
            this.ElementAndVoltage = new Dictionary<string, double>();
            this.m_MultiSpeakPDE = pde;
            this.olvPDE = new PDE();
            this.XCeiling = 0.0;
            this.YCeiling = 0.0;
            this.XFloor = 9.9999999E+07;
            this.YFloor = 9.9999999E+07;
            this.m_WHDistXfmrDictionary = new Dictionary<string, int>();
            this.counter = (long) 0;
            this.edgeCounter = (long) 0;
            this.junCunter = (long) 0;
            this.partnerParentDic = new Dictionary<string, string>();
            this.removedPartners = new HashSet<string>();
        }

        /// <summary>
        /// Converts one source row. ETAPFields and FieldVals are passed unchanged to the chosen
        /// Update method for field mapping. This overload of Enum.TryParse is case-sensitive, so a
        /// name such as "distline" only logs a message, and an unmatched name returns the blank
        /// DistributionNode created first. MapSuccess is set to false and not changed here.
        /// </summary>
        public DistributionNode GetPDERow(string EtapTable, ArrayList ETAPFields, ArrayList FieldVals, mspObject multiSpeakObj, out bool MapSuccess)
        {
            DistributionNode distributionNode = new DistributionNode();
            // Must come before the dispatch, because every Update method reads the source object
            // only through currentMSObj.
            this.currentMSObj = multiSpeakObj;
            MapSuccess = false;
            ETAPGisElements result;
            if (Enum.TryParse(EtapTable, out result))
            {
                switch (result)
                {
                    case ETAPGisElements.DISTCABLE:
                        distributionNode = this.UpdateDistCable(ETAPFields, FieldVals, EtapTable, result);
                        break;

                    case ETAPGisElements.DISTLINE:
                        distributionNode = this.UpdateDistLine(ETAPFields, FieldVals, EtapTable, result);
                        break;

                    // Both lumped-load table names share one builder.
                    case ETAPGisElements.DISTLOADLUMPED:
                    case ETAPGisElements.LUMPEDLOAD:
                        distributionNode = this.UpdateLumpedLoad(ETAPFields, FieldVals, EtapTable, result);
                        break;

                    case ETAPGisElements.HVCB:
                        distributionNode = this.UpdateHVCB(ETAPFields, FieldVals, EtapTable, result);
                        break;

                    case ETAPGisElements.SINGLESWITCH:
                        distributionNode = this.UpdateSingleSwitch(ETAPFields, FieldVals, EtapTable, result);
                        break;

                    case ETAPGisElements.DISTLVCB:
                        distributionNode = this.UpdateDistBreaker(ETAPFields, FieldVals, EtapTable, result);
                        break;

                    case ETAPGisElements.DISTFUSE:
                        distributionNode = this.UpdateDistFuse(ETAPFields, FieldVals, EtapTable, result);
                        break;

                    case ETAPGisElements.RECLOSER:
                        distributionNode = this.UpdateRecloser(ETAPFields, FieldVals, EtapTable, result);
                        break;

                    // All three transformer table names go through UpdateTransformer, which picks
                    // a builder from the bank's winding code and voltages and can return null.
                    case ETAPGisElements.ONELINETRANSFORMER:
                    case ETAPGisElements.XFORM2W:
                    case ETAPGisElements.XFORM2WSTANDALONE:
                        distributionNode = this.UpdateTransformer(ETAPFields, FieldVals, EtapTable, result);
                        break;

                    // BUS rows become bare junctions through UpdateJunction, not through
                    // UpdateBus.
                    case ETAPGisElements.BUS:
                        distributionNode = this.UpdateJunction(ETAPFields, FieldVals, EtapTable, result);
                        break;

                    case ETAPGisElements.DISTSPOTLOAD:
                        distributionNode = this.UpdateDistSpotLoad(ETAPFields, FieldVals, EtapTable, result);
                        break;

                    case ETAPGisElements.VOLTREG:
                        distributionNode = this.UpdateVoltageRegulator(ETAPFields, FieldVals, EtapTable, result);
                        break;

                    case ETAPGisElements.DISTSHUNTCAP:
                        distributionNode = this.UpdateCapacitor(ETAPFields, FieldVals, EtapTable, result);
                        break;

                    case ETAPGisElements.UTIL:
                        distributionNode = this.UpdateUtility(ETAPFields, FieldVals, EtapTable, result);
                        break;

                    default:
                        Console.WriteLine(string.Format("{0} not mapped or Update function missing", EtapTable));
                        break;
                }
            }
            else
            {
                Console.WriteLine(string.Format("{0} not mapped or Update function missing", EtapTable));
            }
            // Only Edge results are stored. Junctions are returned without being added to
            // Distrib.Junctions, and a null result (a transformer row whose source is not a
            // transformerBank, or a dropped switch partner) fails the type test and adds nothing.
            if (distributionNode is Edge edge)
            {
                this.m_MultiSpeakPDE.Distrib.ListOfEdges.Edges.Add(edge);
            }
            return distributionNode;
        }

        /// <summary>
        /// Returns a new point moved diagonally by offsetVal on both axes and leaves p untouched.
        /// Point devices use it to get a second vertex, so they form a short edge. Example: (100,
        /// 200) with offset 3 gives (103, 203).
        /// </summary>
        private GisPoint OffSetXY(GisPoint p, int offsetVal)
        {
            GisPoint point = new GisPoint(p.XCoordinate, p.YCoordinate);
            point.XCoordinate += offsetVal;
            point.YCoordinate += offsetVal;
            return point;
        }

        /// <summary>
        /// Same as the other overload with a fixed offset of 1, so (100, 200) gives (101, 201).
        /// </summary>
        private GisPoint OffSetXY(GisPoint p)
        {
            GisPoint point = new GisPoint(p.XCoordinate, p.YCoordinate);
            point.XCoordinate += 1.0;
            point.YCoordinate += 1.0;
            return point;
        }

        /// <summary>
        /// Builds a shared edge that owns one HVCB. The Edge_ number and the layer are set before
        /// mapping, so they exist even when MapData yields null; in that case the edge keeps its
        /// freshly created DisplayHVCB and gets no points. On success the device gets an ID, its
        /// GIS phase code and a two-point geometry from the map location.
        /// </summary>
        public DistributionNode UpdateHVCB(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, ETAPGisElements elementType)
        {
            Edge edge = new Edge {
                Owns = new Container()
            };
            edge.DISTRIBUTION_SHARED = 1;
            edge.Owns.Display.HVCB = new DisplayHVCB[1];
            // The device and the array slot start as the same object; a non-null mapping result
            // replaces both.
            HighVoltageCircuitBreaker device = edge.Owns.Display.HVCB[0] = new DisplayHVCB();
            long edgeIndex = this.edgeCounter;
            this.edgeCounter++;
            edge.ID = "Edge_" + edgeIndex;
            // The layer comes from this object's voltage, or from the connected object's voltage
            // when its own is zero; see DetermineSharedEdgeLayer.
            this.DetermineSharedEdgeLayer(ref edge);
            string id = edge.GUID_GIS = this.GetObjectID();
            edge.CommentText = id;
            edge.Owns.Display.DisplayElementType = "HVCB";
            // The result is cast to DisplayHVCB when it is stored. If MapData returns a
            // HighVoltageCircuitBreaker that is not a DisplayHVCB, the stored slot becomes null
            // while device is still filled in.
            device = this.olvPDE.MapData(device, ETAPFields, FieldVals, "HighVoltageCircuitBreaker", false) as HighVoltageCircuitBreaker;
            if (device != null)
            {
                edge.Owns.Display.HVCB[0] = device as DisplayHVCB;
                edge.Owns.Display.DisplayElementType = "HVCB";
                // ID fallback order: the mapped ID, then a non-empty facilityID property on the
                // source object, then HVCB_ plus the shared counter. An empty mapped ID counts as
                // present here, unlike in UpdateRecloser.
                if (device.ID == null)
                {
                    if (this.GetField("facilityID", out id))
                    {
                        device.ID = id;
                    }
                    else
                    {
                        HighVoltageCircuitBreaker target = device;
                        long index = this.counter;
                        this.counter++;
                        target.ID = "HVCB_" + index;
                    }
                }
                // Overwrites the facilityID held in id; from here on id only carries the comment
                // text.
                id = device.CommentText = this.GetObjectID();
                double phase = 0.0;
                double phaseConnection = 0.0;
                
                // GIS coding sets only phase for the seven known codes, so phaseConnection stays 0
                // here. ABC gives TDPhase "13", AB gives "7" and A gives "1". A source object
                // without phaseCode is treated as ABC.
                this.GetPhaseCode(OLVGISEnum.GIS, this.GetPhaseCodeFromMspObj(), ref phaseConnection, ref phase);
                device.TDPhase = phase.ToString();
                GisPoint point = new GisPoint();
                CoordType t = new CoordType();
                // With bLongLatCoordinates set, this converts the source object's stored
                // coordinates in place before returning them.
                PointType mapLocation = this.GetMapLocation(ref t);
                if (mapLocation != null)
                {
                    t = mapLocation.Item as CoordType;
                    // CoordType holds decimals, and the conversion turns them into the doubles
                    // that GisPoint needs.
                    point.XCoordinate = Convert.ToDouble((decimal) t.X);
                    point.YCoordinate = Convert.ToDouble((decimal) t.Y);
                    // Widens the document bounds with the original location only; the offset
                    // vertex added next is not checked.
                    this.CheckMaxMin(t);
                    edge.Points.PointList.Add(point);
                    // The second vertex sits 3 units up and to the right, for example (500, 800)
                    // followed by (503, 803).
                    edge.Points.PointList.Add(this.OffSetXY(point, 3));
                }
            }
            return edge;
        }

        /// <summary>
        /// Builds a shared edge that owns one switch. It follows the same steps as UpdateHVCB, with
        /// an offset of 1 and SW_ fallback IDs. It then drops the switch if it is the partner side
        /// of a switch pair, returning null so GetPDERow stores nothing.
        /// </summary>
        public DistributionNode UpdateSingleSwitch(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, ETAPGisElements elementType)
        {
            Edge edge = new Edge {
                Owns = new Container()
            };
            edge.DISTRIBUTION_SHARED = 1;
            edge.Owns.Display.SINGLESWITCH = new DisplaySINGLESWITCH[1];
            SingleSwitch device = edge.Owns.Display.SINGLESWITCH[0] = new DisplaySINGLESWITCH();
            long edgeIndex = this.edgeCounter;
            this.edgeCounter++;
            edge.ID = "Edge_" + edgeIndex;
            this.DetermineSharedEdgeLayer(ref edge);
            string id = edge.GUID_GIS = this.GetObjectID();
            edge.CommentText = id;
            edge.Owns.Display.DisplayElementType = "SINGLESWITCH";
            device = this.olvPDE.MapData(device, ETAPFields, FieldVals, "SingleSwitch", false) as SingleSwitch;
            if (device != null)
            {
                edge.Owns.Display.SINGLESWITCH[0] = device as DisplaySINGLESWITCH;
                edge.Owns.Display.DisplayElementType = "SINGLESWITCH";
                // Set before the ID fallback, so the GetField call below may overwrite id while
                // CommentText keeps the objectID.
                id = device.CommentText = this.GetObjectID();
                if (device.ID == null)
                {
                    if (this.GetField("facilityID", out id))
                    {
                        device.ID = id;
                    }
                    else
                    {
                        SingleSwitch target = device;
                        long index = this.counter;
                        this.counter++;
                        target.ID = "SW_" + index;
                    }
                }
                double phase = 0.0;
                double phaseConnection = 0.0;
                
                this.GetPhaseCode(OLVGISEnum.GIS, this.GetPhaseCodeFromMspObj(), ref phaseConnection, ref phase);
                device.TDPhase = phase.ToString();
                GisPoint point = new GisPoint();
                CoordType t = new CoordType();
                PointType mapLocation = this.GetMapLocation(ref t);
                if (mapLocation != null)
                {
                    t = mapLocation.Item as CoordType;
                    point.XCoordinate = Convert.ToDouble((decimal) t.X);
                    point.YCoordinate = Convert.ToDouble((decimal) t.Y);
                    this.CheckMaxMin(t);
                    edge.Points.PointList.Add(point);
                    edge.Points.PointList.Add(this.OffSetXY(point));
                }
                // The partner check applies only when the source is both an mspConnectivityPoint
                // and a switchDeviceBank. Items[1] is taken as the objectRef to compare, so such
                // objects are expected to carry at least two Items with an objectRef at index 1.
                mspConnectivityPoint connectivityPoint = this.currentMSObj as mspConnectivityPoint;
                if (connectivityPoint != null)
                {
                    switchDeviceBank bank = this.currentMSObj as switchDeviceBank;
                    // A match means the bank's partner is the object referenced at Items[1], so
                    // this switch is recorded against that partner and removed. By this point
                    // edgeCounter, and possibly counter, have already advanced, so the edges
                    // returned show a gap in Edge_ numbers.
                    if ((bank != null) && (bank.partner.objectID == (connectivityPoint.Items[1] as objectRef).objectID))
                    {
                        // Guards Add, which would throw on a repeated objectID, so the first
                        // partner recorded wins.
                        if (!this.partnerParentDic.ContainsKey(this.GetObjectID()))
                        {
                            this.partnerParentDic.Add(this.GetObjectID(), bank.partner.objectID);
                        }
                        this.removedPartners.Add(this.GetObjectID());
                        return null;
                    }
                }
            }
            return edge;
        }

        /// <summary>
        /// Builds a distribution-only edge whose Tos container holds one spot load mapped through
        /// m_MultiSpeakPDE. Its layer uses the object's own voltage and falls back to the voltage
        /// stored for the GUID that ToGuidFromGuid gives for this object.
        /// </summary>
        public DistributionNode UpdateDistSpotLoad(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, ETAPGisElements elementType)
        {
            Edge edge = new Edge {
                Tos = new Container()
            };
            edge.DISTRIBUTION_SHARED = 0;
            edge.Tos.Display.DISTSPOTLOAD = new DisplayDISTSPOTLOAD[1];
            DisplayDISTSPOTLOAD distspotload = edge.Tos.Display.DISTSPOTLOAD[0] = new DisplayDISTSPOTLOAD();
            edge.Tos.Display.DisplayElementType = "DISTSPOTLOAD";
            long edgeIndex = this.edgeCounter;
            this.edgeCounter++;
            edge.ID = "Edge_" + edgeIndex;
            string id = edge.GUID_GIS = this.GetObjectID();
            string layer = "DISTEDGE";
            // Indexer lookup: the object's GUID must be a key in ToGuidFromGuid, or
            // KeyNotFoundException is thrown before any mapping.
            string key = this.ToGuidFromGuid[edge.GUID_GIS];
            double val = this.GetVoltage();
            // Used only when the object has no voltage of its own. If the looked-up GUID has no
            // entry, TryGetValue leaves val at 0 and the layer stays DISTEDGE. Example: own
            // voltage 0 and stored voltage 12.47 give PRIMDISTUG.
            if ((val == 0.0) && this.ElementAndVoltage.TryGetValue(key, out val))
            {
                val = this.ElementAndVoltage[key];
            }
            this.DetermineLayer(val, ref layer, GISElement.EDGE, "");
            edge.ElementType = layer;
            distspotload = this.m_MultiSpeakPDE.MapData(distspotload, ETAPFields, FieldVals, "DisplayDISTSPOTLOAD") as DisplayDISTSPOTLOAD;
            if (distspotload != null)
            {
                edge.Tos.Display.DISTSPOTLOAD[0] = distspotload;
                id = distspotload.CommentText = this.GetObjectID();
                // A leading space goes before the objectID in the edge comment, as in the lumped
                // load, utility, regulator and transformer builders.
                edge.CommentText = " " + id;
                if (distspotload.ID == null)
                {
                    if (this.GetField("facilityID", out id))
                    {
                        distspotload.ID = id;
                    }
                    else
                    {
                        DisplayDISTSPOTLOAD target = distspotload;
                        long index = this.counter;
                        this.counter++;
                        target.ID = "Spot_" + index;
                    }
                }
                GisPoint point = new GisPoint();
                CoordType t = new CoordType();
                PointType mapLocation = this.GetMapLocation(ref t);
                if (mapLocation != null)
                {
                    t = mapLocation.Item as CoordType;
                    point.XCoordinate = Convert.ToDouble((decimal) t.X);
                    point.YCoordinate = Convert.ToDouble((decimal) t.Y);
                    this.CheckMaxMin(t);
                    edge.Points.PointList.Add(point);
                    edge.Points.PointList.Add(this.OffSetXY(point));
                }
            }
            return edge;
        }

        /// <summary>
        /// Builds a shared edge with one lumped load in its Tos container, mapped through olvPDE.
        /// Otherwise it follows UpdateDistSpotLoad, with Lump_ fallback IDs and a layer from
        /// DetermineSharedEdgeLayer instead of ToGuidFromGuid.
        /// </summary>
        public DistributionNode UpdateLumpedLoad(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, ETAPGisElements elementType)
        {
            Edge edge = new Edge {
                Tos = new Container()
            };
            edge.DISTRIBUTION_SHARED = 1;
            edge.Tos.Display.LUMPEDLOAD = new DisplayLUMPEDLOAD[1];
            DisplayLUMPEDLOAD displaylumpedload = edge.Tos.Display.LUMPEDLOAD[0] = new DisplayLUMPEDLOAD();
            edge.Tos.Display.DisplayElementType = "LUMPEDLOAD";
            long edgeIndex = this.edgeCounter;
            this.edgeCounter++;
            edge.ID = "Edge_" + edgeIndex;
            string id = edge.GUID_GIS = this.GetObjectID();
            this.DetermineSharedEdgeLayer(ref edge);
            displaylumpedload = this.olvPDE.MapData(displaylumpedload, ETAPFields, FieldVals, "LumpedLoad", false) as DisplayLUMPEDLOAD;
            if (displaylumpedload != null)
            {
                edge.Tos.Display.LUMPEDLOAD[0] = displaylumpedload;
                id = displaylumpedload.CommentText = this.GetObjectID();
                edge.CommentText = " " + id;
                if (displaylumpedload.ID == null)
                {
                    if (this.GetField("facilityID", out id))
                    {
                        displaylumpedload.ID = id;
                    }
                    else
                    {
                        DisplayLUMPEDLOAD target = displaylumpedload;
                        long index = this.counter;
                        this.counter++;
                        target.ID = "Lump_" + index;
                    }
                }
                GisPoint point = new GisPoint();
                CoordType t = new CoordType();
                PointType mapLocation = this.GetMapLocation(ref t);
                if (mapLocation != null)
                {
                    t = mapLocation.Item as CoordType;
                    point.XCoordinate = Convert.ToDouble((decimal) t.X);
                    point.YCoordinate = Convert.ToDouble((decimal) t.Y);
                    this.CheckMaxMin(t);
                    edge.Points.PointList.Add(point);
                    edge.Points.PointList.Add(this.OffSetXY(point));
                }
            }
            return edge;
        }

        /// <summary>
        /// Builds a shared edge that owns one recloser, like UpdateHVCB but with an offset of 1 and
        /// rec_ fallback IDs.
        /// </summary>
        public DistributionNode UpdateRecloser(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, ETAPGisElements elementType)
        {
            Edge edge = new Edge {
                Owns = new Container()
            };
            edge.DISTRIBUTION_SHARED = 1;
            edge.Owns.Display.RECLOSER = new DisplayRECLOSER[1];
            DisplayRECLOSER displayrecloser = edge.Owns.Display.RECLOSER[0] = new DisplayRECLOSER();
            edge.Owns.Display.DisplayElementType = "RECLOSER";
            long edgeIndex = this.edgeCounter;
            this.edgeCounter++;
            edge.ID = "Edge_" + edgeIndex;
            string id = edge.GUID_GIS = this.GetObjectID();
            this.DetermineSharedEdgeLayer(ref edge);
            edge.CommentText = id;
            displayrecloser = this.olvPDE.MapData(displayrecloser, ETAPFields, FieldVals, "RECLOSER", false) as DisplayRECLOSER;
            if (displayrecloser != null)
            {
                edge.Owns.Display.RECLOSER[0] = displayrecloser;
                edge.Owns.Display.DisplayElementType = "RECLOSER";
                // Unlike most builders, an empty mapped ID also triggers the fallback here.
                if (displayrecloser.ID == null || displayrecloser.ID.Length == 0)
                {
                    if (this.GetField("facilityID", out id))
                    {
                        displayrecloser.ID = id;
                    }
                    else
                    {
                        DisplayRECLOSER target = displayrecloser;
                        long index = this.counter;
                        this.counter++;
                        target.ID = "rec_" + index;
                    }
                }
                id = displayrecloser.CommentText = this.GetObjectID();
                double phase = 0.0;
                double phaseConnection = 0.0;
                
                this.GetPhaseCode(OLVGISEnum.GIS, this.GetPhaseCodeFromMspObj(), ref phaseConnection, ref phase);
                displayrecloser.TDPhase = phase.ToString();
                GisPoint point = new GisPoint();
                CoordType t = new CoordType();
                PointType mapLocation = this.GetMapLocation(ref t);
                if (mapLocation != null)
                {
                    t = mapLocation.Item as CoordType;
                    point.XCoordinate = Convert.ToDouble((decimal) t.X);
                    point.YCoordinate = Convert.ToDouble((decimal) t.Y);
                    this.CheckMaxMin(t);
                    edge.Points.PointList.Add(point);
                    edge.Points.PointList.Add(this.OffSetXY(point));
                }
            }
            return edge;
        }

        /// <summary>
        /// Builds a distribution-only edge holding one breaker in Tos, mapped through
        /// m_MultiSpeakPDE. Its layer comes from stored voltages rather than from the object's own
        /// voltage. UpdateDistFuse has the same structure.
        /// </summary>
        public DistributionNode UpdateDistBreaker(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, ETAPGisElements elementType)
        {
            Edge edge = new Edge {
                Tos = new Container()
            };
            edge.DISTRIBUTION_SHARED = 0;
            edge.Tos.Display.DISTBREAKER = new DisplayDISTBREAKER[1];
            DisplayDISTBREAKER distbreaker = edge.Tos.Display.DISTBREAKER[0] = new DisplayDISTBREAKER();
            edge.Tos.Display.DisplayElementType = "DISTLVCB";
            long edgeIndex = this.edgeCounter;
            this.edgeCounter++;
            edge.ID = "Edge_" + edgeIndex;
            // CommentText holds the plain objectID here, without the leading space that the load
            // builders add.
            string id = edge.CommentText = this.GetObjectID();
            string layer = "DISTEDGE";
            edge.GUID_GIS = this.GetObjectID();
            // The object's GUID must be a ToGuidFromGuid key; its value selects the stored voltage
            // that is tried first.
            string key = this.ToGuidFromGuid[edge.GUID_GIS];
            double val = 0.0;
            // Fallback: scan ToGuidFromGuid for the first key whose value is this edge's GUID and
            // use that key's stored voltage. Dictionary enumeration order decides which key wins
            // when several map to this GUID. If neither lookup succeeds, val stays 0 and the layer
            // stays DISTEDGE.
            if (!this.ElementAndVoltage.TryGetValue(key, out val))
            {
                string fromGuid = null;
                
                foreach (KeyValuePair<string, string> pair in this.ToGuidFromGuid)
                {
                    if (pair.Value.Equals(edge.GUID_GIS))
                    {
                        fromGuid = pair.Key;
                        break;
                    }
                }
                Convert.ToDouble(this.GetPrimKV());
                if ((fromGuid != null) && this.ElementAndVoltage.TryGetValue(fromGuid, out double fromVoltage))
                {
                    val = fromVoltage;
                }
            }
            // conType is empty, so underground layers are chosen. Example: a stored voltage of
            // 0.24 gives SECDISTUG and 13.2 gives PRIMDISTUG.
            this.DetermineLayer(val, ref layer, GISElement.EDGE, "");
            edge.ElementType = layer;
            distbreaker = this.m_MultiSpeakPDE.MapData(distbreaker, ETAPFields, FieldVals, "DisplayDISTBREAKER") as DisplayDISTBREAKER;
            if (distbreaker != null)
            {
                edge.Tos.Display.DISTBREAKER[0] = distbreaker;
                id = distbreaker.CommentText = this.GetObjectID();
                if (distbreaker.ID == null)
                {
                    if (this.GetField("facilityID", out id))
                    {
                        distbreaker.ID = id;
                    }
                    else
                    {
                        DisplayDISTBREAKER target = distbreaker;
                        long index = this.counter;
                        this.counter++;
                        target.ID = "DistBreaker_" + index;
                    }
                }
                GisPoint point = new GisPoint();
                CoordType t = new CoordType();
                PointType mapLocation = this.GetMapLocation(ref t);
                if (mapLocation != null)
                {
                    t = mapLocation.Item as CoordType;
                    point.XCoordinate = Convert.ToDouble((decimal) t.X);
                    point.YCoordinate = Convert.ToDouble((decimal) t.Y);
                    this.CheckMaxMin(t);
                    edge.Points.PointList.Add(point);
                    edge.Points.PointList.Add(this.OffSetXY(point, 3));
                }
            }
            return edge;
        }

        /// <summary>
        /// Same steps as UpdateDistBreaker for a fuse, with Fuse_ fallback IDs; the two voltage
        /// lookups and their preconditions are identical.
        /// </summary>
        public DistributionNode UpdateDistFuse(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, ETAPGisElements elementType)
        {
            Edge edge = new Edge {
                Tos = new Container()
            };
            edge.DISTRIBUTION_SHARED = 0;
            edge.Tos.Display.DISTFUSE = new DisplayDISTFUSE[1];
            DisplayDISTFUSE distfuse = edge.Tos.Display.DISTFUSE[0] = new DisplayDISTFUSE();
            edge.Tos.Display.DisplayElementType = "DISTFUSE";
            long edgeIndex = this.edgeCounter;
            this.edgeCounter++;
            edge.ID = "Edge_" + edgeIndex;
            string id = edge.CommentText = this.GetObjectID();
            string layer = "DISTEDGE";
            edge.GUID_GIS = this.GetObjectID();
            string key = this.ToGuidFromGuid[edge.GUID_GIS];
            double val = 0.0;
            if (!this.ElementAndVoltage.TryGetValue(key, out val))
            {
                string fromGuid = null;
                
                foreach (KeyValuePair<string, string> pair in this.ToGuidFromGuid)
                {
                    if (pair.Value.Equals(edge.GUID_GIS))
                    {
                        fromGuid = pair.Key;
                        break;
                    }
                }
                Convert.ToDouble(this.GetPrimKV());
                if ((fromGuid != null) && this.ElementAndVoltage.TryGetValue(fromGuid, out double fromVoltage))
                {
                    val = fromVoltage;
                }
            }
            this.DetermineLayer(val, ref layer, GISElement.EDGE, "");
            edge.ElementType = layer;
            distfuse = this.m_MultiSpeakPDE.MapData(distfuse, ETAPFields, FieldVals, "DisplayDISTFUSE") as DisplayDISTFUSE;
            if (distfuse != null)
            {
                edge.Tos.Display.DISTFUSE[0] = distfuse;
                id = distfuse.CommentText = this.GetObjectID();
                if (distfuse.ID == null)
                {
                    if (this.GetField("facilityID", out id))
                    {
                        distfuse.ID = id;
                    }
                    else
                    {
                        DisplayDISTFUSE target = distfuse;
                        long index = this.counter;
                        this.counter++;
                        target.ID = "Fuse_" + index;
                    }
                }
                GisPoint point = new GisPoint();
                CoordType t = new CoordType();
                PointType mapLocation = this.GetMapLocation(ref t);
                if (mapLocation != null)
                {
                    t = mapLocation.Item as CoordType;
                    point.XCoordinate = Convert.ToDouble((decimal) t.X);
                    point.YCoordinate = Convert.ToDouble((decimal) t.Y);
                    this.CheckMaxMin(t);
                    edge.Points.PointList.Add(point);
                    edge.Points.PointList.Add(this.OffSetXY(point, 3));
                }
            }
            return edge;
        }

        /// <summary>
        /// Builds a shared junction that owns one BUS mapped through olvPDE and is placed at the
        /// object's map location. The junction is not added to any list, and GetPDERow routes BUS
        /// rows to UpdateJunction, so a caller of this method must store the junction itself.
        /// </summary>
        public DistributionNode UpdateBus(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, ETAPGisElements elementType)
        {
            BelneVo.Junction junction = new BelneVo.Junction();
            junction.DISTRIBUTION_SHARED = 1;
            junction.CommentText = this.GetObjectID();
            junction.Owns = new Container();
            junction.Owns.Display.BUS = new DisplayBUS[1];
            TalviRix.Bus bus = junction.Owns.Display.BUS[0] = new DisplayBUS();
            junction.Owns.Display.DisplayElementType = "BUS";
            long junctionIndex = this.junCunter;
            this.junCunter++;
            junction.ID = "J_" + junctionIndex;
            bus = this.olvPDE.MapData(bus, ETAPFields, FieldVals, "BUS", false) as TalviRix.Bus;
            junction.GUID_GIS = this.GetObjectID();
            if (bus != null)
            {
                junction.Owns.Display.BUS[0] = bus as DisplayBUS;
                bus.CommentText = this.GetObjectID();
                long index = this.counter;
                this.counter++;
                // The bus always gets a new Bus_ number from the shared counter, replacing any ID
                // that MapData set.
                bus.ID = "Bus_" + index;
            }
            GisPoint point = new GisPoint();
            CoordType t = new CoordType();
            PointType mapLocation = this.GetMapLocation(ref t);
            if (mapLocation != null)
            {
                t = mapLocation.Item as CoordType;
                point.XCoordinate = Convert.ToDouble((decimal) t.X);
                point.YCoordinate = Convert.ToDouble((decimal) t.Y);
                this.CheckMaxMin(t);
                // Junctions store a single coordinate pair rather than a point list; without a map
                // location they keep their default coordinates.
                junction.XCoordinate = point.XCoordinate;
                junction.YCoordinate = point.YCoordinate;
            }
            return junction;
        }

        /// <summary>
        /// Builds a bare distribution-only junction with a J_ ID, the objectID as both GUID and
        /// comment, and the map location. The field lists are not used.
        /// </summary>
        public DistributionNode UpdateJunction(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, ETAPGisElements elementType)
        {
            BelneVo.Junction junction = new BelneVo.Junction();
            junction.DISTRIBUTION_SHARED = 0;
            long junctionIndex = this.junCunter;
            this.junCunter++;
            junction.ID = "J_" + junctionIndex;
            junction.CommentText = this.GetObjectID();
            junction.GUID_GIS = this.GetObjectID();
            GisPoint point = new GisPoint();
            CoordType t = new CoordType();
            PointType mapLocation = this.GetMapLocation(ref t);
            if (mapLocation != null)
            {
                t = mapLocation.Item as CoordType;
                point.XCoordinate = Convert.ToDouble((decimal) t.X);
                point.YCoordinate = Convert.ToDouble((decimal) t.Y);
                this.CheckMaxMin(t);
                junction.XCoordinate = point.XCoordinate;
                junction.YCoordinate = point.YCoordinate;
            }
            return junction;
        }

        /// <summary>
        /// Represents a regulator as a shared two-winding transformer edge. The ID, phase data and
        /// secondary voltage are filled in only when the source type is named regulatorBank;
        /// otherwise the edge gets no ID.
        /// </summary>
        public DistributionNode UpdateVoltageRegulator(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, ETAPGisElements elementType)
        {
            Edge edge = new Edge {
                Owns = new Container()
            };
            edge.DISTRIBUTION_SHARED = 1;
            edge.Owns.Display.XFORM2W = new DisplayXFORM2W[1];
            Transformer2W transformer = edge.Owns.Display.XFORM2W[0] = new DisplayXFORM2W();
            // The layer is chosen before mapping, from this object's voltage or the connected
            // object's voltage.
            this.DetermineSharedEdgeLayer(ref edge);
            string id = edge.GUID_GIS = this.GetObjectID();
            transformer = this.olvPDE.MapData(transformer, ETAPFields, FieldVals, "Transformer2W", false) as Transformer2W;
            if (transformer != null)
            {
                regulatorBank bank = null;
                Type objectType = this.currentMSObj.GetType();
                // Matches the runtime type name exactly, so a type derived from regulatorBank is
                // not treated as one.
                if ((objectType != null) && objectType.Name.Equals("regulatorBank"))
                {
                    bank = this.currentMSObj as regulatorBank;
                }
                edge.Owns.Display.XFORM2W[0] = transformer as DisplayXFORM2W;
                if (bank != null)
                {
                    edge.Owns.Display.DisplayElementType = "XFMR2W";
                    long edgeIndex = this.edgeCounter;
                    this.edgeCounter++;
                    edge.ID = "Edge_" + edgeIndex;
                    if (transformer.ID == null)
                    {
                        if (this.GetField("facilityID", out id))
                        {
                            transformer.ID = id;
                        }
                        else
                        {
                            Transformer2W target = transformer;
                            long index = this.counter;
                            this.counter++;
                            target.ID = "Xfmr_" + index;
                        }
                    }
                    id = transformer.CommentText = this.GetObjectID();
                    edge.CommentText = " " + id;
                    double phase = 0.0;
                    double phaseConnection = 0.0;
                    
                    // OLV coding yields a phase code and a connection code. ABC gives Phase "0"
                    // and PhaseConnection "0", BC gives "1" and "4", and C gives "1" and "2".
                    this.GetPhaseCode(OLVGISEnum.OLV, this.GetPhaseCodeFromMspObj(), ref phaseConnection, ref phase);
                    transformer.Phase = Convert.ToInt32(phase).ToString();
                    transformer.PhaseConnection = Convert.ToInt32(phaseConnection).ToString();
                    // The secondary kV is the first regulator's vOut, or "0" when the list is
                    // missing or empty.
                    transformer.SeckV = this.GetVoltageRegulatorvOut();
                    GisPoint point = new GisPoint();
                    CoordType t = new CoordType();
                    PointType mapLocation = this.GetMapLocation(ref t);
                    if (mapLocation != null)
                    {
                        t = mapLocation.Item as CoordType;
                        point.XCoordinate = Convert.ToDouble((decimal) t.X);
                        point.YCoordinate = Convert.ToDouble((decimal) t.Y);
                        this.CheckMaxMin(t);
                        edge.Points.PointList.Add(point);
                        edge.Points.PointList.Add(this.OffSetXY(point, 3));
                    }
                }
                // A complex line of two or more points replaces the map-location vertices. A
                // one-point line counts as two here because GetComplexLine duplicates it, and an
                // empty list keeps the earlier points.
                CoordType lineCoord = new CoordType();
                List<GisPoint> list = this.GetComplexLine(ref lineCoord);
                if ((list != null) && (list.Count > 1))
                {
                    edge.Points.PointList = list;
                }
            }
            return edge;
        }

        /// <summary>
        /// Builds a shared edge with one utility source in its Froms container and marks it as the
        /// swing source. It also converts the object's sequence impedances to percent values on a
        /// base computed from its voltage.
        /// </summary>
        public DistributionNode UpdateUtility(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, ETAPGisElements elementType)
        {
            Edge edge = new Edge {
                Froms = new Container()
            };
            edge.DISTRIBUTION_SHARED = 1;
            edge.Froms.Display.UTIL = new DisplayUTIL[1];
            TalviRix.Utility utility = edge.Froms.Display.UTIL[0] = new DisplayUTIL();
            long edgeIndex = this.edgeCounter;
            this.edgeCounter++;
            edge.ID = "Edge_" + edgeIndex;
            this.DetermineSharedEdgeLayer(ref edge);
            string id = edge.GUID_GIS = this.GetObjectID();
            // The display type is POWERGRID, not the table name.
            edge.Froms.Display.DisplayElementType = "POWERGRID";
            utility = this.olvPDE.MapData(utility, ETAPFields, FieldVals, "UTIL", false) as TalviRix.Utility;
            if (utility != null)
            {
                edge.Froms.Display.UTIL[0] = utility as DisplayUTIL;
                edge.Froms.Display.DisplayElementType = "POWERGRID";
                if (utility.ID == null)
                {
                    if (this.GetField("facilityID", out id))
                    {
                        utility.ID = id;
                    }
                    else
                    {
                        TalviRix.Utility target = utility;
                        long index = this.counter;
                        this.counter++;
                        target.ID = "UTIL_" + index;
                    }
                }
                id = utility.CommentText = this.GetObjectID();
                edge.CommentText = " " + id;
                double phase = 0.0;
                double phaseConnection = 0.0;
                
                this.GetPhaseCode(OLVGISEnum.GIS, this.GetPhaseCodeFromMspObj(), ref phaseConnection, ref phase);
                double kV = 0.0;
                double baseZ = 0.0;
                // A mapped KV that parses is used; otherwise the object's own voltage is used and
                // written back as text.
                if (!double.TryParse(utility.KV, out kV))
                {
                    kV = this.GetVoltage();
                    utility.KV = kV.ToString();
                }
                if (kV > 0.0)
                {
                    // The base is kV squared over 100. Example: kV 13.8 gives 190.44 / 100 =
                    // 1.9044, so R = 0.5 becomes 0.5 / 1.9044 * 100, about 26.26. When kV is 0 or
                    // below, the sequence fields keep whatever MapData set.
                    baseZ = Math.Pow(kV, 2.0) / 100.0;
                    // GetRXValues writes X into its second argument and R into its third, so phase
                    // receives X and phaseConnection receives R; the variables are reused here
                    // only as holders.
                    this.GetRXValues(SEQVALS.POS, out phase, out phaseConnection);
                    utility.PosR = ((phaseConnection / baseZ) * 100.0).ToString();
                    utility.PosX = ((phase / baseZ) * 100.0).ToString();
                    this.GetRXValues(SEQVALS.NEG, out phase, out phaseConnection);
                    utility.NegR = ((phaseConnection / baseZ) * 100.0).ToString();
                    utility.NegX = ((phase / baseZ) * 100.0).ToString();
                    this.GetRXValues(SEQVALS.ZERO, out phase, out phaseConnection);
                    utility.ZeroR = ((phaseConnection / baseZ) * 100.0).ToString();
                    utility.ZeroX = ((phase / baseZ) * 100.0).ToString();
                }
                GisPoint point = new GisPoint();
                CoordType t = new CoordType();
                PointType mapLocation = this.GetMapLocation(ref t);
                if (mapLocation != null)
                {
                    t = mapLocation.Item as CoordType;
                    point.XCoordinate = Convert.ToDouble((decimal) t.X);
                    point.YCoordinate = Convert.ToDouble((decimal) t.Y);
                    this.CheckMaxMin(t);
                    edge.Points.PointList.Add(point);
                    // An offset of 5 gives the utility a longer stub than the other point devices.
                    edge.Points.PointList.Add(this.OffSetXY(point, 5));
                }
                // Set only when mapping succeeds.
                utility.PdeStatus = "Swing";
                utility.TypeOfUtility = "0";
            }
            return edge;
        }

        /// <summary>
        /// Stores a shunt capacitor in a DISTSPOTLOAD slot, marked with SubType "1" and display
        /// type DISTSHUNTCAP. It maps through m_MultiSpeakPDE even though the edge is flagged
        /// shared.
        /// </summary>
        public DistributionNode UpdateCapacitor(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, ETAPGisElements elementType)
        {
            Edge edge = new Edge {
                Tos = new Container()
            };
            edge.DISTRIBUTION_SHARED = 1;
            edge.Tos.Display.DISTSPOTLOAD = new DisplayDISTSPOTLOAD[1];
            DisplayDISTSPOTLOAD distspotload = edge.Tos.Display.DISTSPOTLOAD[0] = new DisplayDISTSPOTLOAD();
            edge.Tos.Display.DisplayElementType = "DISTSHUNTCAP";
            edge.CommentText = this.GetObjectID();
            double val = this.GetVoltage();
            // A missing voltage is replaced by 0.2, which falls in the secondary band of
            // DetermineLayer, so such capacitors land on SECDISTUG.
            if (val == 0.0)
            {
                val = 0.2;
            }
            string layer = "DISTEDGE";
            this.DetermineLayer(val, ref layer, GISElement.EDGE, "");
            edge.ElementType = layer;
            long edgeIndex = this.edgeCounter;
            this.edgeCounter++;
            edge.ID = "Edge_" + edgeIndex;
            string id = edge.GUID_GIS = this.GetObjectID();
            distspotload = this.m_MultiSpeakPDE.MapData(distspotload, ETAPFields, FieldVals, "DisplayDISTSPOTLOAD") as DisplayDISTSPOTLOAD;
            if (distspotload != null)
            {
                edge.Tos.Display.DISTSPOTLOAD[0] = distspotload;
                id = distspotload.CommentText = this.GetObjectID();
                if (distspotload.ID == null)
                {
                    if (this.GetField("facilityID", out id))
                    {
                        distspotload.ID = id;
                    }
                    else
                    {
                        DisplayDISTSPOTLOAD target = distspotload;
                        long index = this.counter;
                        this.counter++;
                        target.ID = "Cap_" + index;
                    }
                }
                distspotload.SubType = "1";
                GisPoint point = new GisPoint();
                CoordType t = new CoordType();
                PointType mapLocation = this.GetMapLocation(ref t);
                if (mapLocation != null)
                {
                    t = mapLocation.Item as CoordType;
                    point.XCoordinate = Convert.ToDouble((decimal) t.X);
                    point.YCoordinate = Convert.ToDouble((decimal) t.Y);
                    this.CheckMaxMin(t);
                    edge.Points.PointList.Add(point);
                    edge.Points.PointList.Add(this.OffSetXY(point, 3));
                }
            }
            return edge;
        }

        /// <summary>
        /// Chooses a transformer builder from the source transformerBank. The open-delta winding
        /// codes OD_1 and OD_2 are checked first, then YG_YG_DELTA, then the voltage test; anything
        /// else becomes a two-winding transformer. Example: vInput 12.47 and vOut 240 pass both
        /// limits and give a distribution transformer, while vInput 69 gives UpdateXfmr2W. Any
        /// other source type returns null.
        /// </summary>
        public DistributionNode UpdateTransformer(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, ETAPGisElements elementType)
        {
            HashSet<wdgCode> set = new HashSet<wdgCode> {
                wdgCode.OD_1,
                wdgCode.OD_2
            };
            Type objectType = this.currentMSObj.GetType();
            if ((objectType != null) && objectType.Name.Equals("transformerBank"))
            {
                transformerBank bank = this.currentMSObj as transformerBank;
                if (set.Contains(bank.wdgCode))
                {
                    return this.UpdateOpenDeltaDistXfmr(ETAPFields, FieldVals, TableName3P, elementType);
                }
                if (bank.wdgCode == wdgCode.YG_YG_DELTA)
                {
                    // UpdateXfmr3W logs a message and returns null, so GetPDERow stores nothing
                    // for these banks.
                    return this.UpdateXfmr3W(ETAPFields, FieldVals, TableName3P, elementType);
                }
                // Both limits are strict, so vInput 34.5 or vOut 600 already selects UpdateXfmr2W.
                if ((bank.vInput < 34.5) && (bank.vOut < 600f))
                {
                    return this.UpdateDistXfmr(ETAPFields, FieldVals, TableName3P, elementType);
                }
                return this.UpdateXfmr2W(ETAPFields, FieldVals, TableName3P, elementType);
            }
            return null;
        }

        /// <summary>
        /// Builds a shared two-winding transformer edge mapped through olvPDE, like
        /// UpdateVoltageRegulator. It takes the phase from the bank's phaseCode and the primary and
        /// secondary kV from vInput and vOut.
        /// </summary>
        public DistributionNode UpdateXfmr2W(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, ETAPGisElements elementType)
        {
            Edge edge = new Edge {
                Owns = new Container()
            };
            edge.DISTRIBUTION_SHARED = 1;
            edge.Owns.Display.XFORM2W = new DisplayXFORM2W[1];
            Transformer2W transformer = edge.Owns.Display.XFORM2W[0] = new DisplayXFORM2W();
            this.DetermineSharedEdgeLayer(ref edge);
            string id = edge.GUID_GIS = this.GetObjectID();
            transformer = this.olvPDE.MapData(transformer, ETAPFields, FieldVals, "Transformer2W", false) as Transformer2W;
            if (transformer != null)
            {
                transformerBank bank = null;
                Type objectType = this.currentMSObj.GetType();
                if ((objectType != null) && objectType.Name.Equals("transformerBank"))
                {
                    bank = this.currentMSObj as transformerBank;
                }
                edge.Owns.Display.XFORM2W[0] = transformer as DisplayXFORM2W;
                if (bank != null)
                {
                    edge.Owns.Display.DisplayElementType = "XFMR2W";
                    long edgeIndex = this.edgeCounter;
                    this.edgeCounter++;
                    edge.ID = "Edge_" + edgeIndex;
                    if (transformer.ID == null)
                    {
                        if (this.GetField("facilityID", out id))
                        {
                            transformer.ID = id;
                        }
                        else
                        {
                            Transformer2W target = transformer;
                            long index = this.counter;
                            this.counter++;
                            target.ID = "Xfmr_" + index;
                        }
                    }
                    id = transformer.CommentText = this.GetObjectID();
                    edge.CommentText = " " + id;
                    double phase = 0.0;
                    double phaseConnection = 0.0;
                    
                    this.GetPhaseCode(OLVGISEnum.OLV, bank.phaseCode, ref phaseConnection, ref phase);
                    transformer.Phase = Convert.ToInt32(phase).ToString();
                    transformer.PhaseConnection = Convert.ToInt32(phaseConnection).ToString();
                    // vOut and vInput are read by reflection as floats and stored as text; a
                    // source without those properties gives "0".
                    transformer.SeckV = Convert.ToDouble(this.GetSecKV()).ToString();
                    transformer.PrimkV = Convert.ToDouble(this.GetPrimKV()).ToString();
                    GisPoint point = new GisPoint();
                    CoordType t = new CoordType();
                    PointType mapLocation = this.GetMapLocation(ref t);
                    if (mapLocation != null)
                    {
                        t = mapLocation.Item as CoordType;
                        point.XCoordinate = Convert.ToDouble((decimal) t.X);
                        point.YCoordinate = Convert.ToDouble((decimal) t.Y);
                        this.CheckMaxMin(t);
                        edge.Points.PointList.Add(point);
                        edge.Points.PointList.Add(this.OffSetXY(point, 3));
                    }
                }
                CoordType lineCoord = new CoordType();
                List<GisPoint> list = this.GetComplexLine(ref lineCoord);
                if ((list != null) && (list.Count > 1))
                {
                    edge.Points.PointList = list;
                }
            }
            return edge;
        }

        /// <summary>
        /// Logs a message and returns null for three-winding banks, so no edge is built for them.
        /// </summary>
        public DistributionNode UpdateXfmr3W(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, ETAPGisElements elementType)
        {
            Console.WriteLine("3W Transformer code...");
            return null;
        }

        /// <summary>
        /// Builds a distribution-only transformer edge for open-delta banks, mapped through
        /// m_MultiSpeakPDE. Unlike UpdateDistXfmr, it takes geometry only from complexLine, adds no
        /// warehouse entry, and sets no layer or edge comment.
        /// </summary>
        public DistributionNode UpdateOpenDeltaDistXfmr(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, ETAPGisElements elementType)
        {
            Edge edge = new Edge {
                Froms = new Container()
            };
            edge.DISTRIBUTION_SHARED = 0;
            edge.Froms.Display.DISTXFMR = new DisplayDISTXFMR[1];
            DisplayDISTXFMR distxfmr = edge.Froms.Display.DISTXFMR[0] = new DisplayDISTXFMR();
            edge.Froms.Display.DisplayElementType = "DISTXFMR";
            edge.GUID_GIS = this.GetObjectID();
            distxfmr = this.m_MultiSpeakPDE.MapData(distxfmr, ETAPFields, FieldVals, "DisplayDISTXFMR") as DisplayDISTXFMR;
            if (distxfmr != null)
            {
                transformerBank bank = null;
                edge.Froms.Display.DISTXFMR[0] = distxfmr;
                Type objectType = this.currentMSObj.GetType();
                if ((objectType != null) && objectType.Name.Equals("transformerBank"))
                {
                    bank = this.currentMSObj as transformerBank;
                }
                long edgeIndex = this.edgeCounter;
                this.edgeCounter++;
                edge.ID = "Edge_" + edgeIndex;
                if (distxfmr.ID == null)
                {
                    string id;
                    if (this.GetField("facilityID", out id))
                    {
                        distxfmr.ID = id;
                    }
                    else
                    {
                        DisplayDISTXFMR target = distxfmr;
                        long index = this.counter;
                        this.counter++;
                        target.ID = "Xfmr_" + index;
                    }
                }
                edge.Froms.Display.DisplayElementType = "DISTXFMR";
                distxfmr.CommentText = this.GetObjectID();
                double phase = 0.0;
                double phaseConnection = 0.0;
                
                // bank is set only for a source whose type is named transformerBank, which
                // UpdateTransformer has already checked before dispatching here.
                this.GetPhaseCode(OLVGISEnum.GIS, bank.phaseCode, ref phaseConnection, ref phase);
                distxfmr.TDPhase = Convert.ToString(phase);
                CoordType lineCoord = new CoordType();
                List<GisPoint> list = this.GetComplexLine(ref lineCoord);
                // GetComplexLine returns an empty list rather than null when there is no complex
                // line, so the edge can end up with no points.
                if (list != null)
                {
                    edge.Points.PointList = list;
                }
            }
            return edge;
        }

        /// <summary>
        /// Returns the warehouse as an array with a blank entry at the end for the next
        /// transformer. The single all-null placeholder made by GetXfmrWarehouse is reused instead
        /// of appended to, so the first transformer fills slot 0; an empty list gets one new entry.
        /// The list is the caller's copy, so the stored array stays unchanged until
        /// AddXfmrWarehouseData writes it back.
        /// </summary>
        private WarehouseXFMRS[] IncreaseXfmrWarehouseSize(List<WarehouseXFMRS> itemsList)
        {
            WarehouseXFMRS item = new WarehouseXFMRS();
            if (((itemsList.Count == 1) && (itemsList[0].HV == null)) && ((itemsList[0].kVA == null) && (itemsList[0].LV == null)) && (((itemsList[0].Manufacturer == null) && (itemsList[0].Model == null)) && ((itemsList[0].Phase == null) && (itemsList[0].Type == null))) && (itemsList[0].WarehouseIndex == null))
            {
                return itemsList.ToArray();
            }
            itemsList.Add(item);
            return itemsList.ToArray();
        }

        /// <summary>
        /// Creates any missing level of Distrib.WAREHOUSE[0].XFMRS on demand and returns the stored
        /// array. A new XFMRS array holds one blank entry, which IncreaseXfmrWarehouseSize treats
        /// as a reusable placeholder.
        /// </summary>
        private WarehouseXFMRS[] GetXfmrWarehouse()
        {
            if (this.m_MultiSpeakPDE.Distrib.WAREHOUSE == null)
            {
                this.m_MultiSpeakPDE.Distrib.WAREHOUSE = new DistributionWarehouse[1];
            }
            if (this.m_MultiSpeakPDE.Distrib.WAREHOUSE[0] == null)
            {
                this.m_MultiSpeakPDE.Distrib.WAREHOUSE[0] = new DistributionWarehouse();
            }
            if (this.m_MultiSpeakPDE.Distrib.WAREHOUSE[0].XFMRS == null)
            {
                WarehouseXFMRS item = new WarehouseXFMRS();
                this.m_MultiSpeakPDE.Distrib.WAREHOUSE[0].XFMRS = new WarehouseXFMRS[1];
                this.m_MultiSpeakPDE.Distrib.WAREHOUSE[0].XFMRS[0] = item;
            }
            return this.m_MultiSpeakPDE.Distrib.WAREHOUSE[0].XFMRS;
        }

        /// <summary>
        /// Fills the last warehouse entry with its phase class and voltages, then uses the entry's
        /// attribute string as a key so that transformers with the same data share one warehouse
        /// reference. Example: the first key with HV 12.47, LV 0.24 and 1 Phase gets XFMR_0; a
        /// later identical transformer gets XFMR_0 again, and a different one gets XFMR_1.
        /// </summary>
        private string AddXfmrWarehouseData(DisplayDISTXFMR xfmr, ref WarehouseXFMRS[] warehouse, string primkV, string secKV)
        {
            int count = warehouse.Count<WarehouseXFMRS>();
            // In the GIS phase coding, "0" only results from an unmapped phase code. GetPhaseCode
            // gives 13 for ABC, so ABC transformers are tagged "3 Phase" here.
            if (xfmr.TDPhase.Equals("13") || xfmr.TDPhase.Equals("0"))
            {
                warehouse[count - 1].Phase = "3 Phase";
            }
            else
            {
                warehouse[count - 1].Phase = "1 Phase";
            }
            warehouse[count - 1].HV = primkV;
            warehouse[count - 1].LV = secKV;
            // This class sets none of Manufacturer, Model, Type or kVA, so within this code only
            // HV, LV and Phase change the key.
            string format = "<XFMR Manufacturer='{0}' Model='{1}' Type='{2}' kVA='{3}' HV='{4}' LV='{5}' Phase='{6}' />";
            string key = string.Format(format, new object[] { warehouse[count - 1].Manufacturer, warehouse[count - 1].Model, warehouse[count - 1].Type, warehouse[count - 1].kVA, warehouse[count - 1].HV, warehouse[count - 1].LV, warehouse[count - 1].Phase });
            string warehouseRef = null;
            bool isNew = false;
            // The index is the count before insertion, giving 0 for the first key.
            if (!this.m_WHDistXfmrDictionary.ContainsKey(key))
            {
                this.m_WHDistXfmrDictionary.Add(key, this.m_WHDistXfmrDictionary.Count);
                warehouseRef = string.Format("XFMR_{0}", this.m_WHDistXfmrDictionary[key].ToString());
                isNew = true;
            }
            else
            {
                warehouseRef = string.Format("XFMR_{0}", this.m_WHDistXfmrDictionary[key].ToString());
            }
            // Only a new key writes the array back to the document, so for a duplicate the stored
            // warehouse does not gain the entry that was just filled in.
            if (isNew)
            {
                warehouse[count - 1].WarehouseIndex = warehouseRef;
                this.m_MultiSpeakPDE.Distrib.WAREHOUSE[0].XFMRS = warehouse;
            }
            return warehouseRef;
        }

        /// <summary>
        /// Reads vInput by reflection and returns it as text, or "0" when the source has no such
        /// property. The value must be a float for the unboxing cast to succeed.
        /// </summary>
        private string GetPrimKV()
        {
            Type objectType = this.currentMSObj.GetType();
            if (objectType != null)
            {
                PropertyInfo info = objectType.GetProperty("vInput");
                if (info != null)
                {
                    float value = (float) info.GetValue(this.currentMSObj);
                    return Convert.ToString(value);
                }
            }
            return "0";
        }

        /// <summary>
        /// Same as GetPrimKV, but reads vOut.
        /// </summary>
        private string GetSecKV()
        {
            Type objectType = this.currentMSObj.GetType();
            if (objectType != null)
            {
                PropertyInfo info = objectType.GetProperty("vOut");
                if (info != null)
                {
                    float value = (float) info.GetValue(this.currentMSObj);
                    return Convert.ToString(value);
                }
            }
            return "0";
        }

        /// <summary>
        /// Builds a distribution-only transformer edge in Froms, mapped through m_MultiSpeakPDE. It
        /// gets a two-point geometry from the map location, a shared warehouse reference, and a
        /// layer taken from the lowest of three voltages.
        /// </summary>
        public DistributionNode UpdateDistXfmr(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, ETAPGisElements elementType)
        {
            Edge edge = new Edge {
                Froms = new Container()
            };
            edge.DISTRIBUTION_SHARED = 0;
            edge.Froms.Display.DISTXFMR = new DisplayDISTXFMR[1];
            DisplayDISTXFMR distxfmr = edge.Froms.Display.DISTXFMR[0] = new DisplayDISTXFMR();
            edge.Froms.Display.DisplayElementType = "DISTXFMR";
            distxfmr = this.m_MultiSpeakPDE.MapData(distxfmr, ETAPFields, FieldVals, "DisplayDISTXFMR") as DisplayDISTXFMR;
            WarehouseXFMRS[] warehouse = this.GetXfmrWarehouse();
            // Prepares a blank slot before the mapping result is known. If MapData yields null,
            // nothing is written back, because the slot exists only in this list copy.
            warehouse = this.IncreaseXfmrWarehouseSize(warehouse.ToList<WarehouseXFMRS>());
            edge.GUID_GIS = this.GetObjectID();
            if (distxfmr != null)
            {
                transformerBank bank = null;
                edge.Froms.Display.DISTXFMR[0] = distxfmr;
                Type objectType = this.currentMSObj.GetType();
                if ((objectType != null) && objectType.Name.Equals("transformerBank"))
                {
                    bank = this.currentMSObj as transformerBank;
                }
                long edgeIndex = this.edgeCounter;
                this.edgeCounter++;
                edge.ID = "Edge_" + edgeIndex;
                if (distxfmr.ID == null)
                {
                    string id;
                    if (this.GetField("facilityID", out id))
                    {
                        distxfmr.ID = id;
                    }
                    else
                    {
                        DisplayDISTXFMR target = distxfmr;
                        long index = this.counter;
                        this.counter++;
                        target.ID = "Xfmr_" + index;
                    }
                }
                edge.Froms.Display.DisplayElementType = "DISTXFMR";
                distxfmr.CommentText = this.GetObjectID();
                edge.CommentText = " " + distxfmr.CommentText;
                double phase = 0.0;
                double phaseConnection = 0.0;
                
                // bank is set for transformerBank sources, which UpdateTransformer ensures before
                // dispatching here. TDPhase receives the GIS code, for example "13" for ABC, which
                // AddXfmrWarehouseData then reads.
                this.GetPhaseCode(OLVGISEnum.GIS, bank.phaseCode, ref phaseConnection, ref phase);
                distxfmr.TDPhase = Convert.ToString(phase);
                GisPoint point = new GisPoint();
                CoordType t = new CoordType();
                PointType mapLocation = this.GetMapLocation(ref t);
                if (mapLocation != null)
                {
                    t = mapLocation.Item as CoordType;
                    point.XCoordinate = Convert.ToDouble((decimal) t.X);
                    point.YCoordinate = Convert.ToDouble((decimal) t.Y);
                    this.CheckMaxMin(t);
                    edge.Points.PointList.Add(point);
                    edge.Points.PointList.Add(this.OffSetXY(point));
                }
                distxfmr.WarehouseRef = this.AddXfmrWarehouseData(distxfmr, ref warehouse, this.GetPrimKV(), this.GetSecKV());
                string layer = "DISTEDGE";
                string fromGuid = null;
                // Reverse lookup in ToGuidFromGuid for the first key whose value is this GUID.
                foreach (KeyValuePair<string, string> pair in this.ToGuidFromGuid)
                {
                    if (pair.Value.Equals(edge.GUID_GIS))
                    {
                        fromGuid = pair.Key;
                        break;
                    }
                }
                double primKV = Convert.ToDouble(this.GetPrimKV());
                // These indexers throw KeyNotFoundException, so ElementAndVoltage must hold this
                // GUID and any from-GUID that was found.
                double fromKV = (fromGuid != null) ? this.ElementAndVoltage[fromGuid] : -1.0;
                double ownKV = this.ElementAndVoltage[edge.GUID_GIS];
                double layerKV = primKV;
                // The layer voltage is the smallest of vInput, a positive from-side voltage and
                // the object's stored voltage. Example: vInput 12.47, from 7.2 and own 0.24 give
                // 0.24 and SECDISTUG; own 13.2 with from -1 keeps 12.47, giving PRIMDISTUG.
                if ((fromKV > 0.0) && (fromKV < layerKV))
                {
                    layerKV = fromKV;
                }
                if (ownKV < layerKV)
                {
                    layerKV = ownKV;
                }
                this.DetermineLayer(layerKV, ref layer, GISElement.EDGE, "");
                edge.ElementType = layer;
            }
            return edge;
        }

        /// <summary>
        /// Builds a distribution-only line edge whose layer comes from the object's own voltage and
        /// whose geometry is the complex line. With an empty conType, primary lines go to
        /// PRIMDISTUG and secondary lines to SECDISTUG.
        /// </summary>
        public DistributionNode UpdateDistLine(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, ETAPGisElements elementType)
        {
            Edge edge = new Edge {
                Owns = new Container()
            };
            edge.DISTRIBUTION_SHARED = 0;
            edge.Owns.Display.DISTLINE = new DisplayDISTLINE[1];
            DisplayDISTLINE distline = edge.Owns.Display.DISTLINE[0] = new DisplayDISTLINE();
            double kV = this.GetVoltage();
            string layer = "DISTEDGE";
            this.DetermineLayer(kV, ref layer, GISElement.EDGE, "");
            edge.ElementType = layer;
            long edgeIndex = this.edgeCounter;
            this.edgeCounter++;
            edge.ID = "Edge_" + edgeIndex;
            string id = edge.GUID_GIS = this.GetObjectID();
            distline = this.m_MultiSpeakPDE.MapData(distline, ETAPFields, FieldVals, "DisplayDISTLINE") as DisplayDISTLINE;
            if (distline != null)
            {
                edge.Owns.Display.DISTLINE[0] = distline;
                id = distline.CommentText = this.GetObjectID();
                edge.CommentText = distline.CommentText;
                // The fallback ID is LINE_ plus the section ID, cut to 25 characters (0x19).
                // Example: a 24-character section ID gives 29 characters, trimmed to LINE_ plus
                // its first 20.
                if (((distline.ID == null) || distline.ID.Equals(string.Empty)) || (distline.ID.Length == 0))
                {
                    if (this.GetSectionID(out id))
                    {
                        distline.ID = "LINE_" + id;
                        if (distline.ID.Length > 0x19)
                        {
                            distline.ID = distline.ID.Substring(0, 0x19);
                        }
                    }
                    else
                    {
                        DisplayDISTLINE target = distline;
                        long index = this.counter;
                        this.counter++;
                        target.ID = "LINE_" + index;
                    }
                }
                CoordType lineCoord = new CoordType();
                List<GisPoint> list = this.GetComplexLine(ref lineCoord);
                // GetComplexLine never returns null, so a line without complexLine ends up with an
                // empty point list.
                if (list != null)
                {
                    edge.Points.PointList = list;
                }
            }
            return edge;
        }

        /// <summary>
        /// Same as UpdateDistLine for cables, with CABLE_ IDs, except that no layer is assigned
        /// here.
        /// </summary>
        public DistributionNode UpdateDistCable(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, ETAPGisElements elementType)
        {
            Edge edge = new Edge {
                Owns = new Container()
            };
            edge.DISTRIBUTION_SHARED = 0;
            edge.Owns.Display.DISTCABLE = new DisplayDISTCABLE[1];
            DisplayDISTCABLE distcable = edge.Owns.Display.DISTCABLE[0] = new DisplayDISTCABLE();
            long edgeIndex = this.edgeCounter;
            this.edgeCounter++;
            edge.ID = "Edge_" + edgeIndex;
            distcable = this.m_MultiSpeakPDE.MapData(distcable, ETAPFields, FieldVals, "DisplayDISTCABLE") as DisplayDISTCABLE;
            string id = edge.GUID_GIS = this.GetObjectID();
            if (distcable != null)
            {
                edge.Owns.Display.DISTCABLE[0] = distcable;
                id = distcable.CommentText = this.GetObjectID();
                edge.CommentText = distcable.CommentText;
                if (((distcable.ID == null) || distcable.ID.Equals(string.Empty)) || (distcable.ID.Length == 0))
                {
                    if (this.GetSectionID(out id))
                    {
                        distcable.ID = "CABLE_" + id;
                        if (distcable.ID.Length > 0x19)
                        {
                            distcable.ID = distcable.ID.Substring(0, 0x19);
                        }
                    }
                    else
                    {
                        DisplayDISTCABLE target = distcable;
                        long index = this.counter;
                        this.counter++;
                        target.ID = "CABLE_" + index;
                    }
                }
                CoordType lineCoord = new CoordType();
                List<GisPoint> list = this.GetComplexLine(ref lineCoord);
                if (list != null)
                {
                    edge.Points.PointList = list;
                }
            }
            return edge;
        }

        /// <summary>
        /// Largest X seen by CheckMaxMin since construction or the last reset. There are no floor
        /// getters; the floors are read through Distrib.Floor.
        /// </summary>
        public double GetCeilingX()
        {
            return this.XCeiling;
        }

        public double GetCeilingY()
        {
            return this.YCeiling;
        }

        /// <summary>
        /// Widens the four bounds with one location and copies them into Distrib.Floor and
        /// Distrib.Ceiling on every call, so both must exist. Example: bounds of X 10..50 and a
        /// point at X 60 raise XCeiling to 60 and leave XFloor at 10.
        /// </summary>
        private void CheckMaxMin(CoordType p)
        {
            double x = Convert.ToDouble(p.X);
            double y = Convert.ToDouble(p.Y);
            if (x > this.XCeiling)
            {
                this.XCeiling = x;
            }
            if (x < this.XFloor)
            {
                this.XFloor = x;
            }
            if (y > this.YCeiling)
            {
                this.YCeiling = y;
            }
            if (y < this.YFloor)
            {
                this.YFloor = y;
            }
            this.m_MultiSpeakPDE.Distrib.Floor.XCoordinate = this.XFloor;
            this.m_MultiSpeakPDE.Distrib.Floor.YCoordinate = this.YFloor;
            this.m_MultiSpeakPDE.Distrib.Ceiling.XCoordinate = this.XCeiling;
            this.m_MultiSpeakPDE.Distrib.Ceiling.YCoordinate = this.YCeiling;
        }

        /// <summary>
        /// Replaces the point's coordinates with the LongLatToWebMercator result, reading X as
        /// longitude and Y as latitude.
        /// </summary>
        private void ConvertToLongLatToMeters(ref GisPoint p)
        {
            double x = 0.0;
            double y = 0.0;
            BelneVo.MapUnitsUtilities.LongLatToWebMercator(new MapPoint(p.XCoordinate, p.YCoordinate), ref x, ref y);
            p.XCoordinate = x;
            p.YCoordinate = y;
        }

        /// <summary>
        /// Converts the CoordType inside p in place. Because GetMapLocation passes in the source
        /// object's own mapLocation, a second call on the same object would convert values that are
        /// already converted.
        /// </summary>
        private void ConvertToLongLatToMeters(ref PointType p)
        {
            double x = 0.0;
            double y = 0.0;
            CoordType coord = p.Item as CoordType;
            BelneVo.MapUnitsUtilities.LongLatToWebMercator(new MapPoint(Convert.ToDouble(coord.X), Convert.ToDouble(coord.Y)), ref x, ref y);
            coord.X = Convert.ToDecimal(x);
            coord.Y = Convert.ToDecimal(y);
        }

        /// <summary>
        /// Returns the source object's mapLocation, converted when bLongLatCoordinates is set, or
        /// null when the type has no such property or its value is unset. Each Update method calls
        /// it at most once per object.
        /// </summary>
        private PointType GetMapLocation(ref CoordType t)
        {
            Type objectType = this.currentMSObj.GetType();
            if (objectType != null)
            {
                PropertyInfo info = objectType.GetProperty("mapLocation");
                if (info != null)
                {
                    PointType location = info.GetValue(this.currentMSObj, null) as PointType;
                    if (location != null)
                    {
                        if (this.bLongLatCoordinates)
                        {
                            this.ConvertToLongLatToMeters(ref location);
                        }
                        return location;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Finds a voltage by probing properties in a fixed order and returns the first one found.
        /// operVolt and nomVolts are returned as stored; vInput, rtdVolts, lgVolts, volts and
        /// srcVolts are divided by 1000. Example: rtdVolts 12470 gives 12.47, and rtdVolts 0 with
        /// lgVolts 7200 gives 7.2. Returns 0 when none of them exists.
        /// </summary>
        private double GetVoltage()
        {
            Type objectType = this.currentMSObj.GetType();
            if (objectType != null)
            {
                PropertyInfo info = objectType.GetProperty("operVolt");
                if (info != null)
                {
                    float volts = (float) info.GetValue(this.currentMSObj);
                    return Convert.ToDouble(volts);
                }
                info = objectType.GetProperty("vInput");
                if (info != null)
                {
                    float volts = (float) info.GetValue(this.currentMSObj);
                    return (Convert.ToDouble(volts) / 1000.0);
                }
                info = objectType.GetProperty("rtdVolts");
                if (info != null)
                {
                    float volts = (float) info.GetValue(this.currentMSObj);
                    // When rtdVolts is zero and there is no lgVolts property, the zero is
                    // returned.
                    if (volts == 0f)
                    {
                        info = objectType.GetProperty("lgVolts");
                        if (info != null)
                        {
                            volts = (float) info.GetValue(this.currentMSObj);
                            return (Convert.ToDouble(volts) / 1000.0);
                        }
                    }
                    return (Convert.ToDouble(volts) / 1000.0);
                }
                info = objectType.GetProperty("lgVolts");
                if (info != null)
                {
                    float volts = (float) info.GetValue(this.currentMSObj);
                    return (Convert.ToDouble(volts) / 1000.0);
                }
                info = objectType.GetProperty("volts");
                if (info != null)
                {
                    float volts = (float) info.GetValue(this.currentMSObj);
                    return (Convert.ToDouble(volts) / 1000.0);
                }
                info = objectType.GetProperty("srcVolts");
                if (info != null)
                {
                    float volts = (float) info.GetValue(this.currentMSObj);
                    return (Convert.ToDouble(volts) / 1000.0);
                }
                info = objectType.GetProperty("nomVolts");
                if (info != null)
                {
                    return Convert.ToDouble(info.GetValue(this.currentMSObj));
                }
            }
            return 0.0;
        }

        /// <summary>
        /// Succeeds when the Items property declares an XmlElement attribute named sectionID, and
        /// then returns the first Items entry as text. Otherwise it returns false and an empty
        /// name.
        /// </summary>
        private bool GetSectionID(out string name)
        {
            Type objectType = this.currentMSObj.GetType();
            if (objectType != null)
            {
                PropertyInfo info = objectType.GetProperty("Items");
                if (info != null)
                {
                    object[] customAttributes = info.GetCustomAttributes(true);
                    foreach (object attribute in customAttributes)
                    {
                        if ((attribute.GetType() == typeof(System.Xml.Serialization.XmlElementAttribute)) && ((System.Xml.Serialization.XmlElementAttribute) attribute).ElementName.Equals("sectionID"))
                        {
                            name = (info.GetValue(this.currentMSObj) as object[])[0].ToString();
                            return true;
                        }
                    }
                }
            }
            name = string.Empty;
            return false;
        }

        /// <summary>
        /// Returns the name of the first objectRef in Items, or false with an empty name when there
        /// is none.
        /// </summary>
        private bool GetNameFromItems(out string name)
        {
            Type objectType = this.currentMSObj.GetType();
            if (objectType != null)
            {
                PropertyInfo info = objectType.GetProperty("Items");
                if (info != null)
                {
                    object[] items = info.GetValue(this.currentMSObj) as object[];
                    foreach (object item in items)
                    {
                        if (item is objectRef)
                        {
                            name = (item as objectRef).name;
                            return true;
                        }
                    }
                }
            }
            name = string.Empty;
            return false;
        }

        /// <summary>
        /// True only for a non-empty string name property; a null or empty value returns false,
        /// with name holding that value.
        /// </summary>
        private bool GetName(out string name)
        {
            name = null;
            Type objectType = this.currentMSObj.GetType();
            if ((objectType != null) && ((objectType.GetProperty("name") != null) && ((name = (string) objectType.GetProperty("name").GetValue(this.currentMSObj)) != null)) && (name.Length > 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// General form of GetName: true only when the named property exists and holds a non-empty
        /// string, as used for facilityID. A property that is not a string makes the cast throw.
        /// </summary>
        private bool GetField(string fieldName, out string name)
        {
            name = null;
            Type objectType = this.currentMSObj.GetType();
            if ((objectType != null) && ((objectType.GetProperty(fieldName) != null) && ((name = (string) objectType.GetProperty(fieldName).GetValue(this.currentMSObj)) != null)) && (name.Length > 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads posSeqZ, negSeqZ or zeroSeqZ and splits it into resistance r and reactance x; both
        /// stay 0 when the property value is null. The property must exist on the source type,
        /// since its PropertyInfo is used without a check.
        /// </summary>
        private void GetRXValues(SEQVALS seq, out double x, out double r)
        {
            x = 0.0;
            r = 0.0;
            Type objectType = this.currentMSObj.GetType();
            if (objectType != null)
            {
                SEQVALS sequence = seq;
                switch (sequence)
                {
                    case SEQVALS.POS:
                    {
                        PropertyInfo posInfo = objectType.GetProperty("posSeqZ");
                        complexNum posZ = (complexNum) posInfo.GetValue(this.currentMSObj);
                        if (posZ != null)
                        {
                            r = posZ.r;
                            x = posZ.x;
                        }
                        return;
                    }
                    case SEQVALS.NEG:
                    {
                        PropertyInfo negInfo = objectType.GetProperty("negSeqZ");
                        complexNum negZ = (complexNum) negInfo.GetValue(this.currentMSObj);
                        if (negZ != null)
                        {
                            r = negZ.r;
                            x = negZ.x;
                        }
                        return;
                    }
                    case SEQVALS.ZERO:
                    {
                        PropertyInfo zeroInfo = objectType.GetProperty("zeroSeqZ");
                        complexNum zeroZ = (complexNum) zeroInfo.GetValue(this.currentMSObj);
                        if (zeroZ != null)
                        {
                            r = zeroZ.r;
                            x = zeroZ.x;
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Reads phaseCode by reflection; a type without one is treated as ABC.
        /// </summary>
        private phaseCd GetPhaseCodeFromMspObj()
        {
            Type objectType = this.currentMSObj.GetType();
            if (objectType != null)
            {
                PropertyInfo info = objectType.GetProperty("phaseCode");
                if (info != null)
                {
                    phaseCd code = (phaseCd) info.GetValue(this.currentMSObj);
                    return code;
                }
            }
            return phaseCd.ABC;
        }

        /// <summary>
        /// Returns the first regulator's vOut as text, or "0" when there is no regulatorList
        /// property or the array is empty.
        /// </summary>
        private string GetVoltageRegulatorvOut()
        {
            Type objectType = this.currentMSObj.GetType();
            if (objectType == null)
            {
                return null;
            }
            if (objectType.GetProperty("regulatorList") != null)
            {
                PropertyInfo info = objectType.GetProperty("regulatorList");
                if (info != null)
                {
                    regulator[] regulators = info.GetValue(this.currentMSObj) as regulator[];
                    foreach (regulator item in regulators)
                    {
                        return item.vOut.ToString();
                    }
                }
            }
            return "0";
        }

        /// <summary>
        /// objectID of the source object, or an empty string when the type has none. Most builders
        /// call it several times for GUID and comment fields.
        /// </summary>
        private string GetObjectID()
        {
            Type objectType = this.currentMSObj.GetType();
            if (objectType != null)
            {
                PropertyInfo info = objectType.GetProperty("objectID");
                if (info != null)
                {
                    string id = (string) info.GetValue(this.currentMSObj);
                    return id;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Variant for another object that reads only operVolt, unscaled. Other voltage properties
        /// are ignored, so a connected object without operVolt yields 0.
        /// </summary>
        private double GetVoltage(mspObject obj)
        {
            Type objectType = obj.GetType();
            if (objectType != null)
            {
                PropertyInfo info = objectType.GetProperty("operVolt");
                if (info != null)
                {
                    float volts = (float) info.GetValue(obj);
                    return Convert.ToDouble(volts);
                }
            }
            return 0.0;
        }

        /// <summary>
        /// Picks the layer of a shared edge. The last objectRef in Items names the connected
        /// object, and that object's CLR type name is passed to DetermineLayer as the connection
        /// type. The object's own voltage is used unless it is 0 and the connected object is in
        /// msObjDicByGuid, in which case the connected object's operVolt is used.
        /// </summary>
        private void DetermineSharedEdgeLayer(ref Edge edge)
        {
            object[] connectivityLine = this.GetConnectivityLine();
            Type connectedType = null;
            string fromElementGuid = string.Empty;
            // Each objectRef overwrites the previous one, so only the last one decides.
            foreach (object item in connectivityLine)
            {
                if (item is objectRef)
                {
                    fromElementGuid = (item as objectRef).objectID;
                    connectedType = this.GetConnectedType(fromElementGuid);
                }
            }
            double conKV = this.GetVoltage();
            if (((conKV == 0.0) && (fromElementGuid != string.Empty)) && (connectedType != null))
            {
                conKV = this.GetVoltage(this.msObjDicByGuid[fromElementGuid]);
            }
            string lyr = "DISTEDGE";
            this.DetermineLayer(conKV, ref lyr, GISElement.EDGE, (connectedType != null) ? connectedType.Name : string.Empty);
            edge.ElementType = lyr;
        }

        /// <summary>
        /// Items of the source object, or null when the type has no Items property.
        /// </summary>
        private object[] GetConnectivityLine()
        {
            Type objectType = this.currentMSObj.GetType();
            if (objectType != null)
            {
                PropertyInfo info = objectType.GetProperty("Items");
                if (info != null)
                {
                    return (info.GetValue(this.currentMSObj) as object[]);
                }
            }
            return null;
        }

        /// <summary>
        /// Turns the complexLine coordinates into GisPoints, converted when bLongLatCoordinates is
        /// set. It never returns null: a missing property or value gives an empty list, and a
        /// single point is followed by a copy offset by 1, so (10, 20) becomes (10, 20), (11, 21).
        /// </summary>
        private List<GisPoint> GetComplexLine(ref CoordType t)
        {
            List<GisPoint> list = new List<GisPoint>();
            GisPoint p = new GisPoint();
            Type objectType = this.currentMSObj.GetType();
            if (objectType != null)
            {
                PropertyInfo info = objectType.GetProperty("complexLine");
                if (info != null)
                {
                    LineStringType line = info.GetValue(this.currentMSObj) as LineStringType;
                    if (line != null)
                    {
                        // Every item in the line must be a CoordType, or the foreach cast throws.
                        foreach (CoordType coord in (object[]) line.Items)
                        {
                            p = new GisPoint(coord.X, coord.Y);
                            if (this.bLongLatCoordinates)
                            {
                                this.ConvertToLongLatToMeters(ref p);
                            }
                            list.Add(p);
                        }
                    }
                    if (list.Count == 1)
                    {
                        list.Add(this.OffSetXY(list[0]));
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Translates a phase code into one of two numeric schemes. OLV sets phase to 0 for ABC and
        /// 1 for the others, with phaseConnection telling the combinations apart: AB 3, BC 4, AC 5,
        /// A 0, B 1, C 2. GIS sets only phase (A 1, B 2, C 3, AB 7, BC 8, AC 9, ABC 13) and leaves
        /// phaseConnection as passed in. Any other code sets both to 0.
        /// </summary>
        private void GetPhaseCode(OLVGISEnum OLVGISElem, phaseCd msPhvalue, ref double phaseConnection, ref double phase)
        {
            if (OLVGISElem.Equals(OLVGISEnum.OLV))
            {
                switch (msPhvalue)
                {
                    case phaseCd.ABC:
                        phase = 0.0;
                        phaseConnection = 0.0;
                        return;

                    case phaseCd.AB:
                        phase = 1.0;
                        phaseConnection = 3.0;
                        return;

                    case phaseCd.AC:
                        phase = 1.0;
                        phaseConnection = 5.0;
                        return;

                    case phaseCd.BC:
                        phase = 1.0;
                        phaseConnection = 4.0;
                        return;

                    case phaseCd.A:
                        phase = 1.0;
                        phaseConnection = 0.0;
                        return;

                    case phaseCd.B:
                        phase = 1.0;
                        phaseConnection = 1.0;
                        return;

                    case phaseCd.C:
                        phase = 1.0;
                        phaseConnection = 2.0;
                        return;
                }
                phase = 0.0;
                phaseConnection = 0.0;
            }
            else if (OLVGISElem.Equals(OLVGISEnum.GIS))
            {
                switch (msPhvalue)
                {
                    case phaseCd.ABC:
                        phase = 13.0;
                        return;

                    case phaseCd.AB:
                        phase = 7.0;
                        return;

                    case phaseCd.AC:
                        phase = 9.0;
                        return;

                    case phaseCd.BC:
                        phase = 8.0;
                        return;

                    case phaseCd.A:
                        phase = 1.0;
                        return;

                    case phaseCd.B:
                        phase = 2.0;
                        return;

                    case phaseCd.C:
                        phase = 3.0;
                        return;
                }
                phase = 0.0;
                phaseConnection = 0.0;
            }
        }

        /// <summary>
        /// Maps a kV value to a layer name for edges; for JUNCTION, lyr is left unchanged. Bands:
        /// 110 and above is TRANS, 34.5 up to 110 is SUBTRANS, above 0.48 and below 34.5 is
        /// primary, and 0.48 and below is secondary. Exactly 0 leaves lyr as the caller set it,
        /// usually DISTEDGE, while a negative value falls in the secondary band.
        /// </summary>
        private void DetermineLayer(double conKV, ref string lyr, GISElement type, string conType)
        {
            if (conType == null)
            {
                conType = "";
            }
            if (type != GISElement.JUNCTION)
            {
                if (conKV >= 110.0)
                {
                    lyr = "TRANS";
                }
                else if ((conKV < 110.0) && (conKV >= 34.5))
                {
                    lyr = "SUBTRANS";
                }
                else if ((conKV < 34.5) && (conKV > 0.48))
                {
                    // Within a band, conType chooses underground or overhead. Only BUS and the
                    // overhead line type names select OH; anything else, including an empty
                    // string, selects UG. Example: 12.47 kV with ohPrimaryLine gives PRIMDISTOH.
                    if (conType == "ugPrimaryLine")
                    {
                        lyr = "PRIMDISTUG";
                    }
                    else if ((conType == "BUS") || (conType == "ohPrimaryLine"))
                    {
                        lyr = "PRIMDISTOH";
                    }
                    else
                    {
                        lyr = "PRIMDISTUG";
                    }
                }
                else if ((conKV <= 0.48) && (conKV != 0.0))
                {
                    if (conType == "ugSecondaryLine")
                    {
                        lyr = "SECDISTUG";
                    }
                    else if ((conType == "BUS") || (conType == "ohSecondaryLine"))
                    {
                        lyr = "SECDISTOH";
                    }
                    else
                    {
                        lyr = "SECDISTUG";
                    }
                }
            }
        }

        /// <summary>
        /// CLR type of the object with this GUID in msObjDicByGuid, or null when it is absent.
        /// </summary>
        private Type GetConnectedType(string FromElementGuid)
        {
            mspObject mspObj;
            if (this.msObjDicByGuid.TryGetValue(FromElementGuid, out mspObj))
            {
                return mspObj.GetType();
            }
            return null;
        }

        /// <summary>
        /// Only EDGE is passed within this class; JUNCTION would make DetermineLayer leave the
        /// layer unchanged.
        /// </summary>
        private enum GISElement
        {
            JUNCTION,
            EDGE
        }

        /// <summary>
        /// Selects the numbering scheme in GetPhaseCode: OLV for transformer Phase and
        /// PhaseConnection, GIS for TDPhase.
        /// </summary>
        private enum OLVGISEnum
        {
            OLV,
            GIS
        }

        /// <summary>
        /// Selects which sequence impedance property GetRXValues reads.
        /// </summary>
        private enum SEQVALS
        {
            POS,
            ZERO,
            NEG
        }
    }
}

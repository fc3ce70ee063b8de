/*
 * Builds a table of geometric-network connections from the map's feature layers and collects
 * busbar groupings alongside it. SetFeatureClassEnums sorts configured layer names into the 18
 * m_LAYERS slots; the edge and busbar code reads slots 0 and 1, so it must run before
 * CreateConsFromGeoNet. CreateConsFromGeoNet records class IDs and types, creates an empty GNCons
 * table, walks the map's layers and passes each mapped class to a handler chosen by feature type.
 * Complex edges add rows naming their end junctions, and busbar edges fill m_htBusBarJunctions,
 * which a final busbar pass uses to merge connected busbars into m_htMergedBusBars.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Collections.Generic;



using System.Collections;

using System.Runtime.InteropServices;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using System.Windows.Forms;
using ESRI.ArcGIS.Controls;
using TDUpdate;

 

namespace PrideNo
{
    public partial class DataEx
    {
        /// <summary>
        /// Slot i of m_LAYERS collects the ExactName of each row in the name table whose FieldDes
        /// equals the name of LayerNames value i. A name is kept only if its upper-cased form is a
        /// key of m_htFeatureMap. Names from slots 13 and 12 are also gathered without that filter,
        /// so they can be appended later.
        /// </summary>
        private void SetFeatureClassEnums()
        {
            DataTable dt;
            DataRow[] drs;
            StringCollection scBusBar=new StringCollection ();
            StringCollection scSubStation=new StringCollection ();

            dt =( DataTable)m_dsPD.Tables[m_sTableNames];
            // Exactly 18 slots are created, one for each LayerNames value from 0 to 17, and each
            // is filled inside this loop, so no slot is null afterwards.
            m_LAYERS = new StringCollection[18];
            for (int i = 0; i < 18; i++)
            {
                m_LAYERS[i] = new StringCollection();
                drs = dt.Select(string.Format("FieldDes = '{0}'", ((LayerNames)i).ToString()));
                foreach (DataRow dr in drs)
                {
                    if (i == 13) //BUSBAR
                    {
                        scBusBar.Add(dr["ExactName"].ToString());
                    }
                    else if(i==12) //SUBSTATION
                    {
                        scSubStation.Add(dr["ExactName"].ToString());
                    }
                    string sFCID = dr["ExactName"].ToString();
                    sFCID = sFCID.ToUpper();

                    // The lookup uses the upper-cased name, so m_htFeatureMap keys are expected in
                    // upper case, but the slot stores the name with its original case.
                    if (m_htFeatureMap.ContainsKey(sFCID))
                    {
                        m_LAYERS[i].Add(dr["ExactName"].ToString());
                    }
                }
            }
            // Each empty slot adds one to the count and appends its quoted enum name to a
            // comma-separated list, so two empty slots give 'X', 'Y'.
            string sMissingLayers = string.Empty;
            int iMissingLayersCount = 0;
            for (int j = 0; j < 18; j++)
            {
                if (m_LAYERS[j] == null || m_LAYERS[j].Count == 0)
                {
                    iMissingLayersCount += 1;
                    LayerNames ePath = (LayerNames)(j);
                    string sPath = ePath.ToString();
                    if (sMissingLayers.Length == 0)
                    {
                        sMissingLayers = string.Format("'{0}'", sPath);
                    }
                    else
                    {
                        sMissingLayers = string.Format("{0}, '{1}'",sMissingLayers , sPath);
                    }
                }
            }
            // The flag becomes true as soon as any slot-7 name is a key of m_htFeatureMap as
            // stored, without the upper-casing used above. When it is set, every slot-13 and
            // slot-12 name from the table is appended. That includes unmapped names, and names the
            // first loop already added then appear twice.
            bool FlagIsTransLayerMissing = false;
            if (m_LAYERS[7]!=null)
			{
			 for (int c=0;c<m_LAYERS[7].Count;c++)
			  { 
				   if(m_htFeatureMap.ContainsKey(m_LAYERS[7][c]))
                   {
					   FlagIsTransLayerMissing=true;
					   break;
                   }

			  }
			}
		
			if (FlagIsTransLayerMissing)
			{
				if (m_LAYERS[13]==null)
				{
					m_LAYERS[13]=new StringCollection();
				}
				for (int i=0; i<scBusBar.Count; i++)
					m_LAYERS[13].Add(scBusBar[i]);		
					
				if (m_LAYERS[12]==null)
				{
					m_LAYERS[12]=new StringCollection();
				}
				for (int j=0; j<scSubStation.Count; j++)
					m_LAYERS[12].Add(scSubStation[j]);
			}
			
         
        }

        /// <summary>
        /// Rebuilds both lookups from scratch, counting only layers whose Name is a key of
        /// m_htMappedFeatures. m_htFClassNameAndIDs is keyed by the class ID as a string and holds
        /// the alias name. m_htFClassIDsAndType is keyed by the boxed int ID and holds the feature
        /// type, so each lookup must use the matching key type. When several layers share a class,
        /// the first layer seen supplies the values.
        /// </summary>
        private void SetFeatureClassNameAndIDs()
        {
            m_htFClassNameAndIDs = new System.Collections.Hashtable();
            m_htFClassIDsAndType = new Hashtable();
            // CreateConsFromGeoNet also advances m_FLayers, so the walk must start with a reset to
            // see every layer.
            m_FLayers.Reset();
            IFeatureLayer feaLayer;
            feaLayer = (IFeatureLayer)m_FLayers.Next();
            while (feaLayer != null)
            {
                if (m_htMappedFeatures.ContainsKey(feaLayer.Name))
                {
                    IFeatureClass feaClass = feaLayer.FeatureClass;
                    if (!m_htFClassNameAndIDs.ContainsKey(Convert.ToString(feaClass.FeatureClassID)))
                    {
                        m_htFClassNameAndIDs.Add(Convert.ToString(feaClass.FeatureClassID), feaClass.AliasName);
                    }
                    if (!m_htFClassIDsAndType.ContainsKey(feaClass.FeatureClassID))
                    {
                        m_htFClassIDsAndType.Add(feaClass.FeatureClassID, feaClass.FeatureType);
                    }
                }

                feaLayer = (IFeatureLayer)m_FLayers.Next();
            }          
        }

        /// <summary>
        /// Refreshes the class lookups, starts a new GNCons table, chooses a starting feature
        /// layer, walks the remaining layers at the same level and then runs a busbar pass. Busbar
        /// classes are handled twice: once in the walk like any other mapped class, and once
        /// afterwards with MarkBusBarSwitches set. Because of this, every busbar class has recorded
        /// its junctions in m_htBusBarJunctions before any merging starts.
        /// </summary>
        private void CreateConsFromGeoNet()
        {
            IFeatureLayer feaLayer;
            IFeatureClass feaClass;
            IFeatureClass buFeatureClass;
            Hashtable htBusBarLayer = new Hashtable();
            SetFeatureClassNameAndIDs();
            // InitConnectionDataSet replaces m_dsGNCons and m_dtGNCons, so rows from an earlier
            // run are dropped.
            if (!InitConnectionDataSet())
                return;

            buFeatureClass = null;

            int iLayerCnt = 0;
            //iterate through each group layer too
            m_FLayers.Reset();

            #region "Loop through the losest Layer "
            int iLoopCntr = 0;
            //Find the first non-group layer
            try
            {
                // Finds the index of the first top-level feature layer. If there is none,
                // iLoopCntr ends equal to LayerCount. An exception from the map is ignored and
                // leaves iLoopCntr where it stopped.
                for (iLoopCntr = 0; iLoopCntr < m_MC.LayerCount; iLoopCntr++)
                {
                    ILayer pLayers = m_MC.get_Layer(iLoopCntr);
                    IFeatureLayer ifLayer = pLayers as IFeatureLayer;
                    if (ifLayer != null)
                    { iLayerCnt = iLoopCntr; break; }
                }
            }
            catch (Exception) { }

            //now let's check if layer is a group layer and take suitable action to iterate thru 
            //group layer too
            bool FlagIsGroup = false;
            ICompositeLayer cLayer = null;
            // The walk starts from the first layer m_FLayers yields, unless the group scan below
            // picks a child layer instead.
            feaLayer = (IFeatureLayer)m_FLayers.Next();
            for (int i = 0; i < m_MC.LayerCount; i++)
            {
                ILayer pITstLayer = m_MC.get_Layer(i);

                // Every group layer met sets FlagIsGroup and becomes cLayer, even when its first
                // child does not qualify. Only child 0 of each group is tested. The scan stops at
                // the first group whose child 0 is a feature layer in a dataset holding at least
                // one geometric network, and that child becomes the starting layer.
                if (pITstLayer is IGroupLayer)
                {
                    cLayer = pITstLayer as ICompositeLayer;
                    ILayer pITmpLyr = cLayer.get_Layer(0);
                    FlagIsGroup = true;
                    IGeoFeatureLayer geoFLyr = pITmpLyr as IGeoFeatureLayer;
                    if (geoFLyr != null)
                    {


                        #region "Check for electric layer"
                        // A class that is not in a feature dataset gives a null featDS, which the
                        // cast turns into a null netColn, so that child is not chosen.
                        IFeatureDataset featDS = geoFLyr.FeatureClass.FeatureDataset;
                        INetworkCollection netColn = featDS as INetworkCollection;
                        if (netColn != null && netColn.GeometricNetworkCount > 0)
                        {
                            feaLayer = (IFeatureLayer)pITmpLyr;
                            break;
                        }

                        #endregion
                    }
                }
            }

            // In a group, index 0 was taken as the starting layer, so the walk carries on from 1.
            // Without a group, it carries on after the first top-level feature layer.
            iLayerCnt = 1; //We have previously enumerated the first index
            if (!FlagIsGroup)
            {
                // Example: with top-level layers [a non-feature layer, Lines, Poles], iLoopCntr is
                // 1, so the advance below fetches index 2 and stops when it reaches 3.
                iLayerCnt = iLoopCntr;
            }
            #endregion

            #region "Iterate to Generate Connection Maps Among All Enumerated Feature Classes"
            // Each pass handles the current layer and then looks for the next one. The loop ends
            // when no further feature layer is found or when fetching throws.
            while (feaLayer != null)
            {
                if (m_htMappedFeatures.ContainsKey(feaLayer.Name))
                {
                    if (IsOfLayer(feaLayer.Name, LayerNames.BUSBAR))
                    {
                        buFeatureClass = feaLayer.FeatureClass;
                        // Busbar classes are remembered by layer name for the pass after the walk.
                        // Hashtable.Add throws on a repeated key and sits outside the try below,
                        // so a second busbar layer with the same name ends the method with that
                        // exception.
                        htBusBarLayer.Add(feaLayer.Name, buFeatureClass);
                    }
                    feaClass = (IFeatureClass)feaLayer.FeatureClass;
                    CreateConnectionsForFeatureClass(feaClass);
                }
                try
                {
                    if (!FlagIsGroup)
                    {
                        feaLayer = null;
                        // The pre-increment moves past the current index before each fetch.
                        // Non-feature layers, including group layers, cast to null and are
                        // skipped, so children of groups are never visited in this mode.
                        while (feaLayer == null && (++iLayerCnt) < m_MC.LayerCount)
                        {
                            feaLayer = m_MC.get_Layer(iLayerCnt) as IFeatureLayer;
                        }
                    }
                    else
                    {
                        if (cLayer != null)
                        {
                            feaLayer = null;
                            // In group mode, iLayerCnt is the next child index to read and is
                            // advanced after each fetch. With children [A, B, C] and A taken
                            // first, the walk visits B, then C, and stops when iLayerCnt reaches
                            // Count.
                            while (feaLayer == null && iLayerCnt < cLayer.Count)
                            {
                                feaLayer = cLayer.get_Layer(iLayerCnt) as IFeatureLayer;
                                ++iLayerCnt;
                            }
                        }
                        else
                        {
                            feaLayer = null;
                        }
                    }
                }
                catch (Exception)
                {
                feaLayer = null;
                }
            }
            #endregion
            // This pass runs only after the walk, so m_htBusBarJunctions already holds the entries
            // from every busbar class.
            foreach (DictionaryEntry entry in htBusBarLayer)
            {
                buFeatureClass = (IFeatureClass)entry.Value;
                if (buFeatureClass != null)
                {
                    CreateConnectionsForFeatureClass(buFeatureClass, true);
                }
            }
        }

        #region "OCGMethods"
        /// <summary>
        /// Creates a new dataset holding one empty GNCons table of string columns: FeatureType, OID
        /// and UID, then a Type/OID/UID triple for From and for each of To1 through To23, 75
        /// columns in all. SetConsForComplexEdge fills a row array by casting GNCon values to
        /// column indexes. That lines up only while the first three columns keep this order and
        /// match those enum values. Also starts an empty m_htComplexEdges.
        /// </summary>
        private bool InitConnectionDataSet()
        {
            m_dsGNCons = new DataSet("GeometricNetworkConnections");
            m_dtGNCons = new DataTable("GNCons");
            DataColumn cCol; 

            cCol = new DataColumn(GNCon.FeatureType.ToString());
            cCol.DataType = System.Type.GetType("System.String");
            cCol.MaxLength = 255;
            m_dtGNCons.Columns.Add(cCol);

            cCol = new DataColumn(GNCon.OID.ToString());
            cCol.DataType = System.Type.GetType("System.String");
            cCol.MaxLength = 255;
            m_dtGNCons.Columns.Add(cCol);

            cCol = new DataColumn(GNCon.UID.ToString());
            cCol.DataType = System.Type.GetType("System.String");
            cCol.MaxLength = 255;
            m_dtGNCons.Columns.Add(cCol);

            // The order of the suffixes sets the column positions: From takes columns 3 to 5, and
            // ToN takes 3N+3 to 3N+5, so To1 sits at 6 to 8 and To23 at 72 to 74.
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
            AddColToGNCon("To22");
            AddColToGNCon("To23");	 

            m_dtGNCons.AcceptChanges();
            m_dsGNCons.Tables.Add(m_dtGNCons);
            m_dsGNCons.AcceptChanges();

            m_htComplexEdges = new System.Collections.Hashtable();
            return true;
        }

        /// <summary>
        /// Appends three string columns named from the suffix, each capped at 255 characters: To5
        /// gives To5Type, To5OID and To5UID. Column names must be unique within a table, so calling
        /// it twice with the same suffix throws DuplicateNameException.
        /// </summary>
        private void AddColToGNCon(string ColSuffix)
        {
            string sCol = string.Format("{0}Type", ColSuffix);
            DataColumn cCol;
            cCol = new DataColumn(sCol);
            cCol.DataType = System.Type.GetType("System.String");
            cCol.MaxLength = 255;
            m_dtGNCons.Columns.Add(cCol); 
      
            sCol = string.Format("{0}OID", ColSuffix);
            cCol = new DataColumn(sCol);
            cCol.DataType = System.Type.GetType("System.String");
            cCol.MaxLength = 255;
            m_dtGNCons.Columns.Add(cCol);

            sCol = string.Format("{0}UID", ColSuffix);
            cCol = new DataColumn(sCol);
            cCol.DataType = System.Type.GetType("System.String");
            cCol.MaxLength = 255;
            m_dtGNCons.Columns.Add(cCol);

            m_dsGNCons.AcceptChanges();
        }

        /// <summary>
        /// This is the overload used during the layer walk; it does no busbar merging.
        /// </summary>
        private void CreateConnectionsForFeatureClass(IFeatureClass fclass)
        {
            CreateConnectionsForFeatureClass(fclass, false);
        }

        /// <summary>
        /// Does nothing for a class whose feature dataset holds no network collection, and uses
        /// only the first geometric network of the dataset. With MarkBusBarSwitches set, it first
        /// merges busbars for the class and then still dispatches by feature type. A complex-edge
        /// busbar class therefore reaches SetConsForComplexEdge again. Feature types other than
        /// simple edge, simple junction and complex edge produce nothing.
        /// </summary>
        private void CreateConnectionsForFeatureClass(IFeatureClass fclass,
            bool MarkBusBarSwitches)
        {
            IFeatureDataset fclassDataSet = fclass.FeatureDataset;
            INetworkCollection netColn = fclassDataSet as INetworkCollection;
            if (netColn == null)
                return;

            if (netColn.GeometricNetworkCount == 0)
            {
                // On the busbar pass, a dataset without networks replaces m_htMergedBusBars with
                // an empty table, which discards the groups built for earlier busbar classes.
                if (MarkBusBarSwitches)
                {
                    m_htMergedBusBars = new Hashtable();
                }
                return;
            }            
            
            IGeometricNetwork geonet = netColn.get_GeometricNetwork(0);
            INetwork n = geonet.Network;

            if (MarkBusBarSwitches)
            {
                SetConsForComplexEdgeBusBar(fclass, n);
            }
            if (fclass.FeatureType == esriFeatureType.esriFTSimpleEdge)
            {
                SetConsForSimpleEdge(fclass, n);
                return;
            }
            if (fclass.FeatureType == esriFeatureType.esriFTSimpleJunction)
            {
                SetConsForSimpleJunction(fclass, n);                
                return;
            }
            if (fclass.FeatureType == esriFeatureType.esriFTComplexEdge)
            {
                SetConsForComplexEdge(fclass, n);
            }
        }

        /// <summary>
        /// Rewrites every feature of the class and stores it. Each segment's from and to point IDs
        /// are set to the segment index the enumerator reports and that index plus one, so segments
        /// 0, 1 and 2 get IDs 0-1, 1-2 and 2-3. The shape must support both IPointIDAware and
        /// ISegmentCollection.
        /// </summary>
        private void SetPointIDAwareForFeature(IFeatureClass featClass)
        {
            IFeatureCursor feaCursor =featClass.Search(null,true);
            IFeature fea = feaCursor.NextFeature();
            IPointIDAware ptIdaware ;
            ISegmentCollection PntPolyline;
            IEnumSegment eSeg;
            while (fea != null)
            {
                // ShapeCopy is a copy, so the feature itself stays unchanged until the copy is
                // assigned to Shape, and nothing persists until Store.
                ptIdaware = fea.ShapeCopy as IPointIDAware;
                ptIdaware.PointIDAware = true;
                PntPolyline = ptIdaware as ISegmentCollection;
                eSeg = PntPolyline.EnumSegments;
                ISegment seg;
                int ipart = 0;
                int isegment = 0;
                eSeg.Next(out seg, ref ipart, ref isegment);
                while (seg != null)
                {
                    ISegmentID segID = seg as ISegmentID;
                    segID.SetIDs(isegment, isegment + 1);
                    eSeg.Next(out seg, ref ipart, ref isegment);
                }
                fea.Shape= ptIdaware as IGeometry;                
                fea.Store();
                fea=feaCursor.NextFeature();
            }
        }

        /// <summary>
        /// Groups edge-element records by edge key: the first record for a key creates its set, and
        /// later records join that set. Calling with (5_12, 3_7, 3_8) and then (5_12, 3_8, 3_9)
        /// leaves one key, 5_12, holding two records. The HashSet drops a record only when
        /// ComplexEdges equality treats it as equal to one already held.
        /// </summary>
        private void SaveComplexEdge(ref Dictionary<string, HashSet<ComplexEdges>> CXEdges, string EdgeID,
            string FromNode, string ToNode)
        {
            HashSet<ComplexEdges> CEdges;
            ComplexEdges newCEdge;
            if (!CXEdges.ContainsKey(EdgeID))
            {
                CEdges = new HashSet<ComplexEdges>();
                newCEdge = new ComplexEdges();
                newCEdge.EdgeID = EdgeID;
                newCEdge.FromID = FromNode;
                newCEdge.ToID = ToNode;
                CEdges.Add(newCEdge);
                CXEdges.Add(newCEdge.EdgeID, CEdges);
                EdgeID = newCEdge.EdgeID;
            }
            else
            {
                ComplexEdges ce = new ComplexEdges();
                ce.EdgeID = EdgeID;
                ce.FromID = FromNode;
                ce.ToID = ToNode;
                CXEdges[ce.EdgeID].Add(ce);
            }
        }

        /// <summary>
        /// Finds the junctions at the two ends of a complex-edge feature. It returns false with
        /// both outputs 0 when the feature has no edge elements, and with one element it returns
        /// that element's from and to junctions. With several elements, it records every element's
        /// end junctions in CXEdges and hands them to MongoDB.SaveComplexEdge. It then returns the
        /// from junction of the first element and the to junction of the last, in the enumerator's
        /// order. The EdgeID argument is replaced inside the loop, so the key passed on is that of
        /// the last element read.
        /// </summary>
        private bool GetComplexEdgeFeatureNodes(IFeature pFeature, INetElements pNetEls,
            INetwork n, string EdgeID, out int iFromNodeEID, out int iToNodeEID)
        {
            IEnumNetEID enumEIds = pNetEls.GetEIDs(pFeature.Class.ObjectClassID,
                pFeature.OID, esriElementType.esriETEdge);
            int fnodeEID, tnodeEID;
            INetTopology NetTop=(INetTopology)n;

            //UniqueEdgeGeometries
            Dictionary<string, HashSet<ComplexEdges>> CXEdges = new Dictionary<string, HashSet<ComplexEdges>>();

            iFromNodeEID = 0;
            iToNodeEID = 0;

            int count;
            int eid1;
            // Next runs before Count is checked, so the single-element case resets the enumerator
            // before reading, which makes it still get the first EID.
            eid1 = enumEIds.Next();
            if (enumEIds.Count == 0)
            {
                iFromNodeEID = 0;
                iToNodeEID = 0;
                return false;
            } 
            if (enumEIds.Count == 1)
            {
                enumEIds.Reset();
                eid1 = enumEIds.Next();
                NetTop.GetFromToJunctionEIDs(eid1, out iFromNodeEID, out iToNodeEID);
                return true ;
            }
            // A fresh enumerator is fetched and reset, so the recording loop starts at the first
            // element.
            enumEIds = pNetEls.GetEIDs(pFeature.Class.ObjectClassID,
               pFeature.OID, esriElementType.esriETEdge);
            count = enumEIds.Count;
            enumEIds.Reset();
            eid1 = enumEIds.Next();
            int FeatureID, userClassID, UserID;
            // The loop ends when Next yields 0, which is the value it returns once all elements
            // have been read.
            while (eid1 != 0)
            {
                NetTop.GetFromToJunctionEIDs(eid1, out fnodeEID, out tnodeEID);
                // QueryIDs returns the class ID first and the object ID second, so each key reads
                // objectID_classID, such as 3_7 for junction 3 of class 7. That is the same form
                // as the m_htUniqueOIDEquipIDList keys.
                pNetEls.QueryIDs(fnodeEID, esriElementType.esriETJunction, out FeatureID, out UserID, out userClassID);
                string fromNodeKey = string.Format("{0}_{1}", UserID, FeatureID);
                pNetEls.QueryIDs(tnodeEID, esriElementType.esriETJunction, out FeatureID, out UserID, out userClassID);
                string toNodeKey = string.Format("{0}_{1}", UserID, FeatureID);
                pNetEls.QueryIDs(eid1, esriElementType.esriETEdge, out FeatureID, out UserID, out userClassID);
                EdgeID = string.Format("{0}_{1}",UserID, FeatureID);//note featureid=objectid
                SaveComplexEdge(ref CXEdges, EdgeID, fromNodeKey, toNodeKey);
                eid1 = enumEIds.Next();

            }
            //dump to mongodb
            MongoDB.SaveComplexEdge(EdgeID, CXEdges);

            //Get Proper FromNode
            enumEIds = pNetEls.GetEIDs(pFeature.Class.ObjectClassID,
               pFeature.OID, esriElementType.esriETEdge);
            count = enumEIds.Count;
            enumEIds.Reset();
            eid1 = enumEIds.Next();
            // Only the from junction of the first element and the to junction of the last are
            // kept; the other output is scratch.
            NetTop.GetFromToJunctionEIDs(eid1, out iFromNodeEID, out fnodeEID);
            eid1 = enumEIds.Last();
            NetTop.GetFromToJunctionEIDs(eid1, out fnodeEID, out iToNodeEID);
            return true ;
        }

        /// <summary>
        /// Visits each feature of a complex-edge class once. For a non-busbar class it builds one
        /// GNCons row with the feature's keys and both end junctions, and records its voltage,
        /// feeder and phase in m_htLineKV. For a busbar class it adds no row and instead fills
        /// m_htBusBarJunctions. Features with no edge elements, and features whose node lookup
        /// throws a COMException, are skipped.
        /// </summary>
        private void SetConsForComplexEdge(IFeatureClass fclass, INetwork n)
        {
            //-> Establish Common Variables to be Used 
            int iFromID;
            int iFromUID;
            int fromType;

            int iToID;
            int iToUID;
            int toType;

            string sEquipID;

            // Holds the class IDs of the names in m_LAYERS[0]; names for which GetFeatureClassID
            // returns an empty string are left out.
            System.Collections.ArrayList busbarClassIds = new System.Collections.ArrayList();
            if (m_LAYERS[0] != null && m_LAYERS[0].Count > 0)
            {
                for (int i = 0; i < m_LAYERS[0].Count; i++)
                {
                    if (GetFeatureClassID(m_LAYERS[0][i]).Length > 0)
                    {
                        int temp_i = m_GU.CInt(GetFeatureClassID(m_LAYERS[0][i]));
                        busbarClassIds.Add(temp_i);
                    }
                }
            }

            INetTopology NetTop = (INetTopology)n;
            // m_htBusBarJunctions is created only once, so entries from earlier busbar classes and
            // earlier calls remain.
            if (IsOfLayer(fclass.AliasName, LayerNames.BUSBAR) && m_htBusBarJunctions == null)
            {
                m_htBusBarJunctions = new Hashtable();
            }

            string sFNUID = string.Empty;
            //added for uniqueue edges dump in complexedges

            Dictionary<string, HashSet<ComplexEdges>> CXEdges = new Dictionary<string, HashSet<ComplexEdges>>();

            #region "Populate Arrays for Get Que"
            //-> First Get All Features of the Class and Populate Class Array
            IFeatureCursor feaCursor = GetSpatialFeatureCursor(fclass);
            IFeature fea = feaCursor.NextFeature();
            #endregion

            #region "Iterate for Each Network Feature"            
            while (fea != null)
            {
                //-> Get the Feature
                INetworkFeature networkFea = (INetworkFeature)fea;
                int FID = fea.OID;
                int FClassID = fclass.FeatureClassID;
                INetElements pNetEls = (INetElements)n;
                IEnumNetEID eids = pNetEls.GetEIDs(FClassID, FID, esriElementType.esriETEdge);
                eids.Reset();
                int count = eids.Count;
                int eid;
                CXEdges.Clear();
                // eid holds the feature's first edge element, whose IDs the non-busbar branch
                // reads below.
                eid = eids.Next();

                int iFromEID;
                int iToEID;
                try
                {
                    // For a feature made of several elements, the ends returned span from the
                    // first element to the last.
                    if (!GetComplexEdgeFeatureNodes(fea, pNetEls, n, fea.OID.ToString(),
                        out iFromEID, out iToEID))
                    {
                        fea = feaCursor.NextFeature();
                        continue;
                    }
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    fea = feaCursor.NextFeature();
                    continue;
                }
                #region"Get Attributes For Each Network Feature"

                //Fess Connections Not Needed for BUSBAR features            
                if (!IsOfLayer(fclass.AliasName, LayerNames.BUSBAR))
                {
                    //-> Set Variables
                    pNetEls.QueryIDs(eid, esriElementType.esriETEdge, out FID, out FClassID, out fromType);
                    // Every column starts as an empty string, so unused To slots hold "" rather
                    // than DBNull.
                    object[] colValues = new object[m_dtGNCons.Columns.Count];
                    for (int i = 0; i < m_dtGNCons.Columns.Count; i++)
                    {
                        colValues[i] = "";
                    }
                    //-> Set Values for Each Column in the DataSet
                    colValues[(int)GNCon.FeatureType] = fclass.AliasName;
                    // The QueryIDs call above overwrote FClassID with the edge's object ID, so
                    // this column reads objectID_classID, such as 42_15 for object 42 of class 15.
                    colValues[(int)GNCon.OID] = string.Format("{0}_{1}", FClassID,
                        fclass.FeatureClassID);
                    // UID stays empty when m_htUniqueOIDEquipIDList has no entry under the
                    // feature's objectID_classID key.
                    string tmpOID_lineKV;

                    //compound key of OID and feature class ID
                    if (m_htUniqueOIDEquipIDList.TryGetValue(string.Format("{0}_{1}", fea.OID, fclass.FeatureClassID), out tmpOID_lineKV))
                        colValues[(int)GNCon.UID] = tmpOID_lineKV;
                    // Each end is resolved separately. A failure on one end leaves only that end's
                    // columns empty, and the row is dropped only when both ends fail.
                    bool FromPass = false;
                    bool ToPass = false;
                    try
                    {
                        pNetEls.QueryIDs(iFromEID, esriElementType.esriETJunction, out iFromID, out iFromUID, out fromType);
                        // SetColVals receives slot 0 for the from end here and slot 1 for the to
                        // end below.
                        SetColVals(0, iFromID, iFromUID, fromType, ref colValues);
                        sFNUID = string.Format("{0}_{1}", iFromUID, iFromID);
                    }
                    catch (Exception)
                    {
                        FromPass = true;
                    }
                    try
                    {
                        pNetEls.QueryIDs(iToEID, esriElementType.esriETJunction,
                            out iToID, out iToUID, out toType);
                        SetColVals(1, iToID, iToUID, toType, ref colValues);
                        sFNUID = string.Format("{0}_{1}", iToUID, iToID);
                    }
                    catch (Exception)
                    {
                        ToPass = true;
                    }
                    //-> Set GeoOIDs and Add New Row to Dataset

                    //Get Cable Specs Info and LineKV for features with GeoOIDs
                    if (fea.HasOID)
                    {
                        // FindField returns -1 for a missing field, which leaves that value as an
                        // empty string.
                        int fnomvoltIdx = fea.Fields.FindField("NOMINALVOLTAGE");
                        int opervoltIdx = fea.Fields.FindField("OPERATINGVOLTAGE");
                        int feederIdx = fea.Fields.FindField("FEEDERID");
                        int phasedIdx = fea.Fields.FindField("PHASEDESIGNATION");
                        string fnomval;
                        string foperval;
                        string feederid;
                        string phased;
                        if (fnomvoltIdx != -1)
                        {
                            fnomval = fea.get_Value(fnomvoltIdx).ToString();
                        }
                        else fnomval = string.Empty;
                        if (opervoltIdx != -1)
                        {
                            foperval = fea.get_Value(opervoltIdx).ToString();
                        }
                        else foperval = string.Empty;
                        if (feederIdx != -1)
                        {
                            feederid = fea.get_Value(feederIdx).ToString();
                        }
                        else feederid = string.Empty;
                        if (phasedIdx != -1)
                        {
                            phased = fea.get_Value(phasedIdx).ToString();
                        }
                        else phased = string.Empty;

                        string FID_s = (fclass.FeatureClassID).ToString();
                        string ClassName = fclass.AliasName.ToString();
                        string OID = (fea.OID).ToString();
                        // m_htLineKV uses the same objectID_classID key form as the UID lookup.
                        // The first values stored under a key are kept, and later ones are
                        // ignored.
                        string hashOIDKey = string.Format("{0}_{1}", OID, FID_s);
                        if (!m_htLineKV.ContainsKey(hashOIDKey))
                        {
                            // The array order is fixed: nominal voltage, operating voltage, class
                            // alias, feeder ID, phase designation.
                            string[] arrVoltageSpecs = new string[5]; ;
                            arrVoltageSpecs[0] = fnomval;
                            arrVoltageSpecs[1] = foperval;
                            arrVoltageSpecs[2] = ClassName;
                            arrVoltageSpecs[3] = feederid;
                            arrVoltageSpecs[4] = phased;
                            m_htLineKV.Add(hashOIDKey, arrVoltageSpecs);
                        }
                        fnomval = null;
                        foperval = null;
                        hashOIDKey = null;
                    }
                    if (!(FromPass && ToPass))
                    {
                        AddToGNConsDictionary(colValues);
                    }
                }
                else
                {
                    // For each end junction, an entry is added when the junction has an equipment
                    // ID in m_htUniqueOIDEquipIDList, that ID is not yet a key, and the junction's
                    // class ID is in busbarClassIds. The value is the busbar's objectID_classID
                    // key, and the first busbar to claim an equipment ID keeps it.
                    pNetEls.QueryIDs(iFromEID, esriElementType.esriETJunction, out iFromID,
                        out iFromUID, out fromType);
                    sFNUID = string.Format("{0}_{1}", iFromUID, iFromID);
                    if (m_htUniqueOIDEquipIDList.TryGetValue(sFNUID, out sEquipID) && sEquipID != null && !m_htBusBarJunctions.ContainsKey(m_htUniqueOIDEquipIDList[sFNUID].ToString())
                        && busbarClassIds.Contains(iFromID))
                    {
                        m_htBusBarJunctions.Add(m_htUniqueOIDEquipIDList[sFNUID].ToString(),
                            string.Format("{0}_{1}", fea.OID, fclass.FeatureClassID));
                    }

                    pNetEls.QueryIDs(iToEID, esriElementType.esriETJunction, out iToID,
                        out iToUID, out toType);
                    // Example: to junction 9 of class 20 with equipment ID E maps E to 5_31 for
                    // busbar object 5 of class 31, provided class 20 is in busbarClassIds.
                    sFNUID = string.Format("{0}_{1}", iToUID, iToID);
                    if (m_htUniqueOIDEquipIDList.TryGetValue(sFNUID, out sEquipID) && !m_htBusBarJunctions.ContainsKey(m_htUniqueOIDEquipIDList[sFNUID].ToString())
                        && busbarClassIds.Contains(iToID))
                    {
                        m_htBusBarJunctions.Add(m_htUniqueOIDEquipIDList[sFNUID].ToString(),
                            string.Format("{0}_{1}", fea.OID, fclass.FeatureClassID));
                    }
                }

                #endregion
                fea = feaCursor.NextFeature();
            }
            #endregion
        }

        /// <summary>
        /// Creates m_htMergedBusBars only when there is none, so each busbar class adds its groups
        /// to those of the classes handled before it.
        /// </summary>
        private void SetConsForComplexEdgeBusBar(IFeatureClass fclass, INetwork n)
        {
            int FClassID = fclass.FeatureClassID;

            if (m_htMergedBusBars == null) m_htMergedBusBars = new Hashtable();

            #region "Populate Arrays for Get Que"
            //-> First Get All Features of the Class and Populate Class Array

            INetTopology NetTop = (INetTopology)n;

            IFeatureCursor feaCursor = GetSpatialFeatureCursor(fclass);
            IFeature fea = feaCursor.NextFeature();
            #endregion

            #region "Iterate for Each Network Feature"
            // Every edge element of each feature passes both of its end junctions to MergeBusBars.
            // Interior junctions of a busbar made of several elements therefore take part as well
            // as its two outer ends.
            while (fea != null)
            {
                //-> Get the Feature
                INetworkFeature networkFea = (INetworkFeature)fea;
                int FID = fea.OID;
                FClassID = fclass.FeatureClassID;
                INetElements pNetEls = (INetElements)n;
                IEnumNetEID eids = pNetEls.GetEIDs(FClassID, FID, esriElementType.esriETEdge);
                eids.Reset();
                int count = eids.Count;
                int eid;
                for (int i = 0; i < count; i++)
                {
                    eid = eids.Next();
                    int iFromEID;
                    int iToEID;
                    int iFromID;
                    int iToID;
                    int iFromUID;
                    int iToUID;

                    int toType;
                    NetTop.GetFromToJunctionEIDs(eid, out iFromEID, out iToEID);
                    pNetEls.QueryIDs(iFromEID, esriElementType.esriETJunction, out iFromID,
                        out iFromUID, out toType);
                    MergeBusBars(iFromID, iFromUID, fea.OID);

                    pNetEls.QueryIDs(iToEID, esriElementType.esriETJunction, out iToID,
                        out iToUID, out toType);
                    MergeBusBars(iToID, iToUID, fea.OID);
                }
                fea = feaCursor.NextFeature();
            }
            #endregion
        }


        /// <summary>
        /// Decides which pair to join for one junction reached from busbar object UserID. For each
        /// class named in m_LAYERS[1], toId is UserID paired with that class ID. A junction of a
        /// busbar class is joined through the key m_htBusBarJunctions holds under the junction's
        /// own key, when that key exists and differs from toId. A junction of the m_LAYERS[1] class
        /// is joined by its own key. Example: junction 7 of class 20, busbar 3 and an m_LAYERS[1]
        /// class of 20 give AddMergedBusBars("7_20", "3_20").
        /// </summary>
        private void MergeBusBars(int FClassID, int FromOrToOID, int UserID)
        {
            // busbarClassIds is rebuilt from m_LAYERS[0] on every call, which means once per
            // junction visit.
            System.Collections.ArrayList busbarClassIds = new System.Collections.ArrayList();
            if (m_LAYERS[0] != null && m_LAYERS[0].Count > 0)
            {
                for (int i = 0; i < m_LAYERS[0].Count; i++)
                {
                    if (GetFeatureClassID(m_LAYERS[0][i]).Length > 0)
                    {
                        int temp_i = m_GU.CInt(GetFeatureClassID(m_LAYERS[0][i]));
                        busbarClassIds.Add(temp_i);
                    }
                }
            }

            int sTransClassId = -1;
            if (m_LAYERS[1] != null && m_LAYERS[1].Count > 0)
            {
                for (int j = 0; j < m_LAYERS[1].Count; j++)
                {
                    // sTransClassId is reset for each name, so a name without a class ID is
                    // skipped rather than reusing the previous ID.
                    sTransClassId = -1;
                    if (GetFeatureClassID(m_LAYERS[1][j]).Length > 0)
                    {
                        sTransClassId = System.Convert.ToInt32(GetFeatureClassID(m_LAYERS[1][j]));
                    }
                    if (sTransClassId != -1)
                    {
                        string fromId;
                        string toId = string.Format("{0}_{1}", UserID, sTransClassId);
                        fromId = string.Format("{0}_{1}", FromOrToOID, FClassID);
                        if (busbarClassIds.Contains(FClassID) && m_htBusBarJunctions != null)
                        {
                            // The Hashtable indexer returns null for a missing key, so junctions
                            // that SetConsForComplexEdge never recorded are passed over.
                            if (m_htBusBarJunctions[fromId] != null)
                            {
                                string busBarTac = m_htBusBarJunctions[fromId].ToString();
                                if (busBarTac != toId)
                                {
                                    AddMergedBusBars(busBarTac, toId);
                                }

                            }
                        }
                        else if (FClassID == sTransClassId)
                        {
                            AddMergedBusBars(fromId, toId);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Keeps m_htMergedBusBars as groups, where each value is a '|'-joined member list stored
        /// under a group key. The pair is added to the group holding keyBusBar and to a different
        /// group holding valBusBar. If neither exists, a new group keyed by keyBusBar is made. If
        /// both exist in different groups, the groups are merged into the valBusBar group and the
        /// other is removed. Member IDs must not contain '|'.
        /// </summary>
        private void AddMergedBusBars(string keyBusBar, string valBusBar)
        {
            string busbars;
            string finBusBar;
            string foundKey = string.Empty;
            bool keyFound = false;
            bool valFound = false;

            string newBusBar1 = string.Empty;
            string newBusBar2 = string.Empty;
            string key1 = string.Empty;
            string[] splittedKeys;

            // The scan stops once both members are found. A group that already holds both changes
            // nothing when no other group holds valBusBar.
            foreach (DictionaryEntry de in m_htMergedBusBars)
            {
                busbars = de.Value.ToString();
                if (Array.IndexOf(busbars.Split('|'), keyBusBar) >= 0)
                {
                    if (Array.IndexOf(busbars.Split('|'), valBusBar) < 0)
                    {
                        busbars = string.Format("{0}|{1}", busbars, valBusBar);
                        newBusBar1 = busbars;
                    }
                    foundKey = de.Key.ToString();
                    keyFound = true;
                    if (valFound)
                    {
                        break;
                    }
                }
                else if (Array.IndexOf(busbars.Split('|'), valBusBar) >= 0)
                {
                    if (Array.IndexOf(busbars.Split('|'), keyBusBar) < 0)
                    {
                        busbars = string.Format("{0}|{1}", busbars, keyBusBar);
                        newBusBar2 = busbars;
                    }
                    key1 = de.Key.ToString();
                    valFound = true;
                    if (keyFound)
                    {
                        break;
                    }
                }
            }// ends for

            //Code Inserted to read all values and then do
            //appropriate replacement
            if (newBusBar1 != string.Empty)
            {
                // The updates wait until after the foreach because a Hashtable cannot be changed
                // while it is being enumerated.
                m_htMergedBusBars[foundKey] = newBusBar1;
            }
            if (newBusBar2 != string.Empty)
            {
                m_htMergedBusBars[key1] = newBusBar2;
            }
            if ((!keyFound) && (!valFound))
            {
                busbars = string.Format("{0}|{1}", keyBusBar, valBusBar);
                m_htMergedBusBars.Add(keyBusBar, busbars);
            }
            if ((keyFound))
            {
                if (valFound)
                {
                    // Example: groups A = a|b and C = c|d with the pair (b, c) first become A =
                    // a|b|c and C = c|d|b. A's members are then appended to C, giving c|d|b|a, and
                    // A is removed.
                    splittedKeys = (m_htMergedBusBars[foundKey].ToString()).Split(new char[] { '|' });
                    finBusBar = m_htMergedBusBars[key1].ToString();
                    foreach (string tmpStr in splittedKeys)
                    {
                        if (Array.IndexOf(finBusBar.Split(new char[] { '|' }), tmpStr) < 0)
                        {
                            finBusBar = string.Format("{0}|{1}", finBusBar, tmpStr);
                        }
                    }
                    m_htMergedBusBars[key1] = finBusBar;
                    m_htMergedBusBars.Remove(foundKey);
                }
            }
        }
        #endregion
    }
}

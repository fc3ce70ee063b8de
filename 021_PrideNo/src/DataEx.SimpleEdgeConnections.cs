namespace PrideNo
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Xml;
    using ESRI.ArcGIS.Carto;
    using ESRI.ArcGIS.Controls;
    using ESRI.ArcGIS.Geodatabase;
    using ESRI.ArcGIS.Geometry;
    using TormeLia;
    using TELTERIX;

    /// <summary>
    /// Used when extracting data from ArcCatalog or ArcFM
    /// </summary>
    public partial class DataEx
    {
        /// <summary>
        /// Sets the connectivity for Simple Edges
        /// </summary>
        /// <param name="fclass">The FeatureClass</param>
        /// <param name="n">The Network</param>
        private void SetConsForSimpleEdge(IFeatureClass fclass, INetwork n)
        {
            INetTopology pNTop = (INetTopology)n;
            IFeatureCursor fCursor = this.GetSpatialFeatureCursor(fclass);
            IFeature f = fCursor.NextFeature();

            while (f != null)
            {
                try
                {
                    // If already added, get the next edge.
                    if (this.dictGNConData.ContainsKey(string.Format("{0}_{1}", f.OID, fclass.FeatureClassID)))
                    {
                        f = fCursor.NextFeature();
                        continue;
                    }

                    // If not added to dictionary, then get the cons.
                    INetworkFeature netFtr = (INetworkFeature)f;
                    object[] row_vals = new object[this.m_dtGNCons.Columns.Count];

                    for (int j = 0; j < this.m_dtGNCons.Columns.Count; j++)
                    {
                        row_vals[j] = string.Empty;
                    }

                    row_vals[0] = fclass.AliasName;
                    row_vals[1] = string.Format("{0}_{1}", f.OID, fclass.FeatureClassID);
                    // Look up the Unique OID and retrieve the EQUIPID
                    string equipID;
                    if (this.m_htUniqueOIDEquipIDList.TryGetValue(string.Format("{0}_{1}", f.OID, fclass.FeatureClassID), out equipID))
                    {
                        row_vals[2] = equipID;
                    }

                    ISimpleEdgeFeature sejnk = (ISimpleEdgeFeature)netFtr;
                    int nooffromEIDs; int nooftoEIDs;
                    int junctionfeatureClassID; int junctionOID; int junctionSubNetID;
                    // Every simple edge has exactly one from junction and one to junction. They
                    // fill link slots 0 and 1.
                    pNTop.GetFromToJunctionEIDs(sejnk.EID, out nooffromEIDs, out nooftoEIDs);

                    INetElements netElements = (INetElements)n;
                    netElements.QueryIDs(nooffromEIDs, esriElementType.esriETJunction, out junctionfeatureClassID, out junctionOID, out junctionSubNetID);
                    this.SetColVals(0, junctionfeatureClassID, junctionOID, junctionSubNetID, ref row_vals);
                    netElements.QueryIDs(nooftoEIDs, esriElementType.esriETJunction, out junctionfeatureClassID, out junctionOID, out junctionSubNetID);
                    this.SetColVals(1, junctionfeatureClassID, junctionOID, junctionSubNetID, ref row_vals);

                    if (f.HasOID)
                    {
                        int nomVoltageIndex = f.Fields.FindField("NOMINALVOLTAGE");
                        int opVoltageIndex = f.Fields.FindField("OPERATINGVOLTAGE");
                        int feederIdIndex = f.Fields.FindField("FEEDERID");
                        int phaseAssignedIndex = f.Fields.FindField("PHASEDESIGNATION");
                        string sNomVoltage; string sOpVoltage; string sFeederID; string sPhaseAssigned;
                        // A missing field (index -1) is stored as an empty string rather than
                        // failing the edge.
                        if (nomVoltageIndex != -1)
                        {
                            sNomVoltage = f.get_Value(nomVoltageIndex).ToString();
                        }
                        else
                        {
                            sNomVoltage = string.Empty;
                        }

                        if (opVoltageIndex != -1)
                        {
                            sOpVoltage = f.get_Value(opVoltageIndex).ToString();
                        }
                        else
                        {
                            sOpVoltage = string.Empty;
                        }

                        if (feederIdIndex != -1)
                        {
                            sFeederID = f.get_Value(feederIdIndex).ToString();
                        }
                        else
                        {
                            sFeederID = string.Empty;
                        }

                        if (phaseAssignedIndex != -1)
                        {
                            sPhaseAssigned = f.get_Value(phaseAssignedIndex).ToString();
                        }
                        else
                        {
                            sPhaseAssigned = string.Empty;
                        }

                        string ClassID = fclass.FeatureClassID.ToString(), classname = fclass.AliasName.ToString();
                        string OID = f.OID.ToString();
                        // Dictionary Add throws if the key already exists. The exception is not a
                        // COMException, so it leaves this method.
                        this.m_htLineKV.Add(string.Format("{0}_{1}", OID, ClassID), new string[] { sNomVoltage, sOpVoltage, classname, sFeederID, sPhaseAssigned });
                        sNomVoltage = null;
                        sOpVoltage = null;
                    }

                    this.AddToGNConsDictionary(row_vals);

                    // Get the next edge.
                    f = fCursor.NextFeature();
                }
                catch (COMException)
                {
                    // An edge whose network query throws is skipped; the next edge is read.
                    f = fCursor.NextFeature();
                }
            }

            // The cursor is released after the loop.
            Marshal.ReleaseComObject(fCursor);
        }

        /// <summary>
        /// Sets the connectivity for Simple Junction.
        /// </summary>
        /// <param name="fclass">The FeatureClass</param>
        /// <param name="n">The Network</param>
        private void SetConsForSimpleJunction(IFeatureClass fclass, INetwork n)
        {
            IForwardStar pForwardStar = n.CreateForwardStar(false, null, null, null, null);

            // Exit if Open Point - Needs special handling.
            if (this.IsOfLayer(fclass.AliasName, LayerNames.EDNJ))
            {
                return;
            }

            IFeatureCursor fCursor = this.GetSpatialFeatureCursor(fclass);

            IFeature f = fCursor.NextFeature();
            while (f != null)
            {
                try
                {
                    // FeatureLiesWithinBoundary always returns true, so a junction is skipped here
                    // only when reading its envelope throws.
                    if (!this.FeatureLiesWithinBoundary(Convert.ToDouble(f.Shape.Envelope.XMax), Convert.ToDouble(f.Shape.Envelope.YMax)))
                    {
                        f = fCursor.NextFeature();
                        continue;
                    }
                }
                catch (COMException)
                {
                    f = fCursor.NextFeature();
                    continue;
                }

                INetworkFeature loop_netftr = (INetworkFeature)f;
                object[] row_vals = new object[this.m_dtGNCons.Columns.Count];
                for (int j = 0; j < this.m_dtGNCons.Columns.Count; j++)
                {
                    row_vals[j] = string.Empty;
                }

                row_vals[0] = fclass.AliasName;
                row_vals[1] = string.Format("{0}_{1}", f.OID, fclass.FeatureClassID);
                // Look up the Unique OID and retrieve the EQUIPID
                string gisUID = string.Empty;
                if (this.m_htUniqueOIDEquipIDList.TryGetValue(string.Format("{0}_{1}", f.OID, fclass.FeatureClassID), out gisUID))
                {
                    row_vals[2] = gisUID;
                }

                ISimpleJunctionFeature pSimpleJunkFeature = (ISimpleJunctionFeature)loop_netftr;
                int count = 0;
                try
                {
                    // Parent edge 0 means no edge is excluded. count receives the number of edges
                    // adjacent to this junction.
                    pForwardStar.FindAdjacent(0, pSimpleJunkFeature.EID, out count);
                }
                catch (COMException)
                {
                    // A junction whose adjacency cannot be read is skipped with no GNCons row.
                    f = fCursor.NextFeature();
                    continue;
                }

                bool skipfeature = false;
                // The class-ID pair is saved only when Add reports a new alias, so each feature
                // class is stored once per run.
                if (this.m_mongoFeatureClass.Add(fclass.AliasName))
                {
                    //// Add the Pair here.
                    MongoDB.SaveFeatureClassID(fclass.AliasName, fclass.FeatureClassID.ToString());
                }

                string PrimaryXFMR = string.Empty;
                object[] arrXFMRConnected = null;
                if (fclass.AliasName.ToUpper().Contains("TRANSFORMER"))
                {
                    PrimaryXFMR = string.Format("{0}_{1}", f.OID, fclass.FeatureClassID);
                    arrXFMRConnected = new object[count + 1];
                    arrXFMRConnected[0] = PrimaryXFMR;
                }

                if (count > 0)
                {
                    int[] junctionEIDs = new int[count];
                    object[] edgeJunctions = new object[count];
                    bool[] edgeFlags = new bool[count];

                    try
                    {
                        // Get adjacent junctions.
                        for (int i = 0; i < count; i++)
                        {
                            // Adjacent edges must all be queried before the loop below resolves
                            // their classes and OIDs.
                            pForwardStar.QueryAdjacentEdge(i, out junctionEIDs[i], out edgeFlags[i], out edgeJunctions[i]);
                        }

                        // Get the remote features of the junctions.
                        int currLinkIndex = 0;
                        for (int k = 0; k < count; k++)
                        {
                            INetElements loop_netElements = (INetElements)n;
                            int feaClassID, loop_oid, loop_subnid;
                            loop_netElements.QueryIDs(junctionEIDs[k], esriElementType.esriETEdge, out feaClassID, out loop_oid, out loop_subnid);
                            // arrXFMRConnected has count + 1 slots. Slot 0 holds the transformer's
                            // own OID_ClassID key, and the neighbour found at position k goes into
                            // slot k + 1.
                            if (fclass.AliasName.ToUpper().Contains("TRANSFORMER") && count < 23)
                            {
                                arrXFMRConnected[k + 1] = string.Format("{0}_{1}", loop_oid, feaClassID);
                            }
                            else if (fclass.AliasName.ToUpper().Contains("JUNCTION"))
                            {
                                if (this.m_htFClassNameAndIDs.ContainsKey(feaClassID.ToString()))
                                {
                                    if (this.m_htFClassNameAndIDs[feaClassID.ToString()].ToString().ToUpper().Contains("SEC"))
                                    {
                                        // Need to check for NORRITIX.
                                        // Check for Autotransformer
                                        if (this.m_htMappedFeatures[this.m_htFClassNameAndIDs[feaClassID.ToString()]].ToString() == m_GU.DevName(E_Num.AUTO, true).ToString().ToUpper() || this.m_htMappedFeatures[this.m_htFClassNameAndIDs[feaClassID.ToString()]].ToString() == m_GU.DevName(E_Num.SPLTPH, true).ToString().ToUpper())
                                        {
                                            // A junction with exactly one adjacent edge, where
                                            // that edge's class maps to the autotransformer or
                                            // split-phase device name, is left out of GNCons and
                                            // recorded as skipped.
                                            if (count == 1)
                                            {
                                                // Skip the feature from processing.
                                                skipfeature = true;
                                                MongoDB.AddSkippedJunctionGuid(row_vals[1].ToString());
                                            }
                                        }
                                    }
                                }
                            }

                            // Once skipfeature is set, no later neighbours of this junction are
                            // written, and the row is not added.
                            if (!skipfeature)
                            {
                                // currLinkIndex only advances when a link was actually written.
                                // Neighbours that have no name or no EQUIPID therefore leave no
                                // empty triple between the written links.
                                bool bFlag = this.SetColVals(currLinkIndex, feaClassID, loop_oid, loop_subnid, ref row_vals);
                                if (bFlag)
                                {
                                    currLinkIndex++;
                                }
                            }
                        }

                        // Only transformers allocate this array, so only they add a row to
                        // m_dtConToXform.
                        if (arrXFMRConnected != null)
                        {
                            this.m_dtConToXform.Rows.Add(arrXFMRConnected);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    junctionEIDs = null;
                    edgeJunctions = null;
                    edgeFlags = null;
                }

                // Junctions with no adjacent edges still get a row with only their own name and
                // key.
                if (!skipfeature)
                {
                    this.AddToGNConsDictionary(row_vals);
                }

                // Get the next edge.
                f = fCursor.NextFeature();
            }
        }


        /// <summary>
        /// It caches the mapping between OIDs and IDs
        /// </summary>
        /// <param name="conindex">The corresponding Conn-index.
        /// 0 - First Connected Layer Name;
        /// 1 - Second Connected Layer Name
        /// 2 - Third ...</param>
        /// <param name="ConClassID">The corresponding FeatureClassID.</param>
        /// <param name="ConOID">The corresponding Feature's OID</param>
        /// <param name="SubID">The SubNetworkID</param>
        /// <param name="colvals">The DataTable to which the above parameters needs to be added.</param>
        /// <returns>Boolean indicating success(True) or Failure.</returns>
        private bool SetColVals(int conindex, int ConClassID, int ConOID, int SubID, ref object[] colvals)
        {
            //3 for FromOID, FromOIDID & FromFName
            // For every conindex, use 3 more since there would be 
            // 3 columns to cover in colvals
            int currconindex = 3 + (conindex * 3);

            // Find the index into the Table by using featureclassid hash.
            string conFName;
            // The lookup result is not used. This path returns false for a class whose name is not
            // yet cached.
            bool bResult;
            // The Hashtable indexer returns null for an unknown class ID, so that neighbour is not
            // recorded.
            if (this.m_htFClassNameAndIDs[ConClassID.ToString()] != null)
            {
                conFName = this.m_htFClassNameAndIDs[ConClassID.ToString()].ToString();
            }
            else
            {
                this.GetFeatureClassName(ConClassID, out bResult);
                return false;
            }

            string conOIDOIDID = string.Format("{0}_{1}", ConOID, ConClassID);
            string conOIDEquipID = string.Empty;
            // Check the MAP to see whether there is a mapping between UniqueOID and EquipID
            if (this.m_htUniqueOIDEquipIDList.TryGetValue(conOIDOIDID, out conOIDEquipID))
            {
                // Write the data
                string conOID = conOIDOIDID;
                string conOIDID = conOIDEquipID;
                try
                {
                    // A link writes three cells, at 3 + 3 * conindex through 5 + 3 * conindex. If
                    // any of them would fall outside the row, return false so the caller does not
                    // count the link. For example, conindex 2 needs cells 9, 10 and 11.
                    if ((colvals.Length < currconindex) || (colvals.Length < currconindex + 1) || (colvals.Length < currconindex + 2))
                    {
                        return false;
                    }

                    colvals[currconindex] = conFName;
                    colvals[currconindex + 1] = conOID;
                    colvals[currconindex + 2] = conOIDID;
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // A neighbour without an EQUIPID mapping is not written, and false is returned.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates the To-From List from the GNCons Table
        /// </summary>
        private void CreateFromToList()
        {
            if (this.m_dtGNCons == null)
            {
                return;
            }

            double count = this.m_dtGNCons.Rows.Count;
            double currval = 0;
            foreach (DataRow rw in this.m_dtGNCons.Rows)
            {
                // currval is post-incremented, so the first row shows 0%. For example, row index
                // 50 of 200 shows 25.000%.
                double d = (currval++ / count) * 100;
                m_GU.ShowProgress(string.Format("Creating To/From List. Please Wait... {0}%", d.ToString("N3")));
                // Each GNCons row holds up to three link triples (name, OID key, EQUIPID) at
                // columns 3-5, 6-8 and 9-11. Each triple becomes one From/To record from this
                // row's equipment. Links beyond the third are not read here.
                AddRecToFromToList(rw[2], rw[0], rw[1], rw[5], rw[3], rw[4]);
                AddRecToFromToList(rw[2], rw[0], rw[1], rw[8], rw[6], rw[7]);
                AddRecToFromToList(rw[2], rw[0], rw[1], rw[11], rw[9], rw[10]);
            }

            m_GU.ShowProgress();

            // After creating the To-From list, need to update it with 
            // merged bus bar information for the BusBar To-BusBar connections.
            this.UpdateMergedBusBarsInConList();
        }
        
        /// <summary>
        /// Adds records to the To-From list from the 
        /// GNCons Table
        /// Function Algorithm:
        /// 1. Check whether the To Node is part of the BusBar Connection List, if yes,
        /// -1a. To UID and To FType - replaced with the BusBar and its Layername respectively
        /// -1b. From UID and From FType - are kept as it is.
        /// 2. If the To UID is not part of the BusBar Connection List, then To UID and To FType remains as it is.
        /// 3. Both Cases - 1 and 2 - same set of data is used to insert into the To-From List.
        /// </summary>
        /// <param name="FromUID">From UID</param>
        /// <param name="FromFType">From FType</param>
        /// <param name="FromOID">From OID</param>
        /// <param name="ToUID">To UID</param>
        /// <param name="ToFType">To FType</param>
        /// <param name="ToOID">To OID</param>
        private void AddRecToFromToList(object FromUID, object FromFType, 
            object FromOID, object ToUID, object ToFType, object ToOID)
        {
            // An empty To UID means that link slot was never filled, so no record is made.
            if (ToUID.ToString().Length > 0)
            {
                // Check for repeated entries.
                string stFilter = string.Format("(From = '{0}' And To = '{1}') Or (From = '{1}' And To = '{0}')", Convert.ToString(FromUID).Replace("'", "''"), ToUID.ToString().Replace("'", "''"));
                // Only the first occurrence of a connected pair is kept. Later rows that repeat it
                // are ignored.
                DataRow[] foundrows = this.m_conres.FromToList.Select(stFilter);
                if (foundrows.Length == 0)
                {
                    object[] destrow = new object[8];
                    // Copy the From UID & From FType into the From-To record.
                    destrow[0] = FromUID;
                    destrow[1] = FromFType;
                    // Update the phase for FROM OID
                    destrow[4] = this.m_htEquipPhaseList[FromOID];
                    // Check whether the To UID is a BusBar
                    string[] strJunction = this.JunctionBelongsToBusBar(ToUID.ToString());
                    if (strJunction == null)
                    {
                        // If it is not a BusBar, then TO UID and FType remains as it is.
                        destrow[2] = ToUID;
                        destrow[3] = ToFType;
                        destrow[5] = this.m_htEquipPhaseList[ToOID];
                    }
                    else
                    {
                        // If it is a BusBar then To UID and FType are replaced with the BusBar UID and FType resp.
                        destrow[2] = strJunction[0];
                        // A merged target is labelled with the first layer name configured for
                        // BUSBAR.
                        destrow[3] = m_LAYERS[(int)LayerNames.BUSBAR][0];
                        // The phase is looked up through the bus bar's OID key, found by reverse
                        // search from its UID.
                        destrow[5] = this.m_htEquipPhaseList[strJunction[1]];
                    }

                    // Add the Row.
                    this.m_conres.FromToList.Rows.Add(destrow);
                    // Committing after each add keeps the table's rows unmodified for the Select
                    // on the next call.
                    this.m_conres.FromToList.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Returns the BusBar UID (corresponding with the given Junction UID)
        /// if it belongs to BusBar and if not the return value would be null.
        /// </summary>
        /// <param name="ToUID">The UID to be Tested for BusBar</param>
        /// <returns>Returns the corresponding BusBar UID with
        /// the given Junction UID. If not a BusBar, then null.</returns>
        private string[] JunctionBelongsToBusBar(string ToUID)
        {
            object BusBarUID;
            string[] result = new string[2];
            if (this.m_htBusBarJunctions == null)
            {
                return null;
            }

            // The Hashtable indexer yields null for a missing key, which is read as "not part of a
            // bus bar".
            BusBarUID = this.m_htBusBarJunctions[ToUID];
            if (BusBarUID == null)
            {
                return null;
            }

            result[0] = (string)BusBarUID;
            result[1] = this.GetFeatureOID(result[0]);
            return result;
        }

        /// <summary>
        /// Gets the FeatureOID corresponding to the passed
        /// Feature UID.
        /// </summary>
        /// <param name="UID">The Feature UID</param>
        /// <returns>The corresponding Feature OID</returns>
        private string GetFeatureOID(string UID)
        {
            // This is a linear reverse lookup from EQUIPID to OID_ClassID key. The first matching
            // entry wins, and an empty string is returned when none matches.
            foreach (KeyValuePair<string, string> result in this.m_htUniqueOIDEquipIDList)
            {
                if (result.Value == UID)
                {
                    return result.Key;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Sets the GIS ETAPXXXClass Feature Layers values to the ETConResolver.
        /// </summary>
        /// <param name="eclass">NORRITIX GIS Equipment Class.</param>
        /// <param name="theLayer">The LayerName.</param>
        private void SetGISClass(EquipClass eclass, LayerNames theLayer)
        {
            // Several layers for one class are joined with ", ", e.g. "A" and "B" give "A, B".
            if (this.m_LAYERS[(int)theLayer] != null && this.m_LAYERS[(int)theLayer].Count > 0)
            {
                // Format the string to Feature Layer Name.
                string fLayerName = "";
                for (int i = 0; i < this.m_LAYERS[(int)theLayer].Count; i++)
                {
                    if (fLayerName == string.Empty)
                    {
                        fLayerName = this.m_LAYERS[(int)theLayer][i];
                    }
                    else
                    {
                        fLayerName = string.Format("{0}, {1}", fLayerName, this.m_LAYERS[(int)theLayer][i]);
                    }
                }

                this.m_conres.SetEquipClass(eclass, fLayerName);
            }
        }

        /// <summary>
        /// Sets the corresponding GIS Feature Layer Names to the 
        /// ETAPXXXClass in the Connectivity Resolver.
        /// </summary>
        private void SetGISClasses()
        {
            // Several layers can feed the same equipment class. Each call passes only its own
            // layer's names.
            this.SetGISClass(EquipClass.ETAPGISJUNK, LayerNames.BUSBAR);
            this.SetGISClass(EquipClass.ETAPGISJUNK, LayerNames.EDNJ);
            this.SetGISClass(EquipClass.ETAPGISJUNK, LayerNames.OPENPT);
            this.SetGISClass(EquipClass.ETAPSIMPLEEDGE, LayerNames.DPD);
            this.SetGISClass(EquipClass.ETAPSIMPLEEDGE, LayerNames.FUSE);
            this.SetGISClass(EquipClass.ETAPSIMPLEEDGE, LayerNames.SWITCH);
            this.SetGISClass(EquipClass.ETAPSIMPLEEDGE, LayerNames.MNF);
            this.SetGISClass(EquipClass.ETAPSIMPLEJUNCT, LayerNames.POHC);
            this.SetGISClass(EquipClass.ETAPSIMPLEJUNCT, LayerNames.PUGC);
            this.SetGISClass(EquipClass.ETAPSIMPLEJUNCT, LayerNames.SUGC);
            this.SetGISClass(EquipClass.ETAPSIMPLEJUNCT, LayerNames.SOHC);
            this.SetGISClass(EquipClass.ETAPSIMPLEJUNCT, LayerNames.XFORM);
            this.SetGISClass(EquipClass.ETAPSIMPLEJUNCT, LayerNames.VREG);
            this.SetGISClass(EquipClass.ETAPCOMPLEXJUNCT, LayerNames.SP);
            this.SetGISClass(EquipClass.ETAPCOMPLEXJUNCT, LayerNames.GENERATOR);
            this.SetGISClass(EquipClass.ETAPSOURCE, LayerNames.LUMPEDLOAD);
        }

        /// <summary>
        /// Updates the Connectivity List to reflect the BusBars for the
        /// merged bus bars. The merged bus bars would be connected to the actual
        /// BusBar rather than the individual pieces.
        /// </summary>
        private void UpdateMergedBusBarsInConList()
        {
            foreach (DataRow rw in this.m_conres.FromToList.Rows)
            {
                string updateBF1 = string.Empty, updateB1 = updateBF1, updateBF2 = updateBF1, updateB2 = updateBF1;
                updateB2 = m_GU.stringReader(rw[1]);
                // rw[1] is the From FType. Only a bus bar endpoint has its UID in rw[0] replaced
                // by the merged bus bar's UID.
                if (IsOfLayer(updateB2, LayerNames.BUSBAR))
                {
                    updateBF2 = this.GetMergedBusBar(m_GU.stringReader(rw[0]));
                }

                updateB1 = m_GU.stringReader(rw[3]);
                // rw[3] is the To FType, and rw[2] its UID.
                if (IsOfLayer(updateB1, LayerNames.BUSBAR))
                {
                    updateBF1 = this.GetMergedBusBar(m_GU.stringReader(rw[2]));
                }

                if (updateBF2.Length > 0 || updateBF1.Length > 0)
                {
                    rw.BeginEdit();
                    if (updateBF2.Length > 0)
                    {
                        rw[0] = updateBF2;
                    }

                    if (updateBF1.Length > 0)
                    {
                        rw[2] = updateBF1;
                    }

                    rw.EndEdit();
                    // Committing each edited row keeps RowState unchanged while the loop walks the
                    // rows.
                    rw.AcceptChanges();
                    this.m_conres.FromToList.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Gets the merged bus bar Feature UID against the given Bus Bar UID.
        /// </summary>
        /// <param name="BusBarUID">The Bus Bar UID</param>
        /// <returns>Returns the merged Bus Bar Feature UID.</returns>
        private string GetMergedBusBar(string BusBarUID)
        {
            string loopOIDID;
            string strOID = GetFeatureOID(BusBarUID);
            foreach (DictionaryEntry row in this.m_htMergedBusBars)
            {
                loopOIDID = row.Value.ToString();
                // Each merged entry's value is a '|'-separated list of OID_ClassID keys, e.g.
                // "12_5|13_5". The key is found only when the whole piece key equals one element.
                if (Array.IndexOf(loopOIDID.Split('|'), strOID) >= 0)
                {
                    string uid;
                    // Look up the Unique OID and retrieve the EQUIPID
                    if (this.m_htUniqueOIDEquipIDList.TryGetValue(row.Key.ToString(), out uid))
                    {
                        return uid;
                    }

                    // A piece that belongs to a merge whose key has no EQUIPID yields empty, and
                    // the row is then left unchanged.
                    return string.Empty;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Reads the Storage File from TransformXMLs Folder
        /// and creates a polygon to be used as the storage Geometry
        /// </summary>
        private void ReadStorageFile()
        {
            XmlDocument loadStorageFile = new XmlDocument();
            // With no resolver, external entities and DTDs in the storage file are not fetched.
            loadStorageFile.XmlResolver = null;
            loadStorageFile.Load(m_GU.StorageFile);
            XmlNodeList storageNodes = loadStorageFile.SelectNodes("//Point");
            if (storageNodes.Count > 0)
            {
                XmlNode n;
                IPolygon pNewPoly = new ESRI.ArcGIS.Geometry.PolygonClass();
                IPointCollection polyPointCol = (IPointCollection)pNewPoly;
                IPoint[] XMLPoints = new PointClass[storageNodes.Count];
                for (int i = 0; i < storageNodes.Count; i++)
                {
                    n = storageNodes.Item(i);
                    IPoint p = new PointClass();
                    // Double.Parse uses the current culture, so the decimal separator in the file
                    // must match it.
                    p.X = Double.Parse(n.Attributes["X"].Value);
                    p.Y = Double.Parse(n.Attributes["Y"].Value);
                    XMLPoints[i] = p;
                }

                // Points are appended in file order, and that order defines the polygon's ring.
                for (int i = 0; i < storageNodes.Count; i++)
                {
                    object before = System.Type.Missing;
                    object after = System.Type.Missing;
                    polyPointCol.AddPoint(XMLPoints[i], ref before, ref after);
                }

                m_Geom = (IGeometry)polyPointCol;
                m_SR = this.m_MC.Map.SpatialReference;
                // Close joins the last point back to the first.
                pNewPoly.Close();
            }
            else
            {
                // With no points, m_Geom stays null, and the cursors then search the whole feature
                // class.
                m_Geom = null;
                m_SR = null;
            }
        }

        /// <summary>
        /// Gets the spatial search cursor based on the FClass and the
        /// Spatial Reference.
        /// </summary>
        /// <param name="fc">The Feature Class</param>
        /// <param name="g">The Extent Area</param>
        /// <param name="sr">The Spatial Reference of the Map</param>
        /// <param name="isPoint">Spatial Relation - Contains if Point</param>
        /// <param name="dt">The DataTable that has the implementor of the NetworkClass</param>
        /// <returns>Returns the matching IFeatureCursor</returns>
        private IFeatureCursor GetSpatialFeatureCursor(IFeatureClass fc, IGeometry g, ISpatialReference sr, bool isPoint, IDisplayTable dt)
        {
            IFeatureCursor rCursor = null;
            // Can't do without valid handles.
            if (fc == null || g == null)
            {
                return rCursor;
            }

            string shapeFieldName = fc.ShapeFieldName;
            ISpatialFilter filter = new SpatialFilterClass();

            filter.Geometry = g;
            filter.GeometryField = shapeFieldName;
            // The passed spatial reference is overwritten with the filter's output reference for
            // the shape field.
            sr = filter.get_OutputSpatialReference(shapeFieldName);

            // Use contains if the multipatch is point else let it be intersects.
            if (isPoint)
            {
                // Point geometries must lie inside the area, while other geometries need only
                // touch it.
                filter.SpatialRel = esriSpatialRelEnum.esriSpatialRelContains;
            }
            else
            {
                filter.SpatialRel = esriSpatialRelEnum.esriSpatialRelIntersects;
            }

            // Apply the filter
            if (dt != null)
            {
                rCursor = (IFeatureCursor)dt.DisplayTable.Search(filter, false);
            }
            else
            {
                rCursor = fc.Search(filter, false);
            }

            return rCursor;
        }

        /// <summary>
        /// Gets the spatial search cursor based on the FClass.
        /// </summary>
        /// <param name="fc">The Feature Class</param>
        /// <returns>Returns the matching IFeatureCursor</returns>
        private IFeatureCursor GetSpatialFeatureCursor(IFeatureClass fc)
        {
            if (this.m_Geom == null)
            {
                // Without a storage polygon, a recycling cursor over all features is returned.
                // Callers must not keep a feature after calling NextFeature again.
                return fc.Search(null, true);
            }

            return this.GetSpatialFeatureCursor(fc, this.m_Geom, this.m_SR, false, null);
        }

        /// <summary>
        /// Gets the spatial search cursor based on the FClass.
        /// </summary>
        /// <param name="fc">The Feature Class</param>
        /// <param name="dt">The Network DataTable</param>
        /// <returns>Returns the matching IFeatureCursor</returns>
        private IFeatureCursor GetSpatialFeatureCursor(IFeatureClass fc, IDisplayTable dt)
        {
            if (this.m_Geom == null)
            {
                return (IFeatureCursor)dt.DisplayTable.Search(null, true);
            }

            return this.GetSpatialFeatureCursor(fc, this.m_Geom, this.m_SR, false, dt);
        }

        /// <summary>
        /// Gets the spatial search cursor based on the FClass.
        /// </summary>
        /// <param name="fc">The Feature Class</param>
        /// <returns>Returns the matching IFeatureCursor</returns>
        private IFeatureCursor GetSpatialFeatureCursorNull(IFeatureClass fc)
        {
            // A non-recycling cursor is used here, so each returned feature is a separate object.
            return fc.Search(null, false);
        }

        /// <summary>
        /// Gets the GIS Map Feature Layers
        /// </summary>
        private void GetGISMapLayers()
        {
            IFeatureLayer fl = (IFeatureLayer)this.m_FLayers.Next();
            while (fl != null)
            {
                // Hashtable Add throws on two layers with the same name.
                this.m_htFeatureMap.Add(fl.Name, fl);
                fl = (IFeatureLayer)this.m_FLayers.Next();
            }
        }

        /// <summary>
        /// Gets the Map Group Feature layers
        /// </summary>
        /// <returns>Returns the Network Group Layers</returns>
        private ICompositeLayer GetMapGroupLayers()
        {
            ICompositeLayer iCompLayer = null;
            IFeatureLayer fl = (IFeatureLayer)this.m_FLayers.Next();
            for (int i = 0; i < this.m_MC.LayerCount; i++)
            {
                ILayer pLayer = this.m_MC.get_Layer(i);
                // Check whether it is a composite layer
                if (pLayer is IGroupLayer)
                {
                    iCompLayer = pLayer as ICompositeLayer;
                    // Check whether it has a Network Feature Layer.
                    ILayer iSublayer = iCompLayer.get_Layer(0);
                    IGeoFeatureLayer geoFLayer = iSublayer as IGeoFeatureLayer;
                    if (geoFLayer == null || geoFLayer.FeatureClass == null)
                    {
                        continue;
                    }

                    IFeatureDataset geoFDataset = geoFLayer.FeatureClass.FeatureDataset;
                    INetworkCollection geoNetColl = geoFDataset as INetworkCollection;
                    if (geoNetColl != null && geoNetColl.GeometricNetworkCount > 0)
                    {
                        return iCompLayer;
                    }
                }
            }

            // When no group layer holds a network, the whole map is returned as the composite
            // layer.
            return (ICompositeLayer)this.m_MC;
        }

        /// <summary>
        /// Checks whether the feature lies within the region of the
        /// boundary
        /// </summary>
        /// <param name="x">X Coordinate in Map System</param>
        /// <param name="y">Y Coordinate in Map System</param>
        /// <returns>Boolean indicating whether it is within the bounds or not.</returns>
        private bool FeatureLiesWithinBoundary(double x, double y)
        {
            return true;
        }
    }
}

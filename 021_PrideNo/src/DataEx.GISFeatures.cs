/*
 * Reads every mapped ArcGIS feature layer and turns each feature into a DistData record, which is
 * written to the store through the MongoDB helper, together with its location, vertices or outline
 * and its connectivity IDs. GetGISFeatures drives the process: for each layer it builds a subtype
 * lookup from the first feature, picks the element type and mapped columns, then loops the cursor
 * and calls the helpers for IDs, amps, geometry and connections. Connection IDs come from
 * dictGNConData, which AddToGNConsDictionary must fill before the export runs. The remaining
 * methods build DataTable schemas, match transformer connections by kV level, and read coded-value
 * domains.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;


using Microsoft.Win32;

using ESRI.ArcGIS.System;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;

using ET_GuidGenArcMap.AppCode.ETArcGIS_TD;
using ET_GuidGenArcMap.AppCode;
using TDUpdate;
using BelneVo;

namespace PrideNo
    {
    public partial class DataEx
        {



        /// <summary>
        /// Walks m_htFeatureMap layer by layer and writes one DistData per accepted feature. Along
        /// the way it widens the running coordinate bounds, fills dictPoints and m_htPDAmps, and
        /// saves the collected feeder and open-point IDs at the end.
        /// </summary>
        private void GetGISFeatures()
            {
            IFeatureLayer LayerGIS = null;
            IFeatureCursor cursorGIS = null;
            IFeature feature = null;
            IFeatureClass FeatureClass = null;

            string sCONUNIT1 = string.Empty, sCONUNIT2 = string.Empty, sCONUNIT3 = string.Empty, sCONUNIT4 = string.Empty, sCONUNIT5 = string.Empty;
            string sDistType = "", sUniqueID = "", Spacer = "", sElementType = "", FeatureID = "";
            string sLayer = string.Empty, sEType = string.Empty, sSubType = string.Empty;

            int iRoot = 0, iShared = 0;
            double x = 0.0,y = 0.0;
            bool IsSwitch = false;
            int iSubTypeCol;
            int iIDGuidCol = -1;
            int iSpacer = 0;
            ArrayList alSamecols, alDiffcols;

            // htSubtypes is created once and shared by every layer, so it is cleared at the end of
            // each layer's pass. The domain tables below are rebuilt from scratch on each call.
            Hashtable htSubtypes = new Hashtable();
            m_htPHASEDESCODES = new Hashtable();
            m_htLINECONDCONFIGCODES = new Hashtable();
            m_htLINECONDTYPECODES = new Dictionary<string,string>();
            m_htLINECONDMANUFCODES = new Hashtable();
            m_htLINECONDSRCCODES = new Hashtable();
            m_htLINECONDSIZECODES = new Hashtable();
            m_htCABLECONDCONFIGCODES = new Hashtable();
            m_htCABLECONDTYPECODES = new Dictionary<string,string>();
            m_htCABLECONDMANUFCODES = new Hashtable();
            m_htCABLECONDSRCCODES = new Hashtable();
            m_htCABLECONDSIZECODES = new Hashtable();
            m_htPRIMXFMRGRDCONFIGCODES = new Hashtable();
            m_htSECXFMRGRDCONFIGCODES = new Hashtable();

            

            m_sDISTUNIT = new string[2];
            List<PointsData> lstPoints = new List<PointsData>();

            // Replaces the two-element array allocated just above with the value returned by
            // GetMapDistanceUnit.
            m_sDISTUNIT = GetMapDistanceUnit();

            // hs_FeederIDs and hs_OpenPoints are saved after all layers are done. uidSet holds
            // every ID issued in this call, so IDs stay unique across layers as well as within a
            // layer.
            hs_FeederIDs = new HashSet<string>();
            hs_OpenPoints = new HashSet<string>();
            HashSet<string> uidSet = new HashSet<string>();

            // Any exception while converting or sending the extent is swallowed, so the export
            // continues with whatever extent values were set before the failure.
            try
                {
                // When m_MapUnits is 11, both extent corners are run through LongLatToWebMercator
                // before they are stored back, so the extent uses the same coordinates as the
                // features converted below.
                if (11d == m_MapUnits)
                    {

                    double xWM = 0, yWM = 0;
                    MapUnitsUtilities.LongLatToWebMercator(new MapPoint(this.maxXExtent, this.maxYExtent), ref xWM, ref yWM);
                    this.maxXExtent = xWM;
                    this.maxYExtent = yWM;
                    xWM = 0; yWM = 0;
                    MapUnitsUtilities.LongLatToWebMercator(new MapPoint(this.minXExtent, this.minYExtent), ref xWM, ref yWM);
                    this.minXExtent = xWM;
                    this.minYExtent = yWM;

                    MongoDB.UpdateMinMax(-2e+07, 2e+07, maxXExtent, maxYExtent, minXExtent, minYExtent);
                    }
                else
                    {
                    // For other unit codes, the extent is passed on unchanged.
                    MongoDB.UpdateMinMax(double.MaxValue, double.MinValue, 0, 0, 0, 0);
                    MongoDB.UpdateExtent(this.maxXExtent, this.maxYExtent, this.minXExtent, this.minYExtent);
                    }
                }
            catch (Exception)
                {
                }

            foreach (KeyValuePair<string, IFeatureLayer> pair in m_htFeatureMap)
                {
                sLayer = pair.Key;
                this.m_GISEquipment = sLayer;
                LayerGIS = pair.Value as IFeatureLayer;
                FeatureClass = LayerGIS.FeatureClass;
                // The first feature is read before the layer is set up because its attributes
                // supply the subtype and the mapped columns used for every feature in the layer.
                cursorGIS = GetSpatialFeatureCursor(FeatureClass);
                feature = cursorGIS.NextFeature();
                string sLayerClass = LayerGIS.Name.ToString();
                // A layer with no entry in m_htMappedFeatures gets null here and is skipped
                // entirely, although its cursor has already been opened.
                sElementType = (string)m_htMappedFeatures[sLayer];

                if (sElementType != null)
                    {
                    // IsSwitch stays true for the whole layer and makes each feature's current
                    // ratings get read by GetPDAmps. It is reset after the layer.
                    if ((sElementType == "DISTBREAKER") || (sElementType == "DISTFUSE") || (sElementType == "DISTSWITCH") || (sElementType == "HVCB") || (sElementType == "LVCB")
                        || (sElementType == "FUSE") || (sElementType == "ST Switch"))
                        IsSwitch = true;

                    alSamecols = new ArrayList();
                    alDiffcols = new ArrayList();
                    iSubTypeCol = -1;
                    sSubType = string.Empty;

                    /// check if FC has subtypes and make a hash table
                    ISubtypes pSubtypes = FeatureClass as ISubtypes;
                    // Geodatabase subtypes are stored with their integer code as the key.
                    // Otherwise, names listed in SubTypesCodes for the layer name are stored
                    // mapping to themselves, so a string value can be looked up directly.
                    if ((pSubtypes != null) && pSubtypes.HasSubtype)
                        {
                        IEnumSubtype enumSubType = pSubtypes.Subtypes;
                        string pSubTypeName = enumSubType.Next(out iSubTypeCol);
                        while (pSubTypeName != null)
                            {
                            htSubtypes.Add(iSubTypeCol, pSubTypeName);
                            pSubTypeName = enumSubType.Next(out iSubTypeCol);
                            }
                        }
                    else if (SubTypesCodes.TryGetValue(sLayerClass, out TELTERIX.MappingStruct mStruct))
                        {
                        foreach (string s in mStruct.subTypes)
                            htSubtypes.Add(s, s);
                        }

                    // get the subtype field and the mapped fields
                    if (feature != null) /// to get feature attributes
                        {
                        // The subtype column is found from the first feature. The caller only uses
                        // it when the index is above 0, so a subtype field at position 0 is
                        // ignored.
                        GetSubTypeReqField(feature, out iSubTypeCol);
                        sSubType = string.Empty;
                        if ((iSubTypeCol > 0) && (htSubtypes.Count > 0))
                            {
                            sSubType = feature.get_Value(iSubTypeCol).ToString();

                            // A numeric value is looked up by its int key, which matches
                            // geodatabase subtypes. A non-numeric value is looked up as a string.
                            // If neither lookup matches, the raw value is kept.
                            if (int.TryParse(sSubType, out int sIdx))
                                {
                                if (htSubtypes.ContainsKey(sIdx))
                                    {
                                    sSubType = htSubtypes[sIdx].ToString();
                                    }
                                }
                            else
                                {
                                if (htSubtypes.ContainsKey(sSubType))
                                    {
                                    sSubType = htSubtypes[sSubType].ToString();
                                    }
                                }

                            string sNORRITIX = string.Empty;
                            Dictionary<string, string> htSubtype2Action = new Dictionary<string, string>();
                            // A layer-and-subtype entry in m_htLayerToSubTypeToNorritix overrides
                            // the element type taken from the layer mapping.
                            if (m_htLayerToSubTypeToNorritix.TryGetValue(sLayerClass, out htSubtype2Action))
                                {
                                if (htSubtype2Action.TryGetValue(sSubType, out sNORRITIX))
                                    {
                                    sElementType = sNORRITIX;
                                    }
                                }
                            if ((sNORRITIX != null) && (sNORRITIX != string.Empty))
                                {
                                sElementType = sNORRITIX;
                                }
                            }

                        // The mapped columns are chosen once per layer, using the first feature's
                        // subtype. Features with other subtypes still use these lists.
                        GetMappedFields(sLayer, sSubType, ref alSamecols, ref alDiffcols);
                        }

                    // iSpacer is never reset, so domain codes are loaded only from the first
                    // feature of the first line, cable or transformer layer reached.
                    if ((feature != null) && (iSpacer != 1))
                        {
                        if ((sElementType == "DISTLINE") || (sElementType == "DISTCABLE") || (sElementType == "DISTXFMR"))
                            {
                            GetEsriDomainsValsAndNames(feature, sElementType);
                            iSpacer = 1;
                            }
                        }

                    // The street-light flag is set for the layer whose alias is STREETLIGHT in any
                    // letter case, and cleared again after that layer.
                    if (LayerGIS.FeatureClass.AliasName.ToString().ToUpper() == "STREETLIGHT")
                        this.m_bStreetLight = true;

                    // get each feature
                    while (feature != null)
                        {
                        // Outside DGN mode, simple features are skipped unless the element type is
                        // a substation or switching station.
                        string featureType = feature.FeatureType.ToString();
                        if ((!m_DGN) && (featureType == "esriFTSimple") && (sElementType != "DISTSUBSTATION")
                            && (sElementType != "DISTSWSTATION"))
                            {
                            feature = cursorGIS.NextFeature();
                            continue;
                            }
                        // Junctions, and every feature in DGN mode, are kept only if the
                        // upper-right corner of their envelope passes FeatureLiesWithinBoundary.
                        if ((feature.FeatureType == ESRI.ArcGIS.Geodatabase.esriFeatureType.esriFTSimpleJunction) || (m_DGN))
                            {
                            if (((feature.Shape.Envelope.XMax != Double.NaN) && (feature.Shape.Envelope.YMax != Double.NaN))
                            && (FeatureLiesWithinBoundary(feature.Shape.Envelope.XMax, feature.Shape.Envelope.YMax) == false))
                                {
                                feature = cursorGIS.NextFeature();
                                continue;
                                }
                            }
                        // The unique ID comes from the OID field. If GetFeatReqFields finds no
                        // such field, column 0 is used.
                        GetFeatReqFields(feature, out iIDGuidCol);
                        sUniqueID = feature.get_Value(iIDGuidCol).ToString();
                        sUniqueID = sUniqueID.Trim();


                        // The subtype is resolved again for each feature. The element type is
                        // reset to the layer mapping first, so an override from a previous feature
                        // does not carry over to one whose subtype has no entry.
                        if ((iSubTypeCol > 0) && (htSubtypes.Count > 0))
                            {
                            sSubType = feature.get_Value(iSubTypeCol).ToString();

                            if (int.TryParse(sSubType, out int sIdx))
                                {
                                if (htSubtypes.ContainsKey(sIdx))
                                    {
                                    sSubType = htSubtypes[sIdx].ToString();
                                    }
                                }
                            else
                                {
                                if (htSubtypes.ContainsKey(sSubType))
                                    {
                                    sSubType = htSubtypes[sSubType].ToString();
                                    }
                                }

                            string sNORRITIX = string.Empty;
                            sElementType = (string)m_htMappedFeatures[sLayer];
                            Dictionary<string, string> htSubtype2NORRITIX = new Dictionary<string, string>();
                            if ((m_htLayerToSubTypeToNorritix.TryGetValue(sLayerClass, out htSubtype2NORRITIX))
                                && (htSubtype2NORRITIX.TryGetValue(sSubType, out sNORRITIX)))
                                {
                                sElementType = sNORRITIX;
                                }
                            if ((sNORRITIX != null) && (sNORRITIX != string.Empty))
                                {
                                sElementType = sNORRITIX;
                                }
                            }


                        Spacer = FeatureClass.FeatureClassID.ToString();

                        FeatureID = feature.FeatureType.ToString();
                        sDistType = FeatureClass.AliasName.ToString();
                        // The feature class ID is appended to the ID, so equal OIDs in different
                        // classes do not collide. Example: OID 42 in class 7 gives 42_7; a second
                        // 42_7 becomes 42_7_d0, a third becomes 42_7_d1.
                        string sUniqueIdNew = string.Format("{0}_{1}", sUniqueID, Spacer);
                        for (int i = 0; (uidSet.Contains(sUniqueIdNew));)
                            {
                            sUniqueIdNew = string.Format("{0}_{1}_d{2}", sUniqueID,Spacer,i++);
                            }
                        uidSet.Add(sUniqueIdNew);

                        string FmID = null, ToID = null, FmIDGUID = null, ToIDGUID = null;

                        // Looks up connectivity in dictGNConData by the new ID. If there is no
                        // entry, all four values come back empty.
                        GetConIDNew(sUniqueIdNew, out FmID, out ToID, out FmIDGUID, out ToIDGUID);

                        


                        if (IsSwitch)
                            GetPDAmps(feature, sUniqueIdNew);

                        // A feature's location is the upper-right corner of its envelope, XMax and
                        // YMax, not its centre.
                        x = System.Convert.ToDouble(feature.Shape.Envelope.XMax);
                        y = System.Convert.ToDouble(feature.Shape.Envelope.YMax);

                        // Convert WGS84 Lat / Lon to Web Mercator
                        double xLL = 0, yLL = 0;
                        if(11d == m_MapUnits)
                            {
                            MapUnitsUtilities.LongLatToWebMercator(new MapPoint(x, y), ref xLL, ref yLL);
                            x = xLL;
                            y = yLL;
                            }

                       

                        // Widens the running bounds with this location. The bounds are not reset
                        // here, so they cover every layer exported.
                        if (x > m_CeilingX)
                            m_CeilingX = x;
                        if (y > m_CeilingY)
                            m_CeilingY = y;
                        if (x < m_FloorX)
                            m_FloorX = x;
                        if (y < m_FloorY)
                            m_FloorY = y;

                        string FigureEnd = string.Empty, DrawColor = string.Empty, FillColor = string.Empty;
                        List<StructurePointsClass> substationPoints = new List<StructurePointsClass>();
                        // Substations use their polygon outline. If the shape has no points, they
                        // fall back to a fixed-size rectangle, as switching stations do. Lines and
                        // polygons store their vertices, and any other feature is stored as a
                        // single located element.
                        if (sElementType == "DISTSUBSTATION")
                            {
                            IPointCollection substationGeometry = null;
                            GetSubstationPoints(feature, out FigureEnd, out DrawColor, out FillColor, out substationGeometry);
                            if (substationGeometry != null)
                                {
                                // The loop stops one short of PointCount, so the last vertex of
                                // the collection is left out.
                                for (int i = 0; i < substationGeometry.PointCount - 1; i++)
                                    {
                                        
                                        IPoint pt = new PointClass();
                                        if (11d == m_MapUnits)
                                            {
                                            double _x = substationGeometry.get_Point(i).X;
                                            double _y = substationGeometry.get_Point(i).Y;
                                            double __x = 0, __y = 0;
                                            MapUnitsUtilities.LongLatToWebMercator(new MapPoint(_x,_y), ref __x, ref __y);
                                            pt.X = __x;
                                            pt.Y = __y;
                                            }
                                        else
                                            {
                                            pt.X = substationGeometry.get_Point(i).X;
                                            pt.Y = substationGeometry.get_Point(i).Y;
                                            }
                                        StructurePointsClass lstPSStructures = new StructurePointsClass();
                                        lstPSStructures.X = pt.X.ToString();
                                        lstPSStructures.Y = pt.Y.ToString();
                                        substationPoints.Add(lstPSStructures);
                                    }
                                }
                            else
                                {
                                CreateSwitchingCabinetRect(ref substationPoints, x, y);
                                }
                            
                            }
                        else if (sElementType == "DISTSWSTATION")
                            {
                            CreateSwitchingCabinetRect(ref substationPoints, x, y);
                            }
                        else if (FeatureClass.ShapeType == esriGeometryType.esriGeometryPolyline || FeatureClass.ShapeType == esriGeometryType.esriGeometryPolygon)
                            {
                            lstPoints = new List<PointsData>();
                            lstPoints = GetEdgePoints(feature, sUniqueIdNew);
                            }
                        else
                            {
                            // A point feature with no From and no To ID is dropped outside DGN
                            // mode. In DGN mode it is still written.
                            if ((FmID == null && ToID == null)
                                || (FmID == string.Empty && ToID == string.Empty))
                                {
                                if (!m_DGN)
                                    {
                                    feature = cursorGIS.NextFeature();
                                    continue;
                                    }
                                }
                            MongoDB.AddElementAndLocation(sUniqueIdNew, x, y, false);
                            }

                        ArrayList ALSameColVals = new ArrayList();
                        string colValue = "";
                        // A missing column still adds an empty string, which keeps the values in
                        // the same positions as the column names.
                        foreach (string sColName in alDiffcols)
                            {
                            colValue = string.Empty;
                            int findFIeld = feature.Fields.FindField(sColName);
                            if (findFIeld != -1)
                                colValue = feature.get_Value(findFIeld).ToString();

                            ALSameColVals.Add(colValue);
                            }


                        string sLayer1 = string.Empty, sElemType = string.Empty;
                        // GetDistPDERow also sets the feeder ID, the layer and the element type
                        // through its ref parameters. sCONUNIT1 is declared outside the loop, so
                        // its value from the previous call is what gets passed in.
                        string pdeRowEx = GetDistPDERow(sElementType, ALSameColVals, alSamecols, htSubtypes, sUniqueIdNew, ref sCONUNIT1, feature, ref sLayer1, ref sElemType);

                        hs_FeederIDs.Add(sCONUNIT1);

                        // Root and Shared are always 0 here. GUID receives sEType, which this
                        // method never changes from empty, and the OTI GUID fields are always
                        // empty.
                        DistData dist = new DistData();
                        dist.TableName = sLayer;
                        dist.PdeRowExchange = pdeRowEx;
                        dist.ID = sUniqueID;
                        dist.GUID = sEType;
                        dist.FeatureClass = sDistType;
                        dist.GuidGis = sUniqueIdNew;
                        dist.Type = string.Empty;
                        dist.Root = iRoot.ToString();
                        dist.GISDistType = FeatureID;
                        dist.ETAPDistType = sElementType;
                        dist.Shared = iShared.ToString();
                        dist.FeederID = sCONUNIT1;
                        dist.FmID = FmID ?? string.Empty;
                        dist.FmOTIGuid = string.Empty;
                        dist.FmGISGuid = FmIDGUID ?? string.Empty;
                        dist.ToID = ToID ?? string.Empty;
                        dist.ToOTIGuid = String.Empty;
                        dist.ToGISGuid = ToIDGUID ?? string.Empty;
                        dist.X = x.ToString();
                        dist.Y = y.ToString();
                        dist.SubStationPoints = substationPoints;
                        dist.FigureEnd = FigureEnd;
                        dist.DrawColor = DrawColor;
                        dist.FillColor = FillColor;
                        dist.WarehouseID = string.Empty;
                        dist.Layer = sLayer1;
                        dist.ElementType = sElemType;
                        dist.Subtype = sSubType;

                        // The record is written before the cursor moves on, so each accepted
                        // feature is written once.
                        MongoDB.WriteMongoDB(dist, lstPoints, sUniqueIdNew);
                        feature = cursorGIS.NextFeature();

                        }//while cursor

                    pSubtypes = null;
                    htSubtypes.Clear();
                    IsSwitch = false;
                    this.m_bStreetLight = false;

                    // After the loop, one more NextFeature call is made. If it throws, the
                    // cursor's COM object is released.
                    try
                        {
                        feature = cursorGIS.NextFeature();
                        }
                    catch (Exception)
                        {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(cursorGIS);
                        }
                    }

                }
            // The ratings collected by GetPDAmps are kept only for the length of this export and
            // are dropped once all layers are done.
            m_htPDAmps.Clear();

            MongoDB.SaveAllFeederIDs(hs_FeederIDs);
            MongoDB.SaveOpenPointIDs(hs_OpenPoints);
            }

        /// <summary>
        /// Appends a closed five-point square centred on X, Y, with the side length chosen by the
        /// map unit code. Example: unit 1 with X 100 and Y 200 gives a half side of 12.5, so the
        /// points are (87.5,212.5), (112.5,212.5), (112.5,187.5), (87.5,187.5) and then
        /// (87.5,212.5) again.
        /// </summary>
        private void CreateSwitchingCabinetRect(ref List<StructurePointsClass> substationPoints, double X, double Y)
            {
            double scale_width = 0, scale_height = 0;

            if (this.m_MapUnits == 1 || this.m_MapUnits == 3)
                {
                scale_width = 25;
                scale_height = 25;
                }
            else if (this.m_MapUnits == 5)
                {
                scale_width = 0.00568181818;
                scale_height = 0.00568181818;
                }
            else if (this.m_MapUnits == 9)
                {
                scale_width = 9.144;
                scale_height = 9.144;
                }
            else if (this.m_MapUnits == 10)
                {
                scale_width = 0.009144;
                scale_height = 0.009144;
                }
            else if(11d == this.m_MapUnits)
                {
                scale_width = 9.144;    //=> in Meters
                scale_height = 9.144;
                }

            // A unit code not listed above leaves both sizes at 0, so all five points equal X, Y.
            double scaledWidthBy2 = scale_width / 2;
            double scaledHeightBy2 = scale_height / 2;

            // The points run clockwise from the top-left corner, and the fifth point repeats the
            // first to close the outline.
            substationPoints.Add(GetStructurePoint(X - scaledWidthBy2, Y + scaledHeightBy2));
            substationPoints.Add(GetStructurePoint(X + scaledWidthBy2, Y + scaledHeightBy2));
            substationPoints.Add(GetStructurePoint(X + scaledWidthBy2, Y - scaledHeightBy2));
            substationPoints.Add(GetStructurePoint(X - scaledWidthBy2, Y - scaledHeightBy2));
            substationPoints.Add(GetStructurePoint(X - scaledWidthBy2, Y + scaledHeightBy2));
            }

        /// <summary>
        /// The coordinates are formatted with double.ToString, which uses the current culture.
        /// </summary>
        private StructurePointsClass GetStructurePoint(double X, double Y)
            {
            PointClass pt = new PointClass();
            pt.X = X;
            pt.Y = Y;
            StructurePointsClass struturePoints = new StructurePointsClass();
            struturePoints.X = pt.X.ToString();
            struturePoints.Y = pt.Y.ToString();
            return struturePoints;
            }


        /// <summary>
        /// Each colVals array holds the feature type at index 0, OID at 1 and UID at 2. Then come
        /// 24 triples of Type, OID and UID: the From side at 3 to 5, and To1 through To23 at 6 to
        /// 74. The array therefore needs at least 75 entries.
        /// </summary>
        private void AddToGNConsDictionary(object[] colVals)
            {
            // key is the unique id
            if (dictGNConData.ContainsKey(colVals[1].ToString()))
                return;

            List<GNConsData> lstGN = new List<GNConsData>();

            GNConsData gncons = new GNConsData();
            gncons.FeatureType = colVals[0].ToString();
            gncons.OID = colVals[1].ToString();
            gncons.UID = colVals[2].ToString();
            gncons.FromOID = colVals[4].ToString();
            gncons.FromType = colVals[3].ToString();
            gncons.FromUID = colVals[5].ToString();
            gncons.To1OID = colVals[7].ToString();
            gncons.To1Type = colVals[6].ToString();
            gncons.To1UID = colVals[8].ToString();
            gncons.To2OID = colVals[10].ToString();
            gncons.To2Type = colVals[9].ToString();
            gncons.To2UID = colVals[11].ToString();
            gncons.To3OID = colVals[13].ToString();
            gncons.To3Type = colVals[12].ToString();
            gncons.To3UID = colVals[14].ToString();
            gncons.To4OID = colVals[16].ToString();
            gncons.To4Type = colVals[15].ToString();
            gncons.To4UID = colVals[17].ToString();
            gncons.To5OID = colVals[19].ToString();
            gncons.To5Type = colVals[18].ToString();
            gncons.To5UID = colVals[20].ToString();
            gncons.To6OID = colVals[22].ToString();
            gncons.To6Type = colVals[21].ToString();
            gncons.To6UID = colVals[23].ToString();
            gncons.To7OID = colVals[25].ToString();
            gncons.To7Type = colVals[24].ToString();
            gncons.To7UID = colVals[26].ToString();
            gncons.To8OID = colVals[28].ToString();
            gncons.To8Type = colVals[27].ToString();
            gncons.To8UID = colVals[29].ToString();
            gncons.To9OID = colVals[31].ToString();
            gncons.To9Type = colVals[30].ToString();
            gncons.To9UID = colVals[32].ToString();
            gncons.To10OID = colVals[34].ToString();
            gncons.To10Type = colVals[33].ToString();
            gncons.To10UID = colVals[35].ToString();
            gncons.To11OID = colVals[37].ToString();
            gncons.To11Type = colVals[36].ToString();
            gncons.To11UID = colVals[38].ToString();
            gncons.To12OID = colVals[40].ToString();
            gncons.To12Type = colVals[39].ToString();
            gncons.To12UID = colVals[41].ToString();
            gncons.To13OID = colVals[43].ToString();
            gncons.To13Type = colVals[42].ToString();
            gncons.To13UID = colVals[44].ToString();
            gncons.To14OID = colVals[46].ToString();
            gncons.To14Type = colVals[45].ToString();
            gncons.To14UID = colVals[47].ToString();
            gncons.To15OID = colVals[49].ToString();
            gncons.To15Type = colVals[48].ToString();
            gncons.To15UID = colVals[50].ToString();
            gncons.To16OID = colVals[52].ToString();
            gncons.To16Type = colVals[51].ToString();
            gncons.To16UID = colVals[53].ToString();
            gncons.To17OID = colVals[55].ToString();
            gncons.To17Type = colVals[54].ToString();
            gncons.To17UID = colVals[56].ToString();
            gncons.To18OID = colVals[58].ToString();
            gncons.To18Type = colVals[57].ToString();
            gncons.To18UID = colVals[59].ToString();
            gncons.To19OID = colVals[61].ToString();
            gncons.To19Type = colVals[60].ToString();
            gncons.To19UID = colVals[62].ToString();
            gncons.To20OID = colVals[64].ToString();
            gncons.To20Type = colVals[63].ToString();
            gncons.To20UID = colVals[65].ToString();
            gncons.To21OID = colVals[67].ToString();
            gncons.To21Type = colVals[66].ToString();
            gncons.To21UID = colVals[68].ToString();
            gncons.To22OID = colVals[70].ToString();
            gncons.To22Type = colVals[69].ToString();
            gncons.To22UID = colVals[71].ToString();
            gncons.To23OID = colVals[73].ToString();
            gncons.To23Type = colVals[72].ToString();
            gncons.To23UID = colVals[74].ToString();

            lstGN.Add(gncons);
            // Each dictionary entry holds a one-item list. GetConIDNew reads only item 0.
            dictGNConData.Add(colVals[1].ToString(), lstGN);
            MongoDB.AddGNConToMongoDB(gncons);
            }
        /// <summary>
        /// Builds an empty table with the given name and a fixed schema. Only Root and Shared are
        /// typed as int, and X and Y as double; the rest are strings.
        /// </summary>
        private void CreateGISTables(string tablename, out DataTable GISTable)
            {
            GISTable = new DataTable();
            GISTable.TableName = tablename;
            GISTable.Columns.Add("ID", typeof(string));
            GISTable.Columns.Add("GUID", typeof(string));
            GISTable.Columns.Add("FeatureClass", typeof(string));
            GISTable.Columns.Add("GUID_GIS", typeof(string));
            GISTable.Columns.Add("Type", typeof(string));
            GISTable.Columns.Add("Root", typeof(int));
            GISTable.Columns.Add("GISDistType", typeof(string));
            GISTable.Columns.Add("NORRITIXDistType", typeof(string));
            GISTable.Columns.Add("Shared", typeof(int));
            GISTable.Columns.Add("FmID", typeof(string));
            GISTable.Columns.Add("FmOtiGUID", typeof(string));
            GISTable.Columns.Add("FmGISGUID", typeof(string));
            GISTable.Columns.Add("ToID", typeof(string));
            GISTable.Columns.Add("ToOtiGUID", typeof(string));
            GISTable.Columns.Add("ToGISGUID", typeof(string));
            GISTable.Columns.Add("X", typeof(double));
            GISTable.Columns.Add("Y", typeof(double));
            }

        /// <summary>
        /// Returns the index of the first field whose type is OID or whose name is OBJECTID. If
        /// neither is found, it returns 0.
        /// </summary>
        private void GetFeatReqFields(IFeature feat, out int ind)
            {
            ind = 0;
            for (int i = 0; i < feat.Fields.FieldCount; i++)
                {
                if (feat.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeOID)
                    {
                    ind = i;
                    return;
                    }
                else if (feat.Fields.get_Field(i).ToString() == "OBJECTID")
                    {
                    ind = i;
                    return;
                    }
                else if (feat.Fields.get_Field(i).Name == "OBJECTID")
                    {
                    ind = i;
                    return;
                    }
                }
            }
        /// <summary>
        /// Returns the first field named SUBTYPECD, SUBTYPECODE or REFNAME, compared in upper case,
        /// or -1 if none match.
        /// </summary>
        private void GetSubTypeReqField(IFeature feat, out int index)
            {
            index = -1;
            for (int i = 0; i < feat.Fields.FieldCount; i++)
                {
                if (feat.Fields.get_Field(i).ToString() == "SUBTYPECD")
                    {
                    index = i;
                    return;
                    }
                else if (feat.Fields.get_Field(i).Name.ToUpper().Equals("SUBTYPECD"))
                    {
                    index = i;
                    return;
                    }
                else if (feat.Fields.get_Field(i).Name.ToUpper().Equals("SUBTYPECODE"))
                    {
                    index = i;
                    return;
                    }
                else if (feat.Fields.get_Field(i).Name.ToUpper().Equals("REFNAME"))
                    {
                    index = i;
                    return;
                    }
                }
            }

        /// <summary>
        /// Fills the GUID outputs from the stored From and To1 UIDs and derives the short IDs from
        /// them. Every output stays empty when the ID has no entry.
        /// </summary>
        private void GetConIDNew(string UniqueID, out string FmID, out string ToID, out string FmIDGUID, out string ToIDGUID)
            {
            FmID = string.Empty;
            ToID = string.Empty;
            FmIDGUID = string.Empty;
            ToIDGUID = string.Empty;
            if (!dictGNConData.ContainsKey(UniqueID))
                return;

            string sDefaultVal = dictGNConData[UniqueID][0].To1UID;
            string sDefaultVal1 = dictGNConData[UniqueID][0].FromUID;

            FmIDGUID = sDefaultVal;
            ToIDGUID = sDefaultVal1;

            int iFromIDGUIDLen = sDefaultVal.Length;
            int iToIDGUIDLen = sDefaultVal1.Length;
            int iTruncFromGUIDLen;

            // A short ID is the text before the first underscore. Example: 123_45 gives 123. If
            // there is no underscore, or the string starts with one, the short ID stays empty
            // while the GUID keeps the full value.
            int posFrom = sDefaultVal.IndexOf('_');
            int posTo = sDefaultVal1.IndexOf('_');
            if (posFrom > 0)
                {
                iTruncFromGUIDLen = iFromIDGUIDLen - posFrom;
                FmID = sDefaultVal.Remove(posFrom, iTruncFromGUIDLen);
                }
            if (posTo > 0)
                {
                iTruncFromGUIDLen = iToIDGUIDLen - posTo;
                ToID = sDefaultVal1.Remove(posTo, iTruncFromGUIDLen);
                }
            }
        /// <summary>
        /// Uses the same text-before-first-underscore rule as GetConIDNew, reading the From value
        /// from cons[3] and the To value from cons[0]. Here a value without a usable underscore
        /// leaves the output null, not empty.
        /// </summary>
        private void GetConID(string[] cons, out string FmID, out string ToID)
            { 
            FmID = null;
            ToID = null;
            int FromIDGUIDLen = cons[3].Length;
            int ToIDGUIDLen = cons[0].Length;
            int TruncFromGUIDLen;
            int posFrom = cons[3].IndexOf('_');
            int posTo = cons[0].IndexOf('_');
            if (posFrom > 0)
                {
                TruncFromGUIDLen = FromIDGUIDLen - posFrom;
                FmID = cons[3].Remove(posFrom, TruncFromGUIDLen);
                }
            if (posTo > 0)
                {
                TruncFromGUIDLen = ToIDGUIDLen - posTo;
                ToID = cons[0].Remove(posTo, TruncFromGUIDLen);
                }
            }

        /// <summary>
        /// The style strings are always the same. points is set only for a polygon with at least
        /// one point, so a null result tells the caller to draw the fallback rectangle.
        /// </summary>
        private void GetSubstationPoints(IFeature feat, out string FigureEnd, out string DrawColor, out string FillColor, out IPointCollection points)
            {
            points = null;
            if (feat.Shape.GeometryType == esriGeometryType.esriGeometryPolygon)
                {
                IPolygon polyg = null;
                IPointCollection pt = null;
                polyg = feat.Shape as IPolygon;
                pt = polyg as IPointCollection;
                if (pt.PointCount > 0)
                    {
                    points = pt;
                    }

                }
            FigureEnd = "Closed";
            DrawColor = "AliceBlue";
            FillColor = "BurlyWood";
            }

        /// <summary>
        /// Copies every vertex into PointsData rows keyed by UniqueID, converting them through
        /// LongLatToWebMercator when the unit code is 11. The list is also stored in dictPoints,
        /// whose Add throws if the same ID is stored twice.
        /// </summary>
        private List<PointsData> GetEdgePoints(IFeature feat, string UniqueID)
            {
            IPolyline polyline = new PolylineClass();
            polyline.SpatialReference = feat.Shape.SpatialReference;
            IPointCollection pointcollection = feat.Shape as IPointCollection;
            List<PointsData> lstPoints = new List<PointsData>();
            PointsData points;
            for (int j = 0; j < pointcollection.PointCount; j++)
                {
                points = new PointsData();
                points.TableName = UniqueID;

                if(11d == m_MapUnits)
                    {
                    double x = pointcollection.get_Point(j).X;
                    double y = pointcollection.get_Point(j).Y;
                    double xLL = 0, yLL = 0;
                    MapUnitsUtilities.LongLatToWebMercator(new MapPoint(x, y), ref xLL, ref yLL);

                    points.XCoordinate = xLL.ToString();
                    points.YCoordinate = yLL.ToString();
                    }
                else
                    {
                    points.XCoordinate = pointcollection.get_Point(j).X.ToString();
                    points.YCoordinate = pointcollection.get_Point(j).Y.ToString();
                    }

                lstPoints.Add(points);
                }
            dictPoints.Add(UniqueID, lstPoints);
            return lstPoints;
            }

        /// <summary>
        /// Stores the continuous and interrupting current for a switching device under UID. A
        /// column that is missing is marked NONE.
        /// </summary>
        private void GetPDAmps(IFeature feat, string UID)
            {
            string sCont = "", sIntrCurr = "";
            double dAmps;
            int index;
            index = feat.Fields.FindField("MAXCONTINUOUSCURRENT");
            if (index != -1)
                {
                sCont = feat.get_Value(index).ToString();
                }
            else
                sCont = "NONE";

            index = feat.Fields.FindField("MAXINTERRUPTINGCURRENT");
            if (index != -1)
                {
                sIntrCurr = feat.get_Value(index).ToString();
                if (sIntrCurr != "" && sIntrCurr != string.Empty)
                    {
                    dAmps = System.Convert.ToDouble(sIntrCurr) / 1000;
                    sIntrCurr = dAmps.ToString();
                    }
                }
            else
                sIntrCurr = "NONE";

            // A row is added only if at least one of the two columns exists. The first entry for a
            // UID is kept.
            if (sCont != "NONE" || sIntrCurr != "NONE")
                {
                if (!m_htPDAmps.Contains(UID))
                    m_htPDAmps.Add(UID, new string[2] { sCont, sIntrCurr });
                }
            }
        /// <summary>
        /// Replaces m_dtXform with a new empty table of four string columns.
        /// </summary>
        private void CreateXformTable()
            {
            // create the xform table.
            m_dtXform = new System.Data.DataTable();
            m_dtXform.Columns.Add("UniqueID", typeof(string));
            m_dtXform.Columns.Add("Shared", typeof(string));
            m_dtXform.Columns.Add("ConPrim", typeof(string));
            m_dtXform.Columns.Add("ConSec", typeof(string));
            }
        /// <summary>
        /// m_dtConToXform must already exist and have no columns, because every name is added
        /// unconditionally.
        /// </summary>
        private void CreateXformConTable()
            {
            m_dtConToXform.Columns.Add("XFORM_UID", typeof(string));
            m_dtConToXform.Columns.Add("To1ID", typeof(string));
            m_dtConToXform.Columns.Add("To2ID", typeof(string));
            m_dtConToXform.Columns.Add("To3ID", typeof(string));
            m_dtConToXform.Columns.Add("To4ID", typeof(string));
            m_dtConToXform.Columns.Add("To5ID", typeof(string));
            m_dtConToXform.Columns.Add("To6ID", typeof(string));
            m_dtConToXform.Columns.Add("To7ID", typeof(string));
            m_dtConToXform.Columns.Add("To8ID", typeof(string));
            m_dtConToXform.Columns.Add("To9ID", typeof(string));
            m_dtConToXform.Columns.Add("To10ID", typeof(string));
            m_dtConToXform.Columns.Add("To11ID", typeof(string));
            m_dtConToXform.Columns.Add("To12ID", typeof(string));
            m_dtConToXform.Columns.Add("To13ID", typeof(string));
            m_dtConToXform.Columns.Add("To14ID", typeof(string));
            m_dtConToXform.Columns.Add("To15ID", typeof(string));
            m_dtConToXform.Columns.Add("To16ID", typeof(string));
            m_dtConToXform.Columns.Add("To17ID", typeof(string));
            m_dtConToXform.Columns.Add("To18ID", typeof(string));
            m_dtConToXform.Columns.Add("To19ID", typeof(string));
            m_dtConToXform.Columns.Add("To20ID", typeof(string));
            m_dtConToXform.Columns.Add("To21ID", typeof(string));
            m_dtConToXform.Columns.Add("To22ID", typeof(string));
            m_dtConToXform.Columns.Add("To23ID", typeof(string));
            // The start value is read once, after 24 columns have been added, so this loop adds
            // numbered columns from To25ID up to To79ID.
            for (int i = m_dtConToXform.Columns.Count + 1; i < 80; i++)
                {
                string name = string.Format("To{0}ID", i);
                m_dtConToXform.Columns.Add(name, typeof(string));
                }
            }
        /// <summary>
        /// Searches m_dtConToXform for the row of transformer ID and sorts each non-empty connected
        /// ID into the primary list, the secondary list or both, according to how close its kV is
        /// to pKV and sKV. Both lists are comma-separated.
        /// </summary>
        private void GetXFORMPrimSecCons(string ID, string pKV, string sKV, out string PrimKVLevelLine, out string SecKVLEvelLine)
            {
            string FId;
            PrimKVLevelLine = string.Empty;
            SecKVLEvelLine = string.Empty;

            var pKVNum = System.Convert.ToDouble(pKV);
            var sKVNum = System.Convert.ToDouble(sKV);
            double dVal = 0;

            dVal = 0;
            if (m_dtConToXform != null)
                {
                // One is subtracted so the loop skips column 0, which holds the transformer ID
                // itself.
                int Fcount = m_dtConToXform.Columns.Count - 1;
                foreach (System.Data.DataRow dr in m_dtConToXform.Rows)
                    {
                    if (dr.ItemArray[0].ToString() == ID)
                        {
                        for (int l = 0; l < Fcount; l++)
                            {
                            FId = dr.ItemArray[l + 1].ToString();
                            if (FId != string.Empty)
                                {
                                /// kV level of the connected element
                                dVal = 0;
                                if (m_htETAPIDkVList.ContainsKey(FId))
                                    {
                                    // dVal is reset for each ID. An ID that has no kV entry
                                    // uses 0.
                                    dVal = System.Convert.ToDouble(m_htETAPIDkVList[FId]);
                                    }
                                /// Voltage variation 10% Allowed at Primary and Secondary.
                                /// if variation is within 10% and voltage is not zero
                                if (pKVNum > 0)
                                    {
                                    // Gives the percent by which the connected kV falls short of
                                    // the rated kV. Example: rated 13.8 and connected 12.5 give
                                    // 100 - 90.58 = 9.42, which is within the 10 limit. A
                                    // connected kV above the rating gives a negative value, which
                                    // must also be within the limit.
                                    double primMul = 100 - (dVal * 100 / pKVNum);
                                    if (Math.Abs(primMul) <= 10)
                                        {
                                        if (PrimKVLevelLine != string.Empty)
                                            PrimKVLevelLine = PrimKVLevelLine + "," + FId;
                                        else
                                            PrimKVLevelLine = FId;
                                        }
                                    }
                                // The same 10 percent test is applied against the secondary
                                // rating. An ID whose kV is within range of both ratings appears
                                // in both lists, and one with no kV entry is never matched.
                                if (sKVNum > 0)
                                    {
                                    double secMul = 100 - (dVal * 100 / sKVNum);
                                    if (Math.Abs(secMul) <= 10)
                                        {
                                        if (SecKVLEvelLine != string.Empty)
                                            SecKVLEvelLine = SecKVLEvelLine + "," + FId;
                                        else
                                            SecKVLEvelLine = FId;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }


        /// <summary>
        /// Copies the coded values of the PHASEDESIGNATION field's domain into htDomain as
        /// upper-case, trimmed code-to-name pairs. Nothing is added if the field, its domain or a
        /// coded-value domain is absent.
        /// </summary>
        private void GetPhaseGroupTypeFromDB(IFeature feat, ref Hashtable htDomain)
            {
            string domainName = "";
            string DomCode;
            string DomName;
            IDomain pDomain = null;

            string sfieldName = "PHASEDESIGNATION";
            int findFIeld = feat.Fields.FindField(sfieldName);
            if (findFIeld != -1)
                {
                pDomain = feat.Fields.get_Field(findFIeld).Domain;
                if (pDomain == null)
                    return;
                domainName = feat.Fields.get_Field(findFIeld).Domain.Name.ToString();
                }

            // domainName stays empty when the field is missing, so this check also guards pDomain
            // from being used while null.
            if (domainName != "" && pDomain.Type == esriDomainType.esriDTCodedValue)
                {
                ICodedValueDomain pDomainCoded = (ICodedValueDomain)pDomain;

                for (int i = 0; i < pDomainCoded.CodeCount; i++)
                    {
                    DomCode = pDomainCoded.get_Value(i).ToString();
                    DomCode = DomCode.ToUpper().Trim();
                    DomName = pDomainCoded.get_Name(i);
                    DomName = DomName.ToUpper().Trim();
                    // When two codes match after upper-casing and trimming, the first name seen is
                    // kept.
                    if (!htDomain.ContainsKey(DomCode))
                        {
                        htDomain.Add(DomCode, DomName);
                        }
                    }
                }

            }

      }
}

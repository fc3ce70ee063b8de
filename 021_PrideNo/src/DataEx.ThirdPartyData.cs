/*
 * Reads feature data from map layers into string-typed DataTables of the shared DataSet m_dsPD,
 * and keeps lookup and mapping tables in that DataSet in step with the OLE DB database behind
 * m_conPD. For each layer, SetCommonFieldIndices must run first to record common-field indices in
 * m_htFeatureComFields. Get3PData(TableName) then builds the layer's table, and for each feature
 * SetCommonFieldVals fills the shared field array, AddEquipData adds one or more rows, and
 * SetJunctionPhaseAndkVs pushes kV and phase onto connected junctions. The current item number
 * passes between these steps through m_ItemNum, and junction results collect in
 * m_htJunctionPhaseAndkV, m_htETAPIDPhaseList and m_htETAPIDkVList. Mapping tables are refreshed
 * by running a query and then reloading the table with UpdateTableInDataSet, and subtype names per
 * layer are gathered into SubTypesCodes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;

using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Version;

using TormeLia;
using TELTERIX;
using TDUpdate;

namespace PrideNo
{
    public partial class DataEx
    {
        protected NortaNo m_GU;
        protected ETXmlLog m_XmlLog;
        protected Msg[] m_3PMsgs;

        /// <summary>
        /// The connection and the DataSet work as a pair: UpdateTableInDataSet reads a table over
        /// m_conPD and replaces the DataTable of the same name in m_dsPD.
        /// </summary>
        protected OleDbConnection m_conPD;
        protected DataSet m_dsPD;
        /// <summary>
        /// Names of the field, table and phase map tables; each name is used both as a query
        /// argument and as the DataTable name in m_dsPD.
        /// </summary>
        protected string m_sFieldMap;
        protected string m_sTableMap;
        protected string m_sPhaseMap;

        /// <summary>
        /// Names of lookup tables that the matching Update* method fills in the database and then
        /// reloads into m_dsPD.
        /// </summary>
        protected string m_DXLineConfig;
        protected string m_DXCondType;
        protected string m_DXCondSize;
        protected string m_DXCondInsulation;
        protected string m_DXCondSource;
        protected string m_DXCondClass;
        protected string m_DXCondInstallation;
        protected string m_DXCondMaterial;
        protected string m_DXCondFrequency;
        protected string m_DXXFMRGroundConfig;

        protected string m_sVoltageMap;

        /// <summary>
        /// Template of common fields, indexed by CFNs, that SetCommonFieldIndices starts from for
        /// each layer.
        /// </summary>
        protected stComField[] m_CFs;
        /// <summary>
        /// Names of the tables built by CreateTableStructs, in the order they were created.
        /// </summary>
        protected ArrayList m_ExistingTables;

        protected IEnumLayer m_FLayers;
        /// <summary>
        /// Keyed by item number; each value is an array of keys, and AddEquipData writes one row
        /// per key for a complex edge.
        /// </summary>
        protected Hashtable m_htComplexEdges;
        /// <summary>
        /// Maps the "OID_FeatureClassID" key built in SetCommonFieldVals to the value stored in the
        /// CFNs.ID field.
        /// </summary>
        protected Dictionary<string, string> m_htUniqueOIDEquipIDList;
        /// <summary>
        /// Layer name to its MappingStruct of element type and subtype names, filled by GetSubTypes
        /// and GetSubTypesFromLayerField.
        /// </summary>
        private Dictionary<string, MappingStruct> SubTypesCodes;
        /// <summary>
        /// Layer name to its feature layer; Get3PData and SetCommonFieldIndices index it directly,
        /// so a missing name throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, IFeatureLayer> m_htFeatureMap;

        protected ETConResolver m_conres;
        /// <summary>
        /// Item number of the feature or sub-edge being processed; AddEquipData sets it and
        /// SetJunctionPhaseAndkVs reads it to resolve connections, so it must be current before
        /// each call.
        /// </summary>
        protected string m_ItemNum;
        /// <summary>
        /// Node ID to a two-element array {kV, phase} written by SetJunctionPhaseAndkVs.
        /// </summary>
        protected Hashtable m_htJunctionPhaseAndkV;
        /// <summary>
        /// Layer name to its stComField array; the DPD array is also stored under each LVCB and
        /// HVCB layer name, so those names share one array.
        /// </summary>
        protected Hashtable m_htFeatureComFields;
        /// <summary>
        /// Looked up by the value of common field 1 to get the phase that AddEquipData records for
        /// each item in m_htETAPIDPhaseList.
        /// </summary>
        protected Hashtable m_htEquipPhaseList;
        protected Hashtable m_htETAPIDkVList;
        protected Hashtable m_htETAPIDPhaseList;
        /// <summary>
        /// Set to true once a class carrying a RefName field has been read by
        /// GetSubTypesFromLayerField.
        /// </summary>
        private bool m_DGN;
        /// <summary>
        /// Indexed by a LayerNames value cast to int; each collection holds layer names of that
        /// kind, which AddEquipData compares against table names by prefix.
        /// </summary>
        protected System.Collections.Specialized.StringCollection[] m_LAYERS;


        /// <summary>
        /// Builds the table name followed by each field name with a leading semicolon, e.g. "Poles
        /// Fields = ;OBJECTID;Shape".
        /// </summary>
        private void PrintFields(ITable t, string TableName)
        {
            StringBuilder sb = new StringBuilder(TableName);
            sb.Append(" Fields = ");
            for (int i = 0; i < t.Fields.FieldCount; ++i)
            {
                sb.Append(
                    string.Format(";{0}", t.Fields.get_Field(i).Name));
            }
        }

        /// <summary>
        /// Same as the ITable overload but walks the fields of the layer's display table, which can
        /// differ from the feature class fields.
        /// </summary>
        private void PrintFields(IDisplayTable t, string TableName)
        {
            StringBuilder sb = new StringBuilder(TableName);
            sb.Append(" Fields = ");
            for (int i = 0; i < t.DisplayTable.Fields.FieldCount; ++i)
            {
                sb.Append(
                    string.Format(";{0}", t.DisplayTable.Fields.get_Field(i).Name));
            }
        }

        /// <summary>
        /// The key and its comma-separated arguments go through GetMsg to get the query text, which
        /// names the field map, FieldMap_Defaults and this table. The query runs against the
        /// database, so the reload afterwards is what brings the field map DataTable in m_dsPD back
        /// in line with it.
        /// </summary>
        private void SetDefaultFieldMap(string TableName)
        {
            string sTN = "FieldMap_Defaults";
            string qry = GetMsg(
                string.Format("QRY_Update_FieldMap_For_Table;{0},{1},{2}", m_sFieldMap, sTN, TableName));

            ExecuteQuery(qry);

            UpdateTableInDataSet(m_sFieldMap);
        }


        /// <summary>
        /// Same steps as the per-table overload but for the whole field map, using the query key
        /// without a table argument.
        /// </summary>
        private void SetDefaultFieldMap()
        {
            string sTN = "FieldMap_Defaults";
            string qry = GetMsg(
                string.Format("QRY_Update_FieldMap;{0},{1}", m_sFieldMap, sTN));

            ExecuteQuery(qry);

            UpdateTableInDataSet(m_sFieldMap);
        }

        /// <summary>
        /// Runs the per-table table-map query built with TableMap_Defaults, then reloads the table
        /// map into m_dsPD.
        /// </summary>
        private void SetDefaultTableMap(string TableName)
        {
            string sTN = "TableMap_Defaults";
            string qry = GetMsg(
                string.Format("QRY_Update_TableMap_For_Table;{0},{1},{2}", m_sTableMap, sTN, TableName));

            ExecuteQuery(qry);

            UpdateTableInDataSet(m_sTableMap);
        }

        /// <summary>
        /// Runs the voltage-map query built with VoltageMap_Defaults, then reloads the voltage map
        /// into m_dsPD.
        /// </summary>
        private void SetDefaultVoltageMap()
        {
            string sTN = "VoltageMap_Defaults";
            string qry = GetMsg(
                 string.Format("QRY_Update_VoltageMap;{0},{1}", m_sVoltageMap, sTN));

            ExecuteQuery(qry);

            UpdateTableInDataSet(m_sVoltageMap);
        }

        /// <summary>
        /// Reads the whole table by name with TableDirect and replaces its DataTable in m_dsPD. The
        /// old DataTable is removed first because Fill into an existing table of that name would
        /// merge new rows into old ones instead of replacing them. Remove throws ArgumentException
        /// if m_dsPD has no table of that name, so the table must be loaded before its first
        /// refresh.
        /// </summary>
        private void UpdateTableInDataSet(string TableName)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.Connection = m_conPD;
            cmd.CommandText = TableName;
            m_dsPD.Tables.Remove(TableName);
            OleDbDataAdapter oda = new OleDbDataAdapter(cmd);
            oda.Fill(m_dsPD, TableName);

            //Cleanup resources.
            cmd.Dispose();
            oda.Dispose();
        }

        /// <summary>
        /// Each Update* method writes rows to the database and then reloads that table, so m_dsPD
        /// matches what was just written; the reload must come second.
        /// </summary>
        private void UpdatePhaseMap(bool bNewProject)
        {
            InsertPhaseMapDataToDB(bNewProject); UpdateTableInDataSet(m_sPhaseMap);
        }

        private void UpdateVoltageMap(bool bNewProject)
        {
            InsertVoltageMapDataToDB(bNewProject); UpdateTableInDataSet(m_sVoltageMap);
        }

        private void UpdateLineConfiguration()
        {
            InsertLineConfigDataToDB(); UpdateTableInDataSet(m_DXLineConfig);
        }

        private void UpdateConductorType()
        {
            InsertCondTypeDataToDB(); UpdateTableInDataSet(m_DXCondType);
        }

        private void UpdateConductorSize()
        {
            InsertCondSizeDataToDB(); UpdateTableInDataSet(m_DXCondSize);
        }

        private void UpdateConductorInsulation()
        {
            InsertCondInsulationDataToDB(); UpdateTableInDataSet(m_DXCondInsulation);
        }

        private void UpdateConductorSource()
        {
            InsertCondSourceDataToDB(); UpdateTableInDataSet(m_DXCondSource);
        }

        private void UpdateConductorClass()
        {
            InsertCondClassDataToDB(); UpdateTableInDataSet(m_DXCondClass);
        }

        private void UpdateConductorInstallation()
        {
            InsertCondInstallationDataToDB(); UpdateTableInDataSet(m_DXCondInstallation);
        }

        private void UpdateConductorMaterial()
        {
            InsertCondMaterialDataToDB(); UpdateTableInDataSet(m_DXCondMaterial);
        }

        private void UpdateConductorFrequency()
        {
            InsertCondFrequencyDataToDB(); UpdateTableInDataSet(m_DXCondFrequency);
        }

        private void UpdateXFMRGroundConfiguration()
        {
            InsertXFMRGroundConfigDataToDB(); UpdateTableInDataSet(m_DXXFMRGroundConfig);
        }

        /// <summary>
        /// Copies every row of the defaults table into NameOfTable, taking only the listed columns,
        /// which must exist in both tables. Rows are copied in order of the first column, and each
        /// is written to the database right after it is added.
        /// </summary>
        protected void InsertDataToDB(
            string NameOfTable, string NameOfDefaultTable, ArrayList ColumnNames)
        {
            DataTable tbl = m_dsPD.Tables[NameOfDefaultTable];
            DataRow rNew;

            DataView dv = tbl.DefaultView;
            // Setting the sort on DefaultView also leaves the defaults table's own view sorted;
            // ToTable gives a sorted copy to iterate. An empty ColumnNames list throws here.
            dv.Sort = ColumnNames[0].ToString();
            tbl = dv.ToTable();

            try
            {
                foreach (DataRow r in tbl.Rows)
                {
                    rNew = m_dsPD.Tables[NameOfTable].NewRow();
                    rNew.BeginEdit();
                    for (int i = 0; i < ColumnNames.Count; ++i)
                    {
                        rNew[ColumnNames[i].ToString()] =
                            r[ColumnNames[i].ToString()];
                    }
                    rNew.EndEdit();

                    m_dsPD.Tables[NameOfTable].Rows.Add(rNew);
                    // Because writing happens per row, an OleDbException stops the loop after the
                    // rows already written; those stay in the database and in m_dsPD.
                    WriteToDB(NameOfTable, WriteTypes.Insert);
                }
            }
            catch (OleDbException ex)
            {
                // The error is shown and not rethrown, so the caller carries on as if the insert
                // had finished.
                MessageBox.Show(ex.Message);
            }
        }
   
     /// <summary>
     /// Prepares the log and field indices for every layer. It refreshes the list of existing
     /// tables, creates a log node per table plus DUMMY_BUS and the junction and edge tags, then
     /// records common-field indices for each layer in the enumeration.
     /// </summary>
     private void Get3PData()
        {
            m_GU.ProgressMsg = "Reading data from the Map...";

            SetExistingTables();

            m_XmlLog.InitType3PNodes(m_ExistingTables);
            m_XmlLog.Add3PTypeNode("DUMMY_BUS");
            m_XmlLog.Add3PTypeNode(m_GU.DevXMLTag(E_Num.norritixDISTJUNCTION));
            m_XmlLog.Add3PTypeNode(m_GU.DevXMLTag(E_Num.norritixDISTEDGE));

            m_XmlLog.Init3PTypeMsgNodes(m_3PMsgs);

            CreateTableStructs();
            ////Initialize enumeration of feature layers
            m_FLayers.Reset();

            ////get first feature layer in first group layer
            IGeoFeatureLayer pFLayer = (IGeoFeatureLayer)m_FLayers.Next();

            // Next returns null after the last layer, which ends the loop.
            while (pFLayer != null)
            {
                string TableName = pFLayer.Name;
                IDisplayTable dt = (IDisplayTable)pFLayer;
                ICursor cur = dt.DisplayTable.Search(null, true);
                IFeatureClass fclass = pFLayer.FeatureClass;
                IRow r = cur.NextRow();

                // Stores this layer's field indices in m_htFeatureComFields; a second layer with
                // the same name makes the Hashtable.Add there throw ArgumentException.
                if (!SetCommonFieldIndices(fclass, TableName))
                {
                    pFLayer = (IGeoFeatureLayer)m_FLayers.Next(); // Pick the next layer
                    continue;
                }

                while (r != null)
                {
                    r = cur.NextRow();
                }

                pFLayer = (IGeoFeatureLayer)m_FLayers.Next();
            }
        }

        private void CreateTableStructs()
        {

        }

        /// <summary>
        /// Loads one layer into its DataTable and returns true. It returns false without loading
        /// when the layer is a complex edge and m_htComplexEdges is null, since AddEquipData needs
        /// that table to split such edges. SetCommonFieldIndices must already have run for
        /// TableName.
        /// </summary>
        private bool Get3PData(string TableName)
        {
            m_GU.ProgressMsg = "Reading data from the Map...";

            IGeoFeatureLayer pFLayer = (IGeoFeatureLayer)m_htFeatureMap[TableName];

            if (pFLayer.FeatureClass.FeatureType == ESRI.ArcGIS.Geodatabase.esriFeatureType.esriFTComplexEdge)
            {
                if (m_htComplexEdges == null)
                {
                    return false;
                }
            }

            IFeatureCursor cur;
            IFeature f;
            IDisplayTable dt = (IDisplayTable)pFLayer;

            // Features come from GetSpatialFeatureCursor, so which features are loaded depends on
            // that method rather than on the whole class.
            cur = GetSpatialFeatureCursor(pFLayer.FeatureClass, dt);
            f = cur.NextFeature();

            // The DataTable is created once per call; a second call for the same name makes the
            // DataSet throw DuplicateNameException unless the table was removed first.
            CreateTableStructs(dt, TableName);

            while (f != null)
            {
                // The array returned is the one stored for this layer and is overwritten for each
                // feature, so its values hold only until the next call.
                stComField[] cfs = SetCommonFieldVals(f, TableName);

                // m_ItemNum must be set before AddEquipData, which uses it as the row's ID and as
                // the key into m_htComplexEdges.
                m_ItemNum = cfs[0].Val;

                AddEquipData(f, TableName, cfs);

                f = cur.NextFeature();
            }
            return true;
        }

        /// <summary>
        /// Adds the DataTable for the layer and records its name in m_ExistingTables, creating the
        /// list on first use.
        /// </summary>
        private void CreateTableStructs(IDisplayTable dt, string TableName)
        {
            m_GU.ProgressMsg = string.Format("Creating structure for Table: {0}...", TableName);

            if (m_ExistingTables == null)
            {
                m_ExistingTables = new ArrayList();
            }

            Add3PTableInDataSet(dt, TableName);

            m_ExistingTables.Add(TableName);
            m_ExistingTables.TrimToSize();
        }

        /// <summary>
        /// Adds one nullable string column per display-table field, in field order, named through
        /// GetFieldName. Keeping field order lets AddEquipData fill rows by position.
        /// </summary>
        private void Add3PTableInDataSet(IDisplayTable dt, string TableName)
        {
            DataTable tbl = new DataTable(TableName);
            {
                DataColumn col;
                IField f;
                for (int i = 0; i < dt.DisplayTable.Fields.FieldCount; ++i)
                {
                    f = dt.DisplayTable.Fields.get_Field(i);
                    col = new DataColumn();
                    col.ColumnName = GetFieldName(TableName, f.Name);
                    col.AllowDBNull = true;
                    col.DataType = System.Type.GetType("System.String");
                    tbl.Columns.Add(col);
                }
            }

            m_dsPD.Tables.Add(tbl);
            // AcceptChanges applies to the whole DataSet, so pending row states in every other
            // table are committed too.
            m_dsPD.AcceptChanges();
        }

        /// <summary>
        /// Copies a feature's values into the layer's DataTable. Complex edges other than busbars
        /// become one row per key in m_htComplexEdges, with ID and length adjusted. DPD rows are
        /// added only when IsValidDPDRow accepts them, and other rows are added as read. Each added
        /// row also updates junction kV and phase and records the item's phase in
        /// m_htETAPIDPhaseList.
        /// </summary>
        private void AddEquipData(IFeature feat, string TableName, stComField[] cfs)
        {
            IRow r = (IRow)feat;
            DataTable tbl = m_dsPD.Tables[TableName];
            DataRow newRow;

            int FC = tbl.Columns.Count;
            object[] o = new object[FC];

            // Values are copied by position, relying on the column order set in
            // Add3PTableInDataSet.
            for (int i = 0; i < FC; ++i)
            {
                o[i] = r.get_Value(i);
            }

            string subtype;

            // Common field 2 is read as the subtype; when the layer lacks that field, the subtype
            // is an empty string.
            if (cfs[2].Index > -1)
            {
                subtype = r.get_Value(cfs[2].Index).ToString();
            }
            else
            {
                subtype = string.Empty;
            }

            if (!IsOfLayer(TableName, LayerNames.BUSBAR) &&
                feat.FeatureType == esriFeatureType.esriFTComplexEdge)
            {
                // Keys are looked up by the edge's item number; when there is no entry, no row is
                // written for this edge.
                Array KeyArray = (Array)m_htComplexEdges[m_ItemNum];

                if (KeyArray != null)
                {
                    for (int i = 0; i < KeyArray.Length; ++i)
                    {
                        newRow = tbl.NewRow();
                        newRow.ItemArray = o;
                        // Splits the length evenly across the sub-edges, e.g. 3 keys with
                        // MeasuredLength 300 give 100 per row.
                        UpdateBeforeMap(ref newRow, KeyArray.Length);
                    
                        newRow.BeginEdit();

                        newRow[cfs[0].ExactName] = KeyArray.GetValue(i).ToString();
                        // m_ItemNum switches to the sub-edge key so SetJunctionPhaseAndkVs
                        // resolves the connections of the sub-edge, not the parent.
                        m_ItemNum = KeyArray.GetValue(i).ToString();
                        SetJunctionPhaseAndkVs(newRow, TableName, subtype);

                        newRow.EndEdit();
                        tbl.Rows.Add(newRow);
                        // AcceptChanges marks the sub-edge row Unchanged, unlike rows added in the
                        // other branches, which stay Added.
                        newRow.AcceptChanges();

                        // Inserts or overwrites the phase for this key; the Hashtable indexer
                        // gives null when the equipment's field-1 value has no phase entry.
                        if (!m_htETAPIDPhaseList.Contains(m_ItemNum))
                        {
                            m_htETAPIDPhaseList.Add(
                               m_ItemNum, m_htEquipPhaseList[cfs[1].Val]);
                        }
                        else
                        {
                            m_htETAPIDPhaseList[m_ItemNum] = m_htEquipPhaseList[cfs[1].Val];
                        }
                    }
                    return;
                }
            }
            else
            {
                newRow = tbl.NewRow();
                newRow.ItemArray = o;
                newRow.BeginEdit();

                newRow[cfs[0].ExactName] = m_ItemNum;

                newRow.EndEdit();

                bool isDPD = false;

                // A table counts as DPD when its name starts with any name in the DPD layer list,
                // so LVCB or HVCB tables whose names begin with a DPD name take this path as well.
                if (m_LAYERS[(int)LayerNames.DPD] != null &&
                    m_LAYERS[(int)LayerNames.DPD].Count > 0)
                {
                    for (int k = 0; k < m_LAYERS[(int)LayerNames.DPD].Count; k++)
                    {
                        if (TableName.StartsWith(m_LAYERS[(int)LayerNames.DPD][k]))
                        {
                            isDPD = true;
                            break;
                        }
                    }
                }

                if (isDPD)
                {
                    // Rows rejected here are not added and leave the junction and phase tables
                    // untouched.
                    if (IsValidDPDRow(TableName, newRow, cfs))
                    {
                        tbl.Rows.Add(newRow);

                        SetJunctionPhaseAndkVs(newRow, TableName, subtype);

                        if (!m_htETAPIDPhaseList.Contains(m_ItemNum))
                        {
                            m_htETAPIDPhaseList.Add(
                               m_ItemNum, m_htEquipPhaseList[cfs[1].Val]);
                        }
                        else
                        {
                            m_htETAPIDPhaseList[m_ItemNum] = m_htEquipPhaseList[cfs[1].Val];
                        }
                    }
                }
                else
                {
                    tbl.Rows.Add(newRow);
                    SetJunctionPhaseAndkVs(newRow, TableName, subtype);

                    if (!m_htETAPIDPhaseList.Contains(m_ItemNum))
                    {
                        m_htETAPIDPhaseList.Add(
                            m_ItemNum, m_htEquipPhaseList[cfs[1].Val]);
                    }
                    else
                    {
                        m_htETAPIDPhaseList[m_ItemNum] = m_htEquipPhaseList[cfs[1].Val];
                    }
                }
            }
        }

        /// <summary>
        /// Accepts a DPD row only when its subtype (common field 2) and common field 3 are present
        /// and non-null. Plain DPD tables take every subtype except circuit breakers and fault
        /// interrupters. Those two go to the LVCB table when the voltage from GetDPDNominalVoltage
        /// is below 1, and to the HVCB table otherwise.
        /// </summary>
        private bool IsValidDPDRow(string TableName, DataRow r, stComField[] cfs)
        {
            if (!r.Table.Columns.Contains(cfs[2].ExactName) ||
                !r.Table.Columns.Contains(cfs[3].ExactName))
            {
                return false;
            }

            if (r.IsNull(cfs[2].ExactName) ||
                r.IsNull(cfs[3].ExactName))
            {
                return false;
            }

            if (r[cfs[2].ExactName] == null ||
                r[cfs[3].ExactName] == null)
            {
                return false;
            }

            AF_DPDSubTypeCD subType =
                (AF_DPDSubTypeCD)m_GU.intReader(r[cfs[2].ExactName]);
            string nominalVolt = GetDPDNominalVoltage(
                m_GU.stringReader(r[cfs[3].ExactName]), subType);

            if (IsOfLayer(TableName, LayerNames.DPD))
            {
                if (subType != AF_DPDSubTypeCD.Circuit_Breaker &&
                    subType != AF_DPDSubTypeCD.Fault_Interrupter)
                {
                    return true;
                }

                return false;
            }

            if (subType == AF_DPDSubTypeCD.Circuit_Breaker ||
                subType == AF_DPDSubTypeCD.Fault_Interrupter)
            {
                bool IsLV;

                if (nominalVolt != string.Empty)
                {
                    // float.Parse uses the current culture and throws FormatException on a
                    // non-numeric string. For example, "0.48" gives LV and is accepted only for an
                    // LVCB layer, while "12.47" gives HV.
                    float fVolt = float.Parse(nominalVolt);
                    IsLV = (fVolt < 1) ? true : false;
                }
                else
                {
                    // An empty voltage counts as high voltage.
                    IsLV = false;
                }

                if (IsLV && IsOfLayer(TableName, LayerNames.DPD_LVCB))
                {
                    return true;
                }

                if (!IsLV && IsOfLayer(TableName, LayerNames.DPD_HVCB))
                {
                    return true;
                }

                return false;
            }

            // A table that is none of the three DPD kinds rejects the row.
            return false;
        }

        /// <summary>
        /// Sets MeasuredLength to one sub-edge's share: MeasuredLength divided by NumOfEdges, or
        /// Shape_Length divided by NumOfEdges when MeasuredLength is 0. With Shape_Length 90,
        /// MeasuredLength 0 and 3 edges, each row gets 30. Both columns must exist, or the DataRow
        /// indexer throws ArgumentException.
        /// </summary>
        private void UpdateBeforeMap(ref DataRow r, int NumOfEdges)
        {
            float seg_sourcelength = m_GU.singleReader(r["Shape_Length"]);
            float seg_olength = m_GU.singleReader(r["MeasuredLength"]);

            r.BeginEdit();
            float value;

            if (seg_olength == 0)
            {
                value = (seg_sourcelength / NumOfEdges);
            }
            else
            {
                value = (seg_olength / NumOfEdges);
            }

            r["MeasuredLength"] = value;
            r.EndEdit();
        }

        /// <summary>
        /// Pushes a device's kV and phase onto the junctions it connects to. The resolver returns
        /// an array in which positions 0, 3 and 5 hold node IDs and positions 1, 4 and 6 hold their
        /// types. Only nodes whose type is an EDNJ layer or "DummyBus" are recorded.
        /// </summary>
        private void SetJunctionPhaseAndkVs(
            DataRow r, string FeatureType, string subtype)
        {
            // Rows from tables without both voltage and phase columns leave the junction tables
            // unchanged.
            if (!r.Table.Columns.Contains("OperatingVoltage") ||
                !r.Table.Columns.Contains("PhaseDesignation"))
            {
                return;
            }

            string[] conn;
            string[] PhasekV;
            string ETPhase;

            string kV = GetFeaturekV(FeatureType,
                r["OperatingVoltage"].ToString(), subtype, m_ItemNum);

            string Phases = r["PhaseDesignation"].ToString();

            // The phase text is normalized first, then turned into the short form for
            // m_htJunctionPhaseAndkV and the exact form for m_htETAPIDPhaseList.
            Phases = DetermineCorrectPhase(Phases);

            PhasekV = new string[] { kV, GetPhase(Phases) };
            ETPhase = GetExactPhase(Phases);

            // Uses m_ItemNum, so the caller must set it to the current device or sub-edge first.
            conn = m_conres.GetDeviceConnections(m_ItemNum);

            if (IsOfLayer(conn[1], LayerNames.EDNJ) || conn[1] == "DummyBus")
            {
                // A new node is always added, even with an empty kV, but an existing entry is
                // overwritten only when this device has a kV. For example, a node first seen with
                // kV "" keeps that device's phase until a later device with kV "12.47" replaces
                // both kV and phase.
                if (m_htJunctionPhaseAndkV.Contains(conn[0]))
                {
                    if (kV != string.Empty)
                    {
                        m_htJunctionPhaseAndkV[conn[0]] = PhasekV;
                    }
                }
                else
                {
                    m_htJunctionPhaseAndkV.Add(conn[0], PhasekV);
                }

                if (m_htETAPIDPhaseList.Contains(conn[0]))
                {
                    if (kV != string.Empty)
                    {
                        m_htETAPIDPhaseList[conn[0]] = ETPhase;
                    }
                }
                else
                {
                    m_htETAPIDPhaseList.Add(conn[0], ETPhase);
                }

                if (m_htETAPIDkVList.Contains(conn[0]))
                {
                    if (kV != string.Empty)
                    {
                        m_htETAPIDkVList[conn[0]] = kV;
                    }
                }
                else
                {
                    m_htETAPIDkVList.Add(conn[0], kV);
                }
            }

            // Same three updates for the second connected node.
            if (IsOfLayer(conn[4], LayerNames.EDNJ) || conn[4] == "DummyBus")
            {
                if (m_htJunctionPhaseAndkV.Contains(conn[3]))
                {
                    if (kV != string.Empty)
                    {
                        m_htJunctionPhaseAndkV[conn[3]] = PhasekV;
                    }
                }
                else
                {
                    m_htJunctionPhaseAndkV.Add(conn[3], PhasekV);
                }

                if (m_htETAPIDPhaseList.Contains(conn[3]))
                {
                    if (kV != string.Empty)
                    {
                        m_htETAPIDPhaseList[conn[3]] = ETPhase;
                    }
                }
                else
                {
                    m_htETAPIDPhaseList.Add(conn[3], ETPhase);
                }

                if (m_htETAPIDkVList.Contains(conn[3]))
                {
                    if (kV != string.Empty)
                    {
                        m_htETAPIDkVList[conn[3]] = kV;
                    }
                }
                else
                {
                    m_htETAPIDkVList.Add(conn[3], kV);
                }
            }

            // Same three updates for the third connected node; conn must hold at least seven
            // entries.
            if (IsOfLayer(conn[6], LayerNames.EDNJ) || conn[6] == "DummyBus")
            {
                if (m_htJunctionPhaseAndkV.Contains(conn[5]))
                {
                    if (kV != string.Empty)
                    {
                        m_htJunctionPhaseAndkV[conn[5]] = PhasekV;
                    }
                }
                else
                {
                    m_htJunctionPhaseAndkV.Add(conn[5], PhasekV);
                }

                if (m_htETAPIDPhaseList.Contains(conn[5]))
                {
                    if (kV != string.Empty)
                    {
                        m_htETAPIDPhaseList[conn[5]] = ETPhase;
                    }
                }
                else
                {
                    m_htETAPIDPhaseList.Add(conn[5], ETPhase);
                }

                if (m_htETAPIDkVList.Contains(conn[5]))
                {
                    if (kV != string.Empty)
                    {
                        m_htETAPIDkVList[conn[5]] = kV;
                    }
                }
                else
                {
                    m_htETAPIDkVList.Add(conn[5], kV);
                }
            }
        }

        /// <summary>
        /// This function has two things to do. Find the common values between all the necessay
        /// fields throught all of the feature layers and also find the field index for all necessary fields 
        /// that are not in common. Cannot have a generic way to do the later b/c it depends on the
        /// feature to be created. All fields will always exist but could have a different index depending
        /// on the layer. After this function is done we can go and fill all the needed non-common fields for
        /// every feature found
        /// </summary>
        private bool SetCommonFieldIndices(IFeatureClass fclass, string TableName)
        {
            // Starts from the template in m_CFs and fills in each field's index in this feature
            // class; FindField returns -1 for a missing field.
            stComField[] cfs = new stComField[(int)CFNs.Count];
            m_CFs.CopyTo(cfs, 0);

            IFeatureLayer fl = m_htFeatureMap[TableName];

            for (int i = 0; i < (int)CFNs.Count; ++i)
            {
                cfs[i].Index = fclass.FindField(cfs[i].ExactName);
            }

            // When field 0 is missing, it takes over the name, value and index of field 1, so
            // later code reading cfs[0] uses field 1 instead.
            if (cfs[0].Index == -1)
            {
                cfs[0].ExactName = cfs[1].ExactName;
                cfs[0].Val = cfs[1].Val;
                cfs[0].Index = cfs[1].Index;
            }

            // Hashtable.Add throws ArgumentException if this layer name was already registered.
            m_htFeatureComFields.Add(TableName, cfs);

            if (IsOfLayer(TableName, LayerNames.DPD))
            {
                //Complicated because the layer for LVCB and HVCB has a different Name
                //than DPD
                if (m_LAYERS[(int)LayerNames.DPD_LVCB] != null &&
                    m_LAYERS[(int)LayerNames.DPD_LVCB].Count > 0)
                {
                    // The same array is stored under every LVCB and HVCB name, so those tables
                    // read the DPD layer's indices; Add throws if a name is already present.
                    for (int i = 0; i < m_LAYERS[(int)LayerNames.DPD_LVCB].Count; i++)
                    {
                        m_htFeatureComFields.Add(
                            m_LAYERS[(int)LayerNames.DPD_LVCB][i], cfs);
                    }
                }

                if (m_LAYERS[(int)LayerNames.DPD_HVCB] != null &&
                    m_LAYERS[(int)LayerNames.DPD_HVCB].Count > 0)
                {
                    for (int i = 0; i < m_LAYERS[(int)LayerNames.DPD_HVCB].Count; i++)
                    {
                        m_htFeatureComFields.Add(
                            m_LAYERS[(int)LayerNames.DPD_HVCB][i], cfs);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Finds all the common field values for use in all kinds of feature layers. There are two
        /// common fields that we have to distinguish between, EquipmentID and TransformerNumber.
        /// These are all the fields where they have the same name and should be used in every 
        /// feature layer that exists. For those fields that are not in common, they will have to
        /// taken care of in their own function depending on if the feature already exists.
        /// </summary>
        /// <returns>an array of strings containing the common field values. These
        /// values should be placed after the already inserted values that are known</returns>
        private stComField[] SetCommonFieldVals(IFeature feat, string LayerName)
        {
            stComField[] cfs;

            IFeatureClass fclass = (IFeatureClass)feat.Class;

            cfs = (stComField[])m_htFeatureComFields[LayerName];

            // The key is built from the OID and the feature class ID, e.g. feature 42 in class 7
            // gives "42_7". It must be in m_htUniqueOIDEquipIDList, or the Dictionary indexer
            // throws KeyNotFoundException.
            string OID = String.Format("{0}_{1}", feat.OID,
                fclass.FeatureClassID);

            // The array stored for the layer is changed in place; fields with index -1 keep
            // whatever value they held before, from the template or an earlier feature.
            for (int i = 0; i < (int)CFNs.Count; ++i)
            {
                if (i == (int)CFNs.OID)
                {
                    cfs[i].Val = OID;
                    continue;
                }
                else if (i == (int)CFNs.ID)
                {
                    cfs[i].Val = m_htUniqueOIDEquipIDList[OID].ToString();
                    continue;
                }
                else if (cfs[i].Index != -1)
                {
                    cfs[i].Val = feat.get_Value(cfs[i].Index).ToString();
                }
            }

            return cfs;
        }

        /// <summary>
        /// Replaces the entry for ElementType with updatedHashData; an empty update leaves any
        /// existing entry in place.
        /// </summary>
        private void UpdateData(
            ref System.Collections.Generic.Dictionary<string, Hashtable> dictionaryTable,
            string ElementType,
            Hashtable updatedHashData)
        {
            //if the update renders no results don't bother the user. just return
            if (updatedHashData.Count == 0)
                return;

            if (dictionaryTable.ContainsKey(ElementType))
            {
                dictionaryTable.Remove(ElementType);
            }

            dictionaryTable.Add(ElementType, updatedHashData);
        }

        private void GetUnique()
        {
            
        }
        /// <summary>
        /// Used for classes without subtypes. When the class has a RefName field, its distinct
        /// values become the subtype names, and the geometry type sets the element type: point
        /// gives Junction, polyline gives Segment, and anything else gives empty. The entry
        /// replaces any earlier one for the table. Without that field, nothing is recorded.
        /// </summary>
        private void GetSubTypesFromLayerField(string table, IFeatureClass fclass)
        {
            System.Collections.Generic.HashSet<string> subTypesValues = new System.Collections.Generic.HashSet<string>();
            int index = fclass.Fields.FindField("RefName");
            if (index != -1)
            {
                m_DGN = true;
                IFeatureLayer pFlayer = new FeatureLayerClass();
                pFlayer.FeatureClass = fclass;

                // A search over all features feeds IDataStatistics, which yields each distinct
                // RefName value once.
                ICursor cursor= (ICursor)fclass.Search(null, false);
    
                IDataStatistics dataStatistics = new DataStatisticsClass();
                dataStatistics.Field = "RefName";
                dataStatistics.Cursor = cursor;
                IEnumerator enumerator = dataStatistics.UniqueValues;
                int count = dataStatistics.UniqueValueCount;
                count.ToString();
                enumerator.Reset();
                while (enumerator.MoveNext())
                {
                    subTypesValues.Add(enumerator.Current.ToString());
                }
                if (subTypesValues.Count == 0)
                {
                    // "N/A" is added so the layer still gets an entry when the field holds no
                    // values.
                    subTypesValues.Add("N/A");
                }

                if (SubTypesCodes.ContainsKey(table))
                {
                    SubTypesCodes.Remove(table);
                }

                MappingStruct obj = new MappingStruct();
                if (fclass.ShapeType == ESRI.ArcGIS.Geometry.esriGeometryType.esriGeometryPoint)
                {
                    obj.type = "Junction";
                }
                else if (fclass.ShapeType == ESRI.ArcGIS.Geometry.esriGeometryType.esriGeometryPolyline)
                {
                    obj.type = "Segment";
                }
                else
                {
                    obj.type = "";
                }

                obj.subTypes = subTypesValues;

                if (SubTypesCodes.ContainsKey(table))
                {
                    SubTypesCodes[table] = obj;
                }
                else
                {
                    SubTypesCodes.Add(table, obj);
                }
                
            }
        }
        /// <summary>
        ///  Get the subtypes of a layer
        /// </summary>
        /// <param name="table"> The layer name</param>
        /// <param name="fclass"> The layer's ifeatureclass. This should not be a geodatabase table (like an object catalog) </param>
        private void GetSubTypes(string table, IFeatureClass fclass)
        {
            // The as cast gives null when the class does not expose ISubtypes; such classes take
            // the RefName path instead.
            ISubtypes obj = ((IObjectClass)fclass) as ISubtypes;
            if (obj == null)
            {
                GetSubTypesFromLayerField(table, fclass);
                return;
            }
            IEnumSubtype subTypes_enum;
            string subType;
            int code;
            HashSet<string> subTypesValues = new HashSet<string>();

            if (obj.HasSubtype)
            {
                subTypes_enum = obj.Subtypes;
                // Next returns null after the last subtype; only the names are kept and the
                // numeric code is dropped.
                subType = subTypes_enum.Next(out code);

                while (subType != null)
                {
                    if (!subTypesValues.Contains(subType))
                    subTypesValues.Add(subType);
                    subType = subTypes_enum.Next(out code);

                }
            }
            //there is no subtype for this feature
            if (subTypesValues.Count == 0)
            {
                //sometimes the layer do not have subtype so let the value go
                //through to get the com fields
                subTypesValues.Add("N/A");
            }

            // Any earlier entry for the table is replaced by the new mapping.
            if (SubTypesCodes.ContainsKey(table))
            {
                SubTypesCodes.Remove(table);
            }

            MappingStruct mapping = new MappingStruct();
            // Matches against the enum name of the feature type. For example, esriFTSimpleJunction
            // contains JUNCTION and gives Junction, esriFTComplexEdge gives Segment, and
            // esriFTSimple gives an empty type.
            if (fclass.FeatureType.ToString().ToUpper().Contains("JUNCTION"))
            {
                mapping.type = "Junction";
            }
            else if (fclass.FeatureType.ToString().ToUpper().Contains("EDGE"))
            {
                mapping.type = "Segment";
            }
            else
                mapping.type = "";



            mapping.subTypes = subTypesValues;

            if (SubTypesCodes.ContainsKey(table))
            {
                SubTypesCodes[table] = mapping;
            }
            else
            {
                SubTypesCodes.Add(table, mapping);
            }

        }
    }
}

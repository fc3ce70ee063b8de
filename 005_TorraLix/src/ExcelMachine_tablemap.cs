/*
 * Builds and keeps up to date the working tables of the exchange-parameter DataSet m_dsXchgParams
 * for the open Excel workbook. These are a per-worksheet internal table holding the worksheet
 * object, column captions, hidden flags and cell values; a per-worksheet copy of element-type
 * logic rules taken from m_dsFormatRules; and table, worksheet and field map tables that pair each
 * worksheet key, or worksheet-and-device key, with field mappings. The set… methods create the
 * schemas and relations and must run before the add… and Update… methods, which reach
 * WorksheetsInternal rows through the WSToWSInt relation and index the first child row. Several
 * methods share state through m_wsRow, m_wsIntRow, m_ws and m_CFs: one method points them at a
 * worksheet, then parameterless helpers such as getColCaption read them.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;

using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using ETDataX;
namespace TorraLix
{
    public partial class ExcelMachine : DataEx
    {
        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted literal of a
        /// DataTable.Select or Compute filter; for example Bob's sheet becomes Bob''s sheet, giving
        /// the filter WorksheetName = 'Bob''s sheet'. Every filter value built in this file goes
        /// through here.
        /// </summary>
        private static string escapeFilterValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        /// <summary>
        /// Writes one exchange-parameter table, named by tableNum, into the output array through
        /// the string[,] overload. It then reads endRow, passed by reference, as the last row of
        /// the written block and records the block's position as two MetaData rows named
        /// &lt;table&gt;_StartRow and &lt;table&gt;_EndRow.
        /// </summary>
        private void addToOutputArray(XchgParamTables tableNum, ref int endRow, ref int endCol)
        {
            int startRow;

            DataTable dt = m_dsXchgParams.Tables[tableNum.ToString()];

            string[,] rptData = convertDataTableToArray(dt);
            addToOutputArray(rptData, ref endRow, ref endCol);

            // adding meta data

            startRow = endRow - dt.Rows.Count - 2 + 1; // this includes the header + data rows

            // The start row counts back over the data rows plus two more rows, so the block spans
            // Count + 2 rows ending at endRow; with 5 data rows and endRow 12 the start is 12 - 5
            // - 2 + 1 = 6. The MetaData table gets no position rows of its own.
            if (dt.TableName != XchgParamTables.MetaData.ToString())
            {
                addMetaDataRow(string.Format("{0}_StartRow", dt.TableName), startRow);
                addMetaDataRow(string.Format("{0}_EndRow", dt.TableName), endRow);
            }
        }
        /// <summary>
        /// Creates the per-worksheet ElementTypeLogic table as an empty schema copy of the
        /// format-rule ElementTypeLogic table and links it to Worksheets by worksheet name. It
        /// needs the Worksheets table to exist and must run before addElementTypeLogicData, which
        /// reads this table by name and walks the WSToElTypeLogic relation.
        /// </summary>
        private void setElementTypeLogicTable()
        {
            DataTable dtWS = m_dsXchgParams.Tables[XchgParamTables.Worksheets.ToString()];
            DataTable dtFmtLogic = m_dsFormatRules.Tables[FormatRuleTables.ElementTypeLogic.ToString()];
            DataTable dtWSLogic = dtFmtLogic.Clone();
            // Dropping ExcelFreeFormatRules_Id and renaming FieldName to ColCaption matters to
            // etLogicRowExists. That method builds its filter from every format-rule column except
            // LogicID, FieldName and ExcelFreeFormatRules_Id, so each remaining column name must
            // also exist in this copy.
            dtWSLogic.Columns.Remove("ExcelFreeFormatRules_Id");
            dtWSLogic.TableName = XchgParamTables.ElementTypeLogic.ToString();

            dtWSLogic.Columns["FieldName"].ColumnName = ETLogicCols.ColCaption.ToString();
            // ColNum holds the position of ColCaption in the worksheet's ColumnNames array, and
            // WorksheetName ties each row to its sheet.
            dtWSLogic.Columns.Add(ETLogicCols.ColNum.ToString(), typeof(int));
            dtWSLogic.Columns.Add(ETLogicCols.WorksheetName.ToString(), typeof(string));

            dtWSLogic.AcceptChanges();
            m_dsXchgParams.Tables.Add(dtWSLogic);

            // createConstraints is false, so no unique key is placed on Worksheets.WorksheetName
            // and logic rows may hold worksheet names with no matching parent.
            // addElementTypeLogicData prunes such rows by checking m_alWSNames.
            DataRelation rel = new DataRelation(XchgParamRelations.WSToElTypeLogic.ToString(),
                dtWS.Columns[WSColumns.WorksheetName.ToString()], dtWSLogic.Columns[WSColumns.WorksheetName.ToString()], false);
            m_dsXchgParams.Relations.Add(rel);
        }
        /// <summary>
        /// add autoSet element type logic rows.
        /// This should be run for the first time only, 
        /// as we save the logic value settings to the file.
        /// </summary>
        private void addElementTypeLogicData(bool addDefaultLogic)
        {
            // Works in two passes. The first pass refreshes rows already in the worksheet logic
            // table: it drops rows whose worksheet is no longer in m_alWSNames or whose caption no
            // longer sits at a column position of 1 or more, and it rewrites ColNum for the rest.
            // The second pass runs only when defaults are wanted and copies matching format rules
            // for each multi-element worksheet that is not skipped.
            DataTable dtFmtLogic = m_dsFormatRules.Tables[FormatRuleTables.ElementTypeLogic.ToString()];
            DataTable dtWS = m_dsXchgParams.Tables[XchgParamTables.Worksheets.ToString()];
            DataTable dtWSLogic = m_dsXchgParams.Tables[XchgParamTables.ElementTypeLogic.ToString()];

            // The first-time flag forces default rules even when the caller passes false.
            addDefaultLogic = addDefaultLogic || m_IsFirstTimeDataX;
            bool skipTransfer;

            if (dtWSLogic.Rows.Count > 0)
            {
                ArrayList alDeleteList = new ArrayList();
                foreach (DataRow row in dtWSLogic.Rows)
                {
                    // ArrayList.Contains compares with Equals, so the boxed worksheet name in the
                    // row matches an equal string in m_alWSNames.
                    if (!m_alWSNames.Contains(row[ETLogicCols.WorksheetName.ToString()]))
                    {
                        alDeleteList.Add(row);
                        continue;
                    }

                    DataRow[] rowsWS = row.GetParentRows(XchgParamRelations.WSToElTypeLogic.ToString());
                    // Rows for skipped worksheets stay as they are, ColNum included. Their
                    // internal rows have no ColumnNames to look the caption up in, because
                    // UpdateWSIntDataRow fills that column only for worksheets that are not
                    // skipped.
                    skipTransfer = (bool)rowsWS[0][WSColumns.SkipDataImport.ToString()];

                    if (skipTransfer)
                        continue;

                    DataRow[] rowsWSInt;
                    rowsWSInt = rowsWS[0].GetChildRows(XchgParamRelations.WSToWSInt.ToString());

                    // Only the first WorksheetsInternal child is read; without one the index
                    // throws.
                    DataRow rowWSInt = rowsWSInt[0];

                    string[] colNames = (string[])rowWSInt[WSInternalColumns.ColumnNames.ToString()];
                    int colNum = Array.IndexOf(colNames, row[ETLogicCols.ColCaption.ToString()]);

                    // IndexOf gives -1 for a missing caption, and position 0 is treated the same
                    // way, so only captions at position 1 and above keep a row. addFieldMapRows
                    // applies the same rule.
                    if (colNum <= 0)
                    {
                        alDeleteList.Add(row);
                    }
                    else
                    {
                        // Example: with captions { "", "Name", "Rating" }, a row captioned Rating
                        // gets ColNum 2.
                        row.BeginEdit();
                        row[ETLogicCols.ColNum.ToString()] = colNum;
                        row.EndEdit();
                        row.AcceptChanges();
                    }
                }

                alDeleteList.TrimToSize();
                // Deletion waits until the loop ends, because deleting a row while enumerating
                // dtWSLogic.Rows would change the collection under the foreach.
                foreach (DataRow row in alDeleteList)
                {
                    row.Delete();
                }

                // AcceptChanges removes the rows marked Deleted for good and keeps the rewritten
                // ColNum values as unchanged data.
                dtWSLogic.AcceptChanges();
            }

            if (addDefaultLogic == false)
                return;

            // Each worksheet pass points m_wsRow and m_wsIntRow at that worksheet before
            // transferComFieldInfo and getColCaption run, since getColCaption reads m_CFs and the
            // ColumnNames of m_wsIntRow.
            foreach (DataRow rowWS in dtWS.Rows)
            {
                m_wsRow = rowWS;
                skipTransfer = (bool)m_wsRow[WSColumns.SkipDataImport.ToString()];
                if (skipTransfer)
                    continue;
                
                string wsType = (string)m_wsRow[WSColumns.WorksheetType.ToString()];
                // Only multi-element worksheet types get element-type logic.
                if (IsMultiElementWorksheet(wsType) == false)
                    continue;

                string wsName = (string)m_wsRow[WSColumns.WorksheetName.ToString()];

                DataRow[] rowsWSInt = m_wsRow.GetChildRows(XchgParamRelations.WSToWSInt.ToString());
                m_wsIntRow = rowsWSInt[0];

                string[] colNames = (string[])m_wsIntRow[WSInternalColumns.ColumnNames.ToString()];

                transferComFieldInfo();

                string filterStr = string.Format("InternalType='{0}'", escapeFilterValue(wsType));
                // Selects every format rule for this worksheet type, so a rule group with several
                // rows is met once per row.
                DataRow[] rowsFmtLogic = dtFmtLogic.Select(filterStr);

                foreach (DataRow rowFmtLogic in rowsFmtLogic)
                {
                    string norritixElement = m_GU.stringReader(rowFmtLogic[ETLogicCols.NORRITIXElement.ToString()]);
                    string fldName = m_GU.stringReader(rowFmtLogic[ETLogicCols.FieldName.ToString()]);

                    string colCaption = getColCaption(fldName, norritixElement);

                    if (colCaption == string.Empty)
                        continue;

                    // A row counts as present when some worksheet logic row has this caption and
                    // the same value in every rule column except LogicID, FieldName and
                    // ExcelFreeFormatRules_Id. Neither the worksheet name nor LogicID takes part
                    // in the match.
                    if (etLogicRowExists(rowFmtLogic, dtWSLogic, colCaption)) 
                        continue; // we don't need to add this row, it is already there.
                   
                    // getAllLogicRows returns the whole group that shares this rule's element and
                    // LogicID, or nothing when any member's caption cannot be resolved, so a group
                    // is copied whole or not at all.
                    DataRow[] logicRows  = getAllLogicRows(rowFmtLogic, dtFmtLogic, wsType);
                    if (logicRows.Length == 0) 
                        continue; // don't have complete logic criteria

                    // One fresh ID serves the whole group. IDs are numbered per worksheet, type
                    // and element, so the format rule's own LogicID is not kept.
                    int logicID = getNewLogicID(dtWSLogic, wsName, wsType, norritixElement);
                    
                    foreach (DataRow rLogic in logicRows)
                    {
                        norritixElement = m_GU.stringReader(rLogic[ETLogicCols.NORRITIXElement.ToString()]);
                        fldName = m_GU.stringReader(rLogic[ETLogicCols.FieldName.ToString()]);

                        colCaption = getColCaption(fldName, norritixElement);

                        // ColNum is the caption's position in this worksheet's ColumnNames, or -1
                        // when the caption came from m_CFs and is not among them.
                        int colNum = Array.IndexOf(colNames, colCaption);

                        DataRow rworkSheet = dtWSLogic.NewRow();

                        rworkSheet.BeginEdit();
                        rworkSheet[ETLogicCols.WorksheetName.ToString()] = wsName;
                        rworkSheet[ETLogicCols.NORRITIXElement.ToString()] = rLogic[ETLogicCols.NORRITIXElement.ToString()];
                        rworkSheet[ETLogicCols.ColCaption.ToString()] = colCaption;
                        rworkSheet[ETLogicCols.ColNum.ToString()] = colNum;
                        rworkSheet[ETLogicCols.InternalType.ToString()] = rLogic[ETLogicCols.InternalType.ToString()];
                        rworkSheet[ETLogicCols.Join.ToString()] = rLogic[ETLogicCols.Join.ToString()];
                        rworkSheet[ETLogicCols.Op.ToString()] = rLogic[ETLogicCols.Op.ToString()];
                        rworkSheet[ETLogicCols.Value.ToString()] = rLogic[ETLogicCols.Value.ToString()];
                        rworkSheet[ETLogicCols.LogicID.ToString()] = logicID;
                        rworkSheet.EndEdit();

                        dtWSLogic.Rows.Add(rworkSheet);
                        // Each added row is accepted at once, so the table holds no pending Added
                        // rows.
                        rworkSheet.AcceptChanges();
                    }
                }
            }
            dtWSLogic.AcceptChanges();
        }
        private DataRow[] getAllLogicRows(DataRow row, DataTable dtFmtRule, string wsType)
        {
            // Example: for type T, element E and LogicID 2 the filter reads InternalType = 'T' AND
            // NORRITIXElement = 'E' AND LogicID = '2'. When the passed row carries type T, it is
            // part of the result, and an unresolved caption in any matched row empties the result.
            string filterStr = string.Format("{0} = '{1}' AND {2} = '{3}' AND {4} = '{5}'",
                ETLogicCols.InternalType.ToString(), escapeFilterValue(wsType),
                ETLogicCols.NORRITIXElement.ToString(), escapeFilterValue(row[ETLogicCols.NORRITIXElement.ToString()]),
                ETLogicCols.LogicID.ToString(), escapeFilterValue(row[ETLogicCols.LogicID.ToString()]));

            DataRow[] rowsFmtLogic = dtFmtRule.Select(filterStr);

            foreach (DataRow rFmtLogic in rowsFmtLogic)
            {
                string norritixElement = m_GU.stringReader(rFmtLogic[ETLogicCols.NORRITIXElement.ToString()]);
                string fldName = m_GU.stringReader(rFmtLogic[ETLogicCols.FieldName.ToString()]);
                string colCaption = getColCaption(fldName, norritixElement);
                if (colCaption == string.Empty)
                {
                    return (new DataRow[0]);
                }
            }
            return (rowsFmtLogic);
        }
        private bool etLogicRowExists(DataRow rFmtRule, DataTable dtWSLogic, string colCaption)
        {
            StringBuilder sb = new StringBuilder();

            // For caption Rating the filter starts with ColCaption = 'Rating' and adds AND
            // <column> = '<value>' for each other rule column, with every value turned to text and
            // quoted. The method returns true when any row matches.
            sb.AppendFormat("{0} = '{1}'", ETLogicCols.ColCaption.ToString(), escapeFilterValue(colCaption));

            foreach (DataColumn dc in rFmtRule.Table.Columns)
            {
                if (dc.ColumnName != ETLogicCols.LogicID.ToString() &&
                    dc.ColumnName != ETLogicCols.FieldName.ToString() && 
                    dc.ColumnName != "ExcelFreeFormatRules_Id")
                {
                    sb.AppendFormat(" AND {0} = '{1}'", dc.ColumnName, escapeFilterValue(rFmtRule[dc.ColumnName]));
                }
            }

            DataRow[] rowsWS = dtWSLogic.Select(sb.ToString());

            if (rowsWS.Length > 0)
                return (true);
            else
                return (false);
        }
        private int getNewLogicID(DataTable dtWSLogic, string wsName, string wsType, string norritixDev)
        {
            string filterStr = string.Format("{0} = '{1}' AND {2} = '{3}' AND {4} = '{5}'", 
                ETLogicCols.WorksheetName.ToString(), escapeFilterValue(wsName), 
                ETLogicCols.InternalType.ToString(), escapeFilterValue(wsType),
                ETLogicCols.NORRITIXElement.ToString(), escapeFilterValue(norritixDev));

            // Compute finds the largest LogicID among rows of this worksheet, type and element,
            // and the new ID is one above it; with IDs 1 and 3 present the result is 4. With no
            // matching rows, Compute returns DBNull.Value.
            object objLogicID = dtWSLogic.Compute("Max(LogicID)", filterStr);
            int logicID = m_GU.intReader(objLogicID) + 1;
            return (logicID);
        }
        /// <summary>
        /// Resolves a rule's field name to a column caption in two steps. First, an m_CFs entry
        /// whose FieldDes equals the field name wins, and its ExactName is returned whether or not
        /// that caption is on the sheet; an entry with an empty ExactName falls through. Otherwise
        /// the element's &lt;tag&gt;FieldDict table is searched for that FieldName, and a
        /// ColCaption found in the current worksheet's ColumnNames is returned, with the last such
        /// match winning. An empty string means no caption.
        /// </summary>
        private string getColCaption(string fldName, string norritixElement)
        {
            string colCaption = string.Empty;

            for (int cfIndex = 0; cfIndex < m_CFs.Length; cfIndex++)
            {
                if (m_CFs[cfIndex].FieldDes == fldName)
                {
                    colCaption = m_CFs[cfIndex].ExactName;
                    break;
                }
            }

            if (colCaption != string.Empty)
                return (colCaption);

            string tableName = string.Format("{0}FieldDict", m_GU.DevXMLTag(norritixElement));

            if (m_dsFormatRules.Tables.Contains(tableName) == false)
                return (string.Empty);

            DataTable dt = m_dsFormatRules.Tables[tableName];

            DataRow[] rowsFmtText = FindMatchingName(tableName, string.Empty, string.Empty,
                "FieldName", fldName);

            string[] colCaptions = (string[])m_wsIntRow[WSInternalColumns.ColumnNames.ToString()];

            foreach (DataRow rowFmtText in rowsFmtText)
            {
                // Here position 0 counts as found, unlike the position-above-zero checks
                // elsewhere.
                int colNum = Array.IndexOf(colCaptions, m_GU.stringReader(rowFmtText["ColCaption"]));
                if (colNum >= 0)
                {
                    colCaption = colCaptions[colNum];
                }
            }

            return (colCaption);
        }
        /// <summary>
        /// Creates the TableMap, TableWorksheetMap and FieldMap tables. Column names come from the
        /// first two, two and three values of the matching enums cast from 0 upward, so the enum
        /// order fixes the column order, and every column holds strings.
        /// </summary>
        private void setTableAndFieldMapTables()
        {
            // tableMap
            DataTable dtTableMap = new DataTable(XchgParamTables.TableMap.ToString());
            for (int i = 0; i < 2; i++)
            {
                dtTableMap.Columns.Add(((TableMapColumns)i).ToString());
            }
            m_dsXchgParams.Tables.Add(dtTableMap);

            // WSTableMap
            DataTable dtWSTableMap = new DataTable(XchgParamTables.TableWorksheetMap.ToString());
            for (int i = 0; i < 2; i++)
            {
                dtWSTableMap.Columns.Add(((TableWSMapColumns)i).ToString());
            }
            m_dsXchgParams.Tables.Add(dtWSTableMap);

            // fieldMap
            DataTable dtFieldMap = new DataTable(XchgParamTables.FieldMap.ToString());
            for (int i = 0; i < 3; i++)
            {
                dtFieldMap.Columns.Add(((FieldMapColumns)i).ToString());
            }
            m_dsXchgParams.Tables.Add(dtFieldMap);

            // The default DataRelation constructor also adds constraints: Table3P must be unique
            // in TableMap, and a FieldMap row's WSOrTable3P, when set, must name an existing
            // TableMap row. For that reason addTableMapRow adds the table row before
            // addFieldMapRows adds its fields.
            DataRelation rel = new DataRelation(XchgParamRelations.TableField.ToString(),
                dtTableMap.Columns[TableMapColumns.Table3P.ToString()], 
                dtFieldMap.Columns[FieldMapColumns.WSOrTable3P.ToString()]);

            m_dsXchgParams.Relations.Add(rel);

            m_dsXchgParams.AcceptChanges();

        }   
        public void UpdateTableAndFieldMapData()
        {
            // Rebuilds m_alTableNames from the current worksheets and brings the map tables in
            // line. Each worksheet that is not skipped and has at least one non-blank caption gets
            // its table map, worksheet map and field map rows added or refreshed. Afterwards
            // removeOldTableMapRows drops every table map key not collected in this pass.
            DataTable dtWS = m_dsXchgParams.Tables[XchgParamTables.Worksheets.ToString()];

            m_alTableNames = new ArrayList();

            foreach (DataRow row in dtWS.Rows)
            {
                bool skipTransfer = (bool)m_GU.boolReader(row[WSColumns.SkipDataImport.ToString()]);
                if (skipTransfer)
                    continue;

                string norritixTable, wsName, wsType;

                DataRow[] wsIntRows = row.GetChildRows(XchgParamRelations.WSToWSInt.ToString());
                DataRow wsIntRow = wsIntRows[0];

                string[] colCaptions = (string[])wsIntRow[WSInternalColumns.ColumnNames.ToString()];

                wsName = m_GU.stringReader(row[WSColumns.WorksheetName.ToString()]); 

                // Log entries made while this worksheet is handled are tagged with its name.
                m_XmlLog.Type3P_ID = wsName;

                bool validCaptions = checkCaptions(colCaptions);

                // A worksheet whose captions are all blank is logged and left out of
                // m_alTableNames, so its earlier table map rows and their fields are removed at
                // the end.
                if (validCaptions == false)
                {
                    m_XmlLog.AddItemNode(m_XLDataEMs[(int)XLDataEMs.CaptionsNotFound].Name, "All Items", string.Empty, string.Empty);
                    continue;
                }

                wsType = m_GU.stringReader(row[WSColumns.WorksheetType.ToString()]);

                if (IsMultiElementWorksheet(wsType) == false)
                {
                    norritixTable = m_GU.stringReader(row[WSColumns.WorksheetName.ToString()]);
                    string table3P = wsType;
                    // The arguments are positional. The first argument is the worksheet name;
                    // addTableMapRow stores it as the TableMap key Table3P, and it is also added
                    // to m_alTableNames. The worksheet type goes in second and is stored as
                    // NORRITIXTable.
                    addTableMapRow(norritixTable, table3P, wsName, colCaptions);
                    m_alTableNames.Add(norritixTable);

                    // Field rows under this key whose caption is gone from the sheet are removed.
                    removeOldFieldMapRows(norritixTable, colCaptions);
                }
                else
                {
                    // A multi-element worksheet gets one key for each of entries 3 to 6 of
                    // m_DeviceNames, four in all, each shaped as '<worksheet> - <device>'. The
                    // device name is stored as NORRITIXTable and passed on as the element for
                    // field lookups.
                    for (int deviceNum = 3; deviceNum <= 6; deviceNum++)
                    {
                        norritixTable = string.Format("{0} - {1}", wsName, m_DeviceNames[deviceNum]);
                        string table3P = m_DeviceNames[deviceNum];
                        addTableMapRow(norritixTable, table3P, wsName, colCaptions);
                        m_alTableNames.Add(norritixTable);
                        removeOldFieldMapRows(norritixTable, colCaptions);
                    }
                }
            }
            m_alTableNames.TrimToSize();
            // removeOldTableMapRows compares every TableMap key against the list gathered above.
            removeOldTableMapRows();
        }
       
        public bool checkCaptions(string[] colCaptions)
        {
            // Returns true as soon as one caption has non-whitespace text; an empty array or
            // all-blank captions give false.
            bool isValid = false;
            foreach (string caption in colCaptions)
            {
                if (caption.Trim().Length > 0)
                {
                    isValid = true;
                    break;
                }
            }
            return (isValid);
        }
        private void addTableMapRow(string table3P, string norritixTable, string wsName, string[] colCaptions)
        {
            // Adds or refreshes one key. A new key gets a TableMap row and a TableWorksheetMap row
            // and starts with no field rows, so addFieldMapRows builds them all. A known key has
            // its NORRITIXTable and WSName overwritten, and its existing FieldMap children, found
            // through the TableField relation, are handed on to be reconciled. The known-key path
            // indexes the first TableWorksheetMap row for the key, so one must exist.
            DataTable dtTableMap = m_dsXchgParams.Tables[XchgParamTables.TableMap.ToString()];
            DataTable dtTableWSMap = m_dsXchgParams.Tables[XchgParamTables.TableWorksheetMap.ToString()];

            DataRow rowNew; 
            string filterStr;

            filterStr = string.Format("{0} = '{1}'",
                TableMapColumns.Table3P.ToString(), escapeFilterValue(table3P));

            DataRow[] rows3P = dtTableMap.Select(filterStr); // get the row based on the table3P (3P name), Data Engine Manager


            // tableMap
            DataRow[] fieldsMapRows = new DataRow[0];

            if (rows3P.Length == 0)
            {
                rowNew = dtTableMap.NewRow();
                rowNew.BeginEdit();
                rowNew[TableMapColumns.Table3P.ToString()] = table3P;
                rowNew[TableMapColumns.NORRITIXTable.ToString()] = norritixTable;
                rowNew.EndEdit();
                dtTableMap.Rows.Add(rowNew);
                rowNew.AcceptChanges();

                // worksheetMap
                rowNew = dtTableWSMap.NewRow();
                rowNew.BeginEdit();
                rowNew[TableWSMapColumns.Table3P.ToString()] = table3P;
                rowNew[TableWSMapColumns.WSName.ToString()] = wsName;
                rowNew.EndEdit();
                dtTableWSMap.Rows.Add(rowNew);
                rowNew.AcceptChanges();
            }
            else
            {
                // update ET table name
                rowNew = rows3P[0];
                rowNew.BeginEdit();
                rowNew[TableMapColumns.NORRITIXTable.ToString()] = norritixTable;
                rowNew.EndEdit();
                rowNew.AcceptChanges();

                fieldsMapRows = rowNew.GetChildRows(XchgParamRelations.TableField.ToString());

                filterStr = string.Format("{0} = '{1}'",
                    TableWSMapColumns.Table3P.ToString(), escapeFilterValue(table3P));

                DataRow[] rowsWS = dtTableWSMap.Select(filterStr);

                rowNew = rowsWS[0];
                rowNew.BeginEdit();
                rowNew[TableWSMapColumns.WSName.ToString()] = wsName;
                rowNew.EndEdit();
                rowNew.AcceptChanges();
            }

            addFieldMapRows(table3P, norritixTable, colCaptions, fieldsMapRows);
        }
        private void addFieldMapRows(string table3P, string norritixElement, string[] colCaptions,
            DataRow[] fieldMapRows)
        {
            // Maps each sheet caption to a field. With no existing rows, every non-blank caption,
            // position 0 included, gets a row. Otherwise rows whose caption sits at position 1 or
            // above are kept and their positions tracked, the rest are deleted, and each untracked
            // non-blank caption from position 1 up gets a new row. The spellings OtiGUID, OTI GUID
            // and OTI  GUID (two spaces) map to OtiGUID; other captions take
            // getDefaultFieldMapCol's answer, which may be empty.
            DataTable dtFieldMap = m_dsXchgParams.Tables[XchgParamTables.FieldMap.ToString()];
            DataRow rowNew;

            if (fieldMapRows.Length == 0)
            {
                foreach (string fldName3P in colCaptions)
                {
                    if (fldName3P.Trim().Length == 0)
                        continue;

                    rowNew = dtFieldMap.NewRow();
                    rowNew.BeginEdit();
                    rowNew[FieldMapColumns.WSOrTable3P.ToString()] = table3P;
                    rowNew[FieldMapColumns.Field3P.ToString()] = fldName3P;
                    if (fldName3P == "OtiGUID" || fldName3P == "OTI GUID" || fldName3P == "OTI  GUID")
                    {
                        rowNew[FieldMapColumns.NORRITIXField.ToString()] = "OtiGUID";
                    }
                    else
                    {
                        rowNew[FieldMapColumns.NORRITIXField.ToString()] = getDefaultFieldMapCol(norritixElement, fldName3P);
                    }

                    rowNew.EndEdit();
                    dtFieldMap.Rows.Add(rowNew);
                    rowNew.AcceptChanges();
                }
            }
            else
            {
                ArrayList deleteRowsList = new ArrayList();
                ArrayList colTrackerList = new ArrayList();

                foreach (DataRow frow in fieldMapRows)
                {
                    // Example: with captions { "", "Name", "Rating" } and stored rows Name and
                    // Old, Name is tracked at 1, Old is deleted, and Rating at 2 gets a new row.
                    // IndexOf finds only the first position, so a caption that repeats later in
                    // the array gets a second row.
                    int colNum = Array.IndexOf(colCaptions, frow[FieldMapColumns.Field3P.ToString()]);
                    if (colNum > 0) 
                    {
                        colTrackerList.Add(colNum);
                        // A kept row is refilled only when its field is blank or its caption is a
                        // GUID spelling. A mapping already set is left alone, and an empty default
                        // never overwrites anything.
                        if (m_GU.stringReader(frow[FieldMapColumns.NORRITIXField.ToString()]) == 
                            string.Empty || frow[FieldMapColumns.Field3P.ToString()].ToString() == "OtiGUID"
                            || frow[FieldMapColumns.Field3P.ToString()].ToString() == "OTI GUID" 
                            || frow[FieldMapColumns.Field3P.ToString()].ToString() == "OTI  GUID")
                        {
                            string norritixField = string.Empty;
                            if (frow[FieldMapColumns.Field3P.ToString()].ToString() == "OtiGUID"
                            || frow[FieldMapColumns.Field3P.ToString()].ToString() == "OTI GUID"
                            || frow[FieldMapColumns.Field3P.ToString()].ToString() == "OTI  GUID")
                            {
                                norritixField = "OtiGUID";
                            }
                            else
                            {
                                norritixField = getDefaultFieldMapCol(norritixElement,
                                    m_GU.stringReader(frow[FieldMapColumns.Field3P.ToString()]));
                            }
                            if (norritixField != string.Empty)
                            {
                                frow.BeginEdit();
                                frow[FieldMapColumns.NORRITIXField.ToString()] = norritixField;
                                frow.EndEdit();
                                frow.AcceptChanges();
                            }
                        }
                    }
                    else
                    {
                        deleteRowsList.Add(frow);
                    }
                }

                // GetUpperBound(0) is the last index, so the loop covers positions 1 through
                // Length - 1.
                for (int fldNum = 1; fldNum <= colCaptions.GetUpperBound(0); fldNum++)
                {
                    if (colCaptions[fldNum].Trim().Length == 0)
                        continue;
                    if (colTrackerList.Contains(fldNum))
                        continue;

                    rowNew = dtFieldMap.NewRow();

                    rowNew.BeginEdit();
                    rowNew[FieldMapColumns.WSOrTable3P.ToString()] = table3P;
                    rowNew[FieldMapColumns.Field3P.ToString()] = colCaptions[fldNum];
                    if (colCaptions[fldNum] == "OtiGUID" || colCaptions[fldNum] == "OTI GUID" || colCaptions[fldNum] == "OTI  GUID")
                    {
                        rowNew[FieldMapColumns.NORRITIXField.ToString()] = "OtiGUID";
                    }
                    else
                    {
                        rowNew[FieldMapColumns.NORRITIXField.ToString()] = getDefaultFieldMapCol(norritixElement, colCaptions[fldNum]);
                    }
                    rowNew.EndEdit();
                    dtFieldMap.Rows.Add(rowNew);
                    rowNew.AcceptChanges();
                }
                deleteRowsList.TrimToSize();
                foreach (DataRow row in deleteRowsList)
                {
                    row.Delete();
                }
                // AcceptChanges after the deletes removes those rows from the table.
                dtFieldMap.AcceptChanges();
            }
        }
        private string getDefaultFieldMapCol(string norritixElement, string colCaption)
        {
            // Looks up the FieldName for a caption in the common ComFieldDict first, then in the
            // element's own <tag>FieldDict table when that table exists. The first matching row's
            // FieldName is returned; an empty string means no match or no such table.
            DataRow[] rows = FindMatchingName(FormatRuleTables.ComFieldDict, "ColCaption", colCaption);
            if (rows.Length > 0)
            {
                return (m_GU.stringReader(rows[0]["FieldName"]));
            }

            string fldTableName = string.Format("{0}FieldDict", m_GU.DevXMLTag(norritixElement));

            if (m_dsFormatRules.Tables.Contains(fldTableName) == false)
                return (string.Empty);

            DataTable dtDevDict = m_dsFormatRules.Tables[fldTableName];

            rows = FindMatchingName(fldTableName, "ColCaption", colCaption);

            if (rows.Length == 0)
                return (string.Empty);

            return (m_GU.stringReader(rows[0]["FieldName"]));
        }
        private void removeOldTableMapRows()
        {
            // Deletes every TableMap row whose Table3P key is not in m_alTableNames, together with
            // its FieldMap children found through the TableField relation. It then accepts the
            // changes on both tables so the rows are removed.
            ArrayList deleteRowsList = new ArrayList();
            DataTable dt, dtField;

            dt = m_dsXchgParams.Tables[XchgParamTables.TableMap.ToString()];
            dtField = m_dsXchgParams.Tables[XchgParamTables.FieldMap.ToString()];

            // Rows are collected first and deleted afterwards, so dt.Rows does not change while
            // the foreach walks it.
            foreach (DataRow row in dt.Rows)
            {
                string name = m_GU.stringReader(row[TableMapColumns.Table3P.ToString()]);
                if (m_alTableNames.Contains(name) == false)
                {
                    deleteRowsList.Add(row);
                }
            }

            deleteRowsList.TrimToSize();
            foreach (DataRow row in deleteRowsList)
            {
                // Each row's field children are deleted before the row itself.
                DataRow[] fieldRows = row.GetChildRows(XchgParamRelations.TableField.ToString());
                foreach (DataRow rField in fieldRows)
                {
                    rField.Delete();
                }
                row.Delete();
            }
            dt.AcceptChanges();
            dtField.AcceptChanges();
        }
        private void removeOldFieldMapRows(string table3P, string[] colCaptions)
        {
            // Removes the FieldMap rows for one key whose Field3P no longer appears anywhere in
            // colCaptions; here position 0 counts as present. It returns early when the key has no
            // field rows.
            ArrayList deleteRowsList = new ArrayList();
            DataTable dt;

            // fieldMap

            dt = m_dsXchgParams.Tables[XchgParamTables.FieldMap.ToString()];
            string filterStr = string.Format("WSOrTable3P = '{0}'", escapeFilterValue(table3P));

            DataRow[] rows = dt.Select(filterStr);

            if (rows.Length == 0)
                return;

            foreach (DataRow row in rows)
            {
                string fld3P = m_GU.stringReader(row[FieldMapColumns.Field3P.ToString()]);
                if (Array.IndexOf(colCaptions, fld3P) < 0)
                {
                    deleteRowsList.Add(row);
                }
            }

            deleteRowsList.TrimToSize();
            foreach (DataRow row in deleteRowsList)
            {
                row.Delete();
            }
            dt.AcceptChanges();
        }
        private void setWSIntTable()
        {
            // Creates WorksheetsInternal with one column for each WSInternalColumns value from 0
            // to 13, strings by default, then retypes the columns that hold numbers, flags,
            // arrays, the Excel worksheet object and its cell values. The types are set while the
            // table is still empty, since DataType can only change before a table holds data.
            DataTable dtWSInt = new DataTable(XchgParamTables.WorksheetsInternal.ToString());
            for (int i = 0; i < 14; i++)
            {
                dtWSInt.Columns.Add(((WSInternalColumns)i).ToString());
            }
            dtWSInt.Columns[WSInternalColumns.RowsPerRecord.ToString()].DataType = typeof(int);
            dtWSInt.Columns[WSInternalColumns.FirstUnHiddenColumn.ToString()].DataType = typeof(int);
            dtWSInt.Columns[WSInternalColumns.LastColumn.ToString()].DataType = typeof(int);
            dtWSInt.Columns[WSInternalColumns.LastRow.ToString()].DataType = typeof(int);
            dtWSInt.Columns[WSInternalColumns.ws.ToString()].DataType = typeof(object);
            dtWSInt.Columns[WSInternalColumns.wsData.ToString()].DataType = typeof(object[,]);
            dtWSInt.Columns[WSInternalColumns.ElementTypes.ToString()].DataType = typeof(string[]);
            dtWSInt.Columns[WSInternalColumns.ColumnNames.ToString()].DataType = typeof(string[]);
            dtWSInt.Columns[WSInternalColumns.IsHiddenCol.ToString()].DataType = typeof(bool[]);
            dtWSInt.Columns[WSInternalColumns.ComCols.ToString()].DataType = typeof(object[]);
            dtWSInt.Columns[WSInternalColumns.IsHiddenRow.ToString()].DataType = typeof(bool[]);
            dtWSInt.Columns[WSInternalColumns.RowNum_LordelinGUID.ToString()].DataType = typeof(object);
            dtWSInt.Columns[WSInternalColumns.LordelinGUIDColExists.ToString()].DataType = typeof(bool);
            m_dsXchgParams.Tables.Add(dtWSInt);
            m_dsXchgParams.AcceptChanges();

            DataTable dtWS = m_dsXchgParams.Tables[XchgParamTables.Worksheets.ToString()];

            // Worksheets and WorksheetsInternal are joined by WorksheetName without constraints,
            // and readers take the internal row as the first child of this relation.
            DataRelation rel = new DataRelation(XchgParamRelations.WSToWSInt.ToString(),
                dtWS.Columns["WorksheetName"], dtWSInt.Columns["WorksheetName"], false);
            m_dsXchgParams.Relations.Add(rel);
        }
        private void addWSIntTableData()
        {
            // Creates a WorksheetsInternal row for every Worksheets row by calling
            // UpdateWSIntDataRow with addNewRow true. Each run adds a new child row per worksheet,
            // and readers use only the first.
            DataTable dtWSInt = m_dsXchgParams.Tables[XchgParamTables.WorksheetsInternal.ToString()];
            DataTable dtWS = m_dsXchgParams.Tables[XchgParamTables.Worksheets.ToString()];
            foreach (DataRow rWS in dtWS.Rows)
            {
                // Fix for replacing Induction Machine word
                if (rWS.ItemArray != null && (rWS.ItemArray.Length > 6) &&
                    rWS.ItemArray[6].ToString() == "Induction Machine")
                {
                    // The swap is made by column position 6, so it depends on the column order of
                    // the Worksheets table; the whole ItemArray is copied, changed and assigned
                    // back.
                    object[] itemsArr = ((object[])rWS.ItemArray.Clone());
                    itemsArr[6] = "Induction Motor";
                    rWS.BeginEdit();
                    rWS.ItemArray = itemsArr;
                    rWS.EndEdit();
                    rWS.AcceptChanges();
                }

                m_wsRow = rWS;
                UpdateWSIntDataRow(ref m_wsRow, true, false);
            }
            dtWSInt.AcceptChanges();
        }
        private void UpdateWSIntDataRow(ref DataRow rWS, bool addNewRow, bool addDefaultLogic)
        {
            // Fills one WorksheetsInternal row from the live Excel worksheet. With addNewRow true,
            // the worksheet is taken from m_XLSheets by name and a detached row is built, then
            // added at the end; with false, the existing child row and its stored worksheet object
            // are reused. It leaves m_wsRow, m_wsIntRow and m_ws pointing at this worksheet for
            // later calls such as UpdateLastRow.
            m_wsRow = rWS;
            DataTable dtWSInt;
            int lastColNum, lastRowNum;
            bool[] isHiddenColArr, isHiddenRowArr;
            DataRow[] rowsWSInt;
            bool skipTransfer, hasOtiGUIDCol;

            string wsName = m_GU.stringReader(m_wsRow[WSColumns.WorksheetName.ToString()]);
            m_XmlLog.Type3P_ID = wsName;

            dtWSInt = m_dsXchgParams.Tables[XchgParamTables.WorksheetsInternal.ToString()];

            if (addNewRow)
            {
                m_ws = (Excel.Worksheet)m_XLSheets[wsName];
                m_wsIntRow = dtWSInt.NewRow();
            }
            else
            {
                rowsWSInt = m_wsRow.GetChildRows(XchgParamRelations.WSToWSInt.ToString());
                m_wsIntRow = rowsWSInt[0];
                m_ws = (Excel.Worksheet)m_wsIntRow[WSInternalColumns.ws.ToString()];
            }

            skipTransfer = (bool)m_wsRow[WSColumns.SkipDataImport.ToString()];

            m_wsIntRow.BeginEdit();

            m_wsIntRow[WSInternalColumns.WorksheetName.ToString()] = m_wsRow[WSColumns.WorksheetName.ToString()];
            m_wsIntRow[WSInternalColumns.RowsPerRecord.ToString()] = 1;
            m_wsIntRow[WSInternalColumns.ws.ToString()] = m_ws;

            // Skipped worksheets get only WorksheetName, RowsPerRecord and ws. On a new row,
            // ColumnNames, wsData and the other columns stay DBNull, which is why readers check
            // SkipDataImport before casting ColumnNames.
            if (!skipTransfer)
            {
                m_wsIntRow[WSInternalColumns.FirstUnHiddenColumn.ToString()] = FirstUnHiddenColNum();
                ArrayList colHeaderList;
                m_wsIntRow[WSInternalColumns.ColumnNames.ToString()] = GetColHeaders(out lastColNum, out isHiddenColArr, out colHeaderList);

                // The header list is kept in m_htWSLogMsgs under the worksheet name, replacing the
                // entry from any earlier refresh.
                if (m_htWSLogMsgs.ContainsKey(wsName) == false)
                {
                    m_htWSLogMsgs.Add(wsName, colHeaderList);
                }
                else
                {
                    m_htWSLogMsgs[wsName] = colHeaderList;
                }

                m_wsIntRow[WSInternalColumns.LastColumn.ToString()] = lastColNum;
                m_wsIntRow[WSInternalColumns.IsHiddenCol.ToString()] = isHiddenColArr;

                // Common-column info is transferred before the last row is found, the same order
                // UpdateLastRow uses.
                setCommonCols(out hasOtiGUIDCol);
                transferComFieldInfo(false);

                m_wsIntRow[WSInternalColumns.LastRow.ToString()] = lastRowNum = GetLastRowNum(out isHiddenRowArr);
                m_wsIntRow[WSInternalColumns.IsHiddenRow.ToString()] = isHiddenRowArr;
                m_wsIntRow[WSInternalColumns.ElementTypes.ToString()] = new string[0];
                m_wsIntRow[WSInternalColumns.LordelinGUIDColExists.ToString()] = hasOtiGUIDCol;
                m_wsIntRow[WSInternalColumns.RowNum_LordelinGUID.ToString()] = getRowNum_LordelinGUID();

                // When a last row is found, values are read from A1 to (lastRow, lastCol), so
                // lastRow 10 and lastCol 5 read A1:E10 as a 10 by 5 object array. Otherwise the
                // used range's values are taken, or a 0 by 0 array when the sheet has none.
                if (lastRowNum != -1)
                {
                    Excel.Range downRange = m_ws.get_Range(m_ws.Cells[1, 1], m_ws.Cells[lastRowNum, lastColNum]);
                    m_wsIntRow[WSInternalColumns.wsData.ToString()] = downRange.Value2;
                    ReleaseMem(downRange);
                }
                else if (m_ws.UsedRange.Value2 != null)
                {
                    m_wsIntRow[WSInternalColumns.wsData.ToString()] = m_ws.UsedRange.Value2;
                }
                else
                {
                    m_wsIntRow[WSInternalColumns.wsData.ToString()] = new object[0,0];
                }
            }
            m_wsIntRow.EndEdit();

            // A new row joins the table only after its fields are filled; an existing row is
            // already in it.
            if (addNewRow)
            {
                dtWSInt.Rows.Add(m_wsIntRow);
            }
            m_wsIntRow.AcceptChanges();
        }
        public void UpdateWSIntDataRow(ref DataRow rWS, bool addDefaultLogic)
        {
            // Refreshes the internal row of a worksheet that already has one; addWSIntTableData
            // must have built that row first, or the missing child fails the lookup.
            UpdateWSIntDataRow(ref rWS, false, addDefaultLogic);
        }
        private void UpdateLastRow(string modIDColName, bool updateExistingGUIDs)
        {
            // Recomputes the data end of the current worksheet. m_CFs[0] takes modIDColName and
            // its position in ColumnNames (-1 when absent); then the last row, hidden-row flags
            // and cell values are read again. The last row number, -1 included, is written to
            // DataEndRow of the worksheet row. It works on m_wsRow, m_wsIntRow and m_ws as left by
            // UpdateWSIntDataRow, and an empty name leaves everything unchanged.
            if (modIDColName == string.Empty)
                return;
            int lastRowNum, lastColNum;
            string[] colNames;
            bool[] isHiddenRowArr;

            colNames = (string[])m_wsIntRow[WSInternalColumns.ColumnNames.ToString()];
            lastColNum = m_GU.intReader(m_wsIntRow[WSInternalColumns.LastColumn.ToString()]);

            m_CFs[0].ExactName = modIDColName;
            m_CFs[0].Index = Array.IndexOf(colNames, modIDColName);

            m_wsIntRow.BeginEdit();
            transferComFieldInfo(false);
            m_wsIntRow[WSInternalColumns.LastRow.ToString()] = lastRowNum = GetLastRowNum(out isHiddenRowArr);
            m_wsIntRow[WSInternalColumns.IsHiddenRow.ToString()] = isHiddenRowArr;

            if (lastRowNum != -1)
            {
                Excel.Range downRange = m_ws.get_Range(m_ws.Cells[1, 1], m_ws.Cells[lastRowNum, lastColNum]);
                m_wsIntRow[WSInternalColumns.wsData.ToString()] = downRange.Value2;
                ReleaseMem(downRange);

                // The GUID row map is rebuilt only on request and only when a last row was found.
                if (updateExistingGUIDs == true)
                {
                    m_wsIntRow[WSInternalColumns.RowNum_LordelinGUID.ToString()] = getRowNum_LordelinGUID();
                }
            }
            m_wsIntRow.EndEdit();
            m_wsIntRow.AcceptChanges();

            // The worksheet row is edited but not accepted, so it stays marked as modified.
            m_wsRow.BeginEdit();
            m_wsRow[WSColumns.DataEndRow.ToString()] = lastRowNum;
            m_wsRow.EndEdit();
        }
    }
}

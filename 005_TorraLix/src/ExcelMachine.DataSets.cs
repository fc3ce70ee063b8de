/*
 * Builds DataTables inside the exchange-parameter DataSet from cached Excel worksheet data, and
 * reads element and bus details from an XML layout document. CreateAndFillTables walks the table
 * map and, for each mapped table, calls setWSDataRows to point the shared m_wsRow and m_wsIntRow
 * at that worksheet, restores m_CFs from the internal row, then calls Add3PTableInDataSet. That
 * method creates or clones the table schema, resolves a cell-referenced voltage once per sheet,
 * and fills rows through AddDataTo3PTable. On multi-element sheets, rows are first classified with
 * setElementTypes, getElementType and satisfiesCondition. Because these methods read shared fields
 * rather than parameters, setWSDataRows must run before any of them for a given sheet.
 */
using System;
using ETDataX;
using System.Collections;
using TELTERIX;
using TormeLia;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;

namespace TorraLix
{
    public partial class ExcelMachine : DataEx
    {
        #region Update Data Sets
        /// <summary>
        /// For each worksheet row, refreshes its internal row and then writes to the XML log any
        /// messages collected for that sheet in m_htWSLogMsgs. Element-type logic data is added
        /// once, after every sheet has been processed.
        /// </summary>
        public void UpdateAllWSIntDataRows(bool addDefaultLogic)
        {
            DataTable dtWorksheets = m_dsXchgParams.Tables[XchgParamTables.Worksheets.ToString()];
            foreach (DataRow drWS in dtWorksheets.Rows)
            {
                // m_wsRow is passed by ref, so the worksheet name below is read from whatever row
                // the call leaves in it.
                m_wsRow = drWS;
                UpdateWSIntDataRow(ref m_wsRow, addDefaultLogic);

                string WSName = m_GU.stringReader(m_wsRow[WSColumns.WorksheetName.ToString()]);
                // Setting Type3P_ID first makes the log nodes added below belong to this
                // worksheet.
                m_XmlLog.Type3P_ID = WSName;
                // A Hashtable indexer returns null for a missing key, so sheets with no collected
                // messages skip logging.
                ArrayList alMsgs = (ArrayList)m_htWSLogMsgs[WSName];
                if (alMsgs != null)
                {
                    // Each message is a two-string array: index 0 is the text, tested for the
                    // "Duplicate" prefix to pick duplicate-column or merged-column logging, and
                    // index 1 is passed as the last log argument.
                    foreach (string[] msg in alMsgs)
                    {
                        if (msg[0].StartsWith("Duplicate"))
                            m_XmlLog.AddItemNode(m_XLDataEMs[(int)XLDataEMs.DuplicateColumn].Name, "All Items", msg[0], msg[1]);
                        else
                            m_XmlLog.AddItemNode(m_XLDataEMs[(int)XLDataEMs.MergedColumn].Name, "All Items", msg[0], msg[1]);
                    }
                }
            }
            addElementTypeLogicData(addDefaultLogic);
        }

        /// <summary>
        /// Makes one worksheet current. It resolves the sheet name (through the table map when
        /// IsTableName is true), selects its Worksheets row into m_wsRow, derives m_defaultkV and
        /// takes the first child internal row into m_wsIntRow. The sheet row and at least one child
        /// row must exist, because drs[0] on an empty array throws IndexOutOfRangeException.
        /// </summary>
        private void setWSDataRows(string tableOrWSName, bool IsTableName)
        {
            string where;
            string WSName = IsTableName ? getWSNameFromTableMap(tableOrWSName) : tableOrWSName;
            m_XmlLog.Type3P_ID = WSName;

            DataTable dtWrks = m_dsXchgParams.Tables[XchgParamTables.Worksheets.ToString()];
            where = string.Format("{0} = '{1}'", WSColumns.WorksheetName.ToString(), WSName.Replace("'", "''"));
            DataRow[] drs = dtWrks.Select(where);
            m_wsRow = drs[0];
            string unit = m_GU.stringReader(m_wsRow[WSColumns.VoltageUnit.ToString()]);
            m_defaultkV = m_GU.stringReader(m_wsRow[WSColumns.VoltageVal.ToString()]);
            // Only a unit exactly equal to Volts is converted to kV, for example "13800" becomes
            // "13.8". kV, NoUnits and composite units such as "CellAddress|Volts" keep the stored
            // text unchanged.
            if (m_defaultkV.Length > 0 && unit == VoltageUnitOptions.Volts.ToString())
            {
                double kv = m_GU.doubleReader(m_defaultkV);
                m_defaultkV = Convert.ToString(kv / 1000);
            }

            // The internal row holding cached sheet data is reached through the WSToWSInt
            // relation, and only its first child is used.
            drs = m_wsRow.GetChildRows(XchgParamRelations.WSToWSInt.ToString());
            m_wsIntRow = drs[0];
        }

        private void setWSDataRows(string wsName)
        {
            setWSDataRows(wsName, false);
        }

        public DialogResult ShowDataSync(bool exportToExcel)
        {
            DialogResult dr = DialogResult.No;
            // The path combines the project directory and project name with a .LORDELIN extension.
            string lordelinFilePath = string.Format(@"{0}\{1}.LORDELIN", m_GU.NORRITIXProjectDir, m_GU.ProjectName);
            // The DataSet is passed by ref, so the dialog works on the same DataSet this class
            // holds.
            DataSync ds = new DataSync(ref m_dsXchgParams, m_ExcelFile, lordelinFilePath, exportToExcel);
            dr = ds.ShowDialog();
            ds.Dispose();
            return dr;
        }

        /// <summary>
        /// Parses a voltage entry after trimming and upper-casing it. It tries, in order, a KV
        /// suffix, a V suffix, a bare number, and then, only when checkForCellAddress is true, an
        /// A1 cell reference with an optional unit in parentheses. It returns the number or
        /// reference in val and a VoltageUnitOptions name in unit. A non-empty msg carries either a
        /// warning on success (no unit given) or the error text on failure.
        /// </summary>
        public bool IsValidVoltageValue(string voltage, out string val, out string unit,
            out string msg, bool checkForCellAddress)
        {
            voltage = voltage.Trim().ToUpper();
            msg = unit = val = string.Empty;
            // Empty input is valid only when cell addresses are allowed, and then val and unit
            // stay empty.
            if (voltage == string.Empty)
            {
                if (checkForCellAddress)
                    return true;
                else
                    return false;
            }

            string bVoltageVal;
            //Check for kV
            if (voltage.EndsWith("KV"))
            {
                bVoltageVal = voltage.Replace("KV", "").Trim();
                if (m_GU.IsNumber(bVoltageVal))
                {
                    unit = VoltageUnitOptions.kV.ToString();
                    val = bVoltageVal;
                    return true;
                }
            }

            //Check for Volts
            if (voltage.EndsWith("V"))
            {
                // Replace removes every V in the text, not only the suffix. For example, "480 V"
                // yields "480"; text that is not a number after removal falls through to the next
                // checks.
                bVoltageVal = voltage.Replace("V", "").Trim();
                if (m_GU.IsNumber(bVoltageVal))
                {
                    unit = VoltageUnitOptions.Volts.ToString();
                    val = bVoltageVal;
                    return true;
                }
            }

            //Check for no unit
            if (m_GU.IsNumber(voltage))
            {
                unit = VoltageUnitOptions.NoUnits.ToString();
                val = voltage;
                msg = m_RM.GetString("LoadVoltageUnitNotSpecified");
                return true;
            }

            string refCell, cellUnit;
            if (checkForCellAddress)
            {
                // For example, "C5 (KV)" splits on '(' into "C5 " and "KV)", giving refCell "C5",
                // cellUnit "KV", unit "CellAddress|kV" and val "C5". Without parentheses, or with
                // more than one '(', cellUnit is empty and the unit is plain CellAddress.
                string[] arrWords = voltage.Split(new char[] { '(' });
                refCell = arrWords[0].Trim();
                if (arrWords.Length == 2)
                    cellUnit = arrWords[1].Replace(")", "").Trim();
                else
                    cellUnit = string.Empty;

                if (IsValidA1StyleReference(refCell))
                {
                    unit = VoltageUnitOptions.CellAddress.ToString();
                    if (cellUnit == "KV")
                        unit = string.Format("{0}|{1}", unit, VoltageUnitOptions.kV.ToString());
                    else if (cellUnit == "V")
                        unit = string.Format("{0}|{1}", unit, VoltageUnitOptions.Volts.ToString());
                    else if (cellUnit.Length > 0)
                    {
                        msg = string.Format(m_RM.GetString("InvalidLoadVoltage"), voltage);
                        return false;
                    }

                    val = refCell;
                    return true;
                }
                else
                    msg = string.Format(m_RM.GetString("InvalidLoadVoltage"), voltage);
            }
            // Reaching this line with checkForCellAddress false leaves msg empty. With it true,
            // msg already holds the invalid-voltage text.
            return false;
        }
        /// <summary>
        /// Convenience overload that always allows cell references.
        /// </summary>
        public bool IsValidVoltageValue(string voltage, out string val, out string unit,
            out string msg)
        {
            return IsValidVoltageValue(voltage, out val, out unit, out msg, true);
        }
        #endregion

        #region Add\Fill DataTables in DataSet

        /// <summary>
        /// Returns the worksheet name mapped to a table name in TableWorksheetMap. The first
        /// matching row is used, and a table with no mapping makes drs[0] throw.
        /// </summary>
        private string getWSNameFromTableMap(string tableName)
        {
            string where;
            DataTable dtTableWSMap = m_dsXchgParams.Tables[XchgParamTables.TableWorksheetMap.ToString()];
            where = string.Format("{0} = '{1}'", TableWSMapColumns.Table3P.ToString(), tableName.Replace("'", "''"));
            DataRow[] drs = dtTableWSMap.Select(where);
            string WSName = m_GU.stringReader(drs[0][TableWSMapColumns.WSName.ToString()]);
            return WSName;
        }
        
        /// <summary>
        /// Rebuilds m_htWSTableNames on each call, so tracking of the first table per sheet starts
        /// fresh. For every TableMap row that names a NORRITIX table, it makes the sheet current,
        /// restores m_CFs and builds and fills the table. Any exception is shown in a message box
        /// and then rethrown to the caller.
        /// </summary>
        public void CreateAndFillTables()
        {
            try
            {
                DataTable dtTables = m_dsXchgParams.Tables[XchgParamTables.TableMap.ToString()];
                m_htWSTableNames = new Hashtable();
                foreach (DataRow drTbls in dtTables.Rows)
                {
                    string r_TableName3P = m_GU.stringReader(drTbls[TableMapColumns.Table3P.ToString()]);
                    string r_NORRITIXTable = m_GU.stringReader(drTbls[TableMapColumns.NORRITIXTable.ToString()]);
                    // Rows without a NORRITIX table mapping produce no DataTable.
                    if (r_NORRITIXTable == string.Empty)
                        continue;

                    string WSName = getWSNameFromTableMap(r_TableName3P);
                    m_XmlLog.Type3P_ID = WSName;
                    m_GU.ProgressMsg = string.Format("Creating structure for Table: {0}...", drTbls[TableMapColumns.Table3P.ToString()]);
                    setWSDataRows(WSName);
                    // m_ws must be set before Add3PTableInDataSet, because UpdateWSVoltage reads
                    // the voltage cell through it.
                    m_ws = (Excel.Worksheet)m_wsIntRow[WSInternalColumns.ws.ToString()];
                    // Loads m_CFs from this sheet's internal row, since the table schema below
                    // takes column names from it.
                    transferComFieldInfo();
                    Add3PTableInDataSet(r_TableName3P, r_NORRITIXTable, WSName);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, String.Format("{0} - CreateAndFillTables", m_AppName),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw exp;
            }
        }

        // wsName is used to avoid duplicate table naming within the same WS
        private void Add3PTableInDataSet(string TableName, string norritixTable, string wsName)
        {
            // The first table seen for a sheet builds its schema from the sheet's cleaned column
            // names, plus an Int64 RowNum column and a string GUID column when one is not already
            // present. Later tables on the same sheet clone the first table's schema under their
            // own name. m_htWSTableNames maps the sheet name to a list whose item 0 is that first
            // table name; later names are not appended. The table is then added to the DataSet,
            // the last row is updated, an unmapped ID is logged once per sheet, and rows are
            // filled.
            try
            {
                DataTable dt3P = null;
                DataColumn dc = null;
                ArrayList alWSTables;
                string prevWSTableName, LordelinGUIDCol;
                bool WSAlreadyExists;
                // The flag later passed to UpdateLastRow is set false on this branch and true on
                // the branch where the sheet is first seen.
                if (m_htWSTableNames.Contains(wsName))
                {
                    alWSTables = (ArrayList)m_htWSTableNames[wsName];
                    prevWSTableName = m_GU.stringReader(alWSTables[0]);
                    WSAlreadyExists = false;
                }
                else
                {
                    alWSTables = new ArrayList();
                    alWSTables.Add(TableName);
                    m_htWSTableNames.Add(wsName, alWSTables);
                    prevWSTableName = string.Empty;
                    WSAlreadyExists = true;
                    // Runs only for a sheet's first table, so a cell-referenced voltage is read
                    // from Excel once per sheet.
                    UpdateWSVoltage();
                }

                if (prevWSTableName != string.Empty)
                {
                    // Clone copies the columns without rows. The name must then change because a
                    // DataSet cannot hold two tables with the same name.
                    dt3P = m_dsXchgParams.Tables[prevWSTableName].Clone();
                    dt3P.TableName = TableName;
                }
                else
                {
                    dt3P = new DataTable(TableName);
                    string[] arrColName = (string[])m_wsIntRow[WSInternalColumns.ColumnNames.ToString()];
                    foreach (string colName in arrColName)
                    {
                        // Headers whose cleaned name is empty get no column. AddDataTo3PTable
                        // applies the same NameCleaner call, so the names it writes match these
                        // columns.
                        string newColName = NameCleaner(colName);
                        if (newColName.Length > 0)
                        {
                            dc = new DataColumn();
                            dc.ColumnName = newColName;
                            dc.AllowDBNull = true;
                            dc.DataType = typeof(string);
                            dt3P.Columns.Add(dc);
                        }
                    }

                    //RowNum
                    dc = new DataColumn(m_CFs[(int)CFNs.RowNum].FieldDes, typeof(System.Int64));
                    dt3P.Columns.Add(dc);

                    // The GUID column name is the exact sheet header when the sheet has one,
                    // otherwise the field description.
                    bool LordelinGUIDColExists = m_GU.boolReader(m_wsIntRow[WSInternalColumns.LordelinGUIDColExists.ToString()]);
                    LordelinGUIDCol = LordelinGUIDColExists ? m_CFs[(int)CFNs.LordelinGUID].ExactName : m_CFs[(int)CFNs.LordelinGUID].FieldDes;

                    // Rechecks against the columns just built. If the sheet's own headers already
                    // produced the GUID column, a second one is not added.
                    LordelinGUIDColExists = (dt3P.Columns.IndexOf(LordelinGUIDCol) == -1 ? false : true);
                    if (!LordelinGUIDColExists)
                    {
                        dc = new DataColumn(LordelinGUIDCol, typeof(string));
                        dt3P.Columns.Add(dc);
                    }
                }

                m_dsXchgParams.Tables.Add(dt3P);
                // Commits pending changes so the new table and the DataSet start with no tracked
                // changes.
                m_dsXchgParams.AcceptChanges();
                dt3P.AcceptChanges();

                // Looks up which Excel column is mapped to the ID field for this table; an empty
                // result means none is mapped.
                string idField = getMappedExcelCol(TableName, CFNs.ID.ToString());
                UpdateLastRow(idField, WSAlreadyExists);

                // Logged only for the first table of a sheet, because cloned tables share the same
                // columns.
                if (idField == string.Empty && prevWSTableName == string.Empty)
                    m_XmlLog.AddItemNode(m_XLDataEMs[(int)XLDataEMs.IDFieldNotMapped].Name, "All Items", string.Empty, string.Empty);

                AddDataTo3PTable(dt3P, norritixTable);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, String.Format("{0} - Add3PTableInDataSet", m_AppName),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw exp;
            }
        }

        /// <summary>
        /// Resolves a worksheet voltage given as a cell reference. Units not starting with
        /// CellAddress return at once. The referenced cell is read from m_ws and validated with
        /// cell references disallowed. The value is stored in kV in VoltageVal. For example, unit
        /// "CellAddress|Volts" with a cell holding "480" parses as NoUnits, takes "Volts" from the
        /// extra unit and stores "0.48". A cell holding "0.48 kV" stores "0.48".
        /// </summary>
        private void UpdateWSVoltage()
        {
            string voltUnit = m_GU.stringReader(m_wsRow[WSColumns.VoltageUnit.ToString()]);
            if (!voltUnit.StartsWith(VoltageUnitOptions.CellAddress.ToString()))
                return;

            string pVoltage, voltVal;
            string bVoltageUnit;
            string msg;
            string pVoltageCell = m_GU.stringReader(m_wsRow[WSColumns.VoltageVal.ToString()]);
            // Strips the CellAddress prefix and separator, so "CellAddress|kV" leaves "kV" and
            // plain "CellAddress" leaves an empty string.
            string extraUnit = voltUnit.Replace(VoltageUnitOptions.CellAddress.ToString(), "").Replace("|", "");
            Excel.Range rng = m_ws.get_Range(pVoltageCell, Type.Missing);
            pVoltage = m_GU.stringReader(rng.Value2);
            // Releases the COM range right after reading its value.
            ReleaseMem(rng);

            // Cell references are disallowed here, so a cell whose content is itself a reference
            // is reported as invalid.
            bool valid = IsValidVoltageValue(pVoltage, out voltVal, out bVoltageUnit, out msg, false);
            if (!valid)
            {
                m_XmlLog.AddItemNode(m_XLDataEMs[(int)XLDataEMs.InvalidVoltageValue].Name, "All Items", "Value and Cell",
                    string.Format("{0} and {1}", pVoltage, pVoltageCell));
                // On invalid content, VoltageVal keeps the cell reference and no conversion
                // happens.
                return;
            }
            else if (msg.Length > 0)
                m_XmlLog.AddItemNode(m_XLDataEMs[(int)XLDataEMs.LoadVoltageUnitNotSpecified].Name, "All Items", "Value and Cell",
                    string.Format("{0} and {1}", pVoltage, pVoltageCell));

            m_wsRow.BeginEdit();
            // A unitless cell takes the unit given in parentheses with the reference. If there is
            // none, neither branch below matches and VoltageVal keeps the reference.
            if (bVoltageUnit == VoltageUnitOptions.NoUnits.ToString() && extraUnit.Trim().Length > 0)
                bVoltageUnit = extraUnit;
            if (bVoltageUnit == VoltageUnitOptions.kV.ToString())
                m_wsRow[WSColumns.VoltageVal.ToString()] = voltVal;
            else if (bVoltageUnit == VoltageUnitOptions.Volts.ToString())
            {
                double kv = m_GU.doubleReader(voltVal);
                m_wsRow[WSColumns.VoltageVal.ToString()] = Convert.ToString(kv / 1000);
            }

            m_wsRow.EndEdit();
            // Commits the edit so the new voltage is not tracked as a pending change.
            m_wsRow.AcceptChanges();
        }

        /// <summary>
        /// Returns the Excel column mapped to a NORRITIX field for a table, using the first
        /// matching FieldMap row. It returns an empty string when there is no match. The stored
        /// NORRITIXField is trimmed inside the filter, so padded entries still match.
        /// </summary>
        private string getMappedExcelCol(string TableName, string norritixFieldName)
        {
            string where;
            string ExcelCol;

            DataTable dtFieldMap = m_dsXchgParams.Tables[XchgParamTables.FieldMap.ToString()];
            where = string.Format("[WSorTable3P] = '{0}' AND TRIM([NORRITIXField]) = '{1}'", TableName.Replace("'", "''"), norritixFieldName);
            DataRow[] drs = dtFieldMap.Select(where);
            if (drs.Length == 0)
                return string.Empty;

            DataRow drOneRow = drs[0];
            ExcelCol = m_GU.stringReader(drOneRow[FieldMapColumns.Field3P.ToString()]);
            return ExcelCol;
        }

        /// <summary>
        /// Copies the cached sheet data into dt3P, one DataRow per visible sheet row from
        /// DataStartRow to LastRow inclusive. On multi-element sheets, only rows classified as this
        /// table's element are copied. Each DataRow also gets the sheet row number and that row's
        /// GUID.
        /// </summary>
        private void AddDataTo3PTable(DataTable dt3P, string norritixTable)
        {
            try
            {
                DataRow drNew;
                object[,] objData = (object[,])m_wsIntRow[WSInternalColumns.wsData.ToString()];
                int iRow = m_GU.intReader(m_wsRow[WSColumns.DataStartRow.ToString()]);
                int lastRow = m_GU.intReader(m_wsIntRow[WSInternalColumns.LastRow.ToString()]);
                int iCol;
                string[] arrDataColNames = (string[])m_wsIntRow[WSInternalColumns.ColumnNames.ToString()];
                string colName;
                string WStype = m_GU.stringReader(m_wsRow[WSColumns.WorksheetType.ToString()]);
                string RowNumCol, LordelinGUIDCol;
                bool[] arrIsHidden_Row = (bool[])m_wsIntRow[WSInternalColumns.IsHiddenRow.ToString()];
                // Must run before the loop, which reads m_ElementTypes by sheet row number.
                setElementTypes(iRow, lastRow);
                updateBusList(dt3P.TableName);

                iCol = Convert.ToInt32(m_wsRow[WSColumns.StartCol.ToString()]);

                // A StartCol of -1 is treated as column 1. Sheet data column index then equals the
                // header index; with StartCol 3, header index 1 maps to data column 3.
                if (iCol == -1)
                    iCol = 1;

                // Reloads m_CFs from the current internal row before the GUID column name is
                // chosen from it.
                transferComFieldInfo();
                Hashtable htRowNum_LordelinGUID;
                bool LordelinGUIDColExists = m_GU.boolReader(m_wsIntRow[WSInternalColumns.LordelinGUIDColExists.ToString()]);
                // GUIDs are keyed by sheet row number and looked up with iRow below.
                htRowNum_LordelinGUID = (Hashtable)m_wsIntRow[WSInternalColumns.RowNum_LordelinGUID.ToString()];
                LordelinGUIDCol = LordelinGUIDColExists ? m_CFs[(int)CFNs.LordelinGUID].ExactName : m_CFs[(int)CFNs.LordelinGUID].FieldDes;
                while (iRow <= lastRow)
                {
                    // The hidden-row flags are indexed by sheet row number, so the array must
                    // reach at least lastRow.
                    if (arrIsHidden_Row[iRow])
                    {
                        iRow++;
                        continue;
                    }

                    if (IsMultiElementWorksheet(WStype) && m_ElementTypes[iRow] != norritixTable)
                    {
                        iRow++;
                        continue;
                    }

                    drNew = dt3P.NewRow();
                    drNew.BeginEdit();
                    int iDataColumn;
                    //Starting at 1 because first column(Hidden column) will not be added to the Database
                    for (int index = 1; index < arrDataColNames.Length; index++)
                    {
                        // Uses the same cleaning as the schema build, so empty cleaned names are
                        // skipped here as well.
                        colName = NameCleaner(arrDataColNames[index]);
                        if (colName.Length > 0)
                        {
                            iDataColumn = index + (iCol - 1);
                            // objData is indexed as [sheet row, sheet column].
                            drNew[colName] = objData[iRow, iDataColumn];
                        }
                    }
                    // Stores the sheet row so each DataRow can be traced back to its Excel row.
                    drNew[CFNs.RowNum.ToString()] = iRow;
                    drNew[LordelinGUIDCol] = htRowNum_LordelinGUID[iRow];
                    drNew.EndEdit();
                    dt3P.Rows.Add(drNew);
                    // Accepting each row leaves it Unchanged, so later change tracking only sees
                    // edits made after loading.
                    drNew.AcceptChanges();
                    iRow++;
                }
                dt3P.AcceptChanges();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, String.Format("{0} - AddDataTo3PTable", m_AppName),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw exp;
            }
        }

        /// <summary>
        /// Populate the DataRow rWSInt with arrays from classInfo
        /// </summary>
        /// <param name="rWSInt">Row containing arrays</param>
        /// <param name="FromDataRowtoVariable">If true populate arrays with data from rWSInt else from classInfo</param>
        private void transferComFieldInfo(DataRow rWSInt, bool FromDataRowtoVariable)
        {
            // The true direction rebuilds m_CFs from the object[] stored in the ComCols column.
            // The false direction stores a new object[] holding m_CFs's elements into that column.
            if (FromDataRowtoVariable)
            {
                object[] tempObjCom = (object[])rWSInt[WSInternalColumns.ComCols.ToString()];
                m_CFs = new stComField[tempObjCom.Length];
                for (int icol = 0; icol < tempObjCom.Length; icol++)
                    m_CFs[icol] = (stComField)tempObjCom[icol];
            }
            else
            {
                object[] tempObjCom = new object[m_CFs.Length];
                for (int icol = 0; icol < m_CFs.Length; icol++)
                    tempObjCom[icol] = m_CFs[icol];
                rWSInt[WSInternalColumns.ComCols.ToString()] = tempObjCom;
            }
        }

        /// <summary>
        /// Default direction: loads m_CFs from the current internal row.
        /// </summary>
        private void transferComFieldInfo()
        {
            transferComFieldInfo(m_wsIntRow, true);
        }

        private void transferComFieldInfo(bool FromDataRowtoVariable)
        {
            transferComFieldInfo(m_wsIntRow, FromDataRowtoVariable);
        }

        private void transferComFieldInfo(DataRow rWSInt)
        {
            transferComFieldInfo(rWSInt, true);
        }

        /// <summary>
        /// Records a table-to-sheet pair only when the sheet type equals m_DeviceNames[1].
        /// Hashtable.Add throws ArgumentException if the same table name is recorded twice.
        /// </summary>
        private void updateBusList(string tableName)
        {
            string wsType = m_GU.stringReader(m_wsRow[WSColumns.WorksheetType.ToString()]);
            if (wsType == m_DeviceNames[1])
            {
                string WSName = m_GU.stringReader(m_wsRow[WSColumns.WorksheetName.ToString()]);
                m_htTableNameConBus.Add(tableName, WSName);
            }
        }

        /// <summary>
        /// Fills m_ElementTypes for the current sheet. A non-empty array cached in the internal row
        /// is reused. Sheets that are not multi-element return early, leaving the cached value in
        /// place. Otherwise it allocates LastRow + 1 entries so sheet row numbers index it
        /// directly, evaluates every logic row for each visible row and stores the chosen element
        /// name. Hidden rows stay null. Exceptions are shown but not rethrown, so AddDataTo3PTable
        /// continues with whatever m_ElementTypes holds.
        /// </summary>
        private void setElementTypes(int DataStartRow, int LastRow)
        {
            try
            {
                m_ElementTypes = (string[])m_wsIntRow[WSInternalColumns.ElementTypes.ToString()];
                if (m_ElementTypes.Length > 0)
                    return;

                DataRow[] logicRows;
                int row;

                string wsType = m_GU.stringReader(m_wsRow[WSColumns.WorksheetType.ToString()]);
                if (!IsMultiElementWorksheet(wsType))
                    return;

                m_ElementTypes = new string[LastRow + 1];
                logicRows = m_wsRow.GetChildRows(XchgParamRelations.WSToElTypeLogic.ToString());

                row = DataStartRow;
                object[,] objData = (object[,])m_wsIntRow[WSInternalColumns.wsData.ToString()];
                bool[] arrIsHidden_Row = (bool[])m_wsIntRow[WSInternalColumns.IsHiddenRow.ToString()];
                while (row <= LastRow)
                {
                    if (arrIsHidden_Row[row])
                    {
                        row++;
                        continue;
                    }

                    // Grouping is element name, then logic ID string, then a list of evaluation
                    // results in logic-row order.
                    Hashtable htDevLogicEvals = new Hashtable();
                    foreach (DataRow logicRow in logicRows)
                    {
                        string devName = m_GU.stringReader(logicRow[ETLogicCols.NORRITIXElement.ToString()]);
                        stLogicEvaluator logicStruct = new stLogicEvaluator();
                        logicStruct.logicNum = m_GU.intReader(logicRow[ETLogicCols.LogicID.ToString()]);
                        logicStruct.joinOp = m_GU.stringReader(logicRow[ETLogicCols.Join.ToString()]);
                        // An empty Join becomes "1", which getElementType treats as OR.
                        if (logicStruct.joinOp == string.Empty)
                            logicStruct.joinOp = "1";

                        // Each logic row is evaluated against this sheet row's cell in the logic's
                        // column.
                        logicStruct.logicResult = satisfiesCondition(row, logicRow);
                        if (!htDevLogicEvals.ContainsKey(devName))
                        {
                            ArrayList alLogicStructs = new ArrayList();
                            alLogicStructs.Add(logicStruct);
                            Hashtable ht = new Hashtable();
                            ht.Add(logicStruct.logicNum.ToString(), alLogicStructs);
                            htDevLogicEvals.Add(devName, ht);
                        }
                        else
                        {
                            Hashtable ht = (Hashtable)htDevLogicEvals[devName];
                            if (!ht.ContainsKey(logicStruct.logicNum.ToString()))
                            {
                                ArrayList alLogicStructs = new ArrayList();
                                alLogicStructs.Add(logicStruct);
                                ht.Add(logicStruct.logicNum.ToString(), alLogicStructs);
                            }
                            else
                            {
                                ArrayList alLogicStructs = (ArrayList)ht[logicStruct.logicNum.ToString()];
                                alLogicStructs.Add(logicStruct);
                                ht[logicStruct.logicNum.ToString()] = alLogicStructs;
                            }
                        }
                    }

                    m_ElementTypes[row] = getElementType(htDevLogicEvals);
                    row++;
                } //Rows
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, String.Format("{0} - setElementTypes", m_AppName),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// For each element and each logic ID group, folds the results left to right. The first
        /// result is taken as is, and each later one is combined with the previous entry's join:
        /// "0" means AND, anything else means OR. For example, true joined "0", then false joined
        /// "1", then true gives (true AND false) OR true, which is true. The first true group
        /// returns its element name. Hashtable order is unspecified, so when several elements
        /// match, the one returned depends on enumeration order. If no group matches, the sheet's
        /// default element is returned.
        /// </summary>
        private string getElementType(Hashtable htDevLogicEvals)
        {
            string assignedElement;

            Hashtable htLogicID;
            stLogicEvaluator logicEval;
            string devName;
            foreach (DictionaryEntry deDevice in htDevLogicEvals)
            {
                devName = deDevice.Key.ToString();
                htLogicID = (Hashtable)deDevice.Value;
                foreach (DictionaryEntry deLogic in htLogicID)
                {
                    ArrayList alLogicStructs = (ArrayList)deLogic.Value;
                    string joinWith = string.Empty;
                    bool result = false;
                    foreach (object objLogicStr in alLogicStructs)
                    {
                        logicEval = (stLogicEvaluator)objLogicStr;
                        if (joinWith == string.Empty)
                            result = logicEval.logicResult;
                        else if (joinWith == "0")
                            result = result && logicEval.logicResult;
                        else
                            result = result || logicEval.logicResult;
                        joinWith = logicEval.joinOp;
                    }
                    if (result)
                    {
                        assignedElement = devName;
                        return assignedElement;
                    }
                }
            }

            return m_GU.stringReader(m_wsRow[WSColumns.DefaultNORRITIXElement.ToString()]);
        }

        /// <summary>
        /// Tests one sheet cell against one logic row. Spaces are removed and both values
        /// upper-cased, so "13 .8kv" and "13.8KV" compare equal. Contains is a substring test, and
        /// an empty logic value always matches. EqualTo and NotEqualTo compare as text unless both
        /// values are numbers. Every other case goes through CompareNumbersByValue, whose result
        /// sign picks the outcome: zero as equal, negative as less, positive as greater. An
        /// operator not listed in a branch gives false.
        /// </summary>
        private bool satisfiesCondition(int rowNum, DataRow logicRow)
        {
            object[,] objData = (object[,])m_wsIntRow[WSInternalColumns.wsData.ToString()];
            string testVal, logicVal;
            int logicColNum = m_GU.intReader(logicRow[ETLogicCols.ColNum.ToString()]);
            testVal = m_GU.stringReader(objData[rowNum, logicColNum]).Replace(" ", "").ToUpper();
            logicVal = m_GU.stringReader(logicRow[ETLogicCols.Value.ToString()]).Replace(" ", "").ToUpper();

            int iComVal;
            bool maxsat;
            string op = m_GU.stringReader(logicRow[ETLogicCols.Op.ToString()]);
            bool bothNumbers = m_GU.IsNumber(logicVal) && m_GU.IsNumber(testVal);
            if (op == Operators.Contains.ToString())
            {
                return (testVal.IndexOf(logicVal) >= 0);
            }
            else if (op == Operators.EqualTo.ToString() || op == Operators.NotEqualTo.ToString())
            {
                // Text values are compared as strings: EqualTo matches equal values and
                // NotEqualTo matches unequal ones.
                if (!bothNumbers)
                {
                    if (op == Operators.EqualTo.ToString())
                        return testVal == logicVal;
                    else
                        return testVal != logicVal;
                }
                //else perform number comparison
            }

            iComVal = m_GU.CompareNumbersByValue(ref testVal, ref logicVal, out maxsat);
            if (iComVal == 0)
            {
                if (op == Operators.EqualTo.ToString() || op == Operators.GreaterThanEqual.ToString() || op == Operators.LessThanEqual.ToString())
                    return true;
                else
                    return false;
            }
            else if (iComVal < 0)
            {
                if (op == Operators.LessThan.ToString() || op == Operators.LessThanEqual.ToString() || op == Operators.NotEqualTo.ToString())
                    return true;
                else
                    return false;
            }
            else if (iComVal > 0)
            {
                if (op == Operators.GreaterThan.ToString() || op == Operators.GreaterThanEqual.ToString() || op == Operators.NotEqualTo.ToString())
                    return true;
                else
                    return false;
            }

            return false;
        }
        #endregion

        #region Get NORRITIX Elements & Bus Data
        //Gets all the elements in the NORRITIX
        public void GetAllElementsInNORRITIX()
        {
            // Resets the ID-to-GUID table and rename tracking, then scans LAYOUT children plus the
            // children of CXNETWORK and CXMOTOR nodes under LAYOUT. BUS node IDs are appended to
            // allBusIDs, which is not cleared here. Nodes with a LordelinGUID attribute map ID to
            // GUID. Hashtable.Add throws on a repeated ID, the exception is swallowed, and the
            // first GUID is kept.
            htNORRITIXExistingElementsIDGuid = new Hashtable();
            htNewNameByIDs = new Hashtable();
            reNameCount = 0;

            string filterString = "//PDE//LAYOUT/* | //PDE//LAYOUT//CXNETWORK/* | //PDE//LAYOUT//CXMOTOR/*";
            XmlNodeList xmlList = m_XmlDocFromPS.SelectNodes(filterString);
            foreach (XmlNode node in xmlList)
            {
                string id = node.Attributes["ID"].Value;
                if (node.LocalName == "BUS")
                {
                    allBusIDs.Add(id);
                }
                string lordelinGuid = string.Empty;
                if (node.Attributes["LordelinGUID"] != null)
                {
                    lordelinGuid = node.Attributes["LordelinGUID"].Value;
                }

                try
                {
                    if (lordelinGuid != string.Empty)
                    {
                        htNORRITIXExistingElementsIDGuid.Add(id, lordelinGuid);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Returns a bus's BasekV attribute as text. First it looks for a node whose ID equals
        /// busName; if that node is not a BUS, the search stops. Next it walks connections from
        /// busName with curElement as the element not to go back to, and returns the BasekV of the
        /// bus found. If neither search finds a bus, it returns "0". It also resets the same tables
        /// that GetAllElementsInNORRITIX fills.
        /// </summary>
        public string GetBusVoltage(string curElement, string busName)
        {
            htNORRITIXExistingElementsIDGuid = new Hashtable();
            htNewNameByIDs = new Hashtable();
            reNameCount = 0;

            string filterString = "//PDE//LAYOUT/* | //PDE//LAYOUT//CXNETWORK/* | //PDE//LAYOUT//CXMOTOR/*";
            XmlNodeList xmlList = m_XmlDocFromPS.SelectNodes(filterString);
            foreach (XmlNode node in xmlList)
            {
                if (node.Attributes["ID"].Value == busName)
                {
                    if (!node.Name.Equals("BUS"))
                        break;

                    return node.Attributes["BasekV"].Value;
                }
            }
            string nextBus = GetNextBus(busName, curElement);
            foreach (XmlNode node in xmlList)
            {
                if (node.Attributes["ID"].Value == nextBus && node.Name.Equals("BUS"))
                    return node.Attributes["BasekV"].Value;
            }
            return "0";
        }

        /// <summary>
        /// Finds the bus reached from curElement through the CONNECTIONS list, never stepping back
        /// to prevElem. Within the loop, the first connection that has a BUS end or leads onward
        /// decides the result. For example, motor M1 linked to cable C1, and C1 linked to bus B1:
        /// the M1–C1 link has no BUS end, so the search recurses on C1 with prevElem M1. The link
        /// back to M1 is skipped, and the C1–B1 link returns "B1". It returns an empty string when
        /// no path is found.
        /// </summary>
        public string GetNextBus(string curElement, string prevElem)
        {
            string nextBus = string.Empty;
            string connectionString = string.Format("//PDE//CONNECTIONS/*[@FromID='{0}' or @ToID='{0}']", curElement);
            XmlNodeList connList = m_XmlDocFromPS.SelectNodes(connectionString);
            foreach (XmlNode conn in connList)
            {
                if (conn.Attributes["FromElement"].Value.Equals("BUS"))
                {
                    nextBus = conn.Attributes["FromID"].Value;
                    break;
                }
                if (conn.Attributes["ToElement"].Value.Equals("BUS"))
                {
                    nextBus = conn.Attributes["ToID"].Value;
                    break;
                }
                if (conn.Attributes["FromID"].Value.Equals(curElement) 
                    && !conn.Attributes["ToID"].Value.Equals(prevElem))
                {
                    nextBus = GetNextBus(conn.Attributes["ToID"].Value, curElement);
                    break;
                }
                if (conn.Attributes["ToID"].Value.Equals(curElement) 
                    && !conn.Attributes["FromID"].Value.Equals(prevElem))
                {
                    nextBus = GetNextBus(conn.Attributes["FromID"].Value, curElement);
                    break;
                }
            }
            return nextBus;
        }

        /// <summary>
        /// Rebuilds busIDs from the mapped bus tables only. Rows for any other device, or with no
        /// mapped fields, are skipped. Each data row is turned into element properties through
        /// UpdateElementProps, and its ID is added. The HashSet ignores repeated IDs.
        /// </summary>
        private void FillBusNames(DataTable dtTableOfElem)
        {
            busIDs = new HashSet<string>();
            foreach (DataRow drTable in dtTableOfElem.Rows)
            {
                string devName = m_GU.stringReader(drTable[TableMapColumns.NORRITIXTable.ToString()]);
                string tableName3P = m_GU.stringReader(drTable[TableMapColumns.Table3P.ToString()]);
                if (devName == string.Empty || devName != m_GU.DevNameFromTag(m_GU.DevXMLTag(E_Num.norritixBUS)))
                    continue;

                ArrayList _NewMappedFields;
                string idField1 = GetMappedFields(tableName3P, out _NewMappedFields, devName);
                if (_NewMappedFields.Count == 0)
                    continue;

                DataTable dtTableData = GetMappedData(tableName3P, idField1);
                bool unitNotFound;
                foreach (DataRow drData in dtTableData.Rows)
                {
                    ETCommonProps ed = new ETCommonProps(m_GU.DevXMLTag(devName));
                    ed.MappedFields = _NewMappedFields;
                    string ID;
                    DataRow drRow = drData;
                    UpdateElementProps(ref ed, ref drRow, devName, tableName3P, MotorRatingUnitOptions.NotAMotor, out unitNotFound, out ID);
                    busIDs.Add(ed.ID);
                }
            }
        }
        #endregion
    }
}

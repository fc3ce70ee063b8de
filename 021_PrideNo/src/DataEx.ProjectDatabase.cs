/*
 * Copies GIS-to-target code mapping tables from their definition tables in the shared DataSet
 * m_dsPD into library tables, and writes each new row to the database behind the OLE DB connection
 * m_conPD through WriteToDB. It also stores the transformer grounding options with direct SQL
 * through ExecuteQuery, and keeps project settings as name/value rows that SetPDAttribVal writes
 * and GetPDAttribVal reads back. Connection helpers turn an element's record in dictGNConData into
 * a fixed 23-slot edge list. Transformer code uses that list to tag each edge as primary or
 * secondary and to repoint distribution lines in dictDistData at the transformer's primary or
 * secondary node. CloseProject releases the writer, the DataSet and the connection, after which
 * the DataSet-based methods have nothing to work on.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using TELTERIX;
using TormeLia;
using ESRI.NORRITIX.Utility;
using System.Linq;
using System.Data.Common;
using System.Data.OleDb;
using System.Xml.Serialization;
using MongoDB.Bson.Serialization.Attributes;
using TormeLia.Device.Generator.Type;
using ESRI.ArcGIS.Carto;
using TDUpdate;

namespace PrideNo
{
    public partial class DataEx
    {
        #region Implementation

        /// <summary>
        /// Copies every row of the line-config definition table into the line-config library table,
        /// in ascending GISLineConfigCode order. WriteToDB runs once per row, so each row reaches
        /// the database before the next row is built, and each call accepts all pending changes in
        /// the DataSet. The loop stops at the first OleDbException, and rows written before it stay
        /// in the database. An empty definition table writes nothing.
        /// </summary>
        protected void InsertLineConfigDataToDB()
        {
            DataTable dtbl = m_dsPD.Tables[m_DXLineConfigDef];
            DataRow dr;

            // Query the datatable
            DataView dv = dtbl.DefaultView;
            // Setting Sort on DefaultView changes the view kept on the DataSet's own table, so the
            // sort order stays in place after this method. ToTable then gives a new detached table
            // whose rows come in that order.
            dv.Sort = "GISLineConfigCode";
            dtbl = dv.ToTable();

            try
            {
                // Get the data from the code table and then Insert into the library table
                foreach (DataRow _dr in dtbl.Rows)
                {
                    dr = m_dsPD.Tables[m_DXLineConfig].NewRow();
                    dr.BeginEdit();

                    dr["GISLineConfigCode"] = _dr["GISLineConfigCode"];
                    dr["GISLineConfigDisplay"] = _dr["GISLineConfigDisplay"];
                    dr["NORRITIXLineConfigDisplay"] = _dr["NORRITIXLineConfigDisplay"];

                    dr.EndEdit();
                    m_dsPD.Tables[m_DXLineConfig].Rows.Add(dr);

                    // The new row is already in the library table with state Added, so this call
                    // inserts it and then AcceptChanges marks it unchanged; later calls therefore
                    // do not insert it again.
                    WriteToDB(m_DXLineConfig, WriteTypes.Insert);
                }
            }
            catch (OleDbException oex)
            {
                // WriteToDB has already closed the connection and shown this message before
                // rethrowing, so the user sees it again here and the remaining rows are skipped.
                System.Windows.Forms.MessageBox.Show(oex.Message);
            }
        }

        /// <summary>
        /// Same copy loop as InsertLineConfigDataToDB, this time for conductor types keyed by
        /// GISCondTypeCode. It copies the code column and the GIS and NORRITIX display columns.
        /// </summary>
        protected void InsertCondTypeDataToDB()
        {
            DataTable dtbl = m_dsPD.Tables[m_DXCondTypeDef];
            DataRow dr;

            // Query the datatable
            DataView dv = dtbl.DefaultView;
            dv.Sort = "GISCondTypeCode";
            // Sorting happens on a detached copy, so the target rows go in by ascending code even
            // when the definition table holds them in another order.
            dtbl = dv.ToTable();

            try
            {
                // Get the data from the code table and then Insert into the library table
                foreach (DataRow _dr in dtbl.Rows)
                {
                    dr = m_dsPD.Tables[m_DXCondType].NewRow();
                    dr.BeginEdit();

                    dr["GISCondTypeCode"] = _dr["GISCondTypeCode"];
                    dr["GISCondTypeDisplay"] = _dr["GISCondTypeDisplay"];
                    dr["NORRITIXCondTypeDisplay"] = _dr["NORRITIXCondTypeDisplay"];

                    dr.EndEdit();
                    m_dsPD.Tables[m_DXCondType].Rows.Add(dr);

                    // Each insert is committed row by row. If row three of five fails, rows one
                    // and two remain in the database.
                    WriteToDB(m_DXCondType, WriteTypes.Insert);
                }
            }
            catch (OleDbException oex)
            {
                System.Windows.Forms.MessageBox.Show(oex.Message);
            }

        }

        /// <summary>
        /// Only the code and NORRITIX code columns are copied. Unlike most tables here, this one has
        /// no display columns.
        /// </summary>
        protected void InsertCondSizeDataToDB()
        {
            // Source rows are read in ascending GISCondSizeCode order. A definition table with no
            // rows leaves the library table untouched.
            DataTable dtbl = m_dsPD.Tables[m_DXCondSizeDef];
            DataRow dr;

            // Query the datatable
            DataView dv = dtbl.DefaultView;
            dv.Sort = "GISCondSizeCode";
            dtbl = dv.ToTable();


            try
            {
                // Get the data from the code table and then Insert into the library table
                foreach (DataRow _dr in dtbl.Rows)
                {
                    dr = m_dsPD.Tables[m_DXCondSize].NewRow();
                    dr.BeginEdit();

                    dr["GISCondSizeCode"] = _dr["GISCondSizeCode"];
                    dr["NORRITIXCondSizeCode"] = _dr["NORRITIXCondSizeCode"];

                    dr.EndEdit();
                    m_dsPD.Tables[m_DXCondSize].Rows.Add(dr);

                    // Writing inside the loop keeps the DataSet and the database in step after
                    // every row, at the cost of one adapter and command builder per row.
                    WriteToDB(m_DXCondSize, WriteTypes.Insert);
                }



            }
            catch (OleDbException oex)
            {
                System.Windows.Forms.MessageBox.Show(oex.Message);
            }
        }

        /// <summary>
        /// Copies conductor insulation codes and their two display columns from the definition
        /// table into the library table, one committed insert per row.
        /// </summary>
        protected void InsertCondInsulationDataToDB()
        {
            DataTable dtbl = m_dsPD.Tables[m_DXCondInsulationDef];
            DataRow dr;

            // Query the datatable
            DataView dv = dtbl.DefaultView;
            dv.Sort = "GISCondInsulationCode";
            dtbl = dv.ToTable();

            try
            {
                // Get the data from the code table and then Insert into the library table
                foreach (DataRow _dr in dtbl.Rows)
                {
                    dr = m_dsPD.Tables[m_DXCondInsulation].NewRow();
                    dr.BeginEdit();

                    dr["GISCondInsulationCode"] = _dr["GISCondInsulationCode"];
                    dr["GISCondInsulationDisplay"] = _dr["GISCondInsulationDisplay"];
                    dr["NORRITIXCondInsulationDisplay"] = _dr["NORRITIXCondInsulationDisplay"];

                    dr.EndEdit();
                    m_dsPD.Tables[m_DXCondInsulation].Rows.Add(dr);

                    // A duplicate code that the database rejects raises an OleDbException here.
                    // That ends the loop, and the row stays in the DataSet with state Added.
                    WriteToDB(m_DXCondInsulation, WriteTypes.Insert);

                }


            }
            catch (OleDbException oex)
            {
                System.Windows.Forms.MessageBox.Show(oex.Message);
            }

        }

        /// <summary>
        /// Like InsertCondSizeDataToDB, this copies only the GIS code and the NORRITIX code, with
        /// no display columns.
        /// </summary>
        protected void InsertCondSourceDataToDB()
        {
            DataTable dtbl = m_dsPD.Tables[m_DXCondSourceDef];
            DataRow dr;

            // Query the datatable
            DataView dv = dtbl.DefaultView;
            dv.Sort = "GISCondSourceCode";
            dtbl = dv.ToTable();



            try
            {
                // Get the data from the code table and then Insert into the library table
                foreach (DataRow _dr in dtbl.Rows)
                {
                    dr = m_dsPD.Tables[m_DXCondSource].NewRow();
                    dr.BeginEdit();

                    dr["GISCondSourceCode"] = _dr["GISCondSourceCode"];
                    dr["NORRITIXCondSourceCode"] = _dr["NORRITIXCondSourceCode"];

                    dr.EndEdit();
                    m_dsPD.Tables[m_DXCondSource].Rows.Add(dr);

                    WriteToDB(m_DXCondSource, WriteTypes.Insert);
                }


            }
            catch (OleDbException oex)
            {
                System.Windows.Forms.MessageBox.Show(oex.Message);
            }

        }

        /// <summary>
        /// Copies conductor class codes and display texts, sorted by GISCondClassCode, into the
        /// library table through per-row inserts.
        /// </summary>
        protected void InsertCondClassDataToDB()
        {
            DataTable dtbl = m_dsPD.Tables[m_DXCondClassDef];
            DataRow dr;

            // Query the datatable
            DataView dv = dtbl.DefaultView;
            dv.Sort = "GISCondClassCode";
            dtbl = dv.ToTable();

            try
            {

                // Get the data from the code table and then Insert into the library table
                foreach (DataRow _dr in dtbl.Rows)
                {
                    dr = m_dsPD.Tables[m_DXCondClass].NewRow();
                    dr.BeginEdit();

                    dr["GISCondClassCode"] = _dr["GISCondClassCode"];
                    dr["GISCondClassDisplay"] = _dr["GISCondClassDisplay"];
                    dr["NORRITIXCondClassDisplay"] = _dr["NORRITIXCondClassDisplay"];

                    dr.EndEdit();
                    m_dsPD.Tables[m_DXCondClass].Rows.Add(dr);

                    WriteToDB(m_DXCondClass, WriteTypes.Insert);

                }

            }
            catch (OleDbException oex)
            {
                System.Windows.Forms.MessageBox.Show(oex.Message);
            }


        }

        /// <summary>
        /// Copies conductor installation codes and display texts from the definition table into the
        /// library table, sorted by code.
        /// </summary>
        protected void InsertCondInstallationDataToDB()
        {
            DataTable dtbl = m_dsPD.Tables[m_DXCondInstallationDef];
            DataRow dr;

            // Query the datatable
            DataView dv = dtbl.DefaultView;
            dv.Sort = "GISCondInstallationCode";
            dtbl = dv.ToTable();

            try
            {


                // Get the data from the code table and then Insert into the library table
                foreach (DataRow _dr in dtbl.Rows)
                {
                    dr = m_dsPD.Tables[m_DXCondInstallation].NewRow();
                    dr.BeginEdit();

                    dr["GISCondInstallationCode"] = _dr["GISCondInstallationCode"];
                    dr["GISCondInstallationDisplay"] = _dr["GISCondInstallationDisplay"];
                    dr["NORRITIXCondInstallationDisplay"] = _dr["NORRITIXCondInstallationDisplay"];

                    dr.EndEdit();
                    m_dsPD.Tables[m_DXCondInstallation].Rows.Add(dr);

                    WriteToDB(m_DXCondInstallation, WriteTypes.Insert);

                }

            }
            catch (OleDbException oex)
            {
                System.Windows.Forms.MessageBox.Show(oex.Message);
            }

        }

        /// <summary>
        /// Copies conductor material codes and display texts into the library table. Each row is
        /// inserted and committed before the next one is read.
        /// </summary>
        protected void InsertCondMaterialDataToDB()
        {
            DataTable dtbl = m_dsPD.Tables[m_DXCondMaterialDef];
            DataRow dr;

            // Query the datatable
            DataView dv = dtbl.DefaultView;
            dv.Sort = "GISCondMaterialCode";
            dtbl = dv.ToTable();

            try
            {


                // Get the data from the code table and then Insert into the library table
                foreach (DataRow _dr in dtbl.Rows)
                {
                    dr = m_dsPD.Tables[m_DXCondMaterial].NewRow();
                    dr.BeginEdit();

                    dr["GISCondMaterialCode"] = _dr["GISCondMaterialCode"];
                    dr["GISCondMaterialDisplay"] = _dr["GISCondMaterialDisplay"];
                    dr["NORRITIXCondMaterialDisplay"] = _dr["NORRITIXCondMaterialDisplay"];

                    dr.EndEdit();
                    m_dsPD.Tables[m_DXCondMaterial].Rows.Add(dr);

                    WriteToDB(m_DXCondMaterial, WriteTypes.Insert);

                }

            }
            catch (OleDbException oex)
            {
                System.Windows.Forms.MessageBox.Show(oex.Message);
            }
        }

        /// <summary>
        /// Copies conductor frequency codes and display texts into the library table in ascending
        /// code order.
        /// </summary>
        protected void InsertCondFrequencyDataToDB()
        {
            DataTable dtbl = m_dsPD.Tables[m_DXCondFrequencyDef];
            DataRow dr;

            // Query the datatable
            DataView dv = dtbl.DefaultView;
            dv.Sort = "GISCondFrequencyCode";
            dtbl = dv.ToTable();

            try
            {

                // Get the data from the code table and then Insert into the library table
                foreach (DataRow _dr in dtbl.Rows)
                {
                    dr = m_dsPD.Tables[m_DXCondFrequency].NewRow();
                    dr.BeginEdit();

                    dr["GISCondFrequencyCode"] = _dr["GISCondFrequencyCode"];
                    dr["GISCondFrequencyDisplay"] = _dr["GISCondFrequencyDisplay"];
                    dr["NORRITIXCondFrequencyDisplay"] = _dr["NORRITIXCondFrequencyDisplay"];

                    dr.EndEdit();
                    m_dsPD.Tables[m_DXCondFrequency].Rows.Add(dr);

                    WriteToDB(m_DXCondFrequency, WriteTypes.Insert);

                }

            }
            catch (OleDbException oex)
            {
                System.Windows.Forms.MessageBox.Show(oex.Message);
            }
        }

        /// <summary>
        /// Replaces the whole content of XfmrGroundingOptions with one row built from
        /// useXfmrGrounding, primaryXfmrGrounding and secondaryXfmrGrounding. Each statement runs
        /// in its own committed transaction. If the delete fails, the exception leaves this method;
        /// if only the insert fails, the error is swallowed and the table stays empty.
        /// </summary>
        protected void InsertXfmrGroundingSettingToDB()
        {
            DataTable dtbl = m_dsPD.Tables["XfmrGroundingOptions"];

            string cmdstr = string.Format("DELETE FROM XfmrGroundingOptions");
            ExecuteQuery(cmdstr);

            try
            {
                // All three values are formatted into the statement as quoted text literals,
                // whatever their types, so the columns receive their string forms.
                cmdstr = string.Format("INSERT INTO XfmrGroundingOptions(UseGrounding, PrimaryGrounding, SecondaryGrounding) " +
                    "VALUES ('{0}', '{1}', '{2}')", useXfmrGrounding, primaryXfmrGrounding, secondaryXfmrGrounding);
                ExecuteQuery(cmdstr);
            }
            catch (OleDbException)
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Replaces the grounding row in the database first, and only then calls
        /// UpdateTableInDataSet for the same table.
        /// </summary>
        private void UpdateXfmrGroundingOptions()
        {
            InsertXfmrGroundingSettingToDB();
            UpdateTableInDataSet("XfmrGroundingOptions");
        }


        /// <summary>
        /// The target display column here is named ETAPXFMRGroundConfigDisplay, not NORRITIX... like
        /// the other tables.
        /// </summary>
        protected void InsertXFMRGroundConfigDataToDB()
        {
            // Copies transformer ground-config codes and display texts, sorted by
            // GISXFMRGroundConfigCode, into the library table with one committed insert per row.
            DataTable dtbl = m_dsPD.Tables[m_DXXFMRGroundConfigDef];
            DataRow dr;

            // Query the datatable
            DataView dv = dtbl.DefaultView;
            dv.Sort = "GISXFMRGroundConfigCode";
            dtbl = dv.ToTable();

            try
            {

                // Get the data from the code table and then Insert into the library table
                foreach (DataRow _dr in dtbl.Rows)
                {
                    dr = m_dsPD.Tables[m_DXXFMRGroundConfig].NewRow();
                    dr.BeginEdit();

                    dr["GISXFMRGroundConfigCode"] = _dr["GISXFMRGroundConfigCode"];
                    dr["GISXFMRGroundConfigDisplay"] = _dr["GISXFMRGroundConfigDisplay"];
                    dr["ETAPXFMRGroundConfigDisplay"] = _dr["ETAPXFMRGroundConfigDisplay"];

                    dr.EndEdit();
                    m_dsPD.Tables[m_DXXFMRGroundConfig].Rows.Add(dr);

                    WriteToDB(m_DXXFMRGroundConfig, WriteTypes.Insert);

                }

            }
            catch (OleDbException oex)
            {
                System.Windows.Forms.MessageBox.Show(oex.Message);
            }
        }

        /// <summary>
        /// Sends the pending changes of one DataSet table to the database table with the same name.
        /// The adapter's SELECT * lets OleDbCommandBuilder learn the columns it needs to build
        /// INSERT or UPDATE statements. On an OleDbException it closes m_conPD, shows the message
        /// and rethrows, so every caller has to expect the exception.
        /// </summary>
        protected void WriteToDB(string TableName, WriteTypes WT)
        {
            try
            {
                //default query for data adapter 
                System.Data.OleDb.OleDbDataAdapter m_adapter = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM " + TableName, m_conPD);


                //needed for generating InsertQuery etc
                System.Data.OleDb.OleDbCommandBuilder cb = new System.Data.OleDb.OleDbCommandBuilder(m_adapter);

                switch (WT)
                {
                    case WriteTypes.Insert:
                        // GetUpdateCommand needs key column information from the table; the insert
                        // command is built from the column list alone.
                        m_adapter.InsertCommand = cb.GetInsertCommand();
                        break;

                    case WriteTypes.Update:
                        m_adapter.UpdateCommand = cb.GetUpdateCommand();
                        break;
                }

                // Only rows of TableName whose state is Added, Modified or Deleted are sent.
                // Unchanged rows produce no statements.
                m_adapter.Update(m_dsPD, TableName);

                // AcceptChanges applies to the whole DataSet, not just TableName, so any changes
                // still pending in other tables are marked unchanged here and will not be sent by
                // a later WriteToDB.
                m_dsPD.AcceptChanges();

                m_adapter.Dispose();

                m_adapter = null;
            }
            catch (OleDbException ex)
            {


                if (m_conPD.State == ConnectionState.Open)
                {
                    m_conPD.Close();
                }

                System.Windows.Forms.MessageBox.Show(ex.Message);

                throw ex;
            }
        }



        /// <summary>
        /// Runs one non-query SQL statement inside its own ReadCommitted transaction. A closed
        /// connection is opened first and stays open afterwards. On any exception the transaction
        /// is rolled back and the exception is passed on, so a failed statement leaves no partial
        /// change behind.
        /// </summary>
        protected void ExecuteQuery(OleDbConnection con, string sQry)
        {

            if (con.State == ConnectionState.Closed)
                con.Open();

            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Connection = con;
            // BeginTransaction requires an open connection, which is why the state check comes
            // first.
            OleDbTransaction oTrans = con.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
            try
            {
                cmd.Transaction = oTrans;

                cmd.CommandText = sQry;
                cmd.ExecuteNonQuery();
                oTrans.Commit();
            }
            catch
            {
                oTrans.Rollback();
                throw;
            }
            finally
            {
                oTrans.Dispose();
                cmd.Dispose();
            }
            cmd = null;
        }

        /// <summary>
        /// Convenience overload that runs the statement against the project connection m_conPD.
        /// </summary>
        protected void ExecuteQuery(string sQry)
        {
            ExecuteQuery(m_conPD, sQry);
        }

        /// <summary>
        /// Flushes and closes the writer, then disposes the DataSet and closes the connection. The
        /// fields are set to null, so calling CloseProject twice is harmless for the writer and
        /// DataSet, but m_conPD itself must not be null. Afterwards any method that reads m_dsPD
        /// fails until the DataSet is set again.
        /// </summary>
        protected void CloseProject()
        {
            if (m_swPDE != null)
            {
                m_swPDE.Flush();
                m_swPDE.Close();
                m_swPDE = null;
            }

            if (m_dsPD != null)
            {
                m_dsPD.Dispose();
                m_dsPD = null;
            }


            if (m_conPD.State == ConnectionState.Open)
            {
                m_conPD.Close();
            }
        }

        /// <summary>
        /// Creates the JRO.JetEngine COM object by ProgID and calls its CompactDatabase method
        /// late-bound. The first argument is the source connection string and the second is handed
        /// over as JRO's destination connection. If the ProgID is not registered, GetTypeFromProgID
        /// returns null and CreateInstance throws.
        /// </summary>
        public static void CompactAccessDB(string connectionString, string mdwfilename)
        {
            object[] oParams;

            Type typeJRO = Type.GetTypeFromProgID("JRO.JetEngine");
            object objJRO = Activator.CreateInstance(typeJRO);
            oParams = new object[] { connectionString, mdwfilename };

            typeJRO.InvokeMember("CompactDatabase",System.Reflection.BindingFlags.InvokeMethod,null,objJRO,oParams);
        }

        public string AppName { get { return m_AppName; } }        
        /// <summary>
        /// Every access calls GetMapControl again, so callers get whatever control the map form
        /// returns at that moment.
        /// </summary>
        public ESRI.ArcGIS.Controls.AxMapControl MC { get { return m_MapControlFrm.GetMapControl(); } }


        /// <summary>
        /// Writes five project detail attributes from m_Details. Each SetPDAttribVal call runs its
        /// own WriteToDB, so this makes five separate database updates. ReadProjectDetails reads
        /// the same names back.
        /// </summary>
        private void AddDataFileInfo()
        {
            SetPDAttribVal("DataFileName", m_Details.DataFileName);
            SetPDAttribVal("DataFilePath", m_Details.DataFilePath);
            SetPDAttribVal("ProjectPath", m_Details.ProjectPath);
            SetPDAttribVal("ProjectName", m_Details.ProjectName);


            SetPDAttribVal("MelnetorMapIndex", m_Details.MelnetorMapIndex);

        }

        /// <summary>
        /// Sets the version attribute from the GetMsg text "VersionNum", and sets all four global
        /// permission flags to bool.TrueString ("True"), storing each of them as a separate
        /// attribute update.
        /// </summary>
        private void UpdateDefaultFlags()
        {
            #region Default VersionNum, GlobalAdd, GlobalModify
            // Initially Update Flags
            m_Details.VersionNum = GetMsg("VersionNum");
            SetPDAttribVal("VersionNum", m_Details.VersionNum);

            m_Details.GlobalAdd = m_Details.GlobalDelete = m_Details.GlobalModify = m_Details.GlobalRename = bool.TrueString;

            SetPDAttribVal("GlobalAdd", m_Details.GlobalAdd);
            SetPDAttribVal("GlobalModify", m_Details.GlobalModify);
            SetPDAttribVal("GlobalRename", m_Details.GlobalRename);
            SetPDAttribVal("GlobalDelete", m_Details.GlobalDelete);

            #endregion
        }

        /// <summary>
        /// Finds the project-detail row whose AttributeName equals name, changes its AttributeVal,
        /// and writes that table with an update command. The row must already exist: if none
        /// matches, foundRows[0] throws IndexOutOfRangeException, which this catch does not handle.
        /// Because name is placed inside single quotes in the filter, it must not contain a quote
        /// itself. Example: name "ProjectName" gives the filter AttributeName = 'ProjectName'.
        /// </summary>
        private void SetPDAttribVal(string name, string val)
        {
            try
            {
                DataRow[] foundRows = m_dsPD.Tables[m_sPDet].Select("AttributeName = '" + name + "'");
                foundRows[0].BeginEdit();
                foundRows[0]["AttributeVal"] = val;
                foundRows[0].EndEdit();

                WriteToDB(m_sPDet, WriteTypes.Update);
            }
            catch (OleDbException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Reads an attribute value from the in-memory project-detail table only, with no database
        /// round trip, and converts it through m_GU.stringReader. A missing name throws
        /// IndexOutOfRangeException instead of returning the empty string from the catch.
        /// </summary>
        private string GetPDAttribVal(string name)
        {
            try
            {
                DataRow[] foundRows = m_dsPD.Tables[m_sPDet].Select("AttributeName = " + "'" + name + "'");
                return m_GU.stringReader(foundRows[0]["AttributeVal"]);
            }
            catch (OleDbException ex)
            {
                MessageBox.Show(ex.Message);

                return "";
            }

        }

        /// <summary>
        /// Fills m_Details from the attribute names written by AddDataFileInfo and
        /// UpdateDefaultFlags. All values stay strings, including the global flags, which are
        /// "True" after UpdateDefaultFlags.
        /// </summary>
        private void ReadProjectDetails()
        {

            m_Details.DataFileName = GetPDAttribVal("DataFileName");
            m_Details.DataFilePath = GetPDAttribVal("DataFilePath");
            m_Details.ProjectPath = GetPDAttribVal("ProjectPath");
            m_Details.ProjectName = GetPDAttribVal("ProjectName");

            m_Details.MelnetorMapIndex = GetPDAttribVal("MelnetorMapIndex");
            m_Details.VersionNum = GetPDAttribVal("VersionNum");

            m_Details.GlobalAdd = GetPDAttribVal("GlobalAdd");
            m_Details.GlobalModify = GetPDAttribVal("GlobalModify");
            m_Details.GlobalRename = GetPDAttribVal("GlobalRename");
            m_Details.GlobalDelete = GetPDAttribVal("GlobalDelete");
        }

        /// <summary>
        /// Updates the first five entries of m_CFs from the field-name table, matching on FieldDes.
        /// m_CFs must hold at least five entries. An entry with no matching row keeps its current
        /// ExactName and Blocked values, and when several rows match, the first one wins.
        /// </summary>
        private void ReadCommonFieldNames()
        {
            DataTable _dtbl = m_dsPD.Tables[m_sFieldNames];

            DataRow[] dr;

            string stmp = string.Empty;

            // The bound of five is fixed, so only the first five entries of m_CFs are matched.
            for (int i = 0; i < 5; i++)
            {
                stmp = string.Format("FieldDes = '{0}'", m_CFs[i].FieldDes);
                dr = _dtbl.Select(stmp);
                
                if (dr.Length > 0)
                {
                    m_CFs[i].ExactName = m_GU.stringReader(dr[0]["ExactName"]);
                    m_CFs[i].Blocked = m_GU.boolReader(dr[0]["Blocked"]);
                }
                
            }

            _dtbl.Dispose();
            _dtbl = null;
            dr = null;
        }


        /// <summary>
        /// Returns a 23-slot array of the connection IDs stored on the first record of the
        /// element's list in dictGNConData. A slot whose source field is the empty string stays
        /// null, and an element missing from the dictionary gets all 23 slots null. Callers skip
        /// null slots, so the array never shrinks and the positions of the filled slots carry no
        /// meaning to them.
        /// </summary>
        private string[] GetAllConnectionsForElement(string GUID_GIS)
        {
            string[] Edges = new string[23];

            if (dictGNConData.ContainsKey(GUID_GIS))//guid_GIS has to be present in the local dictionary!
            {
                if (dictGNConData[GUID_GIS][0].FromUID != "")
                {
                    Edges[0] = dictGNConData[GUID_GIS][0].FromUID;
                }
                if (dictGNConData[GUID_GIS][0].To1UID != "")
                {
                    Edges[1] = dictGNConData[GUID_GIS][0].To1UID;
                }
                if (dictGNConData[GUID_GIS][0].To2UID != "")
                {
                    Edges[2] = dictGNConData[GUID_GIS][0].To2UID;
                }
                if (dictGNConData[GUID_GIS][0].To3UID != "")
                {
                    Edges[3] = dictGNConData[GUID_GIS][0].To3UID;
                }
                if (dictGNConData[GUID_GIS][0].To4UID != "")
                {
                    Edges[4] = dictGNConData[GUID_GIS][0].To4UID;
                }
                if (dictGNConData[GUID_GIS][0].To5UID != "")
                {
                    Edges[5] = dictGNConData[GUID_GIS][0].To5UID;
                }
                if (dictGNConData[GUID_GIS][0].To6UID != "")
                {
                    Edges[6] = dictGNConData[GUID_GIS][0].To6UID;
                }
                if (dictGNConData[GUID_GIS][0].To7UID != "")
                {
                    Edges[7] = dictGNConData[GUID_GIS][0].To7UID;
                }
                if (dictGNConData[GUID_GIS][0].To8UID != "")
                {
                    Edges[8] = dictGNConData[GUID_GIS][0].To8UID;
                }
                if (dictGNConData[GUID_GIS][0].To7UID != "")
                {
                    Edges[9] = dictGNConData[GUID_GIS][0].To9UID;
                }
                if (dictGNConData[GUID_GIS][0].To9UID != "")
                {
                    Edges[10] = dictGNConData[GUID_GIS][0].To9UID;
                }
                if (dictGNConData[GUID_GIS][0].To10UID != "")
                {
                    Edges[11] = dictGNConData[GUID_GIS][0].To10UID;
                }
                if (dictGNConData[GUID_GIS][0].To11UID != "")
                {
                    Edges[12] = dictGNConData[GUID_GIS][0].To11UID;
                }
                if (dictGNConData[GUID_GIS][0].To12UID != "")
                {
                    Edges[13] = dictGNConData[GUID_GIS][0].To12UID;
                }
                if (dictGNConData[GUID_GIS][0].To13UID != "")
                {
                    Edges[14] = dictGNConData[GUID_GIS][0].To13UID;
                }
                if (dictGNConData[GUID_GIS][0].To14UID != "")
                {
                    Edges[15] = dictGNConData[GUID_GIS][0].To14UID;
                }
                if (dictGNConData[GUID_GIS][0].To15UID != "")
                {
                    Edges[16] = dictGNConData[GUID_GIS][0].To15UID;
                }
                if (dictGNConData[GUID_GIS][0].To16UID != "")
                {
                    Edges[17] = dictGNConData[GUID_GIS][0].To16UID;
                }
                if (dictGNConData[GUID_GIS][0].To17UID != "")
                {
                    Edges[18] = dictGNConData[GUID_GIS][0].To17UID;
                }
                if (dictGNConData[GUID_GIS][0].To18UID != "")
                {
                    Edges[19] = dictGNConData[GUID_GIS][0].To18UID;
                }
                if (dictGNConData[GUID_GIS][0].To19UID != "")
                {
                    Edges[20] = dictGNConData[GUID_GIS][0].To19UID;
                }
                if (dictGNConData[GUID_GIS][0].To20UID != "")
                {
                    Edges[21] = dictGNConData[GUID_GIS][0].To20UID;
                }
                if (dictGNConData[GUID_GIS][0].To21UID != "")
                {
                    Edges[22] = dictGNConData[GUID_GIS][0].To21UID;
                }
            }
            else
            {
                // Return No connections!
                return Edges;
            }
            return Edges;
        }

        /// <summary>
        /// Collects the element's distinct connected edges, asks GetXfmrPrimSecCons which side of
        /// the transformer each one is on, and stores each result as an XFMRPrimSecList through
        /// MongoDB.AddXfmrPrimSecToMongoDB. The set removes duplicates, so each edge is stored once
        /// per call. Example: slots "L_1", null, "L_1", "X" give one entry, "L_1".
        /// </summary>
        private void GetXfmrCons(string UID, double primKV, double secKV, string PhaseOfXfmr)
        { 
            HashSet<string> _hs = new HashSet<string>();
            bool prim_sec;
            string[] Edges = new string[23];

            Edges = GetAllConnectionsForElement(UID);
            
            foreach (string edge in Edges)
            {
                // Only IDs containing an underscore count as edges. A single space or a null slot
                // is skipped the same way.
                if (edge != null && edge != " " && edge.Contains("_"))
                {
                    _hs.Add(edge);
                }

            }
            XFMRPrimSecList xpsl;
            foreach (string el in _hs)
            {
                prim_sec = GetXfmrPrimSecCons(el, primKV, secKV, _hs, PhaseOfXfmr, UID);
                xpsl = new XFMRPrimSecList( el, prim_sec,UID);
                MongoDB.AddXfmrPrimSecToMongoDB(xpsl);
                                   
            }
            
        }

        /// <summary>
        /// Same filter as GetXfmrCons, but the ArrayList keeps duplicates and the slot order.
        /// Example: "L_1", "L_1", "P" gives two entries.
        /// </summary>
        private ArrayList GetCons(string UID)
        {
            ArrayList _hs = new ArrayList();
            string[] Edges = new string[23];

            Edges = GetAllConnectionsForElement(UID);

            foreach (string edge in Edges)
            {
                if (edge != null && edge != " " && edge.Contains("_"))
                {
                    _hs.Add(edge);
                }

            }
            return _hs;

        }

        /// <summary>
        /// Repoints every connected distribution edge that ends at the transformer GUID_GIS to
        /// primDJ or secDJ, depending on the recorded primary/secondary flag for that edge and
        /// transformer. MostXFMRConnections keeps the largest count of qualifying edges seen across
        /// calls. Duplicates and edges missing from dictDistData are counted too.
        /// </summary>
        private void UpdateAllConnectionsToXFMR(string GUID_GIS, string primDJ, string secDJ)
        {
            int count = 0;

            // this updates distElement list as to which side it is connected
            string[] Edges = new string[23];
           
            Edges = GetAllConnectionsForElement(GUID_GIS);

            foreach (string Edge in Edges)
            {
                if (Edge != null && Edge != " " && Edge.Contains("_"))
                {
                    count++;

                    if (count > MostXFMRConnections)
                    {
                        MostXFMRConnections = count;
                    }

                    if ((dictDistData).ContainsKey(Edge)) //Has to contain key!!-----------------------------------
                    {
                        List<XFMRPrimSecList> _xpsl;
                        // At least one entry must match both the edge and the transformer; an
                        // empty result makes _xpsl[0] throw ArgumentOutOfRangeException. If
                        // several match, only the first one's flag is used.
                        _xpsl = XFMRPrimSecList.FindAll(f => (f.EdgeUID == Edge) && (f.XfmrUID == GUID_GIS));
                        bool primary = false;

                        primary = _xpsl[0].Prim_sec;
                        // The To end is checked first. If both ends name this transformer, only
                        // the To end is repointed.
                        if ((dictDistData[Edge]).ToGISGuid == GUID_GIS)
                        {
                            if (primary == true)
                            {
                                // Both the GUID and the ID are set to the node name, so later
                                // lookups by either field resolve to the transformer's primary
                                // node. Example: primary true with primDJ "PJ1" gives ToGISGuid =
                                // ToID = "PJ1".
                                dictDistData[Edge].ToGISGuid = primDJ;
                                dictDistData[Edge].ToID = primDJ;
                            }
                            else
                            {
                                dictDistData[Edge].ToGISGuid = secDJ;
                                dictDistData[Edge].ToID = secDJ;
                            }
                            
                            
                            
                            // if the line has been written it will update the record else do it while writing the line.
                            if (dictDistData[Edge].WrittenToFile)
                            {
                                UpdateEdgeConnectData(dictDistData[Edge]);
                            }
                        }
                        else if ((dictDistData[Edge]).FmGISGuid == GUID_GIS)
                        {
                            if (primary == true)
                            {
                                dictDistData[Edge].FmGISGuid = primDJ;
                                dictDistData[Edge].FmID = primDJ;
                            }
                            else
                            {
                                dictDistData[Edge].FmGISGuid = secDJ;
                                dictDistData[Edge].FmID = secDJ;
                            }
                            
                            // if the line has been written it will update the record else do it while writing the line.
                            if (dictDistData[Edge].WrittenToFile)
                            {
                                UpdateEdgeConnectData(dictDistData[Edge]);
                            }
                        }

                    }

                }
            }

        }

        
        /// <summary>
        /// Maps an element type name to a fixed layer code string. Matching is exact and
        /// case-sensitive, so "DistCut" matches but "DISTCUT" does not. Any unknown type returns
        /// the empty string. Example: "DISTLINE" returns "12".
        /// </summary>
        string GetLayerForElement(string elementType)
        {
            string res = string.Empty;

            switch (elementType)
            {
                case "DISTSPOTLOAD":
                    res = "27";
                    break;
                case "DISTXFMR":
                    res = "23";
                    break;
                case "DISTLINE":
                    res = "12";
                    break;
                case "DISTBREAKER":
                    res = "6";
                    break;
                case "DistCut":
                    res = "25";
                    break;
                case "DistJumper":
                    res = "15";
                    break;
                case "DISTCABLE":
                    res = "13";
                    break;
                case "DISTSWITCH":
                    res = "18";
                    break;
                case "DISTFUSE":
                    res = "19";
                    break;
            }

            return res;
            
        }


        /// <summary>
        /// Builds only the opening Display tag, with single-quoted attributes, and FontC becomes
        /// DisplayElementType. The values are inserted as-is, so they must not contain a single
        /// quote or the markup breaks. Example: "5", "-3", "2" for the offsets and FontC give
        /// &lt;Display OffsetX='5' OffsetY='-3' DisplayElementType='2'&gt;.
        /// </summary>
        private string GetDisplayForElement(string FontID, string OffsetX, string OffsetY, string FontC)
        {
            

            return string.Format("<Display OffsetX='{0}' OffsetY='{1}' DisplayElementType='{2}'>",OffsetX, OffsetY, FontC);
              
        }

        #endregion
    }
}

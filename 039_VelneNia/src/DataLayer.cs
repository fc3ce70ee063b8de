/*
 * Loads and saves the fuse and LVCB device tables of the mapping database through one OLE DB
 * connection and one shared data adapter. The Access constructor builds both tables with fixed
 * columns and a four-column key and adds them to dataSet; GetFuseDataTable and GetLVCBDataTable
 * then fill them from saved queries. Before each Update call, saving sets the adapter's insert or
 * update command to the matching saved query, because the adapter holds only one command of each
 * kind at a time. PTWProtDev and Fuse2 are plain records whose key property carries
 * PrimaryKeyAttr.
 */
using system = System;
using OleDB = System.Data.OleDb;
using sqlDB = System.Data.SqlServerCe;
using dataBase = System.Data;
using collections = System.Collections;
using sysWin = System.Windows;
using sysForm = System.Windows.Forms;
using resource = System.Resources;
using drawing = System.Drawing;
using globalization = System.Globalization;


namespace VelneNia
{
    public class PTWProtDev
    {
        /// <summary>
        /// DevID, Func and NorritixID start out null, so code reading them must allow for a device
        /// that is not yet stored.
        /// </summary>
        public PTWProtDev()
        {
            DevID = null;
            Func = null;
            NorritixID = null;
        }

        [PrimaryKeyAttr]
        public long? DevID { get; set; }
        public string DevName { get; set; }
        public string Func { get; set; }
        public long? NorritixID { get; set; }
    }

    public class Fuse2
    {
        public Fuse2()
        {
        }

        [PrimaryKeyAttr]
        public long? FuseID { get; set; }
        public string Mfr { get; set; }
    }

    public class DataLayer
    {
        /// <summary>
        /// Holds the two device tables once a constructor has run; the saves merge their results
        /// back into it.
        /// </summary>
        public dataBase::DataSet dataSet;

        /// <summary>
        /// Opened by the SQL CE constructor. With the Access constructor it stays closed, and Fill
        /// and Update open and close it around each call.
        /// </summary>
        OleDB.OleDbConnection m_Conn = null;
        OleDB.OleDbDataAdapter m_oleAdapter = null;

        // Fuse table
        dataBase::DataTable fuseTable;
        // LVCB table
        dataBase::DataTable lvcbTable;


        /// <summary>
        /// Opens the connection at once, but CreateDeviceDataSet(int) gives the tables no columns
        /// and does not add them to dataSet, so dataSet starts out with no tables.
        /// </summary>
        public DataLayer(string dataBasePath, int sqlCE)
        {
            // connect to sql ce db
            string connStr = @"Provider=Microsoft.SQLSERVER.CE.OLEDB.3.5;Data Source= ";
            // An empty or null path falls back to a fixed database file.
            connStr += (string.IsNullOrEmpty(dataBasePath) == true) ? "D:/Work/SkmToNorritixDB/2/SkmToNorritixDb.mdb" : dataBasePath;

            m_Conn = new OleDB.OleDbConnection();
            m_Conn.ConnectionString = connStr;
            if (m_Conn.State == dataBase::ConnectionState.Closed)
            {
                m_Conn.Open();
            }
            m_oleAdapter = new OleDB.OleDbDataAdapter();
            dataSet = new dataBase::DataSet("PtwToNorritixMappingData");
            fuseTable = new dataBase::DataTable(DataExHelper.GetProtDevTable(ProtDevTable.FUSETABLE));
            lvcbTable = new dataBase::DataTable(DataExHelper.GetProtDevTable(ProtDevTable.LVCBTABLE));
            CreateDeviceDataSet(sqlCE);
        }
        /// <summary>
        /// The schema is built before any fill, so later fills can match rows by key.
        /// </summary>
        public DataLayer(string dataBasePath)
        {
            // connect to access db
            string connStr = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source= ";
            connStr += (string.IsNullOrEmpty(dataBasePath) == true) ? "D:/Work/SkmToNorritixDB/2/SkmToNorritixDb.mdb" : dataBasePath;

            m_Conn = new OleDB.OleDbConnection();
            m_Conn.ConnectionString = connStr;
            m_oleAdapter = new OleDB.OleDbDataAdapter();
            dataSet = new dataBase::DataSet("PtwToNorritixMappingData");
            fuseTable = new dataBase::DataTable(DataExHelper.GetProtDevTable(ProtDevTable.FUSETABLE));
            lvcbTable = new dataBase::DataTable(DataExHelper.GetProtDevTable(ProtDevTable.LVCBTABLE));
            CreateDeviceDataSet();
        }

        /// <summary>
        /// Runs the saved query as a stored procedure into the fuse table of dataSet. That table
        /// has a primary key, so rows already present with the same key are refreshed instead of
        /// being added twice. Any error is swallowed, and the table stays as it was.
        /// </summary>
        public void GetFuseDataTable()
        {
            try
            {
                string procedureName = "FuseSelectQuery";
                OleDB.OleDbCommand command = new OleDB.OleDbCommand(procedureName, m_Conn);
                command.CommandType = dataBase::CommandType.StoredProcedure;
                m_oleAdapter.SelectCommand = command;
                m_oleAdapter.Fill(dataSet.Tables[DataExHelper.GetProtDevTable(ProtDevTable.FUSETABLE)]);
            }
            catch (system::Exception)
            {
            }
        }
        public void GetFuseMfrDataTableSql()
        {
            try
            {
                string procedureName = "FuseSelectQuery";
                OleDB.OleDbCommand command = new OleDB.OleDbCommand(procedureName, m_Conn);
                command.CommandType = dataBase::CommandType.StoredProcedure;
                m_oleAdapter.SelectCommand = command;
                m_oleAdapter.Fill(dataSet.Tables[DataExHelper.GetProtDevTable(ProtDevTable.FUSETABLE)]);
            }
            catch (system::Exception)
            {
            }
        }
        /// <summary>
        /// Each parameter's SourceColumn makes Update take the value from that column of the row
        /// being saved. OLE DB binds by position, so the order here must match the parameter order
        /// of the saved insert query. Call this just before m_oleAdapter.Update, because it
        /// replaces the adapter's shared InsertCommand.
        /// </summary>
        public void InsertFuseDataTable()
        {
            string procedureName = "FuseInsertQuery";
            OleDB.OleDbCommand command = new OleDB.OleDbCommand(procedureName, m_Conn);
            command.CommandType = dataBase::CommandType.StoredProcedure;
            // devname
            command.Parameters.Add("@devname", OleDB.OleDbType.VarChar).SourceColumn = "PtwDevName";
            // mfr
            command.Parameters.Add("@mfr", OleDB.OleDbType.VarChar).SourceColumn = "PtwMfr";
            // model
            command.Parameters.Add("@model", OleDB.OleDbType.VarChar).SourceColumn = "PtwModel";
            // function
            command.Parameters.Add("@function", OleDB.OleDbType.VarChar).SourceColumn = "PtwFunction";
            // devtype
            command.Parameters.Add("@devtype", OleDB.OleDbType.Single).SourceColumn = "PtwProtDevType";
            // libHeader
            command.Parameters.Add("@libheader", OleDB.OleDbType.VarChar).SourceColumn = "LibHeaderData";
            // fuseLibData
            command.Parameters.Add("@fuselibdata", OleDB.OleDbType.VarChar).SourceColumn = "FuseLibData";
            m_oleAdapter.InsertCommand = command;
        }
        /// <summary>
        /// The first two parameters carry the new values; the last four match the table's key
        /// columns and select the row to change, in the order the saved query expects.
        /// </summary>
        public void UpdateFuseDataTable()
        {
            string procedureName = "FuseUpdateQuery";
            OleDB.OleDbCommand command = new OleDB.OleDbCommand(procedureName, m_Conn);
            command.CommandType = dataBase::CommandType.StoredProcedure;
            // libHeader
            command.Parameters.Add("@libheader", OleDB.OleDbType.VarChar).SourceColumn = "LibHeaderData";
            // fuseLibData
            command.Parameters.Add("@fuselibdata", OleDB.OleDbType.VarChar).SourceColumn = "FuseLibData";
            // **** Select Parameters ****
            // devname
            command.Parameters.Add("@devname", OleDB.OleDbType.Char).SourceColumn = "PtwDevName";
            // mfr
            command.Parameters.Add("@mfr", OleDB.OleDbType.VarChar).SourceColumn = "PtwMfr";
            // model
            command.Parameters.Add("@model", OleDB.OleDbType.VarChar).SourceColumn = "PtwModel";
            // function
            command.Parameters.Add("@function", OleDB.OleDbType.VarChar).SourceColumn = "PtwFunction";
            m_oleAdapter.UpdateCommand = command;
        }

        /// <summary>
        /// Same layout as the fuse update, with LVCBLibData in place of FuseLibData. It replaces
        /// the shared UpdateCommand, so the fuse save and the LVCB save must each set their own
        /// command just before Update.
        /// </summary>
        public void UpdateLVCBDataTable()
        {
            string procedureName = "LVCBUpdateQuery";
            OleDB.OleDbCommand command = new OleDB.OleDbCommand(procedureName, m_Conn);
            command.CommandType = dataBase::CommandType.StoredProcedure;
            // libHeader
            command.Parameters.Add("@libheader", OleDB.OleDbType.VarChar).SourceColumn = "LibHeaderData";
            // lvcbLibData
            command.Parameters.Add("@lvcblibdata", OleDB.OleDbType.VarChar).SourceColumn = "LVCBLibData";
            // **** Select Parameters ****
            // devname
            command.Parameters.Add("@devname", OleDB.OleDbType.Char).SourceColumn = "PtwDevName";
            // mfr
            command.Parameters.Add("@mfr", OleDB.OleDbType.VarChar).SourceColumn = "PtwMfr";
            // model
            command.Parameters.Add("@model", OleDB.OleDbType.VarChar).SourceColumn = "PtwModel";
            // function
            command.Parameters.Add("@function", OleDB.OleDbType.VarChar).SourceColumn = "PtwFunction";
            m_oleAdapter.UpdateCommand = command;
        }
        /// <summary>
        /// Eight parameters against the LVCB columns; PtwSettings exists only in this table, and
        /// devtype is Single to match the float column.
        /// </summary>
        public void InsertLVCBDataTable()
        {
            string procedureName = "LVCBInsertQuery";
            OleDB.OleDbCommand command = new OleDB.OleDbCommand(procedureName, m_Conn);
            command.CommandType = dataBase::CommandType.StoredProcedure;
            // devname
            command.Parameters.Add("@devname", OleDB.OleDbType.VarChar).SourceColumn = "PtwDevName";
            // mfr
            command.Parameters.Add("@mfr", OleDB.OleDbType.VarChar).SourceColumn = "PtwMfr";
            // model
            command.Parameters.Add("@model", OleDB.OleDbType.VarChar).SourceColumn = "PtwModel";
            // function
            command.Parameters.Add("@function", OleDB.OleDbType.VarChar).SourceColumn = "PtwFunction";
            // libHeader
            command.Parameters.Add("@libheader", OleDB.OleDbType.VarChar).SourceColumn = "LibHeaderData";
            // devtype
            command.Parameters.Add("@devtype", OleDB.OleDbType.Single).SourceColumn = "PtwProtDevType";
            // ptwSettings
            command.Parameters.Add("@ptwsettings", OleDB.OleDbType.VarChar).SourceColumn = "PtwSettings";
            // lvcbLibData
            command.Parameters.Add("@lvcblibdata", OleDB.OleDbType.VarChar).SourceColumn = "LVCBLibData";
            m_oleAdapter.InsertCommand = command;
        }
        /// <summary>
        /// Unlike GetFuseDataTable, this method does not catch errors, so they reach the caller.
        /// </summary>
        public void GetLVCBDataTable()
        {
            string procedureName = "LVCBSelectQuery";
            OleDB.OleDbCommand command = new OleDB.OleDbCommand(procedureName, m_Conn);
            command.CommandType = dataBase::CommandType.StoredProcedure;
            m_oleAdapter.SelectCommand = command;
            m_oleAdapter.Fill(dataSet.Tables[DataExHelper.GetProtDevTable(ProtDevTable.LVCBTABLE)]);
        }
        public void FuseTableSchema(int sqlCE)
        {
        }
        /// <summary>
        /// Seven columns. The key of device name, manufacturer, model and function means two rows
        /// that differ only in LibHeaderData cannot both exist: adding the second row throws
        /// ConstraintException.
        /// </summary>
        public void FuseTableSchema()
        {
            fuseTable.Columns.Add(DataExHelper.GetFuseDataTableCol(FuseDataTableCol.PTWDEVNAME), typeof(string));
            fuseTable.Columns.Add(DataExHelper.GetFuseDataTableCol(FuseDataTableCol.PTWMFR), typeof(string));
            fuseTable.Columns.Add(DataExHelper.GetFuseDataTableCol(FuseDataTableCol.PTWMODEL), typeof(string));
            fuseTable.Columns.Add(DataExHelper.GetFuseDataTableCol(FuseDataTableCol.LIBHEADERDATA), typeof(string));
            fuseTable.Columns.Add(DataExHelper.GetFuseDataTableCol(FuseDataTableCol.PTWFUNCTION), typeof(string));
            fuseTable.Columns.Add(DataExHelper.GetFuseDataTableCol(FuseDataTableCol.PTWPROTDEVTYPE), typeof(float));
            fuseTable.Columns.Add(DataExHelper.GetFuseDataTableCol(FuseDataTableCol.FUSELIBDATA), typeof(string));
            fuseTable.PrimaryKey = new dataBase::DataColumn[] {
                fuseTable.Columns[DataExHelper.GetFuseDataTableCol(FuseDataTableCol.PTWDEVNAME)],
                fuseTable.Columns[DataExHelper.GetFuseDataTableCol(FuseDataTableCol.PTWMFR)], 
                fuseTable.Columns[DataExHelper.GetFuseDataTableCol(FuseDataTableCol.PTWMODEL)],
                fuseTable.Columns[DataExHelper.GetFuseDataTableCol(FuseDataTableCol.PTWFUNCTION)]
                };
        }
        /// <summary>
        /// Uses the same key as the fuse table, with PtwSettings and LVCBLibData in place of
        /// FuseLibData; the column names are written out here instead of coming from DataExHelper.
        /// </summary>
        public void LvcbTableSchema()
        {
            lvcbTable.Columns.Add("PtwDevName", typeof(string));
            lvcbTable.Columns.Add("PtwMfr", typeof(string));
            lvcbTable.Columns.Add("PtwModel", typeof(string));
            lvcbTable.Columns.Add("LibHeaderData", typeof(string));
            lvcbTable.Columns.Add("PtwFunction", typeof(string));
            lvcbTable.Columns.Add("PtwProtDevType", typeof(float));
            lvcbTable.Columns.Add("PtwSettings", typeof(string));
            lvcbTable.Columns.Add("LVCBLibData", typeof(string));
            lvcbTable.PrimaryKey = new dataBase::DataColumn[] { lvcbTable.Columns["PtwDevName"], lvcbTable.Columns["PtwMfr"],
                lvcbTable.Columns["PtwModel"], lvcbTable.Columns["PtwFunction"] };
        }
        /// <summary>
        /// Builds both schemas before adding the tables. A second call adds the same column names
        /// again and throws.
        /// </summary>
        public void CreateDeviceDataSet()
        {
            FuseTableSchema();
            LvcbTableSchema();
            dataSet.Tables.Add(fuseTable);
            dataSet.Tables.Add(lvcbTable);
        }
        public void CreateDeviceDataSet(int sqlCE)
        {
            FuseTableSchema(sqlCE);
        }
        /// <summary>
        /// Returns ds.Tables[0]; a closed connection is opened and closed again by Fill. If nothing
        /// was filled the indexer throws.
        /// </summary>
        public dataBase::DataTable GetTableData(string TableName)
        {
            dataBase::DataSet ds = new dataBase::DataSet();
            OleDB.OleDbCommand cmd = new OleDB.OleDbCommand();
            cmd.Connection = m_Conn;
            cmd.CommandType = dataBase::CommandType.TableDirect;
            // Any other state, such as Broken, skips the fill.
            if (m_Conn.State == dataBase::ConnectionState.Open || m_Conn.State == dataBase::ConnectionState.Closed)
            {
                cmd.CommandText = TableName;
                OleDB.OleDbDataAdapter da = new OleDB.OleDbDataAdapter(cmd);
                da.Fill(ds, TableName);                
            }
            return ds.Tables[0];
        }
        /// <summary>
        /// Only added and modified rows of ds are written, each through its own command. Deleted
        /// rows are never sent. Any error is passed on to the caller, and rows saved before it stay
        /// saved.
        /// </summary>
        public void SaveFuseData(ref dataBase::DataSet ds)
        {
            try
            {
                // Added
                dataBase::DataSet addedDs = ds.GetChanges(dataBase::DataRowState.Added);
                // GetChanges returns null when no row is in the given state, and these null checks
                // rely on that.
                if (addedDs != null)
                {
                    InsertFuseDataTable();
                    // Update accepts the changes only on the copy, so the rows in the caller's ds
                    // keep their Added state; passing the same ds again sends those rows again.
                    m_oleAdapter.Update(addedDs.Tables[DataExHelper.GetProtDevTable(ProtDevTable.FUSETABLE)]);
                    // Merge matches rows by primary key, so the saved rows overwrite their
                    // counterparts in this instance's dataSet.
                    dataSet.Merge(addedDs);
                }
                // Modified
                dataBase::DataSet modifiedDs = ds.GetChanges(dataBase::DataRowState.Modified);
                // Inserts are always sent before updates.
                if (modifiedDs != null)
                {
                    UpdateFuseDataTable();
                    m_oleAdapter.Update(modifiedDs.Tables[DataExHelper.GetProtDevTable(ProtDevTable.FUSETABLE)]);
                    dataSet.Merge(modifiedDs);
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        public void SaveLVCBData()
        {
            try
            {

                // Added
                dataBase::DataSet addedDs = dataSet.GetChanges(dataBase::DataRowState.Added);
                // Changes are taken from this instance's dataSet, not from the set passed to
                // SaveFuseData, so LVCB edits are saved only if they were made in dataSet.
                if (addedDs != null)
                {
                    InsertLVCBDataTable();
                    m_oleAdapter.Update(addedDs.Tables[DataExHelper.GetProtDevTable(ProtDevTable.LVCBTABLE)]);
                    dataSet.Merge(addedDs);
                }
                // Modified
                dataBase::DataSet modifiedDs = dataSet.GetChanges(dataBase::DataRowState.Modified);
                if (modifiedDs != null)
                {
                    UpdateLVCBDataTable();
                    m_oleAdapter.Update(modifiedDs.Tables[DataExHelper.GetProtDevTable(ProtDevTable.LVCBTABLE)]);
                    dataSet.Merge(modifiedDs);
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }
}

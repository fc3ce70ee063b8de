/*
 * Loads a time-series power-flow result database into per-device plot series. The constructor
 * opens a SQL Server Compact connection to the given path, runs eight queries in a fixed order and
 * hands each reader to the matching Read method according to its position in the list. Info
 * readers create Device or XfmrDevice entries in DeviceCollection keyed by name, each with one
 * empty float list per label that Constant.TPFPlotType_string holds for its type. Point readers
 * then find the entry by DeviceIID and append one value per row to each of those lists. The
 * study-case query sets StartTime and XaxisStep, which give the start and spacing of the time
 * axis.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Data;
using System.Data.Common;


namespace PlotManager.Model
{
    class DataLoadingTPF
    {
        /// <summary>
        /// Keyed by DeviceID (the name), so names must be unique across buses, branches,
        /// one-terminal devices and the synthetic "System" entry; a repeated name makes
        /// Dictionary.Add throw, which ends loading in the constructor's catch.
        /// </summary>
        public Dictionary<string, Device> DeviceCollection
        {
            get;
            set;
        }
        /// <summary>
        /// Hours per simulation step, read from the study-case table and cast to float; stays 1
        /// when that table returns no rows.
        /// </summary>
        public float XaxisStep
        {
            get;
            set;
        }
        /// <summary>
        /// Parsed from the first study-case row's SimulationFromTime text; keeps default(DateTime),
        /// which is DateTime.MinValue, when that table is empty.
        /// </summary>
        public DateTime StartTime
        {
            get;
            set;
        }

        /// <summary>
        /// Everything is loaded during construction. Any exception is shown in a MessageBox and the
        /// remaining queries are skipped, so the object can come back holding partial data and
        /// callers get no exception.
        /// </summary>
        public DataLoadingTPF(string path)
        {
            DbProviderFactories.GetFactoryClasses();
            string strProviderName = "System.Data.SqlServerCe.3.5";
            DbProviderFactory dbFactory = DbProviderFactories.GetFactory(strProviderName);
            using (DbConnection dbConn = dbFactory.CreateConnection())
            {
                // The path is concatenated straight into the connection string; Max Database Size
                // is the SQL Server Compact limit in megabytes.
                dbConn.ConnectionString = "Data Source=" + path  +"; Persist Security Info=False; SSCE:Max Database Size=4091" ;
                try
                {
                    dbConn.Open();
                    IDbCommand dbCmd = dbFactory.CreateCommand();
                    dbCmd.Connection = dbConn;

                    // Only the first returned row is used, and SimulationToTime is selected but
                    // not read.
                    string queryStudyCaseInfo = @"SELECT SimulationFromTime, SimulationToTime, SimulationHoursperStep FROM [TDStudycaseinfo];";
                    
                    string queryBusInfo = @"SELECT [BusIID], [BusName], [NominalKV] FROM [TDBusInfo];";
                    // Joining through TDTimeID keeps only results with a time entry; column 0 is
                    // the bus ID and the value columns after it map to series 0, 1, 2 and so on in
                    // ReadBusPoints.
                    string queryBusPoint = @"SELECT b.[BusIID], b.[VPhA], b.[VPhB], b.[VPhC], b.[AngPhA], b.[AngPhB], b.[AngPhC], b.[LVUR], b.[PVUR], b.[VUF2], b.[VUF0] FROM [TDTimeID] a, [TDBusResult] b WHERE a.[ResultID]=b.[ResultID];";
                    
                    string queryBranchInfo = @"SELECT DeviceIID, DeviceName, DeviceType, [RatedKVFrom], [RatedKVTo] FROM [TDTwoTermDevicesInfo];";
                    string queryBranchPoint = @"SELECT b.DeviceIID, b.FromMWPhA, b.FromMWPhB,  b.FromMWPhC, b.FromMvarPhA, b.FromMvarPhB, b.FromMvarPhC, b.FromAmpPhA, b.FromAmpPhB, b.FromAmpPhC, b.FromIAngPhA, b.FromIAngPhB, b.FromIAngPhC, b.ToMWPhA, b.ToMWPhB, b.ToMWPhC, b.ToMvarPhA, b.ToMvarPhB, b.ToMvarPhC, b.ToAmpPhA, b.ToAmpPhB, b.ToAmpPhC, b.ToIAngPhA, b.ToIAngPhB, b.ToIAngPhC, b.[VdPhA], b.[VdPhB], b.[VdPhC], b.[LIUR], b.[IUF2], b.[IUF0] FROM [TDTimeID] a, [TDBranchResult] b WHERE a.[ResultID]=b.[ResultID];";
                    
                    string queryOneTermDevInfo = @"SELECT DeviceIID, DeviceName, [DeviceType], [RatedKV] FROM [TDOneTermDevicesInfo];";
                    // Ordered by TimeID so each device's lists fill in time order; the join with
                    // TDOneTermDevicesInfo drops results for devices that have no info row.
                    string queryOneTermDevPoint = @"SELECT c.DeviceIID, c.[TotalMWPhA], c.[TotalMWPhB],  c.[TotalMWPhC], c.[TotalMvarPhA], c.[TotalMvarPhB], c.[TotalMvarPhC], c.[AmpPhA], c.[AmpPhB], c.[AmpPhC], c.[IAngPhA], c.[IAngPhB], c.[IAngPhC], c.[TermVPhA], c.[TermVPhB], c.[TermVPhC], c.[TermVAngPhA], c.[TermVAngPhB], c.[TermVAngPhC], c.[VdPhA], c.[VdPhB], c.[VdPhC] FROM [TDTimeID] a, [TDOneTermDevicesInfo] b, TDSourceandLoadResult c WHERE a.[ResultID]=c.[ResultID] and b.DeviceIID=c.DeviceIID order by a.TimeID asc;";
                    
                    // This query has no ID column, so ReadSystemPoints reads values from column 0
                    // rather than column 1.
                    string querySysPoint = @"SELECT [TotalLoadMWPhA],[TotalLoadMWPhB],[TotalLoadMWPhC],[TotalLoadMvarPhA],[TotalLoadMvarPhB],[TotalLoadMvarPhC],[TotalSourceMWPhA],[TotalSourceMWPhB],[TotalSourceMWPhC],[TotalSourceMvarPhA],[TotalSourceMvarPhB],[TotalSourceMvarPhC] FROM [TDTimeID] a, [TDSysResult] b WHERE a.[ResultID]=b.[ResultID];";
                    
                    
                    // Positions in this array are the switch cases below: each info query must
                    // come before its point query, because point readers only fill devices already
                    // present, and the bus info query must come first because ReadBusInfo creates
                    // DeviceCollection.
                    string[] queryList = {queryStudyCaseInfo, queryBusInfo, queryBusPoint, queryBranchInfo, queryBranchPoint, queryOneTermDevInfo, queryOneTermDevPoint, querySysPoint };
                    
                    int i=0;
                    foreach (string query in queryList)
                    {
                        dbCmd.CommandText = query;
                        // A new reader is opened for each query on the same command and
                        // connection.
                        DbDataReader reader = (DbDataReader)dbCmd.ExecuteReader();
                        switch (i)
                        {
                            case 0:
                                XaxisStep = 1;
                                while (reader.Read())
                                {
                                    // DateTime.Parse uses the current culture; text it cannot
                                    // parse throws FormatException, which aborts all later
                                    // queries.
                                    StartTime = DateTime.Parse(reader.GetString(0));
                                    XaxisStep = (float)reader.GetDouble(2);
                                    // Leaves the loop after the first row, so any further
                                    // study-case rows are ignored.
                                    break;
                                }
        
                                break;
                            case 1:
                                ReadBusInfo(reader);
                                break;
                            case 2:
                                ReadBusPoints(reader);
                                break;
                            case 3:
                                ReadBranchInfo(reader);
                                break;
                            case 4:
                                ReadBranchPoints(reader);
                                break;
                            case 5:
                                ReadOneTermDeviceInfo(reader);
                                break;
                            case 6:
                                ReadOneTermDevicePoints(reader);
                                break;
                            case 7:
                                ReadSystemPoints(reader);
                                break;
                            default:
                                break;
                        }
                        i++;
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.ToString());
                }
                finally
                {
                    // Closes the connection even after an error; the using block disposes it as
                    // well.
                    dbConn.Close();
                }

                
            }
        }
       
        /// <summary>
        /// Creates DeviceCollection if it is still null; later readers index it directly. Example:
        /// a row (5, "Bus1", 13.8) becomes a Bus device with IID 5, key "Bus1", RatedKV 13.8 and
        /// one empty list per Bus label. The (int) cast on GetValue(0) throws InvalidCastException
        /// unless the column comes back as a 32-bit integer.
        /// </summary>
        public void ReadBusInfo(DbDataReader dr)
        {
            if (DeviceCollection == null) DeviceCollection = new Dictionary<string, Device>();
            while (dr.Read())
            {
                Device deviceInfo = new Device();
                deviceInfo.DeviceIID = (int)dr.GetValue(0);
                deviceInfo.DeviceID = dr.GetString(1);
                deviceInfo.RatedKV = dr.GetDouble(2);
                deviceInfo.DeviceType = (int)PlotType.Bus;
                
                deviceInfo.DataCollection = new List<List<float>>();
                deviceInfo.ParentOutputReport = null;
                for (int i = 0; i < Constant.TPFPlotType_string[deviceInfo.DeviceType].Length; i++)
                {
                    List<float> data = new List<float>();
                    deviceInfo.DataCollection.Add(data);
                }
                
                DeviceCollection.Add(deviceInfo.DeviceID, deviceInfo);
            }
            
           

        }
        /// <summary>
        /// For each result row, scans every dictionary entry for the one whose DeviceIID equals
        /// column 0, so each row costs time proportional to the number of devices. Rows whose IID
        /// matches no device are skipped.
        /// </summary>
        public void ReadBusPoints(DbDataReader dr)
        {
            while (dr.Read())
            {
                
                int deviceIID = (int)dr.GetValue(0);
                foreach (KeyValuePair<string, Device> kvp in DeviceCollection)
                {
                    if (deviceIID == kvp.Value.DeviceIID)
                    {
                        // Reads as many columns as the type has labels, starting at column 1.
                        // Example: with three Bus labels, a row (5, 1.02, 1.01, 0.99, ...) appends
                        // 1.02, 1.01 and 0.99 to series 0, 1 and 2 of device 5; any later columns
                        // are ignored.
                        for (int i = 0; i < Constant.TPFPlotType_string[kvp.Value.DeviceType].Length; i++)
                        {
                            kvp.Value.DataCollection[i].Add((float)dr.GetDouble(i + 1));
                        }
                        break;
                    }
                }
            }
            
          
        }
        /// <summary>
        /// Adds line and transformer entries to the DeviceCollection that ReadBusInfo created; it
        /// does not create the dictionary itself.
        /// </summary>
        public void ReadBranchInfo(DbDataReader dr)
        {
            while (dr.Read())
            {
                int devType = (int)PlotType.Branch;
                // The DeviceType text picks the plot type: "Line" gives Branch, "Two-winding
                // Transformer" gives Xfmr, and any other text keeps the Branch default set above.
                switch(dr.GetString(2))
                {
                    case "Line":
                        devType = (int)PlotType.Branch;
                        break;
                    case "Two-winding Transformer":
                        devType = (int)PlotType.Xfmr;
                        break;
                }
                // Only transformers read RatedKVTo (column 4), into an XfmrDevice; other branches
                // keep just RatedKV from column 3.
                if (devType == (int)PlotType.Xfmr)
                {
                    XfmrDevice deviceInfo = new XfmrDevice();
                    deviceInfo.DeviceIID = (int)dr.GetValue(0);
                    deviceInfo.DeviceID = dr.GetString(1);
                    deviceInfo.DeviceType = devType;
                    deviceInfo.RatedKV = dr.GetDouble(3);
                    deviceInfo.RatedKVto = dr.GetDouble(4);
                    deviceInfo.DataCollection = new List<List<float>>();
                    deviceInfo.ParentOutputReport = null;
                    for (int i = 0; i < Constant.TPFPlotType_string[deviceInfo.DeviceType].Length; i++)
                    {
                        List<float> data = new List<float>();
                        deviceInfo.DataCollection.Add(data);
                    }
                    DeviceCollection.Add(deviceInfo.DeviceID, deviceInfo);
                }
                else
                {
                    Device deviceInfo = new Device();
                    deviceInfo.DeviceIID = (int)dr.GetValue(0);
                    deviceInfo.DeviceID = dr.GetString(1);
                    deviceInfo.DeviceType = devType;
                    deviceInfo.RatedKV = dr.GetDouble(3);
                    deviceInfo.DataCollection = new List<List<float>>();
                    deviceInfo.ParentOutputReport = null;
                    for (int i = 0; i < Constant.TPFPlotType_string[deviceInfo.DeviceType].Length; i++)
                    {
                        List<float> data = new List<float>();
                        deviceInfo.DataCollection.Add(data);
                    }
                    DeviceCollection.Add(deviceInfo.DeviceID, deviceInfo);
                }
            }
           
        }
        /// <summary>
        /// Same matching as ReadBusPoints. The number of columns read depends on the matched
        /// device's type, so lines and transformers can take different numbers of values from rows
        /// of the same shape.
        /// </summary>
        public void ReadBranchPoints(DbDataReader dr)
        {
            while (dr.Read())
            {
                int deviceIID = (int)dr.GetValue(0);
                foreach (KeyValuePair<string, Device> kvp in DeviceCollection)
                {
                    if (deviceIID == kvp.Value.DeviceIID)
                    {
                        for (int i = 0; i < Constant.TPFPlotType_string[kvp.Value.DeviceType].Length; i++)
                        {
                            kvp.Value.DataCollection[i].Add((float)dr.GetDouble(i + 1));
                        }
                        break;
                    }
                }
            }
           
        }
        /// <summary>
        /// Maps the DeviceType text to a plot type. Any text not listed leaves DeviceType as the
        /// new Device holds it, and that value then chooses the label array and the series count.
        /// </summary>
        public void ReadOneTermDeviceInfo(DbDataReader dr)
        {
            while (dr.Read())
            {
                
                Device deviceInfo = new Device();
                deviceInfo.DeviceIID = (int)dr.GetValue(0);
                deviceInfo.DeviceID = dr.GetString(1);
                switch(dr.GetString(2))
                {
                    
                    case "Utility":
                        deviceInfo.DeviceType = (int)PlotType.Utility;
                        break;
                    case "SynGenerator":
                        deviceInfo.DeviceType = (int)PlotType.SynGen;
                        break;
                    case "PV Array":
                        deviceInfo.DeviceType = (int)PlotType.PVArray;
                        break;
                    case "LumpLoad":
                        deviceInfo.DeviceType = (int)PlotType.LumpLoad;
                        break;
                    case "StaticLoad":
                        deviceInfo.DeviceType = (int)PlotType.StaticLoad;
                        break;
                    default:
                        break;
                }
                deviceInfo.RatedKV = dr.GetDouble(3);
                deviceInfo.DataCollection = new List<List<float>>();
                deviceInfo.ParentOutputReport = null;
                for (int i = 0; i < Constant.TPFPlotType_string[deviceInfo.DeviceType].Length; i++)
                {
                    List<float> data = new List<float>();
                    deviceInfo.DataCollection.Add(data);
                }
              
                DeviceCollection.Add(deviceInfo.DeviceID, deviceInfo);


            }
           
        }
        /// <summary>
        /// Appends one value per label to the device whose DeviceIID matches column 0. Rows arrive
        /// in TimeID order, so list index k is the k-th time step.
        /// </summary>
        public void ReadOneTermDevicePoints(DbDataReader dr)
        {
            while (dr.Read())
            {
                int deviceIID = (int)dr.GetValue(0);
                
                foreach (KeyValuePair<string, Device> kvp in DeviceCollection)
                {
                    if (deviceIID == kvp.Value.DeviceIID)
                    {
                        
                        for (int i = 0; i < Constant.TPFPlotType_string[kvp.Value.DeviceType].Length; i++)
                        {
                            kvp.Value.DataCollection[i].Add((float)dr.GetDouble(i + 1));
                        }
                        break;
                    }
                }
                
            }
            
        }
        /// <summary>
        /// Creates a single "System" entry with IID 0 before reading, so one system-wide series set
        /// exists even when the query returns no rows; adding it throws if a device named "System"
        /// already exists.
        /// </summary>
        public void ReadSystemPoints(DbDataReader dr)
        {
            Device deviceInfo = new Device();
            deviceInfo.DeviceIID = 0;
            deviceInfo.DeviceID = "System";
            deviceInfo.DeviceType = (int)PlotType.System;
            deviceInfo.DataCollection = new List<List<float>>();
            deviceInfo.ParentOutputReport = null;
            for (int i = 0; i < Constant.TPFPlotType_string[deviceInfo.DeviceType].Length; i++)
            {
                List<float> data = new List<float>();
                deviceInfo.DataCollection.Add(data);
            }
            DeviceCollection.Add(deviceInfo.DeviceID, deviceInfo);

            while (dr.Read())
            {
               

                 // The system rows carry no ID, so every row is routed to the entry with DeviceIID
                 // 0.
                 int deviceIID = 0;
                foreach (KeyValuePair<string, Device> kvp in DeviceCollection)
                {
                    if (deviceIID == kvp.Value.DeviceIID)
                    {
                        for (int i = 0; i < Constant.TPFPlotType_string[kvp.Value.DeviceType].Length; i++)
                        {
                            // Columns are read from i, not i + 1, because querySysPoint selects no
                            // ID column.
                            kvp.Value.DataCollection[i].Add((float)dr.GetDouble(i));
                        }
                        break;
                    }
                }
                
            }
            
        }

    }
}

/*
 * Loads voltage stability results from a SQL Server Compact database into per-bus VSDevice
 * entries. The constructor runs the P-plot, Q-plot and VQ-sensitivity queries in that order and
 * passes each reader to the method chosen by its position. Each reader keys PlotDeviceCollection
 * by the trimmed bus ID, creating a VSDevice the first time an ID appears and appending to it
 * afterwards, so a bus gathers its P points, Q points and sensitivity rows in one entry. Values go
 * both into DataCollection float lists and into the typed lists pDataList, qDataList and
 * vqDataList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Data;
using System.Data.Common;

namespace PlotManager.Model
{
    class DataLoadingVoltageStability
    {

        /// <summary>
        /// Slots in a device's DataCollection: P and Q curve values go to slot 0 and VQ sensitivity
        /// values to slot 1.
        /// </summary>
        public const int PQ_Plot_Index = 0;
        public const int VQ_Plot_Index = 1;
        /*** 
     * voltage stability column fixed now some of them will be variable with the schema of the tables
     * so this will hard code
     * 
     * ***/
        private const int col_BusId = 0;
        /// <summary>
        /// Together with col_BusId, these are ordinal positions in the PPlot and QPlot SELECT
        /// lists; changing the column order in those queries means changing these values as well.
        /// </summary>
        private const int col_PointNo = 1;
        private const int col_Lamda = 2;
        private const int col_PQ = 3;
        private const int col_V = 4;
        private const int col_Delta = 5;


        /// <summary>
        /// Ordinal positions in the VQSensitivity SELECT list.
        /// </summary>
        private const int col_VS_Code = 0;
        private const int col_VS_BusId = 1;
        private const int col_VS_Rank = 2;
        private const int col_VS_BusV = 3;
        private const int col_VS_VQSensitivity = 4;
        private const int col_VS_Lambda = 5;
        private const int col_VS_Alert = 6;

        public const int Device_Plot = 0;
        public const int Device_PV = 1;
        public const int Device_VQ = 2;
        public const int Device_Load = 3;
        
        public const int Plot_Normal = 0;
        public const int Plot_Sensitivity = 1;
        public const int Plot_PV = 2;
        public const int Plot_VQ = 3;
        public const int Plot_LoadLevels = 4;
        

        /// <summary>
        /// Keyed by the trimmed bus ID, so entries from all three queries meet under one key.
        /// </summary>
        public Dictionary<string, Device> PlotDeviceCollection
        {
            get;
            set;
        }

        public Dictionary<float, List<Device>> LoadLevelsCollection
        {
            get;
            set;
        }
     
     
        /// <summary>
        /// All reading happens during construction. An exception is shown in a MessageBox and stops
        /// the remaining queries, leaving whatever was loaded so far.
        /// </summary>
        public DataLoadingVoltageStability(string path)
        {
            string strProviderName = "System.Data.SqlServerCe.3.5";
            DbProviderFactory dbFactory = DbProviderFactories.GetFactory(strProviderName);
            using (DbConnection dbConn = dbFactory.CreateConnection())
            {
                dbConn.ConnectionString = "Data Source=" + path + "; Persist Security Info=False; SSCE:Max Database Size=4091";
                try
                {
                    dbConn.Open();
                    IDbCommand dbCmd = dbFactory.CreateCommand();
                    dbCmd.Connection = dbConn;
                    // Sorting by BusId and PointNo appends each bus's points in point order.
                    string queryPPlot = @"SELECT BusId, PointNo, Lambda, P, V, Delta FROM [PPlot] order by BusId, PointNo;";
                    string queryQPlot = @"SELECT BusID, PointNo, Lambda, Q, V, Delta FROM [QPlot] order by BusId, PointNo;";
                    // No ORDER BY, so sensitivity rows are appended in the order the engine
                    // returns them.
                    string queryAlert = @"SELECT Code, BusID, Rank, BusV, VQSensitivity, lambda, Alert from [VQSensitivity]";
                    string[] query = new string[] { queryPPlot, queryQPlot, queryAlert };
                    int j = 0;
                    foreach (string q in query)
                    {

                        dbCmd.CommandText = q;
                        DbDataReader reader = (DbDataReader)dbCmd.ExecuteReader();
                        switch (j)
                        {
                            case 0:

                                ReadPPlot(reader);
                                break;
                            case 1:

                                ReadQPlot(reader);
                                break;
                            case 2:
                                ReadVQSensitivity(reader);
                                break;
                            default:
                                break;
                        }
                        j++;
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.ToString());
                }
                finally
                {
                    dbConn.Close();
                }


            }
        }

      
        /// <summary>
        /// Each row yields one P value in slot 0 and one PData(no, p, v, delta, lambda). Example:
        /// rows ("B1 ", 1, ...) and ("B1", 2, ...) both land in entry "B1", in that order. GetFloat
        /// and GetInt32 throw if the columns are not of those types.
        /// </summary>
        public void ReadPPlot(DbDataReader dr)
        {
            if (PlotDeviceCollection == null) PlotDeviceCollection = new Dictionary<string, Device>();

            while (dr.Read())
            {
                // Trimming makes padded and unpadded IDs the same key.
                string id = dr.GetString(col_BusId).Trim();
                int no = dr.GetInt32(col_PointNo);
                float lambda = dr.GetFloat(col_Lamda);
                float p = dr.GetFloat(col_PQ);
                float v = dr.GetFloat(col_V);
                float delta = dr.GetFloat(col_Delta);
               
                // find the existing device
                Device devInfo;
                // Known bus: append to its existing lists.
                if (PlotDeviceCollection.TryGetValue(id, out devInfo))
                {
                    devInfo.DataCollection[PQ_Plot_Index].Add(p);
                    VSDevice vsDev = devInfo as VSDevice;
                    if (vsDev != null)
                    {
                        vsDev.pDataList.Add(new PData(no, p, v, delta, lambda));
                    }
                }
                else
                {
                    // Unknown bus: DataCollection is indexed straight after construction, with no
                    // list allocated here.
                    devInfo = new VSDevice();
                    devInfo.DeviceID = id;
                    devInfo.DataCollection[PQ_Plot_Index].Add(p);
                    PlotDeviceCollection.Add(devInfo.DeviceID, devInfo);
                    VSDevice vsDev = devInfo as VSDevice;
                    if (vsDev != null)
                    {
                        vsDev.pDataList.Add(new PData(no, p, v, delta, lambda));
                    }                  
                }
            }        
        }

        /// <summary>
        /// Same shape as ReadPPlot. Q values also go into slot PQ_Plot_Index, so a bus with both P
        /// and Q rows holds its P values then its Q values in one list, while qDataList keeps the Q
        /// points separately.
        /// </summary>
        public void ReadQPlot(DbDataReader dr)
        {
            if (PlotDeviceCollection == null) PlotDeviceCollection = new Dictionary<string, Device>();

            while (dr.Read())
            {
                string id = dr.GetString(col_BusId).Trim();
                int no = dr.GetInt32(col_PointNo);
                float lambda = dr.GetFloat(col_Lamda);
                float q = dr.GetFloat(col_PQ);
                float v = dr.GetFloat(col_V);
                float delta = dr.GetFloat(col_Delta);

                // find the existing device
                Device devInfo;
                if (PlotDeviceCollection.TryGetValue(id, out devInfo))
                {
                    devInfo.DataCollection[PQ_Plot_Index].Add(q);
                    VSDevice vsDev = devInfo as VSDevice;
                    if (vsDev != null)
                    {
                        vsDev.qDataList.Add(new QData(no, q, v, delta, lambda));
                    }
                }
                else
                {
                    devInfo = new VSDevice();
                    devInfo.DeviceID = id;
                    devInfo.DataCollection[PQ_Plot_Index].Add(q);
                    PlotDeviceCollection.Add(devInfo.DeviceID, devInfo);
                    VSDevice vsDev = devInfo as VSDevice;
                    if (vsDev != null)
                    {
                        vsDev.qDataList.Add(new QData(no, q, v, delta, lambda));
                    }                
                }
            }
        }

        /// <summary>
        /// Each row adds the sensitivity value to slot 1 and a QVData(rank, busV, sensitivity,
        /// lambda, alert) to vqDataList; Code is read but not stored.
        /// </summary>
        public void ReadVQSensitivity(DbDataReader dr)
        {
            if (PlotDeviceCollection == null) PlotDeviceCollection = new Dictionary<string, Device>();

            while (dr.Read())
            {
                string code = dr.GetString(col_VS_Code).Trim();
                string id = dr.GetString(col_VS_BusId).Trim();
                int rank = dr.GetInt32(col_VS_Rank);
                float busV = dr.GetFloat(col_VS_BusV);
                float sq = dr.GetFloat(col_VS_VQSensitivity);
                float lambda = dr.GetFloat(col_VS_Lambda);
                string alert = dr.GetString(col_VS_Alert).Trim();

                // find the existing device
                Device devInfo;
                if (PlotDeviceCollection.TryGetValue(id, out devInfo))
                {
                    // Guards a bus created earlier whose slot 1 is still null.
                    if (devInfo.DataCollection[VQ_Plot_Index] == null)
                    {
                        devInfo.DataCollection[VQ_Plot_Index] = new List<float>();
                    }
                    devInfo.DataCollection[VQ_Plot_Index].Add(sq);
                    VSDevice vsDev = devInfo as VSDevice;
                    if (vsDev != null)
                    {
                        vsDev.vqDataList.Add(new QVData(rank, busV, sq, lambda, alert));
                    }
                }
                else
                {
                    devInfo = new VSDevice();
                    devInfo.DeviceID = id;
                    
                    // A new bus is indexed directly at slot 1 without that null check.
                    devInfo.DataCollection[VQ_Plot_Index].Add(sq);
                    PlotDeviceCollection.Add(devInfo.DeviceID, devInfo);
                    VSDevice vsDev = devInfo as VSDevice;
                    if (vsDev != null)
                    {
                        vsDev.vqDataList.Add(new QVData(rank, busV, sq, lambda, alert));
                    }                   
                }
            }

        }

    }
}

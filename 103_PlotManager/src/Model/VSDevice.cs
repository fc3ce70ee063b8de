/*
 * Holds voltage-stability results as lists of row objects (P-curve points, Q-curve points,
 * sensitivity rows) and turns them into parallel x/y series with axis titles. MakeVSDataSet
 * projects two fields of the same in-memory list for most plot types. For four load-level plot
 * types it hands off to GetVSLoadLevelsdata, which queries the SQL Server Compact file at
 * ParentOutputReport.FilePath. GetVSDeviceList and GetVSLambdaList query distinct bus IDs and
 * lambda values from the same file. All three queries swallow database errors and return whatever
 * they collected, so callers see empty or partial lists rather than exceptions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Linq.Expressions;
using System.Data;

namespace PlotManager.Model
{
    /// <summary>
    /// One point of a P-based curve: the point number, P, V, the delta angle and the loading factor
    /// lambda.
    /// </summary>
    public class PData
    {
        public float point { get; set; }
        public float pValue { get; set; }
        public float vValue { get; set; }
        public float delta { get; set; }
        public float lambda { get; set; }
        public PData()
        {
            point = 0;
            pValue = 0;
            vValue = 0;
            delta = 0;
            lambda = 0;
        }

        /// <summary>
        /// The point number arrives as an int and is stored as a float.
        /// </summary>
        public PData(int pt, float p, float v, float delta, float lambda)
        {
            point = pt;
            pValue = p;
            vValue = v;
            this.delta = delta;
            this.lambda = lambda;
        }
    }

    /// <summary>
    /// One point of a Q-based curve, with the same layout as PData but holding Q in qValue.
    /// </summary>
    public class QData
    {
        public float point { get; set; }
        public float qValue { get; set; }
        public float vValue { get; set; }
        public float delta { get; set; }
        public float lambda { get; set; }
        public QData()
        {
            point = 0;
            qValue = 0;
            vValue = 0;
            delta = 0;
            lambda = 0;
        }

        /// <summary>
        /// The parameter p is stored in qValue.
        /// </summary>
        public QData(int pt, float p, float v, float delta, float lambda)
        {
            point = pt;
            qValue = p;
            vValue = v;
            this.delta = delta;
            this.lambda = lambda;
        }
    }

    /// <summary>
    /// One sensitivity row with a rank, a bus, a sensitivity value, lambda and alert text;
    /// GetVSLoadLevelsdata also uses it as a carrier for Q/V pairs.
    /// </summary>
    public class QVData
    {
        public float rank { get; set; }
        public float bus { get; set; }
        public float sensitivity { get; set; }
        public float lambda { get; set; }
        public string alert { get; set; }
        public QVData()
        {
            rank = 0;
            bus = 0;
            sensitivity = 0;
            lambda = 0;
            alert = string.Empty;
        }

        public QVData(int rank, float bus, float sensitivity, float lambda, string alert)
        {
            this.rank = rank;
            this.bus = bus;
            this.sensitivity = sensitivity;
            this.lambda = lambda;
            this.alert = alert;
        }
    }

    /// <summary>
    /// Both constructors are private, so only this class itself can create instances through them.
    /// </summary>
    public class VSSensitivity
    {
        public float lambda { get; set; }
        public float sensitivity { get; set; }
        public string deviceId { get; set; }
        private VSSensitivity()
        {
            lambda = 0;
            sensitivity = 0;
            deviceId = string.Empty;
        }
        private VSSensitivity(float lambda, float sensitivity, string deviceId)
        {
            this.lambda = lambda;
            this.sensitivity = sensitivity;
            this.deviceId = deviceId;
        }
    }
    class VSDevice : Device
    {
        public List<PData> pDataList { get; set; }
        public List<QData> qDataList { get; set; }
        public List<QVData> vqDataList { get; set; }
        public List<VSSensitivity> sensitivityList { get; set; }

        /// <summary>
        /// Starts with empty lists and three empty inner lists in DataCollection, so indices 0–2
        /// can be used at once. ParentOutputReport is null, so it must be assigned before any
        /// database method is called.
        /// </summary>
        public VSDevice()
        {
            pDataList = new List<PData>();
            qDataList = new List<QData>();
            vqDataList = new List<QVData>();
            sensitivityList = new List<VSSensitivity>();
            this.DeviceType = (int)VS_DEVICE_TYPE.DEFAULT;
            DataCollection = new List<List<float>>();
            ParentOutputReport = null;
            DataCollection.Add(new List<float>());
            DataCollection.Add(new List<float>());
            DataCollection.Add(new List<float>());

        }
        /// <summary>
        /// Copies references only, so both devices share the same lists and a change made through
        /// one shows in the other.
        /// </summary>
        public VSDevice(VSDevice vs)
        {
            pDataList = vs.pDataList;
            qDataList = vs.qDataList;
            vqDataList = vs.vqDataList;
            this.DeviceType = vs.DeviceType;
            DataCollection = vs.DataCollection;
            ParentOutputReport = vs.ParentOutputReport;
            DataCollection = vs.DataCollection;
            sensitivityList = vs.sensitivityList;

        }
        /// <summary>
        /// Returns a pair of x and y lists built from the same records, so x[i] and y[i] always
        /// belong together. Titles stay empty unless a case sets them. The unknown-type case
        /// returns a tuple holding two nulls rather than a null tuple. deviceIdList is filled only
        /// by the two sensitivity queries.
        /// </summary>
        public Tuple<List<float>, List<float>> MakeVSDataSet(
            VS_PLOT_ITEM_TYPE plotTypeIndex,
            string deviceId,
            out string xAxisTitle,
            out string yAxisTitle,
            out List<string> deviceIdList, string id)
        {
            xAxisTitle = string.Empty;
            yAxisTitle = string.Empty;
            List<float> xData = new List<float>();
            List<float> yData = new List<float>();
            deviceIdList = new List<string>();
            switch (plotTypeIndex)
            {
                case VS_PLOT_ITEM_TYPE.P_V:
                    xAxisTitle = "P";
                    yAxisTitle = "V";
                    // Projects one field for each axis from pDataList, e.g. rows (P 1, V 0.98) and
                    // (P 2, V 0.95) give x 1,2 and y 0.98,0.95.
                    xData = pDataList.Select(x => x.pValue).ToList();
                    yData = pDataList.Select(y => y.vValue).ToList();
                    break;
                case VS_PLOT_ITEM_TYPE.Q_V:
                    xAxisTitle = "Q";
                    yAxisTitle = "V";
                    xData = qDataList.Select(x => x.qValue).ToList();
                    yData = qDataList.Select(y => y.vValue).ToList();
                    break;
                case VS_PLOT_ITEM_TYPE.P_DELTA:
                    xAxisTitle = "P";
                    yAxisTitle = "Delta";
                    xData = pDataList.Select(x => x.pValue).ToList();
                    yData = pDataList.Select(y => y.delta).ToList();
                    break;
                case VS_PLOT_ITEM_TYPE.Q_DELTA:
                    xAxisTitle = "Q";
                    yAxisTitle = "Delta";
                    xData = qDataList.Select(x => x.qValue).ToList();
                    yData = qDataList.Select(y => y.delta).ToList();
                    break;
                case VS_PLOT_ITEM_TYPE.LAMBDA_V_PVCURVE:
                    xAxisTitle = "Loading";
                    yAxisTitle = "V";
                    xData = pDataList.Select(x => x.lambda).ToList();
                    yData = pDataList.Select(y => y.vValue).ToList();
                    break;
                case VS_PLOT_ITEM_TYPE.LAMBDA_DELTA_PVCURVE:
                    xAxisTitle = "Loading";
                    yAxisTitle = "Delta";
                    xData = pDataList.Select(x => x.lambda).ToList();
                    yData = pDataList.Select(y => y.delta).ToList();
                    break;
                case VS_PLOT_ITEM_TYPE.LAMBDA_V_QVCURVE:
                    xAxisTitle = "Loading";
                    yAxisTitle = "V";
                    xData = qDataList.Select(x => x.lambda).ToList();
                    yData = qDataList.Select(y => y.vValue).ToList();
                    break;
                case VS_PLOT_ITEM_TYPE.LAMBDA_DELTA_QVCURVE:
                    xAxisTitle = "Loading";
                    yAxisTitle = "Delta";
                    xData = qDataList.Select(x => x.lambda).ToList();
                    yData = qDataList.Select(y => y.delta).ToList();
                    break;
                case VS_PLOT_ITEM_TYPE.VQ_SENSITIVITY:
                    xAxisTitle = "Rank";
                    yAxisTitle = "V-Q Sensitivity";
                    xData = vqDataList.Select(x => x.rank).ToList();
                    yData = vqDataList.Select(x => x.sensitivity).ToList();
                    break;
                case VS_PLOT_ITEM_TYPE.LOAD_V_CURVE:
                    xAxisTitle = "Lambda";
                    yAxisTitle = "V";
                    xData = pDataList.Select(x => x.lambda).ToList();
                    yData = pDataList.Select(x => x.vValue).ToList();
                    break;
                case VS_PLOT_ITEM_TYPE.LOAD_PHASE_CURVE:
                    xAxisTitle = "Lambda";
                    yAxisTitle = "Delta";
                    xData = pDataList.Select(x => x.lambda).ToList();
                    yData = pDataList.Select(x => x.delta).ToList();
                    break;
                case VS_PLOT_ITEM_TYPE.P_V_CURVE:
                    xAxisTitle = "P";
                    yAxisTitle = "V";
                    xData = pDataList.Select(x => x.pValue).ToList();
                    yData = pDataList.Select(x => x.vValue).ToList();
                    break;
                case VS_PLOT_ITEM_TYPE.P_PHASE_CURVE:
                    xAxisTitle = "P";
                    yAxisTitle = "Delta";
                    xData = pDataList.Select(x => x.pValue).ToList();
                    yData = pDataList.Select(x => x.delta).ToList();
                    break;
                case VS_PLOT_ITEM_TYPE.V_Q_SENSITIVITY:
                    xAxisTitle = "Lambda";
                    yAxisTitle = "VQ Sensitivity";
                    xData = vqDataList.Select(x => x.rank).ToList();
                    yData = vqDataList.Select(x => x.sensitivity).ToList();
                    break;
                case VS_PLOT_ITEM_TYPE.V_Q_CURVE:
                    // Here id is passed as the load-level text and deviceId as the bus; the axis
                    // titles are left empty.
                    return GetVSLoadLevelsdata(plotTypeIndex, id, deviceId, out deviceIdList);
                case VS_PLOT_ITEM_TYPE.V_Q_SENSITIVITY_LOAD:
                    xAxisTitle = "Lambda";
                    yAxisTitle = "Sensitivity";
                    // In this and the later load-level cases, deviceId carries the load-level text
                    // that GetVSLoadLevelsdata parses.
                    return GetVSLoadLevelsdata(plotTypeIndex, deviceId, string.Empty, out deviceIdList);
                case VS_PLOT_ITEM_TYPE.Q_V_CURVE_LOAD:
                    // id is passed as the bus, and the axis titles are left empty.
                    return GetVSLoadLevelsdata(plotTypeIndex, deviceId, id, out deviceIdList);
                case VS_PLOT_ITEM_TYPE.DISTANCE_INSTABILITY:
                    xAxisTitle = "Lambda";
                    yAxisTitle = "Sensitivity";
                    return GetVSLoadLevelsdata(plotTypeIndex, deviceId, string.Empty, out deviceIdList);
                default:
                    xData = null;
                    yData = null;
                    break;
            }
            return new Tuple<List<float>, List<float>>(xData, yData);
        }

        /// <summary>
        /// Binds a value as a named parameter through the provider-neutral interfaces, so values
        /// reach the SQL text as parameters and not by concatenation.
        /// </summary>
        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            cmd.Parameters.Add(parameter);
        }

        /// <summary>
        /// Returns the trimmed, distinct bus IDs that have Q-curve rows at the given load level, in
        /// BusID order.
        /// </summary>
        public List<string> GetVSDeviceList(string lambda)
        {
            List<string> data = new List<string>();

            string connection = "System.Data.SqlServerCe.3.5";
            DbProviderFactory factory = DbProviderFactories.GetFactory(connection);
            using (DbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString =
                                       "Data Source=" + this.ParentOutputReport.FilePath + "; Persist Security Info=False;SSCE:Max Database Size=4091";
                // The text may carry a " %" suffix; lambda must not be null, since this runs
                // outside the try block.
                lambda = lambda.Replace(" %", "");
                double lambdaValue;
                // A non-numeric level returns the empty list before any connection is opened.
                if (!double.TryParse(lambda, NumberStyles.Float, CultureInfo.InvariantCulture, out lambdaValue))
                    return data;
                StringBuilder sb = new StringBuilder();
                // Stored lambda is a fraction, so it is scaled to a percentage and rounded to two
                // places before comparing; e.g. "85.5 %" parses to 85.5 and matches a stored
                // 0.855.
                sb.Append("select distinct BusID from qplot where round(lambda*100,2)=@lambda order by BusID;");
                try
                {
                    conn.Open();
                    IDbCommand cmd = factory.CreateCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = sb.ToString();
                    AddParameter(cmd, "@lambda", lambdaValue);

                    DbDataReader r = (DbDataReader)cmd.ExecuteReader();
                    while (r.Read())
                    {
                        data.Add(r.GetString(0).Trim());
                    }

                }
                catch (Exception)
                {
                }
            }
            return data;
        }
        /// <summary>
        /// Returns the distinct lambda values, as stored fractions in ascending order, recorded for
        /// one bus in the given table. An empty table name means QPlot, while a null one throws on
        /// its Length before any query runs.
        /// </summary>
        public List<float> GetVSLambdaList(string deviceId, string tableName)
        {
            List<float> data = new List<float>();
            string tablename = tableName;
            if (tablename.Length == 0)
                tablename = "QPlot";
            string connection = "System.Data.SqlServerCe.3.5";
            DbProviderFactory factory = DbProviderFactories.GetFactory(connection);
            using (DbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString =
                   "Data Source=" + this.ParentOutputReport.FilePath + "; Persist Security Info=False; SSCE:Max Database Size=4091";

                StringBuilder sb = new StringBuilder();
                // The table name cannot be a parameter, so it is wrapped in brackets with any "]"
                // doubled so that it stays one identifier.
                sb.AppendFormat("select distinct Lambda from [{0}] where BusID=@busId order by Lambda;", tablename.Replace("]", "]]"));
                try
                {
                    conn.Open();
                    IDbCommand cmd = factory.CreateCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = sb.ToString();
                    // A null bus ID is sent as an empty string and matches only rows whose BusID
                    // is empty.
                    AddParameter(cmd, "@busId", deviceId ?? string.Empty);

                    DbDataReader r = (DbDataReader)cmd.ExecuteReader();
                    while (r.Read())
                    {
                        data.Add(r.GetFloat(0));
                    }

                }
                catch (Exception)
                {
                }
            }
            return data;
        }
        /// <summary>
        /// Runs one of four load-level queries and returns x/y lists, with deviceIdList filled in
        /// step for the sensitivity queries. Any other plot type, or a lambda that does not parse,
        /// returns two empty lists before any connection is opened.
        /// </summary>
        public Tuple<List<float>, List<float>> GetVSLoadLevelsdata(VS_PLOT_ITEM_TYPE plotTypeIndex, string lambda, string deviceId, out List<string> deviceIdList)
        {
            List<float> ydata = new List<float>();
            List<float> xdata = new List<float>();

            deviceIdList = new List<string>();

            string connection = "System.Data.SqlServerCe.3.5";
            DbProviderFactory factory = DbProviderFactories.GetFactory(connection);
            using (DbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString =
                   "Data Source=" + this.ParentOutputReport.FilePath + "; Persist Security Info=False; SSCE:Max Database Size=4091";
                lambda = lambda.Replace(" %", "");
                StringBuilder sb = new StringBuilder();
                switch (plotTypeIndex)
                {
                    case VS_PLOT_ITEM_TYPE.V_Q_CURVE:
                        // The two Q/V curve queries return Q and V at one bus and load level,
                        // ordered by point number.
                        sb.Append("select Q,V from QPlot where BusID=@busId and round(lambda*100,2)=@lambda order by PointNo;");
                        break;
                    case VS_PLOT_ITEM_TYPE.V_Q_SENSITIVITY_LOAD:
                        // The two sensitivity queries differ only by Code, 'A' here and 'B' for
                        // DISTANCE_INSTABILITY. They have no ORDER BY, so the rows come in
                        // whatever order the database returns them.
                        sb.Append("select BusId,VQSensitivity,lambda from [VQSensitivity] where round(lambda*100,2)=@lambda and Code='A';");
                        break;
                    case VS_PLOT_ITEM_TYPE.Q_V_CURVE_LOAD:
                        sb.Append("select Q,V from QPlot where round(lambda*100,2)=@lambda and BusID=@busId order by PointNo;");
                        break;
                    case VS_PLOT_ITEM_TYPE.DISTANCE_INSTABILITY:
                        sb.Append("select BusId,VQSensitivity,lambda from [VQSensitivity] where round(lambda*100,2)=@lambda and Code='B';");
                        break;
                    default:
                        return new Tuple<List<float>, List<float>>(xdata, ydata);
                }
                double lambdaValue;
                if (!double.TryParse(lambda, NumberStyles.Float, CultureInfo.InvariantCulture, out lambdaValue))
                    return new Tuple<List<float>, List<float>>(xdata, ydata);
                try
                {
                    var dataList = new List<QVData>();
                    conn.Open();
                    IDbCommand cmd = factory.CreateCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = sb.ToString();
                    AddParameter(cmd, "@lambda", lambdaValue);
                    // Only the curve queries use @busId, so the sensitivity queries bind just
                    // @lambda.
                    if (plotTypeIndex == VS_PLOT_ITEM_TYPE.V_Q_CURVE || plotTypeIndex == VS_PLOT_ITEM_TYPE.Q_V_CURVE_LOAD)
                        AddParameter(cmd, "@busId", deviceId ?? string.Empty);

                    DbDataReader r = (DbDataReader)cmd.ExecuteReader();
                    while (r.Read())
                    {
                        QVData data = new QVData();
                        // Sensitivity rows give the trimmed bus ID to deviceIdList, x = lambda and
                        // y = sensitivity.
                        if (plotTypeIndex == VS_PLOT_ITEM_TYPE.V_Q_SENSITIVITY_LOAD || plotTypeIndex == VS_PLOT_ITEM_TYPE.DISTANCE_INSTABILITY)
                        {
                            deviceIdList.Add(r.GetString(0).Trim());
                            data.sensitivity = r.GetFloat(1);
                            data.lambda = r.GetFloat(2);
                        }
                        else if (plotTypeIndex == VS_PLOT_ITEM_TYPE.Q_V_CURVE_LOAD || plotTypeIndex == VS_PLOT_ITEM_TYPE.V_Q_CURVE)
                        {
                            data.lambda = r.GetFloat(0);
                            data.sensitivity = r.GetFloat(1);
                        }
                        dataList.Add(data);
                    }
                    // The series are built only after the whole read succeeds. On an exception the
                    // x and y lists stay empty, though deviceIdList may already hold some IDs.
                    xdata = dataList.Select(x => x.lambda).ToList();
                    ydata = dataList.Select(x => x.sensitivity).ToList();

                }
                catch (Exception)
                {
                }
            }
            return new Tuple<List<float>, List<float>>(xdata, ydata);
        }
    }
}

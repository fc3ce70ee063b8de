// The result rows of the Auto-Evaluation report tabs: one ProtectionResult class a damage
// element kind, written to its own table ([AutoStarBus] ...), and the table classes the report
// viewer fills from the report database.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace LorraTix
{
    public class BusResult : ProtectionResult
    {
        public BusResult(CGraphElement Element, CGraphElement Pd, string Location, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd, Location, ProtectionType, Status, Condition) { }
        public BusResult(CGraphElement Element, IAutoStarPdCurve Pd, string Location, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd, Location, ProtectionType, Status, Condition) { }
        public BusResult(CGraphElement Element, AutoStarPathElement Pd, string Location, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd, Location, ProtectionType, Status, Condition) { }
        public BusResult(CGraphElement Element, string Location, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Location, ProtectionType, Status, Condition) { }
        public override bool HasLocation { get { return true; } }
        internal BusResult(DbDataReader Reader) : base(Reader) { }

        public override string CreateInsertStatement()
        {
            return BaseInsertStatement(AutoStarReportTableNames.Bus);
        }
    }

    public partial class BusTable : List<BusResult>, IResultTable
    {
        public void PopulateTable(AutoStarReportDB db)
        {
            Clear();
            DbCommand cmd = db.GetCommand();
            if (cmd != null)
            {
                cmd.CommandText = AutoStarReportDB.CreateSelectStatement(AutoStarReportTableNames.Bus);
                DbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    Add(new BusResult(reader));
                }
                reader.Close();
                cmd.Dispose();
            }
        }

        public bool DoConversion(AutoStarReportDB db)
        {
            return true;
        }

        public DataTable GetViewerRows(bool AsStrings, bool ShowPassMsgs)
        {
            return ProtectionResultRows.Build(this, true, AsStrings, ShowPassMsgs);
        }
    }

    public class CableResult : ProtectionResult
    {
        public CableResult(CGraphElement Element, CGraphElement Pd, string Location, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd, Location, ProtectionType, Status, Condition) { }
        public CableResult(CGraphElement Element, IAutoStarPdCurve Pd, string Location, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd, Location, ProtectionType, Status, Condition) { }
        public CableResult(CGraphElement Element, AutoStarPathElement Pd, string Location, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd, Location, ProtectionType, Status, Condition) { }
        public CableResult(CGraphElement Element, string Location, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Location, ProtectionType, Status, Condition) { }
        public override bool HasLocation { get { return true; } }
        internal CableResult(DbDataReader Reader) : base(Reader) { }

        public override string CreateInsertStatement()
        {
            return BaseInsertStatement(AutoStarReportTableNames.CableLine);
        }
    }

    public partial class CableTable : List<CableResult>, IResultTable
    {
        public void PopulateTable(AutoStarReportDB db)
        {
            Clear();
            DbCommand cmd = db.GetCommand();
            if (cmd != null)
            {
                cmd.CommandText = AutoStarReportDB.CreateSelectStatement(AutoStarReportTableNames.CableLine);
                DbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    Add(new CableResult(reader));
                }
                reader.Close();
                cmd.Dispose();
            }
        }

        public bool DoConversion(AutoStarReportDB db)
        {
            return true;
        }

        public DataTable GetViewerRows(bool AsStrings, bool ShowPassMsgs)
        {
            return ProtectionResultRows.Build(this, true, AsStrings, ShowPassMsgs);
        }
    }

    public class TransformerResult : ProtectionResult
    {
        public TransformerResult(CGraphElement Element, CGraphElement Pd, string Location, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd, Location, ProtectionType, Status, Condition) { }
        public TransformerResult(CGraphElement Element, IAutoStarPdCurve Pd, string Location, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd, Location, ProtectionType, Status, Condition) { }
        public TransformerResult(CGraphElement Element, AutoStarPathElement Pd, string Location, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd, Location, ProtectionType, Status, Condition) { }
        public TransformerResult(CGraphElement Element, string Location, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Location, ProtectionType, Status, Condition) { }
        public override bool HasLocation { get { return true; } }
        internal TransformerResult(DbDataReader Reader) : base(Reader) { }

        public override string CreateInsertStatement()
        {
            return BaseInsertStatement(AutoStarReportTableNames.Transformer);
        }
    }

    public partial class TransformerTable : List<TransformerResult>, IResultTable
    {
        public void PopulateTable(AutoStarReportDB db)
        {
            Clear();
            DbCommand cmd = db.GetCommand();
            if (cmd != null)
            {
                cmd.CommandText = AutoStarReportDB.CreateSelectStatement(AutoStarReportTableNames.Transformer);
                DbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    Add(new TransformerResult(reader));
                }
                reader.Close();
                cmd.Dispose();
            }
        }

        public bool DoConversion(AutoStarReportDB db)
        {
            return true;
        }

        public DataTable GetViewerRows(bool AsStrings, bool ShowPassMsgs)
        {
            return ProtectionResultRows.Build(this, true, AsStrings, ShowPassMsgs);
        }
    }

    public partial class LoadResult : ProtectionResult
    {
        public LoadResult(CGraphElement Element, CGraphElement Pd, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd, string.Empty, ProtectionType, Status, Condition) { }
        public LoadResult(CGraphElement Element, CGraphElement Pd, string Location, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd, Location, ProtectionType, Status, Condition) { }
        internal LoadResult(DbDataReader Reader) : base(Reader) { }

        public override string CreateInsertStatement()
        {
            return BaseInsertStatement(AutoStarReportTableNames.Load);
        }
    }

    public partial class LoadTable : List<LoadResult>, IResultTable
    {
        public void PopulateTable(AutoStarReportDB db)
        {
            Clear();
            DbCommand cmd = db.GetCommand();
            if (cmd != null)
            {
                cmd.CommandText = AutoStarReportDB.CreateSelectStatement(AutoStarReportTableNames.Load);
                DbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    Add(new LoadResult(reader));
                }
                reader.Close();
                cmd.Dispose();
            }
        }

        public bool DoConversion(AutoStarReportDB db)
        {
            return true;
        }

        public DataTable GetViewerRows(bool AsStrings, bool ShowPassMsgs)
        {
            return ProtectionResultRows.Build(this, false, AsStrings, ShowPassMsgs);
        }
    }

    public partial class MotorResult : ProtectionResult
    {
        public MotorResult(CGraphElement Element, CGraphElement Pd, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd, string.Empty, ProtectionType, Status, Condition) { }
        public MotorResult(CGraphElement Element, CGraphElement Pd, string Location, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd, Location, ProtectionType, Status, Condition) { }
        internal MotorResult(DbDataReader Reader) : base(Reader) { }

        public override string CreateInsertStatement()
        {
            return BaseInsertStatement(AutoStarReportTableNames.Motor);
        }
    }

    public partial class MotorTable : List<MotorResult>, IResultTable
    {
        public void PopulateTable(AutoStarReportDB db)
        {
            Clear();
            DbCommand cmd = db.GetCommand();
            if (cmd != null)
            {
                cmd.CommandText = AutoStarReportDB.CreateSelectStatement(AutoStarReportTableNames.Motor);
                DbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    Add(new MotorResult(reader));
                }
                reader.Close();
                cmd.Dispose();
            }
        }

        public bool DoConversion(AutoStarReportDB db)
        {
            return true;
        }

        public DataTable GetViewerRows(bool AsStrings, bool ShowPassMsgs)
        {
            return ProtectionResultRows.Build(this, false, AsStrings, ShowPassMsgs);
        }
    }

    public partial class GeneratorResult : ProtectionResult
    {
        public GeneratorResult(CGraphElement Element, CGraphElement Pd, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd, string.Empty, ProtectionType, Status, Condition) { }
        public GeneratorResult(CGraphElement Element, CGraphElement Pd, string Location, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd, Location, ProtectionType, Status, Condition) { }
        internal GeneratorResult(DbDataReader Reader) : base(Reader) { }

        public override string CreateInsertStatement()
        {
            return BaseInsertStatement(AutoStarReportTableNames.Generator);
        }
    }

    public partial class GeneratorTable : List<GeneratorResult>, IResultTable
    {
        public void PopulateTable(AutoStarReportDB db)
        {
            Clear();
            DbCommand cmd = db.GetCommand();
            if (cmd != null)
            {
                cmd.CommandText = AutoStarReportDB.CreateSelectStatement(AutoStarReportTableNames.Generator);
                DbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    Add(new GeneratorResult(reader));
                }
                reader.Close();
                cmd.Dispose();
            }
        }

        public bool DoConversion(AutoStarReportDB db)
        {
            return true;
        }

        public DataTable GetViewerRows(bool AsStrings, bool ShowPassMsgs)
        {
            return ProtectionResultRows.Build(this, false, AsStrings, ShowPassMsgs);
        }
    }

    /// <summary>A finding of the coordination of two devices (shapes) over a current range.</summary>
    public class CoordinationResult : BaseResult, IComparable
    {
        protected string m_DownStreamPD = string.Empty;
        protected string m_UpStreamPD = string.Empty;
        protected float m_AmpRangeLow;
        protected float m_AmpRangeHigh;
        protected string m_FaultType = string.Empty;
        protected string m_ZoneID = string.Empty;
        protected int m_Group;
        protected ZoneType m_ZoneType = ZoneType.Unknown;

        public CoordinationResult(IntegratedShape DownStream, IntegratedShape UpStream, RuleResultStatus Status,
            float AmpRangeLow, float AmpRangeHigh, string Condition, string FaultType, string ZoneID, int Group, ZoneType ZType)
        {
            m_DownStreamPD = TopCurveIDs(DownStream);
            m_UpStreamPD = TopCurveIDs(UpStream);
            m_ElementID = m_DownStreamPD;
            m_Status = Status;
            m_Condition = Condition ?? string.Empty;
            m_AmpRangeLow = AmpRangeLow;
            m_AmpRangeHigh = AmpRangeHigh;
            m_FaultType = FaultType ?? string.Empty;
            m_ZoneID = ZoneID ?? string.Empty;
            m_Group = Group;
            m_ZoneType = ZType;
        }

        internal CoordinationResult(DbDataReader Reader)
            : base(Reader)
        {
            m_DownStreamPD = ReadString(Reader, AutoStarReportColumns.DownStreamPD);
            m_UpStreamPD = ReadString(Reader, AutoStarReportColumns.UpStreamPD);
            m_FaultType = ReadString(Reader, AutoStarReportColumns.FaultType);
            m_ZoneID = ReadString(Reader, AutoStarReportColumns.ZoneID);
            string zoneType = ReadString(Reader, AutoStarReportColumns.ZoneType);
            if (zoneType.Length > 0)
                m_ZoneType = (ZoneType)Enum.Parse(typeof(ZoneType), zoneType);
            int pos = Reader.GetOrdinal(AutoStarReportColumns.AmpRangeLow.ToString());
            if (ValidData(Reader, pos))
                m_AmpRangeLow = Convert.ToSingle(Reader.GetValue(pos));
            pos = Reader.GetOrdinal(AutoStarReportColumns.AmpRangeHigh.ToString());
            if (ValidData(Reader, pos))
                m_AmpRangeHigh = Convert.ToSingle(Reader.GetValue(pos));
            pos = Reader.GetOrdinal(AutoStarReportColumns.GroupNum.ToString());
            if (ValidData(Reader, pos))
                m_Group = Convert.ToInt32(Reader.GetValue(pos));
        }

        string ReadString(DbDataReader Reader, AutoStarReportColumns Column)
        {
            int pos = Reader.GetOrdinal(Column.ToString());
            return ValidData(Reader, pos) ? Convert.ToString(Reader.GetValue(pos)) : string.Empty;
        }

        /// <summary>The IDs of the devices a shape is built from, joined with commas.</summary>
        static string TopCurveIDs(IntegratedShape Shape)
        {
            List<string> ids = new List<string>();
            if (Shape != null)
            {
                foreach (CGraphElement curve in Shape.m_TopCurves)
                {
                    string id = curve.VeryTop.ID;
                    if (!ids.Contains(id))
                        ids.Add(id);
                }
            }
            return string.Join(",", ids.ToArray());
        }

        public string DownStreamPD { get { return m_DownStreamPD; } }
        public string UpStreamPD { get { return m_UpStreamPD; } }
        public float AmpRangeLow { get { return m_AmpRangeLow; } }
        public float AmpRangeHigh { get { return m_AmpRangeHigh; } }
        public string FaultType { get { return m_FaultType; } }
        public string ZoneID { get { return m_ZoneID; } }
        public int Group { get { return m_Group; } }
        public ZoneType ZoneType { get { return m_ZoneType; } }

        public override List<DbParameter> GetParamters(AutoStarReportDB reportDb)
        {
            List<DbParameter> param = base.GetParamters(reportDb);
            Add(param, reportDb, AutoStarReportColumns.DownStreamPD, DbType.String, m_DownStreamPD);
            Add(param, reportDb, AutoStarReportColumns.UpStreamPD, DbType.String, m_UpStreamPD);
            Add(param, reportDb, AutoStarReportColumns.AmpRangeLow, DbType.Single, m_AmpRangeLow);
            Add(param, reportDb, AutoStarReportColumns.AmpRangeHigh, DbType.Single, m_AmpRangeHigh);
            Add(param, reportDb, AutoStarReportColumns.FaultType, DbType.String, m_FaultType);
            Add(param, reportDb, AutoStarReportColumns.ZoneID, DbType.String, m_ZoneID);
            Add(param, reportDb, AutoStarReportColumns.GroupNum, DbType.Int32, m_Group);
            Add(param, reportDb, AutoStarReportColumns.ZoneType, DbType.String, m_ZoneType.ToString());
            return param;
        }

        static void Add(List<DbParameter> Param, AutoStarReportDB ReportDb, AutoStarReportColumns Column, DbType Type, object Value)
        {
            DbParameter p = ReportDb.MakeParamenter(FieldArg(Column), Type);
            p.Value = Value;
            Param.Add(p);
        }

        static readonly AutoStarReportColumns[] s_Columns = {
            AutoStarReportColumns.DownStreamPD, AutoStarReportColumns.UpStreamPD, AutoStarReportColumns.AmpRangeLow,
            AutoStarReportColumns.AmpRangeHigh, AutoStarReportColumns.FaultType, AutoStarReportColumns.ZoneID,
            AutoStarReportColumns.GroupNum, AutoStarReportColumns.ZoneType };

        public override string SqlColumns()
        {
            return base.SqlColumns() + "," + string.Join(",", Array.ConvertAll(s_Columns, c => c.ToString()));
        }

        public override string SqlParams()
        {
            return base.SqlParams() + "," + string.Join(",", Array.ConvertAll(s_Columns, c => FieldArg(c)));
        }

        public override string CreateInsertStatement()
        {
            return BaseInsertStatement(AutoStarReportTableNames.Coordination);
        }

        public override string Message
        {
            get { return string.Format(" - {0} / {1} : {2}", m_UpStreamPD, m_DownStreamPD, m_Condition); }
        }

        /// <summary>By zone, then fault type, then group, then the current range.</summary>
        public int CompareTo(object obj)
        {
            CoordinationResult other = obj as CoordinationResult;
            if (other == null)
                return 1;
            int result = string.CompareOrdinal(m_ZoneID, other.m_ZoneID);
            if (result == 0)
                result = string.CompareOrdinal(m_FaultType, other.m_FaultType);
            if (result == 0)
                result = m_Group.CompareTo(other.m_Group);
            if (result == 0)
                result = m_AmpRangeLow.CompareTo(other.m_AmpRangeLow);
            if (result == 0)
                result = string.CompareOrdinal(m_Condition, other.m_Condition);
            return result;
        }

        public override string ToString()
        {
            return string.Format("{0}, {1}, {2}, {3}, {4}-{5} - {6}, {7} - {8}", m_ZoneID, m_FaultType, m_Group,
                m_UpStreamPD + "/" + m_DownStreamPD, m_AmpRangeLow, m_AmpRangeHigh, m_ZoneType, m_Status, m_Condition);
        }
    }

    public class CoordinationTable : List<CoordinationResult>, IResultTable
    {
        public void PopulateTable(AutoStarReportDB db)
        {
            Clear();
            DbCommand cmd = db.GetCommand();
            if (cmd != null)
            {
                cmd.CommandText = AutoStarReportDB.CreateSelectStatement(AutoStarReportTableNames.Coordination);
                DbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    Add(new CoordinationResult(reader));
                }
                reader.Close();
                cmd.Dispose();
            }
        }

        public bool DoConversion(AutoStarReportDB db)
        {
            return true;
        }

        public DataTable GetViewerRows(bool AsStrings, bool ShowPassMsgs)
        {
            Sort();
            DataTable Data = new DataTable();
            Data.Columns.Add(new DataColumn("Status", AsStrings ? typeof(string) : typeof(int)));
            Data.Columns.Add(new DataColumn("ZoneID", typeof(string)));
            Data.Columns.Add(new DataColumn("FaultType", typeof(string)));
            Data.Columns.Add(new DataColumn("Group", typeof(int)));
            Data.Columns.Add(new DataColumn("UpStreamPD", typeof(string)));
            Data.Columns.Add(new DataColumn("DownStreamPD", typeof(string)));
            Data.Columns.Add(new DataColumn("AmpRangeLow", typeof(float)));
            Data.Columns.Add(new DataColumn("AmpRangeHigh", typeof(float)));
            Data.Columns.Add(new DataColumn("Condition", typeof(string)));
            for (int i = 0; i < Count; i++)
            {
                CoordinationResult result = this[i];
                if (0 < i && result.CompareTo(this[i - 1]) == 0)
                    continue;
                object status = AsStrings ? (object)AutoStarReportDB.ResultsStrings[result.Status] : (object)(int)result.Status;
                string message = (result.Status != RuleResultStatus.Passed || ShowPassMsgs) ? result.Condition : string.Empty;
                Data.Rows.Add(new object[] { status, result.ZoneID, result.FaultType, result.Group, result.UpStreamPD,
                    result.DownStreamPD, result.AmpRangeLow, result.AmpRangeHigh, message });
            }
            return Data;
        }
    }

    /// <summary>The viewer rows of a protection result tab: one row per distinct result, passed
    /// conditions shown only when asked.</summary>
    internal static class ProtectionResultRows
    {
        internal static DataTable Build<T>(List<T> Results, bool HasLocation, bool AsStrings, bool ShowPassMsgs) where T : ProtectionResult
        {
            Results.Sort(delegate (T a, T b) { return a.CompareTo(b); });
            DataTable Data = new DataTable();
            Data.Columns.Add(new DataColumn("Status", AsStrings ? typeof(string) : typeof(int)));
            Data.Columns.Add(new DataColumn("ID", typeof(string)));
            Data.Columns.Add(new DataColumn("PDElementID", typeof(string)));
            Data.Columns.Add(new DataColumn("PDElementType", typeof(string)));
            if (HasLocation)
                Data.Columns.Add(new DataColumn("Location", typeof(string)));
            Data.Columns.Add(new DataColumn("ProtectionType", typeof(string)));
            Data.Columns.Add(new DataColumn("Condition", typeof(string)));
            for (int i = 0; i < Results.Count; i++)
            {
                T result = Results[i];
                if (0 < i && result.CompareTo(Results[i - 1]) == 0)
                    continue;
                object status = AsStrings ? (object)AutoStarReportDB.ResultsStrings[result.Status] : (object)(int)result.Status;
                string message = (result.Status != RuleResultStatus.Passed || ShowPassMsgs) ? result.Condition : string.Empty;
                List<object> row = new List<object> { status, result.ElementID, result.ProtectiveDeviceID, result.ProtectiveDeviceType };
                if (HasLocation)
                    row.Add(result.Location);
                row.Add(result.ProtectionType);
                row.Add(message);
                Data.Rows.Add(row.ToArray());
            }
            return Data;
        }
    }
}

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

    public class BusTable : List<BusResult>, IResultTable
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

    public class CableTable : List<CableResult>, IResultTable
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

    public class TransformerTable : List<TransformerResult>, IResultTable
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

    public class LoadResult : ProtectionResult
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

    public class LoadTable : List<LoadResult>, IResultTable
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

    public class MotorResult : ProtectionResult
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

    public class MotorTable : List<MotorResult>, IResultTable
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

    public class GeneratorResult : ProtectionResult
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

    public class GeneratorTable : List<GeneratorResult>, IResultTable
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

using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using ZentaRa;

namespace ALDANEX
{
    /// <summary>
    /// Archived samples of one tag: the last sample before a period, then the period's samples.
    /// </summary>
    public class HistoryTagsDataTable : TypedTableBase<HistoryTagsRow>
    {
        public HistoryTagsDataTable()
        {
            TableName = "HistoryTags";
            Columns.Add("TAGID", typeof(short));
            Columns.Add("AtTime", typeof(DateTime));
            Columns.Add("FlValue", typeof(float));
            Columns.Add("PtQuality", typeof(int));
            Columns.Add("FlValuePrev", typeof(float));
        }

        public int Count { get { return Rows.Count; } }

        public HistoryTagsRow this[int index] { get { return (HistoryTagsRow)Rows[index]; } }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new HistoryTagsRow(builder); }

        protected override Type GetRowType() { return typeof(HistoryTagsRow); }
    }

    public class HistoryTagsRow : DataRow
    {
        internal HistoryTagsRow(DataRowBuilder builder) : base(builder) { }

        public short TAGID { get { return (short)this["TAGID"]; } set { this["TAGID"] = value; } }
        public DateTime AtTime { get { return (DateTime)this["AtTime"]; } set { this["AtTime"] = value; } }
        public float FlValue { get { return IsNull("FlValue") ? 0f : (float)this["FlValue"]; } set { this["FlValue"] = value; } }
        public int PtQuality { get { return IsNull("PtQuality") ? 0 : (int)this["PtQuality"]; } set { this["PtQuality"] = value; } }
        public float FlValuePrev { get { return IsNull("FlValuePrev") ? 0f : (float)this["FlValuePrev"]; } set { this["FlValuePrev"] = value; } }
    }

    /// <summary>
    /// Reads HistoryTags of a daily archive database (ETArcYYYYMMDD, put in place of ETSnapshot
    /// in the connection).
    /// </summary>
    public class HistoryTagsTableAdapter
    {
        private readonly SqlConnection connection;

        public HistoryTagsTableAdapter(string archiveDatabase, ConnectionStringSettings cs)
        {
            connection = new SqlConnection(cs.ConnectionString.Replace("ETSnapshot", archiveDatabase));
        }

        /// <summary>The tag's last sample before start, then its samples of the 15 minutes from start.</summary>
        public HistoryTagsDataTable GetData(short tagID, DateTime start)
        {
            SqlCommand command = new SqlCommand("SELECT TAGID, AtTime, FlValue, PtQuality, FlValuePrev FROM HistoryTags " +
                "WHERE TAGID = @TAGID AND AtTime >= ISNULL((SELECT MAX(AtTime) FROM HistoryTags WHERE TAGID = @TAGID AND AtTime < @Start), @Start) " +
                "AND AtTime < @End ORDER BY AtTime", connection);
            command.Parameters.Add("@TAGID", SqlDbType.SmallInt).Value = tagID;
            command.Parameters.Add("@Start", SqlDbType.DateTime).Value = start;
            command.Parameters.Add("@End", SqlDbType.DateTime).Value = start.AddMinutes(15);
            HistoryTagsDataTable table = new HistoryTagsDataTable();
            new SqlDataAdapter(command).Fill(table);
            return table;
        }
    }

    /// <summary>Descriptions of the metering areas, zones and regions, keyed by their code.</summary>
    public class MAZDescriptionsDataTable : TypedTableBase<MAZDescriptionsRow>
    {
        public MAZDescriptionsDataTable()
        {
            TableName = "MAZDescriptions";
            DataColumn descr = Columns.Add("Descr", typeof(string));
            Columns.Add("Description", typeof(string));
            PrimaryKey = new DataColumn[] { descr };
        }

        public int Count { get { return Rows.Count; } }

        public MAZDescriptionsRow FindByDescr(string Descr) { return (MAZDescriptionsRow)Rows.Find(Descr); }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MAZDescriptionsRow(builder); }

        protected override Type GetRowType() { return typeof(MAZDescriptionsRow); }
    }

    public class MAZDescriptionsRow : DataRow
    {
        internal MAZDescriptionsRow(DataRowBuilder builder) : base(builder) { }

        public string Descr { get { return (string)this["Descr"]; } }
        public string Description { get { return (string)this["Description"]; } }
        public bool IsDescriptionNull() { return IsNull("Description"); }
    }

    /// <summary>Reads MAZDescriptions of the snapshot database.</summary>
    public class MAZDescriptionsTableAdapter
    {
        private readonly SqlConnection connection;

        public MAZDescriptionsTableAdapter(ConnectionStringSettings cs)
        {
            connection = new SqlConnection(cs.ConnectionString);
        }

        public MAZDescriptionsDataTable GetData()
        {
            MAZDescriptionsDataTable table = new MAZDescriptionsDataTable();
            new SqlDataAdapter(new SqlCommand("SELECT Descr, Description FROM MAZDescriptions", connection)).Fill(table);
            return table;
        }
    }

    /// <summary>Reads the tag list (Tags) of the snapshot database.</summary>
    public class TagsTableAdapter
    {
        private readonly SqlConnection connection;

        public TagsTableAdapter(ConnectionStringSettings cs)
        {
            connection = new SqlConnection(cs.ConnectionString);
        }

        public TagsDataTable GetData()
        {
            TagsDataTable table = new TagsDataTable();
            new SqlDataAdapter(new SqlCommand("SELECT TAGID, ComponentName, VarName, Point, MType, MArea, MZone, ElementID, MRegion FROM Tags", connection)).Fill(table);
            return table;
        }
    }
}

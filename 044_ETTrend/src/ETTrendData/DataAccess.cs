using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Globalization;
using System.Security;
using System.Text;
using System.Xml;

namespace ETTrendData
{
    /// <summary>
    /// Reads tags and their values from SQL Server and hands them back as the XML its callers
    /// parse. The server comes from the "ETTrendConnection" connection string; the database of each
    /// query is the one asked for. Tables read:
    ///   ETSnapshot: Tags(TAGID, DatasourceName, DBID, VarName, VarType, AreaNum, AreaName,
    ///               ComponentName), RevisedForecast(TAGID, DateTime, Value)
    ///   ETArcYYYYMMDD: TagData(TAGID, DateTime, Value), one database a UTC day
    ///   ETMonthAvgYYYYM: Forecast(TAGID, DateTime, Value)
    /// Times are UTC; Data elements carry them as invariant "MM/dd/yyyy HH:mm:ss".
    /// </summary>
    public class DataAccess
    {
        private const string SnapshotDB = "ETSnapshot";

        /// <summary>
        /// All tags, or those whose VarName is in tagNames:
        /// &lt;Tags&gt;&lt;Tag TAGID Datasource DBID VarName VarType/&gt;...&lt;/Tags&gt;
        /// (the attribute order is read by index).
        /// </summary>
        public string GetTags(string database, string[] tagNames)
        {
            return QueryTags(database, tagNames, false);
        }

        /// <summary>
        /// Tags that belong to an area, with AreaNum, AreaName and ComponentName.
        /// </summary>
        public string GetAreaTags(string database, string[] tagNames)
        {
            return QueryTags(database, tagNames, true);
        }

        /// <summary>
        /// Tags of snapshotDB having forecast values in the monthly database, in the layout of
        /// GetTags.
        /// </summary>
        public string GetForecastedTags(string database, string snapshotDB)
        {
            StringBuilder xml = new StringBuilder("<Tags>");
            using (SqlConnection connection = Open(snapshotDB))
            using (SqlCommand command = new SqlCommand(
                "SELECT TAGID, DatasourceName, DBID, VarName, VarType FROM Tags WHERE TAGID IN (SELECT TAGID FROM "
                + Quote(database) + ".dbo.Forecast) ORDER BY DatasourceName, VarName", connection))
            using (SqlDataReader reader = command.ExecuteReader())
                while (reader.Read())
                    AppendTag(xml, reader, false);
            return xml.Append("</Tags>").ToString();
        }

        /// <summary>
        /// Values of the requested tags for the request's Date (MM/dd/yyyy, UTC) from that day's
        /// archive. The request is &lt;Datasources Date&gt;&lt;Datasource Name&gt;&lt;Tag TAGID Name Type .../&gt;;
        /// the answer repeats each Datasource and Tag (ForecastType defaults to Real) with its
        /// &lt;Data Date Value/&gt; children.
        /// </summary>
        public string GetDailyTagData(string requestXml)
        {
            XmlDocument request = new XmlDocument();
            request.XmlResolver = null;
            request.LoadXml(requestXml);
            DateTime day = DateTime.ParseExact(request.DocumentElement.GetAttribute("Date"), "MM/dd/yyyy", CultureInfo.InvariantCulture);
            string database = "ETArc" + day.ToString("yyyyMMdd", CultureInfo.InvariantCulture);

            StringBuilder xml = new StringBuilder("<Datasources>");
            foreach (XmlElement datasource in request.DocumentElement.SelectNodes("Datasource"))
            {
                xml.Append("<Datasource Name='").Append(SecurityElement.Escape(datasource.GetAttribute("Name"))).Append("'>");
                foreach (XmlElement tag in datasource.SelectNodes("Tag"))
                {
                    XmlElement answer = (XmlElement)tag.CloneNode(false);
                    if (!answer.HasAttribute("ForecastType"))
                        answer.SetAttribute("ForecastType", "Real");
                    answer.InnerXml = QueryData(database, "TagData", Convert.ToInt32(tag.GetAttribute("TAGID"), CultureInfo.InvariantCulture), null);
                    xml.Append(answer.OuterXml);
                }
                xml.Append("</Datasource>");
            }
            return xml.Append("</Datasources>").ToString();
        }

        /// <summary>
        /// The Data elements of a tag stored in database after lastUpdateTime.
        /// </summary>
        public string GetLiveTagData(DateTime lastUpdateTime, int tagId, string database)
        {
            return QueryData(database, "TagData", tagId, lastUpdateTime.ToUniversalTime());
        }

        /// <summary>
        /// The Data elements of a tag for today (UTC) from today's archive.
        /// </summary>
        public string GetRealTagData(int tagId)
        {
            return QueryData("ETArc" + DateTime.UtcNow.ToString("yyyyMMdd", CultureInfo.InvariantCulture), "TagData", tagId, null);
        }

        /// <summary>
        /// The revised forecast of a tag as Data elements.
        /// </summary>
        public string GetRevTagData(int tagId)
        {
            return QueryData(SnapshotDB, "RevisedForecast", tagId, null);
        }

        private string QueryTags(string database, string[] tagNames, bool areas)
        {
            StringBuilder xml = new StringBuilder("<Tags>");
            using (SqlConnection connection = Open(database))
            using (SqlCommand command = new SqlCommand())
            {
                command.Connection = connection;
                StringBuilder sql = new StringBuilder("SELECT TAGID, DatasourceName, DBID, VarName, VarType, AreaNum, AreaName, ComponentName FROM Tags");
                sql.Append(areas ? " WHERE AreaName IS NOT NULL" : " WHERE 1 = 1");
                if (tagNames != null && tagNames.Length > 0)
                {
                    sql.Append(" AND VarName IN (");
                    for (int i = 0; i < tagNames.Length; i++)
                    {
                        sql.Append(i == 0 ? "@n0" : ", @n" + i);
                        command.Parameters.AddWithValue("@n" + i, (object)tagNames[i] ?? DBNull.Value);
                    }
                    sql.Append(")");
                }
                sql.Append(" ORDER BY DatasourceName, VarName");
                command.CommandText = sql.ToString();
                using (SqlDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        AppendTag(xml, reader, areas);
            }
            return xml.Append("</Tags>").ToString();
        }

        private static void AppendTag(StringBuilder xml, SqlDataReader reader, bool areas)
        {
            xml.Append("<Tag TAGID='").Append(reader["TAGID"]).Append("'");
            Attribute(xml, "Datasource", reader["DatasourceName"]);
            Attribute(xml, "DBID", reader["DBID"]);
            Attribute(xml, "VarName", reader["VarName"]);
            Attribute(xml, "VarType", reader["VarType"]);
            if (areas)
            {
                Attribute(xml, "AreaNum", reader["AreaNum"]);
                Attribute(xml, "AreaName", reader["AreaName"]);
                Attribute(xml, "ComponentName", reader["ComponentName"]);
            }
            xml.Append(" />");
        }

        private static void Attribute(StringBuilder xml, string name, object value)
        {
            xml.Append(' ').Append(name).Append("='").Append(SecurityElement.Escape(Convert.ToString(value, CultureInfo.InvariantCulture))).Append("'");
        }

        private string QueryData(string database, string table, int tagId, DateTime? after)
        {
            StringBuilder xml = new StringBuilder();
            using (SqlConnection connection = Open(database))
            using (SqlCommand command = new SqlCommand("SELECT DateTime, Value FROM " + Quote(table) + " WHERE TAGID = @tagId"
                + (after.HasValue ? " AND DateTime > @after" : "") + " ORDER BY DateTime", connection))
            {
                command.Parameters.AddWithValue("@tagId", tagId);
                if (after.HasValue)
                    command.Parameters.AddWithValue("@after", after.Value);
                using (SqlDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        xml.Append(DataElement(reader.GetDateTime(0), Convert.ToDouble(reader.GetValue(1), CultureInfo.InvariantCulture)));
            }
            return xml.ToString();
        }

        /// <summary>
        /// One value as the callers read it: &lt;Data Date='MM/dd/yyyy HH:mm:ss' Value='1.5' /&gt;.
        /// </summary>
        private static string DataElement(DateTime utc, double value)
        {
            return "<Data Date='" + utc.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture)
                + "' Value='" + value.ToString("R", CultureInfo.InvariantCulture) + "' />";
        }

        private static string Quote(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        private static SqlConnection Open(string database)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["ETTrendConnection"];
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(settings == null ? "Data Source=localhost;Integrated Security=True" : settings.ConnectionString);
            builder.InitialCatalog = database;
            SqlConnection connection = new SqlConnection(builder.ConnectionString);
            connection.Open();
            return connection;
        }
    }
}

// Stand-in of CrystalDecisions.Shared: the option, log-on and kind types the callers use.
namespace CrystalDecisions.Shared
{
    public enum ReportObjectKind { FieldObject, TextObject, SubreportObject }

    public enum OpenReportMethod { OpenReportByDefault, OpenReportByTempCopy }

    public enum ExportDestinationType { NoDestination, DiskFile }

    public enum ExportFormatType { NoFormat, PortableDocFormat, WordForWindows, Excel, RichText }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class ExportOptions
    {
        public ExportDestinationType ExportDestinationType { get; set; }
        public ExportFormatType ExportFormatType { get; set; }
        public object ExportDestinationOptions { get; set; }
    }

    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        public bool AllowCustomConnection { get; set; }

        public void SetConnection(string server, string database, string user, string password)
        {
            ServerName = server;
            DatabaseName = database;
            UserID = user;
            Password = password;
        }
    }

    public class TableLogOnInfo
    {
        ConnectionInfo connectionInfo = new ConnectionInfo();
        public ConnectionInfo ConnectionInfo { get { return connectionInfo; } set { connectionInfo = value; } }
    }
}

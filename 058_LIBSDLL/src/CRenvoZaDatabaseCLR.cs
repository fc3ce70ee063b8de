/*
 * Holds one process-wide SQL Server Compact connection and reader as static fields.
 */
using System.Data.SqlServerCe;

public class CRenvoZaDatabaseCLR
{
    public static SqlCeConnection m_odbcConn = null;
    public static SqlCeDataReader  m_odbcReader = null;
}

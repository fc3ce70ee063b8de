using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Diagnostics;
using System.Globalization;
using System.IO;

/// <summary>
/// Helper functions of the comparison module: file attributes, row filling, table updates and
/// trace output.
/// </summary>
static class Module1
{
    /// <summary>
    /// The SQL Server Compact connection string for the file an OLE DB connection names: its Data
    /// Source only (the provider and the SSCE: keys are OLE DB's).
    /// </summary>
    public static string GetConnectionStringFromOleDb(OleDbConnection dbConn)
    {
        var builder = new DbConnectionStringBuilder();
        builder.ConnectionString = dbConn.ConnectionString;
        object dataSource;
        if (!builder.TryGetValue("Data Source", out dataSource))
            return null;
        return string.Format("Data Source=\"{0}\";", Convert.ToString(dataSource).Trim('"'));
    }

    public static void PrintValues(DataTable table, string label)
    {
        Trace.WriteLine(label);
        foreach (DataRow row in table.Rows)
        {
            string line = string.Empty;
            foreach (DataColumn col in table.Columns)
                line += "\t" + row[col];
            Trace.WriteLine(line);
        }
    }

    public static void Row_Changed(object sender, DataRowChangeEventArgs e)
    {
        Trace.WriteLine(string.Format("Row_Changed Event: table={0}; action={1}", ((DataTable)sender).TableName, e.Action));
    }

    /// <summary>DBNull and null give an empty string.</summary>
    public static string SafeConvert_string(object value)
    {
        if (value == null || value == DBNull.Value)
            return string.Empty;
        return Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    /// <summary>Clears read-only and the other attributes; a file that is not there yet is left alone.</summary>
    public static void SetFileNormal(string fileName)
    {
        try
        {
            File.SetAttributes(fileName, FileAttributes.Normal);
        }
        catch (FileNotFoundException)
        {
        }
    }

    public static void SetFileNormalIfExists(string fileName)
    {
        if (File.Exists(fileName))
            File.SetAttributes(fileName, FileAttributes.Normal);
    }

    /// <summary>
    /// Puts field index of a '|'-separated report line into the column, trimmed of the padding the
    /// trace lines use and cut to the column's width (a width of -1 or 0 is unlimited).
    /// </summary>
    public static void SetRowData(DataRow row, string columnName, string[] fields, int[] widths, int index)
    {
        string value = index < fields.Length ? fields[index].Trim() : string.Empty;
        if (widths != null && index < widths.Length && widths[index] > 0 && value.Length > widths[index])
            value = value.Substring(0, widths[index]);
        row[columnName] = value;
    }

    /// <summary>Writes the table's changes back through the adapter on the given connection.</summary>
    public static void UpdateTablesEx(OleDbConnection conn, DataTable table, OleDbDataAdapter adapter)
    {
        if (adapter.SelectCommand != null)
            adapter.SelectCommand.Connection = conn;
        bool opened = false;
        if (conn.State == ConnectionState.Closed)
        {
            conn.Open();
            opened = true;
        }
        try
        {
            adapter.Update(table);
        }
        finally
        {
            if (opened)
                conn.Close();
        }
    }
}

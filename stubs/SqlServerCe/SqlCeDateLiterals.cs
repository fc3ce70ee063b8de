// Stand-in of SQL Server Compact's date literals: SQL Server Compact turns a quoted date and time
// ('12/13/2026 15:00:44', as DateTime.ToString() writes it) into a datetime value when it is
// stored. SQLite keeps text, which Mono.Data.Sqlite reads back as a date only in ISO 8601 form,
// so such literals are rewritten to 'yyyy-MM-dd HH:mm:ss' on the way in.
using System.Globalization;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    internal static class SqlCeDateLiterals
    {
        static readonly Regex Literal = new Regex(@"'(\d{1,4}[/.-]\d{1,2}[/.-]\d{1,4} \d{1,2}:\d{2}(:\d{2})?( ?[AaPp][Mm])?)'");

        public static string ToIso(string sql)
        {
            return Literal.Replace(sql, m =>
            {
                DateTime value;
                if (DateTime.TryParse(m.Groups[1].Value, CultureInfo.CurrentCulture, DateTimeStyles.None, out value)
                    || DateTime.TryParse(m.Groups[1].Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
                    return "'" + value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                return m.Value;
            });
        }
    }
}

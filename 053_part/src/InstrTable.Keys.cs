using System;
using System.Data;
using System.Globalization;

partial class InstrTable
{
    /// <summary>
    /// Two rows have equal keys when every key column holds the same value in both: both DBNull,
    /// or equal values (compared as invariant text when the two tables give the column different
    /// types).
    /// </summary>
    public bool AreKeysEqual(DataRowView row1, DataRowView row2, DataColumn[] keys)
    {
        foreach (DataColumn key in keys)
        {
            object v1 = row1[key.ColumnName];
            object v2 = row2[key.ColumnName];
            bool null1 = v1 == null || v1 == DBNull.Value;
            bool null2 = v2 == null || v2 == DBNull.Value;
            if (null1 || null2)
            {
                if (null1 != null2)
                    return false;
                continue;
            }
            if (!v1.Equals(v2) && !string.Equals(Convert.ToString(v1, CultureInfo.InvariantCulture), Convert.ToString(v2, CultureInfo.InvariantCulture), StringComparison.Ordinal))
                return false;
        }
        return true;
    }
}

/*
 * Base for one table read from a Database. A subclass supplies the column list, and ReadData
 * selects those columns from the named table and copies every row into an in-memory DataTable for
 * the subclass getters. With no column list, nothing is read.
 */
using System.Text;
using System.Data;
using System.Data.Common;


namespace MelteRix
{
    public class DatabaseTable
    {
        private Database m_DataBase = null;

        protected DataTable m_Data = null;

        private bool m_IsError = false;
        private string m_TableName = string.Empty;

        public DatabaseTable(Database DataBase, string TableName)
        {
            m_DataBase = DataBase;
            m_TableName = TableName;
        }

        protected virtual string[] ColumnNames
        {
            get { return null; }
        }

        public DataTable Data
        {
            get { return m_Data; }
        }

        /// <summary>
        /// Needs m_Data to exist: it is null before ReadData, and after a read with no columns or a
        /// connection that could not be opened.
        /// </summary>
        public int RowCount
        {
            get { return m_Data.Rows.Count; }
        }

        public bool IsError
        {
            get { return m_IsError; }
        }

        public virtual DataTable ReadData()
        {
            // Clearing first means a failed open or an empty column list leaves Data null instead
            // of keeping the previous result.
            m_Data = null;
            if ((ColumnNames != null) && (ColumnNames.Length>0))
            {
                if (m_DataBase.OpenConnection())
                {
                    m_Data = new DataTable();

                    DbCommand command = m_DataBase.GetCommand();
                    // At this point m_Data is already a new empty table, so RowCount reads 0
                    // rather than throwing.
                    if(command == null)
                    {
                        m_IsError = true;
                        return null;
                    }
                    command.CommandText = SelectStatement;

                    for (int i = 0; i < ColumnNames.Length; i++)
                    {
                        // Columns are typed object and added in ColumnNames order, so subclass
                        // getters can read a cell by position or by name.
                        DataColumn Column = new DataColumn(ColumnNames[i], typeof(object));
                        m_Data.Columns.Add(Column);
                    }

                    DbDataReader Reader = command.ExecuteReader();

                    while (Reader.Read())
                    {
                        DataRow DBRow = m_Data.NewRow();
                        for (int i = 0; i < ColumnNames.Length; i++)
                        {
                            // GetOrdinal finds each column by name in the result. A null value is
                            // skipped, which leaves the cell at DBNull.
                            int column = Reader.GetOrdinal(ColumnNames[i]);
                            if (Database.ValidData(Reader, column))
                            {
                                object Data = Reader.GetValue(column);
                                DBRow[ColumnNames[i]] = Data;
                            }
                        }
                        m_Data.Rows.Add(DBRow);
                    }
                    Reader.Close();
                    command.Dispose();
                }
                else
                {
                    m_IsError = true;
                }
            }
            return m_Data;
        }

        /// <summary>
        /// Builds a bracketed column list. For names A and B in table T it yields SELECT [A], [B]
        /// FROM [T], with the last name's closing bracket supplied by the FROM part.
        /// </summary>
        protected string SelectStatement
        {
            get
            {
                StringBuilder statement = new StringBuilder();
                statement.Append("SELECT ");
                for (int i = 0; i < ColumnNames.Length; i++)
                {
                    statement.Append("[");
                    statement.Append(ColumnNames[i]);
                    if (i < ColumnNames.Length - 1)
                    {
                        statement.Append("], ");
                    }
                }
                statement.Append("] FROM [");
                statement.Append(m_TableName);
                statement.Append("]");
                return statement.ToString();
            }
        }
    }
}

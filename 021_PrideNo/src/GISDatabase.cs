/*
 * Opens a Jet OLE DB database file and loads a table-mapping table and a field-mapping table into
 * one DataSet, linked as parent and child. Before loading, it writes a property name from
 * ETCommonProps into ETAPField of the field-mapping row whose trimmed Field3P is OBJECTID. The
 * connection, the DataSet and both adapters with their generated update commands are kept in
 * fields after the method returns.
 */
using System;
using System.Data.OleDb;
using TormeLia;
using TELTERIX;
using System.Data;

namespace PrideNo
{
    class GISDatabase
    {
        private OleDbConnection m_con;
        /// <summary>
        /// Created once in the constructor; it supplies the XML tag passed to ETCommonProps.
        /// </summary>
        private NortaNo m_GU;
        private string m_sFieldMap;
        private DataSet m_dsMap;
        private OleDbDataAdapter m_adTable;
        private OleDbDataAdapter m_adField;

        public GISDatabase()
        {
            m_GU = new NortaNo();
        }

        /// <summary>
        /// Returns the linked DataSet, or null when an OleDbException is raised while opening,
        /// querying or filling; other exceptions pass to the caller.
        /// </summary>
        public DataSet RefreshMappingTable(string ProjectPathAndName, string sFieldMap, string m_sTableMap)
        {
            string sConnection;
            DataRelation mapTableRelation;
            bool blMapMigrate = true;

            m_sFieldMap = sFieldMap;
            try
            {
                sConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ProjectPathAndName;
                m_con = new OleDbConnection();
                m_con.ConnectionString = sConnection;
                m_con.Open();

                // Any failure in this update is swallowed and loading goes on, so a missing row or
                // column does not stop the mapping tables from being read.
                try
                {
                    OleDbCommand updateCommand = new OleDbCommand();
                    ETCommonProps oComProps;
                    String sSQL;
                    object oPropName;
                    updateCommand.CommandType = System.Data.CommandType.Text;
                    updateCommand.Connection = m_con;
                    if (blMapMigrate)
                    {
                        oComProps = new ETCommonProps(m_GU.DevXMLTag(E_Num.R_ArcGIS), blMapMigrate);
                        oPropName = oComProps.PropNames[0];
                        sSQL = string.Format("UPDATE {0} SET [ETAPField] = ? WHERE Trim([Field3P]) = 'OBJECTID'", m_sFieldMap);
                    }
                    else
                    {
                        oComProps = new ETCommonProps(m_GU.DevXMLTag(E_Num.O_ArcGIS), blMapMigrate);
                        oPropName = oComProps.PropNames[33];
                        sSQL = string.Format("UPDATE {0} SET [ETAPField] = ? WHERE Trim([Field3P]) = 'OBJECTID'", m_sFieldMap);
                    }
                    oComProps = null;

                    updateCommand.CommandText = sSQL;
                    // OLE DB binds parameters by position to the ? marker, so only the order
                    // matters here; the one value fills the one placeholder.
                    updateCommand.Parameters.AddWithValue("@ETAPField", oPropName);
                    updateCommand.ExecuteNonQuery();
                    updateCommand.Dispose();
                    updateCommand = null;
                }
                catch
                {
                }

                m_dsMap = new DataSet();

                // Adapter for Table mapping
                OleDbCommand tableMapCommand = new OleDbCommand();

                tableMapCommand.CommandType = System.Data.CommandType.Text;
                tableMapCommand.Connection = m_con;
                tableMapCommand.CommandText = string.Format("SELECT * FROM {0}", m_sTableMap);
                m_adTable = new OleDbDataAdapter();
                m_adTable.SelectCommand = tableMapCommand;
                // The builder derives the update command from the SELECT, which must return a
                // primary key or unique column, or GetUpdateCommand throws.
                OleDbCommandBuilder updCmd1 = new OleDbCommandBuilder(m_adTable);
                m_adTable.UpdateCommand = updCmd1.GetUpdateCommand();
                m_adTable.Fill(m_dsMap, m_sTableMap);

                // Adapter for Field mapping
                OleDbCommand fieldMapCommand = new OleDbCommand();

                fieldMapCommand.CommandType = System.Data.CommandType.Text;
                fieldMapCommand.Connection = m_con;
                fieldMapCommand.CommandText = string.Format("SELECT * FROM {0}", m_sFieldMap);
                m_adField = new OleDbDataAdapter();
                m_adField.SelectCommand = fieldMapCommand;
                OleDbCommandBuilder updCmd2 = new OleDbCommandBuilder(m_adField);
                m_adField.UpdateCommand = updCmd2.GetUpdateCommand();
                m_adField.Fill(m_dsMap, m_sFieldMap);

                // With default constraints, Table3P must be unique in the table map and each
                // non-null WSOrTable3P must match a Table3P, or Add throws; that exception is not
                // an OleDbException, so it is not caught below.
                mapTableRelation = new DataRelation("TableField", m_dsMap.Tables[m_sTableMap].Columns["Table3P"], m_dsMap.Tables[m_sFieldMap].Columns["WSOrTable3P"]);
                m_dsMap.Relations.Add(mapTableRelation);
                return m_dsMap;
            }
            catch (OleDbException)
            {
                return null;
            }
        }
    }
}

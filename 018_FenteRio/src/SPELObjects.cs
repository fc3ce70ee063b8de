using System;
using System.Data;
using System.Resources;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace FenteRio
{
    /// <summary>
    /// The class useful to create a dataset based on specific 
    /// content from a XML file
    /// </summary>
    public class SPELObjects
    {
        #region fields

        // Y max and x max defined to transforms some parameters
        public double YMax = 0,XMax = 0;
        private int NumOfTables;

        private ResourceManager rm;
        public string[] m_NodePatterns;
        public string[] m_TableNames;
        public ArrayList m_ExistingTables;
        
        public DataSet m_dsPD;
        private HashSet<string> keepFields;
        public bool fullPublish;
        #endregion

        /// <summary>
        /// Argument-less constructor. Reads the number of tables from the resources,
        /// creates the arrays and the dataset and sets the coordinate fields to keep.
        /// </summary>
        public SPELObjects()
        {
            rm = new ResourceManager("FenteRio.FenteRio", typeof(SPELMain).Assembly);
            // This throws if the resource is missing or not a number; it sets the length of both
            // arrays.
            NumOfTables = Convert.ToInt32((Util.GetMsg(rm, "NumOfTables")));
            m_NodePatterns = new string[NumOfTables];
            m_TableNames = new string[NumOfTables];
            m_dsPD = new DataSet();
            keepFields = new HashSet<string>();
            // X1, Y1, X2, Y2
            keepFields.Add("X1");
            keepFields.Add("Y1");
            keepFields.Add("X2");
            keepFields.Add("Y2");
        }

        /// <summary>
        /// This function set the main table names
        /// </summary>
        public void SetTableNames()
        {

            for (int i = 0; i < NumOfTables; i++)
            {
                // Resource keys are numbered from 0 to NumOfTables - 1.
                m_TableNames[i] = Util.GetMsg(rm, "Table3P_" + Convert.ToString(i));
                m_NodePatterns[i] = Util.GetMsg(rm, "XMLPattern_" + Convert.ToString(i));
            }
        }

        /// <summary>
        /// Function which creates the tables in the dataset
        /// by going to the xml files and extract all the information
        /// </summary>
        public void CreateTableStructs(XmlDocument m_SPDoc)
        {
            XmlNode nodeSelect;

            // The exit tables should not exist in the case of some tables in the 3p mapped fields 
            // are removed from the xml file
            ArrayList tablesNotExist = new ArrayList();
          
            // The index of the String Array where the table name is found - it is used to 
            // retrieve the xml pattern
            int indexInArray;

            foreach (string TableName in m_ExistingTables)
            {
                // Table names and node patterns share an index, so SetTableNames must run first. A
                // name that is not in m_TableNames is skipped but still stays in the list.
                indexInArray = Array.IndexOf(m_TableNames, TableName); nodeSelect = null;
                if (indexInArray >= 0)
                { 
                    nodeSelect = m_SPDoc.SelectSingleNode(m_NodePatterns[indexInArray]);
                    // Go get the xml population based on the node pattern
                    if (nodeSelect != null) { Add3PTableInDataSet(nodeSelect, TableName); }
                    else { tablesNotExist.Add(TableName);}
                }
            }

            // Check if any tables does not exist
            // Removing them from the available tables
            tablesNotExist.TrimToSize();
            foreach (string tableName in tablesNotExist)
            {
                m_ExistingTables.Remove(tableName);
            }
            m_ExistingTables.TrimToSize();
        }

        /// <summary>
        /// This function create a data table depending on the table name and the 
        /// xml pattern we give it
        /// </summary>
        /// <param name="node"></param>
        /// <param name="TableName"></param>
        private void Add3PTableInDataSet(XmlNode node, string TableName)
        {
            XmlNodeList nodelist;

            DataTable dataTable = new DataTable(TableName);
            // SelectNodes are two xpath separated by union operator |, V. 29781
            nodelist = node.SelectNodes("@* | .//@*");

            DataColumn dataColumn;

            foreach (XmlNode xmlNode in nodelist)
            {
                dataColumn = new DataColumn();
                dataColumn.ColumnName = xmlNode.Name;
                // We will allow a dbnull type null will be returned 
                // in case the attribute does not exist
                dataColumn.AllowDBNull = true;
                dataColumn.DataType = Type.GetType("System.String");
                // The same attribute name can appear on several descendants; only its first
                // occurrence makes a column.
                if (!dataTable.Columns.Contains(dataColumn.ColumnName))
                {
                    dataTable.Columns.Add(dataColumn);
                }
            }
            // This throws if a table of the same name is already in the dataset, so this method
            // runs once per table name.
            m_dsPD.Tables.Add(dataTable);
        }

        /// <summary>
        /// Function to Get the mapped data based on the mapped fields
        /// The m_dsPD of type dataset is populated by all the table available in the XML file
        /// We need for each table to remove all the fields which does not match with 
        /// the mapping between our table and SmartPlant interface
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="MappedFields"></param>
        /// <returns></returns>
        public DataTable GetMappedData(string TableName, ArrayList MappedFields)
        {
            // This cast throws if any mapped field is not a string.
            string[] m_MappedFields = (string[])MappedFields.ToArray(typeof(string));
            DataTable dataTable = m_dsPD.Tables[TableName];
            ArrayList deletedColumns = new ArrayList();
            // An empty table is returned with all its columns, unfiltered and untrimmed.
            if (dataTable.Rows.Count == 0)
                return dataTable;
            // Compare all the columns against the m_MappedFields
            foreach (DataColumn dc in dataTable.Columns)
            {
                if (Array.IndexOf(m_MappedFields, dc.ColumnName) < 0)
                {
                    deletedColumns.Add(dc);
                }
            }
            deletedColumns.TrimToSize();

            foreach (DataColumn index in deletedColumns)
            {
                // Coordinate columns are kept even when they are not mapped, because the value
                // reading step scales them for display.
                if (!keepFields.Contains(index.ColumnName))
                {
                    dataTable.Columns.Remove(index);
                }
            }
            // Do another check to make sure the fields does not exceed 25 char (fixing large file issue)
            trimFieldValue(ref dataTable);

            return dataTable;
        }

        /// <summary>
        /// Function to check the ID values does not exceed 25 char
        /// the target element can not support more than 25 char when we tried
        /// to import 50Mb file
        /// </summary>
        /// <param name="dataTable"></param>
        private void trimFieldValue(ref DataTable dataTable)
        {
            DataColumn dataColumn;
            string fieldValue;
            foreach (DataColumn col in dataTable.Columns)
            {
                dataColumn = col;
                // The column name is compared case-insensitively, so "ItemTag" and "ITEMTAG" are
                // both trimmed.
                if (dataColumn.ColumnName.ToUpper() == "ITEMTAG")
                {
                    foreach (DataRow row in dataTable.Rows)
                    {
                        fieldValue = row[dataColumn].ToString();
                        if (fieldValue.Length > 25)
                        {
                            // Only the first 25 characters are kept, so two tags that share those
                            // characters end up with the same value.
                            row[dataColumn] = row[dataColumn].ToString().Substring(0, 25);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Function to go through the large data in order to create a dictionary object 
        /// instead of looping through the data table each time we would face 
        /// great loss of performance (42 min for 14 Mb  vs 1 min for 35 Mb) 
        /// This dictionary will be accessed by the presenter to retrieve specific 
        /// fields based on the filed values from previous dictionaries created
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public Dictionary<int, Dictionary<string, string>> GenerateDictionary(string tableName)
        {
            Dictionary<int, Dictionary<string, string>> generatedDictionary
                = new Dictionary<int, Dictionary<string, string>>();
            int dictionaryIndex = 1;
            // Make sure the table name exists in the data store
            if (m_dsPD.Tables.Contains(tableName))
            {
                // Iterate from the datatable to generate a key-value pair 
                // based on the column names and its value
                // e.g. value[125] { "BUSID1", "B38428"}
                foreach (DataRow row in m_dsPD.Tables[tableName].Rows)
                {
                    // Keys start at 1, not 0, so they are one higher than the row index used by
                    // GetDataRowForTable. Field<string> returns null for a DBNull cell and Trim
                    // then throws, so every cell must hold a value. Two column names that differ
                    // only by surrounding spaces would collide after Trim and make ToDictionary
                    // throw.
                    generatedDictionary.Add(dictionaryIndex, row.Table.Columns.Cast<DataColumn>()
                        .ToDictionary(col => col.ColumnName.Trim(), col => row.Field<string>(col.ColumnName).Trim()));
                    dictionaryIndex++;
                }
            }
            return generatedDictionary;
        }

        /// <summary>
        /// Function that returns System.Data.DataRow object for a given
        /// table name from m_dsPD to populate the data srores. 
        /// E.g:
        /// Input: "Bus"
        /// Output: DataRow object for bus table
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public DataRow GetDataRowForTable(string tableName, int index = -1)
        {
            if(m_dsPD.Tables.Contains(tableName))
            { 
                // The default index of -1 always gives null; a negative index other than -1
                // reaches the Rows indexer.
                if(index != -1 && (m_dsPD.Tables[tableName].Rows.Count > index))
                { 
                    return m_dsPD.Tables[tableName].Rows[index];
                }
            }
            return null;
        }

        /// <summary>
        /// Function to change the data type from object to string
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public string stringReader(object val)
        {
            // A DBNull value becomes an empty string, so a missing value and an empty one look the
            // same to callers.
            if (val != DBNull.Value) return Convert.ToString(val);
            else return "";
        }

        /// <summary>
        /// Function to retrieve the field values into an ArrayList type
        /// In order to add later the target element
        /// </summary>
        /// <param name="r"></param>
        /// <param name="s3PFields"></param>
        /// <returns></returns>
        public ArrayList GetFieldValues(DataRow r, ArrayList s3PFields)
        {
            string[] strArrData = (string[])s3PFields.ToArray(typeof(string));
            ArrayList fieldValues = new ArrayList();
            foreach (string fi in strArrData)
            {
                // A requested field that has no column yields "", which keeps the output in the
                // same positions as s3PFields.
                if (!r.Table.Columns.Contains(fi))
                {
                    fieldValues.Add("");
                }
                else
                {
                    // Scale the coordinates by 1300 to place them on the display
                    if (keepFields.Contains(fi) && (r[fi].ToString().Length > 0))
                    {
                        if(fi == "X2" || fi=="X1")
                        {
                            if(r[fi].ToString().Length > 0)
                            { 
                            // X values are only scaled by 1300, e.g. "0.5" becomes 650; the inner
                            // length check repeats the outer one.
                            r[fi] = Convert.ToDouble(r[fi]) * 1300d;
                            }
                        }
                        else
                            r[fi] = YMax - Convert.ToDouble(r[fi]) * 1300d;
                        // The absolute value keeps a Y that lies above YMax positive. The row
                        // itself is overwritten, so calling this twice on the same row scales the
                        // value again.
                        r[fi] = Math.Abs(Convert.ToDouble(r[fi]));
                    }
                    fieldValues.Add(stringReader(r[fi]));
                }
            }
            fieldValues.TrimToSize();
            return fieldValues;
        }

        /// <summary>
        /// Function to add a row with the attribute values of the node to the table
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="node"></param>
        public void AddEquipData(string TableName, System.Xml.XmlNode node)
        {
            DataTable dataTable = m_dsPD.Tables[TableName];
            DataRow dataRow = dataTable.NewRow();
            int nColumns = dataTable.Columns.Count;
            object[] dataItemArray = new object[nColumns];

            for (int i = 0; i < nColumns; i++)
            {
                // The name is compared case-sensitively here, unlike the trimming step. Both
                // branches store the same value.
                if (dataTable.Columns[i].ColumnName == "ItemTag")
                {
                    string defaultElementID = String.Empty;
                    string elementID = Util.AttribVal(dataTable.Columns[i].ColumnName, node);
                    if (Util.EqualsDefaultETAPID(elementID, out defaultElementID))
                    {
                        dataItemArray[i] = elementID;
                    }
                    else
                    {
                        dataItemArray[i] = elementID;
                    }
                }
                else
                {
                    // Go to the Attribute value from the xml pattern
                    dataItemArray[i] = Util.AttribVal(dataTable.Columns[i].ColumnName, node);
                }

            }
            // ItemArray follows the column order, so the columns built from the XML and this array
            // stay aligned.
            dataRow.ItemArray = dataItemArray;
            dataTable.Rows.Add(dataRow);
        }
    }
}

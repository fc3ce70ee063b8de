/*
 * Converts every sheet of an Excel workbook after the first two into property mappings and writes
 * them as an XML file next to the workbook. ReadExcelToLibMapSmart loads the file into
 * workbookSmart and exports each remaining sheet to a DataTable. It turns that table's key and
 * value columns into a Hashtable stored under the sheet name in hashTables, then passes the
 * collection to WriteXMLFromHash. Any exception on that path is caught and shows up only as a
 * false return.
 */
using System.Collections;
using System.Data;
using System.IO;
using System.Xml;
using SmartXLS;

namespace ZENREREL.Converts
{
    public class ExcelToXMLReader
    {
        /// <summary>
        /// Maps each sheet name to its Hashtable of key/value pairs. Entries accumulate across
        /// calls, so reading a workbook whose sheet names are already present throws on Add and the
        /// call returns false.
        /// </summary>
        public Hashtable hashTables = new Hashtable();
        private WorkBook workbookSmart= new WorkBook();
        public string LibDBPath = string.Empty;

        public ExcelToXMLReader()
        {
        }
        ~ExcelToXMLReader()
        {
        }
        private void releaseObject(object obj)
        {
            try
            {
                if (obj != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                    obj = null;
                }
            }
            catch (System.Exception ex)
            {
                obj = null;
                System.Windows.Forms.MessageBox.Show("Unable to release the Object " + ex.ToString());
            }
            finally
            {
                System.GC.Collect();
            }
        }
        public bool ReadExcelToLibMapSmart(string dbpath)
        {
            bool success = true;
            LibDBPath = dbpath;
            string ext = Path.GetExtension(dbpath);
            try
            {
                if (string.Compare(ext, ".xlsx") == 0)
                {
                    workbookSmart.readXLSX(dbpath);
                }
                else
                {
                    workbookSmart.read(dbpath);
                }
                DataTable dt = new DataTable();
                // Starts at index 2, so the first two sheets are never converted. A workbook with
                // two or fewer sheets produces an XML file with an empty PropertyMapping.
                for (int i = 2; i < workbookSmart.NumSheets; i++)
                {
                    string sheetName = workbookSmart.getSheetName(i);
                    dt = ExcelSheetToLibDataTableSmart(sheetName);
                    Hashtable ht = ExcelToHash(dt);
                    hashTables.Add(sheetName, (object)ht);
                }
                WriteXMLFromHash(hashTables);
            }
            catch 
            {
                success = false;
            }
            return success;
        }
        private void WriteXMLFromHash(Hashtable hashTables)
        {
            string xmlPath = Path.GetDirectoryName(LibDBPath);
            string fileName = Path.GetFileNameWithoutExtension(LibDBPath);
            // The XML is written beside the source with the same base name, e.g. D:\data\lib.xlsx
            // becomes D:\data\lib.xml, replacing any existing file.
            string writePath = xmlPath + "\\" + fileName + ".xml";
            using (XmlWriter writer = XmlWriter.Create(writePath))
            {
                writer.WriteStartDocument();

                writer.WriteStartElement("CIMMapping");
                    writer.WriteStartElement("ElementMapping");
                    writer.WriteEndElement();
                    writer.WriteStartElement("PropertyMapping");
                        // Each sheet becomes an element named after the sheet, with its pairs
                        // written as attributes. A sheet name that isn't a valid XML name makes
                        // the writer throw. Hashtable enumeration order is unspecified, so the
                        // order of elements and attributes need not follow the workbook.
                        foreach(DictionaryEntry entry in hashTables) 
                        {
                            writer.WriteStartElement(entry.Key.ToString());
                            Hashtable hProp = entry.Value as Hashtable;
                            foreach (DictionaryEntry prop in hProp)
                            {
                                writer.WriteAttributeString(prop.Key.ToString(),prop.Value.ToString());
                            }
                            writer.WriteEndElement();
                        }
                    writer.WriteEndElement();
                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Flush();
            }
        }
        private DataTable ExcelSheetToLibDataTableSmart(string excelString)
        {
            DataTable dt = new DataTable();
            int sheetIndx = workbookSmart.findSheetByName(excelString);

            if (workbookSmart.NumSheets >= sheetIndx)
            {
                // Changes the shared workbook's current sheet before exporting.
                workbookSmart.Sheet = sheetIndx;
                dt = workbookSmart.ExportDataTable();
            }
            return dt;
        }
        private Hashtable ExcelToHash(DataTable fuseDT)
        {
            Hashtable ht = new Hashtable();
            // Data starts at row 4 of the exported table, with the key in column 1 and the value
            // in column 4. For example, a row with "r" in column 1 and "0.5" in column 4 becomes
            // attribute r="0.5". Rows with an empty key or an empty value are skipped.
            for (int i = 4; i < fuseDT.Rows.Count; i++)
            {
                DictionaryEntry ATElemProp;
                ATElemProp = new DictionaryEntry();
                object keyCell = fuseDT.Rows[i][1];
                if (keyCell != null && !string.IsNullOrEmpty(keyCell.ToString()))
                {
                    if (keyCell != null)
                    {
                        ATElemProp.Key = keyCell.ToString();
                    }
                    object valueCell = fuseDT.Rows[i][4];
                    if (valueCell != null && !string.IsNullOrEmpty(valueCell.ToString()))
                    {
                        if (valueCell != null)
                        {
                            ATElemProp.Value = valueCell.ToString();
                        }
                        // A key repeated within one sheet makes Add throw ArgumentException, which
                        // fails the whole read.
                        ht.Add(ATElemProp.Key, ATElemProp.Value);
                    }                    
                }
            }
            return ht;
        }
    }
}

/*
 * Loads an Excel workbook with SmartXLS and fills Helper's property tables from it.
 * ReadExcelToLibMapSmart reads the whole file into the shared workbookSmart field. Then, for each
 * sheet listed in Helper.CIMToNorritixExcelSheetHash, it selects that sheet, exports it to a
 * DataTable and turns the first two columns into a Hashtable that replaces the matching Helper
 * table. Selecting a sheet changes the workbook's current sheet, so the file must be read before
 * any export.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using SmartXLS;
using GarneBex.Converts;
using System.Collections;
namespace ZENREREL.Converts
{
    public class ExcelReader
    {
        /// <summary>
        /// One workbook shared by every method: each read loads into it, and
        /// ExcelSheetToLibDataTableSmart moves its current sheet.
        /// </summary>
        SmartXLS.WorkBook workbookSmart= new WorkBook();

        /// <summary>
        /// Path of the workbook most recently passed to ReadExcelToLibMapSmart.
        /// </summary>
        public string LibDBPath = string.Empty;          
        public ExcelReader()
        {
        }
        ~ExcelReader()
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
            catch (Exception ex)
            {
                obj = null;
                System.Windows.Forms.MessageBox.Show("Unable to release the Object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }       

        public bool ReadXMLToPath(string xmlPath)
        {
            bool success = false;
            return success;
        }
       
        /// <summary>
        /// Each entry of Helper.CIMToNorritixExcelSheetHash pairs a sheet name (key) with its kind
        /// (value). The kind picks which Helper table that sheet's rows replace. Kinds with no case
        /// are skipped.
        /// </summary>
        public bool ReadExcelToLibMapSmart(string dbpath)
        {
            bool success = false;            
            LibDBPath = dbpath;
            string ext = Path.GetExtension(dbpath);
            // string.Compare here is case-sensitive, so only a lowercase ".xlsx" extension uses
            // readXLSX; ".XLSX", ".xls" and every other extension go through read.
            if (string.Compare(ext, ".xlsx") == 0)
            {
                workbookSmart.readXLSX(dbpath);
            }
            else
            {
                workbookSmart.read(dbpath);
            }
            // Reused for every sheet; each matching case overwrites it before hashing.
            DataTable fuseTypeDT = new DataTable();
            foreach (DictionaryEntry def in Helper.CIMToNorritixExcelSheetHash)
            {
                string key = def.Key.ToString();
                switch ((CIMToNORRITIXExcelSheet)def.Value)
                {
                    case CIMToNORRITIXExcelSheet.CIMTOETAP:
                        fuseTypeDT = ExcelSheetToLibDataTableSmart(key);
                        Helper.CIMToNorritixDev = ExcelToHash(fuseTypeDT);
                        break;
                    case CIMToNORRITIXExcelSheet.ACLINESEGMENT:
                        fuseTypeDT = ExcelSheetToLibDataTableSmart(key);
                        Helper.ACLineSegmentPropHash = ExcelToHash(fuseTypeDT);
                        break;
                    case CIMToNORRITIXExcelSheet.BUSBARSECTION:
                        fuseTypeDT = ExcelSheetToLibDataTableSmart(key);
                        Helper.BusBarSectionPropHash = ExcelToHash(fuseTypeDT);
                        break;
                    case CIMToNORRITIXExcelSheet.EQUIVALENTSOURCE:
                        fuseTypeDT = ExcelSheetToLibDataTableSmart(key);
                        Helper.EquivalentSourcePropHash = ExcelToHash(fuseTypeDT);
                        break;
                   
                    case CIMToNORRITIXExcelSheet.FUSE:
                        fuseTypeDT = ExcelSheetToLibDataTableSmart(key);
                        Helper.FusePropHash = ExcelToHash(fuseTypeDT);
                        break;
                    case CIMToNORRITIXExcelSheet.GROUNDDISCONNECTOR:
                        fuseTypeDT = ExcelSheetToLibDataTableSmart(key);
                        Helper.GroundDisconnectorPropHash = ExcelToHash(fuseTypeDT);
                        break;
                     case CIMToNORRITIXExcelSheet.SHUNTCOMPENSATOR:
                        fuseTypeDT = ExcelSheetToLibDataTableSmart(key);
                        Helper.ShuntCompensatorPropHash = ExcelToHash(fuseTypeDT);
                        break;
                    default:
                        break;

                }
            }
            return success;
        }
      
        private DataTable ExcelSheetToLibDataTableSmart(string excelString)
        {
            DataTable dt = new DataTable();
            int sheetIndx = workbookSmart.findSheetByName(excelString);

            // A sheet name that isn't found, or an index outside 0..NumSheets-1, leaves dt empty.
            // ExcelToHash then yields an empty Hashtable, so the caller replaces its Helper table
            // with an empty one instead of keeping the old contents.
            if (sheetIndx >= 0 && sheetIndx < workbookSmart.NumSheets)
            {
                // Switches the shared workbook's current sheet before exporting; that sheet stays
                // selected after the method returns.
                workbookSmart.Sheet = sheetIndx;
                dt = workbookSmart.ExportDataTable();
            }
            return dt;
        }
        private Hashtable ExcelToHash(DataTable fuseDT)
        {            
            Hashtable ht = new Hashtable();
            // Starts at 1, so row 0 of the exported table is skipped and each later row maps
            // column 0 to column 1. For example, rows ["Name","Value"] and ["r","0.5"] give {"r":
            // "0.5"}.
            for (int i = 1; i < fuseDT.Rows.Count; i++)
            {
                DictionaryEntry ATElemProp;
                ATElemProp = new DictionaryEntry();
                object cell = fuseDT.Rows[i][0];
                if (cell != null)
                {
                    ATElemProp.Key = cell.ToString();
                }
                cell = fuseDT.Rows[i][1];
                if (cell != null)
                {
                    ATElemProp.Value = cell.ToString();
                }                
                // Hashtable.Add throws ArgumentException on a repeated key and
                // ArgumentNullException when the key is null. Each row's first cell must therefore
                // be present and distinct within the sheet.
                ht.Add(ATElemProp.Key, ATElemProp.Value);
            }
            return ht;
        }
    }
}

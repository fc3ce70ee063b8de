/*
 * Loads two kinds of Excel lookup data into shared static tables on Helper. ReadExcelToLibMapSmart
 * uses one SmartXLS WorkBook to export each sheet named in Helper.LibraryTableHash to a DataTable,
 * then turns it into lists of fuse, LVCB or relay records. ReadExcelToHash opens a workbook with
 * Syncfusion XlsIO and sends each sheet whose name is a key of Helper.LookupTableName_Hash to
 * AddExcelDataToHash. That method stores a two-column Hashtable built by ExcelSheetToHash in the
 * matching Helper field. Results reach callers only through Helper, so later reads replace what
 * earlier ones stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections;
using System.Windows.Forms;
using Syncfusion.XlsIO;
using TELTERIX;
using System.Data;
using System.Data.OleDb;
using SmartXLS;
using System.IO;

namespace IxnoVex
{
    public class ExcelReader
    {
        /// <summary>
        /// Syncfusion objects, assigned only inside ReadExcelToHash; the loop there uses its own
        /// local worksheet variable rather than this field.
        /// </summary>
        ExcelEngine engine;
        IApplication application;
        IWorkbook workbook;
        IWorksheet worksheet;

        /// <summary>
        /// A single SmartXLS workbook is created with the reader and reused, so each call to
        /// ReadExcelToLibMapSmart loads a new file into this same object, and
        /// ExcelSheetToLibDataTableSmart reads from whatever it last loaded.
        /// </summary>
        WorkBook workbookSmart = new WorkBook();

        /// <summary>
        /// Holds the path passed to the last ReadExcelToLibMapSmart call.
        /// </summary>
        public string LibDBPath = string.Empty;

        public ExcelReader()
        { }
     
        void ExcelReader_resultDel(ThreadParam param)
        { }


        ~ExcelReader()
        { }


        /// <summary>
        /// Releases a COM wrapper through Marshal.ReleaseComObject and then forces a full garbage
        /// collection in finally, whether or not the release succeeded.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                if (obj != null)
                {
                    Marshal.ReleaseComObject(obj);
                    obj = null;
                }
            }
            catch (Exception ex)
            {
                obj = null;
                // A release failure is reported to the user in a message box rather than thrown,
                // so callers carry on.
                MessageBox.Show("Unable to release the Object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }


        /// <summary>
        /// Fills Helper.FuseLibTable, the three LVCB library tables and Helper.RelayLibTable from
        /// one workbook, choosing each sheet by name and each converter by the LibraryTable value
        /// stored with that name.
        /// </summary>
        public bool ReadExcelToLibMapSmart(string dbpath, NortaNo m_GU)
        {
            bool bSuccess = false;

            LibDBPath = dbpath;

            string ext = Path.GetExtension(dbpath);
            // string.Compare is case-sensitive here, so only a lowercase ".xlsx" goes to readXLSX;
            // ".XLSX" or any other extension goes to read.
            if (string.Compare(ext, ".xlsx") == 0)
            {
                workbookSmart.readXLSX(dbpath);
            }
            else
            {
                workbookSmart.read(dbpath);
            }


            DataTable fuseDT = new DataTable();
            DataTable lvcbSSTDT = new DataTable();
            DataTable lvcbNonSSTDT = new DataTable();
            DataTable lvcbTMDT = new DataTable();
            DataTable relayDT = new DataTable();
            string worksheetString = string.Empty;

            // Each key of LibraryTableHash is a sheet name and each value a LibraryTable; entries
            // with any other value are skipped by the switch.
            foreach (DictionaryEntry lkEntry in Helper.LibraryTableHash)
            {
                worksheetString = lkEntry.Key.ToString();
                var libTable = (LibraryTable)lkEntry.Value;
                switch (libTable)
                {
                    case LibraryTable.FUSE:
                        fuseDT = ExcelSheetToLibDataTableSmart(worksheetString);
                        Helper.FuseLibTable = LibFuseToClass(fuseDT);
                        break;

                    case LibraryTable.LVCBSST:
                        lvcbSSTDT = ExcelSheetToLibDataTableSmart(worksheetString);
                        Helper.LVCBSSTLibTable = LibLVCBToClass(lvcbSSTDT);
                        break;

                    case LibraryTable.LVCBNONSST:
                        lvcbNonSSTDT = ExcelSheetToLibDataTableSmart(worksheetString);
                        Helper.LVCBNONSSTLibTable = LibLVCBToClass(lvcbNonSSTDT);
                        break;

                    case LibraryTable.LVCBTM:
                        lvcbTMDT = ExcelSheetToLibDataTableSmart(worksheetString);
                        Helper.LVCBTMLibTable = LibLVCBToClass(lvcbTMDT);
                        break;

                    case LibraryTable.RELAY:
                        relayDT = ExcelSheetToLibDataTableSmart(worksheetString);
                        Helper.RelayLibTable = LibRelayToClass(relayDT);
                        // Relay rows also feed a manufacturer map keyed by EzpMfr; the indexer
                        // overwrites, so when two rows share an EzpMfr the later row's EtapMfr
                        // wins.
                        foreach (var r in Helper.RelayLibTable) Helper.SKMToETAPRelayMfrExcel_Dict[r.EzpMfr] = r.EtapMfr;
                        break;
                }
            }
            return bSuccess;
        }


        /// <summary>
        /// Converts an exported sheet into LVCB records, reading columns 0 to 4 as EzpMfr, EzpType,
        /// EzpStyle, EtapMfr and EtapModel.
        /// </summary>
        private List<LVCBEZPToEtapTable> LibLVCBToClass(DataTable lvcbDT)
        {
            var lvcbList = new List<LVCBEZPToEtapTable>();

            // Rows 0 to 2 are skipped as header rows, so a table of 10 rows gives 7 records and a
            // table of 3 or fewer rows, including the empty table returned for a missing sheet,
            // gives an empty list.
            for (int i = 3; i < lvcbDT.Rows.Count; i++)
            {
                var lvcb = new LVCBEZPToEtapTable();
                object o;

                // An empty DataTable cell holds DBNull rather than null, so it passes the null
                // check and becomes an empty string.
                o = lvcbDT.Rows[i][0];
                if (o != null) lvcb.EzpMfr = o.ToString();

                o = lvcbDT.Rows[i][1];
                if (o != null) lvcb.EzpType = o.ToString();

                o = lvcbDT.Rows[i][2];
                if (o != null) lvcb.EzpStyle = o.ToString();

                o = lvcbDT.Rows[i][3];
                if (o != null) lvcb.EtapMfr = o.ToString();

                o = lvcbDT.Rows[i][4];
                if (o != null) lvcb.EtapModel = o.ToString();

                o = lvcbDT.Rows[i][5];
                lvcbList.Add(lvcb);
            }
            return lvcbList;
        }


        /// <summary>
        /// Same layout and row skipping as LibLVCBToClass, but builds RelayEZPToEtapTable records.
        /// </summary>
        private List<RelayEZPToEtapTable> LibRelayToClass(DataTable relayDT)
        {
            var relayList = new List<RelayEZPToEtapTable>();
            for (int i = 3; i < relayDT.Rows.Count; i++)
            {
                var relay = new RelayEZPToEtapTable();
                object o;

                o = relayDT.Rows[i][0];
                if (o != null) relay.EzpMfr = o.ToString();

                o = relayDT.Rows[i][1];
                if (o != null) relay.EzpType = o.ToString();

                o = relayDT.Rows[i][2];
                if (o != null) relay.EzpStyle = o.ToString();

                o = relayDT.Rows[i][3];
                if (o != null) relay.EtapMfr = o.ToString();

                o = relayDT.Rows[i][4];
                if (o != null) relay.EtapModel = o.ToString();

                o = relayDT.Rows[i][5];
                relayList.Add(relay);
            }
            return relayList;
        }


        /// <summary>
        /// Same as the other converters, plus a sixth column (index 5) stored as EtapKVSpeed; a
        /// table with fewer than six columns throws IndexOutOfRangeException on the first data row.
        /// </summary>
        private List<FuseEZPToEtapTable> LibFuseToClass(DataTable fuseDT)
        {
            var fuseList = new List<FuseEZPToEtapTable>();
            for (int i = 3; i < fuseDT.Rows.Count; i++)
            {
                var fuse = new FuseEZPToEtapTable();
                object o;

                o = fuseDT.Rows[i][0];
                if (o != null) fuse.EzpMfr = o.ToString();

                o = fuseDT.Rows[i][1];
                if (o != null) fuse.EzpType = o.ToString();

                o = fuseDT.Rows[i][2];
                if (o != null) fuse.EzpStyle = o.ToString();

                o = fuseDT.Rows[i][3];
                if (o != null) fuse.EtapMfr = o.ToString();

                o = fuseDT.Rows[i][4];
                if (o != null) fuse.EtapModel = o.ToString();

                o = fuseDT.Rows[i][5];
                if (o != null) fuse.EtapKVSpeed = o.ToString();

                fuseList.Add(fuse);
            }
            return fuseList;
        }



        /// <summary>
        /// Opens the workbook at dbpath with Syncfusion and builds one lookup Hashtable for every
        /// sheet whose name appears in Helper.LookupTableName_Hash, reporting each through
        /// m_GU.ShowProgress.
        /// </summary>
        public bool ReadExcelToHash(string dbpath, NortaNo m_GU)
        {
            bool bSuccess = false;
            try
            {
                engine = new Syncfusion.XlsIO.ExcelEngine();
                application = engine.Excel;

                workbook = application.Workbooks.Open(dbpath);

                worksheet = workbook.Worksheets[1];

                // Sheets are first copied into a list and then walked, so the workbook's sheet
                // collection is only enumerated once.
                List<IWorksheet> worksheetList = new List<IWorksheet>();
                if (workbook.Worksheets.Count > 0)
                {
                    foreach (IWorksheet sheet in workbook.Worksheets)
                    {
                        worksheetList.Add(sheet);
                    }
                }

                foreach (IWorksheet worksheet in worksheetList)
                {
                    // The sheet name must match a key exactly; sheets with other names are
                    // skipped.
                    if (Helper.LookupTableName_Hash.ContainsKey(worksheet.Name))
                    {
                        var lkTable = (LookupTable)Helper.LookupTableName_Hash[worksheet.Name];
                        m_GU.ShowProgress(string.Format("Reading File :{0}", worksheet.Name));
                        AddExcelDataToHash(worksheet, lkTable);

                    }
                }
                workbook.Close(true);
            }
            catch(Exception ex)
            {
                // Any exception while opening or reading is only shown in a message box;
                // workbook.Close is then skipped, and tables already stored in Helper keep their
                // values.
                MessageBox.Show(ex.Message);
            }
            
            return bSuccess;
        }


        /// <summary>
        /// Sends one sheet's Hashtable to the Helper field for its LookupTable kind; METER, and any
        /// value not listed, stores nothing.
        /// </summary>
        private void AddExcelDataToHash(IWorksheet worksheet, LookupTable lkTable)
        {
            switch (lkTable)
            {
                case LookupTable.BUS:
                    Helper.EZToEtapBus = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.BUSWAY:
                    Helper.EZToEtapBusWay = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.CABLE:
                    Helper.EZToEtapCable = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.XLINE:
                    Helper.EZToEtapTransLine = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.CAPACITOR:
                    Helper.EZToEtapCapacitor = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.CT:
                    Helper.EZToEtapCT = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.DTSWITCH:
                    Helper.EZToEtapDTSwitch = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.FILTER:
                    Helper.EZToEtapFilter = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.FUSE:
                    Helper.EZToEtapFuse = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.GEN:
                    Helper.EZToEtapGen = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.HVCB:
                    Helper.EZToEtapHVCB = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.LOAD:
                    Helper.EZToEtapLoad = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.LVCB:
                    Helper.EZToEtapLVCB = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.MCCSCHEDULE:
                    Helper.EZToEtapMCCPanel = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.MOTOR:
                    Helper.EZToEtapInductMotor = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.PANELSCHEDULE:
                    Helper.EZToEtapPanel = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.RELAY:
                    Helper.EZToEtapRelay = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.SHUNT:
                    Helper.EZToEtapHarmonic = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.SWITCH:
                    Helper.EZToEtapSingleSwitch = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.UPS:
                    Helper.EZToEtapUPS = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.UTIL:
                    Helper.EZToEtapUtil = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.XFMR2W:
                    Helper.EZToEtapXFormer2W = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.XFMR3W:
                    Helper.EZToEtapXFormer3W = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.ZIGZAGXFML:
                    Helper.EZToEtapZigZagXFormer2W = ExcelSheetToHash(worksheet);
                    break;
                case LookupTable.METER:
                    break;

            }
        }


        /// <summary>
        /// Reads fuse records straight from a Syncfusion worksheet, with 1-based rows and columns,
        /// starting at row 3 of the used range and mapping columns 1 to 6 to the same six fields as
        /// LibFuseToClass.
        /// </summary>
        private List<FuseEZPToEtapTable> FuseExcelSheetToLib(IWorksheet worksheet)
        {
            IRange rg = worksheet.UsedRange;
            List<FuseEZPToEtapTable> fuseList = new List<FuseEZPToEtapTable>();
            int iColumn = 0;
            int iRow = 0;

            for (iRow = 3; iRow <= rg.Rows.Count(); iRow++)
            {
                var fuse = new FuseEZPToEtapTable();

                // Every used column is visited but only columns 1 to 6 are read; with fewer used
                // columns the fields for the missing ones keep their defaults.
                for (iColumn = 1; iColumn <= rg.Columns.Count(); iColumn++)
                {
                    if (iColumn == 1)
                    {
                        object o = rg[iRow, iColumn].Value2;
                        if (o != null) fuse.EzpMfr = o.ToString();
                    }
                    if (iColumn == 2)
                    {
                        object o = rg[iRow, iColumn].Value2;
                        if (o != null) fuse.EzpType = o.ToString();
                    }
                    if (iColumn == 3)
                    {
                        object o = rg[iRow, iColumn].Value2;
                        if (o != null) fuse.EzpStyle = o.ToString();
                    }
                    if (iColumn == 4)
                    {
                        object o = rg[iRow, iColumn].Value2;
                        if (o != null) fuse.EtapMfr = o.ToString();
                    }
                    if (iColumn == 5)
                    {
                        object o = rg[iRow, iColumn].Value2;
                        if (o != null) fuse.EtapModel = o.ToString();
                    }
                    if (iColumn == 6)
                    {
                        object o = rg[iRow, iColumn].Value2;
                        if (o != null) fuse.EtapKVSpeed = o.ToString();
                    }
                }
                fuseList.Add(fuse);
            }
            return fuseList;
        }


        /// <summary>
        /// Exports the named sheet of workbookSmart as a DataTable, or returns an empty DataTable
        /// when findSheetByName gives an index outside 0 to NumSheets - 1.
        /// </summary>
        private DataTable ExcelSheetToLibDataTableSmart(string excelString)
        {
            var worksheetName=excelString;
            var worksheetIndex = workbookSmart.findSheetByName(worksheetName);

            DataTable oldDT = new DataTable();
            if (worksheetIndex >= 0 && worksheetIndex < workbookSmart.NumSheets)
            {
                // Setting Sheet changes the workbook's active sheet, which stays selected after
                // this method returns.
                workbookSmart.Sheet = worksheetIndex;
                oldDT = workbookSmart.ExportDataTable();
            }
            return oldDT;
        }


        /// <summary>
        /// Builds a map from column 2 (key) to column 3 (value) of the used range, starting at row
        /// 4; other columns are ignored.
        /// </summary>
        private Hashtable ExcelSheetToHash(IWorksheet worksheet)
        {
            IRange rg = worksheet.UsedRange;
            Hashtable returnHash = new Hashtable();
            int iColumn = 0;
            int iRow = 0;

            for (iRow = 4; iRow <= rg.Rows.Count(); iRow++)
            {
                string ezpString = string.Empty;
                string etapString = string.Empty;

                for (iColumn = 2; iColumn <= rg.Columns.Count(); iColumn++)
                {
                    if (iColumn == 2)
                    {
                        object ob = rg[iRow, iColumn].Value2;
                        // Tabs are removed and the text trimmed, so a cell "  ABC\t" gives the key
                        // "ABC".
                        if(ob != null) ezpString = ob.ToString().Replace("\t", string.Empty).Trim();
                    }
                    if (iColumn == 3)
                    {
                        object ob = rg[iRow, iColumn].Value2;
                        if(ob != null) etapString = ob.ToString().Replace("\t", string.Empty).Trim();
                    }
                }
                // Rows with an empty key are skipped, and when a key repeats the first row keeps
                // its value: rows ("ABC","X1") then ("ABC","X2") leave ABC mapped to X1.
                if ((ezpString  != string.Empty) && ezpString !=null && !returnHash.ContainsKey(ezpString))
                {
                    returnHash.Add(ezpString, etapString);
                }
            }
            return returnHash;
        }

    }
}

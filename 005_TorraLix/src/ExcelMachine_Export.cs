/*
 * Builds a tabular device report in an Excel workbook from an XML document. ExportTabularReport
 * chooses or copies a template workbook, reads parameters from a hidden metadata sheet and writes
 * project attributes into the formula helper sheet. Then, for each handled device type with
 * matching XML nodes, it fills that type's worksheet by expanding the template row once per data
 * row. Template cells are a single [field] tag, plain text, or an _eF= formula whose tags and _r[
 * row markers are substituted by decodeFormula and decodeFormulaRange. A new report gets every row
 * pasted below the template row; an existing report is merged by its GUID column, overwriting
 * known rows and appending new ones into blank rows. The fields m_ws, m_XLSheets, m_arInData and
 * m_arOutData carry state between methods, so readTabularExportMetadata must run before any sheet
 * is built.
 */
using System ;
using ETDataX;
using System.Collections ;
using System.Collections.Generic;
using System.Globalization ;
using System.Data ;
using System.Text ;
using System.IO ;
using System.Windows.Forms ;
using System.Runtime.InteropServices ;

using IxveFen;
using TELTERIX ;
using Trans = Infragistics.Win.UltraWinGrid ;
using Excel = Microsoft.Office.Interop.Excel ;
using System.Xml;

namespace TorraLix
{
    public partial class ExcelMachine : DataEx
    {

        // common
        public const string m_rangeIndicator = "_r[";
        
        // unshared common vars
        // exports
        // tabular
        private Hashtable m_htDeviceNum_ExportWSParams ;
        /// <summary>
        /// Filled by readTabularExportMetadata with the first two TabularExportParams names mapped
        /// to their value in the metadata sheet; UpdateProjectInfo receives the Address_ProjectInfo
        /// entry from it, which is null when that parameter was missing.
        /// </summary>
        private Hashtable m_htFixedParamsName_Value ;
        /// <summary>
        /// True when no Excel file was given, so a fresh copy of the template is filled. False
        /// means an existing report is merged by GUID. The flag also decides whether decodeFormula
        /// resolves _r[ markers at once or leaves them for updateFormulaRanges.
        /// </summary>
        public bool m_exportToNewReport ;
        /// <summary>
        /// 1-based template column numbers whose template cell contains _r[. It is rebuilt for
        /// every worksheet in createDeviceTabularReport and read by updateFormulaRanges when rows
        /// are written into an existing report.
        /// </summary>
        public ArrayList m_colsWithRangeInFormula;        

        private Excel.ApplicationClass m_XLApp ;
        private Excel.Workbook         m_XLWB ;
        private Excel.Sheets           m_XLSheets ;
        private Excel.Worksheet        m_ws ;
        private Excel.Workbooks        m_XLWBs ;
        private Excel.Worksheet        m_wsDataX ;
        private Excel.Worksheet        m_wsExportTmplt ;
        private string                 m_DataXWSName ;
        private DataSet                m_dsFormatRules ;
        private DataSet                m_dsXchgParams ;
        public HashSet<string>         busIDs;

        private const float            m_MinExcelVersion = 10 ;        // Excel 2002
        private const int              CAPTION_RANGE_STARTROW = 7 ;
        private const int              CAPTION_RANGE_ENDROW = 9 ;
        private const int              DATA_RANGE = 11 ;
        private int                    m_MetaDataStRow ;
        private DataRow                m_wsRow,
                                       m_wsIntRow ;
        /// <summary>
        /// Output buffer. createDeviceTabularReport fills it with one 0-based row per m_dvDevice
        /// row. compareExisitngData replaces it with just the rows for new GUIDs.
        /// </summary>
        private object [,]             m_arOutData,
                                       m_arInData ;

        private ArrayList              m_alWSNames ,
                                       m_alTableNames ;
        private string []              m_DeviceNames,
                                       m_ElementTypes ;
        
        private bool                   m_IsFirstTimeDataX ;      //  data has been exported already in this excel file, 

        private  Hashtable             m_htWSTableNames,
                                       m_htWSLogMsgs ;
        
        private CultureInfo            m_EnglishCI = new CultureInfo( "en-us",false ) ;
        //
        //  In Copy file mode
        //  If ET element ID found in the ET file
        //  but not found in work AccessdDB imports as:
        //  delete from old and create new.
        //  This new element remains in the ET file,
        //  thus in the next import it will show up as shared
        //  This will keep track of those ID that were
        //  found in original ET, thus exists in database
        //  but not in current work file. Change import record
        //  type to new only for these
        //      key = ET ID ; GUID = value
        
        private Hashtable htNORRITIXExistingElementsIDGuid ;

        public Hashtable htNewNameByIDs;
        private static int reNameCount = 0;
        // for TIA EXCEL import to exit immediately
        public bool ExitImport ;

        // Tabular report export
        // These files should be stored in a Machine Environment Variable
        private string                    m_templateRoot;

        private string                    m_ExportTemplateWSName ;
        private string                    m_FormulaHelperWSName ;
        private string                    m_ExportMetaDataWSName ;
        private string                    m_ContentsWSName ;
        /// <summary>
        /// Row of m_arInData where parameter names begin. getParamIndex starts there for the two
        /// fixed parameters and two rows later for device parameters.
        /// </summary>
        private int                       m_ExportParamStartRow ;
        private Hashtable                 m_htetapID_wsName,
                                          m_htwsName_norritixID,
                                          m_htpropTag_propIndex ;
        /// <summary>
        /// Rows of the device type being exported; their column names are the field names that
        /// template tags refer to in getFieldValue.
        /// </summary>
        private DataView                  m_dvDevice,
                                          m_dvConnections ;

        private Dictionary<string,string> workSheetNamesDict;

        // tabular export
        public void ExportTabularReport()
        {
            #region TABAULAR REPORT EXPORT
            // An empty m_ExcelFile means a new report built from the template.
            // setTabularReportTemplate then fills m_ExcelFile with the default output path, so
            // this flag has to be taken before that call.
            m_exportToNewReport = ( DataEx.m_ExcelFile == string.Empty ) ;    //  self, owner or Excel file?

            // False when the template is missing, the user declines to overwrite, or the target
            // file is in use; nothing has been opened at that point.
            bool          TemplateSet = setTabularReportTemplate( m_exportToNewReport ) ;
            if ( ! TemplateSet ) {
                return ;
            }

            this.InitExportDataFile() ;
            // Without an Excel application nothing can be written, so ExitImport is set and the
            // export stops before any sheet is touched.
            if ( m_XLApp== null ) {
                this.ExitImport = true ;
                return ;
            }

            // Must come first: it fills m_htFixedParamsName_Value, used on the next line, and
            // m_htDeviceNum_ExportWSParams, which removeWorksheet and createDeviceTabularReport
            // scan.
            readTabularExportMetadata() ;
            UpdateProjectInfo( m_htFixedParamsName_Value[TabularExportParams.Address_ProjectInfo.ToString()] ) ;

            int            numRecords ;
            // The loop below walks 89 values, 100 through 188, and increments progress once for
            // each, including values the switch skips, so the progress range matches the loop
            // length.
            int            MaxProgress = 89 ;

            string         xmlCond,
                           XmlTag,
                           xmlPath,
                           typeID ;
            XmlNodeList    objNodes ;

            m_GU.ShowProgress( "Exporting to Excel...", "NORRITIX Excel-Open Format" ) ;
            m_GU.Begin( 0, 100 );
            m_GU.SetRange( 0, 100, MaxProgress ) ;

            // Every numeric E_Num value in this range is visited; the switch below picks the ones
            // that are exported.
            for ( E_Num devType = ( E_Num )100; devType < ( E_Num )189; devType++) {
                numRecords = 0 ;
                xmlCond = string.Empty ;
                m_GU.Increment();

                switch ( devType ) {
                    
                    case ( E_Num )104 :
                        // Only for type 104 is an XPath predicate added, so only its nodes whose
                        // DCCable attribute equals '0' are selected.
                        xmlCond = "[@DCCable='0']" ;
                        break;

                    case ( E_Num )103 :
                    case ( E_Num )107 :
                    case ( E_Num )121 :
                    case ( E_Num )125 :
                    case ( E_Num )127 :
                    case ( E_Num )128 :
                    case ( E_Num )129 :
                    case ( E_Num )131 :
                    case ( E_Num )132 :
                    case ( E_Num )133 :
                    case ( E_Num )137 :
                    case ( E_Num )138 :
                    case ( E_Num )139 :
                    case ( E_Num )141 :
                    case ( E_Num )144 :
                    case ( E_Num )147 :
                    case ( E_Num )148 :
                    case ( E_Num )149 :
                        break ;
                    
                    // Values not listed are skipped without hiding or filling any worksheet.
                    default :
                        continue ;
                }

                XmlTag  = m_GU.DevXMLTag( devType ) ;
                xmlPath = string.Format("//*/{0}{1}", XmlTag, xmlCond) ;

                objNodes = m_XmlDocFromPS.SelectNodes( xmlPath ) ;
                // A type with no nodes, or one whose table turns out empty below, has its
                // configured worksheets hidden rather than deleted.
                if ( objNodes.Count == 0 ) {
                    removeWorksheet( XmlTag ) ;
                    continue ;
                }

                typeID           = m_GU.DevNameFromTag( XmlTag ) ;
                // Log messages for this type are grouped under its type ID before its table is
                // built, so remarks raised while building land in the right section.
                m_XmlLog.Add3PTypeNode( typeID ) ;
                m_XmlLog.Type3P_ID = typeID ;
                m_XmlLog.Init3PTypeMsgNodes( m_XLDataEMs ) ;

                // The returned record count decides whether a sheet is built;
                // createDeviceTabularReport reads its rows from m_dvDevice.
                numRecords = setDeviceTable( objNodes, XmlTag ) ;
                if ( numRecords == 0 ) {
                    removeWorksheet( XmlTag ) ;
                    continue ;
                }

                createDeviceTabularReport( XmlTag ) ;
            }

            m_GU.HideProgress() ;
            m_XLApp.Visible = true ;

            CloseExcelAppAndWB() ;

            #endregion


        }
        /// <summary>
        /// Writes attributes of the first PROJECTINFO element into column 2 of the given range on
        /// the formula helper sheet, using column 1 as attribute names, and hides that sheet. Names
        /// are matched without regard to case against the first ten ProjectInfo_Attributes values.
        /// A name that is unknown, or known but absent from the node, is logged and gets an
        /// explanatory text in column 2.
        /// </summary>
        private void UpdateProjectInfo(object projectInfoRangeAddress)
        {
            #region Project Info

 
            Excel.Range propRange ;

            string     xmlPath      = "//PROJECTINFO",

                       attrVal,
                       attrName ;

            XmlNodeList projNodes   = m_XmlDocFromPS.SelectNodes( xmlPath );
            XmlNode     nodePI ;
            bool        found ;
            int         logIndex ;

            // Without any PROJECTINFO node only a remark is logged and the helper sheet keeps its
            // old values.
            if ( projNodes.Count == 0 ) {
                logIndex = ( int )E_EXMsg.DataDetail_1P01 ;
                m_XmlLog.AddRemarkNode( m_GenEMs[logIndex].Name, m_GenEMs[logIndex].Des, DocLevel.NORRITIXElementType ) ;
                return ;
            }

            nodePI            = projNodes[0] ;
            // m_ws is reused as scratch here and released at the end, so no caller may rely on its
            // value afterwards.
            m_ws              = ( Excel.Worksheet )m_XLSheets[m_FormulaHelperWSName] ;
            propRange         = m_ws.get_Range( projectInfoRangeAddress) ;
            m_ws.Visible      = Excel.XlSheetVisibility.xlSheetHidden ;
            
            // The address must span at least two columns. Value2 then returns a 1-based object[,]
            // whose column 1 holds the attribute name and whose column 2 receives the value.
            object[,] obData = ( object[,] )propRange.Value2 ;
            
            for ( int i = obData.GetLowerBound( 0) ; i <= obData.GetUpperBound(0) ;i ++ ) {
                attrName = m_GU.stringReader( obData[i,1] ).Trim() ;

                found    = false ;
                // Only enum values 0 through 9 are tried. An attribute that is in the enum but
                // missing from the node breaks out with found still false, so it is logged just
                // like an unknown name.
                for ( int j = 0; j < 10; j ++ ) {
                    attrVal = ( ( ProjectInfo_Attributes )j ).ToString() ;
                    if( String.Compare( attrVal, attrName, true) == 0 ) {
                        if ( nodePI.Attributes.GetNamedItem( attrVal ) == null ) {
                            break ;
                        }
                        obData[i,2] = nodePI.Attributes[attrVal].Value ;
                        found       = true ;
                        break ;
                    }
                }
                if ( ! found ) {
                    logIndex   = ( int )E_EXMsg.AttNotFoundInXMLFile_1P03 ;
                    m_XmlLog.AddRemarkNode( m_GenEMs[logIndex].Name, string.Format(m_GenEMs[logIndex].Des,attrName) , DocLevel.NORRITIXElementType ) ;

                    obData[i,2] = string.Format("Attribute - '{0}' not found in NORRITIX Xml file", attrName ) ;
                }
            }

            // The whole array is written back in one call, so every row gets either its value or
            // the not-found text.
            propRange.Value2 =  obData ;
            ReleaseMem( propRange ) ;
            ReleaseMem( m_ws ) ;
            #endregion
        }

        /// <summary>
        /// Hides every configured export worksheet whose XmlTag equals the argument, ignoring case.
        /// Several device entries may share a tag, and each matching sheet is hidden. m_ws is left
        /// referring to the last sheet hidden.
        /// </summary>
        private void removeWorksheet( string devType )
        {
            #region Remove Spare Worksheets
            ExportWorksheetParams  exportWSParams ;

            foreach ( DictionaryEntry deTmplt in m_htDeviceNum_ExportWSParams ){    //worksheetName, devType
                exportWSParams = ( ExportWorksheetParams )( deTmplt.Value ) ;
                if ( string.Compare( exportWSParams.XmlTag, devType, true) == 0 ) {
                    m_ws = ( Excel.Worksheet )m_XLSheets[exportWSParams.WorksheetName] ;
                    m_ws.Visible = Excel.XlSheetVisibility.xlSheetHidden ;
                }
            }
            #endregion
        }
        /// <summary>
        /// Settles the output file and, for a new report, copies the template over it. With no
        /// Excel file set, the template is _Selected_Tabular_Report.xls under m_templateRoot. The
        /// output is then TabularDataReport.xls in an ExcelExport folder under the project path,
        /// and that folder is created when absent. An existing output file needs the user's Yes,
        /// and the method returns false when FileInUse reports the file.
        /// </summary>
        private bool setTabularReportTemplate( bool newExport ) 
        {
            string         templateFile = string.Empty ;
            string         ProjectName ;
            DialogResult   Dr ;

            if ( DataEx.m_ExcelFile == string.Empty ) {
                templateFile = string.Format( "{0}\\_Selected_Tabular_Report.xls", m_templateRoot); 
                if ( ! File.Exists( templateFile ) ) {
                    Dr = MessageBox.Show( string.Format( m_RM.GetString("MissingTabularReportTemplate"), Path.GetFullPath( templateFile ) ), m_AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false ;
                }

                ProjectName = string.Format("{0}\\ExcelExport",m_ProjectPath) ;
                if ( ! Directory.Exists( ProjectName ) ){
                    Directory.CreateDirectory( ProjectName ) ;
                }

                DataEx.m_ExcelFile   = string.Format("{0}\\TabularDataReport.xls",ProjectName) ;
 
            }

            if ( File.Exists( DataEx.m_ExcelFile)) {
                Dr = MessageBox.Show( string.Format( m_RM.GetString("FileAlreadyExists"), DataEx.m_ExcelFile), m_AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ;
                if ( Dr == DialogResult.No) {
                    return false ;
                } else {
                    if ( m_GU.FileInUse( DataEx.m_ExcelFile, m_AppName) ) {
                        return false ;
                    }
                }
            }
            // The only caller passes the same emptiness test as above, so templateFile is set
            // whenever this copy runs. Overwrite is allowed because the user has already agreed to
            // replace an existing file.
            if ( newExport ) {
                File.Copy( templateFile, DataEx.m_ExcelFile, true);
            }
            return true ;

        }

        private void readTabularExportMetadata()
        {

            #region read metadata

            try{  

                int         logIndex,
                            numDevs,
                            j,
                            indParam ;
                string      tag ;

                ExportWorksheetParams   devParams ;

                // An existing workbook must contain the metadata and formula helper sheets and
                // must no longer contain the export template sheet. Otherwise the data file is
                // closed, a remark is logged and the export is aborted. Names are compared
                // upper-cased because getWSNames returns them that way.
                if(!this.m_exportToNewReport)
                {
                    string[] worksheetNames = getWSNames();
                    bool allSpecified = false;
                    if (Array.IndexOf(worksheetNames, m_ExportMetaDataWSName.ToUpper()) < 0 ||
                        Array.IndexOf(worksheetNames, m_FormulaHelperWSName.ToUpper()) < 0 ||
                        Array.IndexOf(worksheetNames, m_ExportTemplateWSName.ToUpper()) >= 0)
                    {
                        allSpecified = true;
                    }

                    if(allSpecified)
                    {
                        CloseDataFile();
                        logIndex = (int)E_EXMsg.InvalidWorksheet_1P06;
                        m_XmlLog.AddRemarkNode(m_GenEMs[logIndex].Name, string.Format(m_GenEMs[logIndex].Des, DataEx.m_ExcelFile), DocLevel.NORRITIXElementType);
                        throw new ApplicationException("ProcessAborted");
                    }
                }

                m_wsDataX   = ( Excel.Worksheet )m_XLSheets[m_ExportMetaDataWSName] ;
                // The metadata sheet's whole used range becomes m_arInData, a 1-based array with
                // parameter names in column 1 and values in column 2.
                m_arInData  = ( object[,] )m_wsDataX.UsedRange.Value2 ;
                m_wsDataX.Visible = Excel.XlSheetVisibility.xlSheetHidden ;
                
                ReleaseMem( m_wsDataX ) ;


                //  read export parameters 
                //  for 2 parameters at beginning
                this.m_htFixedParamsName_Value = new Hashtable() ;
                // The first two TabularExportParams values are the fixed parameters and are
                // searched from m_ExportParamStartRow itself. A missing one is only logged, so
                // later lookups of it return null.
                for ( int i2 = 0; i2 < 2; i2 ++ ) {
                    tag     = Convert.ToString( ( TabularExportParams )i2) ;
                    indParam = getParamIndex( tag, true);
                    if ( indParam == -1 ) {
                        logIndex = ( int )E_EXMsg.BadParameterInConfigurationFile_1P02 ;
                        m_XmlLog.AddRemarkNode( m_GenEMs[logIndex].Name, string.Format( m_GenEMs[logIndex].Des, tag) , DocLevel.NORRITIXElementType ) ;
                    } else {
                        m_htFixedParamsName_Value.Add( tag, m_GU.stringReader( m_arInData[indParam, 2]));
                    }
                }
                // Device parameters follow the two fixed ones in groups of three rows. For
                // example, upper bound 20 and start row 3 give (20 - 3 - 2 + 1) / 3 = 5 devices;
                // integer division drops a partial group.
                numDevs = ( ( m_arInData.GetUpperBound( 0) - this.m_ExportParamStartRow - 2 + 1) / 3 ) ;

                // Keys are device numbers 1, 2 and so on. Callers find an entry by scanning for
                // its XmlTag, not by key.
                m_htDeviceNum_ExportWSParams = new Hashtable() ;   // iterate over ExcelWorksheets
                for ( int i1 = 1; i1 <= numDevs; i1 ++ )
                {
                    devParams = new ExportWorksheetParams() ;
                    for ( int i2 = 0; i2 < 3; i2 ++ )
                    {
                        // For example, device 2 with i2 = 0 gives j = 3, so the tag is Device2_
                        // followed by the name of TabularExportParams value 3.
                        j = i2 + 2 + 1 ;     // 1 For index to base 1, 2 for after 2 fixed paramas
                        tag  = string.Format("Device{0}_{1}", i1, ( TabularExportParams )j ) ;
                        indParam = getParamIndex( tag ) ;
                        if ( indParam == -1 ) {
                            // A missing parameter stops this device early. AllMembersSpecified
                            // then fails and the outer loop ends, so all later devices are ignored
                            // as well.
                            break ;
                        }
                        devParams.SetProperty( i2, m_GU.stringReader( m_arInData[indParam, 2])) ;
                    }
                    if ( ! devParams.AllMembersSpecified()) {
                        break ;
                    }
                    m_htDeviceNum_ExportWSParams.Add( i1, devParams) ;
                }
                //  export parameters		
            }
            catch ( Exception el )
            {
                // The error is shown and rethrown, so ExportTabularReport stops too.
                MessageBox.Show( el.Message, string.Format( "{0}: ExcelExportMachine - readTabularExportMetadata", m_AppName ), MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw el;
            }
            #endregion metadata
        }
        /// <summary>
        /// Returns every sheet name upper-cased and trimmed, in workbook order. Each sheet's COM
        /// reference is released as soon as its name has been read.
        /// </summary>
        private string [] getWSNames()
        {

            string [] arWSNames = new string[this.m_XLSheets.Count];
            int       kk = 0 ;

            foreach( Excel.Worksheet wst in this.m_XLSheets  ) {
                arWSNames[kk] = (( Excel._Worksheet )wst).Name.ToUpper().Trim() ;
                ReleaseMem( wst ) ;
                kk++ ;
            }
            return arWSNames;
        }
        private int getParamIndex( string paramName )
        {
            return getParamIndex( paramName, false ) ;
        }

        /// <summary>
        /// Returns the row index in m_arInData whose column 1 matches the name ignoring case, or
        /// -1. With startFromZero the search begins at m_ExportParamStartRow; otherwise it begins
        /// two rows later, past the fixed parameters. For example, start row 3 searches from row 3
        /// or from row 5, up to the array's upper bound.
        /// </summary>
        private int getParamIndex( string paramName, bool startFromZero )
        {
 
            string  compStr ;
            int     stRow = ( startFromZero ? 0 : 2 ) + this.m_ExportParamStartRow;

            for ( int i = stRow, j = m_arInData.GetUpperBound(0) ; i <= j; i++ )
            {
                compStr = m_GU.stringReader( m_arInData[i, 1]) ;
                //	Maintain Capitalization scheme in meta data
                if ( string.Compare ( paramName, compStr, true ) == 0 )
                {
                    return i ;
                }
            }
            return -1 ;
        }
        /// <summary>
        /// Fallback for a formula cell whose write threw. It takes the text of the first TRIM( call
        /// from one character past the parenthesis up to the first quote-parenthesis pair and swaps
        /// its double quotes for &amp;quote;. It writes that formula, reads the computed value
        /// back, restores the quotes and writes the result as a plain value. For example,
        /// =TRIM("a"b") is written as =TRIM("a&amp;quote;b"). With no TRIM( after the first
        /// character, or when a write fails, an empty string is returned and the caller writes
        /// that.
        /// </summary>
        private string FixQuoteIssue( Excel.Range propRange, int i, int j )
        {
            string strValue = string.Empty ;
            string strFormula = this.m_arOutData[i, j].ToString() ;

            if( strFormula.IndexOf( "TRIM(" ) > 0 ) {
                StringBuilder sbNormal = new StringBuilder() ;
                int index = strFormula.IndexOf( "\")" ) ;

                for( int k = strFormula.IndexOf( "TRIM(" ) + 6; k < strFormula.Length; k++ ) {
                    if( index >= 0 && k < index ) {
                        sbNormal.Append( strFormula[k] ) ;
                    }
                    else
                        break ;
                }
                string strNormal = sbNormal.ToString() ;
                strNormal = strNormal.Replace( "\"", "&quote;" ) ;
                string newFormula = strFormula.Replace( sbNormal.ToString(), strNormal ) ;
                 
                try {
                    // i and j index the 0-based m_arOutData, so one is added to each to address
                    // the 1-based cell of the range.
                    propRange[i + 1, j + 1] = newFormula ;
                    object[,] Values = ( object[,] )propRange.Value2 ;

                    string strwithout = Values[i + 1, j + 1].ToString() ;
                    strValue = strwithout.Replace( "&quote;", "\"" ) ;
                    propRange[i + 1, j + 1] = strValue ;
                }
                catch( Exception ) {
                    return strValue ;
                }
            }

            return strValue ;
        }
        private void createDeviceTabularReport( string xmlTag )
        {
            // only for a worksheet without templatee
            #region create tabular report
            
            ExportWorksheetParams   devParams ;

            Excel.Range             destRange = null ,
                                    tmpltRange = null ;

            try {
                object[,]           arTmpltData, arDest ;
                long                rowsDataSet,
                                    currentRow ;
                RangeDimensions     dimsTmplt;
                string              guidVal,
                                    rangeAddress,
                                    sValColC,
                                    colString ;
                int                 updateRow ;
                Hashtable           htGuid_arRowData ;

                // Every configured device entry whose XmlTag matches gets its own sheet filled
                // from the same m_dvDevice rows.
                foreach ( DictionaryEntry deTmplt in m_htDeviceNum_ExportWSParams ) 
                {    //worksheetName, xmlTag
                    
                    devParams = ( ExportWorksheetParams )( deTmplt.Value ) ;
                    if ( string.Compare( devParams.XmlTag, xmlTag, true) != 0 ) {
                        continue ;
                    }
                    m_ws     = ( Excel.Worksheet )m_XLSheets[devParams.WorksheetName] ;
                    m_ws.Visible = Excel.XlSheetVisibility.xlSheetVisible ;

                    tmpltRange  = m_ws.get_Range( devParams.DataAddress) ;
                    dimsTmplt   = new RangeDimensions() ;
                    // DataAddress names the template row; its start and end row and column are
                    // parsed into dimsTmplt for the address arithmetic below.
                    getRowAndColFromRange( devParams.DataAddress, ref dimsTmplt ) ;

                    arTmpltData  = ( object[,] )tmpltRange.Value2 ;

                    dimsTmplt.StartRow += 1 ;                            // start data at next row below template
                    // Only the first template row is scanned, because every data row is generated
                    // from that single row.
                    m_colsWithRangeInFormula = new ArrayList() ;
                    for( int i = 1; i <= arTmpltData.GetUpperBound(1) ; i ++ ) {
                            sValColC = ( string )m_GU.stringReader( arTmpltData[1,i] ) ;
                            if ( sValColC.IndexOf( m_rangeIndicator, 0 ) >= 0 ){
                              m_colsWithRangeInFormula.Add( i ) ;
                            }
                    }
                    m_colsWithRangeInFormula.TrimToSize();
                    
                    // idCol is the last template column as a 1-based offset; for example, columns
                    // C to H give 8 - 3 + 1 = 6. That column must hold the [OtiGUID] tag,
                    // otherwise the sheet is logged and skipped.
                    int idCol = dimsTmplt.EndColumn - dimsTmplt.StartColumn + 1 ;
                    int cols  = arTmpltData.GetLength(1);
                    if ( String.Compare( m_GU.stringReader( arTmpltData[1, idCol]), "[OtiGUID]", true) != 0 ) {
                        this.m_XmlLog.AddItemNode( this.m_XLDataEMs[(int)XLDataEMs.MissingLordelinGUIDColumn].Name, "All Items",
                            "Expected GUID Column", getColChar( dimsTmplt.EndColumn ) ) ;
                            
                        ReleaseMem( destRange ) ;
                        ReleaseMem( tmpltRange ) ;
                        ReleaseMem( m_ws ) ;

                        continue ;
                    }
                
                    // for speed, push data to array
                    m_arOutData = new object[m_dvDevice.Count, cols];
                    htGuid_arRowData  = new Hashtable ();
                    currentRow = 0 ;
                    
                    foreach (DataRowView drv in this.m_dvDevice ) {		
                        
                        // updateRow is the sheet row this data row will occupy. dimsTmplt.StartRow
                        // - 1 is the template row, against which the _r[ references were written.
                        updateRow = (int)currentRow + dimsTmplt.StartRow ; 
                        //for speed only
                        arDest = new Object[1, cols] ;
                        guidVal = string.Empty ;

                        for ( long j = 1; j <= arTmpltData.GetUpperBound(1) ; j ++ ) {
                            // Template columns are 1-based while the output array is 0-based,
                            // hence j - 1.
                            m_arOutData[currentRow, j-1] = decodeFormula( arTmpltData[1, j], drv,
                                dimsTmplt.StartRow - 1, updateRow);
                            if ( j == idCol ) {
                                guidVal   = m_GU.stringReader( m_arOutData[currentRow, j - 1]);
                            }
                        }

                        //This is to get rid of include blank rows in excel
                        if ( guidVal.Trim() .Length > 0 && !guidVal.StartsWith("!ERR:")) {
                            // Rows with an empty GUID or a decoding error stay in m_arOutData for
                            // a new report but are left out of the GUID map used for merging.
                            // Array.Copy treats the 2-D arrays as flat row-major storage, so
                            // offset currentRow * cols copies exactly this row; for example, row 2
                            // of a 5-column array starts at element 10.
                            Array.Copy( m_arOutData, ( int )currentRow * cols, arDest, 0L, ( long )cols );
                            // A GUID that occurs twice makes Hashtable.Add throw, which reaches
                            // the catch below and aborts the export.
                            htGuid_arRowData.Add( guidVal, arDest) ;
                        }
                        
                        currentRow ++ ;
                        continue ;
                    }

                    // The sheet is unprotected with an empty password and all cells are unlocked
                    // so values can be written. Further down only the GUID column is locked again
                    // before the sheet is protected.
                    this.m_ws.Unprotect( string.Empty ) ;
                    this.m_ws.Cells.Locked = false;

                    if ( m_exportToNewReport ) {

                        // A new report writes every view row, including those without a GUID,
                        // directly below the template row.
                        dimsTmplt.EndRow  =         dimsTmplt.StartRow + m_dvDevice.Count -1 ;  
                        rangeAddress      =         getRangeFromRowAndCol( dimsTmplt) ;
                        destRange         =         this.m_ws.get_Range ( rangeAddress) ;

                        // The template row's formats are pasted over the whole destination before
                        // any values are written.
                        tmpltRange.Copy( System.Type.Missing) ;

                        destRange.PasteSpecial( Excel.XlPasteType.xlPasteFormats, 
                            Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false) ;

                        // The template row itself is hidden so only the generated rows are seen.
                        tmpltRange.EntireRow.Hidden     =         true ;
                        for ( int j1 = 0, j11= m_arOutData.GetUpperBound(0) ; j1 <= j11 ; j1++ ) {
                            for ( int j2 = 0, j22 = m_arOutData.GetUpperBound(1) ; j2 <= j22 ; j2++ ) {
                                try {
                                    // Cells are set one at a time so that a failing formula can
                                    // fall back to FixQuoteIssue without losing the rest of the
                                    // row.
                                    destRange[j1+1, j2+1] = m_arOutData[j1, j2];
                                } catch( Exception ) {
                                    destRange[j1+1, j2+1] = FixQuoteIssue( destRange, j1, j2 );
                                }
                            }
                        }
                    } else {
                        // An existing report is merged by GUID. The returned address covers only
                        // the newly added rows, or is empty when every GUID already existed; in
                        // that case no formats are pasted.
                        rangeAddress      =         compareExisitngData( dimsTmplt, idCol, htGuid_arRowData, dimsTmplt.StartRow - 1) ;

                        if ( rangeAddress != string.Empty ) {
                            tmpltRange.Copy( System.Type.Missing) ;
                            destRange = this.m_ws.get_Range( rangeAddress );

                            destRange.PasteSpecial( Excel.XlPasteType.xlPasteFormats,
                                Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false) ;

                        }
                    }
                    
                    destRange     = m_ws.UsedRange ;
                    // The used range's row count is taken as the last row of the GUID column to
                    // lock, counting down from the first data row.
                    rowsDataSet   = destRange.Rows.Count ;
                    ReleaseMem( destRange) ;

                    colString     = getColChar( dimsTmplt.EndColumn) ;
                    rangeAddress  = string.Format("{0}{1}:{0}{2}", colString, dimsTmplt.StartRow, rowsDataSet) ;

                    destRange                 = m_ws.get_Range( rangeAddress);
                    destRange.Locked          = true;    
                    
                    ReleaseMem( destRange ) ;

                    // Passing every argument as missing applies Excel's default protection without
                    // a password.
                    this.m_ws.Protect( System.Type.Missing, System.Type.Missing, System.Type.Missing, 
                            System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, 
                            System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, 
                            System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, 
                            System.Type.Missing ) ;

                    ReleaseMem( destRange ) ;
                    ReleaseMem( tmpltRange ) ;
                    ReleaseMem( m_ws ) ;

                }   // While
            } catch ( Exception el ) {
                
                MessageBox.Show( el.Message, string.Format( "{0}: ExcelExportMachine - createDeviceTabularReport", m_AppName ), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
                throw el ;
                
                #endregion create tabluar report
            } finally {
                // Releases the last sheet and ranges also when an exception escapes the loop.
                ReleaseMem( destRange );
                ReleaseMem( tmpltRange ) ;
                ReleaseMem( m_ws ) ;
                
            }
        }
        /// <summary>
        /// Rewrites the _r[ markers in the remembered columns of a single-row array so they point
        /// at currentRow instead of formulaRow. It uses row index 0 and column number minus one, so
        /// it expects the 0-based one-row arrays built in createDeviceTabularReport.
        /// </summary>
        private void updateFormulaRanges( ref object[,] arOutData, int formulaRow, long currentRow )
        {
            int rowLow  = arOutData.GetLowerBound(1) ,
                rowHigh = arOutData.GetUpperBound(1) ;
            int colInd;
            foreach ( object val in this.m_colsWithRangeInFormula) {
                    colInd = m_GU.intReader( val ) - 1;
                    arOutData[0,colInd] = decodeFormulaRange
                        ( arOutData[0,colInd], formulaRow, currentRow) ;      
            }
            return  ;                  
        }
        /// <summary>
        /// Merges rows into an existing report by GUID. Rows whose GUID is already in the sheet's
        /// GUID column are overwritten in place. The others are written as one block into the first
        /// run of enough blank rows at or after the first empty GUID cell, or else after the used
        /// range. Returns the block's address, or an empty string when no GUID was new.
        /// </summary>
        private string compareExisitngData( RangeDimensions dims, int guidCol, Hashtable htGUID_arRowData, int formulaRow )
        {
            object[,]           arSheetData ;
            string[]            arFirCol ;
            string              rangeAddress, colLetter, guidValSheet ;
            int                 rowsInUse , userRow = -1,
                                insertRow ,
                                consCounter ;
            ArrayList           newGuidVals ;

            Excel.Range         rng = null ;
            try {
                // get used rows address and convert top a row used index
                rng       = m_ws.UsedRange;
                rowsInUse = rng.Rows.Count;
                ReleaseMem( rng);

                colLetter = getColChar( dims.EndColumn);

                // Reads the GUID column from the first data row to the used row count; for
                // example, GUID column H, start row 12 and 40 used rows give H12:H40.
                rangeAddress = string.Format("{0}{1}:{0}{2}", colLetter, dims.StartRow, rowsInUse);
                rng   = m_ws.get_Range( rangeAddress);
                arSheetData   = ( object[,] )rng.Value2 ;
                ReleaseMem( rng);

                // loop througfirst column to find guids
                //	If during search, there is an empty row in first column
                //	insert this is the first row was not found. This will serve
                //	as starting row if we need to insert more rows

                userRow = -1;
                arFirCol = new string[arSheetData.GetLength(0)];
                // userRow becomes the 1-based position of the first empty GUID cell, or the last
                // position when none is empty; new rows are looked for from there.
                for ( int i = 1; i <= arSheetData.GetLength(0); i ++ ) {
                    arFirCol[i-1] = m_GU.stringReader( arSheetData[i,1] ) ;
                    if ( arFirCol[i-1] == string.Empty && userRow == -1 ) {
                        userRow = i ;
                    }
                }
                if ( userRow == -1 ) {
                    userRow = arSheetData.GetLength(0) ;
                }

                newGuidVals = new ArrayList();
                foreach ( DictionaryEntry de in htGUID_arRowData ) {
                    guidValSheet = m_GU.stringReader( de.Key ) ;

                    // find guid row in excel sheet
                    int userGUIDRow = Array.IndexOf( arFirCol, guidValSheet) ;

                    // new ID found by GUID--- no need to add this new ID to update row for guid method.  
                    // will add all at end of insert rows
                    if ( userGUIDRow < 0 ) {
                        // Unknown GUIDs are collected and written together after all known rows
                        // have been updated.
                        newGuidVals.Add( de.Key ) ;
                        continue ;
                    }
                    // if guid exists update the Excel sheet by guid
                    rangeAddress =  string.Format("{0}{1}:{2}{1}", getColChar(dims.StartColumn),
                        dims.StartRow + userGUIDRow, colLetter );
                    // arFirCol is 0-based, so dims.StartRow + userGUIDRow is the sheet row; for
                    // example, start row 12 and index 3 give row 15.
                    rng = m_ws.get_Range( rangeAddress);
                    arSheetData       = ( object[,] )de.Value ;
                    // In update mode decodeFormula leaves _r[ markers unresolved, so they are
                    // resolved here against the row actually being overwritten.
                    if ( m_colsWithRangeInFormula.Count > 0 ){
                        updateFormulaRanges( ref arSheetData, formulaRow, dims.StartRow + userGUIDRow );
                    }

                    rng.Value2 = arSheetData ;
                    ReleaseMem(rng);
                }

                newGuidVals.TrimToSize();
                // if all exists be done
                if ( newGuidVals.Count == 0 ) {
                    return string.Empty ;
                }
                // if no guid exists and the user cell, insert that row for the start of new items
                userRow = dims.StartRow + userRow - 1 ;
                rangeAddress = string.Format("{0}{1}:{2}{3}", getColChar(dims.StartColumn), userRow, colLetter, rowsInUse) ;   

                rng = m_ws.get_Range( rangeAddress);
                arSheetData = ( object[,] )rng.Value2 ;
                ReleaseMem(rng);

                // scan to next consectutive blank rows
                consCounter = 0;
                insertRow = 0;
                // Looks for the first run of blank rows as long as the number of new GUIDs. If the
                // scan ends inside a shorter run at the bottom, that run is used anyway and the
                // block extends past the used range.
                for ( int i = 1; i <= ( int )arSheetData.GetLength(0); i ++ ) {
                    if ( isBlankRow(arSheetData, i) ) {
                        insertRow = (consCounter == 0 ) ? i : insertRow;
                        consCounter ++ ;
                        if ( consCounter == newGuidVals.Count ) {
                            break ;
                        }
                        continue ;
                    }
                    consCounter = 0 ;
                }
                // if no consecutive blank rows of sufficient size available at
                // bottom of Excel, insert
                if ( consCounter == 0 ) {
                    // consCounter is zero only when the last scanned row is not blank, so the new
                    // rows go directly after the used range.
                    insertRow = rowsInUse + 1 ;
                } else {
                    // Converts the 1-based array position back to a sheet row; for example,
                    // userRow 16 and position 3 give row 18.
                    insertRow = insertRow + userRow - 1 ;
                }
                
                // guidCol is the template width passed in as idCol, so each stored one-row array
                // fills exactly one row of this block. Array.Copy then places row n at offset n *
                // guidCol.
                m_arOutData = new object[newGuidVals.Count, guidCol] ;

                int newGuidCnt = 0;
                foreach ( string nGuidVal in newGuidVals ) {
                    arSheetData = ( object[,] )htGUID_arRowData[nGuidVal] ;
                    if ( m_colsWithRangeInFormula.Count > 0 ){
                        // Each new row's _r[ markers are pointed at the sheet row it will occupy,
                        // insertRow plus its position in the block.
                        updateFormulaRanges( ref arSheetData, formulaRow, insertRow + newGuidCnt );
                    }

                    Array.Copy( arSheetData, 0 , m_arOutData, newGuidCnt * guidCol, ( long )guidCol );
                    newGuidCnt++;
                }
                rangeAddress = string.Format("{0}{1}:{2}{3}", getColChar(dims.StartColumn), insertRow, getColChar(dims.EndColumn), insertRow +  newGuidVals.Count - 1);
                rng = m_ws.get_Range( rangeAddress) ;

                rng.Value2 = m_arOutData ;
                ReleaseMem( rng) ;

                return rangeAddress ;    
            } 
            catch( Exception el ) {
                MessageBox.Show( el.Message, string.Format( "{0}: ExcelExportMachine - compareExistingData", m_AppName ), MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw el;
            } finally { 
                ReleaseMem( rng);
            }
                                      
        }
        /// <summary>
        /// True when every cell of the given row trims to empty. Columns are read from the array's
        /// own bounds, so it works on the 1-based arrays that Value2 returns.
        /// </summary>
        private bool isBlankRow( object [,] arVals, int row ) 
        {

            int  colLow        = arVals.GetLowerBound( 1 ) ,
                 colHigh       = arVals.GetUpperBound( 1 ) ;
            string cellString ;

            for ( int i = colLow; i <= colHigh; i++ ) {
                cellString = ( m_GU.stringReader( arVals[row,i])).Trim() ;
                if ( cellString.Length != 0 ) {
                    return false ;
                }
            }
            return true ;
        }
        /// <summary>
        /// Extracts the text between each [ and the next ], in order; for example,
        /// _eN[Rating]*[Qty] gives Rating and Qty. An empty cell returns a one-element array
        /// holding the empty string, and an unclosed [ ends the scan.
        /// </summary>
        private string[] getPropNamesFromCellVal (string cellVal )
        {
            cellVal = cellVal.Trim() ;
            if ( cellVal.Length == 0 ) {
                string[] returnVal = new string[1]{cellVal};
                return returnVal ; 
            }
            if ( !m_exportToNewReport )
            {
                // For an existing report the _r[ markers are resolved later by
                // updateFormulaRanges. Renaming the marker in this local copy keeps its bracket
                // text from being read as a field name.
                cellVal = cellVal.Replace(m_rangeIndicator,"_rB_");     
            }
            int  index,
                 index2 ;
            ArrayList propList = new ArrayList() ;

            index = cellVal.IndexOf( '[', 0) ;
            while ( index > -1 )
            {
                index2 = cellVal.IndexOf(']', index +1 ) ;
                if ( index2 > -1 )
                {
                    propList.Add( cellVal.Substring( index + 1, index2 - index - 1) ) ;
                }
                else
                {
                    break ;
                }
                index = cellVal.IndexOf( '[', index2 + 1 ) ;
            }
            propList.TrimToSize() ;
            string[] strPropNames = new string[ propList.Count] ;
            propList.CopyTo( strPropNames ) ;
            return ( strPropNames );
        }
        /// <summary>
        /// Turns one template cell into the value for a data row. A cell that is exactly [tag]
        /// returns the field's text, and a cell not starting with _eF= is returned as it is. An
        /// _eF= cell becomes a formula with every field tag replaced by the row's value.
        /// </summary>
        private object decodeFormula( object oCellVal , DataRowView drv, int dataAddressRow, long currentRow )
        {
            try {
                string             cellVal = m_GU.stringReader( oCellVal );
                cellVal = cellVal.Trim() ;
                
                string             strTag  ;
                
                if ( ( cellVal.StartsWith( "[" )) && ( cellVal.EndsWith( "]")) ) { //In this case, we return the value of the field.
                    strTag = cellVal.Substring( 1, cellVal.Length - 2) ;
                    return (getFieldValue( drv, strTag, cellVal)); 
                }else if ( ! cellVal.StartsWith( "_eF=")) {
                    return (cellVal);           //In this case we return the value as it is. (static)
                } else {
                    string      fieldValue  ,
                                fieldValueTrimmed,
                                fieldValueTrimmedBool ;
                    // Removes _eF but keeps the =, because the start index is the prefix length
                    // minus one; for example, _eF=SUM(A1) becomes =SUM(A1).
                    cellVal = cellVal.Substring( "_eF=".Length -1 , cellVal.Length - ( "_eF=".Length - 1 ) ) ;

                    if ( m_exportToNewReport )
                    {
                        // Only a new report resolves _r[ ranges here, since its target row is
                        // already known; merged reports resolve them in compareExisitngData.
                        cellVal = decodeFormulaRange( cellVal, dataAddressRow, currentRow ) ;      
                    }
                    string [] arPropNames = getPropNamesFromCellVal( cellVal ) ;
                    foreach ( string fieldName in arPropNames )
                    {
                        fieldValue              = getFieldValue( drv, fieldName, cellVal) ;
                        
                        // An unknown field makes the !ERR text the whole cell value. When that
                        // happens in the GUID column, createDeviceTabularReport leaves the row out
                        // of the GUID map.
                        if ( fieldValue.StartsWith( "!ERR" ) )
                        {
                            return fieldValue ;
                        }
                        // A blank value becomes 0 for numeric use. For the boolean form only a
                        // trimmed, case-insensitive TRUE gives True; anything else gives False.
                        fieldValueTrimmed       = fieldValue.Trim().Length == 0 ? "0" : fieldValue ;
                        fieldValueTrimmedBool   = fieldValue.Trim().ToUpper() == "TRUE" ? true.ToString() : false.ToString() ;
                        
                        //  make replacements
                        cellVal = cellVal.Replace( string.Format("{0}[{1}]", "_eB", fieldName ),
                            fieldValueTrimmedBool );
                        cellVal = cellVal.Replace( string.Format( "{0}[{1}]", "_eN", fieldName ),
                            fieldValueTrimmed );
                        cellVal = cellVal.Replace( string.Format( "{0}[{1}]", "_eT", fieldName ),
                            string.Format("\"{0}\"",fieldValue) );      //  Excel won't recognized unquoted string in formulat
                        // The bare [name] replacement comes last so it cannot consume the bracket
                        // part of the prefixed forms. For example, with Qty = 5, _eN[Qty]+[Qty]
                        // becomes 5+5 and _eT[Qty] becomes "5".
                        cellVal = cellVal.Replace( string.Format( "[{0}]", fieldName ),
                            fieldValueTrimmed );

                    }
                    
                    return ( cellVal ) ;
                }
            } catch ( Exception el ) {
                MessageBox.Show( el.Message, string.Format( "{0}: ExcelMachine_Export - decodeFormula", m_AppName),
                    MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
                
                throw el ;
            }
        }
        
        /// <summary>
        /// Replaces each _r[...] marker with its inner text after putting currentRow in place of
        /// formulaRow, as plain text. For example, formulaRow 10 and currentRow 25 turn _r[A10:B10]
        /// into A25:B25. The search resumes at the same index because the marker found there has
        /// just been removed.
        /// </summary>
        private string decodeFormulaRange( object ocellVal, int formulaRow, long currentRow )
        {
            string cellVal = m_GU.stringReader( ocellVal ) ;
            int  index, index2;
            string fromStr, toStr ;

            for ( index = cellVal.IndexOf( m_rangeIndicator,0 ); index > -1 ;
                index = cellVal.IndexOf( m_rangeIndicator, index) )    {
                    index2 = cellVal.IndexOf( "]", index + 1 );
                    if ( index2 > -1 ) {
                        fromStr =    cellVal.Substring( index + m_rangeIndicator.Length, index2 - index - m_rangeIndicator.Length);
                        toStr   =    fromStr.Replace( formulaRow.ToString(), currentRow.ToString()) ;
                        cellVal =    cellVal.Replace( string.Format("{0}{1}]", m_rangeIndicator, fromStr), toStr);
                    } else {
                        break ;
                    }
            }

            return cellVal ;
        }
        /// <summary>
        /// Returns the column's text for the row, or an !ERR: message naming the missing tag and
        /// the cell; callers detect a failure by that prefix.
        /// </summary>
        private string getFieldValue( DataRowView drv, string fieldName, string cellVal )
        {
            if ( drv.Row.Table.Columns.Contains( fieldName) ) {
                return m_GU.stringReader( drv[fieldName] );
            }else {
                return string.Format("!ERR:tag '{1}' in '{0}' not in NORRITIX XML file", cellVal, fieldName ) ;
            }
        }
        // tabular export
        public void CleanExportFile() 
        {
            #region CLEAN FILE

            try {
                //	clean up workbook
                //	read metadata

                //	for each type of Element - Format Sheets with name in RC file
                DataTable   dtMap = this.m_dsXchgParams.Tables[ XchgParamTables.TableMap.ToString()] ;

                string      name3P,
                            wsName ,
                            objName ;

                m_htWSTableNames = new Hashtable() ;   // Table Format and Priority -- used when modified
                foreach ( DataRow dr in dtMap.Rows ) {
                    name3P   = m_GU.stringReader( dr[TableMapColumns.Table3P.ToString()] ) ;
                    objName  = m_GU.stringReader( dr[TableMapColumns.NORRITIXTable.ToString()] ) ;
                    // Table map rows without an NORRITIX table are not exported and so are not
                    // cleaned.
                    if ( objName == string.Empty ) {                     // this type of device is not exported
                        continue ;
                    } 
                    // The worksheet name is looked up from the table map and set as the log's
                    // current type, so cleaning remarks are filed under this sheet.
                    wsName   = getWSNameFromTableMap( name3P );
                    m_XmlLog.Type3P_ID = wsName ;
                    DataEx.m_GU.ProgressMsg = string.Format( "Cleaning up worksheet: {0}...", wsName ) ;
                    setWSDataRows( wsName ) ;
                    // m_ws is taken from m_wsIntRow only after setWSDataRows has run for this
                    // sheet, so transferComFieldInfo and cleanExportWorksheet work on the right
                    // worksheet; that order must stay.
                    m_ws = ( Excel.Worksheet )m_wsIntRow[ WSInternalColumns.ws.ToString()] ;
                    transferComFieldInfo() ;

                    cleanExportWorksheet( name3P, objName, wsName );
                }
                return ;
            } catch ( Exception el ) {
                // Errors are shown as information and not rethrown, so callers cannot tell that
                // cleaning stopped part way.
                MessageBox.Show( $"{ el.Message }", "CleanExportFile", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return ;
            }

            #endregion CLEAN FILE
        }
    }
} 

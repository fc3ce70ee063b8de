/*
 * Moves data between an Excel workbook, driven through COM interop, and the exchange-parameter
 * DataTables and XML output of this class. InitDataFile starts Excel through setExcelApp, opens a
 * hidden temporary copy of the workbook and marks the original read-only, while CloseDataFile
 * releases every COM reference, quits Excel and copies the temporary file back over the original.
 * Between them, setCommonCols fills m_CFs with the common field columns of the current sheet
 * (m_ws, m_wsRow, m_wsIntRow), GetLastRowNum finds where its data ends, and getRowNum_LordelinGUID
 * and PublishLordelinGUIDs give each data row a GUID and write it into a locked column. The
 * remaining methods write the closing sections of the PDE stream, the Filter.XML file and
 * worksheet buses.
 */
using System;
using ETDataX;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IxveFen;
using System.Reflection;
using System.IO;
using System.Text;
using System.Xml;
using Excel = Microsoft.Office.Interop.Excel;
using TormeLia;
using TELTERIX;
using Infragistics.Win.UltraWinGrid;

namespace TorraLix
{
	public partial class ExcelMachine : DataEx
	{
		/// <summary>
		/// Builds one bus per distinct value in m_htTableNameConBus, because single-element
		/// worksheets need a bus to connect to. Each bus gets a fresh number from UniqueNum, which
		/// is used for both IID and ExtRef. It is then passed through UpdateBus, and its action
		/// flags are set from the exchange value that UpdateBus leaves on it.
		/// </summary>
		private void CreateWorksheetBuses()
		{
            bool exists;

			//Need Busses for Single Element Worksheets
			ArrayList busNames = new ArrayList();
			// The busNames list skips values already handled, so a bus shared by several tables is
			// created once.
			foreach(DictionaryEntry de in m_htTableNameConBus)
				if(!busNames.Contains(de.Value))
				{
					busNames.Add(de.Value);
					ETCommonProps prop = new ETCommonProps(m_GU.DevXMLTag(E_Num.norritixBUS));
					// The shared m_ItemNum field is set to the bus name here, and the same value
					// becomes the bus ID below.
					m_ItemNum = m_GU.stringReader(de.Value);

                    //mark all busses as free format autocreated...
                    prop.UserField7 = "FreeXL";
                    prop.PdeDumpster = string.Format("{0} {1}", "WorksheetBus", DateTime.Today);
                    prop.IID = prop.ExtRef = m_GU.UniqueNum.ToString();
                    prop.ID = m_ItemNum;

                    // prop goes in by reference, so the next lines read whatever UpdateBus left in
                    // PDERowExchange; the exists result is not used here.
                    UpdateBus(ref prop, out exists);

                    string xactn = prop.PDERowExchange;
                    // DetermineAction has to run after UpdateBus, because it works from the
                    // exchange value that UpdateBus sets.
                    ModList[] mod = DetermineAction(xactn);
                    
                    //set action flags(app, ws)...
                    SetActions(mod, "WorksheetBus", m_GU.DevNameFromTag(m_GU.DevXMLTag(E_Num.norritixBUS)), ref prop);

                    prop = null;
                }
			busNames = null;
		}

        /* Extract the correct temperatures from the XFMR2W element
         * If there are two temperature values in the element and they are the same, only return one.
        */
        private string GetCorrectTemperature(XmlNode Trafo2W)
        {
            String ReturnTemp;
            // Both Temp1 and Temp2 must be present, because GetNamedItem returns null for a
            // missing attribute and reading .Value would then throw.
            String TempBus1 = Trafo2W.Attributes.GetNamedItem("Temp1").Value.Trim();
            String TempBus2 = Trafo2W.Attributes.GetNamedItem("Temp2").Value.Trim();

            if (TempBus1 == TempBus2)
            {
                ReturnTemp = TempBus1;
            }
            else
            {
                // Temp1 "75" with Temp2 "65" gives "75/65", Temp1 "75" with an empty Temp2 gives
                // "75", and an empty Temp1 with Temp2 "65" gives "/65".
                ReturnTemp = TempBus1 + (TempBus2.Length > 0 ? "/" + TempBus2 : "");
            }

            return ReturnTemp;
        }

        /// <summary>
        /// The name is trimmed and upper-cased before matching, so " pdeAction " also returns
        /// false; any other name, including an empty one, counts as a free-format attribute.
        /// </summary>
        private bool IsFreeFormatXLAttrib(string AttribName)
        {
            switch (AttribName.Trim().ToUpper()) 
            {
                case "PDEACTION": return false;
                case "PDEDUMPSTER": return false;
                case "TYPICALDATAFLAG": return false;
                case "PARENTTYPE" : return false;
                case "PARENTNAME" : return false;
                case "CABLELIBFLAG" : return false;
                case "EXTREF": return false;
                case "IID": return false;
                default: return true;
            }
        }

        /// <summary>
        /// Parses the element XML and copies the AnsiMVA value of the root element into a Class1MVA
        /// attribute, then returns the document serialized again. When AnsiMVA is absent the XML
        /// comes back unchanged apart from reformatting by the parser.
        /// </summary>
        private string HandleXFMR2WAnsi(string xmlData)
        {
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xmlData);
            XmlAttributeCollection attribs = xdoc.DocumentElement.Attributes;

            //Create Class1MVA from AnsiMVA if AnsiMVA exists...
            if (attribs["AnsiMVA"] != null)
            {
                XmlAttribute xaClass1MVA = xdoc.CreateAttribute("Class1MVA");
                xaClass1MVA.Value = attribs["AnsiMVA"].Value;
                // XmlAttributeCollection.Append replaces an attribute of the same name, so an
                // existing Class1MVA is overwritten rather than duplicated.
                attribs.Append(xaClass1MVA);
            }

            string xmlReturn = xdoc.InnerXml.ToString();

            return xmlReturn;

        }
		/// <summary>
		/// Copies one block of the cached sheet array m_arInData into the DataTable named after
		/// tableNum, one DataRow per sheet row. The block boundaries come from getStartAndEndRows.
		/// </summary>
		private void setTableFromArray(XchgParamTables tableNum)
		{
            int StartingActualRow;
            int EndingActualRow;
            
            DataRow newRow;
            
            getStartAndEndRows(tableNum, out StartingActualRow, out EndingActualRow);
            DataTable dt = m_dsXchgParams.Tables[tableNum.ToString()];

            // The two rows after the start row are skipped; convertDataTableToArray likewise puts
            // the table name and the column names in the first two rows, ahead of the data.
            StartingActualRow = StartingActualRow + 2;
            object[] itemArray;

            for (int x = StartingActualRow; x <= EndingActualRow; x++)
            {

                itemArray = new object[dt.Columns.Count];

                // Table column y is read from array column y + 1, because Excel Value2 arrays are
                // 1-based.
                for (int y = 0; y < itemArray.Length; y++)
                {
                    //"+ 1" when we add Row[x], the ws.usedrange is being resized to not include columns with DBNull.Value.  This causes .Value2 to return a single item, not an array of values.
                    //these messes up future downstream processing; therefore, put in DBNull.Value if we are past the bounds of the Excel Array
                    if (y > (m_arInData.GetUpperBound(1) - 1))
                    {
                        itemArray[y] = DBNull.Value;
                    }
                    else
                    {
                        itemArray[y] = m_arInData[x, y + 1];
                    }
                }

                newRow = dt.NewRow();
                newRow.BeginEdit();
                newRow.ItemArray = itemArray;
                newRow.EndEdit();

                dt.Rows.Add(newRow);

                // AcceptChanges leaves the rows Unchanged, so the loaded data is not later seen as
                // added rows.
                newRow.AcceptChanges();
            }
            dt.AcceptChanges();

            
		}

		/// <summary>
		/// Returns a string grid with the table name at [0,0], the column names in row 1 and the
		/// data from row 2 on. A table of 3 rows and 4 columns gives a 5 x 4 array. The table must
		/// have at least one column, because the name is stored in cell [0,0].
		/// </summary>
		private String[,] convertDataTableToArray(DataTable dt)
		{
			//create 2 extra to narrow down type
			String[,] arrReturn = new String[dt.Rows.Count + 2, dt.Columns.Count];
			arrReturn[0, 0] = dt.TableName;

            int colCount = dt.Columns.Count;
            for (int x = 0; x < colCount; x++)
			{
				arrReturn[1, x] = dt.Columns[x].ColumnName;
			}

			int rowCtr = 2;
			foreach(DataRow row in dt.Rows)
			{
                for (int y = 0; y < colCount; y++)
                {
                    // Every value is turned into text with ToString, so DBNull cells become empty
                    // strings.
                    arrReturn[rowCtr, y] = row[y].ToString();
                }
                rowCtr++;
            }
			return arrReturn;
		}

		/// <summary>
		/// Compares exactly, case-sensitively, against the first three entries of m_DeviceNames.
		/// </summary>
		public bool IsMultiElementWorksheet(string wsType)
		{
			if(wsType == m_DeviceNames[1]
				|| wsType == m_DeviceNames[0]
				|| wsType == m_DeviceNames[2])
				return true;
            return false;
		}

		/// <summary>
		/// Gives every child of the LAYOUT element in m_LayoutCmds that lacks LocX or LocY a
		/// coordinate, then stores the XML back into m_LayoutCmds. LocX starts at 10, or at the
		/// largest LocX already in the file at XMLFromPS, and grows by 15 for each missing value.
		/// stepY is 0, so every missing LocY gets 10. For example, with an existing maximum of 200,
		/// three children without LocX get 215, 230 and 245.
		/// </summary>
		private void AddLocationsToLayout()
		{
			XmlDocument xdoc = new XmlDocument();
			xdoc.LoadXml(m_LayoutCmds.ToString());
            XmlNodeList nlElements;

			string xpath = @"//LAYOUT";
			XmlNodeList x1 = xdoc.SelectNodes(xpath);

			// Only the first LAYOUT element is processed; WriteClosingPDEInfo builds exactly one
			// before calling here.
			XmlNode layoutNode  = x1.Item(0);
			int layoutChildNodesCount = layoutNode.ChildNodes.Count;
			//set default coordinates
			long cordX = 10, cordY = 10;
			//increment in X/Y direction
			int stepX = 15, stepY = 0;			

			if (m_GU.XMLFromPS != String.Empty)
			{
				XmlDocument xdoc2 = new XmlDocument();
				// With XmlResolver set to null, external DTDs and entities are not fetched while
				// the file loads.
				xdoc2.XmlResolver = null;
				xdoc2.Load(m_GU.XMLFromPS);
                // Only direct children of /PDE/LAYOUT that carry LocX are read, and each value
                // must convert to Int64.
                nlElements = xdoc2.SelectNodes("/PDE/LAYOUT/*[@LocX]");
                foreach (XmlNode xElement in nlElements)
				{
					long nodeCordX = Convert.ToInt64(xElement.Attributes["LocX"].Value);
					if(nodeCordX > cordX)//here we are setting cordX to the maximum X value of the existing layout attribute
						cordX = nodeCordX;
				}
			}
			XmlNode attrTempNode;
            for (int i = 0; i < layoutChildNodesCount; i++)
			{
				//check if Attribute "LocX" exists
				attrTempNode = layoutNode.ChildNodes.Item(i).Attributes.GetNamedItem("LocX");
				if(attrTempNode == null)
				{
					//build new node
					cordX = cordX + stepX;
					//create the LocX attribute and sets its value to cordX
					XmlAttribute LocXAttribute = xdoc.CreateAttribute("LocX");
					LocXAttribute.Value = cordX.ToString();
					//append new atribute to the current element
					layoutNode.ChildNodes.Item(i).Attributes.Append(LocXAttribute);
				}

				//check if Attribute "LocY" exists
				attrTempNode = layoutNode.ChildNodes.Item(i).Attributes.GetNamedItem("LocY");
				if(attrTempNode == null)
				{
					//build new node
					cordY = cordY + stepY;
					//create the LocY attribute and sets its value to cordY
					XmlAttribute LocYAttribute = xdoc.CreateAttribute("LocY");
					LocYAttribute.Value = cordY.ToString();
					//append new atribute to the current element
					layoutNode.ChildNodes.Item(i).Attributes.Append(LocYAttribute);
				}
			}
			// m_LayoutCmds is replaced with the new XML, which now includes the added attributes.
			m_LayoutCmds = new StringBuilder(xdoc.InnerXml.ToString());
		}
		/// <summary>
		/// Writes the remaining sections of the PDE stream in a fixed order (components, references
		/// when any exist, layout, directed, changes, STAR, the cons text, then the closing PDE
		/// tag) and then flushes and closes the writer.
		/// </summary>
		private void WriteClosingPDEInfo(string cons)
		{
			m_ComponentCmds.Append("</COMPONENTS>");
			m_swPDC.WriteLine(m_ComponentCmds.ToString());

			if (m_RefCmds.Length > 0)
				m_swPDC.WriteLine(string.Format("<REFERENCES>{0}</REFERENCES>",m_RefCmds));

			string layout;
			//Check if we are adding to the model
			if (m_AddToCompSection)
			{
				layout = m_GU.GetLayoutNodeHeader(string.Empty, "0", string.Empty, string.Empty, "0", "Addition", "10", "10");
				m_LayoutCmds = new StringBuilder(string.Format("{0}{1}</LAYOUT>", layout, m_LayoutCmds));
				// AddLocationsToLayout needs the complete LAYOUT element built on the line above.
				AddLocationsToLayout();
			}
			else
			{
				layout = m_GU.GetLayoutNodeHeader(string.Empty, "0", string.Empty, string.Empty, "0", string.Empty, string.Empty, string.Empty);
				m_LayoutCmds = new StringBuilder(string.Format("{0}</LAYOUT>", layout));
			}
			
			m_swPDC.WriteLine(m_LayoutCmds.ToString());
			m_swPDC.WriteLine(m_DirectedCmds.ToString());
			m_ChangeCmds.Append("</CHANGES>");
			m_swPDC.WriteLine(m_ChangeCmds.ToString());
			m_swPDC.WriteLine("<STAR></STAR>");
			m_swPDC.WriteLine(cons);
			m_swPDC.WriteLine("</PDE>");

            if (m_swPDC != null)
			{
				// After this the writer is set to null, so nothing more can be written to the PDE
				// stream until it is opened again.
				m_swPDC.Flush();
				m_swPDC.Close();
				m_swPDC = null;
			} 
		}
		/// <summary>
		/// Writes Filter.XML to the project directory and records its path in FilterName. The file
		/// contains a comment header, the PDE section, one filter entry per distinct device name in
		/// TableMap, a cable entry unless cable is already among those, fixed feeder, network,
		/// motor and bus entries, the reference skeleton and the closing tag. It returns true
		/// whenever it finishes, and writer exceptions pass to the caller.
		/// </summary>
		public bool GenerateFilterFromMap()
		{
			DataTable dt;
			StreamWriter writer;
			string filterPath, startDocument, endDocument, xPDE, xREFERENCES;
			StringBuilder sPDEHeader;
			//Create the filter file in the project directory
			filterPath = string.Format("{0}\\Filter.XML", m_GU.NORRITIXProjectDir);
			m_GU.FilterName = filterPath;
			startDocument = "<?xml version=\"1.0\"?>";
			endDocument = "</Filter>";
            // xPDE opens the Filter element that endDocument closes.
            xPDE = "<Filter><PDE><Flat/><Layout/><PdeLog/><PdeLogAppend/><PdeLogHeader1/> <PdeLogHeader2/><PdeLogHeader3/><PdeLogHeader4/><PdeLogFooter1/><PdeLogFooter2/><PdeLogFooter3/><PdeLogFooter4/><PdeClient/><PdeDumpster/></PDE>";
			xREFERENCES = "<DIRECTED/><REFERENCES/><REF><ENTRY/><CAT/><ID/><IID/></REF><COMPONENTS/><STAR/><CHANGES/><CONNECTIONS/><CONNECT><PdeAction/><FromElement/><FromID/><FromIID/><FromExtRef/><FromPin/><FromRefEntry/><ToElement/><ToID/><ToIID/><ToExtRef/><ToPin/><ToRefEntry/></CONNECT>";
			// false means an existing Filter.XML is overwritten rather than appended to.
			writer = new StreamWriter(filterPath, false);
			sPDEHeader = new StringBuilder();
			sPDEHeader.AppendFormat("<!--This Filter was created on Date: {0}-->", Convert.ToString(DateTime.Now));
			sPDEHeader.AppendFormat("{0}<!--                                                                                                                                                       -->", writer.NewLine);
			sPDEHeader.Append("<!--Each attribute of each element may use the following attributes 'Min', 'Max', 'Force'  -->");
			sPDEHeader.Append("<!-- If Min and Max are present, they are used to range the attribute such that Min<=attribute=>max --><!-- If Force is present, it is used to set the attribute such that attribute==Force -->");
			writer.WriteLine(startDocument);
			writer.WriteLine(sPDEHeader.ToString());
			writer.WriteLine(xPDE);
			//Get items for download
			dt = m_dsXchgParams.Tables[XchgParamTables.TableMap.ToString()];
            ArrayList ar = new ArrayList();
            foreach (DataRow mapRow in dt.Rows)
			{
                string devName = m_GU.stringReader(mapRow[TableMapColumns.NORRITIXTable.ToString()]).Trim();
                // Names are trimmed, empty names are skipped, and the ar list stops a device type
                // from getting two filter statements.
                if ((devName != string.Empty) && (!ar.Contains(devName)))
				{
                    //write filter statement into in the filter file...
                    ar.Add(devName);    //prevent multiple statements for the same device type
                    ETCommonProps etl = new ETCommonProps(m_GU.DevXMLTag(devName));
                    writer.WriteLine(etl.FilterText);
                    etl = null;
                }
			}
            ETCABLE cable;
            // The check is against the cable device name, so cable gets exactly one entry whether
            // or not TableMap lists it.
            if (!ar.Contains(m_GU.DevNameFromTag(m_GU.DevXMLTag(E_Num.norritixCABLE))))
            {
                cable = new ETCABLE();
                writer.WriteLine(cable.FilterText);
                cable = null;
            }

			ETSPFEEDER spFeed = new ETSPFEEDER();
			writer.WriteLine(spFeed.FilterText);
			spFeed = null;
			ETCXNETWORK cNetwork = new ETCXNETWORK();
			writer.WriteLine(cNetwork.FilterText);
			cNetwork = null;
            ETCXMOTOR cMotor = new ETCXMOTOR();
            writer.WriteLine(cMotor.FilterText);
            cMotor = null;
			ETBUS busXML = new ETBUS();
			writer.WriteLine(busXML.FilterText);
			busXML = null;
			writer.WriteLine(xREFERENCES);
			writer.WriteLine(endDocument);
			writer.Flush();
			writer.Close();
			writer = null;
			return true;
		}

		#region Bridge
		/// <summary>
		/// Opens a temporary copy of m_ExcelFile rather than the file itself, so the read still
		/// works when the original is open elsewhere. Any failure is only reported in a message
		/// box, and m_XLWB may then be unset.
		/// </summary>
		protected void InitDataFile()
		{
			try
			{
				if(!setExcelApp())
					return; 

				m_XLWBs = m_XLApp.Workbooks;
                
                //We now copy to temp file in case file is open.
                string strTempPath = Path.GetTempFileName();
                int n = strTempPath.LastIndexOf('.');

                if ( n > -1 ) {
                    m_ExcelFileCopy = strTempPath.Substring(0, n) + ".xls";
                } else {
                    m_ExcelFileCopy = strTempPath + ".xls";
                }
                File.Copy(m_ExcelFile, m_ExcelFileCopy, true);
                File.SetAttributes(m_ExcelFileCopy, FileAttributes.Hidden);
                // The original stays read-only until CloseDataFile resets it to Normal before
                // copying the temporary file back.
                File.SetAttributes(m_ExcelFile, FileAttributes.ReadOnly);

                // Other applications' remote requests are not handled by this Excel instance while
                // it holds the workbook; CloseDataFile sets this back.
                m_XLApp.IgnoreRemoteRequests = true;
                // The copy is opened writable, without updating links and ignoring any read-only
                // recommendation.
                m_XLWB = m_XLWBs.Open(m_ExcelFileCopy, 0, false, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, Type.Missing, Type.Missing);
				m_XLSheets = m_XLWB.Worksheets;
			}
			catch(Exception Ex)
			{
                MessageBox.Show( string.Format("Copying file to temporary folder failed.\nPlease make sure current user has write permit to temporary folder.\n\nError: {0}", Ex.Message)
                    ,
                    "InitDataFile",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);

			}
		}

		/// <summary>
		/// For each worksheet that is not skipped, this writes the GUID of each data row into the
		/// GUID column and saves the workbook at the end. The column header is added first if the
		/// column had to be created. The GUID cells are locked and the sheet is protected again, so
		/// only that column is read-only.
		/// </summary>
		public void PublishLordelinGUIDs()
		{
			DataTable dt = m_dsXchgParams.Tables[XchgParamTables.Worksheets.ToString()];
			//foreach worksheet in excelwb that we are importing, create a column at the end 
			//and populate it with guids, then lock it
			foreach(DataRow wsRow in dt.Rows)
			{
				if(!m_GU.boolReader(wsRow[WSColumns.SkipDataImport.ToString()]))
				{
					string wsName = m_GU.stringReader(wsRow[WSColumns.WorksheetName.ToString()]);
                    //get the get the guids back and put back into the worksheet that were 
					//requested but could not be found
					DataRow[] matchingRow = wsRow.GetChildRows(XchgParamRelations.WSToWSInt.ToString());
					// Each worksheet row needs at least one child row in the WSToWSInt relation,
					// and only the first is used.
					DataRow wsIntRow = matchingRow[0];
                    transferComFieldInfo(wsIntRow);
					int col = m_CFs[(int)CFNs.LordelinGUID].Index;
					string colChar = getColChar(col);
					string columnCaption = m_CFs[(int)CFNs.LordelinGUID].ExactName;
					
					bool guidColExists = m_GU.boolReader(wsIntRow[WSInternalColumns.LordelinGUIDColExists.ToString()]);
					Hashtable guids = (Hashtable)wsIntRow[WSInternalColumns.RowNum_LordelinGUID.ToString()];
					Excel.Worksheet ws = (Excel.Worksheet)m_XLSheets[wsName];
					// The sheet is unprotected with a single space as the password before any cell
					// is changed.
					ws.Unprotect(" ");
                    // All cells are unlocked first, so once the sheet is protected only the GUID
                    // cells locked below are read-only.
                    ws.Cells.Locked = false;

					//whether we had to create the column...put in the column header...
					if(!guidColExists)
					{
						// The caption and data start rows come from the m_wsRow field, not from
						// the wsRow of this loop.
						int startRow = System.Convert.ToInt32(m_wsRow[WSColumns.ColCaptionsStartRow.ToString()]);
						string guidColHeadrAdd = string.Format("{0}{1}", colChar, startRow);
						Excel.Range guidHeaderCell = (Excel.Range)ws.get_Range(guidColHeadrAdd, Type.Missing);
						guidHeaderCell.Value2 = columnCaption;
						ReleaseMem(guidHeaderCell);
					}
					
					//put in the guids
					int startDataRow = m_GU.intReader(m_wsRow[WSColumns.DataStartRow.ToString()]);
					int endDataRow = m_GU.intReader(wsIntRow[WSInternalColumns.LastRow.ToString()]);
					// A LastRow of -1 means no data rows; the sheet is released without being
					// written to or protected again.
					if(endDataRow == -1)
						ReleaseMem(ws);
					else
					{
						string guidColAdd = string.Format("{0}{1}:{0}{2}", colChar, startDataRow, endDataRow);
						Excel.Range guidCells = (Excel.Range)ws.get_Range(guidColAdd, Type.Missing);
						// A one-cell range returns a single value from Value2, not an array, so it
						// is written directly.
						if(startDataRow == endDataRow)
							guidCells.Value2 = guids[startDataRow];
						else
						{
							object[,] data = (Object[,]) guidCells.Value2;
							// Element i of the 1-based array is sheet row i + startDataRow - 1.
							// Rows 8 to 10 fill data[1..3,1] with guids[8], guids[9] and
							// guids[10].
							for(int i = 1; i <= data.GetUpperBound(0); i++)
							{
								data[i, 1] = guids[i + startDataRow - 1];
							}
							guidCells.Value2 = data;
						}

						guidCells.Locked = true;
						guidCells.EntireColumn.AutoFit();

                        ReleaseMem(guidCells);
						// Protect with every argument missing applies protection without a
						// password.
						ws.Protect(	Type.Missing, Type.Missing, Type.Missing, Type.Missing, 
							Type.Missing, Type.Missing, Type.Missing, Type.Missing, 
							Type.Missing, Type.Missing, Type.Missing, Type.Missing, 
							Type.Missing, Type.Missing, Type.Missing, Type.Missing);
						ReleaseMem(ws);
					}
				}
			}
			SaveWorkbook();
		}

		/// <summary>
		/// Releases COM references from the innermost to the outermost: sheets, the worksheets
		/// stored in WorksheetsInternal, the sheets collection, the workbook (closed without
		/// saving), the workbooks collection, then the application after Quit. Only then is the
		/// temporary copy copied back over m_ExcelFile and deleted.
		/// </summary>
		public void CloseDataFile()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();

			ReleaseMem(m_wsDataX);
			ReleaseMem(m_ws);

			//clean up the datatables in xchgParams
			if(m_dsXchgParams != null)
			{
				DataTable dt = m_dsXchgParams.Tables[XchgParamTables.WorksheetsInternal.ToString()];
				foreach(DataRow wsRow in dt.Rows)
				{
					object ws = wsRow[WSInternalColumns.ws.ToString()];
					ReleaseMem(ws);
				}
			}

			ReleaseMem(m_XLSheets);

			if(m_XLWB != null)
			{
                // The workbook is closed without saving, since PublishLordelinGUIDs already saves
                // through SaveWorkbook.
                m_XLWB.Close(false, Type.Missing, Type.Missing);
                ReleaseMem(m_XLWB);
                m_XLWB = null;
            }

            if(m_XLWBs != null)
			{
                m_XLWBs.Close();
                ReleaseMem(m_XLWBs);
                m_XLWBs = null;
            }
			if(m_XLApp != null)
			{
                m_XLApp.IgnoreRemoteRequests = false;
                m_XLApp.Quit();
                ReleaseMem(m_XLApp);
                m_XLApp = null;
            }

			// Collecting again after the releases lets the runtime wrappers be finalized, so Excel
			// has let go of the copy before it is copied back.
			GC.Collect();
			GC.WaitForPendingFinalizers();

            //Copies the temporary file back over the original, then deletes it.
            if (File.Exists(m_ExcelFileCopy))
            {
                // The ReadOnly flag set by InitDataFile has to be cleared, because File.Copy
                // cannot overwrite a read-only file; the Hidden flag is cleared from the copy as
                // well.
                File.SetAttributes(m_ExcelFile, FileAttributes.Normal);
                File.SetAttributes(m_ExcelFileCopy, FileAttributes.Normal);

                File.Copy(m_ExcelFileCopy, m_ExcelFile, true);
                File.Delete(m_ExcelFileCopy);
            }


		}

		/// <summary>
		/// Calls ReleaseComObject until the count reaches zero, so the wrapper no longer keeps the
		/// Excel object alive whatever its count was.
		/// </summary>
		protected void ReleaseMem(object o)
		{
			// Only COM wrappers hold a reference count; the stand-in's objects are plain objects.
			if( o == null || !Marshal.IsComObject(o))
				return;
			int i;
			do
			{
				i = Marshal.ReleaseComObject( o);
			}while( i > 0);
			// Only the local parameter is cleared; callers set their own fields to null.
			o = null;
		}

		/// <summary>
		/// Reuses an existing m_XLApp or starts Excel. A failure to start is turned into
		/// ApplicationException, and the outer catch then shows the InvalidExcelVersion message and
		/// returns false. If the version check fails, false is returned while m_XLApp stays set.
		/// </summary>
		protected bool setExcelApp()
		{
			try
			{
				if(m_XLApp != null)
					return true;
				try
				{
					m_XLApp = new Excel.ApplicationClass();
				}
				catch(Exception)
				{
					m_XLApp = null;
					throw(new System.ApplicationException("ProcessAborted"));
				}
                if ( !CheckExcelVersion()) {
                    return false;
                }
                return true;
			}
			catch(Exception)
			{
				MessageBox.Show(m_RM.GetString("InvalidExcelVersion"), string.Format("{0}: setExcelApp", m_AppName),
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			return false;
		}

		/// <summary>
		/// Opens the original file read-only in a separate, visible Excel instance and positions
		/// its window. The finally block only releases the local COM references and does not quit,
		/// so Excel stays open for the user.
		/// </summary>
		public void ViewExcelFile()
		{
			Excel.ApplicationClass excelApp = null;
			Excel.Workbooks wbks = null;
			Excel.Workbook wrkBk = null;
			try
			{
				try
				{
					excelApp = new Excel.ApplicationClass();
				}
				catch(Exception)
				{
					MessageBox.Show("Unable to start Microsoft Excel. NORRITIX Data Exchange requires Microsoft Office XP or higher version.", 
						string.Format("{0}: StartExcel", m_AppName),
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					// This exception is caught by the outer catch, which shows its message in a
					// second box.
					throw(new System.ApplicationException("ProcessAborted"));
				}
				if(excelApp == null)
					return;
                if ( !CheckExcelVersion()) { 
                    return;
                }
				wbks = excelApp.Workbooks;
				wrkBk = wbks.Open(m_ExcelFile, 0, true, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, Type.Missing, Type.Missing);
				excelApp.Visible = true;
				excelApp.WindowState = Excel.XlWindowState.xlNormal;
				excelApp.Width = excelApp.UsableWidth;
				// The height is set to 1.2 times the usable height.
				excelApp.Height = excelApp.UsableHeight*1.2;
				excelApp.Left = 100;
				excelApp.Top = 40;
			}
			catch(Exception Ex)
			{
                MessageBox.Show(Ex.Message, string.Format("{0}: ViewExcelFile", m_AppName), 
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			finally
			{
				GC.Collect();
				GC.WaitForPendingFinalizers();
				ReleaseMem(wrkBk);
				ReleaseMem(wbks);
				ReleaseMem(excelApp);
				wrkBk = null;
				wbks = null;
				excelApp = null;
				GC.Collect();
				GC.WaitForPendingFinalizers();
			}
		}

		/// <summary>
		/// A sheet is ignored when its name matches an IgnoreName entry through FindMatchingName.
		/// Failing that, it is ignored when its name contains any IgnoreName as a case-sensitive
		/// substring, so "Cover" matches "Cover Page". An empty IgnoreName matches every sheet.
		/// </summary>
		private bool IsCoverOrSummary(string WSName)
		{
			DataRow[] drf = FindMatchingName(FormatRuleTables.WorksheetNamesToIgnore, "IgnoreName", WSName);
	
			if (drf.Length == 0)
			{
				//collect all records from the table
				DataTable dt = m_dsFormatRules.Tables[FormatRuleTables.WorksheetNamesToIgnore.ToString()];
				foreach (DataRow row in dt.Rows)
				{
					string ignoreName = m_GU.stringReader(row["IgnoreName"]);
					if (WSName.IndexOf(ignoreName) >= 0)
						return true;
				}
			}
			return drf.Length>0;
        }
        #endregion

        /// <summary>
        /// Maps each data row number from DataStartRow to LastRow to a GUID. A non-blank value
        /// already in the GUID column is kept; otherwise a new upper-case GUID in braces is made. A
        /// LastRow below the start row gives an empty map.
        /// </summary>
        private Hashtable getRowNum_LordelinGUID()
        {
            Hashtable rowNum_LordelinGUID = new Hashtable();

            int startDataRow = m_GU.intReader(m_wsRow[WSColumns.DataStartRow.ToString()]);
            int endDataRow = m_GU.intReader(m_wsIntRow[WSInternalColumns.LastRow.ToString()]);
            object[,] xGuidData = null;
            if ( m_CFs[(int)CFNs.LordelinGUID].Index != -1)
            {
                // The whole column is read, so the 1-based array index equals the sheet row
                // number.
                Excel.Range xguidData = (Excel.Range)m_ws.Columns[m_CFs[(int)CFNs.LordelinGUID].Index, Type.Missing];
                xGuidData = (Object[,])xguidData.Value2;
                ReleaseMem(xguidData);
            }
            for (int ctr = startDataRow; ctr <= endDataRow; ctr++)
            {
                string guid, xGuid;
                if (xGuidData == null)
                    xGuid = string.Empty;
                else
                    xGuid = m_GU.stringReader(xGuidData[ctr, 1]);
                if (xGuid.Trim().Length == 0)
                    guid = "{" + Guid.NewGuid().ToString().ToUpper() + "}";
                else
                    guid = xGuid;
                
                rowNum_LordelinGUID.Add(ctr, guid);
            }
            return rowNum_LordelinGUID;
        }

		/// <summary>
		/// Returns the last data row of m_ws and sets one hidden flag per record. With no ID column
		/// it returns DataEndRow and an empty array. Otherwise it steps from DataStartRow by
		/// RowsPerRecord. Hidden records are flagged and skipped. With a fixed DataEndRow every
		/// record is visited only for its hidden flag. Without one, the scan stops at the first
		/// record whose ID cells on all of its lines are empty.
		/// </summary>
		private int GetLastRowNum(out bool[] IsHiddenRow)
		{
			Excel.Range rcs;
			object[,] objVals;
			string rowContent;
			int checkRow;
			int lastRowNum = 0;

			try
			{
				int wsStartRow = m_GU.intReader(m_wsRow[WSColumns.DataStartRow.ToString()]);
				int wsEndRow = m_GU.intReader(m_wsRow[WSColumns.DataEndRow.ToString()]);
                int rowsPerRecord = m_GU.intReader(m_wsIntRow[WSInternalColumns.RowsPerRecord.ToString()]);
                IsHiddenRow = new bool[0];

                if ( m_CFs[(int)CFNs.ID].Index == -1)
                    return wsEndRow;
				rcs = (Excel.Range)m_ws.Columns[m_CFs[(int)CFNs.ID].Index,Type.Missing];
				objVals = (Object[,]) rcs.Value2;
				
				// The range is one whole column, so objVals.Length is the number of rows on the
				// sheet and is used as the ceiling when the end is open.
				int checkCeiling = wsEndRow == -1 ? objVals.Length : wsEndRow;
				checkRow = wsStartRow;

                ArrayList xhiddenrows = new ArrayList();
				while(checkRow <= checkCeiling)
				{
                    //Hidden lines are skipped.
                    if (HiddenRow(m_ws, checkRow))
                    {
                        checkRow = checkRow + rowsPerRecord;
                        xhiddenrows.Add(true);
                        continue;
                    }
                    xhiddenrows.Add(false);

                    //If fixed end row number, keep going until end to catch hidden rows...
                    if ((wsEndRow != -1) || (m_CFs[(int)CFNs.ID].Index == -1))
                    {
                        checkRow = checkRow + rowsPerRecord;
                        continue;
                    }

                    rowContent = string.Empty;
                    for (int colCtr = 0; colCtr < rowsPerRecord; colCtr++)
                    {
                        // Lines past the end of the array leave rowContent empty, so such a record
                        // ends the data.
                        if ((checkRow + colCtr) <= objVals.Length)
                        {
                            Object cellContent = objVals[checkRow + colCtr, 1];
                            rowContent = string.Format("{0} {1}", rowContent, cellContent != null ? cellContent.ToString() : string.Empty);
                        }
						else
                        {
							rowContent = string.Empty;
                        }
					}

                    //check to see if current item (all lines) are empty
                    if (rowContent.Trim() == string.Empty)
                    {
                        // With a start of 5, 2 rows per record, IDs at rows 5 and 7 and nothing at
                        // rows 9 and 10, the result is 8.
                        lastRowNum = checkRow - 1;
					    break;
				    }
                    
                    checkRow = checkRow + rowsPerRecord;
				}

                //get rid of reference to memory...(although this may not be sufficient, as the 
                //direct reference to the parent object has not been released...)
                objVals = null;
                if (rcs != null) ReleaseMem(rcs);

				//put last row num if table is not empty
                xhiddenrows.TrimToSize();
                // When the end is open, the last flag belongs to the empty record that stopped the
                // scan, so it is left out.
                int xhiddenrowslength = (wsEndRow == -1 ? xhiddenrows.Count - 1 : xhiddenrows.Count);
                //Offset index based on where data actually begins...
                IsHiddenRow = new bool[wsStartRow + xhiddenrowslength];
                xhiddenrows.CopyTo(0, IsHiddenRow, wsStartRow, xhiddenrowslength); 
				// If no empty record stopped the scan, the result falls back to DataEndRow, which
				// may be -1.
				if(lastRowNum == 0)
					lastRowNum = wsEndRow;
				if(wsEndRow == -1)
					wsEndRow = lastRowNum;

				return lastRowNum;
			}
			catch(Exception Ex)
			{
				MessageBox.Show(Ex.Message, string.Format("{0} - GetLastRowNum", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				throw(Ex);
			}
		}

		/// <summary>
		/// Fills five m_CFs entries by matching the sheet's known column names against
		/// ComFieldDict. The index is the position in ColumnNames, or -1 when there is no match. If
		/// no GUID column is found, the method searches the caption rows for columns beyond
		/// LastColumn. It defaults to the first column after the used range and reports through
		/// guidColExists whether a real column was found.
		/// </summary>
		private void setCommonCols(out bool guidColExists)
		{
            m_CFs = new stComField[5];
			string[] colNames = (string[]) m_wsIntRow[WSInternalColumns.ColumnNames.ToString()];
			bool[] isHidden = (bool[]) m_wsIntRow[WSInternalColumns.IsHiddenCol.ToString()];
			int lastCol = (int) m_wsIntRow[WSInternalColumns.LastColumn.ToString()];
			bool reuseCell;

			for(int ctr = 0; ctr < m_CFs.Length; ctr++)
			{
				m_CFs[ctr].FieldDes = ((CFNs)ctr).ToString();
				m_CFs[ctr].Index = 0;
				
				//find name in committed names
				bool foundMatch = false;
				foreach(string colTitle in colNames)
				{
					DataRow[] drf = FindMatchingName(FormatRuleTables.ComFieldDict, "ColCaption", colTitle, "FieldName", ((CFNs)ctr).ToString());
					if(drf.Length > 0)
					{
						foundMatch = true;
						// The first column name in ColumnNames that matches wins.
						m_CFs[ctr].Index = Array.IndexOf(colNames, colTitle);
						m_CFs[ctr].ExactName = colTitle;
						break;
					}
				}
				if(!foundMatch)
				{
					m_CFs[ctr].Index = -1;
					m_CFs[ctr].ExactName = string.Empty;
				}
			}
            //add guids
            if (m_CFs[(int)CFNs.LordelinGUID].Index != -1)
            {
                guidColExists = true;
                return;
            }

            //get the column that the data should be added
            int colStart = System.Convert.ToInt32(m_wsRow[WSColumns.StartCol.ToString()]);
            System.Convert.ToInt32(m_wsRow[WSColumns.EndCol.ToString()]);
            int colCaptionRowStart = System.Convert.ToInt32(m_wsRow[WSColumns.ColCaptionsStartRow.ToString()]);
            int colCaptionRowEnd = System.Convert.ToInt32(m_wsRow[WSColumns.ColCaptionsEndRow.ToString()]);
            if (colStart == -1)
                colStart = 1;
            
            Excel.Range rcss = (Excel.Range)m_ws.UsedRange.Rows[string.Format("{0}:{1}", colCaptionRowStart, colCaptionRowEnd), Type.Missing];
			Object[,] colTitles = (Object[,]) rcss.Value2;
            ReleaseMem(rcss);

			guidColExists = false;
            // With a used range 12 columns wide and colStart 3, the default index is 12 + 2 + 1 =
            // 15, the first column past the used range.
            m_CFs[(int)CFNs.LordelinGUID].Index = colTitles.GetUpperBound(1) + (colStart-1) + 1;
            m_CFs[(int)CFNs.LordelinGUID].ExactName = m_CFs[(int)CFNs.LordelinGUID].FieldDes;

			//go through each row...colcaptions rows can reside in different columns columns
            int numCaptionRows = colCaptionRowEnd - colCaptionRowStart + 1;
            bool[] numCaptionRowsIsHidden = new bool[numCaptionRows];

            // Hidden caption rows are noted here so that their text is left out of the combined
            // titles.
            for (int captionRowCtr = 0; captionRowCtr < numCaptionRows; captionRowCtr++ )
            {
                rcss = (Excel.Range)m_ws.Rows[captionRowCtr + colCaptionRowStart, Type.Missing];
                numCaptionRowsIsHidden[captionRowCtr] = Convert.ToBoolean(rcss.EntireRow.Hidden);
                if (rcss != null) ReleaseMem(rcss);
            }

            for (int colRow = 1; colRow <= colTitles.GetUpperBound(1); colRow++)
            {
                int colNum = colRow + (colStart-1);
                // Columns from colStart to LastColumn are skipped because the matching above
                // already covered them.
                if (colNum >= colStart && colNum <= lastCol)
                    continue;
                string colTitle = string.Empty;
                for (int captionRowCtr = 0; captionRowCtr < numCaptionRows; captionRowCtr++)
                {
                    if (!numCaptionRowsIsHidden[captionRowCtr])
                    {
                        string content = string.Empty;
                        Object colTitlePiece = getCellVal(colCaptionRowStart, captionRowCtr, colNum, out reuseCell);
                        if (colTitlePiece != null)
                        {
                            content = colTitlePiece.ToString().Trim();
                            content = content.Replace("\n", "");
                        }
                        if (content.Length > 0)
                        {
                            // Caption pieces from several rows are joined with single spaces, e.g.
                            // "Lordelin" above "GUID" becomes "Lordelin GUID".
                            colTitle = string.Format("{0} {1}", colTitle, content).Trim();
                        }
                    }
                }
                if (colTitle == string.Empty)
                    continue;
                //check if column title has a match...
                DataRow[] drf = FindMatchingName(FormatRuleTables.ComFieldDict, "ColCaption", colTitle, "FieldName", CFNs.LordelinGUID.ToString());
                if (drf.Length > 0)
                {
                    //match...
                    m_CFs[(int)CFNs.LordelinGUID].Index = colNum;
                    m_CFs[(int)CFNs.LordelinGUID].ExactName = colTitle;
                    guidColExists = true;
                    return;
                }
            }
        }
    }
}

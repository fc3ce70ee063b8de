/*
 * Reads equipment records from a worksheet in which each record spans a block of three rows and
 * writes them into database tables chosen by element type. StartNewProject and OpenProject run the
 * same sequence: open the workbook, prepare the tables, read every record block through Get3PData,
 * show the sync dialog, import on OK, and close the workbook and project in a finally block.
 * GetRowData flattens a three-row block into an array indexed by Format1Col. Header row 1 sets
 * shared flags in m_Details for the optional columns 12 and 13, and those flags control both what
 * GetRowData reads and what AddEquipData inserts.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using dao;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data;

namespace ETDataXExcel
{
	/// <summary>
	/// Imports equipment data from Format 1 Excel work sheets.
	/// </summary>
	public class Format1Processor : DataEx
	{
		/// <summary>
		/// Slots in the flattened record array, not worksheet columns; values run 1 to 31, so the
		/// array has 32 entries with slot 0 unused and DeleteFlag last.
		/// </summary>
		private enum Format1Col
		{
			ItemNo = 1,
			PAndID = 2,
			Action = 3,
			Description = 4,
			DesignConditions = 5,
			Materials = 6,
			Insulation = 7,
			PowerReqd = 8,
			EstAct = 9,
			RunIntSpare = 10,
			HPorKW = 11,
			RPM = 12,
			Voltage = 13,
			BrkHP = 14,
			OperkW = 15,
			OperkVA = 16,
			MtrType = 17,
			kW = 18,
			kVA = 19,
			Install_1 = 20,
			Area = 21,
			System = 22,
			MRNumber = 23,
			EmptyWt = 24,
			FireProofing = 25,
			REMARKS = 26,
			VFD = 27,
			SinglePh = 28,
			NewItemNo = 29,
			CableLen = 30,
			DeleteFlag = 31,
		}

		/// <summary>
		/// Copies project state from an existing DataEx; the table name arrays are only sized here
		/// and are filled later by SetTableNames.
		/// </summary>
		public Format1Processor(DataEx DE, int WinHandle)
		{
			m_Details               = DE.ProDetails;
			m_IsNewProject			= DE.IsNewProject;
			NORRITIXProjectDir			= DE.NORRITIXProjectDir;
			m_GU.WinHandle			= WinHandle;
			m_ProjectPathAndName	= DE.ProjectPathAndName;
			m_GU.ProjectName		= DE.ProDetails.ProjectName;
            this.XMLFromPS          = DE.XMLFromPS;
			this.m_DefaultDB        = DE.DefaultDB;

			m_sFieldNames			= GetMsg("FieldNames_Format1");
			m_NumOfTables			= Convert.ToInt32(GetMsg("NumOfTables"));
			m_TableNames			= new String[m_NumOfTables];
			m_DefaultTableNames		= new String[m_NumOfTables];
		}
		~Format1Processor(){}

		/// <summary>
		/// InitDataFile must run before UpdateFieldMap because the field map is built from the
		/// workbook's header row, and UpdateFieldMap fills m_TableNames, which Get3PData needs for
		/// CreateTableStructs.
		/// </summary>
		public void StartNewProject()
		{
            DialogResult	DLGRes = DialogResult.Cancel;
			try
			{
				m_GU.ShowProgress();
				InitNewProject();	
				InitDataFile();
				UpdateFieldMap();	// Create a default field map and load it to the dataset
				Get3PData();		// Get data from the file

				m_GU.HideProgress();
                // PerformImport runs only when the dialog returns OK; on Cancel the finally block
                // still closes the workbook and project.
                DLGRes = ShowDataSync();		// Show DataSync form
                if (DLGRes == DialogResult.OK)
                    PerformImport();
			}
			finally
			{
                CloseDataFile();
                CloseProject();
            }
		}

		public void OpenProject()
		{
            try
            {
                m_GU.ShowProgress();
                InitExistingProject();
                InitDataFile();
                // Table names are loaded directly here because an existing project keeps its field
                // map, so UpdateFieldMap is not run.
                SetTableNames();
                Get3PData();		// Get data from the file

                m_GU.HideProgress();
                DialogResult	DLGRes = ShowDataSync();		// Show DataSync form
                if(DLGRes == DialogResult.OK )
                {
                    // Copy data to ETAP project from temp Access DB
                    PerformImport();
                }
            }
            finally
            {
                CloseDataFile();
                CloseProject();
            }
            
		}


		private void UpdateFieldMap()
		{
			// Reading row 1 as a header also runs SetOptionalFields and SetMotorRatingUnits inside
			// GetRowData, so the optional-column flags are set before any data row is read.
			String[]	aHeaders = GetRowData(1);
			String	sDuplicates = m_GU.FindDuplicates(aHeaders);
			try
			{
				if(sDuplicates.Length > 0)
					throw new ApplicationException("ERR_DupField;" + sDuplicates);
				SetTableNames();
				for (int i = 0; i < m_NumOfTables ; i++)
				{
					if(m_TableNames[i].Trim().Length > 0)
					{
						Add3PTableInfo(m_TableNames[i], m_DefaultTableNames[i]);   

                        // The loop starts at 1 and stops before the last slot, skipping unused
                        // slot 0 and the DeleteFlag slot 31, which has no header text.
                        for (int j = 1; j < aHeaders.Length - 1; j++)
                        {
                            Add3PInfo(m_TableNames[i], aHeaders[j]);
                        }
					}
				}
				SetDefaultFieldMap();
			}
			catch(ApplicationException err)
			{
				err				= new ApplicationException("UpdateFieldMap");
				throw err;
			}
		}

		private void Get3PData()
		{
			Int32			StartRow,
							RowsPerRec;
			Boolean			TransferData,
							IsVFD;
			Double			Voltage,
							Amps,
							kW,
							kVA;
			String[]		arrRowData,
							arrItemNums;
			String[]		arrNewItemNums=null;
			Int32			ItemCount;
			ElementType		EType;

			// A new project gets fresh tables built from the header row; an existing project keeps
			// its tables and only has its old data cleared.
			if(IsNewProject == true)
				CreateTableStructs();
			else
				ClearExistingData();
			

			StartRow				= Convert.ToInt32(GetMsg("DataStartRow"));
			RowsPerRec				= Convert.ToInt32(GetMsg("RowsPerRecord"));


			// Reading stops at the first record block whose first cell is empty, so a blank item
			// number ends the import even if records follow it.
			while (Cell(StartRow, (int)Format1Col.ItemNo).Length > 0)// While has item number in column no. 1
			{
				TransferData			= true;			
				arrRowData				= GetRowData(StartRow);
				m_ItemNum				= arrRowData[(int)Format1Col.ItemNo];
				// A row is not transferred when ItemNums returns no entries or a first entry of
				// "-1".
				arrItemNums				= ItemNums(arrRowData[(int)Format1Col.ItemNo], -1);
				ItemCount				= arrItemNums.Length;
				// check if one or more items are having -1s
				if(ItemCount == 0 || arrItemNums[0] == "-1")
				{
					TransferData		= false;
				}
				else
				{
					TransferData		= true;
				}

				// Get all new item numbers
				if(TransferData == true && arrRowData[(int)Format1Col.NewItemNo] !=null && arrRowData[(int)Format1Col.NewItemNo].Length > 0)
				{
					arrNewItemNums		= ItemNums(arrRowData[(int)Format1Col.NewItemNo], -1);
				}

				// The text in these two slots is replaced in place, so the converted priority and
				// status values are what gets inserted.
				arrRowData[(int)Format1Col.EstAct]		= GetPriority(arrRowData[(int)Format1Col.EstAct]); 
				arrRowData[(int)Format1Col.RunIntSpare]	= GetStatus(arrRowData[(int)Format1Col.RunIntSpare]);
				Voltage				= m_GU.CDouble(arrRowData[(int)Format1Col.Voltage]);
				// The HP-or-kW rating column is parsed into Amps and passed to GetElementType as
				// its HPorKW argument.
				Amps				= m_GU.CDouble(arrRowData[(int)Format1Col.HPorKW]);
				kVA					= m_GU.CDouble(arrRowData[(int)Format1Col.kVA]);
				kW					= m_GU.CDouble(arrRowData[(int)Format1Col.kW]);
				String				s = arrRowData[(int)Format1Col.MtrType];
				String				TField;
				TField				= FirstChar(arrRowData[(int)Format1Col.PowerReqd]);
				// Only items with valid numbers and power required are classified.
				TransferData		= TransferData && (TField.Trim().ToUpper() == "Y");
				TField				= FirstChar(arrRowData[(int)Format1Col.VFD]);
				IsVFD				= (TField.Trim().ToUpper() == "Y");	

				// A "Y" in the VFD column makes the row a VFD whatever its ratings are; otherwise
				// the element type comes from the voltage and rating values.
				EType				= GetElementType(Voltage, Amps, kW, kVA, 
					s, 
					TransferData, 
					IsVFD);
				// Get Loading Rating for static loads.
				if(IsLoad(EType) == true)
				{
                    // For loads, a false result from HasOneLoadRating turns the row InDeterminate,
                    // and the row is then not written.
                    Boolean LoadRatingFound = HasOneLoadRating(Amps, kW, kVA);
					if(LoadRatingFound == false)
						EType = ElementType.InDeterminate;
				}
				if(EType != ElementType.InDeterminate)
					for (int i = 0; i < ItemCount; i++)
					{
						// One record is inserted per item number; all other fields are shared. For
						// example, item numbers ["P-1","P-2"] with new numbers ["P-9"] give P-1
						// the new number P-9 and give P-2 an empty string.
						m_ItemNum			= arrRowData[(int)Format1Col.ItemNo] = arrItemNums[i];
						
						// New item numbers are matched to item numbers by position; an item past
						// the entries of the NewItemNo cell gets no new item number.
						if(arrNewItemNums != null && arrNewItemNums.Length > 0)
						{
							arrRowData[29]	= i < arrNewItemNums.Length ? arrNewItemNums[i] : "";
						}
						
						// The parsed numbers are written back as text, so the stored values are
						// the converted numbers and not the raw cell text.
						arrRowData[(int)Format1Col.Voltage]	= Convert.ToString(Voltage);
						arrRowData[(int)Format1Col.HPorKW]  = Convert.ToString(Amps);
						arrRowData[(int)Format1Col.kW]		= Convert.ToString(kW);
						arrRowData[(int)Format1Col.kVA]		= Convert.ToString(kVA);

						AddEquipData(EType, arrRowData);
					}

				// Next block; the lists are reset so a row without a NewItemNo entry does not
				// reuse the previous row's new item numbers.
				StartRow			+= RowsPerRec;
				arrItemNums			= null;
				arrNewItemNums		= null;
				ItemCount			= 0;
			}
			// The dataset is updated once, after all record blocks have been read.
			UpdateDataSet();
		}

		private String[] GetRowData(Int32 RowNum)
		{
			String[]	aR;

			// Each worksheet column holds up to three fields, one per row of the block. For
			// example, column 6 gives HPorKW from the first row, RPM from the second and Voltage
			// from the third.
			aR					= new String[32];
			aR[(int)Format1Col.ItemNo]			= Cell(RowNum, (int)Format1Col.ItemNo);
			aR[(int)Format1Col.PAndID]			= Cell(RowNum + 1, (int)Format1Col.ItemNo);
			aR[(int)Format1Col.Action]			= Cell(RowNum + 2, (int)Format1Col.ItemNo);
			// The three cells are joined with no separator, so text that wraps over rows is
			// rebuilt as one string.
			aR[(int)Format1Col.Description]		= Cell(RowNum, (int)Format1Col.PAndID) + Cell(RowNum + 1, (int)Format1Col.PAndID) + Cell(RowNum + 2, (int)Format1Col.PAndID);
			aR[(int)Format1Col.DesignConditions]= Cell(RowNum, 3) + Cell(RowNum + 1, 3) + Cell(RowNum + 2, 3);
			aR[(int)Format1Col.Materials]		= Cell(RowNum, 4);
			aR[(int)Format1Col.Insulation]		= Cell(RowNum + 1, 4) + Cell(RowNum + 2, 4);
			aR[(int)Format1Col.PowerReqd]		= Cell(RowNum, 5);
			aR[(int)Format1Col.EstAct]			= Cell(RowNum + 1, 5);
			aR[(int)Format1Col.RunIntSpare]		= Cell(RowNum + 2, 5);
			String	sSTD						= Cell(RowNum + 1, 6);

			// This data is priority fields... need to check whether it's blank or numeric
			if(RowNum > 1)	
			{
				m_GU.CDouble(Cell(RowNum, 6));
				m_GU.CDouble(Cell(RowNum + 2, 6));
			}
			aR[(int)Format1Col.HPorKW]			= Cell(RowNum, 6);
			aR[(int)Format1Col.RPM]				= sSTD;
			aR[(int)Format1Col.Voltage]			= Cell(RowNum + 2, 6);
			aR[(int)Format1Col.BrkHP]			= Cell(RowNum, 7);
			aR[(int)Format1Col.OperkW]			= Cell(RowNum + 1, 7);
			aR[(int)Format1Col.OperkVA]			= Cell(RowNum + 2, 7);
			aR[(int)Format1Col.MtrType]			= Cell(RowNum, 8);
			aR[(int)Format1Col.kW]				= Cell(RowNum + 1, 8);
			aR[(int)Format1Col.kVA]				= Cell(RowNum + 2, 8);
			aR[(int)Format1Col.Install_1]		= Cell(RowNum, 9);
			aR[(int)Format1Col.Area]			= Cell(RowNum + 1, 9);
			aR[(int)Format1Col.System]			= Cell(RowNum + 2, 9);
			aR[(int)Format1Col.MRNumber]		= Cell(RowNum, 10);
			aR[(int)Format1Col.EmptyWt]			= Cell(RowNum + 1, 10);
			aR[(int)Format1Col.FireProofing]	= Cell(RowNum + 2, 10);
			aR[(int)Format1Col.REMARKS]			= Cell(RowNum, 11) + Cell(RowNum + 1, 11) + Cell(RowNum + 2, 11);

			// The optional-column flags must be set before the reads below, which use them; for
			// the header row this happens before those cells are read.
			if(RowNum == 1)
				SetOptionalFields();
			
			// When an optional column is absent, its slot is set to an empty string rather than
			// read from the worksheet.
			aR[(int)Format1Col.VFD]			= DataEx.m_Details.VFDExists?	Cell(RowNum, 12):"";
			aR[(int)Format1Col.SinglePh]	= DataEx.m_Details.SinglePhExists? Cell(RowNum + 1, 12):"";
			aR[(int)Format1Col.NewItemNo]	= DataEx.m_Details.NewItemColExists? Cell(RowNum + 2, 12):"";
			aR[(int)Format1Col.CableLen]	= DataEx.m_Details.CableLenExists?	Cell(RowNum, 13):"";
			
			// The header caption in column 6 decides whether motor ratings are in HP or kW.
			if(RowNum == 1)
				SetMotorRatingUnits(Cell(RowNum, 6));
			// The delete flag is stored as "True" or "False" and comes from strike-through
			// formatting on the item-number cell; the header row leaves this slot null.
			if(RowNum > 1)
				aR[(int)Format1Col.DeleteFlag] = StruckThru(RowNum,1)?bool.TrueString:bool.FalseString;
			
			return aR;
		}

		private void SetTableNames()
		{
			// Get table names from the excel work sheet.
			for (int i = 0; i < m_NumOfTables; i++)
			{
				m_TableNames[i]			= GetMsg("Table3P_" + Convert.ToString(i));
				// Default table names are passed through m_GU.DevName, while the worksheet table
				// names are used as returned by GetMsg.
				m_DefaultTableNames[i]	= m_GU.DevName(GetMsg("DefTable_" + Convert.ToString(i)));
			}
		}
		
		private void SetDefaultFieldMap()
		{
			// An update query is run against the field map table, and that table is then reloaded
			// into the dataset so the dataset matches the database.
			String	sNewMapQuery	= GetMsg("Format1DefMap");
				
			String	sQuery			= GetMsg("QRY_Update_FieldMap;" + m_sFieldMap + "," + sNewMapQuery);
			ExecuteQuery(sQuery);
			m_conPD.Open();

			OleDbCommand		cmdTmp	= new OleDbCommand();
			cmdTmp.CommandType			= CommandType.TableDirect;
			cmdTmp.Connection			= m_conPD;			
			cmdTmp.CommandText			= m_sFieldMap;
			// remove the field DB table
			m_dsPD.Tables.Remove(m_sFieldMap);
            
			OleDbDataAdapter	cmdAdapter	= new OleDbDataAdapter(cmdTmp);
			cmdAdapter.Fill(m_dsPD, m_sFieldMap );
			cmdTmp.Dispose();
			cmdAdapter.Dispose();
			m_conPD.Close();
		}

		private void CreateTableStructs()
		{
			String[]	FieldNames;

			// Create a DAO Engine to open a database...
			DBEngine		dbengine	= new DBEngineClass();
			Workspace		workspace	= dbengine.Workspaces[0];
			Database		db;			
			TableDef		td;

			// DAO is used to open the project database so that table definitions can be created
			// directly.
			db						= workspace.OpenDatabase(m_ProjectPathAndName, null, false, null);
			FieldNames				= GetRowData(1);

			for (int i = 0 ; i < m_NumOfTables ; i++)
			{		
				Field	fld;
				td					= (TableDef)db.CreateTableDef(m_TableNames[i],0,"","");

				// Each non-empty header in slots 1 to 30 becomes a 255-character text field that
				// accepts empty strings, with dots removed from its name. An empty header, such as
				// an absent optional column, gets no field.
				for (int j = 1; j < FieldNames.Length - 1; j++)
				{					
					string	TempStr;

					TempStr				= FieldNames[j].Replace(".", "");
					if(TempStr.Length > 0)
					{
						fld					= td.CreateField(TempStr, DataTypeEnum.dbText, 255);
						fld.AllowZeroLength	= true;
						td.Fields.Append(fld);
					}
				}
				// A boolean field named by the Elem3PID field description is added last in each
				// table.
				fld							= td.CreateField(m_CFs[(int)FieldsStruct.Elem3PID].FieldDes, DataTypeEnum.dbBoolean, 0);
				td.Fields.Append(fld);

				db.TableDefs.Append(td);
			}

			db							= null;
			workspace					= null;
			dbengine					= null;
		}

		private void AddEquipData(ElementType EType, string[] aRec)
		{
			// EType is used to denote Target Table Name.

			String		Tableatype	;
			String		ContinueISq	;
			Boolean		IsFieldReqUsed;
			ContinueISq				= "";


			// The numeric value of the element type is used as an index into m_TableNames to pick
			// the target table.
			Tableatype				= m_TableNames[(int)EType];
			// The INSERT has no column list, so the values must follow the field order created by
			// CreateTableStructs.
			string		sQry1	= "INSERT INTO [" + Tableatype + "] VALUES(";

			
			for (int i = 1; i < aRec.Length; i++)
			{
				// Last column contains the delete flag.
				if(i == aRec.Length - 1)
					ContinueISq			+= "," + aRec[i];       										 
				else
				{
                    IsFieldReqUsed		    = false;
					// Slots 1 to 26 are always inserted; slots 27 to 30 are inserted only when
					// their optional column exists, which keeps the value count equal to the
					// table's field count.
					if(i < 27) 
							IsFieldReqUsed = true;
					else if (i == 27 && DataEx.m_Details.VFDExists) 
							IsFieldReqUsed = true;
					else if (i == 28 && DataEx.m_Details.SinglePhExists) 
							IsFieldReqUsed = true;
					else if (i == 29 && DataEx.m_Details.NewItemColExists) 
							IsFieldReqUsed = true;
					else if (i == 30 && DataEx.m_Details.CableLenExists) 
							IsFieldReqUsed = true;
					else 
							IsFieldReqUsed = false;

					if(IsFieldReqUsed)
					{
						// The first value gets no leading comma. Single quotes are doubled, so
						// O'Ring is written as 'O''Ring'.
						ContinueISq += (ContinueISq.Length == 0? "":",")
							+ "'"
							+ aRec[i].Replace("'","''")     
							+ "'"; 
					}
				}
			}
				
			sQry1 = sQry1 + ContinueISq + ")"  ; 
            this.ExecuteQuery(sQry1);
		}

		private void InitDataFile()
		{
			try
			{
				// If Excel cannot start, a message is shown and the method returns before any
				// workbook is opened.
				m_XLApp				= new Excel.ApplicationClass();
				if(CheckExcelVersion() == false)
					return;
			}
			catch(Exception)
			{
				MessageBox.Show("Unable to start Microsoft Excel. " +
					"ETAP Data Exchange requires Microsoft Office XP or higher version.", 
					String.Format("{0}: StartExcel", m_AppName),
					MessageBoxButtons.OK, MessageBoxIcon.Information);

				return;
			}

			String	SourceFile		= DataEx.m_Details.DataFilePath
									+ "\\"
									+ DataEx.m_Details.DataFileName;
			
			// The workbook is opened read-only, and the data sheet is chosen by the index in the
			// DataWSNum message.
			m_XLWB					= (Excel.Workbook)m_XLApp.Workbooks.Open(SourceFile, 
																			0, true, 5, "", "", true, 
																			Excel.XlPlatform.xlWindows, "\t", false, false, 
																			0, true, Type.Missing, Type.Missing);
			m_XLSheets				= m_XLWB.Worksheets;
			Int32		iTemp		= Convert.ToInt32(GetMsg("DataWSNum"));
			m_ws					= (Excel.Worksheet)m_XLSheets.get_Item(iTemp);
		}
		private void CloseDataFile()
		{
			m_ws					= null;
			if(m_XLWB != null)
			{
				// The workbook is closed without saving changes.
				m_XLWB.Close(false, null, null);
				m_XLWB = null;
			}
			
			if(m_XLApp != null)
			{
				m_XLApp = null;
			}          
		}

		private void SetOptionalFields()
		{
			// Setting global flags for the optional fields...
			Int32		RowNum;

			RowNum										= 1;	// Row 1		
			// Each flag is set when the header cell at that position matches the expected column
			// name.
			DataEx.m_Details.NewItemColExists			= FieldExists(m_CFs[(int)FieldsStruct.NewItemNo].ExactName, Cell(RowNum + 2, 12));       // Row3, Col12   
			DataEx.m_Details.SinglePhExists			    = FieldExists(m_CFs[(int)FieldsStruct.SinglePh].ExactName, Cell(RowNum + 1, 12));         // Row2, Col12
			DataEx.m_Details.VFDExists					= FieldExists(m_CFs[(int)FieldsStruct.VFD].ExactName, Cell(RowNum, 12));		          // Row1, Col12
			DataEx.m_Details.CableLenExists				= FieldExists(m_CFs[(int)FieldsStruct.CableLen].ExactName, Cell(RowNum, 13));		  // Row1, Col13                        
			
			try
			{
				DataRow TmpRow;
				// The flags are written to the first project-details row so that an existing
				// project can reload them. A database error is shown to the user and then
				// rethrown.
				TmpRow = m_dsPD.Tables[m_sPDet].Rows[0];
				

				TmpRow.BeginEdit();					
				TmpRow["NewItemColExists"]	= m_Details.NewItemColExists;
				TmpRow["VFDExists"]			= m_Details.VFDExists;
				TmpRow["SinglePhExists"]	= m_Details.SinglePhExists;
				TmpRow["CableLenExists"]	= m_Details.CableLenExists;
				TmpRow.EndEdit();

				WriteToDB(m_sPDet, WriteTypes.Update);
			}
			catch(OleDbException err)
			{
				MessageBox.Show(String.Format("Unexpected Error Message: {0}", err.Message),
					String.Format("{0}: SetOptionalFields: {1}", m_AppName, m_ItemNum), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);

				throw err;
			}
		}

		private void SetMotorRatingUnits(String ColCaption)
		{
			// A caption that matches neither the HP name nor the kW name defaults to HP and is
			// logged.
			if (FieldExists(m_CFs[(int)FieldsStruct.HP].ExactName, ColCaption))	
				DataEx.m_Details.MotorRatingUnit = "HP";
			else if(FieldExists(m_CFs[(int)FieldsStruct.kW].ExactName, ColCaption))
				DataEx.m_Details.MotorRatingUnit = "KW";
			else
			{
				DataEx.m_Details.MotorRatingUnit = "HP";
				// Semicolons are removed from the caption because the message string uses ';' to
				// separate the message key from its arguments.
				m_swLog.WriteLine(GetMsg("MSG_MotorRatingUnitNotOK;" + ColCaption.Replace(";","")));	
			}
			
			try
			{
				DataRow TmpRow;
				TmpRow = m_dsPD.Tables[m_sPDet].Rows[0];
				TmpRow.BeginEdit();					
				TmpRow["MotorRatingUnit"]	= m_Details.MotorRatingUnit;
				TmpRow.EndEdit();
				WriteToDB(m_sPDet, WriteTypes.Update);
			}
			catch(OleDbException err)
			{
				MessageBox.Show(String.Format("Unexpected Error Message: {0}", err.Message),
					String.Format("{0}: SetMotorRatingUnit: {1}", m_AppName, m_ItemNum), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);

				throw err;
			}
		}
		private ElementType GetElementType(Double Voltage, Double HPorKW, Double kW, Double kVA, String MtrType, Boolean TransferData, Boolean IsVFD)
		{
			ElementType		EType		= ElementType.InDeterminate;
			Boolean		MotorFlag		= false,
						NonMotorFlag	= false,
						HeaterFlag		= false;

			// Rows not marked for transfer are rejected before any rating is checked.
			if(TransferData == false)
				return ElementType.InDeterminate;

			if(IsVFD)
			{
				return ElementType.VFD;
			}
			// Each rating check below can overwrite EType, but its flag is kept. For example, 480
			// V with HP 50 gives a motor; adding kVA 60 also sets the non-motor flag, so the row
			// becomes ambiguous.
			if (Voltage > 0 && HPorKW > 0)
			{
				MotorFlag			= true;
				MtrType				= FirstChar(MtrType);
				// An "S" as the first character of the motor type gives a synchronous motor; any
				// other value gives an induction motor.
				if(MtrType.ToUpper() == "S") 
					EType			= ElementType.SynMotor;
				else	
					EType			= ElementType.IndMotor;
			}
        			
			if (Voltage > 0 && kVA > 0)
			{
				EType				= ElementType.NonMotorLoad;	
				NonMotorFlag		= true;
			}

			if (Voltage > 0 && kW > 0)
			{
				EType				= ElementType.Heater;	
				HeaterFlag			= true;
			}
        			
			if(TransferData == true)
			{
				if(AmbiguousElement(MotorFlag, NonMotorFlag, HeaterFlag))
				{
					m_swLog.WriteLine(GetMsg("MSG_AmbigElement;" + m_ItemNum + "," + Convert.ToString(Voltage) + "," + Convert.ToString(HPorKW)+","+Convert.ToString(kW)+","+Convert.ToString(kVA)+","+MtrType));	
					return ElementType.InDeterminate;
				}
				// A voltage of zero, or zero for all ratings, sets no flag; the row is logged as
				// indeterminate and skipped.
				if(MotorFlag == false && NonMotorFlag == false && HeaterFlag == false)
				{
					m_swLog.WriteLine(GetMsg("MSG_IndeterminateType;" + m_ItemNum + "," + Convert.ToString(Voltage) + "," + Convert.ToString(HPorKW)+","+Convert.ToString(kW)+","+Convert.ToString(kVA)+","+MtrType));
					return ElementType.InDeterminate;	
				}
				return EType;
			}
			else
				return ElementType.InDeterminate;
		}

		/// <summary>
		/// Returns true when any two of the three flags are set, which also covers the case where
		/// all three are set.
		/// </summary>
		private Boolean AmbiguousElement(Boolean MotorFlag, Boolean NonMotorFlag, Boolean HeaterFlag)
		{
			Boolean Ambig = false;
			if(MotorFlag&NonMotorFlag) Ambig = true;
			if(MotorFlag&HeaterFlag) Ambig = true;
			if(HeaterFlag&NonMotorFlag) Ambig = true;
			return Ambig;
		}
	}
}

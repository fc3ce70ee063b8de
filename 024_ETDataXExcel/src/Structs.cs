using System;

namespace ETDataXExcel
{
	/// <summary>
	/// The exchange's tables of format 1, in the order of the Table3P_n / DefTable_n messages.
	/// </summary>
	public enum ElementType
	{
		IndMotor = 0, SynMotor, NonMotorLoad, Heater, VFD, InDeterminate
	}

	public enum WriteTypes
	{
		Insert = 0, Update, Delete
	}

	/// <summary>
	/// The common fields (m_CFs), in the order of the FieldNames_Format1/2 messages. Elem3PID is
	/// the flag column added to every exchange table (true: the item is deleted).
	/// </summary>
	public enum FieldsStruct
	{
		ItemNo = 0, NewItemNo, Quantity, PowerReqd, EstAct, RunInt, RPM, EquipCode, Unit, OperHP, HP, TertiarykV, kW, kVA,
		VFD, SinglePh, CableLen, Elem3PID, MotorRatingUOM, Revision, CableID, CableSize, CableVoltage, CableNumOfCon, CableNumPerPhase,
		NumOfComFields
	}

	public struct stComField
	{
		public string FieldDes;
		public string ExactName;
		public string Val;
		public int Index;
	}

	public struct stPDet // Project Details Set
	{
		public string ProjectPath;
		public string ProjectName;
		public string DataFilePath;
		public string DataFileName;
		public string CabSizeFilePath;
		public string CabSizeFileName;
		public int DataFileType;
		public string MotorRatingUnit;
		public int GlobalAdd;
		public int GlobalModify;
		public int GlobalDelete;
		public int GlobalRename;
		public int Frequency;
		public double NML_PF;
		public double HeaterPF;
		public string Delimeter;
		public double CableLen;
		public int CompMotorThreshold;
		public bool NewItemColExists;
		public bool VFDExists;
		public bool SinglePhExists;
		public bool CableLenExists;
	}

	/// <summary>
	/// One worksheet of a format-2 workbook: the sheet, its rows per record, first visible column,
	/// last data row and column, column names (header rows 3 and 4), hidden columns (1-based) and
	/// its values as a 1-based [row, column] array.
	/// </summary>
	public struct ExcelWS
	{
		public Microsoft.Office.Interop.Excel.Worksheet ws;
		public int RowsPerRecord;
		public int FirstUnHiddenColumn;
		public int LastRow;
		public int LastColumn;
		public string[] ColumnNames;
		public bool[] IsHiddenCol;
		public object[,] wsData;
	}
}

using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TELTERIX;
using TormeLia;
using TorraLix;
using Excel = Microsoft.Office.Interop.Excel;

namespace ETDataX
{
	/// <summary>
	/// The program class of the free-format Excel data exchange. Main reads the host's -d -n -h
	/// arguments (-l: Import, ExportDatasheet or ExportDataTables; -x: the project XML the host
	/// hands over) and shows DataFile to pick the workbook and the direction. Import: the worksheet
	/// settings in DataFile, then ExcelMachine maps the sheets, lists the actions, writes the
	/// exchange XML and filter into the project folder and hands them to the host window. Export:
	/// ExcelMachine writes the datasheets or the tabular report from the project XML.
	/// The base keeps what both directions share: the host link, the resources, the workbook, the
	/// log and its messages, the project XML and the exchange commands.
	/// </summary>
	public class DataEx
	{
		public static string m_ExcelFile = string.Empty;

		protected static NortaNo m_GU;
		protected ResourceManager m_RM;
		protected string m_AppName = string.Empty;
		protected string m_ExcelFileCopy = string.Empty;
		protected bool m_useDatasheetFormat;

		protected Excel.ApplicationClass m_XLApp;
		protected Excel.Workbooks m_XLWBs;
		protected Excel.Workbook m_XLWB;
		protected Excel.Sheets m_XLSheets;

		protected stComField[] m_CFs = new stComField[(int)CFNs.NumOfCols];
		protected ETXmlLog m_XmlLog = new ETXmlLog();
		private Msg[] m_xlDataEMs;
		private Msg[] m_genEMs;
		protected bool m_showLog;
		protected StringBuilder m_LogETAPConflicts = new StringBuilder();

		private XmlDocument m_xmlDocFromPS;
		private Hashtable m_htExistingIDGuid;

		/// <summary>The project XML from the host (-x), loaded when first used.</summary>
		protected XmlDocument m_XmlDocFromPS
		{
			get { if (m_xmlDocFromPS == null) SetXMLFromPS(); return m_xmlDocFromPS; }
		}

		/// <summary>GUID of each element ID of the project XML.</summary>
		protected Hashtable htETAPExistingElementsIDGuid
		{
			get { if (m_xmlDocFromPS == null) SetXMLFromPS(); return m_htExistingIDGuid; }
		}

		protected string m_ItemNum = string.Empty;
		protected string m_ItemGUID = string.Empty;
		protected string m_defaultkV = string.Empty;
		protected Hashtable m_htETAPFieldColCaptions = new Hashtable();
		protected Hashtable m_htTableNameConBus = new Hashtable();
		protected Hashtable m_htEquipPhaseList = new Hashtable();
		protected Hashtable m_htDeviceEqCable = new Hashtable();
		protected ArrayList m_ConList = new ArrayList();
		protected bool m_AddToDumpster;
		protected bool m_AddToCompSection;

		protected StreamWriter m_swPDC;
		protected StringBuilder m_ComponentCmds = new StringBuilder();
		protected StringBuilder m_LayoutCmds = new StringBuilder();
		protected StringBuilder m_DirectedCmds = new StringBuilder();
		protected StringBuilder m_ChangeCmds = new StringBuilder("<CHANGES>");
		protected StringBuilder m_RefCmds = new StringBuilder();

		public DataEx()
		{
		}

		[STAThread]
		private static int Main(string[] args)
		{
			NortaNo GU = new NortaNo();
			ResourceManager RM = new ResourceManager("TorraLix.TorraLix", typeof(ExcelMachine).Assembly);
			try
			{
				GU.ProcessArgs(args);
				GU.IsDataEx = true;
				GU.ThirdPartyName = "MS Excel";
				// The exchange XML, filter and log go to the project folder under the project's name.
				GU.InputFile = Path.Combine(GU.NORRITIXProjectDir, Path.GetFileNameWithoutExtension(GU.ProjectName) + ".xls");
				DataFile f = new DataFile(RM, GU);
				if (GU.TypeofExcelDataX == ExcelDataXType.Import)
					f.ImportExcelOpen = 1;
				else if (GU.TypeofExcelDataX != ExcelDataXType.NotSet)
					f.ImportExcelOpen = 0;
				DialogResult r = f.ShowDialog();
				string file = f.ExcelFile;
				bool export = f.ExportFromETAP, datasheet = f.UseDatasheetFormat;
				f.Dispose();
				if (r != DialogResult.OK)
					return 1;
				return export ? Export(RM, GU, file, datasheet) : Import(RM, GU, file);
			}
			catch (ApplicationException aex)
			{
				if (aex.Message != "ProcessAborted")
					MessageBox.Show(NortaNo.GetRes(RM, aex.Message), RM.GetString("AppName"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return 2;
			}
		}

		/// <summary>
		/// Import: the worksheet settings (DataFile over the workbook), the table and field maps,
		/// the one-way sync, the action list; then the exchange XML and filter, the settings and
		/// GUIDs written back into the workbook, and the hand-over to the host.
		/// </summary>
		private static int Import(ResourceManager RM, NortaNo GU, string file)
		{
			DataFile grid = new DataFile(RM, GU, false, file, false);
			DialogResult r = grid.ShowDialog();
			ExcelMachine XL = grid.xlMachine;
			grid.Dispose();
			if (r != DialogResult.OK || XL == null || XL.ExitImport)
			{
				if (XL != null) XL.CloseDataFile();
				return 1;
			}
			try
			{
				XL.UpdateTableAndFieldMapData();
				if (XL.ShowDataSync(false) != DialogResult.OK)
					return 1;
				XL.CreateAndFillTables();
				XL.ListModifications();
				if (XL.ShowActionList() != DialogResult.OK)
					return 1;
				XL.PerformImport();
				XL.SaveData();
				XL.PublishLordelinGUIDs();
			}
			finally
			{
				XL.CloseDataFile();
			}
			GU.SendDataToNORRITIX();
			return 0;
		}

		/// <summary>
		/// Export of the project XML (-x) into datasheets (one workbook per device type, from the
		/// templates) or into the tabular report of the chosen workbook.
		/// </summary>
		private static int Export(ResourceManager RM, NortaNo GU, string file, bool datasheet)
		{
			ExcelMachine XL = new ExcelMachine(RM, GU, file, datasheet);
			try
			{
				if (datasheet)
					XL.ExportDatasheet();
				else
					XL.ExportTabularReport();
			}
			finally
			{
				XL.CloseExportDataFile();
			}
			return 0;
		}

		/// <summary>
		/// A message of the resources; "Name;a,b" formats the message with the arguments a and b.
		/// </summary>
		protected string GetMsg(string Msg)
		{
			return NortaNo.GetRes(m_RM, Msg);
		}

		/// <summary>The project folder (-d).</summary>
		protected string m_ProjectPath { get { return m_GU.NORRITIXProjectDir; } }

		/// <summary>Names (XLDataEMs order) and texts of the workbook messages of the log.</summary>
		protected Msg[] m_XLDataEMs
		{
			get
			{
				if (m_xlDataEMs == null)
					m_xlDataEMs = Messages(Enum.GetNames(typeof(XLDataEMs)));
				return m_xlDataEMs;
			}
		}

		/// <summary>Names (E_EXMsg, then E_Warn order) and texts of the general messages of the log.</summary>
		protected Msg[] m_GenEMs
		{
			get
			{
				if (m_genEMs == null)
				{
					ArrayList names = new ArrayList(Enum.GetNames(typeof(E_EXMsg)));
					names.AddRange(Enum.GetNames(typeof(E_Warn)));
					m_genEMs = Messages((string[])names.ToArray(typeof(string)));
				}
				return m_genEMs;
			}
		}

		private Msg[] Messages(string[] names)
		{
			Msg[] msgs = new Msg[names.Length];
			for (int i = 0; i < names.Length; i++)
			{
				msgs[i].Name = names[i];
				msgs[i].Des = m_RM.GetString(names[i]) ?? string.Empty;
			}
			return msgs;
		}

		/// <summary>
		/// Loads the project XML the host handed over (-x); the IDs and GUIDs of its elements. A
		/// missing or unreadable file leaves m_XmlDocFromPS empty, so every item counts as new.
		/// </summary>
		protected void SetXMLFromPS()
		{
			XmlDocument x = new XmlDocument();
			x.XmlResolver = null;
			try
			{
				if (File.Exists(m_GU.XMLFromPS))
					x.Load(m_GU.XMLFromPS);
				else
					x.LoadXml("<PDE><COMPONENTS/><CONNECTIONS/></PDE>");
			}
			catch (XmlException)
			{
				x.LoadXml("<PDE><COMPONENTS/><CONNECTIONS/></PDE>");
			}
			m_htExistingIDGuid = new Hashtable();
			foreach (XmlElement e in x.SelectNodes("//*[@ID and (@LordelinGUID or @OtiGUID)]"))
			{
				string guid = e.HasAttribute("LordelinGUID") ? e.GetAttribute("LordelinGUID") : e.GetAttribute("OtiGUID");
				m_htExistingIDGuid[e.GetAttribute("ID")] = guid;
			}
			m_xmlDocFromPS = x;
		}

		/// <summary>
		/// The element of the project XML with this tag and ID, or null.
		/// </summary>
		private XmlElement FindInProject(string tag, string id)
		{
			if (m_XmlDocFromPS == null || id.Length == 0)
				return null;
			foreach (XmlElement e in m_XmlDocFromPS.SelectNodes("//COMPONENTS//*[@ID]"))
				if (string.Compare(e.Name, tag, true) == 0 && e.GetAttribute("ID") == id)
					return e;
			return null;
		}

		/// <summary>
		/// Completes an element read from a row: the item number as ID when no ID was mapped, the
		/// IID of the project element of that ID (else a new unique number), the GUID of the row,
		/// the worksheet's voltage where the row gives no kV, and a connection to the bus of its
		/// worksheet. A row without ID is not applied.
		/// </summary>
		protected void UpdateElementProps(ref ETCommonProps Element, ref DataRow Row, string NORRITIXTable, string Table3P,
			MotorRatingUnitOptions RatingOption, out bool ApplyPDE, out string XmlAttribString)
		{
			if (string.IsNullOrEmpty(Element.ID) || Element.ID.Trim().Length == 0)
				Element.ID = m_ItemNum;
			Element.ID = (Element.ID ?? string.Empty).Trim();
			SetIID(Element);
			if (m_ItemGUID.Length > 0)
				Element.LordelinGUID = m_ItemGUID;
			// The voltage set for the worksheet (in kV) is the kV of a load whose row gives none.
			bool isComProp = false;
			int kV = Element.PropIndex("KV", ref isComProp);
			if (m_defaultkV.Length > 0 && kV >= 0 && !isComProp && string.IsNullOrEmpty(Element.GetPropVal(kV)))
				Element.SetPropVal(kV, m_defaultkV);
			ApplyPDE = Element.ID.Length > 0;
			string bus = m_GU.stringReader(m_htTableNameConBus[Table3P]);
			string busTag = m_GU.DevXMLTag(E_Num.norritixBUS);
			if (ApplyPDE && bus.Length > 0 && string.Compare(Element.MyXMLTag(), busTag, true) != 0)
			{
				ETConnect con = new ETConnect();
				con.MyID = Element.ID; con.MyIID = Element.IID; con.MyExtRef = Element.ExtRef; con.MyTag = Element.MyXMLTag();
				con.FromID = bus; con.FromTag = busTag.ToUpper();
				m_ConList.Add(con);
			}
			XmlAttribString = Element.PDERowExchange;
		}

		/// <summary>
		/// A worksheet bus: the IID of the project bus of that ID, else a new one; exists tells
		/// whether the project has it. The bus joins the connection list, where the elements of
		/// its worksheet find it.
		/// </summary>
		protected void UpdateBus(ref ETCommonProps Bus, out bool Exists)
		{
			Exists = FindInProject(Bus.MyXMLTag(), Bus.ID) != null;
			SetIID(Bus);
			ETConnect con = new ETConnect();
			con.MyID = Bus.ID; con.MyIID = Bus.IID; con.MyExtRef = Bus.ExtRef; con.MyTag = Bus.MyXMLTag();
			m_ConList.Add(con);
		}

		/// <summary>
		/// The unit of the motor ratings: HP or kW when the caption of the column mapped to a
		/// rating names it, else no units.
		/// </summary>
		protected MotorRatingUnitOptions getMotorRatingUnitOpt()
		{
			foreach (DictionaryEntry de in m_htETAPFieldColCaptions)
			{
				string field = Convert.ToString(de.Key).ToUpper(), caption = Convert.ToString(de.Value).ToUpper();
				if (!field.Contains("HP") && !field.Contains("KW") && !field.Contains("RATING"))
					continue;
				if (caption.Contains("HP"))
					return MotorRatingUnitOptions.RatingColCaptionHasHP;
				if (caption.Contains("KW"))
					return MotorRatingUnitOptions.RatingColCaptionHaskW;
			}
			return MotorRatingUnitOptions.RatingColHasNoUnits;
		}

		private void SetIID(ETCommonProps Element)
		{
			XmlElement e = FindInProject(Element.MyXMLTag(), Element.ID);
			if (e != null && e.GetAttribute("IID").Length > 0)
			{
				Element.IID = e.GetAttribute("IID");
				Element.ExtRef = e.HasAttribute("ExtRef") ? e.GetAttribute("ExtRef") : Element.IID;
			}
			else if (string.IsNullOrEmpty(Element.IID) || Element.IID == "0")
				Element.IID = Element.ExtRef = m_GU.UniqueNum.ToString();
		}
	}

	/// <summary>General messages of the export log (indexes into m_GenEMs, before E_Warn).</summary>
	public enum E_EXMsg
	{
		DataDetail_1P01,
		BadParameterInConfigurationFile_1P02,
		AttNotFoundInXMLFile_1P03,
		InvalidWorksheet_1P06
	}

	/// <summary>Warnings about the project XML (indexes into m_GenEMs, after E_EXMsg).</summary>
	public enum E_Warn
	{
		MissingConnections = 4,
		MissingConnectedDevices
	}

	/// <summary>Rows of the export parameters on the metadata sheet, from its parameter start row.</summary>
	public enum ExportMetaRows
	{
		TemplateCopyStartCol,
		TemplateCopyStartRow,
		TemplateCopyEndRow
	}
}

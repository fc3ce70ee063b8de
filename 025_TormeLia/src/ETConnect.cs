/*
 * Turns a list of ETConnect entries into XML CONNECT commands with pin numbers. Each entry is one
 * element with up to three neighbours (From, To1, To2). The commands are checked against an
 * optional existing connection XML and, in SPEL mode, against a third-party project file.
 * RemoveExistingConnections can first strip links that XML already holds. MakeConnections then
 * fills in neighbour details, reshapes the list and calls ConWriter for each connection; ConWriter
 * picks pins through SetPins, SetExistingElementPin or VerifyPin and appends delete and connect
 * commands to one shared static buffer. Reference commands go to the caller's RefCmds builder, and
 * placement records come back in htDirProps for CreateDirectedSection.
 */
using System;
using System.Text;
using System.Data;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using TELTERIX;
using System.Security;
using System.Collections.Generic;

namespace TormeLia
{
	/// <summary>
	/// Summary description for ETConnect.
	/// </summary>
	public class ETConnect
	{
		#region private variables
		/// <summary>
		/// The My* fields describe the element this entry stands for. The From, To1 and To2 groups
		/// below describe up to three neighbours in the same six-field shape, and each group feeds
		/// one of Connect1, Connect2 and Connect3.
		/// </summary>
		private string m_MyID;
		private string m_MyExtRef;
		private string m_MyIID;
		private string m_MyTag;
		/// <summary>
		/// SetPins and VerifyPin overwrite this for every connection the entry writes, so after a
		/// run it only holds the pin of the last connection written.
		/// </summary>
		private byte m_MyPin;
		/// <summary>
		/// Empty makes SetPins treat the element as new and number its pins from the Pins counter.
		/// Once a reference entry has been stored here, SetPins uses the existing-element logic
		/// (conNum - 1 and SetExistingElementPin) instead.
		/// </summary>
		private string m_MyRefEntry;

		private string m_FromID;
		private string m_FromExtRef;
		private string m_FromIID;
		private string m_FromTag;
		private byte m_FromPin;
		private string m_FromRefEntry;

		private string m_To1ID;
		private string m_To1ExtRef;
		private string m_To1IID;
		private string m_To1Tag;
		private byte m_To1Pin;
		private string m_To1RefEntry;

		private string m_To2ID;
		private string m_To2ExtRef;
		private string m_To2IID;
		private string m_To2Tag;
		private byte m_To2Pin;
		private string m_To2RefEntry;

		/// <summary>
		/// Each Connect getter rebuilds its string from the current fields on every read, so these
		/// hold only the most recent result.
		/// </summary>
		private string m_Connect1;
		private string m_Connect2;
		private string m_Connect3;

	    /// <summary>
	    /// Output buffer for the CONNECTIONS document. MakeConnections recreates it, and ConWriter
	    /// and AddModifiedConnection append to it. AddModifiedConnection also searches its text so
	    /// that a command already written is skipped.
	    /// </summary>
	    private static StringBuilder m_cons;
		/// <summary>
		/// Maps an element ID to a sorted byte array of the pins already taken on it; a null value
		/// means every recorded pin was released. SetExistingElementPin fills it lazily from the
		/// loaded XML.
		/// </summary>
		private static Hashtable m_ElementUsedPins;
		/// <summary>
		/// Maps an element ID to pins freed by delete commands while they were not in the used
		/// list. SetExistingElementPin subtracts these from the used pins and removes a pin from
		/// here once it is handed out again.
		/// </summary>
		private static Hashtable m_ElementDeletedPins;
		/// <summary>
		/// Tag returned by GU.DevXMLTag for E_Num.norritixSPFEEDER. SetPins compares tags against
		/// it to send those devices to GetSPFdrPin instead of the counters.
		/// </summary>
		private static string m_spfTag;

		private static Hashtable m_ElementsFromSPEL;	//containing the unique ID for SPEL elements read from SPEL project
		private static Hashtable m_ExistingIDsByGUIDSPEL;  //SPEL IDs with corresponding GUID
		private static Hashtable m_NewGUIDSPELByID; //SPEL IDs with corresponding GUID
		private static bool m_IsFirstTimeDataTransferSPEL = false;
		/// <summary>
		/// Compared with "SPEL" and "Excel-Fixed" throughout to choose the ID translation and pin
		/// logic; any other value runs the plain path.
		/// </summary>
		private static string m_s3PName = string.Empty;
		private static Hashtable m_ElementsFromExcel;	//containing the unique ID for Excel elements read from Excel file
		private static Hashtable m_ExistingIDsByLordelinGUID;  // Excel IDs with corresponding LordelinGUID
		private static Hashtable m_NewLordelinGUIDByID; //Excel IDs with corresponding LordelinGUID
		private static Hashtable m_ExcelIDList;
		/// <summary>
		/// Element ID to phase name, read only by GetSPFdrPin. It is null when a MakeConnections
		/// overload without a phase list is used.
		/// </summary>
		private static Hashtable m_htIDPhaseList;
		/// <summary>
		/// Existing connection XML parsed from the path given to MakeConnections. It is null when
		/// no path was given or the load failed, and then every lookup against existing elements is
		/// skipped.
		/// </summary>
		private static XmlDocument m_XmlFrolordeLin;
		/// <summary>
		/// Element ID to reference entry string. It is checked before most GU.GetRefNode calls so
		/// that an element's reference command is appended to m_RefCmds once per run.
		/// </summary>
		private static Hashtable m_htIDRefCmd;
		/// <summary>
		/// Holds the caller's RefCmds builder itself, so reference commands appended during the run
		/// are visible to the caller afterwards.
		/// </summary>
		private static StringBuilder m_RefCmds;
		private static string m_s3PFile;
		/// <summary>
		/// SPEL project document, loaded only when ThirdPartyName is "SPEL" and ThirdPartyFile is
		/// non-empty. SetSPELXFORM3WMyPin reads its IObject and IRel nodes.
		/// </summary>
		private static XmlDocument m_s3PXml;
		/// <summary>
		/// ETConnectAct records, one per connection ConWriter writes. The list is created only in
		/// SPEL mode and is null otherwise; ConWriter uses that null as its switch for recording
		/// actions.
		/// </summary>
		public static System.Collections.ArrayList ConnectActs;

		/// <summary>
		/// Keys have the form "fromId,toId". VerifyPin only tests whether a key exists, in either
		/// order, and never reads the stored arrays. None of these three dictionaries is assigned
		/// in this class.
		/// </summary>
		public static Dictionary<string, string[]> FromToDictionary;
		/// <summary>
		/// Element ID to rotation in degrees. Only the value 180 changes pins in VerifyPin, and a
		/// missing ID counts as not 180.
		/// </summary>
		public static Dictionary<string, int> ElementIDWithOrientation;
		/// <summary>
		/// VerifyPin compares the first two values of each array with the from element's ID.
		/// RetrieveMatchingSPELID returns any ID that is a key here unchanged.
		/// </summary>
		public static Dictionary<string, string[]> busToConnections;

		#endregion

		public ETConnect()
		{
      
		}

		/// <summary>
		/// The static properties below expose the shared ID maps and mode flags. The
		/// RetrieveMatching methods index these tables without null checks, so the ones the chosen
		/// mode reads have to be set before MakeConnections or RemoveExistingConnections runs.
		/// </summary>
		public static Hashtable ElementsFromSPEL{
			get{return m_ElementsFromSPEL;}
			set{m_ElementsFromSPEL=value;}
		}
		public static Hashtable ExistingIDsByGUIDSPEL{
			get{return m_ExistingIDsByGUIDSPEL;}
			set{m_ExistingIDsByGUIDSPEL=value;}
		}
		
		public static Hashtable NewGUIDSPELByID{
			get{return m_NewGUIDSPELByID;}
			set{m_NewGUIDSPELByID=value;}
		}
		public static Hashtable ElementsFromExcel{
			get{return m_ElementsFromExcel;}
			set{m_ElementsFromExcel=value;}
		}
		public static Hashtable ExistingIDsByLordelinGUID{
			get{return m_ExistingIDsByLordelinGUID;}
			set{m_ExistingIDsByLordelinGUID=value;}
		}
		public static Hashtable NewLordelinGUIDByID{
			get{return m_NewLordelinGUIDByID;}
			set{m_NewLordelinGUIDByID=value;}
		}
		public static Hashtable ExcelIDList{
			get{return m_ExcelIDList;}
			set{m_ExcelIDList=value;}
		}

		public static string ThirdPartyName
		{
			get{return m_s3PName;}
			set{m_s3PName=value;}
		}
		
		/// <summary>
		/// When true, SPEL mode skips the GUID-based ID translation and the VerifyPin override, and
		/// uses IDs as they come.
		/// </summary>
		public static bool IsFirstTimeDataTransferSPEL
		{
			get{return m_IsFirstTimeDataTransferSPEL;}
			set{m_IsFirstTimeDataTransferSPEL=value;}	
		}

		public static string ThirdPartyFile
		{
			get{return m_s3PFile;}
			set {m_s3PFile=value;}
		}

		public string MyID
		{
			get{ return m_MyID;}
			set{ m_MyID = value;}
		}

		public string MyIID
		{
			get{ return m_MyIID;}
			set{ m_MyIID = value;}
		}

		public string MyExtRef
		{
			get{ return m_MyExtRef;}
			set{ m_MyExtRef = value;}
		}

		public string MyTag
		{
			get{ return m_MyTag;}
			set{ m_MyTag = value;}
		}

		public byte MyPin
		{
			get{ return m_MyPin;}
			set{ m_MyPin = value;}
		}

		public string MyRefEntry
		{
			get{ return m_MyRefEntry;}
			set{ m_MyRefEntry = value;}
		}

		public string FromID
		{
			get{ return m_FromID;}
			set{ m_FromID = value;}
		}

		public string FromIID
		{
			get{ return m_FromIID;}
			set{ m_FromIID = value;}
		}

		public string FromExtRef
		{
			get{ return m_FromExtRef;}
			set{ m_FromExtRef = value;}
		}

		public string FromTag
		{
			get{ return m_FromTag;}
			set{ m_FromTag = value;}
		}

		public byte FromPin
		{
			get{ return m_FromPin;}
			set{ m_FromPin = value;}
		}

		public string FromRefEntry
		{
			get{ return m_FromRefEntry;}
			set{ m_FromRefEntry = value;}
		}

		public string To1ID
		{
			get{ return m_To1ID;}
			set{ m_To1ID = value;}
		}


		public string To1IID
		{
			get{ return m_To1IID;}
			set{ m_To1IID = value;}
		}

		public string To1ExtRef
		{
			get{ return m_To1ExtRef;}
			set{ m_To1ExtRef = value;}
		}

		public string To1Tag
		{
			get{ return m_To1Tag;}
			set{ m_To1Tag = value;}
		}

		public byte To1Pin
		{
			get{ return m_To1Pin;}
			set{ m_To1Pin = value;}
		}

		public string To1RefEntry
		{
			get{ return m_To1RefEntry;}
			set{ m_To1RefEntry = value;}
		}

		public string To2ID
		{
			get{ return m_To2ID;}
			set{ m_To2ID = value;}
		}

		public string To2IID
		{
			get{ return m_To2IID;}
			set{ m_To2IID = value;}
		}

		public string To2ExtRef
		{
			get{ return m_To2ExtRef;}
			set{ m_To2ExtRef = value;}
		}

		public string To2Tag
		{
			get{ return m_To2Tag;}
			set{ m_To2Tag = value;}
		}

		public byte To2Pin
		{
			get{ return m_To2Pin;}
			set{ m_To2Pin = value;}
		}

		public string To2RefEntry
		{
			get{ return m_To2RefEntry;}
			set{ m_To2RefEntry = value;}
		}

		/// <summary>
		/// GetConnectInfo swaps the sides, so in the resulting XML this element is the FromElement
		/// and the From neighbour is the ToElement. An empty string means one side lacks a tag,
		/// ExtRef or IID.
		/// </summary>
		public string Connect1
		{
			get
			{
				m_Connect1 = GetConnectInfo(m_FromTag, m_FromID, m_FromExtRef, m_FromIID, m_FromPin, m_FromRefEntry, 
								  m_MyTag, m_MyID, m_MyExtRef, m_MyIID, m_MyPin, m_MyRefEntry);
				return m_Connect1;
			}
		}

		/// <summary>
		/// Same as Connect1 for the To1 neighbour; ConWriter writes it as connection number 2.
		/// </summary>
		public string Connect2
		{
			get
			{
				m_Connect2 = GetConnectInfo(m_To1Tag, m_To1ID, m_To1ExtRef, m_To1IID, m_To1Pin, m_To1RefEntry, 
					                    m_MyTag, m_MyID, m_MyExtRef, m_MyIID, m_MyPin, m_MyRefEntry);
				return m_Connect2;
			}
		}

		/// <summary>
		/// Same as Connect1 for the To2 neighbour; ConWriter writes it as connection number 3.
		/// </summary>
		public string Connect3
		{
			get
			{
				m_Connect3 = GetConnectInfo(m_To2Tag, m_To2ID, m_To2ExtRef, m_To2IID, m_To2Pin, m_To2RefEntry, 
									  m_MyTag, m_MyID, m_MyExtRef, m_MyIID, m_MyPin, m_MyRefEntry);
				return m_Connect3;
			}
		}

		/// <summary>
		/// Produces one self-closing CONNECT element, or an empty string when either side has a
		/// blank tag, ExtRef or IID. The argument groups are written crosswise: the To* arguments
		/// fill the From* attributes and the From* arguments fill the To* attributes. As a result,
		/// each RefEntry and ID attribute name is the opposite of its parameter name.
		/// </summary>
		public static string GetConnectInfo(string FromElement, string FromID, string FromExtRef, string FromIID, byte FromPin, string FromRefEntry,
								      string ToElement, string ToID, string ToExtRef, string ToIID, byte ToPin, string ToRefEntry)
		{
			string con = "";
			// From Element is one such as Source, From info is required to draw new device to nearby source
			if(FromElement == null || FromElement.Trim().Length == 0 ||
				FromExtRef == null || FromExtRef.Trim().Length == 0 ||
				FromIID == null || FromIID.Trim().Length == 0 ||
				FromPin.ToString().Trim().Length == 0 ||
				
				//There must be a to element
				ToElement == null || ToElement.Trim().Length == 0 ||
				ToExtRef == null || ToExtRef.Trim().Length == 0 ||
				ToIID == null || ToIID.Trim().Length == 0 ||
				ToPin.ToString().Trim().Length == 0)
			{
				// A byte pin always formats to at least one digit, so only the string fields can
				// cause this early return.
				return "";
			}
			
			string frs = string.Empty;
			string tfr = string.Empty;
			string fti = string.Empty;
			string tfi = string.Empty;
			// Each optional fragment uses the attribute name of the opposite side, matching the
			// swapped placement in the format string below. A blank ID or RefEntry leaves its
			// attribute out entirely.
			if(FromRefEntry != null && FromRefEntry.Trim().Length > 0)
			{
				frs = string.Format("ToRefEntry=\"{0}\"", FromRefEntry);
			}
			if(ToRefEntry != null && ToRefEntry.Trim().Length > 0)
			{
				tfr = string.Format("FromRefEntry=\"{0}\"", ToRefEntry);
			}
			if(FromID != null && FromID.Trim().Length > 0)
			{
				// Only IDs are escaped for attribute text; tags, ExtRefs, IIDs and RefEntries are
				// inserted as given.
				FromID = SecurityElement.Escape(FromID);
				fti = string.Format("ToID=\"{0}\"", FromID);
			}

			if(ToID != null && ToID.Trim().Length > 0)
			{
				ToID = SecurityElement.Escape(ToID);
				tfi = string.Format("FromID=\"{0}\"", ToID);
			}

			{

				// Example: From arguments ("Bus","b1","E1","5",0,"") and To arguments
				// ("Load","m1","E2","9",1,"R9") give FromElement="Load" FromID="m1"
				// FromExtRef="E2" FromIID="9" FromPin="1" FromRefEntry="R9" ToElement="Bus"
				// ToID="b1" ToExtRef="E1" ToIID="5" ToPin="0".
				con = string.Format("<CONNECT FromElement=\"{0}\" {1} FromExtRef=\"{2}\" FromIID=\"{3}\" FromPin=\"{4}\" {5} " +
					"ToElement=\"{6}\" {7} ToExtRef=\"{8}\" ToIID=\"{9}\" ToPin=\"{10}\" {11}/> ", 
									     ToElement,tfi,ToExtRef,ToIID,ToPin,tfr,
									     FromElement,fti,FromExtRef,FromIID,FromPin,frs);

			}

			return con;
		}

		/// <summary>
		/// Shorter form with no IDs or RefEntries, so the CONNECT it returns carries only element,
		/// ExtRef, IID and pin attributes.
		/// </summary>
		public static string GetConnectInfo(string FromElement, string FromExtRef, string FromIID, byte FromPin,
								      string ToElement, string ToExtRef, string ToIID, byte ToPin)
		{
			
			return GetConnectInfo(FromElement, string.Empty, FromExtRef, FromIID, FromPin, string.Empty,
									ToElement, string.Empty, ToExtRef, ToIID, ToPin, string.Empty);
		}
		/// <summary>
		/// This is the XML format for a connection
		/// <CONNECT FromElement="Capacitor" FromExtRef="10;160902386;238828" FromIID="160901600" FromPin="Capacitor.Node0"
		/// ToElement="Bus" ToExtRef="18;239475;7750" ToIID="0" ToPin="" />
		/// </summary>

		public static void MakeConnections(ref ArrayList ConList, ref NortaNo GU, System.Collections.Hashtable IDPhaseList, 
							   ref string cons, string XmlFrolordeLin, ref StringBuilder RefCmds, out Hashtable htDirProps)
		{
			// Pins is indexed by the IID of new elements, so every such IID has to be below
			// GU.UniqueNum. Each slot counts how many connections that element has been given so
			// far, and that count becomes its next pin number.
			int max = Convert.ToInt32(GU.UniqueNum);
			byte [] pins = new byte[max];
			string [] extraPins = new string[5];
			byte [] devPinOrder = new byte[3];
			// Gets one entry per element whose neighbour lookup hit the existing XML, in the form
			// "parentName|parentID|LocX|LocY|refEntry|MyTag". CreateDirectedSection reads these
			// entries.
			htDirProps = new Hashtable();
			// Per-run state is reset before anything else, because UpdateExistingElementRefEntries
			// and the lookups below read and write these statics.
			m_htIDRefCmd = new Hashtable();
			m_RefCmds = RefCmds;
			// A missing path and an unreadable file both leave m_XmlFrolordeLin null, so the run
			// proceeds as if no element existed yet. A null XmlResolver stops the parser from
			// fetching external resources the file refers to.
			if(XmlFrolordeLin != string.Empty)
			{
				try
				{
					XmlDocument fromETAPxml = new XmlDocument();
					fromETAPxml.XmlResolver = null;
					fromETAPxml.Load(XmlFrolordeLin);
					m_XmlFrolordeLin = fromETAPxml;
				}
				catch(Exception)
				{
					m_XmlFrolordeLin = null;
				}
			}
			else
			{
				m_XmlFrolordeLin = null;
			}
			try
			{
				m_s3PXml = null;
				// A load failure here is swallowed. SetSPELXFORM3WMyPin then meets a null
				// document, catches the resulting exception and falls back to counter pins.
				if(ETConnect.ThirdPartyName == "SPEL" && ETConnect.ThirdPartyFile.Length > 0)
				{
					m_s3PXml = new XmlDocument();
					m_s3PXml.XmlResolver = null;
					m_s3PXml.Load(ETConnect.ThirdPartyFile);
				}
			}
			catch(Exception)
			{
				m_s3PXml = null;
			}

			//If there is a third party program (SPEL) then we will create a list of actions that the third party needs to take.
			if(ETConnect.ThirdPartyName == "SPEL")
			{
				// Rebuilt on every SPEL run, so actions from an earlier run are not kept here.
				ConnectActs = new ArrayList();
			}
			else
			{
				ConnectActs = null;
			}
			m_htIDPhaseList = IDPhaseList;
			m_spfTag = GU.DevXMLTag( E_Num.norritixSPFEEDER );
			m_cons = new StringBuilder();
			m_ElementUsedPins = new Hashtable();
			m_ElementDeletedPins = new Hashtable();
			if(GU.LogSW != null)
			{
				GU.LogSW.WriteLine("Making Connections...");
			}
			// Runs before the neighbour lookups so that elements already in the existing XML carry
			// their XML IID and a RefEntry, which GetElementDet then copies into neighbour slots.
			UpdateExistingElementRefEntries(ref ConList, GU);
			m_cons.Append("<CONNECTIONS>");

			ConList.TrimToSize();
			IEnumerator ConListEnum = ConList.GetEnumerator();
			string strDevProps;
			// First pass: fill each neighbour slot from that neighbour's own entry in ConList or,
			// failing that, from the existing XML. A neighbour found in neither place gets a null
			// tag, ExtRef, IID and RefEntry and pin 0, because Convert.ToByte of a null string
			// returns 0.
			while(ConListEnum.MoveNext())
			{
				strDevProps = string.Empty;
                ETConnect con = (ETConnect)ConListEnum.Current;
				if(con.FromID != null && con.FromID.Trim().Length > 0)
				{
					extraPins = GetElementDet(ConList, ref con, con.FromID, ref GU, out strDevProps);
					con.FromTag = extraPins[0];
					con.FromExtRef = extraPins[1];
					con.FromIID = extraPins[2];
					con.FromPin = Convert.ToByte(extraPins[3]);
					con.FromRefEntry = extraPins[4];
				}
				if(con.To1ID != null && con.To1ID.Trim().Length > 0)
				{
					extraPins = GetElementDet(ConList, ref con, con.To1ID, ref GU, out strDevProps);
					con.To1Tag = extraPins[0];
					con.To1ExtRef = extraPins[1];
					con.To1IID = extraPins[2];
					con.To1Pin = Convert.ToByte(extraPins[3]);
					con.To1RefEntry = extraPins[4];
				}
				if(con.To2ID != null && con.To2ID.Trim().Length > 0)
				{
					extraPins = GetElementDet(ConList, ref con, con.To2ID, ref GU, out strDevProps);
					con.To2Tag = extraPins[0];
					con.To2ExtRef = extraPins[1];
					con.To2IID = extraPins[2];
					con.To2Pin = Convert.ToByte(extraPins[3]);
					con.To2RefEntry = extraPins[4];
				}

				// strDevProps holds only the last lookup made in this iteration, since
				// GetElementDet clears it on every call. When that lookup hit the existing XML,
				// this element's reference entry is reused or created and its placement record is
				// stored.
				if(strDevProps != string.Empty)
				{
					string sRefEntry;
					if (m_htIDRefCmd[con.MyID] != null)
					{
						sRefEntry = m_htIDRefCmd[con.MyID].ToString();
					}
					else
					{
						m_RefCmds.Append(GU.GetRefNode(con.MyTag, con.MyID, string.Empty, out sRefEntry));
						m_htIDRefCmd.Add(con.MyID, sRefEntry);
						con.MyRefEntry = sRefEntry;				
					}
					strDevProps = string.Format("{0}|{1}|{2}", strDevProps, sRefEntry, con.MyTag);
					// Hashtable.Add throws ArgumentException if two entries with the same MyID
					// both reach this line.
					htDirProps.Add(con.MyID, strDevProps);
				}
			}
			for(int i=1; i<max;i++)
			{
				pins[i]=0;
			}

			ConListEnum.Reset();
			// Second pass: a one-terminal device fed from a bus has its From tag cleared when any
			// entry names the device as a neighbour. ConWriter then skips connection 1 for it,
			// leaving the link to the other side.
			while(ConListEnum.MoveNext())
			{
                ETConnect con = (ETConnect)ConListEnum.Current;
				if(GU.IsOneTermDev(con.MyTag) &&
					con.FromTag != null &&
					con.FromTag.CompareTo(GU.DevXMLTag(E_Num.norritixBUS)) == 0 && AnotherConExists(ref ConList, con.MyID))
				{
					con.FromTag = "";
				}
			}

			//if there is no attached element for the SPEL 3WaySwitch then we can delete the 3WYOD(bus) and its immediately adjacent element if it doesn't have any other connection.
			if(ETConnect.ThirdPartyName == "SPEL")
			{
				// For each neighbour that is a three-winding transformer, this side's slot is
				// always cleared. If the transformer's own entry does not already link back, a new
				// transformer entry pointing at this element is appended first, so the link is
				// written from the transformer's side.
				ConListEnum.Reset();
				while(ConListEnum.MoveNext())
				{
                    ETConnect con = (ETConnect)ConListEnum.Current;
					if(con.FromTag != null && con.FromTag == GU.DevXMLTag(E_Num.norritixXFORM3W) && con.FromID != null && con.FromID.Length > 0)
					{
						if(AnotherMyConExists(ref ConList, con.FromID, con.MyID))
						{
							con.FromTag = "";
						}
						else
						{
							// The new entry mirrors the slot it came from (From to From, To1 to
							// To1, To2 to To2) with this element as the neighbour. Its neighbour
							// slot gets only ID, ExtRef, IID and tag; no pin or RefEntry is set.
							ETConnect c1 = new ETConnect();
							c1.MyID = con.FromID;
							c1.MyExtRef = con.FromExtRef;
							c1.MyIID = con.FromIID;
							c1.MyTag = con.FromTag;
							con.FromTag = "";
							c1.FromID = con.MyID;
							c1.FromExtRef = con.MyExtRef;
							c1.FromIID = con.MyIID;
							c1.FromTag = con.MyTag;
							ConList.Add(c1);
							ConListEnum.Reset();
							continue;
						}
					}
					if(con.To1Tag != null && con.To1Tag == GU.DevXMLTag(E_Num.norritixXFORM3W) && con.To1ID != null && con.To1ID.Length > 0)
					{
						if(AnotherMyConExists(ref ConList, con.To1ID, con.MyID))
						{
							con.To1Tag = "";
						}
						else
						{
							ETConnect c1 = new ETConnect();
							c1.MyID = con.To1ID;
							c1.MyExtRef = con.To1ExtRef;
							c1.MyIID = con.To1IID;
							c1.MyTag = con.To1Tag;
							con.To1Tag = "";
							c1.To1ID = con.MyID;
							c1.To1ExtRef = con.MyExtRef;
							c1.To1IID = con.MyIID;
							c1.To1Tag = con.MyTag;
							ConList.Add(c1);
							ConListEnum.Reset();
							continue;
						}
					}
					if(con.To2Tag != null && con.To2Tag == GU.DevXMLTag(E_Num.norritixXFORM3W) && con.To2ID != null && con.To2ID.Length > 0)
					{
						if(AnotherMyConExists(ref ConList, con.To2ID,con.MyID))
						{
							con.To2Tag = "";
						}
						else
						{
							ETConnect c1 = new ETConnect();
							c1.MyID = con.To2ID;
							c1.MyExtRef = con.To2ExtRef;
							c1.MyIID = con.To2IID;
							c1.MyTag = con.To2Tag;
							con.To2Tag = "";
							c1.To2ID = con.MyID;
							c1.To2ExtRef = con.MyExtRef;
							c1.To2IID = con.MyIID;
							c1.To2Tag = con.MyTag;
							ConList.Add(c1);
							ConListEnum.Reset();
						}
					}
				}
			}

			// Third pass: write up to three connections per non-bus element. Buses never get a
			// pass of their own and are connected only from the other end.
			ConListEnum.Reset();
			while(ConListEnum.MoveNext())
			{
                ETConnect con = (ETConnect)ConListEnum.Current;
				if(con.MyTag != GU.DevXMLTag(E_Num.norritixBUS))
				{
					// The default order writes From, then To1, then To2. Because new-element pins
					// come from a running counter, the first connection written takes the lowest
					// pin.
					for(byte ii = 0; ii < 3; ii++)
					{
						devPinOrder[ii] = (byte)(ii+1);
					}
					// For devices GU.IsPD accepts, the order is rearranged by which neighbours are
					// sources. Example: From not a source and To1 and To2 sources gives order
					// 2,3,1, so To1 gets the first pin, To2 the next and From the last.
					if(GU.IsPD(con.MyTag))
					{
						bool bIsSrcFrom = GU.IsSource(con.FromTag);
						bool bIsSrcTo1 = GU.IsSource(con.To1Tag);
						bool bIsSrcTo2 = GU.IsSource(con.To2Tag);
						if(!bIsSrcFrom && bIsSrcTo1 && bIsSrcTo2)
						{
							//From devices in the left >>To devices in the left >>Top device right top
							devPinOrder[0] = 2;
							devPinOrder[1] = 3;
							devPinOrder[2] = 1;
						}
						else if(!bIsSrcFrom && bIsSrcTo1 && !bIsSrcTo2)
						{
							//From devices in the left >>To devices in the left >>Bottom device right bottom
							devPinOrder[0] = 2;
							devPinOrder[1] = 1;
							devPinOrder[2] = 3;
						}
						else if(!bIsSrcFrom && !bIsSrcTo1 && bIsSrcTo2)
						{
							//From devices in the left >>To devices in the right >> Top device right Bottom
							devPinOrder[0] = 3;
							devPinOrder[1] = 1;
							devPinOrder[2] = 2;
						}
						else if(bIsSrcFrom && !bIsSrcTo1 && bIsSrcTo2)
						{
							//From devices in the right >>To devices in the left and right >> Bottom device, right Bottom
							devPinOrder[0] = 1;
							devPinOrder[1] = 3;
							devPinOrder[2] = 2;
						}
					}

					for(int jj = 0; jj < 3; jj++)
					{
						ConWriter(ref GU, ref pins, ref con, devPinOrder[jj],ref ConList);
					}
				}
			}
			m_cons.Append("</CONNECTIONS>");
			// An empty cons on entry asks for the XML back in cons. Any other value makes the run
			// write the XML to GU.DataSW and return cons empty, which is what the overloads
			// passing "DontGetCons" rely on.
			if(cons == string.Empty)
			{
				cons = m_cons.ToString();
			}
			else
			{
				cons = string.Empty;
				GU.DataSW.WriteLine(m_cons.ToString());
			}
		}

		/// <summary>
		/// Writes the connections to GU.DataSW with no existing XML and no phase list; the
		/// reference commands and htDirProps are discarded.
		/// </summary>
		public static void MakeConnections(ref ArrayList ConList, ref NortaNo GU)
		{
			string cons = "DontGetCons";
			StringBuilder RefCmds = new StringBuilder();
			Hashtable htDirProps;
			MakeConnections(ref ConList, ref GU, null, ref cons, string.Empty, ref RefCmds, out htDirProps);
		}

		/// <summary>
		/// Variant without a phase list, so GetSPFdrPin returns 0 for every m_spfTag device.
		/// </summary>
		public static void MakeConnections(ref ArrayList ConList, ref NortaNo GU, 
		                                   ref string cons, string XmlFrolordeLin, ref StringBuilder RefCmds, out Hashtable htDirProps)
		{
			MakeConnections(ref ConList, ref GU, null, ref cons, XmlFrolordeLin, ref RefCmds, out htDirProps);
		}

		/// <summary>
		/// Variant with a phase list but no existing XML; the output goes to GU.DataSW.
		/// </summary>
		public static void MakeConnections(ref ArrayList ConList, ref NortaNo GU, System.Collections.Hashtable IDPhaseList)
		{
			string cons = "DontGetCons";
			StringBuilder RefCmds = new StringBuilder();
			Hashtable htDirProps;
			MakeConnections(ref ConList, ref GU, IDPhaseList, ref cons, string.Empty, ref RefCmds, out htDirProps);
		}

		/// <summary>
		/// Writes connection conNum (1 From, 2 To1, 3 To2) for one entry when that neighbour's tag
		/// is non-blank. It assigns pins and, in SPEL mode, first appends delete commands for the
		/// links being replaced. It then appends the CONNECT unless ConnectionNeedToBeAdded rejects
		/// it, and records an ETConnectAct when ConnectActs exists. The three cases differ only in
		/// the neighbour used: case 3 has no VerifyPin step, and the Mods wording follows IsSource
		/// in case 1 but IsLoad in cases 2 and 3.
		/// </summary>
		private static	void ConWriter( ref NortaNo GU, ref byte [] Pins, ref ETConnect con, byte conNum,
								ref ArrayList ConList)
		{
			ETConnectAct conAct = new ETConnectAct();
			StringBuilder sDevFromSource = new StringBuilder();
			string namesBeforeModified = "";
			string namesAfterModified = "";
			switch(conNum)
			{
				case 1:
					if(con.FromTag != null &&
						con.FromTag.Trim().Length > 0)
					{
						// Counter or existing-element pins are set first; in SPEL mode after the
						// first transfer, VerifyPin may then override both pins from the
						// dictionaries.
						SetPins(ref Pins, ref con, conNum, ref GU, ref ConList);
						if(ETConnect.ThirdPartyName == "SPEL" && !IsFirstTimeDataTransferSPEL)
						{
							XmlDocument xdocTemp = new XmlDocument();
							// Connect1 puts this element on the From side of the XML, so
							// VerifyPin's from pin becomes MyPin and its to pin becomes the
							// neighbour's pin.
							xdocTemp.LoadXml(con.Connect1);
							XmlNode nodeTemp = xdocTemp.DocumentElement;
							int pinFromOut = 0;
							int pinToOut = 0;
							if(VerifyPin(nodeTemp, ref pinFromOut, ref pinToOut))
							{
								con.FromPin = Convert.ToByte(pinToOut);
								con.MyPin = Convert.ToByte(pinFromOut);
							}
						}
						if(ETConnect.ThirdPartyName == "SPEL")
						{
							// Delete commands for this element's existing links on the affected
							// pins. Any old partner ID found in them marks the action as a change
							// rather than a new link.
							string s = DevConnectionModified(con, GU, conNum);
							if(s != null && s.Length > 0)
							{
								AddModifiedConnection(s);
								sDevFromSource.Append(s);
								namesBeforeModified = GetConnectedID(ref con, s);
							}
						}
						bool bConnectionToBeAdded = true;
						// Outside SPEL mode, an existing link on the same pin suppresses the new
						// command. In SPEL mode the command is always written, after its deletes.
						if(ETConnect.ThirdPartyName != "SPEL")
						{
							bConnectionToBeAdded = ConnectionNeedToBeAdded(con, GU);
						}
						if(bConnectionToBeAdded)
						{
							m_cons.Append(con.Connect1);
							sDevFromSource.Append(con.Connect1);
							namesAfterModified = con.FromID;
							// Clears the mirror slot in the neighbour's own entry so the same link
							// is not written again from that side. Bus neighbours are skipped
							// here, since bus entries never get a writing pass.
							if(con.FromTag != GU.DevXMLTag(E_Num.norritixBUS))
							{
								RemoveDuplicate(ref ConList, con.MyIID, con.FromIID);
							}
						}

						// namesAfterModified stays empty when the command was suppressed, so Mods
						// then names no new partner.
						if(ConnectActs != null)
						{
							conAct.ID = con.MyID;
							conAct.Tag = con.MyTag;
							if(namesBeforeModified != null && namesBeforeModified.Length > 0)
							{
								conAct.IsNew = false;
							}
							else
							{
								conAct.IsNew = true;
							}
							conAct.XMLCommand = sDevFromSource.ToString();
							// In case 1, sources describe their partner as the ToElement and every
							// other element as the FromElement.
							if(GU.IsSource(conAct.Tag))
							{
								if(namesBeforeModified != null && namesBeforeModified.Length > 0)
								{
									conAct.Mods = string.Format("Connection=ToElement Old Value = {0}, New Value = {1}", namesBeforeModified, namesAfterModified);
								}
								else
								{
									conAct.Mods = string.Format("Connection=ToElement: {0}", namesAfterModified);
								}
							}
							else
							{
								if(namesBeforeModified != null && namesBeforeModified.Length > 0)
								{
									conAct.Mods = string.Format("Connection=FromElement Old Value = {0}, New Value = {1}", namesBeforeModified, namesAfterModified);
								}
								else
								{
									conAct.Mods = string.Format("Connection=FromElement: {0}", namesAfterModified);
								}
							}
							ConnectActs.Add(conAct);
						}
					}
					break;

				// Same steps as case 1 for the To1 neighbour.
				case 2:
					if(con.To1Tag != null &&
						con.To1Tag.Trim().Length > 0)
					{
						SetPins(ref Pins, ref con, conNum, ref GU, ref ConList);
						if(ETConnect.ThirdPartyName == "SPEL" && !IsFirstTimeDataTransferSPEL)
						{
							XmlDocument xdocTemp = new XmlDocument();
							xdocTemp.LoadXml(con.Connect2);
							XmlNode nodeTemp = xdocTemp.DocumentElement;
							int pinFromOut = 0;
							int pinToOut = 0;
							if(VerifyPin(nodeTemp, ref pinFromOut, ref pinToOut))
							{
								con.To1Pin = Convert.ToByte(pinToOut);
								con.MyPin = Convert.ToByte(pinFromOut);
							}
						}
						if(ETConnect.ThirdPartyName == "SPEL")
						{
							string s = DevConnectionModified(con, GU, conNum);
							if(s != null && s.Length > 0)
							{
								AddModifiedConnection(s);
								sDevFromSource.Append(s);
								namesBeforeModified = GetConnectedID(ref con, s);
							}
						}
						bool bConnectionToBeAdded = true;
						if(ETConnect.ThirdPartyName != "SPEL")
						{
							bConnectionToBeAdded = ConnectionNeedToBeAdded(con, GU);
						}
						if(bConnectionToBeAdded)
						{
							m_cons.Append(con.Connect2);
							sDevFromSource.Append(con.Connect2);
							namesAfterModified = con.To1ID;
							if(con.To1Tag != GU.DevXMLTag(E_Num.norritixBUS))
							{
								RemoveDuplicate(ref ConList, con.MyIID, con.To1IID);
							}
						}
						if(ConnectActs != null)
						{
							conAct.ID = con.MyID;
							conAct.Tag = con.MyTag;
							if(namesBeforeModified != null && namesBeforeModified.Length > 0)
							{
								conAct.IsNew = false;
							}
							else
							{
								conAct.IsNew = true;
							}
							conAct.XMLCommand = sDevFromSource.ToString();
							// For To1 and To2 the wording follows IsLoad: loads report the partner
							// as the FromElement, all other elements as the ToElement.
							if(GU.IsLoad(conAct.Tag))
							{
								if(namesBeforeModified != null && namesBeforeModified.Length > 0)
								{
									conAct.Mods = string.Format("Connection=FromElement Old Value = {0}, New Value = {1}", namesBeforeModified, namesAfterModified);
								}
								else
								{
									conAct.Mods = string.Format("Connection=FromElement: {0}", namesAfterModified);
								}
							}
							else
							{
								if(namesBeforeModified != null && namesBeforeModified.Length > 0)
								{
									conAct.Mods = string.Format("Connection=ToElement Old Value = {0}, New Value = {1}", namesBeforeModified, namesAfterModified);
								}
								else
								{
									conAct.Mods = string.Format("Connection=ToElement: {0}", namesAfterModified);
								}
							}
							ConnectActs.Add(conAct);
						}
					}
					break;

				// Same steps as case 1 for the To2 neighbour, without the VerifyPin override.
				case 3:
					if(con.To2Tag != null &&
						con.To2Tag.Trim().Length > 0)
					{
						SetPins(ref Pins, ref con, conNum, ref GU, ref ConList);
						if(ETConnect.ThirdPartyName == "SPEL")
						{
							string s = DevConnectionModified(con, GU, conNum);
							if(s != null && s.Length > 0)
							{
								AddModifiedConnection(s);
								sDevFromSource.Append(s);
								namesBeforeModified = GetConnectedID(ref con, s);
							}
						}
						bool bConnectionToBeAdded = true;
						if(ETConnect.ThirdPartyName != "SPEL")
						{
							bConnectionToBeAdded = ConnectionNeedToBeAdded(con, GU);
						}
						if(bConnectionToBeAdded)
						{
							m_cons.Append(con.Connect3);
							sDevFromSource.Append(con.Connect3);
							namesAfterModified = con.To2ID;
							if(con.To2Tag != GU.DevXMLTag(E_Num.norritixBUS))
							{
								RemoveDuplicate(ref ConList, con.MyIID, con.To2IID);
							}
						}

						if(ConnectActs != null)
						{
							conAct.ID = con.MyID;
							conAct.Tag = con.MyTag;
							if(namesBeforeModified != null && namesBeforeModified.Length > 0)
							{
								conAct.IsNew = false;
							}
							else
							{
								conAct.IsNew = true;
							}
							conAct.XMLCommand = sDevFromSource.ToString();
							if(GU.IsLoad(conAct.Tag))
							{
								if(namesBeforeModified != null && namesBeforeModified.Length > 0)
								{
									conAct.Mods = string.Format("Connection=FromElement Old Value = {0}, New Value = {1}", namesBeforeModified, namesAfterModified);
								}
								else
								{
									conAct.Mods = string.Format("Connection=FromElement: {0}", namesAfterModified);
								}
							}
							else
							{
								if(namesBeforeModified != null && namesBeforeModified.Length > 0)
								{
									conAct.Mods = string.Format("Connection=ToElement Old Value = {0}, New Value = {1}", namesBeforeModified, namesAfterModified);
								}
								else
								{
									conAct.Mods = string.Format("Connection=ToElement: {0}", namesAfterModified);
								}
							}
							ConnectActs.Add(conAct);
						}
					}
					break;
			}
			return;
		}

        /// <summary>
        /// Scans the delete commands for the CONNECT attached at this element's current MyPin and
        /// returns the ID at the other end. IDs are compared trimmed and case-insensitively. It
        /// returns an empty string when nothing matches, or when a command lacks a FromID, ToID,
        /// FromPin or ToPin attribute or has a non-numeric pin, because the resulting exception is
        /// caught.
        /// </summary>
        private static String GetConnectedID(ref ETConnect con, string sConComs)
		{
			string id = con.MyID;
			byte pin = con.MyPin;
			string connectedId = "";
			try
			{
				// Wrapping the concatenated commands in one root turns them into a single
				// well-formed document that XPath can query.
				string sWrp = string.Format("<CONNECTIONS>{0}</CONNECTIONS>",sConComs);
				XmlDocument xdocTemp = new XmlDocument();
				xdocTemp.LoadXml(sWrp);
				string xpl = string.Format("//CONNECT");
				XmlNodeList conNodesLine = xdocTemp.SelectNodes(xpl);
				IEnumerator nodeEnumLine = conNodesLine.GetEnumerator();
				while(nodeEnumLine.MoveNext())
				{
					XmlNode nodeLine = (XmlNode) nodeEnumLine.Current;
					string FromID = "";
					string ToID = "";
					int FromPin = -1;
					int ToPin = -1;
					if(nodeLine.Attributes["FromID"].Value != null)
					{
						FromID = nodeLine.Attributes["FromID"].Value;
					}
					if(nodeLine.Attributes["ToID"].Value != null)
					{
						ToID = nodeLine.Attributes["ToID"].Value;
					}
					if(nodeLine.Attributes["FromPin"].Value != null)
					{
						FromPin = Convert.ToByte(nodeLine.Attributes["FromPin"].Value);
					}
					if(nodeLine.Attributes["ToPin"].Value != null)
					{
						ToPin = Convert.ToByte(nodeLine.Attributes["ToPin"].Value);
					}
					if(FromID.Trim().ToUpper() == id.Trim().ToUpper() &&
						FromPin == pin)
					{
						connectedId = ToID;
						break;
					}
					else if(ToID.Trim().ToUpper() == id.Trim().ToUpper() &&
						ToPin == pin)
					{
						connectedId = FromID;
						break;
					}
				}
			}
			catch(Exception)
			{
				connectedId = "";
			}
			return connectedId;
		}

	    /// <summary>
	    /// Appends each delete command to the output unless the identical XML text is already in
	    /// m_cons. For each command appended, the pin at each end is released through AddUnusedPin
	    /// when it is 0, 1 or 2. An exception ends the loop silently, so commands after a malformed
	    /// one are not processed.
	    /// </summary>
	    private static void AddModifiedConnection(string sConComs)
		{
			try
			{
				string s = string.Format("<CONNECTIONS>{0}</CONNECTIONS>",sConComs);
				XmlDocument xdocTemp = new XmlDocument();
				xdocTemp.LoadXml(s);
				string xpl = string.Format("//CONNECT");
				XmlNodeList nodes = xdocTemp.SelectNodes(xpl);
				IEnumerator nodeEnum = nodes.GetEnumerator();
				while(nodeEnum.MoveNext())
				{
					XmlNode thenode = (XmlNode) nodeEnum.Current;
					string s2 = thenode.OuterXml;
					// The test is a plain substring search over everything written so far,
					// including delete commands appended earlier in this run.
					string sOld = m_cons.ToString();
					if(sOld.IndexOf(s2) == -1)
					{
						m_cons.Append(s2);
						string FromID = "";
						string ToID = "";
						int FromPin = -1;
						int ToPin = -1;
						if(thenode.Attributes["FromID"].Value != null)
						{
							FromID = thenode.Attributes["FromID"].Value;
						}
						if(thenode.Attributes["ToID"].Value != null)
						{
							ToID = thenode.Attributes["ToID"].Value;
						}
						if(thenode.Attributes["FromPin"].Value != null)
						{
							FromPin = Convert.ToByte(thenode.Attributes["FromPin"].Value);
						}
						if(thenode.Attributes["ToPin"].Value != null)
						{
							ToPin = Convert.ToByte(thenode.Attributes["ToPin"].Value);
						}
						if(FromPin > -1 && FromPin < 3)
						{
							byte FromNpin = (byte)FromPin;
							string sID = FromID;
							AddUnusedPin(sID, FromNpin);
						}
						if(ToPin > -1 && ToPin < 3)
						{
							byte FromNpin = (byte)ToPin;
							string sID = ToID;
							AddUnusedPin(sID, FromNpin);
						}
					}
				}
			}
			catch(Exception)
			{
			}
		}

        /// <summary>
        /// Releases one pin of an element. If the pin is in m_ElementUsedPins it is removed there,
        /// and the entry becomes null when it was the last one; for example, used {0,1} and pin 1
        /// gives {0}. Otherwise the pin is recorded, sorted and without duplicates, in
        /// m_ElementDeletedPins, so a later seeding from the existing XML can subtract it.
        /// </summary>
        private static void AddUnusedPin(string MyID, byte pin)
		{
			bool bAdded = false;
			if(m_ElementUsedPins.ContainsKey(MyID))
			{
				byte [] usedPins = (byte[])m_ElementUsedPins[MyID];
				
				// A null used list counts as handled, so nothing goes to the deleted list in that
				// case.
				if(usedPins == null)
				{
					bAdded = true;
				
				}
				else if(Array.IndexOf(usedPins, pin) > -1)
				{
					bAdded = true;
					if(usedPins.Length == 1)
					{
						m_ElementUsedPins[MyID] = null;
					}
					else
					{
						byte[] newUsedPins = new byte[usedPins.Length-1];
						int jj=0;
						for(int ii=0; ii<usedPins.Length; ii++)
						{
							if(usedPins[ii] != pin)
							{
								newUsedPins[jj] = usedPins[ii];
								jj++;
							}
						}
						m_ElementUsedPins[MyID] = newUsedPins;
					}
				}
			}
			if(!bAdded)
			{
				if(m_ElementDeletedPins.ContainsKey(MyID))
				{
					byte [] delPins = (byte[])m_ElementDeletedPins[MyID];
				
					// An ID whose deleted list was emptied to null gets nothing added here.
					if(delPins != null &&  Array.IndexOf(delPins, pin) == -1)
					{
						byte [] newAdelPins = new byte[delPins.Length+1];
						for(int ii=0; ii<delPins.Length; ii++)
						{
							newAdelPins[ii] = delPins[ii];
						}
						newAdelPins[delPins.Length] = pin;
						Array.Sort(newAdelPins);
						m_ElementDeletedPins[MyID] = newAdelPins;
					}
				}
				else
				{
					byte [] addPins = {pin};
					m_ElementDeletedPins.Add(MyID, addPins);
				}
			
			}
		}

		//This makes sure that all subsquent connections in the connection list for this element 
		//do not try to put or re-make a connection
		private static bool AnotherConExists(ref ArrayList ConList, string MyID)
		{
			// Returns true as soon as any entry, this element's own included, names MyID in its
			// From, To1 or To2 slot. IDs are compared trimmed and case-insensitively.
			IEnumerator enumConList = ConList.GetEnumerator();
			while(enumConList.MoveNext())
			{
                ETConnect c1 = (ETConnect)enumConList.Current;
				if(c1.FromID != null &&
					c1.FromID.Trim().ToUpper().CompareTo(MyID.Trim().ToUpper()) == 0)
					return true;
				if(c1.To1ID != null &&
					c1.To1ID.Trim().ToUpper().CompareTo(MyID.Trim().ToUpper()) == 0)
					return true;
				if(c1.To2ID != null &&
					c1.To2ID.Trim().ToUpper().CompareTo(MyID.Trim().ToUpper()) == 0)
					return true;
			}
			return false;
		}

		#region SPEL
		/// <summary>
		/// True when the entry whose MyID matches already lists ConID as a neighbour. The SPEL
		/// transformer pass in MakeConnections uses it to see whether the transformer's own entry
		/// will write the link.
		/// </summary>
		private static bool AnotherMyConExists(ref ArrayList ConList, string MyID,string ConID)
		{
			IEnumerator enumConList = ConList.GetEnumerator();
			while(enumConList.MoveNext())
			{
                ETConnect c1 = (ETConnect)enumConList.Current;
				if(c1.MyID != null && c1.MyID.Trim().ToUpper() == MyID.Trim().ToUpper())
				{
					if(c1.FromID != null &&
						c1.FromID.Trim().ToUpper().CompareTo(ConID.Trim().ToUpper()) == 0)
						return true;
					if(c1.To1ID != null &&
						c1.To1ID.Trim().ToUpper().CompareTo(ConID.Trim().ToUpper()) == 0)
						return true;
					if(c1.To2ID != null &&
						c1.To2ID.Trim().ToUpper().CompareTo(ConID.Trim().ToUpper()) == 0)
						return true;
				}
			}
			return false;
		}
		#endregion
		//This makes sure that all subsquent connections in the connection list do not connect to the obj2 
		//if it is a source or load
		private static void RemoveDuplicate(ref ArrayList ConList, string MyIID, string ConIID)
		{
			// A link from an element to itself has no mirror slot to clear.
			if(MyIID == ConIID)
			{
				return;
			}
			IEnumerator enumConList = ConList.GetEnumerator();
			while(enumConList.MoveNext())
			{
                ETConnect c1 = (ETConnect)enumConList.Current;
				// IIDs are compared here with exact ordinal equality, unlike the case-insensitive
				// ID comparisons elsewhere. Every entry whose MyIID equals ConIID is updated, not
				// only the first one.
				if(c1.MyIID == ConIID)
				{
					if(c1.FromIID != null &&
						c1.FromIID.CompareTo(MyIID) == 0)
					{
						c1.FromTag = "";
					}
					if(c1.To1IID != null &&
						c1.To1IID.CompareTo(MyIID) == 0)
					{
						c1.To1Tag = "";
					}
					if(c1.To2IID != null &&
						c1.To2IID.CompareTo(MyIID) == 0)
					{
						c1.To2Tag = "";
					}
				}
			}
		}

		/// <summary>
		/// Returns tag, ExtRef, IID, pin and RefEntry for ElementID, in that order. The element's
		/// own entry in ConList is used first. Otherwise GetExistingElementDet searches the
		/// existing XML and also supplies ExistingDevProps; in SPEL mode it does so whenever the
		/// examined entry's MyID has a mapping in ElementsFromSPEL. When neither source has the
		/// element, every slot is null.
		/// </summary>
		private static String [] GetElementDet(ArrayList ConList, ref ETConnect in_con, string ElementID, ref NortaNo GU, out string ExistingDevProps)
		{
			string [] returnStrings = new string[5];
			bool bFoundInConnectionList = false;
			ExistingDevProps = string.Empty;
			IEnumerator enumConList = ConList.GetEnumerator();
			ETConnect c1 = null;
			while(enumConList.MoveNext())
			{
				c1 = (ETConnect)enumConList.Current;
				if(ETConnect.ThirdPartyName == "SPEL")
				{
					// GU.CText is applied on each iteration to the running ElementID value, not to
					// the original argument.
					ElementID = GU.CText(ElementID);
				}
				if(c1 != null &&
					c1.MyID != null &&
					c1.MyID.Trim().ToUpper().CompareTo(ElementID.Trim().ToUpper()) == 0)
				{
					returnStrings[0] = c1.MyTag;
					returnStrings[1] = c1.MyExtRef;
					returnStrings[2] = c1.MyIID;
					returnStrings[3] = Convert.ToString(c1.MyPin);
					returnStrings[4] = c1.MyRefEntry;
					bFoundInConnectionList = true;
					break;
				}
			}

			// c1 is the matched entry, or the last entry scanned when none matched, or null for an
			// empty list.
			if(ETConnect.ThirdPartyName == "SPEL" && c1 != null)
			{
				if(m_ElementsFromSPEL.ContainsKey(c1.MyID))
				{
					ElementID = m_ElementsFromSPEL[c1.MyID].ToString();
					bFoundInConnectionList = false;
				}
			}


			// Check for Element ID in the existing XML file from the third party program
			
			if(!bFoundInConnectionList && m_XmlFrolordeLin != null)
			{
				// An element found in ConList returns that entry's current MyPin, not a pin
				// reserved for this link.
				returnStrings = GetExistingElementDet(ElementID, ref in_con, ref GU, out ExistingDevProps);
			}
			return returnStrings;
		}

		/// <summary>
		/// Reads from the existing XML the pins MyID already uses, sorted, at most three. It
		/// returns null when no XML is loaded, the XML has no CONNECT elements, or none names MyID.
		/// Example: links with ToID=MyID ToPin=1 and FromID=MyID FromPin=0 give {0,1}.
		/// </summary>
		private static byte[] GetElementUsedPinsInNORRITIX(string MyID)
		{
			int[] connections = {-1,-1,-1};
			int jj=0;
			byte[] outConnections = null;
			if(m_XmlFrolordeLin == null)
			{
				return outConnections;
			}
			string xpl = @"//CONNECT";
			XmlNodeList conNodes = m_XmlFrolordeLin.SelectNodes(xpl);
			if(conNodes.Count == 0)
			{
				return outConnections;
			}

			//Getting Connected IDs
			xpl = string.Format("//CONNECT[(@FromID='{0}' or  @ToID='{0}')]", MyID);
			string myID;
			if(MyID.Contains("'"))
			{
				myID = ApostropheID(MyID);
				xpl = string.Format("//CONNECT[(@FromID={0} or  @ToID={0})]", myID);
			}

			conNodes = m_XmlFrolordeLin.SelectNodes(xpl);
			
			if(conNodes.Count == 0)
			{
				return outConnections;
			}

			IEnumerator conNodesEnum = conNodes.GetEnumerator();
			while(conNodesEnum.MoveNext())
			{
				// Only the first three matches are kept, which is the size of the connections
				// array.
				if(jj > 2)
					break;
				XmlNode connNode = (XmlNode) conNodesEnum.Current;
				string FromID = "";
				string ToID = "";
				int FromPin = -1;
				int ToPin = -1;
				if(connNode.Attributes["FromID"].Value != null)
				{
					FromID = connNode.Attributes["FromID"].Value;
				}
				if(connNode.Attributes["ToID"].Value != null)
				{
					ToID = connNode.Attributes["ToID"].Value;
				}
				if(connNode.Attributes["FromPin"].Value != null)
				{
					FromPin = Convert.ToByte(connNode.Attributes["FromPin"].Value);
				}
				if(connNode.Attributes["ToPin"].Value != null)
				{
					ToPin = Convert.ToByte(connNode.Attributes["ToPin"].Value);
				}
				// A connection naming MyID at both ends records only its ToPin.
				if(ToID.Trim().ToUpper() == MyID.Trim().ToUpper())
				{
					connections[jj] = ToPin;
					jj++;
				}
				else if(FromID.Trim().ToUpper() == MyID.Trim().ToUpper())
				{
					connections[jj] = FromPin;
					jj++;
				}
			}

			if(jj > 0)
			{
				outConnections = new byte[jj];
				for(int ii=0; ii < jj; ii++)
				{
					outConnections[ii] = (byte) connections[ii];
				}
				//arranging elemnts in the array
				Array.Sort(outConnections);
			}
			return outConnections;
		}

	    /// <summary>
	    /// Chooses a pin on an element that exists in the loaded XML. Buses keep the pin passed in,
	    /// and one-terminal devices always get 0. For other elements, the lowest free pin among 0,
	    /// 1 and, for three-terminal devices only, 2 is chosen from the used pins minus the
	    /// released ones, then marked used and taken off the released list. Example: used {0} with
	    /// nothing released gives 1, and used becomes {0,1}. With no free candidate, MyPin is
	    /// returned unchanged.
	    /// </summary>
	    private static byte SetExistingElementPin(ref NortaNo GU, string MyTag, string MyID, byte MyPin)
		{
			if(MyTag == GU.DevXMLTag(E_Num.norritixBUS)) 
			{
				//everthing can connect to bus, we don't care if the Previous 
				//bus gets this pin
				return MyPin;
			}

			if(GU.IsOneTermDev(MyTag))
			{
            	return 0;
			}

			// Seeds the cache from the XML once per element per run. An element with no recorded
			// links gets no entry from this step.
			if (m_XmlFrolordeLin != null)
			{
				if(!m_ElementUsedPins.ContainsKey(MyID ))
				{
					byte [] myPins =  GetElementUsedPinsInNORRITIX(MyID);
			
					if(myPins != null)
					{
						m_ElementUsedPins.Add(MyID, myPins);
					}

				}
			}
			byte [] pins = null;
			if(m_ElementUsedPins.ContainsKey(MyID)) 
			{
            	pins = (byte[])m_ElementUsedPins[MyID];
				byte [] delpins = null;
				if(m_ElementDeletedPins.ContainsKey(MyID))
				{
					delpins = (byte[])m_ElementDeletedPins[MyID];
				}
				// Subtracts the released pins and stores the result; an empty result is stored as
				// null. Example: used {0,1,2} with {1} released gives {0,2}.
				if(pins != null && delpins != null)
				{
					int ii = 0;
					int[] iUsed = {-1,-1,-1};
					for(int jj=0; jj< pins.Length; jj++)
					{
						if(Array.IndexOf(delpins, pins[jj]) == -1)
						{
							iUsed[ii] = pins[jj];
							ii++;
						}
					}
					if(ii == 0)
					{
						m_ElementUsedPins[MyID] = null;
						pins = null;
					}
					else
					{
						pins = new byte[ii];
						for(int ll = 0; ll < ii; ll++)
						{
							pins[ll] = (byte) iUsed[ll];
						}
						m_ElementUsedPins[MyID] = pins;
					}
				}
			}
			bool bPinUsed=false;

			// A missing or null used list skips the search. A missing one is filled below with
			// MyPin; a null one leaves MyPin as passed.
			if(pins != null)
			{
				if(Array.IndexOf(pins, (byte)0) == -1)
				{
					MyPin = 0;
					bPinUsed = true;
					byte[]newPins = new byte[pins.Length+1];
					for(int ii=0; ii<pins.Length; ii++)
					{
						newPins[ii] = pins[ii];
					}
					newPins[pins.Length] = MyPin;
					Array.Sort(newPins);
					m_ElementUsedPins[MyID] = newPins;
					pins = null;
					pins = newPins;
				}
				// The tests for 1 and 2 are chained after the test for 0, so at most one pin is
				// taken per call.
				if(!bPinUsed && Array.IndexOf(pins, (byte)1) == -1)
				{
					MyPin = 1;
					bPinUsed = true;
					byte[]newPins = new byte[pins.Length+1];
					for(int ii=0; ii<pins.Length; ii++)
					{
						newPins[ii] = pins[ii];
					}
					newPins[pins.Length] = MyPin;
					Array.Sort(newPins);
					m_ElementUsedPins[MyID] = newPins;
					pins = null;
					pins = newPins;
				}
				else if(!bPinUsed &&
					     GU.IsThreeTermDev(MyTag)
						 && Array.IndexOf(pins, (byte)2) == -1)
				{
					MyPin = 2;
					bPinUsed = true;
					byte[]newPins = new byte[pins.Length+1];
					for(int ii=0; ii<pins.Length; ii++)
					{
						newPins[ii] = pins[ii];
					}
					newPins[pins.Length] = MyPin;
					Array.Sort(newPins);
					m_ElementUsedPins[MyID] = newPins;
					pins = null;
					pins = newPins;
				}
			}
			// An element with no cached entry is recorded as using the pin passed in.
			if(!m_ElementUsedPins.ContainsKey(MyID))
			{
				byte [] addPins = {MyPin};
				pins = addPins;
				m_ElementUsedPins.Add(MyID, pins);
			}
			// The pin being handed out is no longer free, so it leaves the released list; a list
			// emptied this way is stored as null.
			if(m_ElementDeletedPins.ContainsKey(MyID))
			{
				byte [] delPins = (byte[])m_ElementDeletedPins[MyID];
				if(delPins != null && Array.IndexOf(delPins, MyPin) > -1)
				{
					if(delPins.Length == 1)
					{														
						m_ElementDeletedPins[MyID] = null;
					}
					else
					{
						byte [] newDelPins = new byte[delPins.Length-1];
						int kk=0;

						for(int ii=0; ii<delPins.Length; ii++)
						{
							if(delPins[ii] != MyPin)
							{
								newDelPins[kk] = delPins[ii];
								kk++;
							}
						}
						Array.Sort(newDelPins);
						m_ElementDeletedPins[MyID] = newDelPins;
					}
				}
			}
			return MyPin;
		}

        /// <summary>
        /// Determines whether an element is oriented by 180 degrees
        /// </summary>
        /// <param name="id">The element's ID</param>
        /// <returns>True if orientation is 180, false if it's another value or unknown</returns>
        private static bool OrientationIs180(string id)
        {
            int orientation;
            if (ElementIDWithOrientation.TryGetValue(id, out orientation))
                return orientation == 180;
            else
                return false;
        }
        /// <summary>
        /// Assigns pins to connections based on a dictionary of predefined values and associated test cases
        /// </summary>
        /// <param name="connectionNode">XML connection node from which to get the input data</param>
        /// <param name="fromPin">FROMNODE, reference pin</param>
        /// <param name="toPin">TONODE, many possible</param>
		private static bool VerifyPin(XmlNode connectionNode,ref int fromPin, ref int toPin)
		{
			// fromId is this element and toId its neighbour, as Connect1 and Connect2 place them.
			// When no rule applies the method returns false and leaves both pins as they were.
			bool bReturn = false;
            string fromId = connectionNode.Attributes["FromID"].Value;
			string fromElement = connectionNode.Attributes["FromElement"].Value;
			string toId = connectionNode.Attributes["ToID"].Value;
			string toElement = connectionNode.Attributes["ToElement"].Value;
            // When both the direct and the reversed key exist, the reversed rule runs second and
            // its pins win.
            string commandKey = fromId + "," + toId;
            string[] values, idArray;
            string reverseCommandKey;
            string[] reverseValues;
            //First get a string array containing the FromId and ToId, regardless of which bus ID we use (helps us to agnosticize us to bus input)
            idArray= commandKey.Split(',');
            //Command input defined in the dictionary
            if (FromToDictionary.TryGetValue(commandKey, out values))
            {
                // Direct key: the from pin is 1, and the to pin is 1 when this element is rotated
                // 180 and 0 otherwise.
                if (OrientationIs180(fromId))
                {
                    fromPin = 1;
                    toPin = 1;
                }
                else
                {
                    fromPin = 1;
                    toPin = 0;
                }
                bReturn = true;
            }

            reverseCommandKey = toId + "," + fromId;
            // Reversed key outcomes as (from, to): both rotated gives (0,0); only this element
            // rotated gives (1,1); only the neighbour rotated gives (0,0); neither rotated gives
            // (0,1).
            if (FromToDictionary.TryGetValue(reverseCommandKey, out values))
            {
                if (OrientationIs180(fromId))
                {
                    if (OrientationIs180(toId))
                    {
                        fromPin = 0;
                        toPin = 0;
                    }
                    else
                    {
                        toPin = 1;
                        fromPin = 1;
                    }
                }
                else if (OrientationIs180(toId))
                {
                    //We've already checked this above, but just in case...
                    fromPin = 0;
                    toPin = 0;
                }
                else
                {
                    toPin = 1;
                    fromPin = 0;
                }
                bReturn = true;
            }


                
            if (bReturn)
                return bReturn;

            //Else we know that our input datafile contains references to buses
            //We need to check check both cases here
            if (busToConnections.TryGetValue(idArray[0], out reverseValues))
            {
                if (reverseValues[0] == fromId)
                {
                    fromPin = 1;
                    toPin = 0;
                    return true;
                }
                else if (reverseValues[1] == fromId)
                {
                    fromPin = 0;
                    toPin = 1;
                    return true;
                }
            }

            //One case is ignored, which is when our fromId is the orientation (0 degrees or 180)

            //Check the second case...
            //This is a pretty weird case, but when the bus element isn't in the from position, we need to set our pins to a special case
            //which allows for the orientation of the element
            //To make things even more confusing, our fromId (from element id) and our toId (bus element id) are opposite of the dictionary.
            //We can check for THOSE in order to set our pins accordingly.
            if (busToConnections.TryGetValue(idArray[1], out reverseValues))
            {
                if (reverseValues[0] == fromId)
                {
                    //This case is when we have [-][xfrm - Bus], so we need to set our pins for [Left -> (1) Right -(0)]
                    //Because the element descriptor and the bus statement are in opposite positions (ToID and FromID), we're actually checking to see
                    //if our connection id is in the first position (column) to the bus definition, rather than second position.
                    if (OrientationIs180(fromId))
                    {
                        //Our from pin is the pin with which we connect the input (thing that we want to connect), which is actually our toId
                        //Since the opposite case doesn't happen here, we can leave the else case as intended.
                        //The toPins (to1pin, etc) are always set to pin 0, even when there are more than one option for the element elsewhere.
                        fromPin = 0;
                        toPin = 0;
                    }
                    else
                    {
                        //This is more intuitive of the two cases.  We know that the element aren't oriented 
                        fromPin = 1;
                        toPin = 0;
                    }
                    return true;
                }
                else if (reverseValues[1] == fromId)
                {
                    //This only happens when we have a  0 orientation, elements connected to the bus will always have input from the Left pin.
                    //However, in each case we need to specify that the source and target should be connected via the reverse case.
                    if (OrientationIs180(fromId))
                    {
                        // Rotation makes no difference in this branch: both outcomes return from
                        // pin 0 and to pin 1.
                        fromPin = 0;
                        toPin = 1;
                        return true;
                    }
                    else
                    {
                        fromPin = 0;
                        toPin = 1;
                        return true;
                    }
                }
            }

            return false;
		}
	    /// <summary>
	    /// Assigns MyPin and the neighbour's pin for connection conNum. Fixed pairs come first and
	    /// return at once. A reactor with a CT-connectable relay uses reactor pin 2 and relay pin
	    /// 0. A norritixVFDRIVE device with a VFD-connectable one uses pins 1 and 0, for
	    /// connections 1 and 2 only. Otherwise each side is numbered by its kind: m_spfTag devices
	    /// by phase match, new elements from the Pins counter, existing ones by conNum or
	    /// SetExistingElementPin.
	    /// </summary>
	    private static void SetPins( ref byte [] Pins, ref ETConnect con, byte conNum,
						        ref NortaNo GU, ref ArrayList ConList)
		{

			if(con.MyTag.CompareTo(GU.DevXMLTag(E_Num.norritixREACTOR)) == 0)
			{
				switch(conNum)
				{
					case 1:
						if(GU.IsCTConnectableRelay(con.FromTag))
						{
							con.MyPin = 2;
							con.FromPin = 0;
							return;
						}
						break;
					case 2:
						if(GU.IsCTConnectableRelay(con.To1Tag))
						{
							con.MyPin = 2;
							con.To1Pin = 0;
							return;
						}
						break;
					case 3:
						if(GU.IsCTConnectableRelay(con.To2Tag))
						{
							con.MyPin = 2;
							con.To2Pin = 0;
							return;
						}
						break;
				}
			}

			if(GU.IsCTConnectableRelay(con.MyTag))
			{
				switch(conNum)
				{
					case 1:
						if(con.FromTag.CompareTo(GU.DevXMLTag(E_Num.norritixREACTOR)) == 0)
						{
							con.MyPin = 0;
							con.FromPin = 2;
							return;
						}
						break;
					case 2:
						if(con.To1Tag.CompareTo(GU.DevXMLTag(E_Num.norritixREACTOR)) == 0)
						{
							con.MyPin = 0;
							con.To1Pin = 2;
							return;
						}
						break;
					case 3:
						if(con.To2Tag.CompareTo(GU.DevXMLTag(E_Num.norritixREACTOR)) == 0)
						{
							con.MyPin = 0;
							con.To2Pin = 2;
							return;
						}
						break;
				}
			}

			//VFD

			if(con.MyTag.CompareTo(GU.DevXMLTag(E_Num.norritixVFDRIVE)) == 0)
			{
				switch(conNum)
				{
					case 1:
						if(GU.IsVFDConnectable(con.FromTag))
						{
							con.MyPin = 1;
							con.FromPin = 0;
							return;
						}
						break;
					case 2:
						if(GU.IsVFDConnectable(con.To1Tag))
						{
							con.MyPin = 1;
							con.To1Pin = 0;
							return;
						}
						break;
				}
			}

			if(GU.IsVFDConnectable(con.MyTag))
			{
				switch(conNum)
				{
					case 1:
						if(con.FromTag.CompareTo(GU.DevXMLTag(E_Num.norritixVFDRIVE)) == 0)
						{
							con.MyPin = 0;
							con.FromPin = 1;
							return;
						}
						break;
					case 2:
						if(con.To1Tag.CompareTo(GU.DevXMLTag(E_Num.norritixVFDRIVE)) == 0)
						{
							con.MyPin = 0;
							con.To1Pin = 1;
							return;
						}
						break;
				}
			}


			// myInt stays -1 and otherInt 0 for sides not numbered from the counter. Because
			// otherInt 0 also means no increment below, a new neighbour whose IID is 0 never
			// advances its counter.
			int myInt = -1;
			int otherInt = 0;
			bool bSetThreeWindowXfmrPin = false;
			if(con.MyTag == m_spfTag)
			{
				con.MyPin = GetSPFdrPin(con, conNum);
			}
			else
			{
				if(con.MyRefEntry == null || 
					con.MyRefEntry == string.Empty)
				{
					// New element: its pin is its counter value, that is, how many connections it
					// has already been given. Example: a fresh element with IID 7 has Pins[7] 0,
					// so its first link uses pin 0 and, after the increment below, its second link
					// uses pin 1.
					myInt = Convert.ToInt32(con.MyIID);
					if(ETConnect.ThirdPartyName == "SPEL" && con.MyTag == GU.DevXMLTag(E_Num.norritixXFORM3W))
					{
						bSetThreeWindowXfmrPin = SetSPELXFORM3WMyPin(ref con, conNum, ref GU, ref ConList);
					}
					if(!bSetThreeWindowXfmrPin)
					{
						con.MyPin = Pins[myInt];
					}
			
				}
				else
				{
					// Existing element: start from conNum - 1 (connection 1 gives 0, 2 gives 1, 3
					// gives 2), then let SetExistingElementPin pick a free pin unless the device
					// is one-terminal.
					con.MyPin = 0;
					con.MyPin = (byte)((double)conNum-1);
					//Capacitor, fuse, breaker always take pins = 0 and 1
                    //Buses have many input pins
					if(!GU.IsOneTermDev(con.MyTag))
					{
						con.MyPin = SetExistingElementPin(ref GU, con.MyTag, con.MyID, con.MyPin); 
					}
				}
			}
			switch(conNum)
			{
				case 1:
					if(con.FromTag == m_spfTag)
					{		
						// Passing 0 makes GetSPFdrPin compare this element's phase with itself.
						con.FromPin = GetSPFdrPin(con, 0);
					}
					else
					{
						if(con.FromRefEntry == null ||
							con.FromRefEntry == string.Empty)
						{
							otherInt = Convert.ToInt32(con.FromIID);
							// An existing one-terminal neighbour keeps the pin GetElementDet
							// supplied.
							con.FromPin = Pins[otherInt];
						}
						else if(!GU.IsOneTermDev(con.FromTag))
						{
							con.FromPin = SetExistingElementPin(ref GU, con.FromTag, con.FromID, con.FromPin); 
						}
					}
					break;

				case 2:
					if(con.To1Tag == m_spfTag)
					{		
						con.To1Pin = GetSPFdrPin(con, 0);
					}
					else
					{
						if(con.To1RefEntry == null ||
							con.To1RefEntry == string.Empty)
						{
							otherInt = Convert.ToInt32(con.To1IID);
							con.To1Pin = Pins[otherInt];
						}
						else if(!GU.IsOneTermDev(con.To1Tag))
						{
							con.To1Pin = SetExistingElementPin(ref GU, con.To1Tag, con.To1ID, con.To1Pin); 
						}
					}
					break;

				case 3:
					if(con.To2Tag == m_spfTag)
					{		
						con.To2Pin = GetSPFdrPin(con, 0);
					}
					else
					{
						if(con.To2RefEntry == null ||
							con.To2RefEntry == string.Empty)
						{
							otherInt = Convert.ToInt32(con.To2IID);
							con.To2Pin = Pins[otherInt];
						}
						else if(!GU.IsOneTermDev(con.To2Tag))
						{
							con.To2Pin = SetExistingElementPin(ref GU, con.To2Tag, con.To2ID, con.To2Pin); 
						}
					}
					break;
			}

			// For an m_spfTag element, the slot at otherInt is set to 1 instead of incremented,
			// and this element's own counter is not touched.
			if(con.MyTag == m_spfTag)
			{
				Pins[otherInt] = 1;
				return;
			}
			else
			{
				if(con.MyRefEntry == null || 
					con.MyRefEntry == string.Empty)
				{
                    if (!bSetThreeWindowXfmrPin)
                    {
                        Pins[myInt]++;
                    }
				}
			}
			if(otherInt != 0)
			{
				Pins[otherInt]++;
			}
    	return;
   	}

	    /// <summary>
	    /// Reads the transformer pin for one connection from the SPEL file. The transformer and its
	    /// partner are found as IObject nodes by ItemTag, the IRel joining their UIDs in either
	    /// order is found, and its SecondaryIndex of 0, 1 or 2 becomes MyPin. It returns false,
	    /// leaving the counter to decide, when a lookup fails, the index has another value or an
	    /// exception occurs; exceptions are logged to GU.LogSW.
	    /// </summary>
	    private static bool SetSPELXFORM3WMyPin(ref ETConnect con, byte conNum, ref NortaNo GU, ref ArrayList ConList)
	    {
	        bool bcon = false;
	        try
	        {
	            string otherTag = "";
	            string otherID = "";
	            if (conNum == 1)
	            {
	                otherTag = con.FromTag;
	                otherID = con.FromID;

	            }
	            else if (conNum == 2)
	            {
	                otherTag = con.To1Tag;
	                otherID = con.To1ID;
	            }
	            else if (conNum == 3)
	            {
	                otherTag = con.To2Tag;
	                otherID = con.To2ID;
	            }
	            if (otherTag != null && otherTag.Trim().Length > 0 && otherID != null && otherID.Trim().Length > 0)
	            {
	                // A partner that is a bus with an ID starting "DBus_" is replaced by the
	                // element beyond it. That is either the first filled neighbour slot of the
	                // bus's own entry or the first entry listing the bus as a neighbour, whichever
	                // the scan meets first.
	                if (otherTag.ToUpper() == "BUS" && otherID.StartsWith("DBus_"))
	                {
	                    IEnumerator conListEnumBus = ConList.GetEnumerator();
	                    while (conListEnumBus.MoveNext())
	                    {
	                        ETConnect conDBuss = (ETConnect) conListEnumBus.Current;
	                        if (conDBuss.MyID == otherID && conDBuss.MyTag == otherTag)
	                        {
	                            if (conDBuss.FromID != null && conDBuss.FromID.Length > 0 && conDBuss.FromTag != null &&
	                                conDBuss.FromTag.Length > 0)
	                            {
	                                otherTag = conDBuss.FromTag;
	                                otherID = conDBuss.FromID;
	                                break;
	                            }
	                            if (conDBuss.To1ID != null && conDBuss.To1ID.Length > 0 && conDBuss.To1Tag != null &&
	                                conDBuss.To1Tag.Length > 0)
	                            {
	                                otherTag = conDBuss.To1Tag;
	                                otherID = conDBuss.To1ID;
	                                break;
	                            }
	                            if (conDBuss.To2ID != null && conDBuss.To2ID.Length > 0 && conDBuss.To2Tag != null &&
	                                conDBuss.To2Tag.Length > 0)
	                            {
	                                otherTag = conDBuss.To2Tag;
	                                otherID = conDBuss.To2ID;
	                                break;
	                            }
	                            // A bus entry with no filled slots is passed over and the scan
	                            // continues.
	                            continue;
	                        }
	                        if ((conDBuss.FromID == otherID && conDBuss.FromTag == otherTag) ||
	                            (conDBuss.To1ID == otherID && conDBuss.To1Tag == otherTag) ||
	                            (conDBuss.To2ID == otherID && conDBuss.To2Tag == otherTag))
	                        {
	                            otherTag = conDBuss.MyTag;
	                            otherID = conDBuss.MyID;
	                            break;
	                        }
	                    }
	                }

	                string xPath = string.Format("//Container//IObject[@ItemTag='{0}']", con.MyID);
	                if (con.MyID.Contains("'"))
	                {
	                    string myid1 = ApostropheID(con.MyID);
	                    xPath = string.Format("//Container//IObject[@ItemTag={0}]", myid1);
	                }

	                XmlNode node = m_s3PXml.SelectSingleNode(xPath);
	                string UID1 = "";
	                if (node != null && node.Attributes["UID"] != null)
	                {
	                    UID1 = node.Attributes["UID"].Value;
	                }

	                xPath = string.Format("//Container//IObject[@ItemTag='{0}']", otherID);
	                if (otherID.Contains("'"))
	                {
	                    string otherid1 = ApostropheID(otherID);
	                    xPath = string.Format("//Container//IObject[@ItemTag={0}]", otherid1);
	                }
	                node = m_s3PXml.SelectSingleNode(xPath);
	                string UID2 = "";
	                if (node != null && node.Attributes["UID"] != null)
	                {
	                    UID2 = node.Attributes["UID"].Value;
	                }
	                if (UID1.Length > 0 && UID2.Length > 0)
	                {
	                    // The relation may be stored with either UID first, so both orders are
	                    // tried.
	                    xPath = string.Format("//Container//IRel[@UID1='{0}' and @UID2='{1}']", UID1, UID2);
	                    node = m_s3PXml.SelectSingleNode(xPath);
	                    if (node == null)
	                    {
	                        xPath = string.Format("//Container//IRel[@UID1='{0}' and @UID2='{1}']", UID2, UID1);
	                        node = m_s3PXml.SelectSingleNode(xPath);
	                    }
	                    if (node != null && node.Attributes["SecondaryIndex"] != null)
	                    {
	                        if (node.Attributes["SecondaryIndex"].Value.Trim() == "0")
	                        {
	                            con.MyPin = 0;
	                            bcon = true;
	                        }
	                        else if (node.Attributes["SecondaryIndex"].Value.Trim() == "1")
	                        {
	                            con.MyPin = 1;
	                            bcon = true;
	                        }
	                        else if (node.Attributes["SecondaryIndex"].Value.Trim() == "2")
	                        {
	                            con.MyPin = 2;
	                            bcon = true;
	                        }
	                    }
	                }
	            }
	        }
	        catch (Exception ex)
	        {
	            if (GU.LogSW != null)
	            {
	                GU.LogSW.WriteLine(string.Format("SetSPELXFORM3WMyPin Exception: '{0}'", ex.Message));
	            }
	            bcon = false;
	        }
	        return bcon;
	    }

	    /// <summary>
	    /// Returns 1 when the target chosen by conNum (0 this element, 1 From, 2 To1, anything else
	    /// To2) has the same phase name in m_htIDPhaseList as this element, and 0 otherwise. With
	    /// no phase list it returns 0. A target missing from the list counts as Balanced. When this
	    /// element itself is missing, phaseNameMy stays empty while phaseNameTo1 does not, so the
	    /// result is 0.
	    /// </summary>
	    private static byte GetSPFdrPin(ETConnect con, int conNum)
		{
			string to1ID;
			to1ID = string.Empty;
			string phaseNameTo1 = string.Empty;
			string phaseNameMy = string.Empty;
			if(m_htIDPhaseList == null)
				return 0;
			if(conNum == 0)
			{
				to1ID = con.MyID;
			}
			else if(conNum == 1)
			{
				to1ID = con.FromID;
			}
			else if(conNum == 2)
			{
				to1ID = con.To1ID;
			}
			else
			{
				to1ID = con.To2ID;
			}

			if(m_htIDPhaseList[to1ID] != null)
			{
				phaseNameTo1 = m_htIDPhaseList[to1ID].ToString();
			}
			else
			{
				phaseNameTo1 = PhaseName.Balanced.ToString();
			}

			if(m_htIDPhaseList[con.MyID] != null)
			{
				phaseNameMy = m_htIDPhaseList[con.MyID].ToString();
			}
			else
			{
				phaseNameTo1 = PhaseName.Balanced.ToString();
			}

			if(phaseNameTo1 != phaseNameMy)
			{
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// Drops from ConList what the existing XML already holds. RemoveExistingCons first clears
		/// each neighbour ID whose link already exists, in either direction. Then any entry left
		/// with no neighbours whose element is itself found by ID in the XML is removed. Entries
		/// with remaining neighbours, and elements absent from the XML, stay. Nothing happens when
		/// the path is empty, the load fails or the XML has no CONNECT elements.
		/// </summary>
		public static void RemoveExistingConnections(ref ArrayList ConList, string XMLFrolordeLin)
		{
			if(XMLFrolordeLin == string.Empty)
			{
				return;
			}
			XmlDocument xd;

			try
			{
				xd = new XmlDocument();
				xd.XmlResolver = null;
				xd.Load(XMLFrolordeLin);
			}
			catch(Exception)
			{
				return;
			}

			ETConnect thisCon;
			string xpl = @"//CONNECT";
			XmlNodeList conNodes = xd.SelectNodes(xpl);
			if(conNodes.Count == 0)
			{
				return;
			}

			IEnumerator conListEnum = ConList.GetEnumerator();
			while(conListEnum.MoveNext())
			{
				thisCon = (ETConnect)conListEnum.Current;
				RemoveExistingCons(ref thisCon, xd);
			}

			conListEnum = ConList.GetEnumerator();
			// Removals are collected first because changing an ArrayList while enumerating it
			// makes the enumerator throw.
			ArrayList removeConList = new ArrayList();
			while(conListEnum.MoveNext())
			{
                ETConnect con = (ETConnect)conListEnum.Current;
				if((con.FromID == null || con.FromID == string.Empty) &&
					(con.To1ID == null || con.To1ID == string.Empty) &&
					(con.To2ID == null || con.To2ID == string.Empty))
				{
					XmlNode optionalXmlNode = null;
					if(con.MyID != null)
					{
						string id1 = con.MyID;
						// In SPEL mode after the first transfer, and in Excel-Fixed mode, the ID
						// is first translated to its ID in the existing XML. An ID with no mapping
						// becomes empty, and that entry is kept.
						if(ETConnect.ThirdPartyName == "SPEL" && !IsFirstTimeDataTransferSPEL)
						{
							id1 = RetrieveMatchingSPELID(id1);
						}
						else if(ETConnect.ThirdPartyName == "Excel-Fixed")
						{
                            id1 = RetrieveMatchingExcelID(id1);
						}

                        xpl = string.Format("//*[@ID = '{0}']", id1);
						if(id1 != null && id1.Contains("'"))
						{
							string id2 = ApostropheID(id1);
							xpl = string.Format("//*[@ID = {0}]", id2);
						}
						if(id1 != string.Empty)
						{
							optionalXmlNode = xd.SelectSingleNode(xpl);
							if(optionalXmlNode != null)
							{
								removeConList.Add(con);
							}
						}
					}
				}
			}
			removeConList.TrimToSize();
			foreach(object elem in removeConList)
			{
				ConList.Remove(elem);
			}
			ConList.TrimToSize();
		}

		/// <summary>
		/// Checks the From, To1 and To2 IDs in turn against CONNECT elements of the existing XML in
		/// either direction, and blanks each ID whose link is already there. Only the ID fields are
		/// blanked; the tags are left as they are.
		/// </summary>
		private static void RemoveExistingCons(ref ETConnect con, XmlDocument FrolordeLin)
		{
			string myID = con.MyID;
			string thisElementID;
			for(int i=0; i<3; i++)
			{
				switch(i)
				{
					case 0:
						thisElementID = con.FromID;
						break;
					case 1:
						thisElementID = con.To1ID;
						break;
					case 2:
						thisElementID = con.To2ID;
						break;
					default:
						thisElementID = string.Empty;
						break;
				}
				if(thisElementID != null &&
					thisElementID != string.Empty)
				{
					if(ETConnect.ThirdPartyName == "SPEL" && !IsFirstTimeDataTransferSPEL)
					{
						// myID is translated again on each slot, starting from the value the
						// previous slot left.
						myID = RetrieveMatchingSPELID(myID);
						thisElementID = RetrieveMatchingSPELID(thisElementID);
					}
					else if(ETConnect.ThirdPartyName == "Excel-Fixed")
					{
						myID = RetrieveMatchingExcelID(myID);
						thisElementID = RetrieveMatchingExcelID(thisElementID);
					}
					string xpl = String.Format("//CONNECT[(@FromID='{0}' and @ToID='{1}') or (@FromID='{1}' and @ToID='{0}')]", myID, thisElementID);
					if(myID.ToString().Contains("'") || thisElementID.ToString().Contains("'"))
					{
						string myID1 = myID.ToString();
						string thisElementID1 = thisElementID.ToString();
						if(myID.ToString().Contains("'"))
						{
							myID1 = ApostropheID(myID);
						}
						if(thisElementID.ToString().Contains("'"))
						{
							thisElementID1 = ApostropheID(thisElementID);
						}
						xpl = String.Format("//CONNECT[(@FromID={0} and @ToID={1}) or (@FromID={1} and @ToID={0})]", myID1, thisElementID1);
					}

					XmlNodeList existConNodes = FrolordeLin.SelectNodes(xpl);
					if(existConNodes.Count > 0)
					{
						switch(i)
						{
							case 0:
								con.FromID = string.Empty;
								break;
							case 1:
								con.To1ID = string.Empty;
								break;
							case 2:
								con.To2ID = string.Empty;
								break;
						}
					}
				}
			}
			return;
		}

		/// <summary>
		/// Looks ElementID up as any XML node with that ID attribute and returns its node name,
		/// ExtRef, IID, a pin and a reference entry, plus ExistingDevProps as
		/// "parentName|parentID|LocX|LocY". The pin is "0", except a reactor facing a
		/// CT-connectable relay, which gets "2". With no matching node, all five slots stay null
		/// and ExistingDevProps is empty.
		/// </summary>
		private static string[] GetExistingElementDet(string ElementID, ref ETConnect con, ref NortaNo GU, out string ExistingDevProps)
		{
			string [] returnStrings = new string[5];
			ExistingDevProps = string.Empty;
			if(ETConnect.ThirdPartyName == "SPEL" && !IsFirstTimeDataTransferSPEL)
			{
				ElementID = RetrieveMatchingSPELID(ElementID);
			}
			else if(ETConnect.ThirdPartyName == "Excel-Fixed")
			{
                ElementID = RetrieveMatchingExcelID(ElementID);
			}

			string xpl = string.Format("//*[@ID = '{0}']", ElementID);

			//Handles both instances of SQL Injection and ID with Apostrophe conflcts
			if(ElementID.Contains("'"))
			{
				string myID = ApostropheID(ElementID);
				xpl = string.Format("//*[@ID = {0}]", myID);
			}
			XmlNode node = m_XmlFrolordeLin.SelectSingleNode(xpl);
			if(node != null)
			{
				returnStrings[0] = node.Name;
				returnStrings[1] = node.Attributes["ExtRef"].Value;
				returnStrings[2] = node.Attributes["IID"].Value;
				returnStrings[3] = "0";
				if(returnStrings[0] != GU.DevXMLTag(E_Num.norritixBUS))
				{
					if(GU.IsOneTermDev(returnStrings[0]))
					{
						returnStrings[3] = "0";
					}
					else if(GU.IsThreeTermDev(returnStrings[0]))
					{
						if(returnStrings[0].CompareTo(GU.DevXMLTag(E_Num.norritixREACTOR)) == 0)
						{
							if(GU.IsCTConnectableRelay(con.MyTag))
							{
								returnStrings[3] = "2";
							}
						}
					}
				}
				// Reference entries are keyed by the translated ID, so an element reached through
				// a SPEL or Excel mapping is registered under its existing-XML ID.
				object m_ObjectRef = m_htIDRefCmd[ElementID];
				string refEntry;
				if(m_ObjectRef == null)
				{
					m_RefCmds.Append(GU.GetRefNode(node.Name, ElementID, returnStrings[2], out refEntry));
					m_htIDRefCmd.Add(ElementID, refEntry);
				}
				else
				{
					refEntry = m_ObjectRef as string;
				}

				returnStrings[4] = refEntry;

				// A parent named LAYOUT or COMPONENTS, or one without attributes, yields an empty
				// parentID, which CreateDirectedSection treats as top level.
				string parentName = node.ParentNode.Name;
				string parentID;
				if(parentName.ToUpper() != "LAYOUT" && 
					parentName.ToUpper() != "COMPONENTS" &&
					node.ParentNode != null && node.ParentNode.Attributes != null && node.ParentNode.Attributes.Count > 0)
				{
					parentID = node.ParentNode.Attributes["ID"].Value;
				}
				else
				{
					parentID = string.Empty;
				}
				ExistingDevProps = string.Format("{0}|{1}|{2}|{3}", parentName, parentID, node.Attributes["LocX"].Value, node.Attributes["LocY"].Value);
			}
			return returnStrings;
		}

		/// <summary>
		/// For each entry whose element exists in the loaded XML and that has at least one
		/// neighbour, copies the XML IID into MyIID and creates its reference entry, so SetPins
		/// later treats the element as existing. In SPEL mode, elements whose node name is in
		/// htSPELTagsToExclude are left untouched.
		/// </summary>
		private static void UpdateExistingElementRefEntries(ref ArrayList ConList, NortaNo GU)
		{
			if(m_XmlFrolordeLin == null)
			{
				return;
			}
			ConList.TrimToSize();
			string xpl, object_ID;
			XmlNode optionalXmlNode = null;
			ETConnect thisConnection;
			string sRefEntry;
			IEnumerator conListEnum = ConList.GetEnumerator();
			Hashtable htSPELTagsToExclude = new Hashtable();
			htSPELTagsToExclude.Add("GRDDY","");
			htSPELTagsToExclude.Add("GRDY","");
			htSPELTagsToExclude.Add("GROUND","");
			htSPELTagsToExclude.Add("GRDRX","");
			htSPELTagsToExclude.Add("GRDXFMR","");
			htSPELTagsToExclude.Add("GRDD","");
			while(conListEnum.MoveNext())
			{
				thisConnection = (ETConnect)conListEnum.Current;
				optionalXmlNode = null;
				sRefEntry = string.Empty;
				if(thisConnection != null)
				{
					object_ID = thisConnection.MyID;
					if(ETConnect.ThirdPartyName == "SPEL" && thisConnection != null && !IsFirstTimeDataTransferSPEL)
					{
						// ElementsFromSPEL is applied first and the GUID translation second, so
						// IDs read from the SPEL project reach their existing-XML IDs.
						if(m_ElementsFromSPEL.ContainsKey(object_ID))
						{
							object_ID = m_ElementsFromSPEL[object_ID].ToString();
						}
						object_ID = RetrieveMatchingSPELID(object_ID);
					}
					else if(ETConnect.ThirdPartyName == "Excel-Fixed" && thisConnection != null)
					{
						if(m_ElementsFromExcel.ContainsValue(object_ID))
						{
							object_ID = m_ElementsFromExcel[object_ID].ToString();
						}
						object_ID = RetrieveMatchingExcelID(object_ID);
					}
					xpl = string.Format("//*[@ID = '{0}']", object_ID);
					if(object_ID != null && object_ID.Contains("'"))
					{
						xpl = string.Format("//*[@ID = {0}]", ApostropheID(object_ID));
					}
					optionalXmlNode = m_XmlFrolordeLin.SelectSingleNode(xpl);
					if(optionalXmlNode != null)
					{
						if((thisConnection.FromID != null && thisConnection.FromID != string.Empty) ||
							(thisConnection.To1ID != null && thisConnection.To1ID != string.Empty) ||
							(thisConnection.To2ID != null && thisConnection.To2ID != string.Empty))
						{
							if(ETConnect.ThirdPartyName == "SPEL" && htSPELTagsToExclude.ContainsKey(optionalXmlNode.Name))
							{
								continue;
							}
							thisConnection.MyIID = optionalXmlNode.Attributes["IID"].Value;
							m_RefCmds.Append(GU.GetRefNode(thisConnection.MyTag, thisConnection.MyID, thisConnection.MyIID, out sRefEntry));
							thisConnection.MyRefEntry = sRefEntry;
							// Hashtable.Add throws if two entries with the same MyID both reach
							// this line.
							m_htIDRefCmd.Add(thisConnection.MyID, sRefEntry);
						}
					}				
				}
			}
		}

		/// <summary>
		/// Builds a DIRECTED XML section placing each added device that has a record in htDirProps,
		/// skipping items already in htLayoutCmds. Top-level devices go straight under DIRECTED;
		/// others are nested inside copies of their parent containers from FromPS. Each device gets
		/// RefEntry and location attributes, followed by any equipment cable command, whose IDs are
		/// returned in AddedEqCabs. With a null FromPS or no actions, the result is an empty string
		/// and AddedEqCabs is null.
		/// </summary>
		public static string CreateDirectedSection( XmlDocument FromPS, DataRow [] AddActions, Hashtable htLayoutCmds, Hashtable htDirProps, Hashtable htDeviceEqCable, 
														  ref StringBuilder RefCmds, ref NortaNo GU, out string [] AddedEqCabs)
		{
			ArrayList arrAddedEqCab = new ArrayList();
			if(FromPS == null)
			{
				AddedEqCabs = null;
				return string.Empty;
			}
			if(AddActions.Length == 0)
			{
				AddedEqCabs = null;
				return string.Empty;
			}
			XmlDocument toPs = new XmlDocument();
			string s = @"<?xml version=""1.0""?><DIRECTED></DIRECTED>";
			toPs.LoadXml(s);
			XmlElement docRoot = toPs.DocumentElement;
			for(int ii=0; ii < AddActions.Length; ii++)
			{
				DataRow r1 = AddActions[ii];
				if(htDirProps[r1["ItemNo"]] != null)
				{
					if (htLayoutCmds.ContainsKey(r1["ItemNo"]))
					{
						continue;
					}
					// Fields: 0 parentName, 1 parentID, 2 LocX, 3 LocY, 4 refEntry, 5 device tag,
					// as assembled in MakeConnections.
					string[] ss = htDirProps[r1["ItemNo"]].ToString().Split('|');
					string parentName = ss[0];
					string parentID = ss[1];
				
					XmlDocumentFragment f2;
					if(parentID == string.Empty)
					{
						f2 = toPs.CreateDocumentFragment();
						f2.InnerXml = r1["XmlCommand"].ToString();
						AddLocAndRefToDev(ss, ref f2);
						docRoot.AppendChild(f2);
						string strEqCabID; 
						string eqCabCmd = GetEqCableDirCmd(r1["ItemNo"], htDeviceEqCable, ref RefCmds, ref GU, out strEqCabID);
						if(eqCabCmd != string.Empty)
						{
							f2 = toPs.CreateDocumentFragment();
							f2.InnerXml = eqCabCmd;
							docRoot.AppendChild(f2);
							arrAddedEqCab.Add(strEqCabID);
						}
					}
					else
					{
						ArrayList parentElements = new ArrayList();
						string xpl = string.Format(".//*[@ID = '{0}']", parentID);
						XmlNode newNode;
						XmlNode parentNode = toPs.SelectSingleNode(xpl);
						// Walks up FromPS from the parent, collecting name|ID pairs, until an
						// ancestor already in the output is found or the top level is reached.
						// Example: a device in C inside B directly under LAYOUT, with nothing
						// written yet. The first pass collects C and finds no B in the output; the
						// second collects B, whose parent is LAYOUT, so the root is used.
						do
						{
							parentElements.Add(string.Format("{0}|{1}",parentName,parentID));
							xpl = string.Format(".//*[@ID = '{0}']", parentID);
							XmlNode foundNode = FromPS.SelectSingleNode(xpl);
							newNode = foundNode.ParentNode;
							if(newNode.Name != "LAYOUT" && newNode.Name != "COMPONENTS")
							{
								parentName = newNode.Name;
								parentID = newNode.Attributes["ID"].Value;
							
								xpl = string.Format(".//*[@ID = '{0}']", parentID);
								parentNode = toPs.SelectSingleNode(xpl);
							}
							else
							{
								parentNode = docRoot;
							}
						}while(parentNode == null);
					
						parentElements.TrimToSize();
						StringBuilder sMyElements = new StringBuilder();
						// Opening tags go outermost first and closing tags innermost first,
						// producing nested empty containers such as <B ID="b"><C ID="c"></C></B>.
						for(int jj=parentElements.Count-1; jj>=0; jj--)
						{
							string[] pe = parentElements[jj].ToString().Split('|');
							sMyElements.Append(string.Format("<{0} ID=\"{1}\">",pe[0], pe[1]));
						}
						for(int jj=0; jj<parentElements.Count; jj++)
						{
							string[] pe = parentElements[jj].ToString().Split('|');
							sMyElements.Append(string.Format("</{0}>",pe[0]));
						}
					
						f2 = toPs.CreateDocumentFragment();
						f2.InnerXml = sMyElements.ToString();
						parentNode.AppendChild(f2);
						// The device goes inside its immediate parent, found by ss[1] in the
						// output just built. The fragment is empty again after AppendChild, so it
						// can be refilled with the device.
						xpl = string.Format(".//*[@ID = '{0}']", ss[1]);
						parentNode =  toPs.SelectSingleNode(xpl);
						f2.InnerXml = r1["XmlCommand"].ToString();
						AddLocAndRefToDev(ss, ref f2);
						parentNode.AppendChild(f2);

						string strEqCabID; 
						string eqCabCmd = GetEqCableDirCmd(r1["ItemNo"], htDeviceEqCable, ref RefCmds, ref GU, out strEqCabID);
						if(eqCabCmd != string.Empty)
						{
							f2 = toPs.CreateDocumentFragment();
							f2.InnerXml = eqCabCmd;
							docRoot.AppendChild(f2);
							arrAddedEqCab.Add(strEqCabID);
						}
					}
				}
			}
 			//Make an adjustment for the relative locations of the equipment cable
			AdjustDevLocsInDirSection(ref toPs);
			arrAddedEqCab.TrimToSize();
			string[] sAddedEqCabs = new string[arrAddedEqCab.Count];
			arrAddedEqCab.CopyTo(sAddedEqCabs);
			AddedEqCabs = sAddedEqCabs;
			// The declaration is removed so the section can be embedded in a larger document.
			return toPs.InnerXml.Replace(@"<?xml version=""1.0""?>",string.Empty);
		}
		
		/// <summary>
		/// Reopens the device's self-closing element by cutting its last two characters. It then
		/// adds RefEntry and LocX from the record, and LocY offset by 5: minus 5 for sources and
		/// plus 5 for loads and everything else. Example: LocY 100 gives 95 for a source and 105
		/// otherwise.
		/// </summary>
		private static void AddLocAndRefToDev(string [] DirPropList, ref XmlDocumentFragment f)
		{
			// A fresh NortaNo is used here only for the IsLoad and IsSource tests.
			NortaNo GU = new NortaNo();
			int locy;

			StringBuilder tempStringBuilder = new StringBuilder(f.InnerXml.Trim().Remove(f.InnerXml.Length - 2 , 2));
			tempStringBuilder.AppendFormat(" RefEntry=\"{0}\"", DirPropList[4]);

			tempStringBuilder.AppendFormat(" LocX=\"{0}\"", DirPropList[2]);
			if(GU.IsLoad(DirPropList[5]))
			{
				locy = int.Parse(DirPropList[3]) + 5;
			}
			else if(GU.IsSource(DirPropList[5]))
			{
				locy = int.Parse(DirPropList[3]) - 5;
			}
			else
			{
				locy = int.Parse(DirPropList[3]) + 5;
			}
			tempStringBuilder.AppendFormat(" LocY=\"{0}\"/>", locy);
			f.InnerXml = tempStringBuilder.ToString();
		}

		//Make an adjustment for the relative locations of the equipment cable
		private static void AdjustDevLocsInDirSection(ref XmlDocument DirXML)
		{
			XmlNodeReader xnr;
			DataSet ds;
			DataTable dt;
			DataRow dr;
			Hashtable htOnBus = new Hashtable();
			string strKey;
			string xpl;
			string[] elems;
			int newLocX;
			int newLocY;
			XmlNode xndev;

			// Loading the DIRECTED document into a DataSet turns each element type into a table
			// with its attributes as columns.
			xnr = new XmlNodeReader(DirXML);
			ds = new DataSet();
			ds.ReadXml(xnr);
			xnr.Close();

			// Groups element IDs by their Bus value across every table with a Bus column, skipping
			// cables whose EquipmentCable is 1. Each bus maps to its IDs joined with '|' in table
			// order.
			for(int iii=0; iii < ds.Tables.Count; iii++)
			{
				dt = ds.Tables[iii];
				if(dt.Columns.IndexOf("Bus") >= 0)
				{
					for(int jjj=0; jjj < dt.Rows.Count; jjj++)
					{
						dr = (DataRow)dt.Rows[jjj];
						if(dt.TableName.ToUpper().Trim() == "CABLE")
						{
							if(dt.Columns.IndexOf("EquipmentCable") >= 0)
							{
								if(dr["EquipmentCable"].ToString().Trim() == "1")
								{
									continue;
								}
							}
						}
                        if (!htOnBus.ContainsKey(dr["Bus"].ToString()))
						{
                            htOnBus.Add(dr["Bus"].ToString(), dr["ID"].ToString());
						}
						else
						{
							strKey = string.Format("{0}|{1}", htOnBus[dr["Bus"]], dr["ID"]);
							htOnBus[dr["Bus"]] = strKey;
						}
					}
				}
			}
			// Within a group, the first element keeps its location and each later one is placed +2
			// in X and Y from the one before. Example: first at (40,60), the next two become
			// (42,62) and (44,64). A first element with LocX 0 leaves newLocX 0, so the next
			// element becomes a new base instead of being moved.
			foreach(DictionaryEntry de in htOnBus)
			{
				elems = de.Value.ToString().Split('|');
				newLocX = newLocY = 0;
				for(int jjj=0; jjj < elems.Length; jjj++)
				{
					xpl = string.Format("//DIRECTED//*[@ID='{0}']", elems[jjj]);
					xndev = DirXML.SelectSingleNode(xpl);
					if(newLocX == 0)
					{
						newLocX = Convert.ToInt32(xndev.Attributes["LocX"].Value);
						newLocY = Convert.ToInt32(xndev.Attributes["LocY"].Value);
					}
					else
					{
						newLocX += 2;
						newLocY += 2;
						xndev.Attributes["LocX"].Value = newLocX.ToString();
						xndev.Attributes["LocY"].Value = newLocY.ToString();
					}
				}
			} 
		}

		/// <summary>
		/// Returns the device's equipment cable element from htDeviceEqCable with a fresh RefEntry
		/// from GU.UniqueRefEntry added, and appends a cable reference node to RefCmds. When the
		/// device has no cable, it returns an empty string and an empty EqCabID.
		/// </summary>
		private static string GetEqCableDirCmd(object ItemNum, Hashtable htDeviceEqCable, ref StringBuilder RefCmds, ref NortaNo GU, out string EqCabID)
		{
			EqCabID = string.Empty;
			Object oIdXML = htDeviceEqCable[ItemNum];
			if(oIdXML == null)
			{
				return string.Empty;
			}
			XmlDocument xpdoc = new XmlDocument();
			xpdoc.LoadXml(string.Format(@"<?xml version=""1.0""?>{0}", oIdXML));
			XmlElement el = xpdoc.DocumentElement;
			long refEntry = GU.UniqueRefEntry;
			EqCabID = el.Attributes["ID"].Value;
			RefCmds.Append(GU.GetRefNode(GU.DevXMLTag(E_Num.norritixCABLE), EqCabID, refEntry.ToString()));
			// This is the same two-character cut as in AddLocAndRefToDev, so the stored cable XML
			// has to end in "/>".
			StringBuilder devmods = new StringBuilder(el.OuterXml.Trim().Remove(el.OuterXml.Length - 2, 2));
			devmods.AppendFormat(" RefEntry=\"{0}\"/>", refEntry);
			return devmods.ToString();
		}

		private static string DevConnectionModified(ETConnect con, NortaNo GU, byte conNum)
		{
			//returns the existing connections for this device that needs to be deleted..
			if(m_XmlFrolordeLin == null)
			{
				return string.Empty;
			}
			string xpl = @"//CONNECT";
			XmlNodeList conNodes = m_XmlFrolordeLin.SelectNodes(xpl);
			if(conNodes.Count == 0)
			{
				return string.Empty;
			}
			if(con.MyTag == null || con.MyTag.Length == 0)
			{
				return string.Empty;
			}
			// IDs are translated to the existing XML's IDs the same way as in
			// RemoveExistingConnections.
			string myId = con.MyID;
			if(ETConnect.ThirdPartyName == "SPEL" && !IsFirstTimeDataTransferSPEL)
			{
				myId = RetrieveMatchingSPELID(myId);
			}
			else if(ETConnect.ThirdPartyName == "Excel-Fixed")
			{
                myId = RetrieveMatchingExcelID(myId);
			}

			xpl = String.Format("//CONNECT[(@FromID='{0}' or  @ToID='{0}')]", myId);
			string myId1;
			if(myId.Contains("'"))
			{
				myId1 = ApostropheID(myId);
				xpl = String.Format("//CONNECT[(@FromID={0} or  @ToID={0})]", myId1);
			}

			conNodes = m_XmlFrolordeLin.SelectNodes(xpl);
			
			if(conNodes.Count == 0)
			{
				return string.Empty;
			}

			//Driving Forces for Switching This element should have only one connection 
			if(GU.IsOneTermDev(con.MyTag))
			{
				// A one-terminal device considers only its first existing link. If that link's
				// FromID already names the translated From neighbour, nothing is deleted;
				// otherwise GetDeleteCmd builds a delete from the new Connect1 and the old
				// partner.
				string thisElementID = con.FromID;
				if(ETConnect.ThirdPartyName == "SPEL" && !IsFirstTimeDataTransferSPEL)
				{
					thisElementID = RetrieveMatchingSPELID(thisElementID);
				}
				else if(ETConnect.ThirdPartyName == "Excel-Fixed")
				{
					thisElementID = RetrieveMatchingExcelID(thisElementID);
				}
				if(conNodes[0].Attributes["FromID"].Value.ToUpper().Trim() == thisElementID.Trim().ToUpper())
				{
					return string.Empty;
				}
				else
				{
					return GetDeleteCmd(con.Connect1, conNodes[0], GU);
				}
			}


			// Other devices delete the existing links on this element's current pin, then those on
			// the neighbour's pin for this connection. These calls use the untranslated IDs, and
			// AddConDelComm writes nothing for buses.
			StringBuilder conDel = new StringBuilder();
			AddConDelComm( GU, con.MyID, con.MyTag, con.MyIID, con.MyPin, ref conDel);

			switch(conNum)
			{
				case 1:
					if(con.FromTag != null && 
						con.FromTag.Length > 0 && 
						con.FromID != null && 
						con.FromID.Length > 0 &&
						con.Connect1.Length > 0)
					{
						AddConDelComm( GU, con.FromID, con.FromTag, 
							con.FromIID, con.FromPin, ref conDel);
					}
					break;
				case 2:
					if(con.To1Tag != null && 
						con.To1Tag.Length > 0 && 
						con.To1ID != null && 
						con.To1ID.Length > 0 &&
						con.Connect2.Length > 0)
					{
						AddConDelComm( GU, con.To1ID, con.To1Tag, 
							con.To1IID, con.To1Pin, ref conDel);
					}
					break;
				case 3:
					if(con.To2Tag != null && 
						con.To2Tag.Length > 0 && 
						con.To2ID != null && 
						con.To2ID.Length > 0 &&
						con.Connect3.Length > 0)
					{
						AddConDelComm( GU, con.To2ID, con.To2Tag, 
							con.To2IID, con.To2Pin, ref conDel);
					}
					break;
			}
			return conDel.ToString();
		}

		//Bus is special Don't delete bus connection 
		//here other wise we may loss bus connection in NORRITIX
		private static bool AddConDelComm(NortaNo GU, string MyID, string MyTag,
											    string MyIID, byte MyPin, ref StringBuilder conDel)
		{
			// Every existing link where MyID sits at MyPin, at either end, is copied into conDel
			// with PdeAction="Delete" added. Reference entries are made for the other end of each
			// such link and, if anything was deleted, for MyID too. The return value is true when
			// at least one delete was written.
			if(MyTag.Trim().ToUpper() == "BUS")
			{
				return false;
			}

			bool refEntry = false;
			string xpl;
			xpl = string.Format("//CONNECT[(@FromID='{0}' or  @ToID='{0}')]", MyID);
			if(MyID.Contains("'"))
			{
				string myid = ApostropheID(MyID);
				xpl = string.Format("//CONNECT[(@FromID={0} or  @ToID={0})]", myid);
			}

			XmlNodeList conNodes = m_XmlFrolordeLin.SelectNodes(xpl);
			if(conNodes.Count > 0)
			{
				string refStr;
				IEnumerator Enum = conNodes.GetEnumerator();
				while(Enum.MoveNext())
				{
					XmlNode node = (XmlNode) Enum.Current;
					string FromID = "";
					string ToID = "";
					string FromElement = "";
					string ToElement = "";
					string elemRefStr;
					int FromPin = -1;
					int ToPin = -1;
					if(node.Attributes["FromID"].Value != null)
					{
						FromID = node.Attributes["FromID"].Value;
					}
					if(node.Attributes["ToID"].Value != null)
					{
						ToID = node.Attributes["ToID"].Value;
					}
					if(node.Attributes["FromElement"].Value != null)
					{
						FromElement = node.Attributes["FromElement"].Value;
					}
					if(node.Attributes["ToElement"].Value != null)
					{
						ToElement = node.Attributes["ToElement"].Value;
					}
					if(node.Attributes["FromPin"].Value != null)
					{
						FromPin = Convert.ToByte(node.Attributes["FromPin"].Value);
					}
					if(node.Attributes["ToPin"].Value != null)
					{
						ToPin = Convert.ToByte(node.Attributes["ToPin"].Value);
					}
					if(ToID.Trim().ToUpper() == MyID.Trim().ToUpper())
					{
						if(ToPin == MyPin)
						{
							refStr = FromID;
							object m_ObjectRef = m_htIDRefCmd[refStr];
							if(m_ObjectRef == null)
							{
								m_RefCmds.Append(GU.GetRefNode(FromElement, refStr, node.Attributes["FromIID"].Value, out elemRefStr));
								m_htIDRefCmd.Add(refStr, elemRefStr);
							}
							else
							{
								elemRefStr = m_ObjectRef as string;
							}
							// The attribute is inserted right after the element name, so every
							// original attribute stays and the command names the exact link to
							// remove.
							string s = node.OuterXml.Replace("<CONNECT",@"<CONNECT PdeAction=""Delete""");
							conDel.Append(s);
							refEntry = true;
						}
					}
					else if(FromID.Trim().ToUpper() == MyID.Trim().ToUpper())
					{
						if(FromPin == MyPin)
						{
							refStr = ToID;
							object m_ObjectRef = m_htIDRefCmd[refStr];
							if(m_ObjectRef == null)
							{
								m_RefCmds.Append(GU.GetRefNode(ToElement, refStr, node.Attributes["ToIID"].Value, out elemRefStr));
								m_htIDRefCmd.Add(refStr, elemRefStr);
							}
							else
							{
								elemRefStr = m_ObjectRef as string;
							}
							string s = node.OuterXml.Replace("<CONNECT",@"<CONNECT PdeAction=""Delete""");
							conDel.Append(s);
							refEntry = true;
						}
					}
				}
			}
			if(refEntry)
			{
				string elemRefStr;
				object m_ObjectRef = m_htIDRefCmd[MyID];
				if(m_ObjectRef == null)
				{
					m_RefCmds.Append(GU.GetRefNode(MyTag, MyID, MyIID, out elemRefStr));
					m_htIDRefCmd.Add(MyID, elemRefStr);
				}
			}
			return refEntry;
		}

		/// <summary>
		/// Decides, outside SPEL mode, whether the new CONNECT should be written. It returns true
		/// when there is no existing XML or the element has no existing links. For one-terminal
		/// devices it returns true only when the first existing link joins this element and its
		/// From neighbour in either direction. For other devices it returns false when an existing
		/// link already uses the current MyPin, registering a reference entry for that link's other
		/// end.
		/// </summary>
		private static bool ConnectionNeedToBeAdded(ETConnect con, NortaNo GU)
		{
			// from Xml format which is returned from PS
			if(m_XmlFrolordeLin == null)
			{
				return true;
			}
			string xpl = @"//CONNECT";
			XmlNodeList conNodes = m_XmlFrolordeLin.SelectNodes(xpl);
			if(conNodes.Count == 0)
			{
				return true;
			}
			string myId = con.MyID;
			xpl = String.Format("//CONNECT[(@FromID='{0}' or  @ToID='{0}')]", myId);
			string myId1;
			if(myId.Contains("'"))
			{
				myId1 = ApostropheID(myId);
				xpl = String.Format("//CONNECT[(@FromID={0} or  @ToID={0})]", myId1);
			}

			conNodes = m_XmlFrolordeLin.SelectNodes(xpl);
			
			if(conNodes.Count == 0)
			{
				return true;
			}

			//Driving Forces for Switching This element should have only one connection 
			if(GU.IsOneTermDev(con.MyTag))
			{
				string thisElementID = con.FromID;
				if(ETConnect.ThirdPartyName == "SPEL" && !IsFirstTimeDataTransferSPEL)
				{
					thisElementID = RetrieveMatchingSPELID(thisElementID);
				}
				else if(ETConnect.ThirdPartyName == "Excel-Fixed")
				{
					thisElementID = RetrieveMatchingExcelID(thisElementID);
				}
				string FromElementToID = conNodes[0].Attributes["FromID"].Value.ToUpper().Trim();
				string ToElementToID = conNodes[0].Attributes["ToID"].Value.ToUpper().Trim();
				// The attribute values are upper-cased and trimmed, but the IDs they are compared
				// with are used as they are.
				if(con.MyID == FromElementToID && thisElementID == ToElementToID ||
					con.MyID == ToElementToID && thisElementID == FromElementToID)
				{
					return true;
				}
				return false;
			}

			IEnumerator nodesEnum = conNodes.GetEnumerator();
			StringBuilder conDel = new StringBuilder();
			while(nodesEnum.MoveNext())
			{
				XmlNode connNode = (XmlNode) nodesEnum.Current;
				string connFromID = "";
				string connToID = "";
				string connFromElement = "";
				string connToElement = "";
				string elementDictionaryRefStr;
				int connFromPin = -1;
				int connToPin = -1;
				if(connNode.Attributes["FromID"].Value != null)
				{
					connFromID = connNode.Attributes["FromID"].Value;
				}
				if(connNode.Attributes["ToID"].Value != null)
				{
					connToID = connNode.Attributes["ToID"].Value;
				}
				if(connNode.Attributes["FromElement"].Value != null)
				{
					connFromElement = connNode.Attributes["FromElement"].Value;
				}
				if(connNode.Attributes["ToElement"].Value != null)
				{
					connToElement = connNode.Attributes["ToElement"].Value;
				}
				if(connNode.Attributes["FromPin"].Value != null)
				{
					connFromPin = Convert.ToByte(connNode.Attributes["FromPin"].Value);
				}
				if(connNode.Attributes["ToPin"].Value != null)
				{
					connToPin = Convert.ToByte(connNode.Attributes["ToPin"].Value);
				}
				if(connToID.Trim().ToUpper() == con.MyID.Trim().ToUpper())
				{
					// At the To end the connect-string and pin tests are combined in one
					// condition; at the From end the pin test is nested, with the same outcome.
					if((con.Connect1.Length > 0 || 
						con.Connect2.Length > 0 ||
						con.Connect3.Length > 0) &&
						connToPin == con.MyPin)
					{
						string elementRefKey = connFromID;
						object m_ObjectRef = m_htIDRefCmd[elementRefKey];
						if(m_ObjectRef == null)
						{
							m_RefCmds.Append(GU.GetRefNode(connFromElement, elementRefKey, 
								connNode.Attributes["FromIID"].Value, out elementDictionaryRefStr));
							m_htIDRefCmd.Add(elementRefKey, elementDictionaryRefStr);
						}
						else
						{
							elementDictionaryRefStr = m_ObjectRef as string;
						}
						return false;
					}				
				}
				else if(connFromID.Trim().ToUpper() == con.MyID.Trim().ToUpper())
				{
					if((con.Connect1.Length > 0 || 
						con.Connect2.Length > 0 ||
						con.Connect3.Length > 0))
					{
						if(connFromPin == con.MyPin)
						{
							string elementRefKey = connToID;
							object m_ObjectRef = m_htIDRefCmd[elementRefKey];
							if(m_ObjectRef == null)
							{
								m_RefCmds.Append(GU.GetRefNode(connToElement, elementRefKey, 
									connNode.Attributes["ToIID"].Value, out elementDictionaryRefStr));
								m_htIDRefCmd.Add(elementRefKey, elementDictionaryRefStr);
							}
							else
							{
								elementDictionaryRefStr = m_ObjectRef as string;
							}
							return false;
						}
					}
				}
			}
			return true;
		}

		//With new GUID based logic, Need to find SPELelement ID related to GUID. First check to see if GUID exsits. If not, check the entire SPEL generated ID attached with GUID, check to see if it exsits in ID list...
		private static string RetrieveMatchingSPELID(string ID)
		{
			// An ID already recorded as mapping to itself, or a bus ID from busToConnections, is
			// returned unchanged. Otherwise NewGUIDSPELByID turns the ID into its GUID and
			// ExistingIDsByGUIDSPEL turns the GUID into the existing ID. A miss at either step
			// returns an empty string, so later XPath lookups find nothing.
			if(ExistingIDsByGUIDSPEL.ContainsKey(ID) && ExistingIDsByGUIDSPEL[ID].ToString() == ID)
			{
				return ID;
			}
			else
			{
				if(busToConnections != null && busToConnections.ContainsKey(ID))
				{
					return ID;
				}
				if(NewGUIDSPELByID[ID] == null)
				{
					return string.Empty;
				}
				string s=NewGUIDSPELByID[ID].ToString(); 
				if(ExistingIDsByGUIDSPEL[s] == null)
				{
					return string.Empty;
				}
                return ExistingIDsByGUIDSPEL[s].ToString();
			}
		}
		/// <summary>
		/// Two-step translation from ID to GUID to existing ID, returning an empty string for any
		/// miss.
		/// </summary>
		private static string RetrieveMatchingExcelID(string ID)
		{
			if(NewLordelinGUIDByID[ID] == null)
			{
				return string.Empty;
			}
			string s = NewLordelinGUIDByID[ID].ToString();
			if(ExistingIDsByLordelinGUID[s] == null)
			{
				return string.Empty;
			}
			return ExistingIDsByLordelinGUID[s].ToString();
		}
		/// <summary>
		/// Builds one delete command. The From half comes from FromCmd, cut before its first
		/// occurrence of "To". The To half comes from the existing connection node, and a reference
		/// entry is created for that node's ToID if none exists yet.
		/// </summary>
		private static string GetDeleteCmd(string FromCmd, XmlNode ToNode, NortaNo GU)
		{
			string con = FromCmd.Replace("<CONNECT",@"<CONNECT PdeAction=""Delete""");
			int indexOfTo = con.IndexOf("To");
			string strCon = con.Substring(0, indexOfTo);
			string myTo = ToNode.Attributes["ToID"].Value;
			string ToEleRefStr;
			object m_ObjectRef = m_htIDRefCmd[myTo];
			if(m_ObjectRef == null)
			{
				m_RefCmds.Append(GU.GetRefNode(ToNode.Attributes["ToElement"].Value, myTo, ToNode.Attributes["ToIID"].Value, out ToEleRefStr));
				m_htIDRefCmd.Add(myTo, ToEleRefStr);
			}
			else
			{
				ToEleRefStr = m_ObjectRef as string;
			}
			string toStr = string.Format("ToElement=\"{0}\" ToID=\"{1}\" ToExtRef=\"{2}\" ToIID=\"{3}\" ToPin=\"{4}\" ToRefEntry=\"{5}\"/>", 
				ToNode.Attributes["ToElement"].Value, myTo, ToNode.Attributes["ToExtRef"].Value, ToNode.Attributes["ToIID"].Value, ToNode.Attributes["ToPin"].Value, ToEleRefStr);
			con = string.Format("{0} {1}", strCon, toStr);
			return con;
		}


		//Will insert "concat" if an apostrophe character is found in ID name
		private static string ApostropheID(string ID)
		{
			// Builds an XPath string literal for ID. Without an apostrophe, ID is wrapped in
			// single quotes; with an apostrophe but no double quote, it is wrapped in double
			// quotes. With both, ID is split at each quote into a concat() of pieces, each quoted
			// with the other kind. Example: a'b"c gives concat("a'",'b"','c'), and a'b" gives
			// concat("a'",'b"') after the trailing comma is dropped. Every caller in this class
			// passes only IDs containing an apostrophe.
			string myid = "";
			string segmentStr = "";
			bool isApos = ID.Contains("'");
			bool isQuotes = ID.Contains("\"");

			if(isApos)
			{
                if(isQuotes)
                {
					myid = "concat(";
					for(int i=0; i<ID.Length; i++)
					{
						switch(ID[i])
						{
							case '"':
								myid += '\'';
								myid += segmentStr;
								myid += "\"',";
								if(segmentStr.Length > 0)
									segmentStr = segmentStr.Remove(0);
								break;
							case '\'':
								myid += '"';
								myid += segmentStr;
								myid += "'\",";
								if(segmentStr.Length > 0)
									segmentStr = segmentStr.Remove(0);
								break;
							default:
								segmentStr += ID[i];
								break;
						}
					}
					if(segmentStr.Length == 0)
					{
						myid = myid.Remove(myid.Length-1);
						myid += ")";
					}
					else
					{
						myid += "'";
						myid += segmentStr;
						myid += "')";
					}
					return myid;
                }
			}

            if(isQuotes)
			{
				return '\'' + ID + '\'';
			}
            else
			{
				return '"' + ID + '"';
			}
		}
	}
}

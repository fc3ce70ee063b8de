/*
 * Converts a layout XML file into DXF drawings, using two command-line paths: the input XML file
 * and a base output DXF file. DoMain validates both paths and opens the log. It then builds a tree
 * of the main layout and its nested CXNETWORK/CXMOTOR nodes and shows that tree in a dialog. On
 * OK, CreateSelectedDwgs loads three DXF templates, and ProcessDevices calls CreateDXF for the
 * layout and then for each composite network and motor. Each drawing whose tree node is checked
 * gets a fresh DXFStruct in m_DXFHandler, receives devices first and connections second, and is
 * published to a file named after the composite's ID. Most methods catch their own exceptions,
 * write them to the log and return a fallback value instead of rethrowing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using System.Collections;
using System.Globalization;
using TELTERIX;
using BeldeLio;
using NORRITIX_Graphics;

namespace GALVAVIO
{
	public class GenerateDXF
	{
		/// <summary>
		/// Line break used to split templates and, through LogMsg, to add a blank line after log
		/// entries.
		/// </summary>
		private const string vbNewLine = "\r\n";
		/// <summary>
		/// Tab used both as the log indent and as the delimiter in the IID lists built by IIDList.
		/// </summary>
		private const string vbTab = "\t";
		private const char vbLf = '\n';
		private const char vbCr = '\r';
		protected NortaNo m_GU;
		protected NORRITIX_GenUtils m_GenUtils;
		/// <summary>
		/// Taken from the SelectDwgs dialog in DoMain before the dialog is shown.
		/// </summary>
		protected float m_PixelsPerInch;
		/// <summary>
		/// Holds one drawing at a time: set by SetDXFHandler, filled by AddDevCmds and
		/// AddConnectCmds, and set to null in CreateDXF's finally block.
		/// </summary>
		private DXFStruct m_DXFHandler;
		/// <summary>
		/// Input XML path (first command-line argument). DoMain deletes this file after the dialog
		/// closes.
		/// </summary>
		private string m_ETAPXML;
		/// <summary>
		/// Starts as the startup folder plus "\ACAD_Template" while the three numbered templates
		/// are checked, then gets ".DXF" appended and is passed to each DXFStruct.
		/// </summary>
		private string m_DXFTmplt; 
		/// <summary>
		/// Base output path (second command-line argument). Its folder also receives the log file,
		/// and DwgFilePath derives every drawing's file name from it.
		/// </summary>
		private string m_ETAPDXF;
		/// <summary>
		/// Null whenever no log is open; LogMsg silently drops messages in that state.
		/// </summary>
		protected StreamWriter m_tsLog;
		const string ClassicDecimalSeparator = ".";
		const string ClassicGroupSeparator = ",";

		private const string mk_ModName = "GenerateDXF: ";
		private const string mk_Caption = "NORRITIX DXF Converter";

		public string[] gs_DXF;
		/// <summary>
		/// Last line of template 1, split off by setNewHandle.
		/// </summary>
		public string gs_TemplateHandle;
		public string gs_Template1;
		public string gs_Template2;
		public string gs_Template3;
		/// <summary>
		/// Tree from the SelectDwgs dialog. Each node's Tag holds a FrameNodeKey string, and
		/// MakeDwg reads the Checked state back through that key.
		/// </summary>
		public TreeView	gtvDwgs;

		/// <summary>
		/// Static, so the count continues across instances; it numbers each created drawing in the
		/// log.
		/// </summary>
		static Int64 DXFCount = 0;

		/// <summary>
		/// ParentIID values collected by equipCableCase. Nothing in this class clears it, so
		/// entries gather over every drawing in the run, and AddConnectCmds routes connections
		/// whose FromIID is listed here to the custom insert calls.
		/// </summary>
		private ArrayList toIID;

		public GenerateDXF()
		{
			m_GU = new NortaNo();
			m_GU.NORRITIXVersion = "5.0";
			m_GenUtils = new NORRITIX_GenUtils(m_GU);
			gs_DXF = null;
			m_tsLog = null;
		}

		~GenerateDXF()
		{
			// CloseLog sets m_tsLog to null, so this is a no-op when DoMain's finally block has
			// already closed the log.
			CloseLog();
			m_GU = null;
			m_GenUtils = null;
			gs_DXF = null;
		}

		public float PixelsPerInch
		{
			get{return(m_PixelsPerInch);}
			set{m_PixelsPerInch = value;}
		}

		public NortaNo GU
		{
			get{return(m_GU);}
		}

		public NORRITIX_GenUtils GenUtils
		{
			get{return(m_GenUtils);}
		}

		// The main entry point for the application.
		[STAThread]
		static void Main(string[] args)
		{
			GenerateDXF gDXF = null;
			
			try
			{
				try
				{
					// GetProcessesByName includes this process, so an upper bound above 0 means at
					// least two processes share the name and this one exits.
					if(Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).GetUpperBound(0) > 0)
					{
						MessageBox.Show("NORRITIX DXF Converter is already running!",mk_Caption,MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return;
					}
				}
				catch(Exception)
				{
					// If the process lookup itself throws, the user is warned and startup
					// continues.
					MessageBox.Show("NORRITIX DXF Converter cannot determine if another copy of NORRITIX DXF Converter is running on this computer.\n\nNORRITIX DXF Converter will continue but you may have problems if another copy of NORRITIX DXF Converter is already running.\n\nYou can close another copy of NORRITIX DXF Converter before you continue.",mk_Caption,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}

				gDXF = new GenerateDXF();
				gDXF.DoMain();
			}

			catch(ApplicationException appExc)
			{
				MessageBox.Show(appExc.Message,mk_Caption,MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message,mk_Caption,MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			finally
			{
				gDXF = null;
			}
		}

		public void DoMain()
		{
			NORRITIX_XMLReader	 gXMLRead;
			XmlNode netWork;
			SelectDwgs melnetorDwgs;

			try
			{		
				// The progress display is shown before validation, so every branch below,
				// including the failure branch, hides it again.
				m_GU.ShowProgress("Validate file path...",mk_Caption);
				if(ValidateFilePaths()==true)
				{
					m_GU.ProgressMsg = "Process XML file...";

					gXMLRead = new NORRITIX_XMLReader(this);
					gXMLRead.FilePath = m_ETAPXML;
					netWork = gXMLRead.MainNodes(NORRITIX_XMLReader.MainNodeTag.LayoutTag);
					
					// The dialog is created hidden so its PixelsPerInch and tree control can be
					// read and the tree filled before it is displayed.
					melnetorDwgs = new SelectDwgs();
					melnetorDwgs.Hide();
					m_PixelsPerInch = melnetorDwgs.PixelsPerInch;
					
					gtvDwgs = melnetorDwgs.TVDwgs;
					// Passing the LAYOUT node with a null parent makes CreateNetTree create the
					// "Main" root itself. A non-LAYOUT node here would leave nothing to attach
					// children to.
					CreateNetTree(netWork,gtvDwgs,null);
					gXMLRead = null;
					
					m_GU.HideProgress();
					// Modal. On OK the checked nodes in gtvDwgs decide which drawings
					// CreateSelectedDwgs produces.
					DialogResult dlgRes = melnetorDwgs.ShowDialog();
					if(dlgRes == DialogResult.Cancel)
						MessageBox.Show("NORRITIX DXF Conversion cancelled by user",mk_Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
					else if(dlgRes == DialogResult.OK)
					{
						Cursor.Current = Cursors.WaitCursor;
						CreateSelectedDwgs();
						Cursor.Current = Cursors.Arrow;
					}
					melnetorDwgs.Close();
					melnetorDwgs = null;
					// Reached after both Cancel and OK, so the input XML is removed either way
					// unless an exception skipped this line.
					File.Delete(m_ETAPXML);
				}
				else
				{
					m_GU.HideProgress();
					MessageBox.Show("Validating file path failed.",mk_Caption,MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			catch(Exception exc)
			{
				String exceptionMessage = String.Format("{0}: {1}", exc.Source, exc.Message) ;
				exceptionMessage = String.Format("{0}DoMain: {1}", mk_ModName, exceptionMessage) ;
				LogMsg(exceptionMessage);
			}
			finally
			{
				m_GU.HideProgress();
				// The log is closed here at the end of the run, so later LogMsg calls write
				// nothing.
				CloseLog();
				gXMLRead = null;
				melnetorDwgs = null;
			}
		}

		public void CreateSelectedDwgs()
		{
			try
			{
				NORRITIX_XMLReader	gXMLRead;
				XmlNode	conNode;
				XmlNode netWork;
				
				// A new reader is built over the same input XML that DoMain read for the tree.
				gXMLRead = new NORRITIX_XMLReader(this);
				gXMLRead.FilePath = m_ETAPXML;


				m_GU.ShowProgress("Initialize XML BHW...",mk_Caption);
				
				m_GU.ShowProgress("Read NORRITIX DXF templates...",mk_Caption);
				// ReadTemplates must run before setNewHandle, which cuts the last line off
				// gs_Template1.
				ReadTemplates();
				setNewHandle();

				// Connections come from a separate main node and are passed whole to each drawing,
				// where IsValidCon keeps only those that belong to it.
				conNode = gXMLRead.MainNodes(NORRITIX_XMLReader.MainNodeTag.ConnectTag);
				netWork = gXMLRead.MainNodes(NORRITIX_XMLReader.MainNodeTag.LayoutTag);
				
				LogMsg("Following DXF Files have been created:");
				m_GU.ShowProgress("Process Devices...",mk_Caption);
				if(ProcessDevices(netWork,conNode) == false)
				{
					m_GU.HideProgress();
					MessageBox.Show("Conversion failed. See the log file for details.",mk_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					LogMsg("Conversion failed. See the log file for details.");
				}
				else
				{
					m_GU.HideProgress();
					MessageBox.Show("DXF Files Created sucessfully.",mk_Caption, MessageBoxButtons.OK, MessageBoxIcon.None);
					LogMsg("DXF Files Created.");
				}
			}

			catch(Exception exc)
			{
				String exceptionMessage = String.Format("{0}: {1}", exc.Source, exc.Message) ;
				exceptionMessage = String.Format("{0}CreateSelectedDrawings: {1}", mk_ModName, exceptionMessage) ;
				LogMsg(exceptionMessage);
			}
		}

		private void setNewHandle()
		{
			// Splits template 1 at its last CRLF. For example, "A\r\nB\r\n42" gives
			// gs_TemplateHandle "42" and leaves gs_Template1 as "A\r\nB". A template ending in
			// CRLF yields an empty handle and loses only that final break.
			int startRemove = gs_Template1.LastIndexOf(vbNewLine);
			gs_TemplateHandle = gs_Template1.Substring(startRemove).Trim();

			int removeLength = gs_Template1.Length - startRemove;
			gs_Template1 = gs_Template1.Remove(startRemove,removeLength);
		}

		private bool ValidateFilePaths()
		{
			String exceptionMessage = "";
			bool bFilesExist = true;

			try
			{
				bFilesExist = true;
								
				String[] argsList;
				String CommandLine = Environment.CommandLine;
				
				// Only the first two entries are used: index 0 is the input XML and index 1 the
				// output DXF.
				argsList = m_GenUtils.ArgsArray(CommandLine);
				string logFilePath = Path.GetDirectoryName(argsList[1]);
				// The log is opened before any other check, so failures found below can be logged.
				OpenLog(logFilePath);
							
				m_ETAPXML = argsList[0];
				m_ETAPDXF = argsList[1];

				String strUserApp = Application.StartupPath;
				m_DXFTmplt = String.Format("{0}{1}",strUserApp,"\\ACAD_Template");

				if(File.Exists(m_ETAPXML) == false)
				{
					exceptionMessage = String.Format("NORRITIX XML file {0} is invalid (does not exist).", m_ETAPXML);
					bFilesExist = false;
					throw new Exception(exceptionMessage);
				}

				for(int i = 1; i <= 3; i ++)
				{
					// The three paths checked are the template base plus whatever CXmlString
					// returns for 1, 2 and 3, each followed by ".DXF".
					string strDXFTmplt = String.Format("{0}{1}{2}", m_DXFTmplt, m_GU.CXmlString(i).Trim(), ".DXF");
					if(File.Exists(strDXFTmplt) == false)
					{
						m_GU.HideProgress();
						exceptionMessage = String.Format("DXF Template file {0} not found.",strDXFTmplt);
						MessageBox.Show(exceptionMessage,mk_Caption,MessageBoxButtons.OK,MessageBoxIcon.Error);
						bFilesExist = false;
						// The flag is set to false before throwing, so the catch logs this message
						// and the method returns false.
						throw new Exception(exceptionMessage);
					}
				}
				m_DXFTmplt = String.Format("{0}{1}",m_DXFTmplt,".DXF");
				bFilesExist = true;
			}
			catch(Exception exc)
			{
				if(exceptionMessage.Length == 0)
					exceptionMessage = String.Format("{0}: {1}", exc.Source, exc.Message) ;
				exceptionMessage = String.Format("{0}ValidateFilePaths: {1}", mk_ModName, exceptionMessage) ;
				LogMsg(exceptionMessage);
			}

			return(bFilesExist);
		}


		private void ReadTemplates()
		{
			StreamReader	tsIn;
			String			exceptionMessage = "";
	
			try
			{			
				m_GU.ShowProgress("Reading Template 1",mk_Caption);
				String sDXFStrm;
				// Each template is read whole from a fixed file name in the startup folder,
				// separate from the paths checked in ValidateFilePaths.
				String strDXF = String.Format ("{0}{1}", Application.StartupPath, "\\ACAD_Template1.DXF");
				tsIn = new StreamReader(strDXF);
				gs_Template1 = "";
				sDXFStrm = tsIn.ReadToEnd();
				tsIn.Close();
				tsIn = null;
				gs_Template1 = sDXFStrm;
				sDXFStrm = null;

				m_GU.ProgressMsg = "Reading Template 2,,,";
				strDXF = String.Format ("{0}{1}", Application.StartupPath, "\\ACAD_Template2.DXF");
				tsIn = new StreamReader(strDXF);
				gs_Template2 = "";
				sDXFStrm = tsIn.ReadToEnd();
				tsIn.Close();
				tsIn = null;
				gs_Template2 = sDXFStrm;
				sDXFStrm = null;

				m_GU.ProgressMsg = "Reading Template 3...";
				strDXF = String.Format ("{0}{1}", Application.StartupPath, "\\ACAD_Template3.DXF");
				tsIn = new StreamReader(strDXF);
				gs_Template3 = "";
				sDXFStrm = tsIn.ReadToEnd();
				tsIn.Close();
				tsIn = null;
				gs_Template3 = sDXFStrm;
				sDXFStrm = null;
			}
			
			catch(Exception exc)
			{
				if(exceptionMessage.Length == 0)
					exceptionMessage = String.Format("{0}: {1}", exc.Source, exc.Message) ;
				exceptionMessage = String.Format("{0}ReadTemplates: {1}", mk_ModName, exceptionMessage) ;
				LogMsg(exceptionMessage);
			}
			finally
			{
				tsIn = null;
			}
		}


		private bool ProcessDevices(XmlNode LayoutNode, XmlNode ConNode)
		{
			String exceptionMessage = "";
			XmlNodeList	compositeNetwork;        //Composite Network  
			XmlNodeList	compositeMotor;          //Composite Motor  
			bool		bRet = false;
		
			try
			{
				if((LayoutNode == null) || (ConNode == null))
				{
					exceptionMessage = "Invalid Layout / Connection Node.";
					throw new Exception(exceptionMessage);
				}

				// The ".//" paths match CXNETWORK and CXMOTOR nodes at any depth, nested ones
				// included. The lists are taken before any drawing is made.
				compositeNetwork    = LayoutNode.SelectNodes(".//CXNETWORK");
				compositeMotor      = LayoutNode.SelectNodes(".//CXMOTOR");

				m_GU.ShowProgress("Create Main Drawing...",mk_Caption);
				// Order is main drawing, then all networks, then all motors. The first false
				// result stops the run and makes the method return false.
				if(CreateDXF(DXFTypeTag.MainDwg,LayoutNode,ConNode) == false)
				{
					m_GU.HideProgress();
					exceptionMessage = "Creating main drawing failed.";
					throw new Exception(exceptionMessage);
				}

				m_GU.ShowProgress("Create Composite Networks...",mk_Caption);
				foreach( XmlNode dev in compositeNetwork )
				{
					if(CreateDXF(DXFTypeTag.CNetwork, dev, ConNode) == false)
					{
						m_GU.HideProgress();
						exceptionMessage = "Creating composite networks failed.";
						throw new Exception(exceptionMessage);
					}
				}

				m_GU.ShowProgress("Create Composite Motors...",mk_Caption);
				foreach( XmlNode dev in compositeMotor )
				{
					if( CreateDXF(DXFTypeTag.CMotor, dev, ConNode) == false)
					{
						m_GU.HideProgress();
						exceptionMessage = "Creating composite motors failed.";
						throw new Exception(exceptionMessage);
					}
				}
				bRet = true;
			}

			catch(Exception exc)
			{
				if(exceptionMessage.Length == 0)
					exceptionMessage = String.Format("{0}: {1}", exc.Source, exc.Message) ;
				exceptionMessage = String.Format("{0}ProcessDevices: {1}", mk_ModName, exceptionMessage) ;
				LogMsg(exceptionMessage);
				bRet = false;
			}
			finally
			{
				compositeNetwork      = null;
				compositeMotor        = null;
			}
			return(bRet);
		}
		

		private void CreateNetTree(XmlNode LayoutNode, TreeView tvDwgs, TreeNode DwgNode)
		{
			String			strHint;
			String			exceptionMessage = "";
			XmlNodeList		NetNodes;
			XmlAttribute	attr;
			String			sID;
			String			sFrameKey;

			if(LayoutNode == null) return;

			try
			{
				// The root's key is computed even when it is not LAYOUT, because child keys are
				// built the same way later.
				sFrameKey = FrameNodeKey(LayoutNode);
				
				//just one layout node is on, should add them in only once.
				if(LayoutNode.Name.Trim().ToUpper(new CultureInfo("en-US",false)) == "LAYOUT")
				{
					DwgNode = new TreeNode("Main");
					DwgNode.Tag = sFrameKey; 
					tvDwgs.Nodes.Add(DwgNode);
				}

				strHint = "CXNETWORK | CXMOTOR";

				// Without a "./" or "//" prefix this selects only direct children. Deeper
				// composites are reached through the recursive call below, which nests their tree
				// nodes the same way.
				NetNodes = LayoutNode.SelectNodes(strHint);
	
				TreeNode childNode;
				String nodeKey;

				foreach(XmlNode NetNode in NetNodes)
				{
					attr = (XmlAttribute)NetNode.Attributes["ID"];
					// A node without an ID gets an empty label, but its key is still built by
					// FrameNodeKey.
					if(attr != null)  sID = attr.Value.Trim();
					else  sID = "";
					nodeKey = FrameNodeKey(NetNode);
					childNode = new TreeNode(sID);
					childNode.Tag = nodeKey;
					DwgNode.Nodes.Add(childNode);
					// Recursing with the new child as parent mirrors the XML nesting in the tree.
					CreateNetTree(NetNode,tvDwgs,childNode);
				}
			}
			catch(Exception exc)
			{
				if(exceptionMessage.Length == 0)
					exceptionMessage = String.Format("{0}: {1}", exc.Source, exc.Message) ;
				exceptionMessage = String.Format("{0}CreateNetTree: {1}", mk_ModName, exceptionMessage) ;
				LogMsg(exceptionMessage);
			}
		}


		private string  FrameNodeKey(XmlNode NetNode)
		{
			String			strName, sDC, sTest, sID;
			String			exceptionMessage = "";
			String			sKey = "";
			XmlNode			attrMotor;
			XmlAttribute	attr;

			try
			{
				strName = NetNode.Name;
				// LAYOUT always maps to "Main", which matches the Tag given to the root node in
				// CreateNetTree.
				if(strName.Trim().ToUpper(new CultureInfo("en-US",false)) == "LAYOUT") return("Main");
				attr = (XmlAttribute)NetNode.Attributes["ID"];
				if(attr != null)  sID = attr.Value.Trim();
				else  sID = "";
				//composite motor
				//motor's type is referenced by the motor's DC type
				if(strName.Trim().ToUpper(new CultureInfo("en-US",false)) == "CXMOTOR") 
				{
					attrMotor = null;
					attrMotor = (XmlNode)NetNode.SelectSingleNode("@DC");
					// A motor without a DC attribute uses "0"; every other node type uses "-1".
					if(attrMotor == null)  sDC = "0";
					else  sDC = attrMotor.Value;
				}
				else  sDC = "-1";
				sTest = "{0}{1}{2}{3}{4}{5}{6}";
				// For example, CXNETWORK with ID "N1" gives "TypeBeginCXNETWORKTypeEndIDBegin
				// N1IDEndCMotTypeBegin-1CMotTypeEnd", including the space after IDBegin. Nodes
				// with the same name, ID and DC share a key, and GetNode returns the first of
				// them.
				sKey = String.Format(sTest , "TypeBegin", strName, "TypeEndIDBegin ", sID, "IDEndCMotTypeBegin", sDC, "CMotTypeEnd");
			}
			catch(Exception exc)
			{
				if(exceptionMessage.Length == 0)
					exceptionMessage = String.Format("{0}: {1}", exc.Source, exc.Message) ;
				exceptionMessage = String.Format("{0}FrameNodeKey: {1}", mk_ModName, exceptionMessage) ;
				LogMsg(exceptionMessage);
				sKey = "";
			}
			return(sKey);
		}


		private bool CreateDXF(DXFTypeTag TypeOfDXF, XmlNode NetNode, XmlNode ConNode)
		{
			string  sID = "";
			string  sDescription = "";
			string  sDevIIDs;
			Int64   sRetCode=0;
			bool		bRet = false;
		
			try
			{
				// An unchecked or unfound node counts as success, so ProcessDevices moves on
				// without a file.
				if(MakeDwg(NetNode) == false) return(true);
				DXFCount++;
				// The IID list must be built before SetDXFHandler, which stores it for
				// IsValidCon's membership checks.
				sDevIIDs = IIDList(NetNode);
				XmlAttribute	attr;
				if(TypeOfDXF == DXFTypeTag.MainDwg)
				    sID = "";
				else
				{
				    attr = (XmlAttribute)NetNode.Attributes["ID"];
				    if(attr != null)  sID = attr.Value;
				    else  sID = "";
				}
				if(sDevIIDs.Trim().Length == 0)
				{
					sDescription = String.Format("There are no elements in the {0}.",(sID.Trim().Length == 0)?"Main Drawing":sID);
					sDescription = String.Format("{0}{1}{2}{3}",sDescription,vbNewLine,vbTab,"DXF File will not be created for this network.");
					// Code 1000 marks an empty drawing. The catch logs it but still returns true,
					// so the remaining drawings are processed.
					sRetCode = 1000;
					throw new Exception(sDescription);
				}
				SetDXFHandler(TypeOfDXF,sDevIIDs,sID);
				// Devices go in before connections because AddDevCmds fills toIID, which
				// AddConnectCmds checks.
				AddDevCmds(NetNode);
				AddConnectCmds(ConNode);
				if(m_DXFHandler.PublishETAPDXF() == false)
				{
					sDescription = "Publish NORRITIX DXF failed.";
					throw new Exception(sDescription);
				}
				else
					LogMsg(String.Format("{0}{1}{2}",DXFCount, ". ", m_DXFHandler.ETAPDXFPath),true,false);
				bRet = true;
			}
			
			catch(Exception exc)
			{
				if(sDescription.Length == 0) 
				    sDescription = String.Format("{0}: {1}", exc.Source, exc.Message) ;
				sDescription = String.Format("{0}CreateDXF: {1}", mk_ModName, sDescription) ;
				LogMsg(sDescription);
				if(sRetCode == 1000) bRet = true;
				else bRet = false;
			}
			finally
			{	
				m_DXFHandler = null;
			}
			return(bRet);
		}

		private bool MakeDwg(XmlNode NetNode)
		{
			String		exceptionMessage = "";
			bool		MDwg = false;
			string		NodeKey = "";

			try
			{
				NodeKey = FrameNodeKey(NetNode);
				// The same key scheme used when building the tree is recomputed here, so both
				// sides must produce identical strings.
				TreeNode tNode = GetNode(NodeKey, gtvDwgs.Nodes);
				if(tNode != null)
					MDwg = tNode.Checked;
				else
					MDwg = false;
			}
			catch(Exception exc)
			{
				if(exceptionMessage.Trim().Length == 0)
					exceptionMessage = String.Format("{0}: {1}", exc.Source, exc.Message) ;
				exceptionMessage = String.Format("{0}MakeDwg: {1}", mk_ModName, exceptionMessage) ;
				LogMsg(exceptionMessage);
				MDwg = false;
			}
			return(MDwg);
		}

		private TreeNode GetNode(string NodeKey, TreeNodeCollection nodes)
		{
			String					exceptonMessage = "";
			TreeNode				sNode;
			TreeNode				retNode = null;
			string                  sKey;
			try
			{
				// Depth-first, pre-order search: each node is tested before its children, and the
				// first match ends the search.
				foreach(TreeNode tNode in nodes)
				{
				 if(tNode != null)
				   {
					// The Tag is cast to string, so every tree node's Tag must be a string or
					// null.
					sKey = (string) tNode.Tag;
					if( string.Compare(sKey, NodeKey) == 0)
					{
						retNode = tNode;
						return(retNode);
					}
					sNode = GetNode(NodeKey, tNode.Nodes);
					if(sNode != null)
					{
						retNode = sNode;
						return(retNode);
					}
				 }
				}				
			}
			catch(Exception exc)
			{
				if(exceptonMessage.Trim().Length == 0)
					exceptonMessage = String.Format("{0}: {1}", exc.Source, exc.Message) ;
				exceptonMessage = String.Format("{0}GetNode: {1}", mk_ModName, exceptonMessage) ;
				LogMsg(exceptonMessage);
				retNode = null;
			}

			return(retNode);
		}
		private void AddConnectCmds(XmlNode ConNodes)
		{
			NORRITIX_Connect1 				cCon;
			ConTypeTag					enumConCommand;
			NORRITIX_Annotate1[]			mBendAnnotates;

			String						exceptionMessage = "";
			try
			{
				if(ConNodes == null)
				{
					exceptionMessage = "Invalid Connections Node.";
					throw new Exception(exceptionMessage);
				}
				foreach(XmlNode mConNode in ConNodes.ChildNodes)
				{
					cCon = new NORRITIX_Connect1(m_GU);
					// Each child of the connection node becomes one connection object. An
					// exception in this loop stops the remaining connections for this drawing.
					cCon.SetProps(mConNode);
					enumConCommand = IsValidCon(cCon);
					switch(enumConCommand)
					{
						case ConTypeTag.Valid:
							// Connections starting at a recorded equipment-cable parent use the
							// custom insert calls, and only their first annotation is added.
							if(toIID != null && toIID.Contains(cCon.FromIID))
							{
								this.m_DXFHandler.InsertCustomConnection(cCon);
								if(cCon.Annotates != null)
								{
									this.m_DXFHandler.InsertCustomAnnotate(cCon.Annotates[0]);
								}
							}
							else
							{
								// Ordinary connections get every annotation attached to them.
								this.m_DXFHandler.InsertConnection(cCon);
								mBendAnnotates = cCon.Annotates;
								if(mBendAnnotates != null)
								{
									for(int MBendAnnotate = 0; MBendAnnotate < mBendAnnotates.Length; MBendAnnotate++)
									{
										this.m_DXFHandler.InsertAnnotate(mBendAnnotates[MBendAnnotate]);
									}				
								}
							}
							break;
						case ConTypeTag.InValid:
							break;
					}
					cCon = null;
				}
			}
			catch(Exception exc)
			{
				if(exceptionMessage.Length == 0)
					exceptionMessage = String.Format("{0}: {1}", exc.Source, exc.Message) ;
				exceptionMessage = String.Format("{0}AddConnectCmds: {1}", mk_ModName, exceptionMessage) ;
				LogMsg(exceptionMessage);
			}
			finally
			{
				cCon = null;
		    }
		}

		private ConTypeTag IsValidCon(NORRITIX_Connect1 con )
		{
			const				 string	mk_HiddenFalse = "0";
			bool				FromIIDFound, ToIIDFound;
			String				sDevIIDs;
			String				exceptionMessage = "";
			ConTypeTag			retValue = ConTypeTag.InValid;

			try
			{
				// Only connections whose Hidden value, after trimming, is "0" are considered.
				// Anything else is InValid.
				if(con.Hidden.Trim() == mk_HiddenFalse) 
				{	
					FromIIDFound = false;
					ToIIDFound = false;
					sDevIIDs = m_DXFHandler.DevIIDs;
					// Wrapping the IID in tabs forces a whole-entry match. With DevIIDs
					// "\t12\t34\t", IID "3" is not found and "34" is found.
					if(sDevIIDs.IndexOf(String.Format("{0}{1}{2}","\t",con.FromIID,"\t")) >= 0) FromIIDFound = true;
					if(sDevIIDs.IndexOf(String.Format("{0}{1}{2}","\t",con.ToIID,"\t")) >= 0) ToIIDFound = true;

					if(FromIIDFound==true && ToIIDFound==true)
						retValue = ConTypeTag.Valid;
					else
						retValue = ConTypeTag.InValid;

					if(retValue==ConTypeTag.InValid) return(retValue);

					//Further verify cond.
					if(con.FromElement.Trim().ToUpper(new CultureInfo("en-US",false))=="GRDD" ||
						con.FromElement.Trim().ToUpper(new CultureInfo("en-US",false))=="GRDY" ||
						con.FromElement.Trim().ToUpper(new CultureInfo("en-US",false))=="GROUND" ||
                        con.FromElement.Trim().ToUpper(new CultureInfo("en-US", false)) == "GRDRX" ||
                        con.FromElement.Trim().ToUpper(new CultureInfo("en-US", false)) == "GRDXFMR" )
					{   
						// A connection with ground-type elements at both ends is accepted as soon
						// as both IIDs are in the drawing.
						if(con.ToElement.Trim().ToUpper(new CultureInfo("en-US",false))=="GRDD" ||
							con.ToElement.Trim().ToUpper(new CultureInfo("en-US",false))=="GRDY" ||
							con.ToElement.Trim().ToUpper(new CultureInfo("en-US",false))=="GROUND" ||
                            con.ToElement.Trim().ToUpper(new CultureInfo("en-US", false)) == "GRDRX" ||
                            con.ToElement.Trim().ToUpper(new CultureInfo("en-US", false)) == "GRDXFMR") 
						{	
							retValue = ConTypeTag.Valid;
							return(retValue);
						}
						// With one ground end, a connection whose FromID equals ToID (compared
						// with ==) is rejected. For example, From "GROUND" and To "BUS" with equal
						// IDs ends as InValid, because the second block below does not match a
						// "BUS" To element.
						if(con.FromID == con.ToID)
							retValue = ConTypeTag.InValid;
					}
					// Mirror of the block above, for the case where only the To end is a ground
					// type.
					if(con.ToElement.Trim().ToUpper(new CultureInfo("en-US",false))=="GRDD" ||
						con.ToElement.Trim().ToUpper(new CultureInfo("en-US",false))=="GRDY" ||
						con.ToElement.Trim().ToUpper(new CultureInfo("en-US",false))=="GROUND" ||
                        con.ToElement.Trim().ToUpper(new CultureInfo("en-US", false)) == "GRDRX" ||
                        con.ToElement.Trim().ToUpper(new CultureInfo("en-US", false)) == "GRDXFMR")
					{
						if(con.FromElement.Trim().ToUpper(new CultureInfo("en-US",false))=="GRDD" ||
							con.FromElement.Trim().ToUpper(new CultureInfo("en-US",false))=="GRDY" ||
							con.FromElement.Trim().ToUpper(new CultureInfo("en-US",false))=="GROUND" ||
                            con.FromElement.Trim().ToUpper(new CultureInfo("en-US", false)) == "GRDRX" ||
                            con.FromElement.Trim().ToUpper(new CultureInfo("en-US", false)) == "GRDXFMR")	
                        {
							retValue = ConTypeTag.Valid;
							return(retValue);
						}
						if(con.FromID == con.ToID)
							retValue = ConTypeTag.InValid;
					}
				}
				else
					retValue = ConTypeTag.InValid;
			}
			catch(Exception exc)
			{
				if(exceptionMessage.Length == 0) 
					exceptionMessage = String.Format("{0}: {1}", exc.Source, exc.Message) ;
				exceptionMessage = String.Format("{0}IsValidCon: {1}", mk_ModName, exceptionMessage) ;
				LogMsg(exceptionMessage);
				retValue = ConTypeTag.InValid;
			}
			return(retValue);
		}
		
		private void AddDevCmds(XmlNode DwgNode)
		{
			NORRITIX_Annotate1[]			devAnnotates;
			NORRITIX_Annotate1				annotate;
			NORRITIX_GDev1					devCommon;
			String						exceptionMessage = "";
			Int64						j;

			try
			{
				//Recurse Each Element in the Com's Layout Record
				foreach(XmlNode devNode in DwgNode.ChildNodes)
				{   
					devCommon = new NORRITIX_GDev1(m_GU);
					devCommon.SetProps(devNode);
					devAnnotates = devCommon.Annotates;

					if( devCommon.DevType.Trim().ToUpper(new CultureInfo("en-US",false)) == "ELEMENTARYDIAGRAM" )
					{
						if(devNode.Attributes["IID"] != null)
						{
							// The search covers the whole document, not just this drawing. A
							// matching CSDSOURCE makes continue skip this device and its
							// annotations entirely.
							String whereTag = String.Format("/PDE/LAYOUT//CSDSOURCE[@ParentIID='{0}']", devNode.Attributes["IID"].Value);
							XmlNode csdSource = DwgNode.OwnerDocument.SelectSingleNode(whereTag);
							if(csdSource != null) continue;
						}
					}

					bool bAddDev = true;
					// The node name is compared case-sensitively, unlike the DevType checks. The
					// device is not inserted, but its annotations and data blocks are still added
					// below.
					if(devNode.Name == "INVERTER" && devCommon.ParentType.ToUpper() == "PVARRAY")
					{
						bAddDev = false;
					}
					if(devCommon.EquipmentCable.Trim()  == "1")
					{
						bAddDev = false;						
						// Equipment-cable devices are not drawn. Their parent IID is recorded so
						// AddConnectCmds can redirect the connections that start there.
						equipCableCase(devNode);						
					}
					
					if(bAddDev)
					{
						// Bus-like and node-like types, annotations and text boxes each have their
						// own insert call. Every other type is inserted as a block.
						switch(devCommon.DevType.Trim().ToUpper(new CultureInfo("en-US",false)))
						{
							case "BUS":
							case "DCBUS":
							case "NOTABUS":
								this.m_DXFHandler.InsertBus(devCommon);
								break;
							case "NODE":
							case "CSDNODE":
								this.m_DXFHandler.InsertNode(devCommon);
								break;
							case "ANNOTATE":
								annotate = new NORRITIX_Annotate1(m_GU);
								annotate.SetProps(devNode);
								this.m_DXFHandler.InsertAnnotate(annotate);
								annotate = null;
								break;
							case "OLTEXTBOX":
								this.m_DXFHandler.InsertTextBox(devCommon);
								break;
							default:
								this.m_DXFHandler.InsertBlock(devCommon);
								break;
						}
					}
					
					// Text boxes receive their annotations through InsertTextBoxAnnotate and get
					// no data blocks. All other devices use InsertAnnotate and also get their
					// DataBlockOLV entries.
					if(devCommon.DevType.Trim().ToUpper(new CultureInfo("en-US",false)) != "OLTEXTBOX")
					{
						//To Add Annotates, if any
						if(devAnnotates != null)
						{
							for(j = 0; j < devAnnotates.Length; j++)
							{
								m_DXFHandler.InsertAnnotate(devAnnotates[j]);
							}
						}
						if(devCommon.DataBlockOLV != null && devCommon.DataBlockOLV.Count > 0)
						{
							foreach(NORRITIX_DatablockOLV datablk in devCommon.DataBlockOLV)
							{
								m_DXFHandler.InsertDataBlockOLV(datablk);	
							}
						}
					}
					else
					{
						if(devAnnotates != null)
						{
							for(j = 0; j < devAnnotates.Length; j++)
							{
								m_DXFHandler.InsertTextBoxAnnotate(devAnnotates[j]);
							}
						}
					}
				}
			}

			catch(Exception exc)
			{
				if(exceptionMessage.Length == 0)
					exceptionMessage = String.Format("{0}: {1}", exc.Source, exc.Message) ;
				exceptionMessage = String.Format("{0}AddDevCmds: {1}", mk_ModName, exceptionMessage) ;
				LogMsg(exceptionMessage);
			}
		}

		public string DwgFilePath(string CompName)
		{
			String		lFileName; 
			String		lPath;
			String		exceptionMessage = "";
			string		myFilePath = "";

			try
			{
				lFileName = m_GenUtils.GetFileNameFromPath(m_ETAPDXF);
				// The path is appended as returned, with no separator added, so
				// GetPathFromFileName's result is expected to end with one.
				lPath = m_GenUtils.GetPathFromFileName(m_ETAPDXF); 
				System.Text.StringBuilder strFPath = new System.Text.StringBuilder();
				strFPath.Append(lPath);
				// The last four characters, expected to be the extension, are dropped. A name
				// shorter than four characters throws, and the method returns "".
				strFPath.Append(lFileName.Substring(0,lFileName.Length - 4)); 
				// For example, output "plan.dxf" with CompName "N1" gives "plan_N1.DXF". The main
				// drawing passes an empty name and keeps "plan.DXF".
				if(CompName.Trim().Length > 0) 
				{
					strFPath.Append("_");
					strFPath.Append(CompName);
				}
				strFPath.Append(".DXF");
				myFilePath = strFPath.ToString();
			}
			catch(Exception exc)
			{
				if(exceptionMessage.Length == 0)
					exceptionMessage = String.Format("{0}: {1}", exc.Source, exc.Message) ;
				exceptionMessage = String.Format("{0}DwgFilePath: {1}", mk_ModName, exceptionMessage) ;
				LogMsg(exceptionMessage);
				myFilePath = "";
			}
			return(myFilePath);
		}

		private string IIDList(XmlNode TopNode)
		{
			XmlNodeList				TopIID; 
			string					sIID = "";
			long					count;
			String					exceptionMessage = "";

			try
			{
				// Reads the IID attribute of each direct child element only.
				TopIID = TopNode.SelectNodes("./*/@IID");
				count = TopIID.Count;
				sIID = "";
				if(count > 0)
				{
					count--;
					foreach(XmlNode attrIID in TopIID)	
					{
						sIID = String.Format("{0}{1}{2}", sIID, "\t", attrIID.Value);
					}
					// For example, IIDs A and B give "\tA\tB\t". The leading and closing tabs let
					// IsValidCon search for "\t" + IID + "\t". With no children the result stays
					// "".
					sIID = String.Format("{0}{1}", sIID, "\t");
				}
			}

			catch(Exception exc)
			{
				if(exceptionMessage.Length == 0)
					exceptionMessage = String.Format("{0}: {1}", exc.Source, exc.Message) ;
				exceptionMessage = String.Format("{0}IIDList: {1}", mk_ModName, exceptionMessage) ;
				LogMsg(exceptionMessage);
				sIID = "";
			}

			return(sIID);
		}

		private void OpenLog(string PathName)
		{
			try
			{
				if(m_tsLog != null) CloseLog();

				// An empty path falls back on the startup folder passed through
				// GetPathFromFileName.
				if(PathName.Trim().Length == 0) 
				{
					PathName = Application.StartupPath;
					PathName = m_GenUtils.GetPathFromFileName(PathName);
				}
				String fullPath = String.Format("{0}{1}", PathName, "\\GALVAVIO_LOG.TXT");
				// The log file is overwritten, not appended to, on each run.
				m_tsLog = new StreamWriter(fullPath,false);
				
				m_tsLog.WriteLine("NORRITIX to AutoCAD Converter Version 2.0");
				m_tsLog.WriteLine(String.Format("Log Created On: Date = {0}", Convert.ToString(DateTime.Now)));
				m_tsLog.WriteLine("");
			}
			catch(Exception exc)
			{
				string ErrMsg = String.Format("OpenLog: {0} {1}", exc.Source, exc.Message);
				MessageBox.Show(ErrMsg, "NORRITIX To DXF Converter", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				m_tsLog = null;
			}
		}

		private void CloseLog()
		{
			try
			{
				if(m_tsLog != null)
				{
					m_tsLog.Flush();
					m_tsLog.Close();
				}
			}
			catch(Exception exc)
			{
				string ErrMsg = String.Format("CloseLog: {0} {1}", exc.Source, exc.Message);
				MessageBox.Show(ErrMsg, "NORRITIX To DXF Converter", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// Clearing the writer in finally lets CloseLog be called repeatedly, and it makes
				// later LogMsg calls no-ops.
				m_tsLog = null;
			}
		}

		public void LogMsg(string  sDispMsg, Boolean StartWithTab, Boolean EndBlankLine)
		{
			try
			{
				if(m_tsLog != null)					
				{
					if(StartWithTab) sDispMsg = String.Format("{0}{1}", vbTab, sDispMsg);
					// WriteLine adds its own line break, so this extra one leaves a blank line
					// after the entry.
					if(EndBlankLine) sDispMsg = String.Format("{0}{1}", sDispMsg, vbNewLine);
					m_tsLog.WriteLine(sDispMsg);
				}
			}
			catch(Exception exc)
			{
				string ErrMsg = String.Format("LogMsg: {0} {1}", exc.Source, exc.Message);
				MessageBox.Show(ErrMsg, "NORRITIX To DXF Converter", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		public void LogMsg(string sDispMsg, Boolean StartWithTab)
		{
			LogMsg(sDispMsg, StartWithTab, true);
		}

		public void LogMsg(string sDispMsg)
		{
			LogMsg(sDispMsg, false, true);
		}

		/// <summary>
		/// IsValidCon returns only Valid or InValid, and AddConnectCmds acts only on Valid.
		/// </summary>
		private enum ConTypeTag 
		{Valid, HasFrom, HasTo, InValid};

		private void SetDXFHandler(DXFTypeTag DwgType, string IIDs, string CompName)
		{
			String		exceptionMessage = "";

			try
			{
				// A new DXFStruct per drawing, so no elements carry over from the previous file.
				m_DXFHandler = new DXFStruct(this);

				// Removed Special Character
				CompName = CompName.Replace("<", "");
				CompName = CompName.Replace(">", "");
				CompName = CompName.Replace(":", "");  
				CompName = CompName.Replace("\"", "");
				CompName = CompName.Replace("|", ""); 
				CompName = CompName.Replace("\\", ""); 
				CompName = CompName.Replace("/", ""); 

				m_DXFHandler.DXFTemplatePath = m_DXFTmplt;
				m_DXFHandler.CompName        = CompName;
				m_DXFHandler.DevIIDs         = IIDs;
				// The cleaned name is passed to DwgFilePath, so the file name and CompName match.
				m_DXFHandler.ETAPDXFPath     = DwgFilePath(CompName);
				m_DXFHandler.DwgType         = DwgType;
			}
			catch(Exception exc)
			{
				if(exceptionMessage.Length == 0) 
					exceptionMessage = String.Format("{0}: {1}", exc.Source, exc.Message) ;
				exceptionMessage = String.Format("{0}SetDXFHandler: {1}", mk_ModName, exceptionMessage) ;
				LogMsg(exceptionMessage);
			}
		}
		/// <summary>
		/// Addresses the case where the bus topo contains two other light load topologies which
		/// should not be included in the graphics.
		/// We save the Iid of the loads to be switched, then in the addcons we determine if the con or anno
		/// should be added to primary dwg or the custom dwg.
		/// </summary>
		/// <param name="DevNode"></param>
		private void equipCableCase(XmlNode DevNode)
		{
			// The list is created on the first equipment cable. Duplicates are allowed, and a node
			// without ParentIID adds nothing.
			if(toIID == null)
			{
				toIID = new ArrayList();
			}
			if(DevNode.Attributes["ParentIID"] != null)
			{
				toIID.Add(DevNode.Attributes["ParentIID"].Value);
			}
		}
	}
}

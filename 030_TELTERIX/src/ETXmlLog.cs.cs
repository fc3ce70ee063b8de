/*
 * Builds a diagnostic log as an in-memory XML document rooted at PDELog and can save it to disk or
 * render it as plain text. Property setters write header attributes on the root, and the input or
 * project file path also derives the log's file name and folder. The Add methods share cursor
 * fields (current type, sub-type, element and remark node): most append under whichever node the
 * last call selected and then move that cursor, so the order of calls decides where each entry
 * lands. A typical run creates type and message nodes, adds items under them, prunes the empty
 * ones with CleanupBlankNodes, and then calls SaveLog or a ConvertToTextLog method.
 */
using System;
using System.Xml;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.IO;

namespace TELTERIX
{
	public class ETXmlLog
	{
		private XmlDocument m_XmlDoc = null;
		private string m_LogPath = null;
		private string m_LogName = null;
		private string m_InputFile = null;
		private string m_Date = null;
		private string m_Time = null;
		private string m_ETAPElement = null;
		private string m_ItemID = null;
		private string m_RemarkName = null;
		private string m_ProjectFile = null;
		private string m_Type3P_ID = null;
		/// <summary>
		/// Cursor fields: each holds the node that the next matching Add call appends to, and most
		/// Add methods reassign them, so they carry state from one call to the next.
		/// </summary>
		private XmlElement m_Root = null;
		private XmlElement m_CurrentElementType = null;
		private XmlElement m_CurrentETAPElementType = null;
		private XmlElement m_CurrentElement = null;
		private XmlElement m_CurrentRemarkNode = null;

		public ETXmlLog()
		{
			
			// Seeds an empty PDELog root, which every later call builds under.
			string strDoc = "<?xml version=\"1.0\"?><PDELog></PDELog>";
			// Set up the document.
			m_XmlDoc = new XmlDocument();
			m_XmlDoc.LoadXml(strDoc);
			m_Root = m_XmlDoc.DocumentElement;
			// Set through the properties rather than the fields so that the CreationDate and
			// CreationTime root attributes exist from the start, in the current culture's short
			// formats.
			CreationDate = DateTime.Now.ToShortDateString();
			CreationTime = DateTime.Now.ToShortTimeString();
		}

		~ETXmlLog()
		{
			m_XmlDoc = null;
		}

		public string LogPath
		{
			get
			{
				return m_LogPath;
			}
			set
			{
				m_LogPath = value;
				UpdateAttrib("LogPath", m_LogPath);
			}
		}

		public string LogName
		{
			get
			{
				return m_LogName;
			}
			set
			{
				m_LogName = value;
				UpdateAttrib("LogName", m_LogName);
			}
		}

		public string InputFile
		{
			get
			{
				return m_InputFile;
			}
			set
			{
				m_InputFile = value;
				UpdateAttrib("ThirdPartyDataFile", m_InputFile);
				// Derives the output location from the input path, e.g. "C:\data\plant.csv" gives
				// LogName "plant_LOG.XML" and LogPath "C:\data"; ProjectFile does the same, so
				// whichever is set last decides where SaveLog writes.
				this.LogName = Path.GetFileNameWithoutExtension(m_InputFile) + "_LOG.XML";
				this.LogPath = Path.GetDirectoryName(m_InputFile);
			}
		}

		public string ProjectFile
		{
			get
			{
				return m_ProjectFile;
			}
			set
			{
				m_ProjectFile = value;
				UpdateAttrib("ProjectFile", m_ProjectFile);
				this.LogName = Path.GetFileNameWithoutExtension(m_ProjectFile) + "_LOG.XML";
				this.LogPath = Path.GetDirectoryName(m_ProjectFile);
			}
		}

		public string CreationDate
		{
			get
			{
				return m_Date;
			}
			set
			{
				m_Date = value;
				UpdateAttrib("CreationDate", m_Date);
			}
		}

		public string CreationTime
		{
			get
			{
				return m_Time;
			}
			set
			{
				m_Time = value;
				UpdateAttrib("CreationTime", m_Time);
			}
		}

		public string ETAPElement
		{
			get
			{
				return m_ETAPElement;
			}
			set
			{
				m_ETAPElement = value;
				// Find-or-create under the current element type, so AddElementTypeNode or
				// Add3PTypeNode must already have set that cursor.
				AddETAPElementTypeNode(m_ETAPElement);
			}
		}

		public string ItemID
		{
			get
			{
				return m_ItemID;
			}
			set
			{
				// Only stored; AddRemark at ElementInstance level, AddElementToRemarkNode and the
				// three-argument AddItemNode read it later.
				m_ItemID = value;
			}
		}

		public string Type3P_ID
		{
			get
			{
				return m_Type3P_ID;
			}
			set
			{
				m_Type3P_ID = value;
			}
		}

		public string RemarkName
		{
			get
			{
				return m_RemarkName;
			}
			set
			{
				m_RemarkName = value;
				// Each set appends a new remark node with an empty Description under the current
				// element type, even if one of that name already exists.
				AddRemarkNode(m_RemarkName, "");
			}
		}

		/// <summary>
		/// Reuses an existing root attribute, so setting a property again overwrites the value
		/// instead of adding a duplicate.
		/// </summary>
		private void UpdateAttrib(string Name, string Val)
		{
			XmlAttribute xAttrib = null;

			xAttrib = (XmlAttribute)m_Root.Attributes.GetNamedItem(Name);
			if (xAttrib == null)
			{
				xAttrib = m_XmlDoc.CreateAttribute(Name);
				xAttrib.Value = Val;
				m_Root.Attributes.Append(xAttrib);
			}
			else
			{
				xAttrib.Value = Val;
			}

		}

		public void AddElementTypeNode(string TypeName)
		{
			try
			{
				// If the formatted name is still not a valid XML name, the XmlException is only
				// shown in a message box and the cursor keeps its previous node.
				m_CurrentElementType = m_XmlDoc.CreateElement(FormatXmlName(TypeName));
				m_XmlDoc.DocumentElement.AppendChild(m_CurrentElementType);
			}
			catch (XmlException e)
			{
				MessageBox.Show(e.Message);
			}
		}

		public void AddETAPElementTypeNode(string ETAPTypeName)
		{
			XmlNode xNode = null;

			string sElement = "";
			
			try
			{
				sElement = FormatXmlName(ETAPTypeName);
				// The formatted name is used as a child XPath step, so an existing child is reused
				// rather than duplicated.
				xNode = m_CurrentElementType.SelectSingleNode(sElement);
				if (xNode == null)
				{
					m_CurrentETAPElementType = m_XmlDoc.CreateElement(sElement);
					m_CurrentElementType.AppendChild(m_CurrentETAPElementType);
				}
				else
				{
					m_CurrentETAPElementType = (XmlElement) xNode;
				}
				
			}
			catch (XmlException e)
			{
				MessageBox.Show(e.Message);
			}
		}

		/// <summary>
		/// Same find-or-create as the sub-type method, one level deeper; it has no handler of its
		/// own, so an XmlException reaches the caller.
		/// </summary>
		public void AddElementNode(string ElementID)
		{
			string sElement = FormatXmlName(ElementID);
			XmlNode xNode = m_CurrentETAPElementType.SelectSingleNode(sElement);
			if (xNode == null)
			{
			 	m_CurrentElement = m_XmlDoc.CreateElement(sElement);
				m_CurrentETAPElementType.AppendChild(m_CurrentElement);
			}
			else
			{
				m_CurrentElement = (XmlElement) xNode;
			}
		}

		/// <summary>
		/// Always creates a new node and makes it the current remark node; for a Level other than
		/// ElementType or Root the node is created but not attached to the document.
		/// </summary>
		public void AddRemarkNode(string RemarkName, string Des, DocLevel Level)
		{
			string sElement = FormatXmlName(RemarkName);
			m_CurrentRemarkNode = m_XmlDoc.CreateElement(sElement);
			XmlAttribute att_Descr = m_XmlDoc.CreateAttribute("Description");
			att_Descr.Value = Des;
			m_CurrentRemarkNode.Attributes.Append(att_Descr);
			if (Level == DocLevel.ElementType)
			{
				m_CurrentElementType.AppendChild(m_CurrentRemarkNode);
			}
			else if (Level == DocLevel.Root)
			{
				m_Root.AppendChild(m_CurrentRemarkNode);
			}
		}

		public void AddRemarkNode(string RemarkName, string Des)
		{
			AddRemarkNode(RemarkName, Des, DocLevel.ElementType);
		}

		/// <summary>
		/// A non-empty Name first moves the cursor for that level, so later calls carry on from the
		/// node it selects; Name must not be null because its Length is read.
		/// </summary>
		public void AddRemark(string rem, DocLevel level, string Name)
		{
			XmlComment xComment;
			xComment = m_XmlDoc.CreateComment(rem);
			try
			{
				switch (level)
				{
					case DocLevel.Root:
						m_Root.AppendChild(xComment);
				        break;
					case DocLevel.ElementType:
						if (Name.Length > 0)
						{
				       		// Name is used as a raw XPath relative to the root, without
				       		// FormatXmlName or EncodeName.
				       		m_CurrentElementType = (XmlElement) m_Root.SelectSingleNode(Name);
						}
						m_CurrentElementType.AppendChild(xComment);
						break;
					case DocLevel.NORRITIXElementType:
						if (Name.Length > 0)
						{
							m_CurrentETAPElementType = (XmlElement) m_CurrentElementType.SelectSingleNode(Name);
						}
						m_CurrentETAPElementType.AppendChild(xComment);
						break;
					case DocLevel.ElementInstance:
						if (Name.Length > 0 )
						{
							// Both nodes are found or created under the current sub-type, and the
							// ItemID node becomes the cursor, so the comment lands under ItemID,
							// not under Name.
							AddElementNode(Name);
						}
						AddElementNode(this.ItemID);
						m_CurrentElement.AppendChild(xComment);
						
				        break;
				}
			}
			catch (XmlException e)
			{
				MessageBox.Show(e.Message);
			}
		}
		public void AddRemark(string rem, DocLevel level)
		{
			AddRemark(rem, level, "");
		}
		

		public void AddElementToRemarkNode(string RemarkName, string val, DocLevel Level)
		{
			XmlComment xComment;
			// E.g. ItemID "P1" with val "5" gives the comment text "P1 ItemValue = '5'".
			xComment = m_XmlDoc.CreateComment(this.ItemID + " ItemValue = '" + val + "'");
			string sElement = FormatXmlName(RemarkName);
			if (Level == DocLevel.ElementType)
			{
				// For a Level other than ElementType or Root, the previous remark node is kept and
				// receives the comment.
				m_CurrentRemarkNode = (XmlElement) m_CurrentElementType.SelectSingleNode(sElement);
			}
			else if (Level == DocLevel.Root)
			{
				m_CurrentRemarkNode = (XmlElement) m_Root.SelectSingleNode(sElement);
			}
			m_CurrentRemarkNode.AppendChild(xComment);
		}

		public void AddElementToRemarkNode(string RemarkName, string val)
		{
			AddElementToRemarkNode(RemarkName, val, DocLevel.ElementType);
		}

		/// <summary>
		/// Checks only direct element children of the current element type; attributes are not
		/// child nodes, so a remark that carries only a Description counts as empty. Nodes are
		/// collected first and removed afterwards so the ChildNodes list is not changed while it is
		/// being enumerated.
		/// </summary>
		public void RemoveEmptyRemarkNodes()
		{
			ArrayList al = new ArrayList();
			foreach(XmlNode node in m_CurrentElementType.ChildNodes)
			{
				if (node.NodeType == XmlNodeType.Element && node.ChildNodes.Count == 0)
					al.Add(node);
			}
			//remove allocated, but unused, space
			al.TrimToSize();
			foreach(XmlNode node in al)
			{
				m_CurrentElementType.RemoveChild(node);
			}
		}

		/// <summary>
		/// Replaces spaces with underscores and drops the listed characters, e.g. "Bus (Main)/A"
		/// becomes "Bus_MainA"; other characters pass through. The EncodeName-based methods name
		/// the same input differently ("A B" gives "A_x0020_B"), so nodes made one way are not
		/// found by lookups done the other way.
		/// </summary>
		public string FormatXmlName(string name)
		{
			string Op = name.Replace(" ", "_");
			Op = Op.Replace("(", "");
			Op = Op.Replace(")", "");
			Op = Op.Replace("/", "");
			Op = Op.Replace("\\", "");
			Op = Op.Replace("&", "");
			Op = Op.Replace(",", "");
			Op = Op.Replace("'", "");
	
			return(Op);
		}

		public void SaveLog()
		{
			// LogPath and LogName must both be set first, directly or through InputFile or
			// ProjectFile, because Trim is called on them.
			string sXmlFullFilePath = m_LogPath.Trim() + "\\" + m_LogName.Trim();
			m_XmlDoc.Save(sXmlFullFilePath);
		}

		/// <summary>
		/// An empty Type3P falls back to the stored Type3P_ID. A named type moves the element-type
		/// cursor to the root child with that encoded name. If it is not found, the entry becomes a
		/// root message named after the type with its spaces removed, e.g. "Pump A" gives "PumpA",
		/// and RemarkName becomes the Description.
		/// </summary>
		public void AddItemNode(string Type3P, string RemarkName, 
			string ItemID, string PropName, string PropVal)
		{
			if (Type3P.Length == 0)
			{
				if (m_Type3P_ID != null && m_Type3P_ID.Length != 0)
				{
					Type3P = m_Type3P_ID;
				}
			}
			if (Type3P.Length != 0)
			{
				m_CurrentElementType = (XmlElement) m_Root
					.SelectSingleNode(XmlConvert.EncodeName(Type3P));
			}
			if (m_CurrentElementType == null)
			{
				if (Type3P.Length != 0)
				{
					string sField = "";
					if (Type3P.Length != 0)
						sField = Type3P;
					else if (m_Type3P_ID.Length != 0)
						sField = m_Type3P_ID;
					sField = sField.Replace(" ", "");
					AddMsgNodeToRoot(sField, RemarkName, 
						PropName, PropVal);
					return;
				}
			}

			// An empty RemarkName leaves the previous remark node as the target.
			if (RemarkName.Length != 0)
			{
				m_CurrentRemarkNode = (XmlElement)m_CurrentElementType
					.SelectSingleNode(XmlConvert.EncodeName(RemarkName));
			}
			XmlElement xNode = m_XmlDoc.CreateElement(XmlConvert
				.EncodeName("Item"));

			// ID is added only for a non-blank ItemID, and PropName/PropVal only for a non-blank
			// PropName; these are the attribute names the text renderers look for.
			if (ItemID.Trim().Length > 0)
			{
				XmlAttribute at = m_XmlDoc.CreateAttribute("ID");
				at.Value = ItemID;
				xNode.Attributes.Append(at);
			}
			if (PropName.Trim().Length > 0)
			{
				XmlAttribute at = m_XmlDoc.CreateAttribute("PropName");
				at.Value = PropName;
				xNode.Attributes.Append(at);
				at = m_XmlDoc.CreateAttribute("PropVal");
				at.Value = PropVal;
				xNode.Attributes.Append(at);
			}
			m_CurrentRemarkNode.AppendChild(xNode);
		}

		public void AddItemNode(string RemarkName, 
			string ItemID, string PropName, string PropVal)
		{
			AddItemNode("", RemarkName, ItemID, PropName, PropVal);
		}

		public void AddItemNode(
			string RemarkName, string PropName, string PropVal)
		{
			// Takes the item ID from the ItemID property.
			AddItemNode("", RemarkName, m_ItemID, PropName, PropVal);
		}

		/// <summary>
		/// Creates a new element on every call; the "Root Message" NodeType tag is what
		/// CleanupBlankNodes selects on. The value attribute is named PropValue here, not PropVal
		/// as on items.
		/// </summary>
		public void AddMsgNodeToRoot(
			string MsgName, string MsgDes, string PropName, string PropVal)
		{
			m_CurrentRemarkNode = m_XmlDoc.CreateElement(XmlConvert.EncodeName(MsgName));
			XmlAttribute xAttrib = m_XmlDoc.CreateAttribute("Description");
			xAttrib.Value = MsgDes;
			m_CurrentRemarkNode.Attributes.Append(xAttrib);
			xAttrib = m_XmlDoc.CreateAttribute("NodeType");
			xAttrib.Value = "Root Message";
			m_CurrentRemarkNode.Attributes.Append(xAttrib);
			if (PropName.Length > 0)
			{
				xAttrib = m_XmlDoc.CreateAttribute("PropName");
				xAttrib.Value = PropName;
				m_CurrentRemarkNode.Attributes.Append(xAttrib);
				xAttrib = m_XmlDoc.CreateAttribute("PropValue");
				xAttrib.Value = PropVal;
				m_CurrentRemarkNode.Attributes.Append(xAttrib);
			}
			m_Root.AppendChild(m_CurrentRemarkNode);

		}

		public void AddMsgNodeToRoot(string MsgName, string MsgDes)
		{
			AddMsgNodeToRoot(MsgName, MsgDes, "", "");
		}

		/// <summary>
		/// Type3P is looked up as a raw name, so it must already be in encoded form, such as the
		/// Name of an existing type node.
		/// </summary>
		public void AddMsgNodeToType3P(
			string Type3P, string MsgName, string MsgDes, string PropName, string PropVal)
		{
			m_CurrentRemarkNode = m_XmlDoc.CreateElement(XmlConvert.EncodeName(MsgName));
			XmlAttribute xAttrib = m_XmlDoc.CreateAttribute("Description");
			xAttrib.Value = MsgDes;
			m_CurrentRemarkNode.Attributes.Append(xAttrib);
			xAttrib = m_XmlDoc.CreateAttribute("NodeType");
			xAttrib.Value = "Third Party Element Message";
			m_CurrentRemarkNode.Attributes.Append(xAttrib);
			if (PropName.Length > 0)
			{
				xAttrib = m_XmlDoc.CreateAttribute("PropName");
				xAttrib.Value = PropName;
				m_CurrentRemarkNode.Attributes.Append(xAttrib);
				xAttrib = m_XmlDoc.CreateAttribute("PropValue");
				xAttrib.Value = PropVal;
				m_CurrentRemarkNode.Attributes.Append(xAttrib);
			}
			if (Type3P.Length != 0)
			{
				m_CurrentElementType = (XmlElement) 
					m_Root.SelectSingleNode(Type3P);
			}
			m_CurrentElementType.AppendChild(m_CurrentRemarkNode);

		}

		public void AddMsgNodeToType3P(
			string MsgName, string MsgDes)
		{
			AddMsgNodeToType3P("", MsgName, MsgDes, "", "");
		
		}

		public void AddMsgNodeToType3P(
			string Type3P, string MsgName, string MsgDes)
		{
			AddMsgNodeToType3P(Type3P, MsgName, MsgDes, "", "");
		
		}

		public void AddMsgNodeToType3P(
			string MsgName, string MsgDes, string PropName, string PropVal)
		{
			AddMsgNodeToType3P("", MsgName, MsgDes, PropName, PropVal);
		}

		/// <summary>
		/// Creates a new type element on every call, without checking for an existing one, and
		/// makes it the current element type; its "Third Party Element" tag is what the message
		/// initialiser, the cleanup and both text renderers select on.
		/// </summary>
		public void Add3PTypeNode(string Type3P)
		{
			m_CurrentElementType = m_XmlDoc.CreateElement(
				XmlConvert.EncodeName(Type3P));
			XmlAttribute xAttrib = m_XmlDoc.CreateAttribute("NodeType");
			xAttrib.Value = "Third Party Element";
			m_CurrentElementType.Attributes.Append(xAttrib);
			m_Root.AppendChild(m_CurrentElementType);

		}

		/// <summary>
		/// Looks the remark up among the root's children (root message nodes), not under the
		/// current type, and names the new element after Type3PID.
		/// </summary>
		public void Add3PItemNode(string RemarkName, string Type3PID, 
			string PropName, string PropVal)
		{
			if (RemarkName.Length != 0)
			{
				m_CurrentRemarkNode = (XmlElement) m_Root.SelectSingleNode(
					XmlConvert.EncodeName(RemarkName));
			}
			XmlElement xNode = m_XmlDoc.CreateElement(
				XmlConvert.EncodeName(Type3PID));

			if (PropName.Length > 0)
			{
				XmlAttribute xAttrib = m_XmlDoc.CreateAttribute("PropName");
				xAttrib.Value = PropName;
				xNode.Attributes.Append(xAttrib);
				xAttrib = m_XmlDoc.CreateAttribute("PropVal");
				xAttrib.Value = PropVal;
				xNode.Attributes.Append(xAttrib);
			}
			m_CurrentRemarkNode.AppendChild(xNode);
		}

		public void Add3PItemNode(string Type3PID, string PropName, string PropVal)
		{
			Add3PItemNode("", Type3PID, PropName, PropVal);
		}

		public void Add3PItemNode(string RemarkName, string Type3PID)
		{
			Add3PItemNode(RemarkName, Type3PID, "", "");
		}

		public void Add3PItemNode(string RemarkName)
		{
			// Takes the element name from the Type3P_ID property.
			Add3PItemNode(RemarkName, m_Type3P_ID, "", "");
		}

		public void InitRootMsgNodes(Msg [] MsgList)
		{
			foreach (Msg xMsg in MsgList)
			{
				AddMsgNodeToRoot(xMsg.Name, xMsg.Des);
			}

		}

		public void InitType3PNodes(string [] Type3PList)
		{
			foreach (string Type3P in Type3PList)
			{
				Add3PTypeNode(Type3P);
			}
		}

		public void InitType3PNodes(ArrayList Type3PList)
		{
			foreach (object obj in Type3PList)
			{
				Add3PTypeNode(System.Convert.ToString(obj));
			}
		}

		/// <summary>
		/// Run after the type nodes exist: every tagged type node gets one message node per Msg.
		/// Each call moves the element-type cursor, so it ends on the last type node.
		/// </summary>
		public void Init3PTypeMsgNodes(Msg [] MsgList)
		{
			string xpath = "//*[@NodeType = \"Third Party Element\"]";
			XmlNodeList xNodes = m_Root.SelectNodes(xpath);
			foreach (XmlNode xNode in xNodes)
			{
				foreach (Msg xMsg in MsgList)
				{
					AddMsgNodeToType3P(xNode.Name, xMsg.Name, xMsg.Des);
				}
			}
		}

		/// <summary>
		/// Messages are pruned before types, so a type whose only children were empty messages is
		/// empty by the third pass and is removed too. XML comments count as children, so a node
		/// holding only a comment is kept.
		/// </summary>
		public void CleanupBlankNodes()
		{
			RemoveNodes("Third Party Element Message");
			RemoveNodes("Root Message");
			RemoveNodes("Third Party Element");
		}
		private void RemoveNodes(string NodeType)
		{
			XmlNode Nd_Parent;

			string xpath = "//*[@NodeType = \"" + NodeType + "\"]";

			XmlNodeList xNodes = m_XmlDoc.SelectNodes(xpath);
			foreach (XmlNode xNode in xNodes)
			{
				if (xNode.ChildNodes.Count == 0)
				{
					Nd_Parent = xNode.ParentNode;
					Nd_Parent.RemoveChild(xNode);
				}
			}
		}

		/// <summary>
		/// Renders a notes block followed by one section per tagged type node; non-element root
		/// children are skipped, and every other root element must carry a Description. Inside a
		/// section, each child's Description is a heading and each grandchild is one line built
		/// from its attributes in document order. E.g. an item with ID "P1", PropName "Description"
		/// and PropVal "10" renders as ten spaces then "P1: 10", because that PropName is
		/// suppressed; an ID of "NotApplicable" leaves only the indent.
		/// </summary>
		public string ConvertToTextLog()
		{
			XmlElement RootElement;
			StringBuilder TID, MyMsg;
			XmlAttribute Att;
			string Tab = "     ";
			StringBuilder Sb = new StringBuilder();
			string ItemMsg = String.Empty;
			TID = new StringBuilder();
			RootElement = m_XmlDoc.DocumentElement;
			MyMsg = null;
			// Only root children marked "Third Party Element" are written as sections. Every other
			// root element is treated as a note and must have a Description attribute; comments
			// are skipped.
			foreach (XmlNode node in RootElement.ChildNodes)
			{
				if (node.NodeType != XmlNodeType.Element)
					continue;
				Att = node.Attributes["NodeType"];
				//Cannot use switch here--nodetype is not a constant
				if (Att != null && Att.Value == "Third Party Element")
				{
					// Section headers use the node name as stored, e.g. "Pump_x0020_A" for an
					// encoded name.
					TID.AppendFormat("\r\n\r\n*****{0}:\r\n",node.Name);
				}
				else
				{
					if (MyMsg == null)
						MyMsg = new StringBuilder("\r\nNotes:-\r\n");
					MyMsg.AppendFormat("\r\n{0}{1}\r\n\r\n", 
						Tab,node.Attributes["Description"].Value);
					continue;
				}
				//add items	
				foreach (XmlNode child in node.ChildNodes)
				{
					TID.AppendFormat("{0}{1}\r\n\r\n", 
						Tab, child.Attributes["Description"].Value);
					foreach (XmlNode gchild in child.ChildNodes)
					{
						Sb = new StringBuilder();
						foreach (XmlAttribute att in gchild.Attributes)
						{
							if (att.Name == "ID")
							{	
								ItemMsg = String.Format("{0}{0}{1}",Tab,
									(att.Value == "NotApplicable") 
										? "" : att.Value);
								Sb.Append(ItemMsg);
							}
							else if (att.Name == "PropName")
							{
								if (att.Value != "Description"
									&& att.Value != "MessageFromLibAccessor")
									Sb.AppendFormat(": {0} = ", att.Value);
							}
							else if (att.Name == "PropVal")
							{
								Sb.AppendFormat(": {0}", att.Value);
							}
							else
							{
								// Attributes other than ID, PropName and PropVal, such as a
								// message node's Description or NodeType, are written as "name
								// value".
								Sb.AppendFormat("{0} {1}",att.Name, att.Value);
							}
						}
						TID.AppendFormat("{0}\r\n\r\n",Sb);
					}
				}
			}
			// insert the noted rows at the front of the string
			if (MyMsg == null)
				MyMsg = new StringBuilder();
			// Notes are collected separately during the loop so they can be placed before all the
			// sections here.
			TID = MyMsg.Append(TID);
			return TID.ToString();
		}

		/// <summary>
		/// Identical to ConvertToTextLog except that section headers are passed through
		/// XmlConvert.DecodeName.
		/// </summary>
		public string ConvertToTextLogRev1()
		{
			XmlElement RootElement;
			StringBuilder TID, MyMsg;
			XmlAttribute Att;
			string Tab = "     ";
			StringBuilder Sb = new StringBuilder();
			string ItemMsg = String.Empty;
			TID = new StringBuilder();
			RootElement = m_XmlDoc.DocumentElement;
			MyMsg = null;
			foreach (XmlNode node in RootElement.ChildNodes)
			{
				if (node.NodeType != XmlNodeType.Element)
					continue;
				Att = node.Attributes["NodeType"];
				//Cannot use switch here--nodetype is not a constant
				if (Att != null && Att.Value == "Third Party Element")
				{
					// Decoding restores the readable type name, e.g. "Pump_x0020_A" prints as
					// "Pump A".
					TID.AppendFormat("\r\n\r\n*****{0}:\r\n",XmlConvert.DecodeName(node.Name));
				}
				else
				{
					if (MyMsg == null)
						MyMsg = new StringBuilder("\r\nNotes:-\r\n");

					MyMsg.AppendFormat("\r\n{0}{1}\r\n\r\n", 
						Tab,node.Attributes["Description"].Value);
					continue;
				}
				//add items	
				foreach (XmlNode child in node.ChildNodes)
				{
					TID.AppendFormat("{0}{1}\r\n\r\n", 
						Tab, child.Attributes["Description"].Value);
					foreach (XmlNode gchild in child.ChildNodes)
					{
						Sb = new StringBuilder();
						foreach (XmlAttribute att in gchild.Attributes)
						{
							if (att.Name == "ID")
							{	
								ItemMsg = String.Format("{0}{0}{1}",Tab,
									(att.Value == "NotApplicable") 
									? "" : att.Value);
								Sb.Append(ItemMsg);
							}
							else if (att.Name == "PropName")
							{
								if (att.Value != "Description"
									&& att.Value != "MessageFromLibAccessor")
									Sb.AppendFormat(": {0} = ", att.Value);
							}
							else if (att.Name == "PropVal")
							{
								Sb.AppendFormat(": {0}", att.Value);
							}
							else
							{
								Sb.AppendFormat("{0} {1}",att.Name, att.Value);
							}
						}
						TID.AppendFormat("{0}\r\n\r\n",Sb);
					}
				}
			}
			// insert the noted rows at the front of the string
			if (MyMsg == null)
				MyMsg = new StringBuilder();
			TID = MyMsg.Append(TID);
			return TID.ToString();
		}
	}
}

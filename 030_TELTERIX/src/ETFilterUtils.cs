/*
 * Builds a skeleton filter XML file from a data XML file. The output lists element and attribute
 * names with no values. GenerateFilterFile checks both paths, loads the data file and writes a
 * header. It then walks the root's children, handing COMPONENTS to ProcessComponents and turning
 * other sections into name lists through FilterVal. Failures are reported by RaiseError, which
 * shows message boxes keyed by resource IDs, and make the method return false.
 */
using System;
using System.IO;
using System.Xml;
using System.Resources;
using System.Windows.Forms;

namespace TELTERIX
{
    public class ETFilterUtils
    {
        #region Private Variables
        private string m_DataFilePath;
        private string m_FilterFilePath;
        private string m_ProjectPathAndName;
        private ResourceManager m_RM;
        #endregion

        #region Constructors
        /// <summary>
        /// Neither constructor checks the files here; the empty paths from the parameterless one
        /// make GenerateFilterFile fail until both paths are set through the properties.
        /// </summary>
        public ETFilterUtils(string DataFile, string FilterFile)
        {
            Initialize(DataFile, FilterFile);
        }
        public ETFilterUtils()
        {
            Initialize("", "");
        }

        /// <summary>
        /// Runs when the collector finalizes the object and frees what the resource manager cached.
        /// </summary>
        ~ETFilterUtils()
        {
            m_RM.ReleaseAllResources();
            m_RM = null;
        }
        #endregion

        #region Member Variables
        public string DataFilePath
        {
            set
            {
                // A path to a file that does not exist is reported and not stored, so the previous
                // path stays in effect.
                if (File.Exists(value))
                    m_DataFilePath = value; 
                else
                {
                    string sErrMsg = "ER_InvalidFilePath";
                    RaiseError(sErrMsg, value);
                }
            }
        }
        public string FilterFilePath
        {
            set
            {
                m_FilterFilePath = value;
            }
        }

        public string ProjectPathAndName
        {
            get { return m_ProjectPathAndName; }
            set { m_ProjectPathAndName = value; }
        }
        #endregion

        #region Private Initialization
       
        private void Initialize(string DataFile, string FilterFile)
        {
            m_DataFilePath = DataFile;
            m_FilterFilePath = FilterFile;
            // Error text is looked up in the TELTERIX.TELTERIX resources of the assembly that
            // holds NortaNo.
            m_RM = new ResourceManager("TELTERIX.TELTERIX", typeof(NortaNo).Assembly);
        }
        #endregion


        #region Protected Constants

        protected const string F_StartLine = "<?xml version=\"1.0\"?>";
        protected const string F_EndLine = "</Filter>"; 
        #endregion
        #region Public Methods
        public bool GenerateFilterFile()
        {
            XmlDocument objXD;
            XmlElement objElem;
            int ChildCount, i;

            string buff, StartLine, EndLine, NodeName, sMsg;
            
            

            // Both paths must be non-blank after trimming, checked before the filter file is
            // opened for writing.
            if (m_DataFilePath.Trim().Length == 0)
            {
                sMsg = "ER_DataPathNotSet";
                RaiseError(sMsg);
                return false;
            }
            if (m_FilterFilePath.Trim().Length == 0)
            {
                sMsg = "ER_FilterPathNotSet";
                RaiseError(sMsg);
                return false;
            }
            StartLine = F_StartLine;
            EndLine = F_EndLine;

            // The false argument overwrites any existing filter file. Once this line runs, the
            // file exists even if a later step fails.
            StreamWriter swFilter = new StreamWriter(m_FilterFilePath, false);

            //Open File as XML Document
            objXD = new XmlDocument();
            try
            {
                objXD.Load(m_DataFilePath);
            }
            catch (XmlException)
            {
                swFilter.Close();
                sMsg = "ER_XMLFileLoadFail";
                RaiseError(sMsg);
                return false;
            }
            
            objElem = objXD.DocumentElement;
            // The header holds the creation time and the data path. A line of "<!--" padded with
            // 70 spaces is closed by "-->", and usage notes follow on that same line.
            buff = ("<!--This Filter was created on Date: " + System.Convert.ToString(System.DateTime.Now));
            buff += "-->";
            buff = buff + swFilter.NewLine + "<!--For the data file: " + m_DataFilePath + " -->";
            buff = buff + swFilter.NewLine + "<!--";
            buff = buff.PadRight(buff.Length + 70, ' ') + "-->";
            buff += "<!--Each attribute of each element may use the following attributes 'Min', 'Max', 'Force'  -->";
            buff += "<!-- If Min and Max are present, they are used to range the attribute such that Min<=attribute=>max --><!-- If Force is present, it is used to set the attribute such that attribute==Force -->";


            swFilter.WriteLine(StartLine);
            swFilter.WriteLine(buff);
            swFilter.WriteLine("<Filter>");
            // The root element comes first, as its name wrapping one empty element per attribute
            // name.
            swFilter.WriteLine(FilterVal(objElem));
            
            ChildCount = objElem.ChildNodes.Count;
            for (i = 0; i <= (ChildCount - 1); i++)
            {
                NodeName = objElem.ChildNodes.Item(i).Name;
                // CHANGES and STAR produce no output, and LAYOUT lists only its own attribute
                // names. CONNECTIONS writes a marker followed by the names of its first child
                // alone. Any other child name closes the writer, leaving the partial file, and
                // returns false.
                switch (NodeName)
                {
                    case "CHANGES":
                        break;
                    case "STAR":
                        break;
                    case "COMPONENTS":
                        ProcessComponents(objElem.ChildNodes.Item(i), swFilter);
                        break;
                    case "LAYOUT":
                        swFilter.WriteLine(FilterVal(objElem.ChildNodes.Item(i)));
                        break;
                    case "CONNECTIONS":
                        swFilter.WriteLine("<CONNECTIONS/>");
                        swFilter.WriteLine(FilterVal(objElem.ChildNodes.Item(i).ChildNodes.Item(0)));
                        break;
                    default:
                        swFilter.Close();
                        sMsg = "ER_IncompleteFilter";
                        RaiseError(sMsg);
                        return false;
                }
            }
            swFilter.WriteLine(EndLine);
            swFilter.Close();
            swFilter = null;
            
            objXD = null;
            objElem = null;
            return true;
        }

        #endregion



        #region Private Methods
        /// <summary>
        /// For each device number after FirstDevNum up to LastDevNum, gathers all matching elements
        /// under COMPONENTS. It merges their attribute names into the first match and writes one
        /// name list per device type that has matches.
        /// </summary>
        private void ProcessComponents(XmlNode CompNode, StreamWriter swFilter)
        {
            int i, U, J, IntAttrib;
            string XPath;
            XmlNode ComponentAttribNode;
            XmlNodeList ChildNodes;
            
            XmlElement objElem, ElemForAddiAttribs;
            XmlDocument ElemForReplacTags = new XmlDocument();

            // The new document is empty, so this starts as null. It becomes the first matching
            // element of each device type before any attribute is merged into it.
            ElemForAddiAttribs = ElemForReplacTags.DocumentElement;
            
            NortaNo objGenUtils = new NortaNo();
            i = objGenUtils.FirstDevNum;

            for (U = i + 1; U <= objGenUtils.LastDevNum; U++)
            {
                // The ".//" prefix matches the device tag at any depth below the COMPONENTS node.
                XPath = String.Format(".//{0}", objGenUtils.DevXMLTag(U));
                ChildNodes = CompNode.SelectNodes(XPath);

                if (ChildNodes.Count > 0)
                {
                    for (J = 0; J <= ChildNodes.Count - 1; J++)
                    {
                        objElem = (XmlElement)ChildNodes.Item(J);
                        
                        if (J == 0)
                        {
                            ElemForAddiAttribs = objElem;
                            // The first element needs no merging into itself, so -1 skips the
                            // attribute loop for it.
                            IntAttrib = -1;
                        }
                        else
                        {
                            IntAttrib = objElem.Attributes.Count;
                        }
                        
                        for (int K=0; K<=IntAttrib-1; K++)
                        {
                            // GetAttributeNode returns null when the first element lacks this
                            // attribute name.
                            ComponentAttribNode = ElemForAddiAttribs.GetAttributeNode(objElem.Attributes.Item(K).Name);
                            if (ComponentAttribNode == null)     //attribute not present - add it
                            {
                                // The attribute is created by the document that owns the
                                // template element, since SetAttributeNode rejects nodes
                                // from another document.
                                XmlAttribute xmAt= ElemForAddiAttribs.OwnerDocument.CreateAttribute(objElem.Attributes.Item(K).Name);
                                // The added attribute has an empty value. Only names are written
                                // out, so just its presence matters. This changes the loaded
                                // document in memory, which is not saved.
                                ElemForAddiAttribs.SetAttributeNode(xmAt);
                            }
                        }
                    }

                    // Example: <PUMP A="1"/> followed by <PUMP A="2" B="3"/> leaves the first
                    // element with A and B, which is written as <PUMP><A/><B/></PUMP>.
                    swFilter.WriteLine(FilterVal(ElemForAddiAttribs));
                }
            }
            // The COMPONENTS marker is written after all the device lists.
            swFilter.WriteLine("<COMPONENTS/>");
            ElemForAddiAttribs = null;
            ChildNodes = null;
            ComponentAttribNode = null;
            ElemForReplacTags = null;
        }




        /// <summary>
        /// Returns an empty string for a null node. Otherwise it returns the node name wrapping one
        /// empty element per attribute, so &lt;BUS ID="1" LocX="5"/&gt; gives
        /// &lt;BUS&gt;&lt;ID/&gt;&lt;LocX/&gt;&lt;/BUS&gt;.
        /// </summary>
        private string FilterVal(XmlNode Node)
        {
            string retStr;

            if (Node != null)
            {
                retStr = "<" + Node.Name + ">";
                int IntNumAttribs = Node.Attributes.Count;
                for (int J=0; J<=IntNumAttribs-1; J++)
                {
                    retStr = retStr + "<" + Node.Attributes.Item(J).Name + "/>";
                }
                retStr = retStr + "</" + Node.Name + ">";
            }
            else
            {
                retStr = "";
            }
            return retStr;
        }

        //General RaiseError
        private void RaiseError(string sMsgID)
        {
            // Message IDs are resource keys in the TELTERIX.TELTERIX resources. A missing key makes
            // GetString return null, and the box then shows no text.
            string sMsg = m_RM.GetString(sMsgID);
            MessageBox.Show(sMsg, this.GetType().FullName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        //Raise error with variable substitution
        private void RaiseError(string sMsgID, string Para1)
        {
            string sMsg;
            // The parameter is appended in single quotes after the looked-up text, so a path
            // data.xml shows as the message followed by 'data.xml'.
            sMsg = m_RM.GetString(sMsgID) + "'" + Para1 + "'";
            MessageBox.Show(sMsg, this.GetType().FullName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
    }
}

/*
 * Loads an XML file and exposes its root-level sections through a reader that the caller
 * configures with a GenerateDXF object used for logging. Setting FilePath triggers Init_XMLDoc,
 * which parses the file, reads the root's Flat attribute and then calls SetMainNodes to cache the
 * first COMPONENTS, LAYOUT and CONNECTIONS child elements. Callers then read Flat and fetch cached
 * sections with MainNodes. Errors are not thrown to the caller; each method catches them, prefixes
 * the class and method name, and passes the text to m_DXF.LogMsg.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.IO;

namespace GALVAVIO
{
    public class NORRITIX_XMLReader
    {
        #region Enums

        /// <summary>
        /// Values double as indexes into mas_MainNodeNames and mas_MainNodes; NumOfMainNodeTag is
        /// the array length, not a real section.
        /// </summary>
        public enum MainNodeTag
        {
            CompTag = 0,
            LayoutTag,
            ConnectTag,
            NumOfMainNodeTag
        };
        #endregion
        #region Constants

        private const string mk_RootName = "PDE";

        private const string mk_ModName = "NORRITIX_XMLReader: ";
        #endregion

        #region Global Variables

        private string ms_FilePath;
        private System.Xml.XmlDocument m_XMLDoc;
        private bool mb_Flat;
        private XmlElement m_RootNode;
        private string[] mas_MainNodeNames;
        private XmlNode[] mas_MainNodes;
        protected GenerateDXF m_DXF;
        #endregion

        #region Constructors

        /// <summary>
        /// The DXF object is required because every error path logs through it.
        /// </summary>
        public NORRITIX_XMLReader(GenerateDXF dxf)
        {
            if (dxf == null)
            {
                throw (new ArgumentNullException("GenerateDXF dxf",
                    "Argument dxf can't be null!"));
            }
            m_DXF = dxf;

            m_RootNode = null;

            mas_MainNodeNames = new string[(int)MainNodeTag.NumOfMainNodeTag];

            mas_MainNodes = new XmlNode[(int)MainNodeTag.NumOfMainNodeTag];

            // Order must match MainNodeTag: index 0 is CompTag, 1 LayoutTag, 2 ConnectTag.
            mas_MainNodeNames[0] = "COMPONENTS";
            mas_MainNodeNames[1] = "LAYOUT";
            mas_MainNodeNames[2] = "CONNECTIONS";
            for (int i = 0; i < mas_MainNodes.Length; ++i)
            {
                mas_MainNodes[i] = null;
            }

        }
        #endregion

        #region Destructor

        ~NORRITIX_XMLReader()
        {
            m_RootNode = null;
            for (int i = 0; mas_MainNodes != null && i < mas_MainNodes.Length; ++i)
            {
                mas_MainNodes[i] = null;
            }
            m_XMLDoc = null;
            m_DXF = null;
            mas_MainNodeNames = null;
            mas_MainNodes = null;
        }
        #endregion

        #region Public Methods
        
               
        /// <summary>
        /// Returns the cached section, or null if it was absent or no file has loaded yet. An
        /// out-of-range index, such as NumOfMainNodeTag (3), makes the array access throw
        /// IndexOutOfRangeException; it is logged and null is returned.
        /// </summary>
        public XmlNode MainNodes(MainNodeTag Index)
        {
            string ls_Msg = "";
            XmlNode lxmln_Ret = null;
            
            try
            {
                lxmln_Ret = mas_MainNodes[(int)Index];
            }
            catch (Exception Ex)
            {
                if (ls_Msg.Length == 0)
                {
                    ls_Msg = string.Format("{0}: {1}", Ex.Source, Ex.Message);
                }
                ls_Msg = string.Format("{0}MainNodes: {1}", mk_ModName, ls_Msg);
                m_DXF.LogMsg(ls_Msg, false, true);
            }
            return (lxmln_Ret);            
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Only meaningful after a successful load; before that it is false.
        /// </summary>
        public bool Flat
        {
            get { return (mb_Flat); }
        }

        public string FilePath
        {
            get
            {
                return (ms_FilePath);
            }
            // The path is stored before it is checked, so a blank value is kept even though the
            // error is logged. A null value makes Trim throw, which is caught and logged the same
            // way.
            set
            {
                string ls_Msg = "";
                try
                {
                    ms_FilePath = value;
                    if (value.Trim().Length > 0)
                    {
                        Init_XMLDoc();
                    }
                    else
                    {
                        ls_Msg = "FilePath cannot be a 0 length string.";
                        throw (new Exception(ls_Msg));
                    }
                }
                catch (Exception Ex)
                {
                    if (ls_Msg.Length == 0)
                    {
                        ls_Msg = string.Format("{0}: {1}", Ex.Source, Ex.Message);
                    }
                    ls_Msg = string.Format("{0}FilePath Set Property: {1}",
                        mk_ModName, ls_Msg);
                    m_DXF.LogMsg(ls_Msg, false, true);
                }
            }
        }
        #endregion

        #region Private Methods

        private void Init_XMLDoc()
        {
            XmlNode lxmln_Flat;
            string ls_Msg = "";
            try
            {
                m_XMLDoc = new System.Xml.XmlDocument();
                // With no resolver, external entities and DTDs referenced by the file are not
                // fetched.
                m_XMLDoc.XmlResolver = null;
                m_XMLDoc.Load(ms_FilePath);
                m_RootNode = m_XMLDoc.DocumentElement; 

                // Any value other than "0" after trimming counts as flat, so "1", "yes" or an
                // empty attribute all set mb_Flat to true.
                lxmln_Flat = m_RootNode.Attributes["Flat"];
                if (lxmln_Flat != null)
                {
                    if (lxmln_Flat.Value.Trim() == "0")
                    {
                        mb_Flat = false;
                    }
                    else
                    {
                        mb_Flat = true;
                    }
                }
                else
                {
                    ls_Msg = "Missing PDE: Flat Attribute.";
                    throw (new Exception(ls_Msg));
                }

                // Runs only after Flat is read; a missing Flat attribute throws first, so the
                // section cache is not refreshed for that file and keeps entries from any earlier
                // load.
                SetMainNodes();
            }
            catch (XmlException)
            {
                ls_Msg = string.Format("Unable to load the XML File: {0}", ms_FilePath);
                ls_Msg = string.Format("{0}Init_XMLDoc: {1}", mk_ModName, ls_Msg);
                m_DXF.LogMsg(ls_Msg, false, true);
            }
            catch (Exception Ex)
            {
                if (ls_Msg.Length == 0)
                {
                    ls_Msg = string.Format("{0}: {1}", Ex.Source, Ex.Message);
                }
                ls_Msg = string.Format("{0}Init_XMLDoc: {1}", mk_ModName, ls_Msg);
                m_DXF.LogMsg(ls_Msg, false, true);
            }
            finally
            {
                lxmln_Flat = null;
            }
        }

        private void SetMainNodes()
        {
            XmlNodeList lxmln_NodeTemp;
            string ls_Msg = "";
            int li_Count;
            string ls_XPathQuery = "";
            try
            {
                for (li_Count = 0; li_Count < mas_MainNodeNames.Length; ++li_Count)
                {
                    ls_XPathQuery = string.Format("{0}", mas_MainNodeNames[li_Count]);
                    // The query is the bare element name, so it matches only direct children of
                    // the root element with that name.
                    lxmln_NodeTemp = m_RootNode.SelectNodes(ls_XPathQuery);
                    if (lxmln_NodeTemp != null)
                    {
                        // Only the first match is kept; Item(0) yields null for an empty list, so
                        // a missing section is cached as null rather than reported.
                        mas_MainNodes[li_Count] = lxmln_NodeTemp.Item(0);
                    }
                    else
                    {
                        ls_Msg = string.Format("Missing PDE: Main node {0}.",
                            mas_MainNodeNames[li_Count]);
                        throw (new Exception(ls_Msg));
                    }
                }
            }
            catch (XPathException)
            {
                ls_Msg = string.Format("The XPath expression contains a prefix: {0}", ls_XPathQuery);
                ls_Msg = string.Format("{0}SetMainNodes: {1}", mk_ModName, ls_Msg);
                m_DXF.LogMsg(ls_Msg, false, true);
            }
            catch (Exception Ex)
            {
                if (ls_Msg.Length == 0)
                {
                    ls_Msg = string.Format("{0}: {1}", Ex.Source, Ex.Message);
                }
                ls_Msg = string.Format("{0}SetMainNodes: {1}", mk_ModName, ls_Msg);
                m_DXF.LogMsg(ls_Msg, false, true);
            }
            finally
            {
                lxmln_NodeTemp = null;
            }
        }
        #endregion
    }
}

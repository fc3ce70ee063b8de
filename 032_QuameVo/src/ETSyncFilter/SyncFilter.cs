/*
 * Removes attributes from an input XML document in place, using a second XML document as the
 * filter. Filter walks the input root's COMPONENTS, LAYOUT, DIRECTED and CONNECTIONS sections and
 * passes each one to FilterElements. FilterElements matches each child element by name against the
 * filter root's children and calls FilterAttributes to drop the listed attributes, descending into
 * CXNETWORK and CXMOTOR elements. Failures come back as a false result instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;

namespace ETSyncFilter
{
    class SyncFilter
    {
        /// <summary>
        /// XML document that contains the filter elements
        /// </summary>
        private XmlDocument m_FilterXmlDoc = null;
        /// <summary>
        /// Set from the filter document's root at the start of Filter; FilterElements looks up
        /// every element name, nested ones included, directly under it.
        /// </summary>
        private XmlNode m_FilterRoot = null;
        private XmlDocument m_InputXmlDoc = null;
        private string m_InFile = String.Empty;
        private string m_FilterFile = String.Empty;


        /// <summary>
        /// Keeps references to both documents, so filtering changes the caller's input document
        /// itself.
        /// </summary>
        public SyncFilter(XmlDocument _InFile, XmlDocument _FilterFile)
        {

            m_InputXmlDoc = new XmlDocument();
            m_FilterXmlDoc = new XmlDocument();

            m_InputXmlDoc = _InFile;

            m_FilterXmlDoc = _FilterFile;


        }

        /// <summary>
        /// Returns false if any section fails, but still processes the remaining sections. An input
        /// document with no root element throws a null reference, which is caught and returns
        /// false. Children other than the four named sections are left untouched.
        /// </summary>
        public bool Filter()
        {
            

            bool Status = true;

            try
            {
                m_FilterRoot = m_FilterXmlDoc.DocumentElement;
                XmlElement Root = m_InputXmlDoc.DocumentElement;
                foreach (XmlNode childNode in Root.ChildNodes)
                {
                    if (childNode.Name == "COMPONENTS")
                    {
                        if (!FilterElements(childNode , "PDE/COMPONENTS")) Status = false;
                    }
                    else if (childNode.Name == "LAYOUT")
                    {
                        if (!FilterElements(childNode, "PDE/LAYOUT")) Status = false;
                    }
                    else if (childNode.Name == "DIRECTED")
                    {
                        if (!FilterElements(childNode, "PDE/DIRECTED")) Status = false;
                    }
                    else if (childNode.Name == "CONNECTIONS")
                    {
                        if (!FilterElements(childNode, "PDE/CONNECTIONS")) Status = false;
                    }
                    
                }
            }
            catch
            {
                return false;
            }


            return Status;
        }

        private bool FilterElements(XmlNode Parent, string Path)
        {
            bool Status = true;

            try
            {
                XmlNode FilterNode = Parent.FirstChild;
                while (null != FilterNode)
                {
                    // The filter entry is the element directly under the filter root with the same
                    // name as the input element; input elements without such an entry keep all
                    // their attributes.
                    XmlNode Temp = m_FilterRoot.SelectSingleNode(FilterNode.Name);
                    if (null != Temp)
                    {
                        if (!FilterAttributes(FilterNode, Temp, Path)) Status = false;
                        if (IsHierarchicalNode(FilterNode.Name)) //CXNETWORK, CXMOTOR
                        {
                            // Nested elements are also looked up under the filter root, not under
                            // the parent's filter entry.
                            if (!FilterElements(FilterNode, Path)) Status = false;
                        }
                        FilterNode = FilterNode.NextSibling;
                    }
                    else
                    {
                        FilterNode = FilterNode.NextSibling;
                    }
                }
                
            }
            catch
            {
                return false;
            }

            return Status;

        }

        private static HashSet<string> s_HierarchicalElements = null;
        private static bool IsHierarchicalNode(string NodeName)
        {
            if (null == s_HierarchicalElements)
            {
                s_HierarchicalElements = new HashSet<string>();
                s_HierarchicalElements.Add("CXNETWORK");
                s_HierarchicalElements.Add("CXMOTOR");
            }

            return s_HierarchicalElements.Contains(NodeName);
        }

        private bool FilterAttributes(XmlNode Parent, XmlNode FilterNode, string Path)
        {
            bool Status = true;

            try
            {

                // Matches are collected first and removed afterwards, because removing from
                // Attributes while enumerating it would break the loop.
                HashSet<XmlAttribute> AttributeHash = new HashSet<XmlAttribute>();
                foreach (XmlAttribute FilterAttribute in Parent.Attributes)
                {
                    // An attribute is removed when the filter entry has a child element of that
                    // name. For example, the entry <CXMOTOR><A/></CXMOTOR> applied to <CXMOTOR
                    // A="1" B="2"> leaves only B.
                    XmlNode FilterAttributeNode = FilterNode.SelectSingleNode(FilterAttribute.Name);
                    if (null != FilterAttributeNode)
                    {
                        AttributeHash.Add(FilterAttribute);
                    }
                }

                foreach (XmlAttribute FilterAttribute in AttributeHash)
                {
                    Parent.Attributes.Remove(FilterAttribute);
                }
            }
            catch
            {
                return false;
            }

            return Status;
        }

    }

}

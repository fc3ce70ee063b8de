/*
 * Prunes an XML document against a whitelist held in a second XML file and writes the result to an
 * output path. Main reads the -i:, -o: and -f: switches, builds an ETFilter and calls Filter,
 * which loads both documents and walks four known top-level sections. FilterElements drops child
 * nodes whose name has no match under the filter root, strips unlisted attributes through
 * FilterAttributes, and recurses into the names IsHierarchicalNode accepts. The output is saved
 * only when no step reports failure; the process exits with 0 on success, 1 on bad arguments and 2
 * on a filtering failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace ETFilter
{
    internal class ETFilter
    {
        private XmlDocument  m_FilterXmlDoc;
        private XmlNode      m_FilterRoot;
        private XmlDocument  m_InputXmlDoc;
        private String       m_InFile  = "";
        private String       m_OutFile = "";
        private String       m_FilterFile = "";

        public ETFilter(String _InFile, String _OutFile, String _FilterFile)
        {
            m_InFile = _InFile;
            m_OutFile = _OutFile;
            m_FilterFile = _FilterFile;
        }

        private static HashSet<String> s_HierarchicalElements;

        private static void Main(String[] args)
        {
            String InFile = "";
            String OutFile = "";
            String FilterFile = "";
            foreach (String a in args)
            {
                // Arguments shorter than four characters, not starting with '-', or lacking ':' at
                // index 2 are ignored; for "-i:a.xml" the key is 'i' and Substring(3) yields
                // "a.xml". A repeated switch overwrites the earlier value.
                if (a.Length < 4 || a[0] != '-' || a[2] != ':')
                {
                }
                else
                {
                    char c = a[1];
                    char tmp = c;
                    switch (tmp)
                    {
                        case 'I':
                        case 'i':
                            InFile = a.Substring(3);
                            // A missing input or filter file is reset to empty so the usage check
                            // below rejects it; the output file need not exist yet.
                            if (!File.Exists(InFile)) InFile = "";
                            continue;
                        case 'O':
                        case 'o':
                            OutFile = a.Substring(3);
                            continue;
                        case 'F':
                        case 'f':
                            FilterFile = a.Substring(3);
                            if (!File.Exists(FilterFile)) FilterFile = "";
                            continue;
                    }
                }
            }
            if (String.IsNullOrEmpty(InFile) || String.IsNullOrEmpty(OutFile) || String.IsNullOrEmpty(FilterFile))
            {
                MessageBox.Show("Usage:\n\tETFilter -i:<Input File> -o:<Output File> -f:<Filter File>");
                Environment.Exit(1);
                return;
            }
            {
                ETFilter Converter = new ETFilter(InFile, OutFile, FilterFile);
                if (!Converter.Filter())
                {
                    Environment.Exit(2);
                    return;
                }
                Environment.Exit(0);
            }
        }

        private Boolean Filter()
        {
            Boolean bResult = true;

            try
            {
                m_InputXmlDoc     = new XmlDocument();
                // With a null resolver, external resources referenced by either document are not
                // fetched while loading.
                m_InputXmlDoc.XmlResolver = null;
                m_InputXmlDoc.Load(m_InFile);

                m_FilterXmlDoc = new XmlDocument();
                m_FilterXmlDoc.XmlResolver = null;
                m_FilterXmlDoc.Load(m_FilterFile);
                // FilterElements reads this root, so it must be set before any filtering starts.
                m_FilterRoot = m_FilterXmlDoc.DocumentElement;

                XmlElement rootNode = m_InputXmlDoc.DocumentElement;
                // Only these four direct children of the input root are filtered; any other child
                // is kept with its whole subtree unchanged.
                foreach (XmlNode node in rootNode.ChildNodes)
                {
                    if (node.Name == "COMPONENTS")
                    {
                        if (!FilterElements(node, "PDE/COMPONENTS"))
                        {
                            bResult = false;
                        }
                    }
                    else if (node.Name == "LAYOUT")
                    {
                        if (!FilterElements(node, "PDE/LAYOUT"))
                        {
                            bResult = false;
                        }
                    }
                    else if (node.Name == "DIRECTED")
                    {
                        if (!FilterElements(node, "PDE/DIRECTED"))
                        {
                            bResult = false;
                        }
                    }
                    else if (node.Name == "CONNECTIONS")
                    {
                        if (!FilterElements(node, "PDE/CONNECTIONS"))
                        {
                            bResult = false;
                        }
                    }
                    else
                    {
                        //Do nothing, 
                        //we don't know what this element is - it may
                        //represent a new version of our format, so skip it. 
                    }
                }

                if (bResult)
                {
                    // The document is written only when every section filtered without failure.
                    m_InputXmlDoc.Save(m_OutFile);
                }
            }
            catch
            {
                // Any exception, such as an unreadable file or malformed XML, turns into a false
                // result and an exit code of 2.
                return false;
            }

            return bResult;
        }

        private Boolean FilterElements(XmlNode Parent, String Path)
        {
            Boolean bResult = true;
            try
            {
                XmlNode Child = Parent.FirstChild;
                while (Child != null)
                {
                    // The child's name is used as an XPath relative to the filter root, so allowed
                    // element names are direct children of that root at every depth. Non-element
                    // nodes such as text or comments get no match and are removed.
                    XmlNode FilterNode = Child.NodeType == XmlNodeType.Element ? m_FilterRoot.SelectSingleNode(Child.Name) : null;
                    if (FilterNode != null)
                    {
                        if (!FilterAttributes(Child, FilterNode, Path))
                        {
                            bResult = false;
                        }

                        // Only CXNETWORK and CXMOTOR children are descended into; other kept
                        // elements keep their inner content unfiltered.
                        if (IsHierarchicalNode(Child.Name)) 
                        {
                            if (!FilterElements(Child, Path))
                            {
                                bResult = false;
                            }
                        }

                        Child = Child.NextSibling;
                    }
                    else
                    {
                        XmlNode toBeDeleted = Child;
                        // The next sibling is read before removal, since the removed node no
                        // longer links to the rest of the list.
                        Child = Child.NextSibling;
                        Parent.RemoveChild(toBeDeleted);
                    }
                }
            }
            catch
            {
                return false;
            }
            return bResult;
        }

        private static Boolean IsHierarchicalNode(String NodeName)
        {
            // The set is built on first use and reused by every later call.
            if (s_HierarchicalElements == null)
            {
                s_HierarchicalElements = new HashSet<String>();
                s_HierarchicalElements.Add("CXNETWORK");
                s_HierarchicalElements.Add("CXMOTOR");
            }
            return s_HierarchicalElements.Contains(NodeName);
        }

        private Boolean FilterAttributes(XmlNode Parent, XmlNode FilterNode, String Path)
        {
            Boolean bResult = true;
            try
            {
                var RemoveColl = new HashSet<XmlAttribute>();
                // Attributes are only collected here and removed in a second loop, because
                // removing from the collection while enumerating it would throw.
                foreach (XmlAttribute Att in Parent.Attributes)
                {
                    // An attribute survives only if the filter element has a child element of the
                    // same name; for example, a filter element CXMOTOR containing an element Speed
                    // keeps a Speed attribute on CXMOTOR elements.
                    XmlNode FilterAtt = FilterNode.SelectSingleNode(Att.Name);
                    if (FilterAtt == null)
                    {
                        RemoveColl.Add(Att);
                    }
                }
                foreach (XmlAttribute Att in RemoveColl)
                {
                    Parent.Attributes.Remove(Att);
                }
            }
            catch
            {
                // A failure here, such as a name that is not a valid XPath, makes the caller
                // report failure and the output is not saved.
                return false;
            }
            return bResult;
        }

    }
}

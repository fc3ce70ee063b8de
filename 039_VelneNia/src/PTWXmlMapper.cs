/*
 * Two small holders: ColToXmlMap pairs a column name with an XML element name, and EtapXmlToCol
 * starts with an empty-string entry for every NorritixLVCBXmlElem value.
 */
using System;
using System.Collections.Generic;

namespace VelneNia
{
    public class ColToXmlMap
    {
        public string ColName;
        public string XlmElem;

        public ColToXmlMap(string colname, string xmlelem)
        {
            ColName = colname;
            XlmElem = xmlelem;
        }
    }
    public class EtapXmlToCol
    {
        public Dictionary<NorritixLVCBXmlElem, string> m_XmlElemValue_Dict;
        public EtapXmlToCol()
        {
            // Pre-filling every enum member lets lookups or assignments by any member succeed
            // without a ContainsKey check.
            m_XmlElemValue_Dict = new Dictionary<NorritixLVCBXmlElem, string>();
            foreach (NorritixLVCBXmlElem val in Enum.GetValues(typeof(NorritixLVCBXmlElem)))
            {
                m_XmlElemValue_Dict.Add(val, string.Empty);
            }
        }
    }
}

/*
 * Describes one column of a rule as a name, type, position, value type and value, each stored as
 * an XML attribute when serialized.
 */
using System;
using System.Xml.Serialization;

namespace BrivoLor
{
    [Serializable]
    public class RuleColumn
    {
        /// <summary>
        /// These defaults, empty strings and position -1, make a parameterless instance fail
        /// IsValid until the required fields are set.
        /// </summary>
        string m_Name = string.Empty;
        string m_Type = string.Empty;
        int m_Position = -1;
        string m_ValueType = string.Empty;
        string m_Value = string.Empty;

        public RuleColumn()
        {

        }

        /// <summary>
        /// Value stays empty; IsValid does not look at it.
        /// </summary>
        public RuleColumn(string Name, string Type, int Postition, string ValueType)
        {
            m_Name = Name;
            m_Type = Type;
            m_Position = Postition;
            m_ValueType = ValueType;
        }

        public RuleColumn(string Name, string Type, int Postition, string ValueType, string Value)
        {
            m_Name = Name;
            m_Type = Type;
            m_Position = Postition;
            m_ValueType = ValueType;
            m_Value = Value;
        }

        [XmlAttribute("Name")]
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }

        [XmlAttribute("Type")]
        public string Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        /// <summary>
        /// The XML attribute uses the same spelling as the property, so stored data must carry
        /// "Postition".
        /// </summary>
        [XmlAttribute("Postition")]
        public int Postition
        {
            get
            {
                return m_Position;
            }
            set
            {
                m_Position = value;
            }
        }

        [XmlAttribute("ValueType")]
        public string ValueType
        {
            get
            {
                return m_ValueType;
            }
            set
            {
                m_ValueType = value;
            }
        }        
        
        [XmlAttribute("Value")]
        public string Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }

        /// <summary>
        /// Requires a non-empty name, type and value type and a position of zero or more. For
        /// example, ("Width", "Text", 0, "int") passes, while the same values with position -1
        /// fail.
        /// </summary>
        internal bool IsValid()
        {
            return m_Name.Length > 0 && m_Type.Length > 0 && m_Position >= 0 && m_ValueType.Length > 0;
        }
    }
}

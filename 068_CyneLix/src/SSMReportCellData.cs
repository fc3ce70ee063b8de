/*
 * Holds one report cell: its row number, text value and colour. Equality and hashing use only the
 * row number and the value, so two cells that differ only in colour count as equal.
 */
using System;
using System.Xml.Serialization;

namespace CyneLix
{
    [Serializable]
    public class SSMReportCellData
    {
        protected long m_RowNo;
        protected string m_Value;
        protected uint m_Color;

        public SSMReportCellData()
        {
            m_Value = string.Empty;
        }

        ~SSMReportCellData()
        { 
        }

        public override bool Equals(object obj)
        {
            SSMReportCellData v = obj as SSMReportCellData;
            if (v == null)
            {
                return false;
            }
            if (m_RowNo == v.RowNo &&
                m_Value == v.Value)
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Consistent with Equals because Color is left out. A null Value, which the setter
            // allows, makes this throw.
            return m_RowNo.GetHashCode()
                + m_Value.GetHashCode();
        }

        [XmlAttribute]
        public long RowNo
        {
            get
            {
                return m_RowNo;
            }
            set
            {
                m_RowNo = value;
            }
        }

        [XmlAttribute]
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


        [XmlAttribute]
        public uint Color
        {
            get
            {
                return m_Color;
            }
            set
            {
                m_Color = value;
            }
        }

        /// <summary>
        /// Copies all three fields from another cell, including Color. A null argument changes
        /// nothing, and this instance is returned either way for chaining.
        /// </summary>
        public virtual SSMReportCellData Assign(SSMReportCellData another)
        {
            if (another != null)
            {
                RowNo = another.RowNo;
                Value = another.Value;
                Color = another.Color;
            }
            return this;
        }
    }
}

/*
 * Describes a report column heading by name, colour and cell type, with Text as the default type.
 * Two headings are equal exactly when their names are equal, and the hash comes from the name
 * alone.
 */
using System;
using System.Xml.Serialization;

namespace CyneLix
{
    [Serializable]
    public class SSMReportColumnHeading
    {
        protected string m_Name;
        protected uint m_Color;
        protected CellType m_CellType;

        public SSMReportColumnHeading()
        {
            m_Name = string.Empty;
            m_CellType = CellType.Text;
        }

        ~SSMReportColumnHeading()
        {
        }

        public override bool Equals(object obj)
        {
            SSMReportColumnHeading v = obj as SSMReportColumnHeading;
            if (v == null)
            {
                return false;
            }
            if (Name == v.Name)
            {
                return true;
            }
            return false;
        }
        public override int GetHashCode()
        {
            // Matches Equals, which compares only Name. If Name has been set to null, this call
            // throws.
            return Name.GetHashCode();
        }

        [XmlAttribute]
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

        [XmlAttribute]
        public CellType CellType
        {
            get
            {
                return m_CellType;
            }
            set
            {
                m_CellType = value;
            }
        }

        /// <summary>
        /// Copies the name, colour and cell type into this heading. A null argument leaves it
        /// unchanged, and this instance is returned either way.
        /// </summary>
        public virtual SSMReportColumnHeading Assign(SSMReportColumnHeading another)
        {
            if (another != null)
            {
                Name = another.Name;
                Color = another.Color;
                CellType = another.CellType;
            }
            return this;
        }
    }
}

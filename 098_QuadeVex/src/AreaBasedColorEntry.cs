/*
 * Holds one area-to-color pairing: a used flag, an area name and a color name, each behind a
 * read-write property. With XmlSerializer only the color name is written, as the AreaColor
 * attribute; IsUsed and AreaName are ignored, so a deserialized entry keeps the parameterless
 * constructor's false and empty values for them.
 */
using System;
using System.Windows.Forms;

namespace QuadeVex
{
    [System.Serializable]
    public class AreaBasedColorEntry
    { 
        protected bool m_IsUsed;
        protected string m_AreaName = string.Empty;
        protected string m_ColorName = string.Empty;

        public AreaBasedColorEntry()
        {
            m_IsUsed = false;
            m_AreaName = string.Empty;
            m_ColorName = string.Empty;
        }

        public AreaBasedColorEntry(bool flag, string areaName, string colorName)
        { 
            m_IsUsed = flag;
            m_AreaName = areaName;
            m_ColorName = colorName;
        }

        #region properties
        /// <summary>
        /// Every instance hashes to 0; with no Equals override here, equality stays by reference,
        /// and hashed collections put all entries in one bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsUsed
        {
            get
            {
                return m_IsUsed;
            }

            set
            {
                m_IsUsed = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string AreaName
        {
            get
            {
                return m_AreaName;
            }

            set
            {
                m_AreaName = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("AreaColor")]
        public string AreaColor
        {
            get
            {
                return m_ColorName;
            }

            set
            {
                m_ColorName = value;
            }
        }
        #endregion
    }
}

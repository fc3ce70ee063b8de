/*
 * Pairs a 16-bit sector type code with its name string through two plain read-write properties
 * that have no validation.
 */
using System;

namespace ZalsaZo
{
    public class SectorTypeDesc
    {
        private UInt16 m_SectorType;
        private string m_SectorTypeName;

        public UInt16 SectorType
        {
            get { return m_SectorType; }
            set { m_SectorType = value; }
        }
        public string SectorTypeName
        {
            get { return m_SectorTypeName; }
            set { m_SectorTypeName = value; }
        }
    }


}

/*
 * Stores the unit choice, one ResultPrecision and a ResultParameterFont for a quantity measured
 * only in $/kWhr. PrecisionResult uses that precision when Unit is DollarPerkWh, which is the
 * enum's sole member and default. The copy constructor and Equals handle the same fields.
 * XmlSerializer keeps Unit as an attribute and bypasses PrecisionResult.
 */
using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    [Serializable]
    public class IEARResultParameter
    {
        // Constantes
        public static String Name = "IEAR";

        // Variables membres
        protected IEAR_Units m_unit;
        /// <summary>
        /// This is the only precision slot. ResultPrecisionDollarPerkWh is its serialized accessor.
        /// </summary>
        protected ResultPrecision m_resultPrecisionDollarPerkWh;
        public ResultParameterFont m_RPFont;

        // Constructeurs
        public IEARResultParameter()
        {
            m_resultPrecisionDollarPerkWh = new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }
 
        /// <summary>
        /// The copy gets new ResultPrecision and font objects made from the source's. A null source
        /// throws NullReferenceException.
        /// </summary>
        public IEARResultParameter(IEARResultParameter theIEAR)
        {
            m_resultPrecisionDollarPerkWh = new ResultPrecision(theIEAR.m_resultPrecisionDollarPerkWh);
            m_unit = theIEAR.Unit;
            m_RPFont = new ResultParameterFont(theIEAR.m_RPFont);
        }

        /// <summary>
        /// Index 0 pairs with DollarPerkWh = 0.
        /// </summary>
        public String[] m_NameUnits = { "$/kWhr" };

        // Funcions to overload
        public Boolean Equals(IEARResultParameter IEAR)
        {
            // This overload does not override Object.Equals. Null returns false, and the font is
            // compared only after the unit and the precision match.
            Boolean retVal = false;

            if (IEAR != null)
            {
                retVal = m_unit == IEAR.m_unit &&
                         IEAR.ResultPrecisionDollarPerkWh.Equals(m_resultPrecisionDollarPerkWh);
                retVal = retVal && m_RPFont.Equals(IEAR.m_RPFont);
            }

            return retVal;
        }

        #region Cette section gère la précision

        //----- This section manage the precision
        [XmlIgnore()]
        public ResultPrecision PrecisionResult
        {
            get
            {
                // The getter returns null when Unit holds a value outside the enum.
                ResultPrecision retVal = null;
                switch (m_unit)
                {
                    case IEAR_Units.DollarPerkWh:
                        retVal = m_resultPrecisionDollarPerkWh;
                        break;
                }
                return retVal;
            }
            set
            {
                // For an out-of-enum Unit, nothing is assigned.
                switch (m_unit)
                {
                    case IEAR_Units.DollarPerkWh:
                        m_resultPrecisionDollarPerkWh = value;
                        break;
                }
            }
        }
        #endregion

        #region Cette section définie les unités soit les proporiétés et les variables membres
        //----- This section defines the units, the properties and the members variables
        public enum IEAR_Units
        {
            DollarPerkWh = 0
        }

        /// <summary>
        /// Unit is serialized as the attribute IEAR_Unit and chooses the slot.
        /// </summary>
        [XmlAttribute(AttributeName = "IEAR_Unit")]
        public IEAR_Units Unit
        {
            get { return m_unit; }
            set { m_unit = value; }
        }

        public String[] NameUnits // Constante
        {
            get { return m_NameUnits; }
        }

        public ResultPrecision ResultPrecisionDollarPerkWh
        {
            get { return m_resultPrecisionDollarPerkWh; }
            set { m_resultPrecisionDollarPerkWh = value; }
        }

        public ResultParameterFont RPFont
        {
            get { return m_RPFont; }
            set { m_RPFont = value; }
        }
        #endregion
    }
}

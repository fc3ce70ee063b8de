/*
 * Holds the unit choice, one ResultPrecision and a ResultParameterFont for a quantity measured
 * only in k$/yr. PrecisionResult maps to the precision field when Unit is kPerYr, the enum's
 * single member and default value. The copy constructor and Equals handle the same fields.
 * XmlSerializer persists Unit as an attribute and ignores PrecisionResult.
 */
using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    [Serializable]
    public class ECOSTResultParameter
    {
        // Constantes
        public static String Name = "ECOST";

        // Variables membres
        protected ECOST_Units m_unit;
        /// <summary>
        /// This is the single precision slot. ResultPrecisionkPerYr is its serializable accessor.
        /// </summary>
        protected ResultPrecision m_resultPrecisionkPerYr;
        public ResultParameterFont m_RPFont;

        // Constructeurs
        public ECOSTResultParameter()
        {
            m_resultPrecisionkPerYr = new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }
 
        /// <summary>
        /// The copy gets its own new ResultPrecision and font objects built from the source's. A
        /// null source throws NullReferenceException.
        /// </summary>
        public ECOSTResultParameter(ECOSTResultParameter theECOST)
        {
            m_resultPrecisionkPerYr = new ResultPrecision(theECOST.m_resultPrecisionkPerYr);
            m_unit = theECOST.Unit;
            m_RPFont = new ResultParameterFont(theECOST.m_RPFont);
        }

        /// <summary>
        /// Index 0 corresponds to kPerYr = 0.
        /// </summary>
        public String[] m_NameUnits = { "k$/yr" };

        // Funcions to overload
        public Boolean Equals(ECOSTResultParameter ECOST)
        {
            // This overload does not override Object.Equals, and null returns false. The font
            // comparison runs only if the unit and the precision are equal.
            Boolean retVal = false;

            if (ECOST != null)
            {
                retVal = m_unit == ECOST.m_unit &&
                         ECOST.ResultPrecisionkPerYr.Equals(m_resultPrecisionkPerYr);
                retVal = retVal && m_RPFont.Equals(ECOST.m_RPFont);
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
                // The getter returns null for any Unit value outside the enum.
                ResultPrecision retVal = null;
                switch (m_unit)
                {
                    case ECOST_Units.kPerYr:
                        retVal = m_resultPrecisionkPerYr;
                        break;
                }
                return retVal;
            }
            set
            {
                // An out-of-enum Unit leaves the field unchanged and ignores the value.
                switch (m_unit)
                {
                    case ECOST_Units.kPerYr:
                        m_resultPrecisionkPerYr = value;
                        break;
                }
            }
        }
        #endregion

        #region Cette section définie les unités soit les proporiétés et les variables membres
        //----- This section defines the units, the properties and the members variables
        public enum ECOST_Units
        {
            kPerYr = 0
        }

        /// <summary>
        /// Unit is serialized as the attribute ECOST_Unit and selects the precision slot.
        /// </summary>
        [XmlAttribute(AttributeName = "ECOST_Unit")]
        public ECOST_Units Unit
        {
            get { return m_unit; }
            set { m_unit = value; }
        }

        public String[] NameUnits // Constante
        {
            get { return m_NameUnits; }
        }

        public ResultPrecision ResultPrecisionkPerYr
        {
            get { return m_resultPrecisionkPerYr; }
            set { m_resultPrecisionkPerYr = value; }
        }

        public ResultParameterFont RPFont
        {
            get { return m_RPFont; }
            set { m_RPFont = value; }
        }
        #endregion
    }
}

/*
 * Holds the chosen unit, one ResultPrecision and a ResultParameterFont for a speed whose only unit
 * is km/h. PrecisionResult reads or replaces that precision when Unit is kmPerHour, the sole enum
 * member and default value 0, so a freshly built instance resolves at once. The copy constructor
 * and Equals follow the same fields, and XmlSerializer stores Unit as an attribute while skipping
 * PrecisionResult.
 */
using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    [Serializable]
    public class LinearSpeedResultParameter
    {
        // Constantes
        public static String Name = "Linear Speed";

        // Variables membres
        protected LinearSpeed_Units m_unit;
        /// <summary>
        /// This is the single precision slot. Serialization reaches it through
        /// ResultPrecisionkmPerHour.
        /// </summary>
        protected ResultPrecision m_resultPrecisionkmPerHour;
        public ResultParameterFont m_RPFont;

        // Constructeurs
        public LinearSpeedResultParameter()
        {
            m_resultPrecisionkmPerHour = new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }
 
        /// <summary>
        /// The copy constructor creates new precision and font objects from the source's instead of
        /// sharing references. A null argument throws.
        /// </summary>
        public LinearSpeedResultParameter(LinearSpeedResultParameter theSpeed)
        {
            m_resultPrecisionkmPerHour = new ResultPrecision(theSpeed.m_resultPrecisionkmPerHour);
            m_unit = theSpeed.Unit;
            m_RPFont = new ResultParameterFont(theSpeed.m_RPFont);
        }

        /// <summary>
        /// Index 0 corresponds to kmPerHour = 0.
        /// </summary>
        public String[] m_NameUnits = { "km/h" };

        // Funcions to overload
        public Boolean Equals(LinearSpeedResultParameter Speed)
        {
            // This overload does not override Object.Equals. A null argument yields false, and
            // short-circuiting skips the font comparison when the unit or the precision differs.
            Boolean retVal = false;

            if (Speed != null)
            {
                retVal = m_unit == Speed.m_unit &&
                         Speed.ResultPrecisionkmPerHour.Equals(m_resultPrecisionkmPerHour);
                retVal = retVal && m_RPFont.Equals(Speed.m_RPFont);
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
                // The getter returns null if Unit was cast to a value that no case handles.
                ResultPrecision retVal = null;
                switch (m_unit)
                {
                    case LinearSpeed_Units.kmPerHour:
                        retVal = m_resultPrecisionkmPerHour;
                        break;
                }
                return retVal;
            }
            set
            {
                // With an out-of-enum Unit, the value is not stored.
                switch (m_unit)
                {
                    case LinearSpeed_Units.kmPerHour:
                        m_resultPrecisionkmPerHour = value;
                        break;
                }
            }
        }
        #endregion

        #region Cette section définie les unités soit les proporiétés et les variables membres
        //----- This section defines the units, the properties and the members variables
        public enum LinearSpeed_Units
        {
            kmPerHour = 0
        }

        /// <summary>
        /// Unit is written as the attribute LinearSpeed_Unit and drives the PrecisionResult switch.
        /// </summary>
        [XmlAttribute(AttributeName = "LinearSpeed_Unit")]
        public LinearSpeed_Units Unit
        {
            get { return m_unit; }
            set { m_unit = value; }
        }

        public String[] NameUnits // Constante
        {
            get { return m_NameUnits; }
        }

        public ResultPrecision ResultPrecisionkmPerHour
        {
            get { return m_resultPrecisionkmPerHour; }
            set { m_resultPrecisionkmPerHour = value; }
        }

        public ResultParameterFont RPFont
        {
            get { return m_RPFont; }
            set { m_RPFont = value; }
        }
        #endregion
    }
}

/*
 * Stores the formatting settings for a quantity with only the unit hr: the chosen unit, one
 * ResultPrecision and a ResultParameterFont. PrecisionResult forwards reads and writes to that
 * precision only when Unit equals hr, which is the enum's sole member and its default value 0. A
 * new instance therefore starts with Unit = hr, and PrecisionResult works right away. The copy
 * constructor and Equals process the same three fields. XmlSerializer stores Unit as an attribute
 * and ignores PrecisionResult.
 */
using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    [Serializable]
    public class AverageOutageDurationResultParameter
    {
        // Constantes
        public static String Name = "Average Outage Duration";

        // Variables membres
        protected AverageOutageDuration_Units m_unit;
        /// <summary>
        /// This is the single precision slot. Its public property
        /// ResultPrecisionAverageOutageDuration is the form that XmlSerializer writes.
        /// </summary>
        protected ResultPrecision m_resultPrecisionAverageOutageDuration;
        public ResultParameterFont m_RPFont;

        // Constructeurs
        public AverageOutageDurationResultParameter()
        {
            m_resultPrecisionAverageOutageDuration = new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }
 
        /// <summary>
        /// The copy gets new ResultPrecision and ResultParameterFont objects constructed from the
        /// source's, so it does not share them with the source. Passing null throws
        /// NullReferenceException.
        /// </summary>
        public AverageOutageDurationResultParameter(AverageOutageDurationResultParameter theAverageOutageDuration)
        {
            m_resultPrecisionAverageOutageDuration = new ResultPrecision(theAverageOutageDuration.m_resultPrecisionAverageOutageDuration);
            m_unit = theAverageOutageDuration.Unit;
            m_RPFont = new ResultParameterFont(theAverageOutageDuration.m_RPFont);
        }

        /// <summary>
        /// Index 0 lines up with hr = 0. Every instance, copies included, gets a fresh array from
        /// this initializer.
        /// </summary>
        public String[] m_NameUnits = { "hr" };

        // Funcions to overload
        public Boolean Equals(AverageOutageDurationResultParameter AverageOutageDuration)
        {
            // This overload is not an override of Object.Equals, so callers typed as object do not
            // reach it. A null argument gives false, and short-circuiting skips the font check
            // once the unit or the precision differs.
            Boolean retVal = false;

            if (AverageOutageDuration != null)
            {
                retVal = m_unit == AverageOutageDuration.m_unit &&
                         AverageOutageDuration.ResultPrecisionAverageOutageDuration.Equals(m_resultPrecisionAverageOutageDuration);
                retVal = retVal && m_RPFont.Equals(AverageOutageDuration.m_RPFont);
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
                // The getter returns null instead of a slot if Unit holds a value outside the
                // enum.
                ResultPrecision retVal = null;
                switch (m_unit)
                {
                    case AverageOutageDuration_Units.hr:
                        retVal = m_resultPrecisionAverageOutageDuration;
                        break;
                }
                return retVal;
            }
            set
            {
                // If Unit is outside the enum, the incoming value is not stored.
                switch (m_unit)
                {
                    case AverageOutageDuration_Units.hr:
                        m_resultPrecisionAverageOutageDuration = value;
                        break;
                }
            }
        }
        #endregion

        #region Cette section définie les unités soit les proporiétés et les variables membres
        //----- This section defines the units, the properties and the members variables
        public enum AverageOutageDuration_Units
        {
            hr = 0
        }

        /// <summary>
        /// Unit is serialized as the attribute AverageOutageDuration_Unit. It is the key that
        /// PrecisionResult switches on.
        /// </summary>
        [XmlAttribute(AttributeName = "AverageOutageDuration_Unit")]
        public AverageOutageDuration_Units Unit
        {
            get { return m_unit; }
            set { m_unit = value; }
        }

        public String[] NameUnits // Constante
        {
            get { return m_NameUnits; }
        }

        public ResultPrecision ResultPrecisionAverageOutageDuration
        {
            get { return m_resultPrecisionAverageOutageDuration; }
            set { m_resultPrecisionAverageOutageDuration = value; }
        }

        public ResultParameterFont RPFont
        {
            get { return m_RPFont; }
            set { m_RPFont = value; }
        }
        #endregion
    }
}

/*
 * Holds the formatting settings for one result quantity that has a single unit, hr/yr: the
 * selected unit, a ResultPrecision for that unit and a ResultParameterFont. PrecisionResult sends
 * reads and writes to the precision field chosen by Unit, so Unit should hold its final value
 * before PrecisionResult is used. The copy constructor and Equals visit the same fields, so any
 * new field has to be added to both. XmlSerializer writes Unit as an attribute and skips
 * PrecisionResult, so the precision travels through ResultPrecisionHrPerYr.
 */
using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    [Serializable]
    public class AnnualOutageDurationResultParameter
    {
        // Constantes
        public static String Name = "Annual Outage Duration";

        // Variables membres
        protected AnnualOutageDuration_Units m_unit;
        /// <summary>
        /// This is the only precision slot, because the enum has one member; PrecisionResult
        /// resolves here whenever Unit is hrPerYr.
        /// </summary>
        protected ResultPrecision m_resultPrecisionHrPerYr;
        public ResultParameterFont m_RPFont;

        // Constructeurs
        public AnnualOutageDurationResultParameter()
        {
            m_resultPrecisionHrPerYr = new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }
 
        /// <summary>
        /// The copy gets new ResultPrecision and ResultParameterFont objects built from the
        /// source's, so assigning the copy's fields later leaves the source's objects alone. A null
        /// source throws NullReferenceException on the first field read.
        /// </summary>
        public AnnualOutageDurationResultParameter(AnnualOutageDurationResultParameter theAnnualOutageDuration)
        {
            m_resultPrecisionHrPerYr = new ResultPrecision(theAnnualOutageDuration.m_resultPrecisionHrPerYr);
            m_unit = theAnnualOutageDuration.Unit;
            m_RPFont = new ResultParameterFont(theAnnualOutageDuration.m_RPFont);
        }

        /// <summary>
        /// Each index matches an enum value: hrPerYr = 0 maps to "hr/yr". The field initializer
        /// runs for every constructor, so copies get their own array.
        /// </summary>
        public String[] m_NameUnits = { "hr/yr" };

        // Funcions to overload
        public Boolean Equals(AnnualOutageDurationResultParameter AnnualOutageDuration)
        {
            // This overload takes this class and does not override Object.Equals. A null argument
            // returns false, and the font is compared only when the unit and the precision already
            // match.
            Boolean retVal = false;

            if (AnnualOutageDuration != null)
            {
                retVal = m_unit == AnnualOutageDuration.m_unit &&
                         AnnualOutageDuration.ResultPrecisionHrPerYr.Equals(m_resultPrecisionHrPerYr);
                retVal = retVal && m_RPFont.Equals(AnnualOutageDuration.m_RPFont);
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
                // The result starts as null, so a Unit holding a cast value outside the enum makes
                // the getter return null.
                ResultPrecision retVal = null;
                switch (m_unit)
                {
                    case AnnualOutageDuration_Units.hrPerYr:
                        retVal = m_resultPrecisionHrPerYr;
                        break;
                }
                return retVal;
            }
            set
            {
                // An out-of-enum Unit matches no case, and the assigned value is not stored
                // anywhere.
                switch (m_unit)
                {
                    case AnnualOutageDuration_Units.hrPerYr:
                        m_resultPrecisionHrPerYr = value;
                        break;
                }
            }
        }
        #endregion

        #region Cette section définie les unités soit les proporiétés et les variables membres
        //----- This section defines the units, the properties and the members variables
        public enum AnnualOutageDuration_Units
        {
            hrPerYr = 0
        }

        /// <summary>
        /// Unit is written as the attribute AnnualOutageDuration_Unit. After deserialization, its
        /// value picks the slot that PrecisionResult exposes.
        /// </summary>
        [XmlAttribute(AttributeName = "AnnualOutageDuration_Unit")]
        public AnnualOutageDuration_Units Unit
        {
            get { return m_unit; }
            set { m_unit = value; }
        }

        public String[] NameUnits // Constante
        {
            get { return m_NameUnits; }
        }

        /// <summary>
        /// This is the serializable route to the precision, because PrecisionResult is marked
        /// XmlIgnore.
        /// </summary>
        public ResultPrecision ResultPrecisionHrPerYr
        {
            get { return m_resultPrecisionHrPerYr; }
            set { m_resultPrecisionHrPerYr = value; }
        }

        public ResultParameterFont RPFont
        {
            get { return m_RPFont; }
            set { m_RPFont = value; }
        }
        #endregion
    }
}

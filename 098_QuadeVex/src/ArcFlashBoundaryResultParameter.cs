/*
 * Keeps a separate ResultPrecision for feet and for meters, the unit currently chosen, and a
 * ResultParameterFont. PrecisionResult exposes only the precision that belongs to Unit. Switching
 * Unit changes which slot is read or written without discarding the other. For example, with Unit
 * = Meter, setting PrecisionResult replaces m_resultPrecisionMeter and leaves the feet precision
 * as it was. The copy constructor and Equals cover the same fields, and XmlSerializer skips
 * PrecisionResult in favour of the two per-unit properties.
 */
using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    public class ArcFlashBoundaryResultParameter
    {
        // Constantes
        public static String Name = "Arc Flash Boundary";

        // Variables membres
        protected ArcFlashBoundary_Units m_unit;
        /// <summary>
        /// Both units keep their own precision, so returning to Feet brings back the precision that
        /// was set earlier for feet.
        /// </summary>
        protected ResultPrecision m_resultPrecisionFeet;
        protected ResultPrecision m_resultPrecisionMeter;
        public ResultParameterFont m_RPFont;

        // Constructeurs
        public ArcFlashBoundaryResultParameter()
        {
            m_resultPrecisionFeet = new ResultPrecision();
            m_resultPrecisionMeter = new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }
 
        /// <summary>
        /// Each ResultPrecision and the font are rebuilt with new from the source, so the copy
        /// shares none of those objects with the source. A null source throws on the first field
        /// read.
        /// </summary>
        public ArcFlashBoundaryResultParameter(ArcFlashBoundaryResultParameter theArcFlashBoundary)
        {
            m_resultPrecisionFeet = new ResultPrecision(theArcFlashBoundary.m_resultPrecisionFeet);
            m_resultPrecisionMeter = new ResultPrecision(theArcFlashBoundary.m_resultPrecisionMeter);
            m_unit = theArcFlashBoundary.Unit;
            m_RPFont = new ResultParameterFont(theArcFlashBoundary.m_RPFont);
        }

        /// <summary>
        /// Array indices follow the enum: Feet = 0 gives "Feet" and Meter = 1 gives "Meter". A new
        /// unit needs an entry at its enum value.
        /// </summary>
        public String[] m_NameUnits = { "Feet", "Meter" };

        // Funcions to overload
        public Boolean Equals(ArcFlashBoundaryResultParameter ArcFlashBoundary)
        {
            // This overload does not override Object.Equals, and null returns false. Both
            // precisions are compared, including the one Unit does not select, so two objects that
            // show the same precision can still be unequal.
            Boolean retVal = false;

            if (ArcFlashBoundary != null)
            {
                retVal = m_unit == ArcFlashBoundary.m_unit &&
                         ArcFlashBoundary.ResultPrecisionFeet.Equals(m_resultPrecisionFeet) &&
                         ArcFlashBoundary.ResultPrecisionMeter.Equals(m_resultPrecisionMeter);
                retVal = retVal && m_RPFont.Equals(ArcFlashBoundary.m_RPFont);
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
                // The result stays null when Unit holds a cast value that matches neither case.
                ResultPrecision retVal = null;
                switch (m_unit)
                {
                    case ArcFlashBoundary_Units.Feet:
                        retVal = m_resultPrecisionFeet;
                        break;
                    case ArcFlashBoundary_Units.Meter:
                        retVal = m_resultPrecisionMeter;
                        break;
                }
                return retVal;
            }
            set
            {
                // With an out-of-enum Unit, no case runs and the value is discarded.
                switch (m_unit)
                {
                    case ArcFlashBoundary_Units.Feet:
                        m_resultPrecisionFeet = value;
                        break;
                    case ArcFlashBoundary_Units.Meter:
                        m_resultPrecisionMeter = value;
                        break;
                }
            }
        }
        #endregion

        #region Cette section définie les unités soit les proporiétés et les variables membres
        //----- This section defines the units, the properties and the members variables
        public enum ArcFlashBoundary_Units
        {
            Feet = 0,
            Meter = 1
        }

        /// <summary>
        /// Unit is serialized as the attribute ArcFlashBoundary_Unit. Its value decides which of
        /// the two precision fields PrecisionResult reaches.
        /// </summary>
        [XmlAttribute(AttributeName = "ArcFlashBoundary_Unit")]
        public ArcFlashBoundary_Units Unit
        {
            get { return m_unit; }
            set { m_unit = value; }
        }

        public String[] NameUnits // Constante
        {
            get { return m_NameUnits; }
        }

        public ResultPrecision ResultPrecisionFeet
        {
            get { return m_resultPrecisionFeet; }
            set { m_resultPrecisionFeet = value; }
        }

        public ResultPrecision ResultPrecisionMeter
        {
            get { return m_resultPrecisionMeter; }
            set { m_resultPrecisionMeter = value; }
        }

        public ResultParameterFont RPFont
        {
            get { return m_RPFont; }
            set { m_RPFont = value; }
        }
        #endregion
    }
}

/*
 * Keeps separate ResultPrecision objects for feet and meters, the unit currently chosen, and a
 * ResultParameterFont. PrecisionResult reads or writes only the precision that matches Unit, so
 * changing Unit switches slots while both values survive. For example, with Unit = Feet, assigning
 * PrecisionResult replaces m_resultPrecisionFeet, and the meter precision is kept for a later
 * switch. The copy constructor and Equals walk every field, and XmlSerializer writes the per-unit
 * properties instead of PrecisionResult.
 */
using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    [Serializable]
    public class ElevationResultParameter
    {
        // Constantes
        public static String Name = "Elevation";

        // Variables membres
        protected Elevation_Units m_unit;
        /// <summary>
        /// Each unit has its own slot, so a precision set for one unit does not carry over to the
        /// other.
        /// </summary>
        protected ResultPrecision m_resultPrecisionFeet;
        protected ResultPrecision m_resultPrecisionMeter;
        public ResultParameterFont m_RPFont;

        // Constructeurs
        public ElevationResultParameter()
        {
            m_resultPrecisionFeet = new ResultPrecision();
            m_resultPrecisionMeter = new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }
 
        /// <summary>
        /// Both precisions and the font are rebuilt with new from the source's objects, so no
        /// reference is shared with the source. A null source throws.
        /// </summary>
        public ElevationResultParameter(ElevationResultParameter theElevation)
        {
            m_resultPrecisionFeet = new ResultPrecision(theElevation.m_resultPrecisionFeet);
            m_resultPrecisionMeter = new ResultPrecision(theElevation.m_resultPrecisionMeter);
            m_unit = theElevation.Unit;
            m_RPFont = new ResultParameterFont(theElevation.m_RPFont);
        }

        /// <summary>
        /// The order follows the enum values: Feet = 0 is "Feet" and Meter = 1 is "Meter".
        /// </summary>
        public String[] m_NameUnits = { "Feet", "Meter" };

        // Funcions to overload
        public Boolean Equals(ElevationResultParameter Elevation)
        {
            // This overload does not override Object.Equals. Null returns false, and both
            // precisions are compared whatever Unit is, so a difference in the unselected unit
            // still makes the objects unequal.
            Boolean retVal = false;

            if (Elevation != null)
            {
                retVal = m_unit == Elevation.m_unit &&
                         Elevation.ResultPrecisionFeet.Equals(m_resultPrecisionFeet) &&
                         Elevation.ResultPrecisionMeter.Equals(m_resultPrecisionMeter);
                retVal = retVal && m_RPFont.Equals(Elevation.m_RPFont);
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
                // The getter yields null if Unit is a cast value that is neither Feet nor Meter.
                ResultPrecision retVal = null;
                switch (m_unit)
                {
                    case Elevation_Units.Feet:
                        retVal = m_resultPrecisionFeet;
                        break;
                    case Elevation_Units.Meter:
                        retVal = m_resultPrecisionMeter;
                        break;
                }
                return retVal;
            }
            set
            {
                // An out-of-enum Unit matches neither case, and the value is discarded.
                switch (m_unit)
                {
                    case Elevation_Units.Feet:
                        m_resultPrecisionFeet = value;
                        break;
                    case Elevation_Units.Meter:
                        m_resultPrecisionMeter = value;
                        break;
                }
            }
        }
        #endregion

        #region Cette section définie les unités soit les proporiétés et les variables membres
        //----- This section defines the units, the properties and the members variables
        public enum Elevation_Units
        {
            Feet = 0,
            Meter = 1
        }

        /// <summary>
        /// Unit is written as the attribute Elevation_Unit and picks the slot PrecisionResult uses.
        /// </summary>
        [XmlAttribute(AttributeName = "Elevation_Unit")]
        public Elevation_Units Unit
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

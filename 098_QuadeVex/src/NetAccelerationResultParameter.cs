/*
 * Keeps the chosen unit, one ResultPrecision and a ResultParameterFont for an acceleration whose
 * only unit is m/s^2. PrecisionResult returns or replaces that precision when Unit is
 * MeterPerSecondSquare, the enum's single member and default value 0. The copy constructor and
 * Equals visit the same fields, so a new field must be handled in both. XmlSerializer persists
 * Unit as an attribute and the precision through ResultPrecisionMeterPerSecondSquare, ignoring
 * PrecisionResult.
 */
using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    [Serializable]
    public class NetAccelerationResultParameter
    {
        // Constantes
        public static String Name = "Net Acceleration";

        // Variables membres
        protected NetAcceleration_Units m_unit;
        /// <summary>
        /// This is the single precision slot behind PrecisionResult and
        /// ResultPrecisionMeterPerSecondSquare.
        /// </summary>
        protected ResultPrecision m_resultPrecisionMeterPerSecondSquare;
        public ResultParameterFont m_RPFont;

        // Constructeurs
        public NetAccelerationResultParameter()
        {
            m_resultPrecisionMeterPerSecondSquare = new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }
 
        /// <summary>
        /// The precision and the font are rebuilt with new from the source's objects, so the copy
        /// holds its own references. A null source throws on the first field read.
        /// </summary>
        public NetAccelerationResultParameter(NetAccelerationResultParameter theNetAcceleration)
        {
            m_resultPrecisionMeterPerSecondSquare = new ResultPrecision(theNetAcceleration.m_resultPrecisionMeterPerSecondSquare);
            m_unit = theNetAcceleration.Unit;
            m_RPFont = new ResultParameterFont(theNetAcceleration.m_RPFont);
        }

        /// <summary>
        /// Index 0 lines up with MeterPerSecondSquare = 0. The initializer gives each instance,
        /// including copies, a fresh array.
        /// </summary>
        public String[] m_NameUnits = { "m/s^2" };

        // Funcions to overload
        public Boolean Equals(NetAccelerationResultParameter NetAcceleration)
        {
            // This overload does not override Object.Equals. A null argument returns false, and
            // the font is compared only when the unit and the precision already match.
            Boolean retVal = false;

            if (NetAcceleration != null)
            {
                retVal = m_unit == NetAcceleration.m_unit &&
                         NetAcceleration.ResultPrecisionMeterPerSecondSquare.Equals(m_resultPrecisionMeterPerSecondSquare);
                retVal = retVal && m_RPFont.Equals(NetAcceleration.m_RPFont);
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
                // The getter returns null when Unit holds a cast value outside the enum.
                ResultPrecision retVal = null;
                switch (m_unit)
                {
                    case NetAcceleration_Units.MeterPerSecondSquare:
                        retVal = m_resultPrecisionMeterPerSecondSquare;
                        break;
                }
                return retVal;
            }
            set
            {
                // An out-of-enum Unit matches no case, so the value is not kept.
                switch (m_unit)
                {
                    case NetAcceleration_Units.MeterPerSecondSquare:
                        m_resultPrecisionMeterPerSecondSquare = value;
                        break;
                }
            }
        }
        #endregion

        #region Cette section définie les unités soit les proporiétés et les variables membres
        //----- This section defines the units, the properties and the members variables
        public enum NetAcceleration_Units
        {
            MeterPerSecondSquare = 0
        }

        /// <summary>
        /// Unit is written as the attribute NetAcceleration_Unit and is the key that
        /// PrecisionResult switches on.
        /// </summary>
        [XmlAttribute(AttributeName = "NetAcceleration_Unit")]
        public NetAcceleration_Units Unit
        {
            get { return m_unit; }
            set { m_unit = value; }
        }

        public String[] NameUnits // Constante
        {
            get { return m_NameUnits; }
        }

        public ResultPrecision ResultPrecisionMeterPerSecondSquare
        {
            get { return m_resultPrecisionMeterPerSecondSquare; }
            set { m_resultPrecisionMeterPerSecondSquare = value; }
        }

        public ResultParameterFont RPFont
        {
            get { return m_RPFont; }
            set { m_RPFont = value; }
        }
        #endregion
    }
}

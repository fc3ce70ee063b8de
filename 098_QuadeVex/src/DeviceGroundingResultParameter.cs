/*
 * Groups the chosen unit, one ResultPrecision and a ResultParameterFont for a result whose only
 * unit entry is labelled "Device Grounding". PrecisionResult returns or replaces the precision
 * only when Unit is DeviceGrounding, the enum's single member and default value. The copy
 * constructor and Equals walk the unit, the precision and the font in turn, so a new field needs
 * handling in both. XmlSerializer writes Unit as an attribute and skips PrecisionResult.
 */
using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    [Serializable]
    public class DeviceGroundingResultParameter
    {
        // Constantes
        public static String Name = "Device Grounding";

        // Variables membres
        protected DeviceGrounding_Units m_unit;
        /// <summary>
        /// This is the only precision held. ResultPrecisionDeviceGrounding exposes it directly for
        /// serialization.
        /// </summary>
        protected ResultPrecision m_resultPrecisionDeviceGrounding;
        public ResultParameterFont m_RPFont;

        // Constructeurs
        public DeviceGroundingResultParameter()
        {
            m_resultPrecisionDeviceGrounding = new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }
 
        /// <summary>
        /// The copy constructor builds new ResultPrecision and font objects from the source's
        /// instead of sharing references. A null argument throws on the first field read.
        /// </summary>
        public DeviceGroundingResultParameter(DeviceGroundingResultParameter theDeviceGrounding)
        {
            m_resultPrecisionDeviceGrounding = new ResultPrecision(theDeviceGrounding.m_resultPrecisionDeviceGrounding);
            m_unit = theDeviceGrounding.Unit;
            m_RPFont = new ResultParameterFont(theDeviceGrounding.m_RPFont);
        }

        /// <summary>
        /// The single entry sits at index 0, matching DeviceGrounding = 0 in the enum below.
        /// </summary>
        public String[] m_NameUnits = { "Device Grounding" };

        // Funcions to overload
        public Boolean Equals(DeviceGroundingResultParameter deviceGrounding)
        {
            // This overload does not override Object.Equals. It returns false for null and
            // compares the font only after the unit and the precision match.
            Boolean retVal = false;

            if (deviceGrounding != null)
            {
                retVal = m_unit == deviceGrounding.m_unit &&
                         deviceGrounding.ResultPrecisionDeviceGrounding.Equals(m_resultPrecisionDeviceGrounding);
                retVal = retVal && m_RPFont.Equals(deviceGrounding.m_RPFont);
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
                // The value stays null when Unit holds a cast value that no case covers.
                ResultPrecision retVal = null;
                switch (m_unit)
                {
                    case DeviceGrounding_Units.DeviceGrounding:
                        retVal = m_resultPrecisionDeviceGrounding;
                        break;
                }
                return retVal;
            }
            set
            {
                // No case matches an out-of-enum Unit, so the assigned precision is dropped.
                switch (m_unit)
                {
                    case DeviceGrounding_Units.DeviceGrounding:
                        m_resultPrecisionDeviceGrounding = value;
                        break;
                }
            }
        }
        #endregion

        #region Cette section définie les unités soit les proporiétés et les variables membres
        //----- This section defines the units, the properties and the members variables
        public enum DeviceGrounding_Units
        {
            DeviceGrounding = 0
        }

        /// <summary>
        /// Unit is written as the attribute DeviceGrounding_Unit. PrecisionResult uses it to pick
        /// the field.
        /// </summary>
        [XmlAttribute(AttributeName = "DeviceGrounding_Unit")]
        public DeviceGrounding_Units Unit
        {
            get { return m_unit; }
            set { m_unit = value; }
        }

        public String[] NameUnits // Constante
        {
            get { return m_NameUnits; }
        }

        public ResultPrecision ResultPrecisionDeviceGrounding
        {
            get { return m_resultPrecisionDeviceGrounding; }
            set { m_resultPrecisionDeviceGrounding = value; }
        }

        public ResultParameterFont RPFont
        {
            get { return m_RPFont; }
            set { m_RPFont = value; }
        }
        #endregion
    }
}

/*
 * Stores the chosen unit, a ResultPrecision and a ResultParameterFont for a distance measured only
 * in km. PrecisionResult maps to the km precision when Unit is km, the enum's single member and
 * default. The public accessor for that precision is named ResultPrecisionLocationDistance rather
 * than after the field, so that name is the one XmlSerializer writes. The copy constructor and
 * Equals handle the same three fields.
 */
using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    [Serializable]
    public class LocationDistanceResultParameter
    {
        // Constantes
        public static String Name = "Location/Distance";

        // Variables membres
        protected LocationDistance_Units m_unit;
        /// <summary>
        /// This is the only precision slot. Outside the class it is reached as
        /// ResultPrecisionLocationDistance, not under a km name.
        /// </summary>
        protected ResultPrecision m_resultPrecisionkm;
        public ResultParameterFont m_RPFont;

        // Constructeurs
        public LocationDistanceResultParameter()
        {
            m_resultPrecisionkm = new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }
 
        /// <summary>
        /// The copy gets new precision and font objects built from the source's. A null source
        /// throws NullReferenceException.
        /// </summary>
        public LocationDistanceResultParameter(LocationDistanceResultParameter theLocationDistance)
        {
            m_resultPrecisionkm = new ResultPrecision(theLocationDistance.m_resultPrecisionkm);
            m_unit = theLocationDistance.Unit;
            m_RPFont = new ResultParameterFont(theLocationDistance.m_RPFont);
        }

        /// <summary>
        /// Index 0 matches km = 0.
        /// </summary>
        public String[] m_NameUnits = { "km" };

        // Funcions to overload
        public Boolean Equals(LocationDistanceResultParameter LocationDistance)
        {
            // This overload does not override Object.Equals. Null returns false, and the
            // argument's ResultPrecisionLocationDistance is compared against this object's km
            // field, which is the same slot on both sides.
            Boolean retVal = false;

            if (LocationDistance != null)
            {
                retVal = m_unit == LocationDistance.m_unit &&
                         LocationDistance.ResultPrecisionLocationDistance.Equals(m_resultPrecisionkm);
                retVal = retVal && m_RPFont.Equals(LocationDistance.m_RPFont);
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
                // The getter stays null for any Unit outside the enum.
                ResultPrecision retVal = null;
                switch (m_unit)
                {
                    case LocationDistance_Units.km:
                        retVal = m_resultPrecisionkm;
                        break;
                }
                return retVal;
            }
            set
            {
                // An out-of-enum Unit matches no case, and the value is dropped.
                switch (m_unit)
                {
                    case LocationDistance_Units.km:
                        m_resultPrecisionkm = value;
                        break;
                }
            }
        }
        #endregion

        #region Cette section définie les unités soit les proporiétés et les variables membres
        //----- This section defines the units, the properties and the members variables
        public enum LocationDistance_Units
        {
            km = 0
        }

        /// <summary>
        /// Unit is serialized as the attribute LocationDistance_Unit and selects the slot.
        /// </summary>
        [XmlAttribute(AttributeName = "LocationDistance_Unit")]
        public LocationDistance_Units Unit
        {
            get { return m_unit; }
            set { m_unit = value; }
        }

        public String[] NameUnits // Constante
        {
            get { return m_NameUnits; }
        }

        /// <summary>
        /// The property name differs from the field m_resultPrecisionkm, but both refer to the same
        /// object.
        /// </summary>
        public ResultPrecision ResultPrecisionLocationDistance
        {
            get { return m_resultPrecisionkm; }
            set { m_resultPrecisionkm = value; }
        }

        public ResultParameterFont RPFont
        {
            get { return m_RPFont; }
            set { m_RPFont = value; }
        }
        #endregion
    }
}

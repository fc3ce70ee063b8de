/*
 * Keeps three ResultPrecision objects, one each for Wh, kWh and MWh, plus the chosen unit and a
 * ResultParameterFont. PrecisionResult routes to the one slot that Unit names, so each unit keeps
 * its own precision across unit changes. For example, with Unit = kWh, writing PrecisionResult
 * replaces only m_resultPrecisionkWh, and a later switch to MWh exposes the MWh value unchanged.
 * The copy constructor and Equals visit all three precisions and the font, and any new unit needs
 * a field, a case in both switch blocks, an enum member and a name entry.
 */
using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    [Serializable]
    public class EnergyResultParameter
    {
        // Constantes
        public static String Name = "Energy";

        // Variables membres
        protected Energy_Units m_unit;
        /// <summary>
        /// There is one slot per unit. Only the slot that Unit selects is reachable through
        /// PrecisionResult.
        /// </summary>
        protected ResultPrecision m_resultPrecisionWh;
        protected ResultPrecision m_resultPrecisionkWh;
        protected ResultPrecision m_resultPrecisionMWh;
        public ResultParameterFont m_RPFont;

        // Constructeurs
        public EnergyResultParameter()
        {
            m_resultPrecisionWh = new ResultPrecision();
            m_resultPrecisionkWh = new ResultPrecision();
            m_resultPrecisionMWh = new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }
 
        /// <summary>
        /// All three precisions and the font are built anew from the source's, so the copy does not
        /// share them with the source. A null source throws on the first field read.
        /// </summary>
        public EnergyResultParameter(EnergyResultParameter theEnergy)
        {
            m_resultPrecisionWh = new ResultPrecision(theEnergy.m_resultPrecisionWh);
            m_resultPrecisionkWh = new ResultPrecision(theEnergy.m_resultPrecisionkWh);
            m_resultPrecisionMWh = new ResultPrecision(theEnergy.m_resultPrecisionMWh);
            m_unit = theEnergy.Unit;
            m_RPFont = new ResultParameterFont(theEnergy.m_RPFont);
        }

        /// <summary>
        /// Indices follow the enum: Wh = 0, kWh = 1 and MWh = 2, so m_NameUnits[1] is "kWh".
        /// </summary>
        public String[] m_NameUnits = { "Wh", "kWh", "MWh" };

        // Funcions to overload
        public Boolean Equals(EnergyResultParameter Energy)
        {
            // This overload does not override Object.Equals. A null argument returns false, and
            // all three precisions are compared regardless of Unit before the font is checked.
            Boolean retVal = false;

            if (Energy != null)
            {
                retVal = m_unit == Energy.m_unit &&
                         Energy.ResultPrecisionWh.Equals(m_resultPrecisionWh) &&
                         Energy.ResultPrecisionkWh.Equals(m_resultPrecisionkWh) &&
                         Energy.ResultPrecisionMWh.Equals(m_resultPrecisionMWh);
                retVal = retVal && m_RPFont.Equals(Energy.m_RPFont);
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
                // The getter stays null for a Unit outside the enum, for example a value of 3
                // obtained by a cast.
                ResultPrecision retVal = null;
                switch (m_unit)
                {
                    case Energy_Units.Wh:
                        retVal = m_resultPrecisionWh;
                        break;
                    case Energy_Units.kWh:
                        retVal = m_resultPrecisionkWh;
                        break;
                    case Energy_Units.MWh:
                        retVal = m_resultPrecisionMWh;
                        break;
                }
                return retVal;
            }
            set
            {
                // A Unit that matches none of the three cases causes the assignment to be ignored.
                switch (m_unit)
                {
                    case Energy_Units.Wh:
                        m_resultPrecisionWh = value;
                        break;
                    case Energy_Units.kWh:
                        m_resultPrecisionkWh = value;
                        break;
                    case Energy_Units.MWh:
                        m_resultPrecisionMWh = value;
                        break;
                }
            }
        }
        #endregion

        #region Cette section définie les unités soit les proporiétés et les variables membres
        //----- This section defines the units, the properties and the members variables
        public enum Energy_Units
        {
            Wh = 0,
            kWh = 1,
            MWh = 2
        }

        /// <summary>
        /// Unit is written as the attribute Energy_Unit, and its value selects among the three
        /// slots.
        /// </summary>
        [XmlAttribute(AttributeName = "Energy_Unit")]
        public Energy_Units Unit
        {
            get { return m_unit; }
            set { m_unit = value; }
        }

        public String[] NameUnits // Constante
        {
            get { return m_NameUnits; }
        }

        public ResultPrecision ResultPrecisionWh
        {
            get { return m_resultPrecisionWh; }
            set { m_resultPrecisionWh = value; }
        }

        public ResultPrecision ResultPrecisionkWh
        {
            get { return m_resultPrecisionkWh; }
            set { m_resultPrecisionkWh = value; }
        }

        public ResultPrecision ResultPrecisionMWh
        {
            get { return m_resultPrecisionMWh; }
            set { m_resultPrecisionMWh = value; }
        }

        public ResultParameterFont RPFont
        {
            get { return m_RPFont; }
            set { m_RPFont = value; }
        }
        #endregion
    }
}

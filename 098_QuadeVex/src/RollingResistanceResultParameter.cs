/*
 * Keeps the display choices for a rolling resistance result: the unit, a separate precision for
 * each of the two units, and the font. PrecisionResult is the unit-aware view, returning or
 * replacing whichever precision object matches Unit, while the kgf and Mgf properties reach each
 * object directly. Changing Unit does not convert anything; it only changes which stored precision
 * PrecisionResult exposes. The copy constructor duplicates all four members, and Equals compares
 * all four.
 */
using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    [Serializable]
    public class RollingResistanceResultParameter
    {
        #region Enums

        /// <summary>
        /// Possible unit for RollingResistanceResultParameter.
        /// </summary>
        public enum RollingResistance_Units
        {
            /// <summary>
            /// Kilogram-force.
            /// </summary>
            kgf = 0,
            /// <summary>
            /// Megagram-force.
            /// </summary>
            Mgf = 1
        }

        #endregion Enums

        #region Fields

        /// <summary>
        /// Name of rolling resistance result.
        /// </summary>
        public static string Name = "Rolling Resistance";

        /// <summary>
        /// Defaults to kgf (value 0) because the default constructor leaves it unassigned.
        /// </summary>
        protected RollingResistance_Units m_unit;
        protected ResultPrecision m_resultPrecisionkgf;
        protected ResultPrecision m_resultPrecisionMgf;
        public ResultParameterFont m_RPFont;
        /// <summary>
        /// Index 0 holds "kgf" and index 1 holds "Mgf", matching the enum's numeric values, so the
        /// order must stay aligned with the enum.
        /// </summary>
        public string[] m_NameUnits = { RollingResistance_Units.kgf.ToString(), RollingResistance_Units.Mgf.ToString() };

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public RollingResistanceResultParameter()
        {
            // Both precision objects exist from the start, which keeps PrecisionResult from
            // returning null for either named unit.
            m_resultPrecisionkgf = new ResultPrecision();
            m_resultPrecisionMgf = new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        public RollingResistanceResultParameter(RollingResistanceResultParameter theRollingResistance)
        {
            // Each member object is rebuilt from the source's object instead of sharing the
            // reference. The source argument must be non-null.
            m_resultPrecisionkgf = new ResultPrecision(theRollingResistance.m_resultPrecisionkgf);
            m_resultPrecisionMgf = new ResultPrecision(theRollingResistance.m_resultPrecisionMgf);
            m_unit = theRollingResistance.Unit;
            m_RPFont = new ResultParameterFont(theRollingResistance.m_RPFont);
        }

        #endregion Constructor

        /// <summary>
        /// Indicate if input RollingResistanceResultParameter has same property than current.
        /// </summary>
        public bool Equals(RollingResistanceResultParameter RollingResistance)
        {
            // This overload takes the concrete type and does not override object.Equals, so
            // comparisons made through object or in general-purpose collections do not use it.
            bool b_result = false;

            // Returns false for a null argument.
            if (RollingResistance != null)
            {
                // The precision for the inactive unit also takes part in the check. Two instances
                // with Unit = Mgf and equal Mgf precisions still compare unequal if their kgf
                // precisions differ.
                b_result = (m_unit == RollingResistance.m_unit) &&
                    (RollingResistance.ResultPrecisionkgf.Equals(m_resultPrecisionkgf)) &&
                    (RollingResistance.ResultPrecisionMgf.Equals(m_resultPrecisionMgf));
                // Short-circuits, so the font is compared only when everything before it matched.
                b_result = b_result && (m_RPFont.Equals(RollingResistance.m_RPFont));
            }

            return b_result;
        }

        /// <summary>
        /// ResultPrecision different depending of unit.
        /// </summary>
        [XmlIgnore]
        public ResultPrecision PrecisionResult
        {
            get
            {
                // The null start value is what the getter returns when the unit is neither kgf nor
                // Mgf.
                ResultPrecision result = null;
                switch (m_unit)
                {
                    case RollingResistance_Units.kgf:
                        result = m_resultPrecisionkgf;
                        break;
                    case RollingResistance_Units.Mgf:
                        result = m_resultPrecisionMgf;
                        break;
                }
                return result;
            }
            set
            {
                // Only the slot for the active unit changes. For example, after Unit = Mgf, an
                // assignment lands in m_resultPrecisionMgf, and the kgf slot keeps its object.
                switch (m_unit)
                {
                    case RollingResistance_Units.kgf:
                        m_resultPrecisionkgf = value;
                        break;
                    case RollingResistance_Units.Mgf:
                        m_resultPrecisionMgf = value;
                        break;
                }
            }
        }

        #region Properties
        /// <summary>
        /// unit: kgf, Mgf.
        /// </summary>
        [XmlAttribute("RollingResistance_Unit")]
        public RollingResistance_Units Unit
        {
            get
            {
                return m_unit;
            }
            set
            {
                // Switching the unit leaves both precision slots as they are.
                m_unit = value;
            }
        }

        public string[] NameUnits
        {
            get
            {
                // Returns the field's array itself, so element changes made by a caller persist in
                // this instance.
                return m_NameUnits;
            }
        }

        /// <summary>
        /// Direct access to the kgf slot, independent of Unit. This property and ResultPrecisionMgf
        /// are how both precisions are serialized, since PrecisionResult is ignored.
        /// </summary>
        public ResultPrecision ResultPrecisionkgf
        {
            get { return m_resultPrecisionkgf; }
            set { m_resultPrecisionkgf = value; }
        }

        public ResultPrecision ResultPrecisionMgf
        {
            get { return m_resultPrecisionMgf; }
            set { m_resultPrecisionMgf = value; }
        }
        /// <summary>
        /// Reads and writes the public field m_RPFont.
        /// </summary>
        public ResultParameterFont RPFont
        {
            get { return m_RPFont; }
            set { m_RPFont = value; }
        }
        #endregion
    }
}

/*
 * Holds how an acceleration resistance result is shown: a unit, one precision setting for each
 * unit, and a font. PrecisionResult sends reads and writes to whichever precision object matches
 * Unit, so changing Unit switches which stored precision is in effect without altering either one.
 * The copy constructor and Equals both cover the unit, both precisions and the font. For XML, the
 * unit becomes an attribute with its own name, and PrecisionResult is left out because its data
 * already travels through ResultPrecisionkgf and ResultPrecisionMgf.
 */
using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    [Serializable]
    public class AccelerationResistanceResultParameter
    {
        #region Enums

        /// <summary>
        /// Possible unit for AccelerationResistanceResultParameter.
        /// </summary>
        public enum AccelerationResistance_Units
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
        /// Name of acceleration resistance result.
        /// </summary>
        public static string Name = "Acceleration Resistance";

        /// <summary>
        /// The default constructor never assigns this field, so a new instance starts at kgf (value
        /// 0).
        /// </summary>
        protected AccelerationResistance_Units m_unit;
        protected ResultPrecision m_resultPrecisionkgf;
        protected ResultPrecision m_resultPrecisionMgf;
        public ResultParameterFont m_RPFont;
        /// <summary>
        /// The entries follow the enum's numeric values, so casting a unit to int gives the index
        /// of its name here: kgf maps to 0 and Mgf to 1.
        /// </summary>
        public string[] m_NameUnits = { AccelerationResistance_Units.kgf.ToString(), AccelerationResistance_Units.Mgf.ToString() };

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AccelerationResistanceResultParameter()
        {
            // Both precision objects are created up front, so Equals and PrecisionResult find a
            // non-null object for either unit.
            m_resultPrecisionkgf = new ResultPrecision();
            m_resultPrecisionMgf = new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        public AccelerationResistanceResultParameter(AccelerationResistanceResultParameter theAccelerationResistance)
        {
            // Builds new precision and font objects from the source's objects instead of sharing
            // its references. The argument must not be null, because its members are read
            // directly.
            m_resultPrecisionkgf = new ResultPrecision(theAccelerationResistance.m_resultPrecisionkgf);
            m_resultPrecisionMgf = new ResultPrecision(theAccelerationResistance.m_resultPrecisionMgf);
            m_unit = theAccelerationResistance.Unit;
            m_RPFont = new ResultParameterFont(theAccelerationResistance.m_RPFont);
        }

        #endregion Constructor

        /// <summary>
        /// Indicate if input AccelerationResistanceResultParameter has same property than current.
        /// </summary>
        public bool Equals(AccelerationResistanceResultParameter AccelerationResistance)
        {
            // This method takes the concrete type, so it overloads object.Equals rather than
            // overriding it. A call made through an object reference does not reach this
            // comparison.
            bool b_result = false;

            // A null argument gives false instead of throwing.
            if (AccelerationResistance != null)
            {
                // Both precisions are compared whatever the current unit is, so two instances set
                // to kgf still differ if only their Mgf precision differs.
                b_result = (m_unit == AccelerationResistance.m_unit) &&
                    (AccelerationResistance.ResultPrecisionkgf.Equals(m_resultPrecisionkgf)) &&
                    (AccelerationResistance.ResultPrecisionMgf.Equals(m_resultPrecisionMgf));
                // The font is checked only after the unit and both precisions already match.
                b_result = b_result && (m_RPFont.Equals(AccelerationResistance.m_RPFont));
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
                // Starts as null, so a unit value outside the two named members, such as
                // (AccelerationResistance_Units)2, returns null.
                ResultPrecision result = null;
                switch (m_unit)
                {
                    case AccelerationResistance_Units.kgf:
                        result = m_resultPrecisionkgf;
                        break;
                    case AccelerationResistance_Units.Mgf:
                        result = m_resultPrecisionMgf;
                        break;
                }
                return result;
            }
            set
            {
                // Only the slot for the current unit is replaced. For example, with Unit = Mgf an
                // assignment changes ResultPrecisionMgf and leaves the kgf precision untouched. An
                // out-of-range unit makes the assignment do nothing.
                switch (m_unit)
                {
                    case AccelerationResistance_Units.kgf:
                        m_resultPrecisionkgf = value;
                        break;
                    case AccelerationResistance_Units.Mgf:
                        m_resultPrecisionMgf = value;
                        break;
                }
            }
        }

        #region Properties
        /// <summary>
        /// unit: kgf, Mgf.
        /// </summary>
        [XmlAttribute("AccelerationResistance_Unit")]
        public AccelerationResistance_Units Unit
        {
            get
            {
                return m_unit;
            }
            set
            {
                // Only the unit is recorded; no precision is converted or copied between the two
                // slots.
                m_unit = value;
            }
        }

        public string[] NameUnits
        {
            get
            {
                // Returns the field's own array rather than a copy, so a caller that edits its
                // elements changes them for this instance.
                return m_NameUnits;
            }
        }

        /// <summary>
        /// Gives access to the kgf precision whatever Unit is set to. Together with
        /// ResultPrecisionMgf, it carries both precisions through XML serialization while
        /// PrecisionResult is ignored.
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
        /// Wraps the public field m_RPFont, so assigning through either one replaces the font that
        /// Equals and the copy constructor use.
        /// </summary>
        public ResultParameterFont RPFont
        {
            get { return m_RPFont; }
            set { m_RPFont = value; }
        }
        #endregion
    }
}

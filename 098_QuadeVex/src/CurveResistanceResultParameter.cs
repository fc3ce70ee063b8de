/*
 * Stores the display settings for a curve resistance result: a unit, a precision object for kgf,
 * another for Mgf, and a font. Callers that want the precision for the active unit go through
 * PrecisionResult, which picks one of the two stored objects according to Unit. Both precisions
 * are kept whatever the unit is, so switching units and switching back restores the earlier
 * precision. Copying and equality checks cover the unit, both precisions and the font.
 */
using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    [Serializable]
    public class CurveResistanceResultParameter
    {
        #region Enums

        /// <summary>
        /// Possible unit for CurveResistanceResultParameter.
        /// </summary>
        public enum CurveResistance_Units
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
        /// Name of curve resistance result.
        /// </summary>
        public static string Name = "Curve Resistance";

        /// <summary>
        /// No constructor sets this in the default path, so it starts as kgf, whose value is 0.
        /// </summary>
        protected CurveResistance_Units m_unit;
        protected ResultPrecision m_resultPrecisionkgf;
        protected ResultPrecision m_resultPrecisionMgf;
        public ResultParameterFont m_RPFont;
        /// <summary>
        /// The array order matches the enum values, which puts "kgf" at index 0 and "Mgf" at index
        /// 1. A new unit would need its name added at the position of its numeric value.
        /// </summary>
        public string[] m_NameUnits = { CurveResistance_Units.kgf.ToString(), CurveResistance_Units.Mgf.ToString() };

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CurveResistanceResultParameter()
        {
            // Creating both precisions here keeps PrecisionResult and Equals working on non-null
            // objects for either unit.
            m_resultPrecisionkgf = new ResultPrecision();
            m_resultPrecisionMgf = new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        public CurveResistanceResultParameter(CurveResistanceResultParameter theCurveResistance)
        {
            // Fresh precision and font objects are built from the source's objects, so later
            // assignments to this instance's fields do not touch the source. A null source throws
            // when its members are read.
            m_resultPrecisionkgf = new ResultPrecision(theCurveResistance.m_resultPrecisionkgf);
            m_resultPrecisionMgf = new ResultPrecision(theCurveResistance.m_resultPrecisionMgf);
            m_unit = theCurveResistance.Unit;
            m_RPFont = new ResultParameterFont(theCurveResistance.m_RPFont);
        }

        #endregion Constructor

        /// <summary>
        /// Indicate if input CurveResistanceResultParameter has same property than current.
        /// </summary>
        public bool Equals(CurveResistanceResultParameter CurveResistance)
        {
            // This is an overload for the concrete type, not an override of object.Equals. Code
            // that compares through an object reference falls back to reference equality.
            bool b_result = false;

            // Comparing against null returns false.
            if (CurveResistance != null)
            {
                // Both the kgf and Mgf precisions must match, not only the one for the current
                // unit.
                b_result = (m_unit == CurveResistance.m_unit) &&
                    (CurveResistance.ResultPrecisionkgf.Equals(m_resultPrecisionkgf)) &&
                    (CurveResistance.ResultPrecisionMgf.Equals(m_resultPrecisionMgf));
                // The font comparison is skipped when an earlier check has already failed.
                b_result = b_result && (m_RPFont.Equals(CurveResistance.m_RPFont));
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
                // Stays null when m_unit holds a value outside kgf and Mgf, so the getter returns
                // null in that case.
                ResultPrecision result = null;
                switch (m_unit)
                {
                    case CurveResistance_Units.kgf:
                        result = m_resultPrecisionkgf;
                        break;
                    case CurveResistance_Units.Mgf:
                        result = m_resultPrecisionMgf;
                        break;
                }
                return result;
            }
            set
            {
                // Writes only the precision for the current unit. For example, with Unit = kgf the
                // value replaces m_resultPrecisionkgf and m_resultPrecisionMgf keeps its old
                // object.
                switch (m_unit)
                {
                    case CurveResistance_Units.kgf:
                        m_resultPrecisionkgf = value;
                        break;
                    case CurveResistance_Units.Mgf:
                        m_resultPrecisionMgf = value;
                        break;
                }
            }
        }

        #region Properties
        /// <summary>
        /// unit: kgf, Mgf.
        /// </summary>
        [XmlAttribute("CurveResistance_Unit")]
        public CurveResistance_Units Unit
        {
            get
            {
                return m_unit;
            }
            set
            {
                // No precision is converted here; PrecisionResult simply starts reading the other
                // stored object.
                m_unit = value;
            }
        }

        public string[] NameUnits
        {
            get
            {
                // The same array instance is returned on every call, not a copy.
                return m_NameUnits;
            }
        }

        /// <summary>
        /// Reads or replaces the kgf precision directly, bypassing the unit check in
        /// PrecisionResult.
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
        /// Reads or replaces the same object held in the public field m_RPFont.
        /// </summary>
        public ResultParameterFont RPFont
        {
            get { return m_RPFont; }
            set { m_RPFont = value; }
        }
        #endregion
    }
}

/*
 * Carries the display settings for a tractive effort result: a unit, a kgf precision, an Mgf
 * precision and a font. PrecisionResult picks the precision that matches Unit for both reading and
 * writing, so the other precision is kept but not used until the unit changes. Copying and Equals
 * cover all four members.
 */
using System;
using System.Xml.Serialization;

namespace QuadeVex
{
	[Serializable]
	public class TractiveEffortResultParameter
	{
		#region Enums

		/// <summary>
		/// Possible unit for TractiveEffortResultParameter.
		/// </summary>
		public enum TractiveEffort_Units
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
		/// Name of tractive effort result.
		/// </summary>
		public static string Name = "Tractive Effort";

		/// <summary>
		/// Starts as kgf (value 0), because the default constructor does not assign it.
		/// </summary>
		protected TractiveEffort_Units m_unit;
		protected ResultPrecision m_resultPrecisionkgf;
		protected ResultPrecision m_resultPrecisionMgf;
        public ResultParameterFont m_RPFont;
		/// <summary>
		/// The order follows the enum values, so "kgf" sits at index 0 and "Mgf" at index 1.
		/// </summary>
		public string[] m_NameUnits = {TractiveEffort_Units.kgf.ToString(), TractiveEffort_Units.Mgf.ToString()};

		#endregion Fields

		#region Constructor

		/// <summary>
		/// Default constructor.
		/// </summary>
		public TractiveEffortResultParameter()
		{
			m_resultPrecisionkgf = new ResultPrecision();
			m_resultPrecisionMgf = new ResultPrecision();
			m_RPFont = new ResultParameterFont();
		}

		/// <summary>
		/// Copy constructor.
		/// </summary>
		public TractiveEffortResultParameter(TractiveEffortResultParameter theTractiveEffort)
		{
			// Builds new member objects from the source's objects; the source must not be null.
			m_resultPrecisionkgf = new ResultPrecision(theTractiveEffort.m_resultPrecisionkgf);
			m_resultPrecisionMgf = new ResultPrecision(theTractiveEffort.m_resultPrecisionMgf);
			m_unit = theTractiveEffort.Unit;
			m_RPFont = new ResultParameterFont(theTractiveEffort.m_RPFont);
		}

		#endregion Constructor

		/// <summary>
		/// Indicate if input TractiveEffortResultParameter has same property than current.
		/// </summary>
		public bool Equals(TractiveEffortResultParameter TractiveEffort)
		{
			// This overload takes the concrete type and does not override object.Equals.
			bool b_result = false;

			if (TractiveEffort != null)
			{
				// Both precisions are compared whatever the unit, so a difference in the inactive
				// unit's precision still makes the result false.
				b_result = (m_unit == TractiveEffort.m_unit) &&
					(TractiveEffort.ResultPrecisionkgf.Equals(m_resultPrecisionkgf)) &&
					(TractiveEffort.ResultPrecisionMgf.Equals(m_resultPrecisionMgf));
                b_result = b_result && (m_RPFont.Equals(TractiveEffort.m_RPFont));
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
				// A unit outside kgf and Mgf leaves this null, and null is what the getter
				// returns.
				ResultPrecision result = null;
				switch (m_unit)
				{
					case TractiveEffort_Units.kgf:
						result = m_resultPrecisionkgf;
						break;
					case TractiveEffort_Units.Mgf:
						result = m_resultPrecisionMgf;
						break;
				}
				return result;
			}
			set
			{
				// Replaces only the slot for the current unit. For example, with Unit = kgf,
				// m_resultPrecisionMgf is left unchanged.
				switch (m_unit)
				{
					case TractiveEffort_Units.kgf:
						m_resultPrecisionkgf = value;
						break;
					case TractiveEffort_Units.Mgf:
						m_resultPrecisionMgf = value;
						break;
				}
			}
		}

		#region Properties
		/// <summary>
		/// unit: kgf, Mgf.
		/// </summary>
		[XmlAttribute("TractiveEffort_Unit")]
		public TractiveEffort_Units Unit
		{
			get
			{
				return m_unit;
			}
			set
			{
				// Changing the unit converts no values; it only changes which stored precision
				// PrecisionResult uses.
				m_unit = value;
			}
		}

		public string[] NameUnits
		{
			get
			{
				// Returns the same array instance that this object holds, not a copy.
				return m_NameUnits;
			}
		}

		/// <summary>
		/// Accesses the kgf precision whatever Unit is set to.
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
        public ResultParameterFont RPFont
        {
            get { return m_RPFont; }
            set { m_RPFont = value; }
        }
		#endregion
	}
}

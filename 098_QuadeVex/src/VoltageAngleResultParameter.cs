/*
 * Carries the display settings for voltage angle results: which angle unit is active, a
 * ResultPrecision for degrees and one for radians, and a font. PrecisionResult picks the stored
 * object by Unit; the other members copy, compare or give plain property access.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace QuadeVex
{
	[Serializable()]
	public class VoltageAngleResultParameter
	{
		public static string Name = "Voltage Angle";

		public enum VAR_Units {Degrees, Radians};

		protected VAR_Units m_unit;

		protected ResultPrecision m_resultPrecisionDegrees;
		protected ResultPrecision m_resultPrecisionRadians;

		protected ResultParameterFont m_RPFont;

		/// <summary>
		/// Order follows VAR_Units, with Degrees at 0 and Radians at 1, so the enum value indexes
		/// its own label.
		/// </summary>
		public string[] m_NameUnits = new string[] {"Degrees", "Radians"};

		#region Constructors
		public VoltageAngleResultParameter()
		{
			m_resultPrecisionDegrees = new ResultPrecision();
			m_resultPrecisionRadians = new ResultPrecision();
			m_RPFont = new ResultParameterFont();
		}

		/// <summary>
		/// Builds new precision and font objects from the source's values, so editing the copy
		/// leaves theVARP untouched; a null theVARP throws.
		/// </summary>
		public VoltageAngleResultParameter(VoltageAngleResultParameter theVARP)
		{
			m_resultPrecisionDegrees = new ResultPrecision(theVARP.ResultPrecisionDegrees);
			m_resultPrecisionRadians = new ResultPrecision(theVARP.ResultPrecisionRadians);
			m_unit = theVARP.Unit;
			m_RPFont = new ResultParameterFont(theVARP.m_RPFont);
		}
		#endregion 

		#region Equals
		/// <summary>
		/// Null gives false. Nested comparisons run through ResultPrecision.Equals and
		/// ResultParameterFont.Equals, so their rules decide whether two settings count as equal.
		/// </summary>
		public bool Equals(VoltageAngleResultParameter varp)
		{
			bool bIsEqual = false;
			if(varp!=null)
			{
				// compare each individual idem of the object
				bIsEqual = (m_unit == varp.m_unit && 
					varp.ResultPrecisionDegrees.Equals(m_resultPrecisionDegrees) &&
					varp.ResultPrecisionRadians.Equals(m_resultPrecisionRadians));

				bIsEqual = (bIsEqual && m_RPFont.Equals(varp.m_RPFont));
			}
			return bIsEqual;
		}
		#endregion //Equals

		#region Gets/Sets

		/// <summary>
		/// The getter hands back the stored instance, not a copy, so changes made through it
		/// persist; assigning replaces only the slot for the current Unit.
		/// </summary>
		[XmlIgnore]
		public ResultPrecision PrecisionResult
		{
			get
			{
				ResultPrecision oResult = null;
				switch(m_unit)
				{
					case VAR_Units.Degrees:
						oResult = m_resultPrecisionDegrees;
						break;
					case VAR_Units.Radians:
						oResult = m_resultPrecisionRadians;
						break;
				}
				return oResult;
			}
			set
			{
				switch(m_unit)
				{
					case VAR_Units.Degrees:
						m_resultPrecisionDegrees = value;
						break;
					case VAR_Units.Radians:
						m_resultPrecisionRadians = value;
						break;
				}
			}
		}

		/// <summary>
		/// Written as the VAR_Unit attribute; a value outside VAR_Units makes PrecisionResult
		/// return null.
		/// </summary>
		[XmlAttribute("VAR_Unit")]
		public VAR_Units Unit
		{
			get{return m_unit;}
			set{m_unit = value;}
		}

		public string[] NameUnits
		{
			get {return m_NameUnits;}
		}

		public ResultPrecision ResultPrecisionDegrees
		{
			get{return m_resultPrecisionDegrees;}
			set{m_resultPrecisionDegrees = value;}
		}

		public ResultPrecision ResultPrecisionRadians
		{
			get{return m_resultPrecisionRadians;}
			set{m_resultPrecisionRadians = value;}
		}

		public ResultParameterFont RPFont
		{
			get{return m_RPFont;}
			set{m_RPFont = value;}
		}

		#endregion // Gets/Sets
 
	}
}

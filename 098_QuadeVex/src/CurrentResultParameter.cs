/*
 * Holds the display settings for current results: a selected unit, one ResultPrecision per unit,
 * and a font. PrecisionResult hands out the precision object that matches Unit, so callers must
 * set Unit before reading or assigning it. The copy constructor gives the new instance its own
 * copy of every nested object, and Equals compares all of them, so a copy can be edited and then
 * checked against the original.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace QuadeVex
{
	[Serializable()]
	public class CurrentResultParameter
	{
		public static string Name = "Current";

		public enum CR_Units {A, kA};

		protected CR_Units m_unit;

		protected ResultPrecision m_resultPrecisionA;
		protected ResultPrecision m_resultPrecisionkA;

		protected ResultParameterFont m_RPFont;

		/// <summary>
		/// Labels line up with CR_Units by position, so A (0) reads "A" and kA (1) reads "kA".
		/// </summary>
		public string[] m_NameUnits = new string[] {"A", "kA"};

		#region Constructors
		public CurrentResultParameter()
		{
			m_resultPrecisionA = new ResultPrecision();
			m_resultPrecisionkA = new ResultPrecision();
			m_RPFont = new ResultParameterFont();
		}

		/// <summary>
		/// A null theCRP throws on the first property read; each nested object is rebuilt through
		/// its own copy constructor.
		/// </summary>
		public CurrentResultParameter(CurrentResultParameter theCRP)
		{
			m_resultPrecisionA = new ResultPrecision(theCRP.ResultPrecisionA);
			m_resultPrecisionkA = new ResultPrecision(theCRP.ResultPrecisionkA);
			m_unit = theCRP.Unit;
			m_RPFont = new ResultParameterFont(theCRP.m_RPFont);
		}
		#endregion 

		#region Equals
		/// <summary>
		/// This overloads Equals rather than overriding object Equals, so hashed collections still
		/// compare references; a null argument yields false.
		/// </summary>
		public bool Equals(CurrentResultParameter crp)
		{
			bool bIsEqual = false;
			if(crp!=null)
			{
				// compare each individual idem of the object
				bIsEqual = (m_unit == crp.m_unit && 
					crp.ResultPrecisionA.Equals(m_resultPrecisionA) &&
					crp.ResultPrecisionkA.Equals(m_resultPrecisionkA));

				bIsEqual = (bIsEqual && m_RPFont.Equals(crp.m_RPFont));
			}
			return bIsEqual;
		}
		#endregion //Equals

		#region Gets/Sets

		/// <summary>
		/// Excluded from XML because it only points at one of the two per-unit fields, which are
		/// serialized through their own properties.
		/// </summary>
		[XmlIgnore]
		public ResultPrecision PrecisionResult
		{
			get
			{
				// A Unit value outside the enum matches no case and returns null; the returned
				// object is the stored one, so edits to it change this parameter.
				ResultPrecision oResult = null;
				switch(m_unit)
				{
					case CR_Units.A:
						oResult = m_resultPrecisionA;
						break;
					case CR_Units.kA:
						oResult = m_resultPrecisionkA;
						break;
				}
				return oResult;
			}
			set
			{
				switch(m_unit)
				{
					case CR_Units.A:
						m_resultPrecisionA = value;
						break;
					case CR_Units.kA:
						m_resultPrecisionkA = value;
						break;
				}
			}
		}

		[XmlAttribute("CR_Unit")]
		public CR_Units Unit
		{
			get{return m_unit;}
			set{m_unit = value;}
		}

		public string[] NameUnits
		{
			get {return m_NameUnits;}
		}

		public ResultPrecision ResultPrecisionA
		{
			get{return m_resultPrecisionA;}
			set{m_resultPrecisionA = value;}
		}

		public ResultPrecision ResultPrecisionkA
		{
			get{return m_resultPrecisionkA;}
			set{m_resultPrecisionkA = value;}
		}

		public ResultParameterFont RPFont
		{
			get{return m_RPFont;}
			set{m_RPFont = value;}
		}

		#endregion // Gets/Sets
 
	}
}

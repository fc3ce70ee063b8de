/*
 * Keeps voltage result display settings for three units, V, kV and percent, each with its own
 * ResultPrecision, plus a font. Unit selects which precision PrecisionResult exposes, so a caller
 * who switches units sees a different object with its own ranges. Copying clones every nested
 * part, and Equals checks the unit, the three precisions and the font.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace QuadeVex
{
	[Serializable()]
	public class VoltageResultParameter
	{
		public static string Name = "Voltage";

		public enum VR_Units {V, kV, Percent};

		protected VR_Units m_unit;

		protected ResultPrecision m_resultPrecisionV;
		protected ResultPrecision m_resultPrecisionkV;
		protected ResultPrecision m_resultPrecisionPercent;

		protected ResultParameterFont m_RPFont;

		/// <summary>
		/// Labels follow VR_Units by index: V (0) is "V", kV (1) is "kV" and Percent (2) is "%".
		/// </summary>
		public string[] m_NameUnits = new string[] {"V", "kV", "%"};

		#region Constructors


		public VoltageResultParameter()
		{
			m_resultPrecisionV = new ResultPrecision();
			m_resultPrecisionkV = new ResultPrecision();
			m_resultPrecisionPercent = new ResultPrecision();
			m_RPFont = new ResultParameterFont();
		}

		/// <summary>
		/// Reading ResultPrecisionV on a null source throws; each precision goes through
		/// ResultPrecision's copy constructor, which pads short range lists to MAX_RANGES.
		/// </summary>
		public VoltageResultParameter(VoltageResultParameter theVRP)
		{
			m_resultPrecisionV = new ResultPrecision(theVRP.ResultPrecisionV);
			m_resultPrecisionkV = new ResultPrecision(theVRP.ResultPrecisionkV);
			m_resultPrecisionPercent = new ResultPrecision(theVRP.ResultPrecisionPercent);
			m_unit = theVRP.Unit;
			m_RPFont = new ResultParameterFont(theVRP.m_RPFont);
		}
		#endregion 

		#region Equals
		/// <summary>
		/// A null argument returns false; otherwise every part must match, so a differing unit
		/// alone makes otherwise identical settings unequal.
		/// </summary>
		public bool Equals(VoltageResultParameter vrp)
		{
			bool bIsEqual = false;
			if(vrp!=null)
			{
				// compare each individual idem of the object
				bIsEqual = (m_unit == vrp.m_unit && 
					vrp.ResultPrecisionV.Equals(m_resultPrecisionV) &&
					vrp.ResultPrecisionkV.Equals(m_resultPrecisionkV)&&
					vrp.ResultPrecisionPercent.Equals(m_resultPrecisionPercent));

				bIsEqual = (bIsEqual && m_RPFont.Equals(vrp.m_RPFont));
			}
			return bIsEqual;
		}
		#endregion //Equals

		#region Gets/Sets

		/// <summary>
		/// Left out of XML because it only points at one of the three serialized precisions; a Unit
		/// outside the enum makes the getter return null and the setter do nothing.
		/// </summary>
		[XmlIgnore]
		public ResultPrecision PrecisionResult
		{
			get
			{
				ResultPrecision oResult = null;
				switch(m_unit)
				{
					case VR_Units.V:
						oResult = m_resultPrecisionV;
						break;
					case VR_Units.kV:
						oResult = m_resultPrecisionkV;
						break;
					case VR_Units.Percent:
						oResult = m_resultPrecisionPercent;
						break;
				}

				return oResult;
			}
			set
			{
				switch(m_unit)
				{
					case VR_Units.V:
						m_resultPrecisionV = value;
						break;
					case VR_Units.kV:
						m_resultPrecisionkV = value;
						break;
					case VR_Units.Percent:
						m_resultPrecisionPercent = value;
						break;
				}
			}
		}


		/// <summary>
		/// Written as the VR_Unit attribute; changing it redirects PrecisionResult to the V, kV or
		/// percent field without altering any of them.
		/// </summary>
		[XmlAttribute("VR_Unit")]
		public VR_Units Unit
		{
			get{return m_unit;}
			set{m_unit = value;}
		}

		public string[] NameUnits
		{
			get {return m_NameUnits;}
		}

		public ResultPrecision ResultPrecisionV
		{
			get{return m_resultPrecisionV;}
			set{m_resultPrecisionV = value;}
		}

		public ResultPrecision ResultPrecisionkV
		{
			get{return m_resultPrecisionkV;}
			set{m_resultPrecisionkV = value;}
		}

		public ResultPrecision ResultPrecisionPercent
		{
			get{return m_resultPrecisionPercent;}
			set{m_resultPrecisionPercent = value;}
		}

		public ResultParameterFont RPFont
		{
			get{return m_RPFont;}
			set{m_RPFont = value;}
		}

		#endregion // Gets/Sets
 
	}
}

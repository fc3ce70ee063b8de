/*
 * Holds result display settings for power quantities at three scales, W, kW and MW, each with its
 * own ResultPrecision, plus a shared font. Unit decides which of the three precision objects
 * PrecisionResult reads or replaces. The copy constructor gives the new instance its own copies of
 * all three precisions and the font, and Equals requires the unit, all three precisions and the
 * font to match.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace QuadeVex
{
	[Serializable()]
	public class PowerResultParameter
	{
		public static string Name = "Power";

		public enum PR_Units {W, kW, MW};

		protected PR_Units m_unit;

		protected ResultPrecision m_resultPrecisionW;
		protected ResultPrecision m_resultPrecisionkW;
		protected ResultPrecision m_resultPrecisionMW;

		protected ResultParameterFont m_RPFont;


		/// <summary>
		/// Each label covers active, reactive and apparent power at one scale; index order follows
		/// PR_Units, so kW (1) shows "kW, kvar, kVA".
		/// </summary>
		public string[] m_NameUnits = new string[] {"W, var, VA", "kW, kvar, kVA", "MW, Mvar, MVA"};


		#region Constructors
		public PowerResultParameter()
		{
			m_resultPrecisionW = new ResultPrecision();
			m_resultPrecisionkW = new ResultPrecision();
			m_resultPrecisionMW = new ResultPrecision();
			m_RPFont = new ResultParameterFont();
		}

		public PowerResultParameter(PowerResultParameter thePRP)
		{
			m_resultPrecisionW = new ResultPrecision(thePRP.ResultPrecisionW);
			m_resultPrecisionkW = new ResultPrecision(thePRP.ResultPrecisionkW);
			m_resultPrecisionMW = new ResultPrecision(thePRP.ResultPrecisionMW);
			m_unit = thePRP.Unit;
			m_RPFont = new ResultParameterFont(thePRP.m_RPFont);;
		}
		#endregion 

		#region Equals
		/// <summary>
		/// Returns false for a null argument or for any differing part; because this is an
		/// overload, code that calls object Equals does not use it.
		/// </summary>
		public bool Equals(PowerResultParameter prp)
		{
			bool bIsEqual = false;
			if(prp!=null)
			{
				// compare each individual idem of the object
				bIsEqual = (m_unit == prp.m_unit && 
					prp.ResultPrecisionW.Equals(m_resultPrecisionW) &&
					prp.ResultPrecisionkW.Equals(m_resultPrecisionkW) &&
					prp.ResultPrecisionMW.Equals(m_resultPrecisionMW));

				bIsEqual = (bIsEqual && m_RPFont.Equals(prp.m_RPFont));
			}
			return bIsEqual;
		}

		#endregion //Equals

		#region Gets/Sets

		/// <summary>
		/// For a Unit cast from an int outside 0 to 2, the getter returns null and the setter
		/// leaves all three fields unchanged.
		/// </summary>
		[XmlIgnore]
		public ResultPrecision PrecisionResult
		{
			get
			{
				ResultPrecision oResult = null;
				switch(m_unit)
				{
					case PR_Units.W:
						oResult = m_resultPrecisionW;
						break;
					case PR_Units.kW:
						oResult = m_resultPrecisionkW;
						break;
					case PR_Units.MW:
						oResult = m_resultPrecisionMW;
						break;
				}
				return oResult;
			}
			set
			{
				switch(m_unit)
				{
					case PR_Units.W:
						m_resultPrecisionW = value;
						break;
					case PR_Units.kW:
						m_resultPrecisionkW = value;
						break;
					case PR_Units.MW:
						m_resultPrecisionMW = value;
						break;
				}
			}
		}

		/// <summary>
		/// Serialized as the PR_Unit attribute; on load, any part missing from the XML keeps the
		/// value set by the parameterless constructor.
		/// </summary>
		[XmlAttribute("PR_Unit")]
		public PR_Units Unit
		{
			get{return m_unit;}
			set{m_unit = value;}
		}

		public string[] NameUnits
		{
			get {return m_NameUnits;}
		}

		public ResultPrecision ResultPrecisionW
		{
			get{return m_resultPrecisionW;}
			set{m_resultPrecisionW = value;}
		}

		public ResultPrecision ResultPrecisionkW
		{
			get{return m_resultPrecisionkW;}
			set{m_resultPrecisionkW = value;}
		}

		public ResultPrecision ResultPrecisionMW
		{
			get{return m_resultPrecisionMW;}
			set{m_resultPrecisionMW = value;}
		}

		public ResultParameterFont RPFont
		{
			get{return m_RPFont;}
			set{m_RPFont = value;}
		}

		#endregion // Gets/Sets
 
	}
}

/*
 * Stores how power angle results are shown: a Degrees or Radians unit, one ResultPrecision for
 * each, and a font. Reading or writing PrecisionResult touches only the object for the current
 * Unit, so Unit has to be set first, then the precision. Copies made by the copy constructor share
 * no nested objects with the source, and Equals treats two instances as equal only when unit, both
 * precisions and font all match.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace QuadeVex
{
	[Serializable()]
	public class PowerAngleResultParameter
	{
		public static string Name = "Power Angle";

		public enum PAR_Units {Degrees, Radians};

		protected PAR_Units m_unit;

		protected ResultPrecision m_resultPrecisionDegrees;
		protected ResultPrecision m_resultPrecisionRadians;

		protected ResultParameterFont m_RPFont;

		/// <summary>
		/// Position matches PAR_Units, so NameUnits[(int)Unit] gives the label of the current unit;
		/// for example, Radians (1) gives "Radians".
		/// </summary>
		public string[] m_NameUnits = new string[] {"Degrees", "Radians"};

		#region Constructors
		public PowerAngleResultParameter()
		{
			m_resultPrecisionDegrees = new ResultPrecision();
			m_resultPrecisionRadians = new ResultPrecision();
			m_RPFont = new ResultParameterFont();
		}

		public PowerAngleResultParameter(PowerAngleResultParameter thePARP)
		{
			m_resultPrecisionDegrees = new ResultPrecision(thePARP.ResultPrecisionDegrees);
			m_resultPrecisionRadians = new ResultPrecision(thePARP.ResultPrecisionRadians);
			m_unit = thePARP.Unit;
			m_RPFont = new ResultParameterFont(thePARP.m_RPFont);
		}
		#endregion 

		#region Equals
		/// <summary>
		/// Checks run in the order unit, degrees precision, radians precision, then font; the first
		/// mismatch short-circuits the rest and the result is false.
		/// </summary>
		public bool Equals(PowerAngleResultParameter parp)
		{
			bool bIsEqual = false;
			if(parp!=null)
			{
				// compare each individual idem of the object
				bIsEqual = (m_unit == parp.m_unit && 
					parp.ResultPrecisionDegrees.Equals(m_resultPrecisionDegrees) &&
					parp.ResultPrecisionRadians.Equals(m_resultPrecisionRadians));

				bIsEqual = (bIsEqual && m_RPFont.Equals(parp.m_RPFont));
			}
			return bIsEqual;
		}
		#endregion //Equals

		#region Gets/Sets

		/// <summary>
		/// Not serialized, since the degrees and radians precisions are already written through
		/// their own public properties.
		/// </summary>
		[XmlIgnore]
		public ResultPrecision PrecisionResult
		{
			get
			{
				ResultPrecision oResult = null;
				switch(m_unit)
				{
					case PAR_Units.Degrees:
						oResult = m_resultPrecisionDegrees;
						break;
					case PAR_Units.Radians:
						oResult = m_resultPrecisionRadians;
						break;
				}

				return oResult;
			}
			set
			{
				switch(m_unit)
				{
					case PAR_Units.Degrees:
						m_resultPrecisionDegrees = value;
						break;
					case PAR_Units.Radians:
						m_resultPrecisionRadians = value;
						break;
				}
			}
		}
		/// <summary>
		/// Written as the PAR_Unit attribute; the PrecisionResult getter and setter depend on this
		/// value.
		/// </summary>
		[XmlAttribute("PAR_Unit")]
		public PAR_Units Unit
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

/*
 * Keeps display settings for impedance results: Unit picks between two stored ResultPrecision
 * objects, and a ResultParameterFont sets the text style. The copy constructor clones both
 * precisions and the font, Equals compares unit, both precisions and font, and PrecisionResult
 * routes reads and writes to the object for the current unit.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace QuadeVex
{
	[Serializable()]
	public class ImpedanceResultParameter
	{
		public static string Name = "Impedance";

		public enum IR_Units {Ohms, Percent};

		protected IR_Units m_unit;

		protected ResultPrecision m_resultPrecisionOhms;
		protected ResultPrecision m_resultPrecisionRadians;

		protected ResultParameterFont m_RPFont;

		/// <summary>
		/// Entries follow IR_Units by position: Ohms (0) gets "Ohms" and Percent (1) gets
		/// "Radians".
		/// </summary>
		public string[] m_NameUnits = new string[] {"Ohms", "Radians"};

		#region Constructors
		public ImpedanceResultParameter()
		{
			m_resultPrecisionOhms = new ResultPrecision();
			m_resultPrecisionRadians = new ResultPrecision();
			m_RPFont = new ResultParameterFont();
		}

		/// <summary>
		/// A null source throws when its first property is read; nested objects are copied through
		/// their own copy constructors so later edits stay separate.
		/// </summary>
		public ImpedanceResultParameter(ImpedanceResultParameter theIRP)
		{
			m_resultPrecisionOhms = new ResultPrecision(theIRP.ResultPrecisionOhms);
			m_resultPrecisionRadians = new ResultPrecision(theIRP.ResultPrecisionRadians);
			m_unit = theIRP.Unit;
			m_RPFont = new ResultParameterFont(theIRP.m_RPFont);
		}
		#endregion 

		#region Equals
		/// <summary>
		/// Returns false for null; each precision is compared through ResultPrecision.Equals, whose
		/// rules decide whether two range lists match.
		/// </summary>
		public bool Equals(ImpedanceResultParameter irp)
		{
			bool bIsEqual = false;
			if(irp!=null)
			{
				// compare each individual idem of the object
				bIsEqual = (m_unit == irp.m_unit && 
					irp.ResultPrecisionOhms.Equals(m_resultPrecisionOhms) &&
					irp.ResultPrecisionRadians.Equals(m_resultPrecisionRadians));

				bIsEqual = (bIsEqual && m_RPFont.Equals(irp.m_RPFont));
			}
			return bIsEqual;
		}
		#endregion //Equals

		#region Gets/Sets

		/// <summary>
		/// Percent routes to the field named m_resultPrecisionRadians; a value outside IR_Units
		/// gives null on read and is dropped on write.
		/// </summary>
		[XmlIgnore]
		public ResultPrecision PrecisionResult
		{
			get
			{
				ResultPrecision oResult = null;
				switch(m_unit)
				{
					case IR_Units.Ohms:
						oResult = m_resultPrecisionOhms;
						break;
					case IR_Units.Percent:
						oResult = m_resultPrecisionRadians;
						break;
				}

				return oResult;
			}
			set
			{
				switch(m_unit)
				{
					case IR_Units.Ohms:
						m_resultPrecisionOhms = value;
						break;
					case IR_Units.Percent:
						m_resultPrecisionRadians = value;
						break;
				}
			}
		}

		/// <summary>
		/// Written as the IP_Unit attribute, so saved XML uses that name rather than Unit.
		/// </summary>
		[XmlAttribute("IP_Unit")]
		public IR_Units Unit
		{
			get{return m_unit;}
			set{m_unit = value;}
		}

		public string[] NameUnits
		{
			get {return m_NameUnits;}
		}

		public ResultPrecision ResultPrecisionOhms
		{
			get{return m_resultPrecisionOhms;}
			set{m_resultPrecisionOhms = value;}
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

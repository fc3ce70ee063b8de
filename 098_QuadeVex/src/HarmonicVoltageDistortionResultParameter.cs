using System;
using System.Xml.Serialization;

namespace QuadeVex
{
	/// <summary>
	/// This class allows the user to set harmonic voltage distortion results parameters
	/// </summary>
	[Serializable()]
	public class HarmonicVoltageDistortionResultParameter
	{
		#region <D> --------------------- The Enums and Publics --------------------

		/// <summary>
		/// Static and writable, so changing it relabels every voltage distortion parameter.
		/// </summary>
		public static string			Name					= "Voltage Distortion";
		// The units the user can choose to display the result in
		public enum HVDR_Units			{ Percent
			} ;
		/// <summary>
		/// Not initialised, so a new instance starts at Percent, the only enum value.
		/// </summary>
		protected HVDR_Units			m_unit;

		// A list of the result parameters units
		public string[]					m_NameUnits				= new string[]{"%" };

		/// <summary>
		/// One precision slot for the single unit; PrecisionResult reads and writes this same
		/// object.
		/// </summary>
		protected ResultPrecision m_resultPrecisionPercent;
		protected ResultParameterFont	m_RPFont;
		#endregion <!> --------------- The Enums and Publics --------------------


		#region <D> -------------------- Constructor/Copy Constructor --------------------
        /// <summary>
        /// Constructor for class HarmonicVoltageDistortionResultParameter
        /// </summary>
        public HarmonicVoltageDistortionResultParameter()
		{
			m_resultPrecisionPercent	= new ResultPrecision();
			m_RPFont			= new ResultParameterFont();
		}

        /// <summary>
        /// Copy Constructor for class HarmonicVoltageDistortionResultParameter
        /// </summary>
        /// <param name="theHVDRP"></param>
        public HarmonicVoltageDistortionResultParameter(HarmonicVoltageDistortionResultParameter theHVDRP)
		{
			// The precision and the font are copied into new objects; a null source throws here.
			m_resultPrecisionPercent = new ResultPrecision(theHVDRP.ResultPrecisionPercent);
			m_unit					= theHVDRP.Unit;
			m_RPFont = new ResultParameterFont(theHVDRP.m_RPFont);
		}
		#endregion <!> ------------- Constructor/Copy Constructor --------------------


		// +++++++++++++++++++++++++++  Part 1: The Equals ++++++++++++++++++++++++++
		#region <D>  --------------------- The Equals Operation ---------------------
        /// <summary>
        /// Check for equality - Equals operation
        /// </summary>
        /// <param name="hvdrp"></param>
        /// <returns></returns>
        public bool Equals(HarmonicVoltageDistortionResultParameter hvdrp)
		{
			// A null argument compares as not equal.
			bool	bolEquals = false;

			// For all parameters of this class
			if (hvdrp != null)
			{
				// A null precision on the other object throws here instead of giving false.
				bolEquals = (this.m_unit == hvdrp.m_unit) &&
					hvdrp.ResultPrecisionPercent.Equals(this.m_resultPrecisionPercent);

				// Check if font of 'this' object is equal to font of 'hvdrp' object
				bolEquals = bolEquals && (this.m_RPFont.Equals(hvdrp.m_RPFont));
			}

			return bolEquals;
		}
		#endregion <!> --------------------- The Equals Operation ---------------------

		// +++++++++++++++++++  Part 2: The Getters/Setters +++++++++++++++++++++++++
		#region <D> --------------------- The Getters/Setters ---------------------
        /// <summary>
        /// Property for voltage disotrition result Precision 
        /// </summary>
        [XmlIgnore]
        public ResultPrecision PrecisionResult
		{
			get
			{
				// Stays null only when the unit holds a value outside the enum.
				ResultPrecision precisionResult = null;
				switch (this.m_unit)
				{			
					case HVDR_Units.Percent:
						precisionResult = this.m_resultPrecisionPercent;
						break;
				}

				return precisionResult;
			}
			set
			{
				// An unknown unit makes this setter ignore the value.
				switch (this.m_unit)
				{			
					case HVDR_Units.Percent:
						this.m_resultPrecisionPercent = value;
						break;
				}
			}
		}
        /// <summary>
        /// Property unit 
        /// </summary>
        [XmlAttribute("HVDR_Unit")]
        public HVDR_Units Unit
		{
			get { return m_unit; }
			set { m_unit = value; }
		}
        /// <summary>
        /// Property to return name of voltage distortion result units
        /// </summary>
        public string[] NameUnits
		{
			get { return m_NameUnits; }
		}

        /// <summary>
        /// Property of class ResultPrecision for precision of voltage distortion results in Percent
        /// </summary>
        public ResultPrecision ResultPrecisionPercent
		{
			get { return m_resultPrecisionPercent; }
			set { m_resultPrecisionPercent = value; }
		}

        /// <summary>
        /// Property of class ResultParameterFont - to get/set the font
        /// </summary>
        public ResultParameterFont RPFont
		{
			get { return m_RPFont; }
			set { m_RPFont = value; }
		}
		#endregion <!> --------------- The Getters/Setters ---------------
	}
}

using System;
using System.Xml.Serialization;

namespace QuadeVex
{
	/// <summary>
	/// This class allows the user to set frequency results parameters
	/// </summary>
	[Serializable()]
	public class FrequencyResultParameter
	{
		#region <D> --------------------- The Enums and Publics --------------------

		/// <summary>
		/// Static and writable, so changing it relabels every frequency parameter.
		/// </summary>
		public static string			Name = "Frequency";
		// The units the user can choose to display the result in
		public enum FR_Units			{ Hz, Percent} ;

		/// <summary>
		/// Not initialised, so a new instance starts at Hz, the first enum value.
		/// </summary>
		protected FR_Units				m_unit;

		// A list of the result parameters units
		public string[]					m_NameUnits = new string[]{"Hz", "%" };

		/// <summary>
		/// One precision per unit, so switching between Hz and percent keeps each unit's own
		/// precision.
		/// </summary>
		protected ResultPrecision m_resultPrecisionHz;
		protected ResultPrecision m_resultPrecisionPercent;
		protected ResultParameterFont	m_RPFont;
        #endregion <!> --------------- The Enums and Publics --------------------


		#region <D> -------------------- Constructor/Copy Constructor --------------------
        /// <summary>
        /// Constructor for class FrequencyResultParameter
        /// </summary>
        public FrequencyResultParameter()
		{
			m_resultPrecisionHz			= new ResultPrecision();
			m_resultPrecisionPercent	= new ResultPrecision();

			m_RPFont					= new ResultParameterFont();
		}

        /// <summary>
        /// Copy Constructor for class FrequencyResultParameter
        /// </summary>
        /// <param name="theFRP"></param>
        public FrequencyResultParameter(FrequencyResultParameter theFRP)
		{
			// Both precisions and the font are copied into new objects; a null source throws here.
			m_resultPrecisionHz			= new ResultPrecision(theFRP.ResultPrecisionHz);
			m_resultPrecisionPercent	= new ResultPrecision(theFRP.ResultPrecisionPercent);

			m_unit = theFRP.Unit;
			m_RPFont					= new ResultParameterFont(theFRP.m_RPFont);
		}
		#endregion <!> ------------- Constructor/Copy Constructor --------------------


		// +++++++++++++++++++++++++++  Part 1: The Equals ++++++++++++++++++++++++++
		#region <D>  --------------------- The Equals Operation ---------------------
        /// <summary>
        /// Check for equality - Equals operation
        /// </summary>
        /// <param name="frp"></param>
        /// <returns></returns>
        public bool Equals(FrequencyResultParameter frp)
		{
			// A null argument compares as not equal.
			bool	bolEquals = false;

			// For all parameters of this class
			if (frp != null)
			{
				// Both precisions must match, including the one for the unit not currently shown.
				bolEquals = (this.m_unit == frp.m_unit) &&
					frp.ResultPrecisionHz.Equals(this.m_resultPrecisionHz) &&
					frp.ResultPrecisionPercent.Equals(this.m_resultPrecisionPercent);

				// Check if font of 'this' object is equal to font of 'frp' object
				bolEquals = bolEquals && (this.m_RPFont.Equals(frp.m_RPFont));
			}

			return bolEquals;
		}
		#endregion <!> --------------------- The Equals Operation ---------------------

		// +++++++++++++++++++  Part 2: The Getters/Setters +++++++++++++++++++++++++
		#region <D> --------------------- The Getters/Setters ---------------------
        /// <summary>
        /// Property for frequency result Precision of different types
        /// </summary>
        [XmlIgnore]
        public ResultPrecision PrecisionResult
		{
			get
			{
				// Stays null only for a unit outside the enum.
				ResultPrecision precisionResult = null;
				switch (this.m_unit)
				{			
					case FR_Units.Hz:
						precisionResult = this.m_resultPrecisionHz;
						break;
					case FR_Units.Percent:
						precisionResult = this.m_resultPrecisionPercent;
						break;
				}

				return precisionResult;
			}
			set
			{
				// The value goes into the slot of the current unit, so set Unit first; an unknown
				// unit drops the value.
				switch (this.m_unit)
				{			
					case FR_Units.Hz:
						this.m_resultPrecisionHz = value;
						break;
					case FR_Units.Percent:
						this.m_resultPrecisionPercent = value;
						break;
				}
			}
		}
        /// <summary>
        /// Property unit 
        /// </summary>
        [XmlAttribute("FR_Unit")]
        public FR_Units Unit
		{
			// Saved as the XML attribute FR_Unit, so renaming an enum member breaks reading older
			// files.
			get { return m_unit; }
			set { m_unit = value; }
		}
        /// <summary>
        /// Property to return name of frequency result units
        /// </summary>
        public string[] NameUnits
		{
			get { return m_NameUnits; }
		}

        /// <summary>
        /// Property of class ResultPrecision for precision of frequency results in Hz
        /// </summary>
        public ResultPrecision ResultPrecisionHz
		{
			get { return m_resultPrecisionHz; }
			set { m_resultPrecisionHz = value; }
		}

        /// <summary>
        /// Property of class ResultPrecision for precision of frequency results in Percent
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

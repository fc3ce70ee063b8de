using System;
using System.Xml.Serialization;

namespace QuadeVex
{
	/// <summary>
	/// This class allows the user to set harmonic current distortion results parameters
	/// </summary>
	[Serializable()]
	public class HarmonicCurrentDistortionResultParameter
	{
		#region <D> --------------------- The Enums and Publics --------------------

		/// <summary>
		/// Static and writable, so changing it relabels every current distortion parameter.
		/// </summary>
		public static string			Name			= "Current Distortion";
		// The units the user can choose to display the result in
		public enum HCDR_Units			{ Percent
			} ;
		/// <summary>
		/// Not initialised, so a new instance starts at Percent, the only enum value.
		/// </summary>
		protected HCDR_Units			m_unit;

		// A list of the result parameters units
		public string[]					m_NameUnits = new string[]{"%" };

		/// <summary>
		/// This single precision is also the one PrecisionResult returns, so changes through either
		/// are shared.
		/// </summary>
		protected ResultPrecision m_resultPrecisionPercent;
		protected ResultParameterFont	m_RPFont;
		#endregion <!> --------------- The Enums and Publics --------------------


		#region <D> -------------------- Constructor/Copy Constructor --------------------
        /// <summary>
        /// Constructor for class HarmonicCurrentDistortionResultParameter
        /// </summary>
        public HarmonicCurrentDistortionResultParameter()
		{
			m_resultPrecisionPercent	= new ResultPrecision();
			m_RPFont			= new ResultParameterFont();
		}

        /// <summary>
        /// Copy Constructor for class HarmonicCurrentDistortionResultParameter
        /// </summary>
        /// <param name="theHCDRP"></param>
        public HarmonicCurrentDistortionResultParameter(HarmonicCurrentDistortionResultParameter theHCDRP)
		{
			// The precision and the font are copied into new objects, so the copy does not share
			// state with the source; a null source throws.
			m_resultPrecisionPercent = new ResultPrecision(theHCDRP.ResultPrecisionPercent);
			m_unit					= theHCDRP.Unit;
			m_RPFont = new ResultParameterFont(theHCDRP.m_RPFont);
		}
		#endregion <!> ------------- Constructor/Copy Constructor --------------------


		// +++++++++++++++++++++++++++  Part 1: The Equals ++++++++++++++++++++++++++
		#region <D>  --------------------- The Equals Operation ---------------------
        /// <summary>
        /// Check for equality - Equals operation
        /// </summary>
        /// <param name="hcdrp"></param>
        /// <returns></returns>
        public bool Equals(HarmonicCurrentDistortionResultParameter hcdrp)
		{
			// A null argument compares as not equal.
			bool	bolEquals = false;

			// For all parameters of this class
			if (hcdrp != null)
			{
				// A null precision on the other object throws here instead of giving false.
				bolEquals = (this.m_unit == hcdrp.m_unit) &&
					hcdrp.ResultPrecisionPercent.Equals(this.m_resultPrecisionPercent);

				// Check if font of 'this' object is equal to font of 'hcdrp' object
				bolEquals = bolEquals && (this.m_RPFont.Equals(hcdrp.m_RPFont));
			}

			return bolEquals;
		}
		#endregion <!> --------------------- The Equals Operation ---------------------

		// +++++++++++++++++++  Part 2: The Getters/Setters +++++++++++++++++++++++++
		#region <D> --------------------- The Getters/Setters ---------------------
        /// <summary>
        /// Property for current disotrition result Precision 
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
					case HCDR_Units.Percent:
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
					case HCDR_Units.Percent:
						this.m_resultPrecisionPercent = value;
						break;
				}
			}
		}
        /// <summary>
        /// Property unit 
        /// </summary>
        [XmlAttribute("HCDR_Unit")]
        public HCDR_Units Unit
		{
			get { return m_unit; }
			set { m_unit = value; }
		}
        /// <summary>
        /// Property to return name of current distortion result units
        /// </summary>
        public string[] NameUnits
		{
			get { return m_NameUnits; }
		}

        /// <summary>
        /// Property of class ResultPrecision for precision of current distortion results in Percent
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

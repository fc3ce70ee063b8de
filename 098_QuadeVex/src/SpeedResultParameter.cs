using System;
using System.Xml.Serialization;

namespace QuadeVex
{
	/// <summary>
	/// This class allows the user to set speed results parameters
	/// </summary>
	[Serializable()]
	public class SpeedResultParameter
	{
		#region <D> --------------------- The Enums and Publics --------------------

		/// <summary>
		/// Static and writable, so changing it relabels every speed parameter.
		/// </summary>
		public static string			Name = "Speed";
		// The units the user can choose to display the result in
		public enum SR_Units			{ RPM, Percent,
			} ;
		/// <summary>
		/// Not initialised, so a new instance starts at RPM, the first enum value.
		/// </summary>
		protected SR_Units				m_unit;

		// A list of the result parameters units
		public string[]					m_NameUnits = new string[]{"RPM", "%" };

		/// <summary>
		/// One precision per unit, so switching between RPM and percent keeps each unit's own
		/// precision.
		/// </summary>
		protected ResultPrecision m_resultPrecisionRPM;
		protected ResultPrecision m_resultPrecisionPercent;
		protected ResultParameterFont	m_RPFont;
        #endregion <!> --------------- The Enums and Publics --------------------


        #region <!> Constructor/Copy Constructor
        /// <summary>
        /// Constructor for class SpeedResultParameter
        /// </summary>
        public SpeedResultParameter()
		{
			m_resultPrecisionRPM	= new ResultPrecision();
			m_resultPrecisionPercent= new ResultPrecision();
			m_RPFont			= new ResultParameterFont();
		}

        /// <summary>
        /// Copy Constructor for class SpeedResultParameter
        /// </summary>
        /// <param name="theSRP"></param>
        public SpeedResultParameter(SpeedResultParameter theSRP)
		{
			// Both precisions and the font are copied into new objects so the copy is independent;
			// a null source throws.
			m_resultPrecisionRPM		= new ResultPrecision(theSRP.ResultPrecisionRPM);
			m_resultPrecisionPercent	= new ResultPrecision(theSRP.ResultPrecisionPercent);
			m_unit						= theSRP.Unit;
			m_RPFont = new ResultParameterFont(theSRP.m_RPFont);
		}
		#endregion <!> Constructor/Copy Constructor


		// +++++++++++++++++++++++++++  Part 1: The Equals ++++++++++++++++++++++++++
		#region <D>  --------------------- The Equals Operation ---------------------
        /// <summary>
        /// Check for equality - Equals operation
        /// </summary>
        /// <param name="srp"></param>
        /// <returns></returns>
        public bool Equals(SpeedResultParameter srp)
		{
			// A null argument compares as not equal.
			bool	bolEquals = false;

			// For all parameters of this class
			if (srp != null)
			{
				// Both precisions must match, including the one for the unit not currently
				// selected.
				bolEquals = (this.m_unit == srp.m_unit) &&
					srp.ResultPrecisionRPM.Equals(this.m_resultPrecisionRPM) &&
					srp.ResultPrecisionPercent.Equals(this.m_resultPrecisionPercent);

				// Check if font of 'this' object is equal to font of 'srp' object
				bolEquals = bolEquals && (this.m_RPFont.Equals(srp.m_RPFont));
			}

			return bolEquals;
		}
		#endregion <!> --------------------- The Equals Operation ---------------------


		// +++++++++++++++++++  Part 2: The Getters/Setters +++++++++++++++++++++++++
		#region <D> --------------------- The Getters/Setters ---------------------
        /// <summary>
        /// Property for speed result Precision of different types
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
					case SR_Units.RPM:
						precisionResult = this.m_resultPrecisionRPM;
						break;
					case SR_Units.Percent:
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
					case SR_Units.RPM:
						this.m_resultPrecisionRPM = value;
						break;
					case SR_Units.Percent:
						this.m_resultPrecisionPercent = value;
						break;
				}
			}
		}
        /// <summary>
        /// Property unit 
        /// </summary>
        [XmlAttribute("SR_Unit")]
        public SR_Units Unit
		{
			// Saved as the XML attribute SR_Unit, so renaming an enum member breaks reading older
			// files.
			get { return m_unit; }
			set { m_unit = value; }
		}
        /// <summary>
        /// Property to return name of speed result units
        /// </summary>
        public string[] NameUnits
		{
			get { return m_NameUnits; }
		}

        /// <summary>
        /// Property of class ResultPrecision for precision of speed results in RPM
        /// </summary>
        public ResultPrecision ResultPrecisionRPM
		{
			get { return m_resultPrecisionRPM; }
			set { m_resultPrecisionRPM = value; }
		}

        /// <summary>
        /// Property of class ResultPrecision for precision of speed results in Percent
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

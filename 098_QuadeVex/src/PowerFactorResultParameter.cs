using System;
using System.Xml.Serialization;

namespace QuadeVex
{
	/// <summary>
	/// This class allows the user to set power factor results parameters
	/// </summary>
	[Serializable()]
	public class PowerFactorResultParameter
	{
		#region <D> --------------------- The Enums and Publics --------------------

		/// <summary>
		/// Shared by every instance because the field is static, so assigning it changes the label
		/// for all power factor parameters.
		/// </summary>
		public static string			Name = "Power Factor";
		// The units the user can choose to display the result in
		public enum PFR_Units { Percent,
			} ;
		/// <summary>
		/// Not initialised, so a new instance starts at the first enum value, Percent.
		/// </summary>
		protected PFR_Units				m_unit;

		// A list of the result parameters units
		public string[]					m_NameUnits = new string[]{"%" };

		/// <summary>
		/// One precision is kept per unit, so switching the unit later brings back the precision
		/// last set for that unit.
		/// </summary>
		protected ResultPrecision m_resultPrecisionPercent;
		protected ResultParameterFont	m_RPFont;

		#endregion <!> --------------- The Enums and Publics --------------------


		#region <D> -------------------- Constructor/Copy Constructor --------------------
        /// <summary>
        /// Constructor for class PowerFactorResultParameter
        /// </summary>
        public PowerFactorResultParameter()
		{
			m_resultPrecisionPercent	= new ResultPrecision();
			m_RPFont			= new ResultParameterFont();
		}

        /// <summary>
        /// Copy Constructor for class PowerFactorResultParameter
        /// </summary>
        /// <param name="thePFRP"></param>
        public PowerFactorResultParameter(PowerFactorResultParameter thePFRP)
		{
			// The precision and the font are copied into new objects, so later edits to the copy
			// do not reach the source; a null source throws here.
			m_resultPrecisionPercent = new ResultPrecision(thePFRP.ResultPrecisionPercent);
			m_unit					= thePFRP.Unit;
			m_RPFont = new ResultParameterFont(thePFRP.m_RPFont);
		}
		#endregion <!> ------------- Constructor/Copy Constructor --------------------


		// +++++++++++++++++++++++++++  Part 1: The Equals ++++++++++++++++++++++++++
		#region <D>  --------------------- The Equals Operation ---------------------
        /// <summary>
        /// Check for equality - Equals operation
        /// </summary>
        /// <param name="pfrp"></param>
        /// <returns></returns>
        public bool Equals(PowerFactorResultParameter pfrp)
		{
			// A null argument compares as not equal.
			bool	bolEquals = false;

			// For all parameters of this class
			if (pfrp != null)
			{
				// The precision is compared through the other object's getter, so a null precision
				// on the other side throws instead of returning false.
				bolEquals = (this.m_unit == pfrp.m_unit) &&
					pfrp.ResultPrecisionPercent.Equals(this.m_resultPrecisionPercent);

				// Check if font of 'this' object is equal to font of 'pfrp' object
				bolEquals = bolEquals && (this.m_RPFont.Equals(pfrp.m_RPFont));
			}

			return bolEquals;
		}
		#endregion <!> --------------------- The Equals Operation ---------------------

		// +++++++++++++++++++  Part 2: The Getters/Setters +++++++++++++++++++++++++
		#region <D> --------------------- The Getters/Setters ---------------------
        /// <summary>
        /// Property for power factor result Precision 
        /// </summary>
        [XmlIgnore]
        public ResultPrecision PrecisionResult
		{
			get
			{
				// Stays null if the unit holds a value outside the enum, for example one cast from
				// an integer.
				ResultPrecision precisionResult = null;
				switch (this.m_unit)
				{			
					case PFR_Units.Percent:
						precisionResult = this.m_resultPrecisionPercent;
						break;
				}

				return precisionResult;
			}
			set
			{
				// The value goes into the slot of the current unit, so the unit must be set first;
				// an unknown unit drops the value silently.
				switch (this.m_unit)
				{			
					case PFR_Units.Percent:
						this.m_resultPrecisionPercent = value;
						break;
				}
			}
		}
        /// <summary>
        /// Property unit 
        /// </summary>
        [XmlAttribute("PFR_Unit")]
        public PFR_Units Unit
		{
			get { return m_unit; }
			set { m_unit = value; }
		}
        /// <summary>
        /// Property to return name of Power Factor result units
        /// </summary>
        public string[] NameUnits
		{
			get { return m_NameUnits; }
		}

        /// <summary>
        /// Property of class ResultPrecision for precision of power factor results in Percent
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

using System;
using System.Xml.Serialization;

namespace QuadeVex
{
	/// <summary>
	/// This class allows the user to set time results parameters
	/// </summary>
	[Serializable()]
	public class TimeResultParameter
	{
		#region <D> --------------------- The Enums and Publics --------------------

		/// <summary>
		/// Static and writable, so changing it relabels every time parameter.
		/// </summary>
		public static string			Name = "Time";
		// The units the user can choose to display the result in
		public enum TR_Units			{ Sec, Cycles, Min, Hours,
			} ;
		/// <summary>
		/// Not initialised, so a new instance starts at Sec, the first enum value.
		/// </summary>
		protected TR_Units				m_unit;
		
		// A list of the result parameters units
		public string[]					m_NameUnits = new string[]{"sec", "cycles" };

		/// <summary>
		/// Four precision slots, one for each of the four enum units, even though only two unit
		/// names are listed.
		/// </summary>
		protected ResultPrecision m_resultPrecisionSec;
		protected ResultPrecision m_resultPrecisionCycles;
		protected ResultPrecision m_resultPrecisionMin;
		protected ResultPrecision m_resultPrecisionHours;
		protected ResultParameterFont	m_RPFont;
        #endregion <!> --------------- The Enums and Publics --------------------


		#region <D> -------------------- Constructor/Copy Constructor --------------------
        /// <summary>
        /// Constructor for class TimeResultParameter
        /// </summary>
        public TimeResultParameter()
		{
			// All four precisions are created, so Equals and the copy constructor never find a
			// null here on a default-built instance.
			m_resultPrecisionSec	= new ResultPrecision();
			m_resultPrecisionCycles	= new ResultPrecision();
			m_resultPrecisionMin	= new ResultPrecision();
			m_resultPrecisionHours	= new ResultPrecision();
			m_RPFont			= new ResultParameterFont();
		}

        /// <summary>
        /// Copy constructor for class TimeResultParameter
        /// </summary>
        /// <param name="theTRP"></param>
        public TimeResultParameter(TimeResultParameter theTRP)
		{
			// Every precision and the font are copied into new objects, so the copy and the source
			// do not share state; a null source throws.
			m_resultPrecisionSec	= new ResultPrecision(theTRP.ResultPrecisionSec);
			m_resultPrecisionCycles	= new ResultPrecision(theTRP.ResultPrecisionCycles);
			m_resultPrecisionMin	= new ResultPrecision(theTRP.ResultPrecisionMin);
			m_resultPrecisionHours	= new ResultPrecision(theTRP.ResultPrecisionHours);

			m_unit					= theTRP.Unit;
			m_RPFont = new ResultParameterFont(theTRP.m_RPFont);
		}
		#endregion <!> ------------- Constructor/Copy Constructor --------------------


		// +++++++++++++++++++++++++++  Part 1: The Equals ++++++++++++++++++++++++++
		#region <D>  --------------------- The Equals Operation ---------------------
        /// <summary>
        /// Check for equality - Equals operation
        /// </summary>
        /// <param name="trp"></param>
        /// <returns></returns>
        public bool Equals(TimeResultParameter trp)
		{
			// A null argument compares as not equal.
			bool	bolEquals = false;

			// For all parameters of this class
			if (trp != null)
			{
				// All four precisions must match, not only the one for the current unit.
				bolEquals = (this.m_unit == trp.m_unit) &&
					trp.ResultPrecisionSec.Equals(this.m_resultPrecisionSec) &&
					trp.ResultPrecisionCycles.Equals(this.m_resultPrecisionCycles) &&
					trp.ResultPrecisionMin.Equals(this.m_resultPrecisionMin) &&
					trp.ResultPrecisionHours.Equals(this.m_resultPrecisionHours);

				// Check if font of 'this' object is equal to font of 'trp' object
				bolEquals = bolEquals && (this.m_RPFont.Equals(trp.m_RPFont));
			}

			return bolEquals;
		}
		#endregion <!> --------------------- The Equals Operation ---------------------


		// +++++++++++++++++++  Part 2: The Getters/Setters +++++++++++++++++++++++++
		#region <D> --------------------- The Getters/Setters ---------------------
        /// <summary>
        /// Property for time result Precision of different types
        /// </summary>
        [XmlIgnore]
        public ResultPrecision PrecisionResult
		{
			get
			{
				// Stays null only for a unit outside the four enum values.
				ResultPrecision precisionResult = null;
				switch (this.m_unit)
				{			
					case TR_Units.Sec:
						precisionResult = this.m_resultPrecisionSec;
						break;
					case TR_Units.Cycles:
						precisionResult = this.m_resultPrecisionCycles;
						break;
					case TR_Units.Min:
						precisionResult = this.m_resultPrecisionMin;
						break;
					case TR_Units.Hours:
						precisionResult = this.m_resultPrecisionHours;
						break;
				}

				return precisionResult;
			}
			set
			{
				// The value goes into the slot of the current unit, so set Unit before
				// PrecisionResult; an unknown unit drops the value.
				switch (this.m_unit)
				{			
					case TR_Units.Sec:
						this.m_resultPrecisionSec = value;
						break;
					case TR_Units.Cycles:
						this.m_resultPrecisionCycles = value;
						break;
					case TR_Units.Min:
						this.m_resultPrecisionMin = value;
						break;
					case TR_Units.Hours:
						this.m_resultPrecisionHours = value;
						break;
				}
			}
		}
        /// <summary>
        /// Property unit 
        /// </summary>
        [XmlAttribute("TR_Unit")]
        public TR_Units Unit
		{
			// Saved as the XML attribute TR_Unit, so renaming an enum member breaks reading older
			// files.
			get { return m_unit; }
			set { m_unit = value; }
		}
        /// <summary>
        /// Property to return name of time result units
        /// </summary>
        public string[] NameUnits
		{
			get { return m_NameUnits; }
		}

        /// <summary>
        /// Property of class ResultPrecision for precision of time results in sec
        /// </summary>
        public ResultPrecision ResultPrecisionSec
		{
			get { return m_resultPrecisionSec; }
			set { m_resultPrecisionSec = value; }
		}

        /// <summary>
        /// Property of class ResultPrecision for precision of time results in cycles
        /// </summary>
        public ResultPrecision ResultPrecisionCycles
		{
			get { return m_resultPrecisionCycles; }
			set { m_resultPrecisionCycles = value; }
		}

        /// <summary>
        /// Property of class ResultPrecision for precision of time results in min
        /// </summary>
        public ResultPrecision ResultPrecisionMin
		{
			get { return m_resultPrecisionMin; }
			set { m_resultPrecisionMin = value; }
		}

        /// <summary>
        /// Property of class ResultPrecision for precision of time results in hours
        /// </summary>
        public ResultPrecision ResultPrecisionHours
		{
			get { return m_resultPrecisionHours; }
			set { m_resultPrecisionHours = value; }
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

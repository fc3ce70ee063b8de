using System;
using System.Xml.Serialization;

namespace QuadeVex
{
	/// <summary>
	/// This class allows the user to set GeneratorFieldVoltage results parameters
	/// </summary>
	[Serializable()]
	public class GeneratorFieldVoltageResultParameter
	{
		#region <D> --------------------- The Enums and Publics --------------------

		/// <summary>
		/// Static and writable, so changing it relabels every field voltage parameter.
		/// </summary>
		public static string			Name = "Generator Field Voltage";
		// The units the user can choose to display the result in
		public enum GFVR_Units			{ pu
			} ;
		/// <summary>
		/// Not initialised, so a new instance starts at pu, the only enum value.
		/// </summary>
		protected GFVR_Units			m_unit;

		// A list of the result parameters units
		public string[]					m_NameUnits = new string[]{"Per unit" };

		/// <summary>
		/// One precision slot for the single unit; PrecisionResult reads and writes this same
		/// reference.
		/// </summary>
		protected ResultPrecision m_resultPrecisionPu;
		protected ResultParameterFont	m_RPFont;
        #endregion <!> --------------- The Enums and Publics --------------------


		#region <D> -------------------- Constructor/Copy Constructor --------------------
        /// <summary>
        /// Constructor for class GeneratorFieldVoltageResultParameter
        /// </summary>
        public GeneratorFieldVoltageResultParameter()
		{
			m_resultPrecisionPu		= new ResultPrecision();
			m_RPFont			= new ResultParameterFont();
		}

        /// <summary>
        /// Copy Constructor for class GeneratorFieldVoltageResultParameter
        /// </summary>
        /// <param name="theGFVRP"></param>
        public GeneratorFieldVoltageResultParameter(GeneratorFieldVoltageResultParameter theGFVRP)
		{
			// The precision and the font are copied into new objects, so edits to the copy stay
			// local; a null source throws.
			m_resultPrecisionPu		= new ResultPrecision(theGFVRP.ResultPrecisionPu);
			m_unit					= theGFVRP.Unit;
			m_RPFont				= new ResultParameterFont(theGFVRP.m_RPFont);
		}
		#endregion <!> ------------- Constructor/Copy Constructor --------------------


		// +++++++++++++++++++++++++++  Part 1: The Equals ++++++++++++++++++++++++++
		#region <D>  --------------------- The Equals Operation ---------------------
        /// <summary>
        /// Check for equality - Equals operation
        /// </summary>
        /// <param name="gfvrp"></param>
        /// <returns></returns>
        public bool Equals(GeneratorFieldVoltageResultParameter gfvrp)
		{
			// A null argument compares as not equal.
			bool	bolEquals = false;

			// For all parameters of this class
			if (gfvrp != null)
			{
				// A null precision on the other object throws here instead of giving false.
				bolEquals = (this.m_unit == gfvrp.m_unit) &&
					gfvrp.ResultPrecisionPu.Equals(this.m_resultPrecisionPu);

				// Check if font of 'this' object is equal to font of 'gfvrp' object
				bolEquals = bolEquals && (this.m_RPFont.Equals(gfvrp.m_RPFont));
			}

			return bolEquals;
		}
		#endregion <!> --------------------- The Equals Operation ---------------------

		// +++++++++++++++++++  Part 2: The Getters/Setters +++++++++++++++++++++++++
		#region <D> --------------------- The Getters/Setters ---------------------
        /// <summary>
        /// Property for Generator Field Voltage result Precision 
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
					case GFVR_Units.pu:
						precisionResult = this.m_resultPrecisionPu;
						break;
				}

				return precisionResult;
			}
			set
			{
				// An unknown unit makes this setter ignore the value.
				switch (this.m_unit)
				{			
					case GFVR_Units.pu:
						this.m_resultPrecisionPu = value;
						break;
				}
			}
		}
        /// <summary>
        /// Property unit 
        /// </summary>
        [XmlAttribute("GFVR_Unit")]
        public GFVR_Units Unit
		{
			get { return m_unit; }
			set { m_unit = value; }
		}
        /// <summary>
        /// Property to return name of Generator Field Voltage result units
        /// </summary>
        public string[] NameUnits
		{
			get { return m_NameUnits; }
		}

        /// <summary>
        /// Property of class ResultPrecision for precision of Generator Field Voltage results in pu
        /// </summary>
        public ResultPrecision ResultPrecisionPu
		{
			get { return m_resultPrecisionPu; }
			set { m_resultPrecisionPu = value; }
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

using System;
using System.Xml.Serialization;

namespace QuadeVex
{
	/// <summary>
	/// This class allows the user to set length results parameters
	/// </summary>
	[Serializable()]
	public class LengthResultParameter
	{
		#region <D> --------------------- The Enums and Publics --------------------

		/// <summary>
		/// Static and writable, so changing it renames the length parameter for every instance.
		/// </summary>
		public static string			Name = "Length";
		// The units the user can choose to display the result in
		public enum LR_Units { mm, cm, m, km, mil, Inch, feet, Mile } ;
		/// <summary>
		/// Metres is the default unit here, unlike the other parameter classes, which default to
		/// their first enum value.
		/// </summary>
		protected LR_Units				m_unit = LR_Units.m;

		// A list of the result parameters units
		public string[]					m_NameUnits = new string[]{"mm", "cm", "m", "km", "mil", "inch", "ft", "mile" };

		/// <summary>
		/// Eight precisions are kept, one per unit, so each unit remembers its own precision when
		/// the user switches between them.
		/// </summary>
		protected ResultPrecision m_resultPrecisionM;
		protected ResultPrecision m_resultPrecisionKM;
		protected ResultPrecision m_resultPrecisionFeet;
		protected ResultPrecision m_resultPrecisionMile;
		protected ResultPrecision m_resultPrecisionMM;
		protected ResultPrecision m_resultPrecisionCM;
		protected ResultPrecision m_resultPrecisionMil;
		protected ResultPrecision m_resultPrecisionInch;
		protected ResultParameterFont	m_RPFont;

		#endregion <!> --------------- The Enums and Publics --------------------


		#region <D> -------------------- Constructor/Copy Constructor --------------------
        /// <summary>
        /// Constructor for class LengthResultParameter
        /// </summary>
        public LengthResultParameter()
		{
			m_resultPrecisionM		= new ResultPrecision();
			m_resultPrecisionKM		= new ResultPrecision();
			m_resultPrecisionFeet	= new ResultPrecision();
			m_resultPrecisionMile	= new ResultPrecision();

			m_resultPrecisionMM		= new ResultPrecision();
			m_resultPrecisionCM		= new ResultPrecision();
			m_resultPrecisionMil	= new ResultPrecision();
			m_resultPrecisionInch	= new ResultPrecision();

			m_RPFont				= new ResultParameterFont();
		}

        /// <summary>
        /// Copy Constructor for class LengthResultParameter
        /// </summary>
        /// <param name="theLRP"></param>
        public LengthResultParameter(LengthResultParameter theLRP)
		{
			// Each precision and the font are copied into new objects, so the copy and the source
			// can be edited independently; a null source throws here.
			m_resultPrecisionM		= new ResultPrecision(theLRP.ResultPrecisionM);
			m_resultPrecisionKM		= new ResultPrecision(theLRP.ResultPrecisionKM);
			m_resultPrecisionFeet	= new ResultPrecision(theLRP.ResultPrecisionFeet);
			m_resultPrecisionMile	= new ResultPrecision(theLRP.ResultPrecisionMile);

			m_resultPrecisionMM		= new ResultPrecision(theLRP.ResultPrecisionMM);
			m_resultPrecisionCM		= new ResultPrecision(theLRP.ResultPrecisionCM);
			m_resultPrecisionMil		= new ResultPrecision(theLRP.ResultPrecisionMil);
			m_resultPrecisionInch	= new ResultPrecision(theLRP.ResultPrecisionInch);

			// The unit is copied after the precisions, but because nothing reads it during the
			// copy the order does not matter.
			m_unit					= theLRP.Unit; 
			m_RPFont				= new ResultParameterFont(theLRP.m_RPFont);
		}
		#endregion <!> ------------- Constructor/Copy Constructor --------------------


		// +++++++++++++++++++++++++++  Part 1: The Equals ++++++++++++++++++++++++++
		#region <D>  --------------------- The Equals Operation ---------------------
        /// <summary>
        /// Check for equality - Equals operation
        /// </summary>
        /// <param name="lrp"></param>
        /// <returns></returns>
        public bool Equals(LengthResultParameter lrp)
		{
			// A null argument compares as not equal.
			bool	bolEquals = false;

			// For all parameters of this class
			if (lrp != null)
			{
				// All eight precisions must match, not only the one for the current unit, so two
				// objects showing the same thing can still compare unequal.
				bolEquals = (this.m_unit == lrp.m_unit) &&
					lrp.ResultPrecisionM.Equals(this.m_resultPrecisionM) &&
					lrp.ResultPrecisionKM.Equals(this.m_resultPrecisionKM) &&
					lrp.ResultPrecisionFeet.Equals(this.m_resultPrecisionFeet) &&
					lrp.ResultPrecisionMile.Equals(this.m_resultPrecisionMile) &&
					lrp.ResultPrecisionMM.Equals(this.m_resultPrecisionMM) &&
					lrp.ResultPrecisionCM.Equals(this.m_resultPrecisionCM) &&
					lrp.ResultPrecisionMil.Equals(this.m_resultPrecisionMil) &&
					lrp.ResultPrecisionInch.Equals(this.m_resultPrecisionInch);

				// Check if font of 'this' object is equal to font of 'lrp' object
				bolEquals = bolEquals && (this.m_RPFont.Equals(lrp.m_RPFont));
			}

			return bolEquals;
		}
		#endregion <!> --------------------- The Equals Operation ---------------------


		// +++++++++++++++++++  Part 2: The Getters/Setters +++++++++++++++++++++++++
		#region <D> --------------------- The Getters/Setters ---------------------
        /// <summary>
        /// Property for length result Precision of different types
        /// </summary>
        [XmlIgnore]
        public ResultPrecision PrecisionResult
		{
			get
			{
				// Stays null for a unit outside the enum; every listed unit has its own case.
				ResultPrecision precisionResult = null;
				switch (this.m_unit)
				{			
					case LR_Units.m:
						precisionResult = this.m_resultPrecisionM;
						break;
					case LR_Units.km:
						precisionResult = this.m_resultPrecisionKM;
						break;
					case LR_Units.feet:
						precisionResult = this.m_resultPrecisionFeet;
						break;
					case LR_Units.Mile:
						precisionResult = this.m_resultPrecisionMile;
						break;

					case LR_Units.mm:
						precisionResult = this.m_resultPrecisionMM;
						break;
					case LR_Units.cm:
						precisionResult = this.m_resultPrecisionCM;
						break;
					case LR_Units.Inch:
						precisionResult = this.m_resultPrecisionInch;
						break;
					case LR_Units.mil:
						precisionResult = this.m_resultPrecisionMil;
						break;
				}

				return precisionResult;
			}
			set
			{
				// The value lands in the slot of the current unit, so set Unit before
				// PrecisionResult; an unknown unit drops the value.
				switch (this.m_unit)
				{			
					case LR_Units.m:
						this.m_resultPrecisionM = value;
						break;
					case LR_Units.km:
						this.m_resultPrecisionKM = value;
						break;
					case LR_Units.feet:
						this.m_resultPrecisionFeet = value;
						break;
					case LR_Units.Mile:
						this.m_resultPrecisionMile = value;
						break;

					case LR_Units.mm:
						this.m_resultPrecisionMM = value;
						break;
					case LR_Units.cm:
						this.m_resultPrecisionCM = value;
						break;
					case LR_Units.Inch:
						this.m_resultPrecisionInch = value;
						break;
					case LR_Units.mil:
						this.m_resultPrecisionMil = value;
						break;
				}
			}
		}

        /// <summary>
        /// Property unit 
        /// </summary>
        [XmlAttribute("LR_Unit")]
        public LR_Units Unit
		{
			// Saved as the XML attribute LR_Unit, so renaming an enum member breaks reading older
			// files.
			get { return m_unit; }
			set { m_unit = value; }
		}
        /// <summary>
        /// Property to return name of Length result units
        /// </summary>
        public string[] NameUnits
		{
			get { return m_NameUnits; }
		}

        /// <summary>
        /// Property of class ResultPrecision for precision of length results in m
        /// </summary>
        public ResultPrecision ResultPrecisionM
		{
			get { return m_resultPrecisionM; }
			set { m_resultPrecisionM = value; }
		}
		    /// <summary>
        /// Property of class ResultPrecision for precision of length results in km
        /// </summary>
        public ResultPrecision ResultPrecisionKM
		{
			get { return m_resultPrecisionKM; }
			set { m_resultPrecisionKM = value; }
		}

        /// <summary>
        /// Property of class ResultPrecision for precision of length results in feet
        /// </summary>
        public ResultPrecision ResultPrecisionFeet
		{
			get { return m_resultPrecisionFeet; }
			set { m_resultPrecisionFeet = value; }
		}
        /// <summary>
        /// Property of class ResultPrecision for precision of length results in mile
        /// </summary>
        public ResultPrecision ResultPrecisionMile
		{
			get { return m_resultPrecisionMile; }
			set { m_resultPrecisionMile = value; }
		}
        /// <summary>
        /// Property of class ResultPrecision for precision of length results in mm
        /// </summary>
        public ResultPrecision ResultPrecisionMM
		{
			get { return m_resultPrecisionMM; }
			set { m_resultPrecisionMM = value; }
		}
        /// <summary>
        /// Property of class ResultPrecision for precision of length results in cm
        /// </summary>
        public ResultPrecision ResultPrecisionCM
		{
			get { return m_resultPrecisionCM; }
			set { m_resultPrecisionCM = value; }
		}
        /// <summary>
        /// Property of class ResultPrecision for precision of length results in inch
        /// </summary>
        public ResultPrecision ResultPrecisionInch
		{
			get { return m_resultPrecisionInch; }
			set { m_resultPrecisionInch = value; }
		}
        /// <summary>
        /// Property of class ResultPrecision for precision of length results in mil
        /// </summary>
        public ResultPrecision ResultPrecisionMil
		{
			get { return m_resultPrecisionMil; }
			set { m_resultPrecisionMil = value; }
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

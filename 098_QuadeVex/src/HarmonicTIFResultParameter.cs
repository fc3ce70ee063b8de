using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    /// <summary>
    /// This class allows the user to set HTIF results parameters
    /// </summary>
    [Serializable()]
    public class HarmonicTIFResultParameter
    {
        #region <D> --------------------- The Enums and Publics --------------------

        /// <summary>
        /// Static and writable, so changing it relabels every TIF parameter.
        /// </summary>
        public static string            Name = "TIF";
        // The units the user can choose to display the result in
        public enum HTIF_Units
        {
            TIF
        };
        /// <summary>
        /// Not initialised, so a new instance starts at TIF, the only enum value.
        /// </summary>
        protected HTIF_Units            m_unit;

        // A list of the result parameters units
        public string[] m_NameUnits = new string[] { "TIF" };

        /// <summary>
        /// One precision slot for the single unit; PrecisionResult returns this same object, so
        /// edits through either are shared.
        /// </summary>
        protected ResultPrecision m_resultPrecisionTIF;
        protected ResultParameterFont m_RPFont;
        #endregion <!> --------------- The Enums and Publics --------------------


        #region <D> -------------------- Constructor/Copy Constructor --------------------
        /// <summary>
        /// Constructor for class HarmonicTIFResultParameter
        /// </summary>
        public HarmonicTIFResultParameter()
        {
            // Both members are created here so that Equals and the copy constructor can
            // dereference them without null checks.
            m_resultPrecisionTIF = new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }

        /// <summary>
        /// Copy Constructor for class HarmonicTIFResultParameter
        /// </summary>
        /// <param name="theHTIF"></param>
        public HarmonicTIFResultParameter(HarmonicTIFResultParameter theHTIF)
        {
            // The precision and the font are copied into new objects; a null source throws here.
            m_resultPrecisionTIF = new ResultPrecision(theHTIF.ResultPrecisionTIF);
            m_unit = theHTIF.Unit;
            m_RPFont = new ResultParameterFont(theHTIF.m_RPFont);
        }
        #endregion <!> ------------- Constructor/Copy Constructor --------------------


        // +++++++++++++++++++++++++++  Part 1: The Equals ++++++++++++++++++++++++++
        #region <D>  --------------------- The Equals Operation ---------------------
        /// <summary>
        /// Check for equality - Equals operation
        /// </summary>
        /// <param name="hTIFrp"></param>
        /// <returns></returns>
        public bool Equals(HarmonicTIFResultParameter hTIFrp)
        {
            // A null argument compares as not equal.
            bool bolEquals = false;

            // For all parameters of this class
            if (hTIFrp != null)
            {
                // A null precision on the other object throws here instead of returning false.
                bolEquals = (this.m_unit == hTIFrp.m_unit) &&
                    hTIFrp.ResultPrecisionTIF.Equals(this.m_resultPrecisionTIF);

                // Check if font of 'this' object is equal to font of 'hTIFrp' object
                bolEquals = bolEquals && (this.m_RPFont.Equals(hTIFrp.m_RPFont));
            }

            return bolEquals;
        }
        #endregion <!> --------------------- The Equals Operation ---------------------

        // +++++++++++++++++++  Part 2: The Getters/Setters +++++++++++++++++++++++++
        #region <D> --------------------- The Getters/Setters ---------------------
        /// <summary>
        /// Property for TIF result Precision 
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
                    case HTIF_Units.TIF:
                        precisionResult = this.m_resultPrecisionTIF;
                        break;
                }

                return precisionResult;
            }
            set
            {
                // An unknown unit makes this setter ignore the value.
                switch (this.m_unit)
                {
                    case HTIF_Units.TIF:
                        this.m_resultPrecisionTIF = value;
                        break;
                }
            }
        }
        /// <summary>
        /// Property unit 
        /// </summary>
        [XmlAttribute("HTIF_Unit")]
        public HTIF_Units Unit
        {
            get { return m_unit; }
            set { m_unit = value; }
        }
        /// <summary>
        /// Property to return name of TIF result units
        /// </summary>
        public string[] NameUnits
        {
            get { return m_NameUnits; }
        }

        /// <summary>
        /// Property of class ResultPrecision for precision of TIF results in TIF
        /// </summary>
        public ResultPrecision ResultPrecisionTIF
        {
            get { return m_resultPrecisionTIF; }
            set { m_resultPrecisionTIF = value; }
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

using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    /// <summary>
    /// This represent the possible unit for the Work Distance Result Parameter
    /// </summary>
    [Serializable]
    public class WorkDistanceResultParameter
    {
        /// <summary>
        /// name of this class
        /// </summary>
        public static string Name = "Work Distance";

        //The units in which the result parameter is to be shown
        /// <summary>
        ///  Enumeration for Work Distance Results
        /// </summary>
        public enum WDR_Units
        {
            /// <summary>
            /// The values 0 and 1 are the indexes into m_NameUnits, so Inch maps to "inch" and Cm
            /// maps to "cm".
            /// </summary>
            Inch = 0,
            Cm = 1,
        };

        /// <summary>
        /// Initialises the object with the default unit of cm
        /// </summary>
        protected WDR_Units m_unit = WDR_Units.Cm;
        /// <summary>
        /// Each unit keeps its own precision, so switching units keeps the format chosen for each
        /// one.
        /// </summary>
        protected ResultPrecision m_resultPrecisionCm;
        protected ResultPrecision m_resultPrecisionInc;
        protected ResultParameterFont m_RPFont;

        /// <summary>
        /// Stores the name of the units of Work Distance
        /// </summary>
        public string[] m_NameUnits = { "inch", "cm" };

        /// <summary>
        /// Default Constructor
        /// </summary>
        public WorkDistanceResultParameter()
        {
            // XmlSerializer calls this constructor, and then properties found in the XML replace
            // these defaults.
            m_resultPrecisionCm = new ResultPrecision();
            m_resultPrecisionInc = new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="theWDRP"> The WorkDistanceResultParameter instance that has to be copied</param>
        public WorkDistanceResultParameter(WorkDistanceResultParameter theWDRP)
        {
            // Throws if theWDRP is null. Both per-unit precisions are copied, not only the active
            // one.
            m_resultPrecisionCm = new ResultPrecision(theWDRP.ResultPrecisionCm);
            m_resultPrecisionInc = new ResultPrecision(theWDRP.ResultPrecisionInc);
            m_unit = theWDRP.Unit;
            m_RPFont = new ResultParameterFont(theWDRP.m_RPFont);
        }

        /// <summary>
        /// This function checks if the passed ERP is equal to the current ERP
        /// </summary>
        /// <param name="wdrp">The ERP that has to be checked for equality </param>
        /// <returns>true if both the ERP's values are same and false if both the ERP's value are dfferent </returns>
        public bool Equals(WorkDistanceResultParameter wdrp)
        {
            bool eqlFlag = false;

            // A null argument gives false.
            if (wdrp != null)
            {
                // Both precisions are compared, including the one for the unit that is not
                // selected. Two settings that show the same thing can still be unequal.
                eqlFlag = ((m_unit == wdrp.m_unit) && (wdrp.ResultPrecisionCm.Equals(m_resultPrecisionCm)) && (wdrp.ResultPrecisionInc.Equals(m_resultPrecisionInc)));

                eqlFlag = eqlFlag && this.m_RPFont.Equals(wdrp.m_RPFont);

            }

            return (eqlFlag);
        }


        /// <summary>
        /// Gets and Sets the ResultPrecision
        /// </summary>
        [XmlIgnore]
        public ResultPrecision PrecisionResult
        {
            get
            {
                ResultPrecision resultPrecision = null;

                // An undefined WDR_Units value returns null.
                switch (m_unit)
                {
                    case WDR_Units.Cm:
                        resultPrecision = m_resultPrecisionCm;
                        break;
                    case WDR_Units.Inch:
                        resultPrecision = m_resultPrecisionInc;
                        break;
								}

                return resultPrecision;
            }
            set
            {
                // This stores into the slot of the current unit only. Set Unit first to change the
                // other unit's format.
                switch (m_unit)
                {
                    case WDR_Units.Cm:
                        m_resultPrecisionCm = value;
                        break;
                    case WDR_Units.Inch:
                        m_resultPrecisionInc = value;
                        break;
               }
            }

        }
        /// <summary>
        /// Gets or sets the unit representation for the Work Distance
        /// </summary>
        [XmlAttribute("WDR_Unit")]
        public WDR_Units Unit
        {
            get
            {
                return m_unit;
            }
            set
            {
                // No conversion happens here. The unit only selects which stored precision is
                // active.
                m_unit = value;
            }
        }



        /// <summary>
        /// Gets or Sets the ResultPrecision
        /// </summary>
        public ResultPrecision ResultPrecisionCm
        {
            get
            {
                return m_resultPrecisionCm;
            }
            set
            {
                m_resultPrecisionCm = value;
            }

        }
        /// <summary>
        /// Gets or Sets the ResultPrecision object
        /// </summary>
        public ResultPrecision ResultPrecisionInc
        {
            get
            {
                return m_resultPrecisionInc;
            }
            set
            {
                m_resultPrecisionInc = value;
            }

        }
        
        #region IDspStatusParameter Members
        /// <summary>
        /// Returns the name of all the units stored
        /// </summary>
        public string[] NameUnits
        {
            get
            {
                return m_NameUnits;
            }
        }
        /// <summary>
        /// gets The ResultParameterFont
        /// </summary>
        public ResultParameterFont RPFont
        {
            get
            {
                return m_RPFont;
            }
            set
            {
                m_RPFont = value;
            }
        }
        #endregion
    }
}

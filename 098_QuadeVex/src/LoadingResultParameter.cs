using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    /// <summary>
    /// This represent the possible unit for the Loading Result Parameter
    /// </summary>
    [Serializable]
    public class LoadingResultParameter
    {
        /// <summary>
        /// Name of the class
        /// </summary>
        public static string Name = "Loading";

        //The units in which the result parameter is to be shown
        /// <summary>
        /// Enumeration for loading unit
        /// </summary>
        public enum Loading_Units
        {
            /// <summary>
            /// The single value 0 indexes "%" in m_NameUnits.
            /// </summary>
            Percent = 0,
        };

        /// <summary>
        /// This is the default when the XML has no Loading_Unit attribute.
        /// </summary>
        protected Loading_Units m_unit = Loading_Units.Percent;
        protected ResultPrecision m_resultPrecisionLoadingPercent;
        /// <summary>
        /// This is public as a field and also through RPFont, so XmlSerializer can write it twice.
        /// </summary>
        public ResultParameterFont m_RPFont;

	    /// <summary>
        /// Collection of loading unit names
        /// </summary>
        public string[] m_NameUnits = { "%"};


        /// <summary>
        /// Default Constructor
        /// </summary>

        public LoadingResultParameter()
        {
            // The serializer needs this parameterless constructor. These defaults stay for omitted
            // elements.
            m_resultPrecisionLoadingPercent = new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="theLRP">Instance of the LoadingResultParameter class that has to be copied</param>
        public LoadingResultParameter(LoadingResultParameter theLRP)
        {
            // Throws if theLRP is null. The copy gets its own precision and font objects.
            m_resultPrecisionLoadingPercent = new ResultPrecision(theLRP.m_resultPrecisionLoadingPercent);
            m_unit = theLRP.Unit;
            this.m_RPFont = new ResultParameterFont(theLRP.m_RPFont);
        }

        /// <summary>
        /// This function checks if the ERP passed are equal
        /// </summary>
        /// <param name="lrp">The LoadingResultParameter instance which has to be compared</param>
        /// <returns>true if both the ERP's values are same and false if both the ERP's value are dfferent </returns>
        public bool Equals(LoadingResultParameter lrp)
        {
            bool eqlFlag = false;

            // A null argument gives false.
            if (lrp != null)
            {
                // Throws if the other instance's precision or this font is null. This is an
                // overload, not an override of object.Equals.
                eqlFlag = ((this.m_unit == lrp.m_unit) && (lrp.ResultPrecisionLoadingPercent.Equals(m_resultPrecisionLoadingPercent)));
                eqlFlag = eqlFlag && this.m_RPFont.Equals(lrp.m_RPFont);
            }

            return (eqlFlag);
        }




        /// <summary>
        /// Get or Sets the resultPrecision 
        /// </summary>
        [XmlIgnore]
        public ResultPrecision PrecisionResult
        {
            get
            {
                ResultPrecision resultPrecision = null;

                // Only one case exists, so any other cast value returns null.
                switch (m_unit)
                {
                    case Loading_Units.Percent:
                        resultPrecision = m_resultPrecisionLoadingPercent;
                        break;

                }

                return resultPrecision;
            }
            set
            {
                // Values for units without a case are ignored.
                switch (m_unit)
                {
                    case Loading_Units.Percent:
                        m_resultPrecisionLoadingPercent = value;
                        break;
                }
            }

        }


        /// <summary>
        /// Gets or Sets the unit of loading
        /// </summary>
        [XmlAttribute("Loading_Unit")]
        public Loading_Units Unit
        {
            get
            {
                return m_unit;
            }
            set
            {
                // This is written as the Loading_Unit attribute. No conversion takes place.
                m_unit = value;
            }
        }



        /// <summary>
        /// gets or sets The ResultPrecision of Loading
        /// </summary>
        public ResultPrecision ResultPrecisionLoadingPercent
        {
            set
            {
                m_resultPrecisionLoadingPercent = value;
            }
            get
            {
                return m_resultPrecisionLoadingPercent;
            }
        }
        #region IDspStatusParameter Members
        /// <summary>
        /// Gets the array of Loading unit name
        /// </summary>
        public string[] NameUnits
        {
            get
            {
                return m_NameUnits;
            }
        }
        /// <summary>
        /// gets or sets The ResultParameterFont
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

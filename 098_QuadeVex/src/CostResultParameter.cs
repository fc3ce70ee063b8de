using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    /// <summary>
    /// This represent the possible unit for the Cost Result Parameter
    /// </summary>
    [Serializable]
    public class CostResultParameter
    {
        /// <summary>
        /// This is a display name, not part of the XML.
        /// </summary>
        public static string Name = "Cost";

        /// <summary>
        /// Enumeration for Cost Unit
        /// </summary>
        //The units in which the result parameter is to be shown
        public enum CostR_Units
        {
            /// <summary>
            /// US Dollar
            /// </summary>
            Unit = 0
        };

        /// <summary>
        /// This is the default when the XML has no CostR_Unit attribute.
        /// </summary>
        protected CostR_Units m_unit = CostR_Units.Unit;
        private ResultPrecision m_resultPrecisionCostUnit;
        protected ResultParameterFont m_RPFont;

	    /// <summary>
        /// Collection of cost units names
        /// </summary>
        public string[] m_NameUnits = { "$"};


        /// <summary>
        /// Default Constructor
        /// </summary>
        
        public CostResultParameter()
        {
            // The serializer needs this parameterless constructor. Its defaults stay for anything
            // the XML omits.
            m_resultPrecisionCostUnit = new ResultPrecision();
            m_RPFont = new ResultParameterFont();        
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="theCRP">Instance of the CostResultParameter class that has to be copied</param>
        public CostResultParameter(CostResultParameter theCRP)
        {
            // Throws if theCRP is null. The copy gets its own precision and font objects.
            m_resultPrecisionCostUnit = new ResultPrecision(theCRP.ResultPrecisionCostUnit);
            m_unit = theCRP.Unit;
            this.m_RPFont = new ResultParameterFont(theCRP.m_RPFont);
        }

        /// <summary>
        /// This function checks if the ERP passed are equal
        /// </summary>
        /// <param name="crp">The CostResultParameter instance which has to be compared</param>
        /// <returns>true if both the ERP's values are same and false if both the ERP's value are dfferent </returns>
        public bool Equals(CostResultParameter crp)
        {
            bool eqlFlag = false;

            // A null argument gives false.
            if (crp != null)
            {
                // Throws if this font or the other instance's precision is null. This is an
                // overload, not an override of object.Equals.
                eqlFlag = ((this.m_unit == crp.m_unit) && (crp.ResultPrecisionCostUnit.Equals(m_resultPrecisionCostUnit)));

                eqlFlag = eqlFlag && this.m_RPFont.Equals(crp.m_RPFont);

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
                    case CostR_Units.Unit:
                        resultPrecision = m_resultPrecisionCostUnit; 
                        break;

                }

                return resultPrecision;
            }
            set
            {
                // Values for units without a case are ignored.
                switch (m_unit)
                {
                    case CostR_Units.Unit:
                        m_resultPrecisionCostUnit = value; 
                        break;
               }
            }

        }


        /// <summary>
        /// Gets or Sets the unit of cost
        /// </summary>
        [XmlAttribute("CostR_Unit")]
            public CostR_Units Unit
            {
                get
                {
                    return m_unit;
                }
                set
                {
                    // This is written as the CostR_Unit XML attribute. No conversion takes place.
                    m_unit = value;
                }
            }    



        /// <summary>
        /// gets or sets The ResultPrecision of Cost in USD
        /// </summary>
            public ResultPrecision ResultPrecisionCostUnit
        {
            set
            {
                m_resultPrecisionCostUnit = value;
            }
            get
            {
                return m_resultPrecisionCostUnit;
            }
        }
        #region IDspStatusParameter Members
        /// <summary>
		/// Gets the array of Cost unit name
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

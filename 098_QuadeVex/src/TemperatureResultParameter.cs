using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    /// <summary>
    /// This represent the possible unit for the Temperature Result Parameter
    /// </summary>
    [Serializable]
    public class TemperatureResultParameter
    {
        /// <summary>
        /// Name of the class
        /// </summary>
        public static string Name = "Temperature";
        /// <summary>
        /// The units in which the result parameter is to be shown
        /// </summary>
        public enum Temperature_Units
        {
            /// <summary>
            /// The values 0 and 1 index m_NameUnits, so Cecius maps to "C" and Faraheit maps to
            /// "F". The member names stay as spelled because the XML stores them.
            /// </summary>
            Cecius = 0,
            Faraheit = 1
        };

        /// <summary>
        /// This is the default when the XML has no Temperature_Unit attribute.
        /// </summary>
        protected Temperature_Units m_unit = Temperature_Units.Cecius ;
        protected ResultPrecision m_resultPrecisionTemperatureF;
        protected ResultPrecision m_resultPrecisionTemperatureC;
        /// <summary>
        /// This is a public field as well as the RPFont property, so XmlSerializer can write the
        /// font twice.
        /// </summary>
        public ResultParameterFont m_RPFont;

        /// <summary>
        /// Array of string that contains the unit names
        /// </summary>
        public string[] m_NameUnits = { "C","F" };
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TemperatureResultParameter()
        {
            // The serializer calls this constructor first. Saved values then replace these
            // defaults.
            m_resultPrecisionTemperatureF= new ResultPrecision();
            m_resultPrecisionTemperatureC= new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="theTRP">The TemperatureResultParameter instance which has to be copied</param>
        public TemperatureResultParameter(TemperatureResultParameter theTRP)
        {
            // Throws if theTRP is null. Both unit precisions are copied into new objects.
            m_resultPrecisionTemperatureF = new ResultPrecision(theTRP.m_resultPrecisionTemperatureF);
            m_resultPrecisionTemperatureC = new ResultPrecision(theTRP.m_resultPrecisionTemperatureC);
            m_unit = theTRP.Unit;
            this.m_RPFont = new ResultParameterFont(theTRP.m_RPFont);
        }

        /// <summary>
        /// This function checks if the ERP passed are equal
        /// </summary>
        /// <param name="trp">The TemperatureResultParameter instance which has to be compared</param>
        /// <returns>true if both the ERP's values are same and false if both the ERP's value are dfferent </returns>
        public bool Equals(TemperatureResultParameter trp)
        {
            bool eqlFlag = false;

            // A null argument gives false.
            if (trp != null)
            {

                // Both Fahrenheit and Celsius precisions must match, even though only one is shown
                // at a time.
                eqlFlag = ((m_unit == trp.m_unit) && (trp.ResultPrecisionTemperatureF.Equals(m_resultPrecisionTemperatureF)) && (trp.ResultPrecisionTemperatureC.Equals(m_resultPrecisionTemperatureC)));

                eqlFlag = eqlFlag && this.m_RPFont.Equals(trp.m_RPFont);


            }
            return (eqlFlag);
        }


        

        /// <summary>
        /// Gets or Sets a ResultPrecision
        /// </summary>
        [XmlIgnore]
        public ResultPrecision PrecisionResult
        {
            get
            {
                ResultPrecision resultPrecision=null;
                
                // An undefined unit value returns null.
                switch (m_unit)
                {
                    case Temperature_Units.Faraheit:
                       resultPrecision= m_resultPrecisionTemperatureF ;
                       break;
                    case Temperature_Units.Cecius :
                       resultPrecision = m_resultPrecisionTemperatureC;
                       break;
                }
                return resultPrecision;
            }
            set
            {
                // Only the slot of the current unit is written. To change the other one, set Unit
                // first or use its own property.
                switch (m_unit)
                {
                    case Temperature_Units.Faraheit:
                        m_resultPrecisionTemperatureF = value;
                        break;
                    case Temperature_Units.Cecius :
                        m_resultPrecisionTemperatureC= value;
                        break;
                }
            }

        }
        /// <summary>
        /// Get or sets the unit for Temperature
        /// </summary>
        [XmlAttribute("Temperature_Unit")]
        public Temperature_Units Unit
        {
            get
            {
                return m_unit;
            }
            set
            {
                // The unit only selects a stored precision. No values are converted.
                m_unit = value;
            }
        }    



        /// <summary>
        /// gets or sets The ResultPrecision value for Temperature Fariheit
        /// </summary>
        public ResultPrecision ResultPrecisionTemperatureF
        {
            set
            {
                m_resultPrecisionTemperatureF = value;
            }
            get
            {
                return m_resultPrecisionTemperatureF;
            }
        }
        /// <summary>
        /// gets or sets The ResultPrecision value for Temperature Cecius
        /// </summary>
        public ResultPrecision ResultPrecisionTemperatureC
        {
            set
            {
                m_resultPrecisionTemperatureC= value;
            }
            get
            {
                return m_resultPrecisionTemperatureC;
            }
        }
        
        #region IDspStatusParameter Members
		/// <summary>
		/// Gets the array of temperature unit names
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

using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    /// <summary>
    /// This represent the possible unit for the Weight Result Parameter
    /// </summary>
    [Serializable]
    public class WeightResultParameter
    {
        /// <summary>
        /// Name of this class
        /// </summary>
        public static string Name = "Weight";

        //The units in which the result parameter is to be shown
        /// <summary>
        /// Enumeration for weight units
        /// </summary>
        
        public enum Weight_Units
        {
            /// <summary>
            /// Weight in Pound
            /// </summary>
            lb = 0,
            /// <summary>
            /// Weight in Kg
            /// </summary>
            Kg = 1
        };

        /// <summary>
        /// Weight unit
        /// </summary>
        protected Weight_Units m_unit = Weight_Units.lb;
        /// <summary>
        /// Each unit keeps its own precision across unit switches.
        /// </summary>
        protected ResultPrecision m_resultPrecisionWeightLb;
        protected ResultPrecision m_resultPrecisionWeightKg;
        /// <summary>
        /// This is public as a field and also through RPFont. XmlSerializer writes public fields.
        /// </summary>
        public ResultParameterFont m_RPFont;
        
        /// <summary>
        /// Stores the array of weight unit names
        /// </summary>
        public string[] m_NameUnits = {"lb", "Kg"};
        /// <summary>
        /// Default Constructor
        /// </summary>
        
        public WeightResultParameter()
        {
            // XmlSerializer uses this constructor. Defaults stay for elements missing from the
            // XML.
            m_resultPrecisionWeightLb= new ResultPrecision();
            m_resultPrecisionWeightKg= new ResultPrecision();
            m_RPFont = new ResultParameterFont();        
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="theWRP">The WeightResultParameter instance that has to be copied</param>
        public WeightResultParameter(WeightResultParameter theWRP)
        {
            // Throws if theWRP is null. Both precisions and the font become new objects.
            m_resultPrecisionWeightLb= new ResultPrecision(theWRP.m_resultPrecisionWeightLb);
            m_resultPrecisionWeightKg = new ResultPrecision(theWRP.m_resultPrecisionWeightKg);
            m_unit = theWRP.Unit;
            this.m_RPFont = new ResultParameterFont(theWRP.m_RPFont);
        }

        /// <summary>
        /// This function checks if the ERP passed are equal
        /// </summary>
        /// <param name="wrp">The WeightResultParameter instance which has to be compared</param>
        /// <returns>true if both the ERP's values are same and false if both the ERP's value are dfferent </returns>
        public bool Equals(WeightResultParameter wrp)
        {
            bool eqlFlag = false;

            // A null argument gives false.
            if (wrp != null)
            {
                // Both lb and Kg precisions must match, whichever is selected. Throws if the other
                // instance's precision is null.
                eqlFlag = ((m_unit == wrp.m_unit) && (wrp.ResultPrecisionWeightLb.Equals(m_resultPrecisionWeightLb))&& (wrp.ResultPrecisionWeightKg.Equals(m_resultPrecisionWeightKg)) );
                // Throws if this font is null. This is an overload, not an override of
                // object.Equals.
                eqlFlag = eqlFlag && this.m_RPFont.Equals(wrp.m_RPFont);
            }
            return (eqlFlag);
        }




        /// <summary>
        /// Gets or Sets the ResultPrecision object
        /// </summary>
        [XmlIgnore]
        public ResultPrecision PrecisionResult
        {
            get
            {
                ResultPrecision resultPrecision = null;
                // An undefined Weight_Units value returns null.
                switch (m_unit)
                {
                    case Weight_Units.lb:
                        resultPrecision = m_resultPrecisionWeightLb;
                        break;
                    case Weight_Units.Kg:
                        resultPrecision = m_resultPrecisionWeightKg;
                        break;
                }
                return resultPrecision;

            }
            set
            {
                // Only the current unit's slot is written. An undefined unit drops the value.
                switch (m_unit)
                {
                    case Weight_Units.lb:
                        m_resultPrecisionWeightLb = value;
                        break;
                    case Weight_Units.Kg:
                        m_resultPrecisionWeightKg = value;
                        break;
                }
            }

        }

        /// <summary>
        /// gets or sets the unit for the Weight
        /// </summary>
        [XmlAttribute("Weight_Unit")]
        public Weight_Units Unit
        {
            get
            {
                return m_unit;
            }
            set
            {
                // This is saved as the Weight_Unit attribute. Changing it does not convert any
                // stored format.
                m_unit = value;
            }
        }


        /// <summary>
        /// Gets weight unit names
        /// </summary>
        public string[] NameUnits
        {
            get
            {
                return m_NameUnits;
            }
        }

        /// <summary>
        /// Gets or Sets result precision of weight in lb
        /// </summary>
        public ResultPrecision ResultPrecisionWeightLb
        {
            set
            {
                m_resultPrecisionWeightLb = value;
            }
            get
            {
                return m_resultPrecisionWeightLb;
            }
        } 
        /// <summary>
        /// Gets or sets Result Precision of Weight in Kg
        /// </summary>
        public ResultPrecision ResultPrecisionWeightKg
        {
            set
            {
                m_resultPrecisionWeightKg = value;
            }
            get
            {
                return m_resultPrecisionWeightKg;
            }
        }
        #region IDspStatusParameter Members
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

using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    /// <summary>
    /// This represent the possible unit for the IncidentEnergy Result Parameter
    /// </summary>
    [Serializable]
    public class IncidentEnergyResultParameter
    {
        /// <summary>
        /// name of this class
        /// </summary>
        public static string Name = "Incident Energy";

        //The units in which the result parameter is to be shown
        /// <summary>
        /// Enumeration for unit of Incident Energy
        /// </summary>
        public enum IER_Units
        {
            /// <summary>
            /// Only one unit exists. Its value 0 is the index of its name in m_NameUnits.
            /// </summary>
            CalPerCmSquare = 0
        };

        /// <summary>
        /// This is the default for a new instance, and also when the XML has no IER_Unit attribute.
        /// </summary>
        protected IER_Units m_unit = IER_Units.CalPerCmSquare;
        protected ResultPrecision m_resultPrecisionCalPerCmSquare;
        protected ResultParameterFont m_RPFont;

	    /// <summary>
	    /// The order must follow the IER_Units values, because a unit's value is the index of its
	    /// name. This is a public field, so XmlSerializer writes it as well.
	    /// </summary>
	    public string[] m_NameUnits = { "Cal/cm2"};
		/// <summary>
        /// Default Constructor
        /// </summary>
        public IncidentEnergyResultParameter()
        {
            // XmlSerializer uses this parameterless constructor before it sets the saved
            // properties. A precision or font missing from the XML keeps the default made here.
            m_resultPrecisionCalPerCmSquare = new ResultPrecision();
            m_RPFont = new ResultParameterFont();        
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="theIERP">the IncidentEnergyResultParameter instance that has to be copied</param>
        public IncidentEnergyResultParameter(IncidentEnergyResultParameter theIERP)
        {
            // Throws if theIERP is null. New precision and font objects are built, so the copy
            // does not share references with the source.
            m_resultPrecisionCalPerCmSquare = new ResultPrecision(theIERP.ResultPrecisionCalPerCmSquare);
            m_unit = theIERP.Unit;
            this.m_RPFont = new ResultParameterFont(theIERP.m_RPFont);
        }

        /// <summary>
        /// This function checks if the ERP passed are equal
        /// </summary>
        /// <param name="ierp">The IncidentEnergyResultParameter instance which has to be compared</param>
        /// <returns>true if both the ERP's values are same and false if both the ERP's value are dfferent </returns>
        public bool Equals(IncidentEnergyResultParameter ierp)
        {
            // A null argument gives false.
            bool eqlFlag = false;

            if (ierp != null)
            {
                // Throws if this font or the other instance's precision is null. This overload
                // does not override object.Equals, so collections still compare by reference.
                eqlFlag = ((this.m_unit == ierp.m_unit) && (ierp.ResultPrecisionCalPerCmSquare.Equals(m_resultPrecisionCalPerCmSquare)));

                eqlFlag = eqlFlag && this.m_RPFont.Equals(ierp.m_RPFont);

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
                
                // This picks the precision for the current unit. An undefined enum value cast into
                // m_unit matches no case and returns null.
                switch (m_unit)
                {
                    case IER_Units.CalPerCmSquare:
                        resultPrecision = m_resultPrecisionCalPerCmSquare;
                        break;
                }

                return resultPrecision;
            }
            set
            {
                // This writes only the slot of the current unit. An undefined unit drops the value
                // silently.
                switch (m_unit)
                {
                    case IER_Units.CalPerCmSquare:
                        m_resultPrecisionCalPerCmSquare = value;
                        break;
                }
            }

        }

        /// <summary>
        /// Gets and sets the unit of Incident Energy
        /// </summary>
        [XmlAttribute("IER_Unit")]
        public IER_Units Unit
        {
            get
            {
                return m_unit;
            }
            set
            {
                // Changing the unit does not convert or reset anything. It only chooses which
                // stored precision PrecisionResult uses.
                m_unit = value;
            }
        }    



        /// <summary>
        /// gets The ResultPrecisionICal
        /// </summary>
        public ResultPrecision ResultPrecisionCalPerCmSquare
        {
            set
            {
                m_resultPrecisionCalPerCmSquare = value;
            }
            get
            {
                return m_resultPrecisionCalPerCmSquare;
            }
        }

        
        #region IDspStatusParameter Members
        /// <summary>
        /// Gets the name of all the units that are available for Incident Energy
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

using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    /// <summary>
    /// This represent the possible unit for the Inertia Result Parameter
    /// </summary>
    [Serializable]
    public class InertiaResultParameter
    {
        /// <summary>
        /// Name of this class
        /// </summary>
        
		public static string Name = "Inertia";
        //The units in which the result parameter is to be shown
        /// <summary>
        /// Stores the enumeration for Inertia Units
        /// </summary>
        
		public enum Inertia_Units
        {
            /// <summary>
            /// The values 0, 1 and 2 index m_NameUnits. H_MW_sec_Per_MVA maps to "MW-Sec/MVA",
            /// WRsquare maps to "Kg-m2" and lb_ftsquare maps to "lb-ft2".
            /// </summary>
            H_MW_sec_Per_MVA = 0,
            WRsquare = 1,
            lb_ftsquare = 2
        };

        /// <summary>
        /// Inertia Unit
        /// </summary>
        protected Inertia_Units m_unit = Inertia_Units.H_MW_sec_Per_MVA ;
        /// <summary>
        /// Each of the three units has its own precision, so a unit switch keeps each format.
        /// </summary>
        protected ResultPrecision m_resultPrecisionInertiaH_MW_sec_Per_MVA;
        protected ResultPrecision m_resultPrecisionInertiaWRsquare;
        protected ResultPrecision m_resultPrecisionInertialb_ftsquare;
        /// <summary>
        /// This is public as a field and also through RPFont, so XmlSerializer can write it twice.
        /// </summary>
        public ResultParameterFont m_RPFont;
        
        /// <summary>
        /// Stores the array of Inertia unit names
        /// </summary>
        public string[] m_NameUnits = {"MW-Sec/MVA", "Kg-m2","lb-ft2"};
        /// <summary>
        /// Default Constructor
        /// </summary>
        
		public InertiaResultParameter()
        {
            // XmlSerializer calls this constructor. Omitted elements keep these defaults.
            m_resultPrecisionInertiaH_MW_sec_Per_MVA = new ResultPrecision();
            m_resultPrecisionInertiaWRsquare = new ResultPrecision();
            m_resultPrecisionInertialb_ftsquare  = new ResultPrecision();
            m_RPFont = new ResultParameterFont();        
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="theTRP">The InertiaResultParameter instance that has to be copied</param>
        public InertiaResultParameter(InertiaResultParameter theTRP)
        {
            // Throws if theTRP is null. All three precisions are copied into new objects.
            m_resultPrecisionInertiaH_MW_sec_Per_MVA= new ResultPrecision(theTRP.m_resultPrecisionInertiaH_MW_sec_Per_MVA);
            m_resultPrecisionInertiaWRsquare= new ResultPrecision(theTRP.m_resultPrecisionInertiaWRsquare);
            m_resultPrecisionInertialb_ftsquare= new ResultPrecision(theTRP.m_resultPrecisionInertialb_ftsquare);
            m_unit = theTRP.Unit;
            this.m_RPFont = new ResultParameterFont(theTRP.m_RPFont);
        }

        /// <summary>
        /// This function checks if the ERP passed are equal
        /// </summary>
        /// <param name="trp">The InertiaResultParameter instance that has to be compared</param>
        /// <returns>true if both the ERP's values are same and false if both the ERP's value are dfferent </returns>
        public bool Equals(InertiaResultParameter trp)
        {
            bool eqlFlag = false;
           
            // A null argument gives false.
            if (trp != null)
            {
                // All three precisions must match, including the two units that are not selected.
                // Throws if any of the other instance's precisions is null.
                eqlFlag = ((m_unit == trp.m_unit) && (trp.ResultPrecisionInertiaH_MW_sec_Per_MVA.Equals(m_resultPrecisionInertiaH_MW_sec_Per_MVA)) && (trp.ResultPrecisionInertiaWRsquare.Equals(m_resultPrecisionInertiaWRsquare)) && (trp.ResultPrecisionInertialb_ftsquare .Equals(m_resultPrecisionInertialb_ftsquare)));
                eqlFlag = eqlFlag && this.m_RPFont.Equals(trp.m_RPFont);
            }
            return (eqlFlag);
        }


        /// <summary>
        /// Gets and Sets a ResultPrecision
        /// </summary>
        [XmlIgnore]
        public ResultPrecision PrecisionResult
        {
            get
            {
                ResultPrecision resultPrecision = null;
                // An undefined unit value returns null. A new unit needs a case here and in the
                // setter.
                switch (m_unit)
                {
                    case Inertia_Units.H_MW_sec_Per_MVA:
                       resultPrecision = m_resultPrecisionInertiaH_MW_sec_Per_MVA;
                        break;
                    case Inertia_Units.WRsquare:
                        resultPrecision = m_resultPrecisionInertiaWRsquare;
                        break;
                    case Inertia_Units.lb_ftsquare:
                        resultPrecision = m_resultPrecisionInertialb_ftsquare ;
                        break;
                }
                return resultPrecision;

            }
            set
            {
                // Only the current unit's slot is written.
                switch (m_unit)
                {
                    case Inertia_Units.H_MW_sec_Per_MVA:
                        m_resultPrecisionInertiaH_MW_sec_Per_MVA = value;
                        break;
                    case Inertia_Units.WRsquare:
                        m_resultPrecisionInertiaWRsquare = value;
                        break;
                    case Inertia_Units.lb_ftsquare:
                        m_resultPrecisionInertialb_ftsquare= value;
                        break;
                }
            }

        }

        /// <summary>
        /// gets or sets the unit of Inertia
        /// </summary>
        [XmlAttribute("Inertia_Unit")]
		public Inertia_Units Unit
        {
            get
            {
                return m_unit;
            }
            set
            {
                // This is saved as the Inertia_Unit attribute. It selects a stored precision and
                // does not convert anything.
                m_unit = value;
            }
        }


        /// <summary>
        /// Labels are indexed by the Inertia_Units value. The array is returned by reference.
        /// </summary>
        public string[] NameUnits
        {
            get
            {
                return m_NameUnits;
            }
        }


        /// <summary>
        /// Gets or sets The ResultPrecision for Inertia
        /// </summary>
        public ResultPrecision ResultPrecisionInertiaH_MW_sec_Per_MVA
        {
            set
            {
                m_resultPrecisionInertiaH_MW_sec_Per_MVA = value;
            }
            get
            {
                return m_resultPrecisionInertiaH_MW_sec_Per_MVA;
            }
        } 
        /// <summary>
        /// gets or sets the ResultPrecision for InertiaWRsquare
        /// </summary>
        public ResultPrecision ResultPrecisionInertiaWRsquare
        {
            set
            {
                m_resultPrecisionInertiaWRsquare = value;
            }
            get
            {
                return m_resultPrecisionInertiaWRsquare;
            }
        } 

        /// <summary>
        /// Gets or Sets the ResultPrecision for Inertialb_ftsquare
        /// </summary>
        public ResultPrecision ResultPrecisionInertialb_ftsquare
        {
            set
            {
                m_resultPrecisionInertialb_ftsquare = value;
            }
            get
            {
                return m_resultPrecisionInertialb_ftsquare;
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

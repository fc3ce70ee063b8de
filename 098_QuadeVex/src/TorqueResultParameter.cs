using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    /// <summary>
    /// This represent the possible unit for the Torque Result Parameter
    /// </summary>
    [Serializable]
    public class TorqueResultParameter
    {
        /// <summary>
        /// name of the class
        /// </summary>
        public static string Name = "Torque";

        //The units in which the result parameter is to be shown
        /// <summary>
        /// Enumeration for torque units
        /// </summary>
        public enum Torque_Units
        {
            /// <summary>
            /// The values 0 and 1 index m_NameUnits, so lb_ft maps to "lbf-ft" and Kf_msquare maps
            /// to "Kgf-m".
            /// </summary>
            lb_ft=0,
            Kf_msquare = 1,
        };

        /// <summary>
        /// Default Torque unit is set to lb_ft
        /// </summary>
        protected Torque_Units m_unit = Torque_Units.lb_ft;
        /// <summary>
        /// Each unit has its own precision, so a unit switch keeps each format.
        /// </summary>
        protected ResultPrecision m_resultPrecisionTorqueLB_FT;
        protected ResultPrecision m_resultPrecisionTorqueKg_Msquare;
        /// <summary>
        /// This is public as a field and also through RPFont. XmlSerializer writes public fields
        /// too.
        /// </summary>
        public ResultParameterFont m_RPFont;

        /// <summary>
        /// Stores the array of torque unit names
        /// </summary>
        public string[] m_NameUnits = { "lbf-ft", "Kgf-m" };
        /// <summary>
        /// Default Constructor
        /// </summary>
        
        public TorqueResultParameter()
        {
            // XmlSerializer uses this constructor. Omitted XML elements keep these defaults.
            m_resultPrecisionTorqueLB_FT = new ResultPrecision();
            m_resultPrecisionTorqueKg_Msquare = new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="theTRP">the TorqueResultParameter instance that has to be copied</param>
        public TorqueResultParameter(TorqueResultParameter theTRP)
        {
            // Throws if theTRP is null. Both unit precisions are copied, not only the active one.
            m_resultPrecisionTorqueLB_FT= new ResultPrecision(theTRP.m_resultPrecisionTorqueLB_FT);
            m_resultPrecisionTorqueKg_Msquare= new ResultPrecision(theTRP.m_resultPrecisionTorqueKg_Msquare);
            m_unit = theTRP.Unit;
            this.m_RPFont = new ResultParameterFont(theTRP.m_RPFont);
        }

        /// <summary>
        /// This function checks if the ERP passed are equal
        /// </summary>
        /// <param name="trp">The TorqueResultParameter instance which has to be compared</param>
        /// <returns>true if both the ERP's values are same and false if both the ERP's value are dfferent </returns>
        public bool Equals(TorqueResultParameter trp)
        {
            bool eqlFlag = false;
            // A null argument gives false.
            if (trp != null)
            {
                // Both unit precisions must match. Throws if the other instance's precision or
                // this font is null.
                eqlFlag = ((m_unit == trp.m_unit) && (trp.ResultPrecisionTorqueLB_FT.Equals(m_resultPrecisionTorqueLB_FT)) && (trp.ResultPrecisionTorqueKg_Msquare.Equals(m_resultPrecisionTorqueKg_Msquare)));
                eqlFlag = eqlFlag && this.m_RPFont.Equals(trp.m_RPFont);
            }

            return (eqlFlag);
        }
        /// <summary>
        /// Gets and Sets ResultPrecision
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
                    case Torque_Units.lb_ft:
                        resultPrecision = m_resultPrecisionTorqueLB_FT;
                        break;
                    case Torque_Units.Kf_msquare:
                       resultPrecision = m_resultPrecisionTorqueKg_Msquare;
                        break;
                }
                return resultPrecision;

            }
            set
            {
                // Only the current unit's slot changes. An undefined unit ignores the value.
                switch (m_unit)
                {
                    case Torque_Units.lb_ft:
                        m_resultPrecisionTorqueLB_FT = value;
                        break;
                    case Torque_Units.Kf_msquare:
                        m_resultPrecisionTorqueKg_Msquare = value;
                        break;
                }
            }

        }

        /// <summary>
        /// gets or sets The Torque_Unit..either lb_ft or Kf_msquare
        /// </summary>
        [XmlAttribute("Torque_Unit")]
        public Torque_Units Unit
        {
            get
            {
                return m_unit;
            }
            set
            {
                // No conversion takes place. This only selects the stored precision that
                // PrecisionResult uses.
                m_unit = value;
            }
        }


    

        /// <summary>
        /// gets or sets The ResultPrecision for lb-ft
        /// </summary>
        public ResultPrecision ResultPrecisionTorqueLB_FT
        {
            set
            {
                m_resultPrecisionTorqueLB_FT = value;
            }
            get
            {
                return m_resultPrecisionTorqueLB_FT;
            }
        }

        /// <summary>
        /// gets or sets The ResultPrecision for Kg-m2
        /// </summary>
        public ResultPrecision ResultPrecisionTorqueKg_Msquare
        {
            set
            {
                m_resultPrecisionTorqueKg_Msquare = value;
            }
            get
            {
                return m_resultPrecisionTorqueKg_Msquare;
            }
        }
        
        #region IDspStatusParameter Members
        /// <summary>
        /// Gets the array of torque unit names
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

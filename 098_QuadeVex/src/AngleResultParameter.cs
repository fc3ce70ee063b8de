using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    /// <summary>
    /// This represent the possible unit for the angle Result Parameter
    /// </summary>
    [Serializable]
    public class AngleResultParameter
    {
        /// <summary>
        /// Name of the class
        /// </summary>
        public static string Name = "Angle";

        /// <summary>
        /// Enumeration for Angle Unit
        /// </summary>
        /// The units in which the result parameter is to be shown
        public enum Angle_Units
        {
            /// <summary>
            /// angle in degree
            /// </summary>
            Degrees = 0,
            /// <summary>
            /// angle in radians
            /// </summary>
            Radians = 1
        };


        /// <summary>
        /// The unit of Angle
        /// </summary>
        protected Angle_Units m_unit = Angle_Units.Degrees;
        /// <summary>
        /// ResultPrecision for angle in degree
        /// </summary>
        protected ResultPrecision m_resultPrecisionAngleDegree;
        /// <summary>
        /// ResultPrecision for angle in radiant
        /// </summary>
        protected ResultPrecision m_resultPrecisionAngleRadiant;
        /// <summary>
        /// Font for Parameter
        /// </summary>
        public ResultParameterFont m_RPFont;
        
        /// <summary>
        /// Array of names of angle units
        /// </summary>
        public string[] m_NameUnits = { "Degrees", "Radians"};


        /// <summary>
        /// Default Constructor
        /// </summary>
        public AngleResultParameter()
        {
            // These defaults stay for anything the XML omits. XmlSerializer needs this
            // parameterless constructor.
            m_resultPrecisionAngleDegree = new ResultPrecision();
            m_resultPrecisionAngleRadiant = new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="theARP">The AngleResultParameter instance which has to be copied</param>
        public AngleResultParameter(AngleResultParameter theARP)
        {
            // Throws if theARP is null. Both precisions and the font are rebuilt, not shared.
            m_resultPrecisionAngleDegree = new ResultPrecision(theARP.m_resultPrecisionAngleDegree);
            m_resultPrecisionAngleRadiant = new ResultPrecision(theARP.m_resultPrecisionAngleRadiant);
            m_unit = theARP.Unit;
            m_RPFont = new ResultParameterFont(theARP.m_RPFont);
        }

        /// <summary>
        /// This function checks if the ERP passed are equal
        /// </summary>
        /// <param name="arp">The AngleResultParameter instance which has to be compared</param>
        /// <returns>true if both the ERP's values are same and false if both the ERP's value are dfferent </returns>
        public bool Equals(AngleResultParameter arp)
        {
            bool eqlFlag = false;

            // A null argument gives false.
            if (arp != null)
            {
                // The radian precision is compared even while degrees is selected, and the reverse
                // also holds. Throws if the other instance's precision is null.
                eqlFlag = ((m_unit == arp.m_unit) && (arp.ResultPrecisionAngleDegree.Equals(m_resultPrecisionAngleDegree)) && (arp.ResultPrecisionAngleRadiant.Equals(m_resultPrecisionAngleRadiant)));


                // Throws if this font is null. This overload does not override object.Equals.
                eqlFlag = eqlFlag && this.m_RPFont.Equals(arp.m_RPFont);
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

                // An undefined Angle_Units value returns null.
                switch (m_unit)
                {
                    case Angle_Units.Degrees:
                        resultPrecision = m_resultPrecisionAngleDegree;
                        break;
                    case Angle_Units.Radians:
                        resultPrecision = m_resultPrecisionAngleRadiant;
                        break;
               }

                return resultPrecision;
            }
            set
            {
                // This writes only the current unit's slot. An undefined unit drops the value.
                switch (m_unit)
                {
                    case Angle_Units.Degrees:
                        m_resultPrecisionAngleDegree = value;
                        break;
                    case Angle_Units.Radians:
                        m_resultPrecisionAngleRadiant = value;
                        break;
                }
            }

        }      


        /// <summary>
        /// Gets and Sets the AngleUnit
        /// </summary>
        [XmlAttribute("Angle_Unit")]
        public Angle_Units Unit
        {
            get
            {
                return m_unit;
            }
            set
            {
                // This is stored as the Angle_Unit XML attribute. Switching the unit keeps both
                // stored formats.
                m_unit = value;
            }
        }   

        /// <summary>
        /// Gets the AngleArray
        /// </summary>
        public string[] NameUnits
        {
            get
            {
                // The array is returned by reference, so a caller can change the shared labels.
                return m_NameUnits;
            }
        }


        /// <summary>
        /// Gets and Sets the ResultPrecisionAngleDegree
        /// </summary>
        public ResultPrecision ResultPrecisionAngleDegree
        {
            get
            {
                return m_resultPrecisionAngleDegree;
            }
            set
            {
                m_resultPrecisionAngleDegree = value;
            }

        }
        /// <summary>
        /// Gets and Sets the ResultPrecisionAngleRadiant
        /// </summary>
        public ResultPrecision ResultPrecisionAngleRadiant
        {
            get
            {
                return m_resultPrecisionAngleRadiant;
            }
            set
            {
                m_resultPrecisionAngleRadiant = value;
            }

        }
       
        /// <summary>
        /// Gets and Sets the ResultParameterFont of Angle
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
    }
}

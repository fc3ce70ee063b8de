using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    /// <summary>
    /// This represent a possible unit for the Device ID Result Parameter
    /// </summary>
    [Serializable]
    public class DeviceIDResultParameter
    {
        /// <summary>
        /// Name of this class
        /// </summary>
        public static string Name = "Device ID";

        //The units in which the result parameter is to be shown
        /// <summary>
        /// Enumeration for Device ID
        /// </summary>
        public enum DeviceID_Units
        {
            /// <summary>
            /// The single value 0 indexes "Device ID" in m_NameUnits.
            /// </summary>
            DeviceID = 0,
        };

        /// <summary>
        /// This is the default when the XML has no DeviceID_Unit attribute.
        /// </summary>
        protected DeviceID_Units m_unit = DeviceID_Units.DeviceID;
        protected ResultPrecision m_resultPrecisionDeviceID;
        /// <summary>
        /// This is public as a field and also through RPFont. XmlSerializer writes public fields as
        /// well.
        /// </summary>
        public ResultParameterFont m_RPFont;

        /// <summary>
        /// Stores the name of DeviceID
        /// </summary>
        public string[] m_NameUnits = { "Device ID" };
        /// <summary>
        /// Default Constructor
        /// </summary>
        public DeviceIDResultParameter()
        {
            // XmlSerializer calls this constructor. Omitted elements keep these defaults.
            m_resultPrecisionDeviceID = new ResultPrecision();
            m_RPFont = new ResultParameterFont();
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="theDeviceID">the DeviceIDResultParameter instance that has to be copied</param>
        public DeviceIDResultParameter(DeviceIDResultParameter theDeviceID)
        {
            // Throws if theDeviceID is null. New precision and font objects are built rather than
            // shared.
            m_resultPrecisionDeviceID = new ResultPrecision(theDeviceID.m_resultPrecisionDeviceID);
            m_unit = theDeviceID.Unit;
            this.m_RPFont = new ResultParameterFont(theDeviceID.m_RPFont);
        }

        /// <summary>
        /// This function checks if the ERP passed is equal to this instance
        /// </summary>
        /// <param name="deviceID">the DeviceIDResultParameter instance which has to be compared</param>
        /// <returns>true if both the ERP's values are same and false if both the ERP's value are dfferent </returns>
        public bool Equals(DeviceIDResultParameter deviceID)
        {
            bool eqlFlag = false;

            // A null argument gives false.
            if (deviceID != null)
            {
                // Throws if the other instance's precision or this font is null. This overload
                // does not override object.Equals.
                eqlFlag = ((this.m_unit == deviceID.m_unit) && (deviceID.ResultPrecisionDeviceID.Equals(m_resultPrecisionDeviceID)));
                eqlFlag = eqlFlag && this.m_RPFont.Equals(deviceID.m_RPFont);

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
                    case DeviceID_Units.DeviceID:
                        resultPrecision = m_resultPrecisionDeviceID;
                        break;
                }

                return resultPrecision;
            }
            set
            {
                // Values for units without a case are ignored.
                switch (m_unit)
                {
                    case DeviceID_Units.DeviceID:
                        m_resultPrecisionDeviceID = value;
                        break;
                }
            }

        }

        /// <summary>
        /// Gets and Sets The DeviceID 
        /// </summary>
        [XmlAttribute("DeviceID_Unit")]
        public DeviceID_Units Unit
        {
            get
            {
                return m_unit;
            }
            set
            {
                // This is written as the DeviceID_Unit XML attribute.
                m_unit = value;
            }
        }



        /// <summary>
        /// Gets or Sets the ResultPrecision
        /// </summary>
        public ResultPrecision ResultPrecisionDeviceID
        {
            set
            {
                m_resultPrecisionDeviceID = value;
            }
            get
            {
                return m_resultPrecisionDeviceID;
            }
        }
        #region IDspStatusParameter Members
		/// <summary>
        /// Returns the DeviceID Unit 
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

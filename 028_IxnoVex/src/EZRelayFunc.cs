/*
 * Holds relay function settings. Its numeric properties convert their input on assignment through
 * the inherited ConvertHexToFloat and store the result as text. SDeviceFunc and SSec2Curve are
 * kept exactly as given. Nothing in the class reads these values back, so they are only exposed
 * through the getters.
 */
using TormeLia;

namespace IxnoVex
{
    public class EZRelayFunc : EZFunctions
    {
        public EZRelayFunc()
        {
        }
        private string m_SDeviceFunc;
        public string SDeviceFunc
        {
            get { return m_SDeviceFunc; }
            set { m_SDeviceFunc = value; }
        }
        private string m_FSec1RangeMin;
        public string FSec1RangeMin
        {
            get { return m_FSec1RangeMin; }
            set {
                // The raw value is stored first and then replaced by the converted text, so the
                // getter returns the converted form. If the conversion throws, the raw value stays
                // stored. Every converting setter below follows this pattern.
                m_FSec1RangeMin = value;
                m_FSec1RangeMin = ConvertHexToFloat(value).ToString();
            }
        }
        private string m_FSec1RangeMax; 
        public string FSec1RangeMax
        {
            get { return m_FSec1RangeMax; }
            set {
                m_FSec1RangeMax = value;
                m_FSec1RangeMax = ConvertHexToFloat(value).ToString();

            }
        }
        private string m_FSec1Setting;
        public string FSec1Setting
        {
            get { return m_FSec1Setting; }
            set {
                m_FSec1Setting = value;
                m_FSec1Setting = ConvertHexToFloat(value).ToString();
            }
        }

        private string m_SSec2Curve;
        /// <summary>
        /// Has its own backing field, separate from SDeviceFunc.
        /// </summary>
        public string SSec2Curve
        {
            get { return m_SSec2Curve; }
            set { m_SSec2Curve = value; }
        }
        private string m_SSec2Setting;
        /// <summary>
        /// FSec2Setting is backed by m_SSec2Setting and converts like the other F properties,
        /// despite the field's S prefix.
        /// </summary>
        public string FSec2Setting
        {
            get { return m_SSec2Setting; }
            set {
                m_SSec2Setting = value;
                m_SSec2Setting = ConvertHexToFloat(value).ToString();
            }
        }
        private string m_FSec3Setting;
        public string FSec3Setting
        {
            get { return m_FSec3Setting; }
            set {
                m_FSec3Setting = value;
                m_FSec3Setting = ConvertHexToFloat(value).ToString();
            }
        }
        private string m_FSec4Delay; 
        public string FSec4Delay
        {
            get { return m_FSec4Delay; }
            set {
                m_FSec4Delay = value;
                m_FSec4Delay = ConvertHexToFloat(value).ToString();
            }
        }
        private string m_RExtCTRatio1; //C_Secondary_
        public string RExtCTRatio1
        {
            get { return m_RExtCTRatio1; }
            set {
                m_RExtCTRatio1 = value;
                m_RExtCTRatio1 = ConvertHexToFloat(value).ToString();
            }
        }
        private string m_RExtCTRation2;//C_Primary_
        /// <summary>
        /// This converts the same way as RExtCTRatio1, so the getter returns the converted float
        /// text.
        /// </summary>
        public string RExtCTRation2
        {
            get { return m_RExtCTRation2; }
            set {
                m_RExtCTRation2 = value;
                m_RExtCTRation2 = ConvertHexToFloat(value).ToString();
            }
        }
    }

    
}

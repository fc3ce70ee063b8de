/*
 * Adds three string XML attributes to a DevPresentation. CZNetOtiGUID and CZNetIID are marked
 * DefaultValue(null), while ProxyNumber is not; that is the only difference in how the three are
 * declared.
 */
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;

namespace TalviRix
{
    public class Proxy : DevPresentation
    {
        [XmlAttribute("CZNetOtiGUID")]
        [DefaultValue(null)]
        public string CZNetOtiGUID
        {
            get { return czNetOtiGUID; }
            set { this.czNetOtiGUID = value; }
        }

        [XmlAttribute("CZNetIID")]
        [DefaultValue(null)]
        public string CZNetIID
        {
            get { return czNetIID; }
            set { this.czNetIID = value; }
        }

        [XmlAttribute("ProxyNumber")]
        public string ProxyNumber
        {
            get { return proxyNumber; }
            set { proxyNumber = value; }
        }

        /// <summary>
        /// The fields follow the properties and all start null.
        /// </summary>
        private string czNetOtiGUID;
        private string czNetIID;
        private string proxyNumber;
        
    }

}

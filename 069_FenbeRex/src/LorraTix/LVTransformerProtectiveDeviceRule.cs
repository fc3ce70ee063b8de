/*
 * Holds a protection method string and five float current values on top of the fields inherited
 * from ProtectiveDeviceRule, all written as XML attributes. Copy and Clone carry all six values
 * over after the base copy. The verification overrides keep ProtectionMethod out of the
 * needs-to-be-verified tracking and leave every other field to the base class.
 */
using System;
using System.Xml.Serialization;

namespace LorraTix
{
    [Serializable()]
    public class LVTransformerProtectiveDeviceRule : ProtectiveDeviceRule
    {
        string m_ProtectionMethod;
        float m_PrimCurrentMore9Amperes;
        float m_PrimCurrentLess9Amperes;
        float m_PrimCurrentLess2Amperes;
        float m_SecndCurrentMore9Amperes;
        float m_SecndCurrentLess9Amperes;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create the object before it sets
        /// the attributes. All values start at null or 0.
        /// </summary>
        public LVTransformerProtectiveDeviceRule()
            : base()
        {
        }

        /// <summary>
        /// The two secondary current values stay at 0.
        /// </summary>
        public LVTransformerProtectiveDeviceRule(string ProtectionMethod,
            float PrimCurrentMore9Amperes,
            float PrimCurrentLess9Amperes,
            float PrimCurrentLess2Amperes)
            : base()
        {
            m_ProtectionMethod = ProtectionMethod;
            m_PrimCurrentMore9Amperes = PrimCurrentMore9Amperes;
            m_PrimCurrentLess9Amperes = PrimCurrentLess9Amperes;
            m_PrimCurrentLess2Amperes = PrimCurrentLess2Amperes;
        }

        public LVTransformerProtectiveDeviceRule(string ProtectionMethod,
            float PrimCurrentMore9Amperes,
            float PrimCurrentLess9Amperes,
            float PrimCurrentLess2Amperes,
            float SecndCurrentMore9Amperes,
            float SecndCurrentLess9Amperes)
            : base()
        {
            m_ProtectionMethod = ProtectionMethod;
            m_PrimCurrentMore9Amperes = PrimCurrentMore9Amperes;
            m_PrimCurrentLess9Amperes = PrimCurrentLess9Amperes;
            m_PrimCurrentLess2Amperes = PrimCurrentLess2Amperes;
            m_SecndCurrentMore9Amperes = SecndCurrentMore9Amperes;
            m_SecndCurrentLess9Amperes = SecndCurrentLess9Amperes;
        }

        /// <summary>
        /// Copies the base fields first, then the six values of this type, through their
        /// properties.
        /// </summary>
        internal void Copy(LVTransformerProtectiveDeviceRule Other)
        {
            base.Copy(Other);
            this.ProtectionMethod = Other.ProtectionMethod;
            this.PrimCurrentMore9Amperes = Other.PrimCurrentMore9Amperes;
            this.PrimCurrentLess9Amperes = Other.PrimCurrentLess9Amperes;
            this.PrimCurrentLess2Amperes = Other.PrimCurrentLess2Amperes;
            this.SecndCurrentMore9Amperes = Other.SecndCurrentMore9Amperes;
            this.SecndCurrentLess9Amperes = Other.SecndCurrentLess9Amperes;
        }

        /// <summary>
        /// Chooses by runtime type. A matching instance gets the full copy. Any other
        /// ProtectiveDeviceRule fills only the base fields and leaves this type's six values as
        /// they were.
        /// </summary>
        internal override void Copy(ProtectiveDeviceRule Other)
        {
            if (Other is LVTransformerProtectiveDeviceRule)
            {
                Copy(Other as LVTransformerProtectiveDeviceRule);
                return;
            }
            base.Copy(Other);
        }

        /// <summary>
        /// Starting from a blank instance means every value comes from this one. Copy(this) ends in
        /// the full copy whichever overload is picked.
        /// </summary>
        internal override ProtectiveDeviceRule Clone()
        {
            LVTransformerProtectiveDeviceRule newObj = new LVTransformerProtectiveDeviceRule();
            newObj.Copy(this);
            return newObj;
        }

        /// <summary>
        /// The exact, case-sensitive name "ProtectionMethod" is never reported as needing
        /// verification.
        /// </summary>
        internal override bool IsNeedsToBeVerified(string sfield)
        {
            if ("ProtectionMethod" == sfield)
                return false;

            return base.IsNeedsToBeVerified(sfield);
        }

        /// <summary>
        /// Returns false for ProtectionMethod without flagging it, so callers see the flag as not
        /// set. Other names go to the base class.
        /// </summary>
        internal override bool SetNeedsToBeVerified(string sfield)
        {
            if ("ProtectionMethod" == sfield)
                return false;

            return base.SetNeedsToBeVerified(sfield);
        }

        /// <summary>
        /// These attribute names are the stored XML layout. After a rename, values saved under the
        /// old name are not read back on load.
        /// </summary>
        [XmlAttribute("ProtectionMethod")]
        public string ProtectionMethod
        {
            get
            {
                return m_ProtectionMethod;
            }
            set
            {
                m_ProtectionMethod = value;
            }
        }

        [XmlAttribute("PrimCurrentMore9Amperes")]
        public float PrimCurrentMore9Amperes
        {
            get
            {
                return m_PrimCurrentMore9Amperes;
            }
            set
            {
                m_PrimCurrentMore9Amperes = value;
            }
        }

        [XmlAttribute("PrimCurrentLess9Amperes")]
        public float PrimCurrentLess9Amperes
        {
            get
            {
                return m_PrimCurrentLess9Amperes;
            }
            set
            {
                m_PrimCurrentLess9Amperes = value;
            }
        }

        [XmlAttribute("PrimCurrentLess2Amperes")]
        public float PrimCurrentLess2Amperes
        {
            get
            {
                return m_PrimCurrentLess2Amperes;
            }
            set
            {
                m_PrimCurrentLess2Amperes = value;
            }
        }

        /// <summary>
        /// Only the six-argument constructor, Copy or this setter fills this value and
        /// SecndCurrentLess9Amperes.
        /// </summary>
        [XmlAttribute("SecndCurrentMore9Amperes")]
        public float SecndCurrentMore9Amperes
        {
            get
            {
                return m_SecndCurrentMore9Amperes;
            }
            set
            {
                m_SecndCurrentMore9Amperes = value;
            }
        }

        [XmlAttribute("SecndCurrentLess9Amperes")]
        public float SecndCurrentLess9Amperes
        {
            get
            {
                return m_SecndCurrentLess9Amperes;
            }
            set
            {
                m_SecndCurrentLess9Amperes = value;
            }
        }
    }
}

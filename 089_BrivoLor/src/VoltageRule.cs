/*
 * Holds voltage settings serialized as XML: an auto-voltage switch, a filter, a list of AC voltage
 * levels tagged with a standard and an active flag, a list of DC voltages, and a verification
 * bitmask that works as in SpacingRule. DefaultData resets them by clearing the AC list and
 * refilling both lists from built-in tables.
 */
namespace BrivoLor
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml.XPath;

    [Serializable()]
    [System.Reflection.Obfuscation(Exclude = true)]
    public class VoltageRule : CheckedRule
    {
        public void DefaultData()
        {
            autoVoltage.enable = true;
            filter.standard = 0;
            filter.condition = 0;
            filter.kV = 10;
            // The clear is needed because FillDefaultACVoltage only appends, while
            // FillDefaultDCVoltage clears its own list.
            voltages.Clear();
            FillDefaultACVoltage();
            FillDefaultDCVoltage();
        }

        /// <summary>
        /// Appends 21 entries tagged standard 0, then 30 tagged standard 1, for 51 in all, each
        /// keeping its table's active flag. Calling it twice without clearing adds all 51 again.
        /// </summary>
        public void FillDefaultACVoltage()
        {
            // Keys are kV levels and values become each item's active flag. A repeated key in
            // either initializer would throw ArgumentException when the table is built; levels
            // such as 69 appear in both tables, but in separate dictionaries.
            Dictionary<float, bool> defaultsANSI = new Dictionary<float, bool>()
            {
                { .208F, true },
                { .24F, false },
                { .48F, true },
                { .6F, false },
                { 2.4F, false },
                { 4.16F, true },
                { 6.9F, false },
                { 12.47F, true },
                { 13.2F, false },
                { 13.8F, true },
                { 24.94F, false },
                { 34.5F, true },
                { 69F, false },
                { 115, false },
                { 138F, false },
                { 230F, false },
                { 345F, false },
                { 400, false },
                { 500, false },
                { 765, false },
                { 1100, false }
            };

            foreach (KeyValuePair<float, bool> pair in defaultsANSI)
            {
                // The standard is passed as 0 here and as 1 for the second table, which match the
                // enum values of DCVoltageStandard.ANSI and IEC.
                voltages.Add(new VoltageItem(pair.Key, 0, pair.Value));
            }

            Dictionary<float, bool> defaultsIEC = new Dictionary<float, bool>()
            {
                { .4F, true },
                { .69F, false },
                { 1F, false },
                { 3F, false },
                { 3.3F, true },
                { 6F, false },
                { 6.6F, true },
                { 10F, false },
                { 11F, true },
                { 20F, false },
                { 22F, true },
                { 33F, false },
                { 35F, true },
                { 66F, false },
                { 69F, false },
                { 110F, false },
                { 115F, false },
                { 132F, false },
                { 138F, false },
                { 220F, false },
                { 230F, false },
                { 362F, false },
                { 420F, false },
                { 525F, false },
                { 550F, false },
                { 765F, false },
                { 800F, false },
                { 1050F, false },
                { 1100F, false },
                { 1200F, false }
            };

            foreach (KeyValuePair<float, bool> pair in defaultsIEC)
            {
                voltages.Add(new VoltageItem(pair.Key, 1, pair.Value));
            }
        }

        /**
         * This enumeration represents the standards for dc voltages
         */
        public enum DCVoltageStandard
        {

            /**
             * ANSI Standard
             */
            ANSI, 

            /**
             * IEC Standard
             */
            IEC
        }

        public void FillDefaultDCVoltage()
        {
            // Clears first, so repeated calls always leave exactly two DC items: 250 tagged ANSI
            // (0) and 125 tagged IEC (1).
            dcVoltages.Clear();
            dcVoltages.Add(new DCVoltageItem(250, (int)DCVoltageStandard.ANSI));
            dcVoltages.Add(new DCVoltageItem(125, (int)DCVoltageStandard.IEC));
        }

        /// <summary>
        /// Serialized as an XML attribute so the mask survives a round trip; the protected field is
        /// not serialized by itself.
        /// </summary>
        [XmlAttribute("NeedsToBeVerified")]
        public uint NeedsToBeVerified
        {
            get { return m_NeedsToBeVerified; }
            set { m_NeedsToBeVerified = value; }
        }

        public void ResetNeedsToBeVerified()
        {
            m_NeedsToBeVerified = 0;
        }

        public void SetNeedsToBeVerified(VoltageRuleBits bit)
        {
            // ORs the flag in. For example, starting from 0, setting a flag of value 2 gives 2,
            // and IsNeedsToBeVerified then returns true for 2 and false for a flag of 1.
            m_NeedsToBeVerified |= (uint)bit;
        }

        public bool IsNeedsToBeVerified(VoltageRuleBits bit)
        {
            // Returns true when any bit of the argument is also set in the mask.
            return (m_NeedsToBeVerified & (uint)bit) != 0;
        }

        [XmlElement("AutoVoltage")]
        public AutoVoltage autoVoltage = new AutoVoltage();

        [XmlElement("Filter")]
        public Filter filter = new Filter();

        /// <summary>
        /// Serializes as a VoltageArray element with one VoltageItem child per entry.
        /// </summary>
        [XmlArray("VoltageArray")]
        [XmlArrayItem("VoltageItem", typeof(VoltageItem))]
        public List<VoltageItem> voltages = new List<VoltageItem>();

        [XmlArray("DCVoltageArray")]
        [XmlArrayItem("DCVoltageItem", typeof(DCVoltageItem))]
        public List<DCVoltageItem> dcVoltages = new List<DCVoltageItem>();

        /// <summary>
        /// All bits are set, so every flag reads as needing verification until
        /// ResetNeedsToBeVerified clears them.
        /// </summary>
        protected uint m_NeedsToBeVerified = UInt32.MaxValue; // default needs to be verified

        public class VoltageItem
        {
            [XmlAttribute("Standard")]
            public int standard;

            [XmlAttribute("Active")]
            public bool active;

            [XmlAttribute("kV")]
            public float kV;

            /// <summary>
            /// XmlSerializer builds items through this constructor, so an item read without an
            /// Active attribute comes out active.
            /// </summary>
            public VoltageItem()
            {
                active = true;
            }

            /// <summary>
            /// This two-argument form always makes an active item.
            /// </summary>
            public VoltageItem(float kV, int standard)
            {
                active = true;
                this.kV = kV;
                this.standard = standard;
            }

            public VoltageItem(float kV, int standard, bool active)
            {
                this.active = active;
                this.kV = kV;
                this.standard = standard;
            }
        }

        public class Filter
        {
            [XmlAttribute("Standard")]
            public int standard;

            [XmlAttribute("Condition")]
            public int condition;

            [XmlAttribute("kV")]
            public float kV;
        }

        public class AutoVoltage
        {
            [XmlAttribute("Enable")]
            public bool enable;
        }

        public class DCVoltageItem
        {
            [XmlAttribute("Standard")]
            public int standard;

            [XmlAttribute("Voltage")]
            public float voltage;

            /// <summary>
            /// Needed by XmlSerializer, which creates items through a public parameterless
            /// constructor.
            /// </summary>
            public DCVoltageItem()
            {
            }

            public DCVoltageItem(float voltage, int standard)
            {
                this.voltage = voltage;
                this.standard = standard;
            }
        }
    }
}

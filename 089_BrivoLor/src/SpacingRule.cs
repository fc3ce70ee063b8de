/*
 * Holds layout spacing settings serialized as XML elements and attributes: a grid of distances
 * between element kinds, near-by distances, a snap setting, a symmetry option and a verification
 * bitmask. DefaultData fills in every value. The constructor sets nothing itself, so the numbers
 * stay 0 and the flags false until DefaultData runs, and the mask starts with every bit set.
 */
namespace BrivoLor
{
    using System;
    using System.Reflection;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml.XPath;

    [Serializable()]
    [System.Reflection.Obfuscation(Exclude = true)]
    public class SpacingRule : CheckedRule
    {
        public SpacingRule()
        {
        }

        /// <summary>
        /// Each ElementSpacing row gives one kind's distance from each other kind. The rows are
        /// filled first, and the copies at the end mirror them, so those copies must stay after the
        /// values they read or they would copy zeros.
        /// </summary>
        public void DefaultData()
        {
            spacingOption.symmetrical = true;
            spacingNearBy.busEdgeToBusEdge = 24;
            spacingNearBy.elementToElement = 12;
            spacingNearBy.firstPinFromBusEdge = 6;
            spacingNearBy.betweenConnectorsOnBus = 24;
            // This overwrites the 12 set above, so elementToElement ends as 24.
            spacingNearBy.elementToElement = spacingNearBy.betweenConnectorsOnBus;
            spacingNearBy.ctToRelay = 6;

            snap.enable = true;
            snap.snapValue = 3;

            spacingBranch.fromBus = 6;
            spacingBranch.fromNode = 3;
            spacingBranch.fromBranch = 6;
            spacingACDC.fromBus = 6;
            spacingACDC.fromNode = 3;
            spacingACDC.fromBranch = 6;
            spacingACDC.fromACDC =6;
            spacingSource.fromBus = 9;
            spacingSource.fromNode = 6;
            spacingSource.fromBranch = 9;
            spacingSource.fromACDC = 9;
            // Source-to-source, load-to-load, and the bus row's bus and node entries below hold -1
            // rather than a positive distance.
            spacingSource.fromSource = -1;
            spacingLoad.fromBus = 9;
            spacingLoad.fromNode = 6;
            spacingLoad.fromBranch = 9;
            spacingLoad.fromACDC = 9;
            spacingLoad.fromSource = 12;
            spacingLoad.fromLoad = -1;
            spacingPD.fromBus = 6;
            spacingPD.fromNode = 3;
            spacingPD.fromBranch = 6;
            spacingPD.fromACDC = 6;
            spacingPD.fromSource = 9;
            spacingPD.fromLoad = 9;
            spacingPD.fromPD = 6;

            // The bus row takes each other row's fromBus value; for example, spacingBus.fromSource
            // becomes spacingSource.fromBus, which is 9.
            spacingBus.fromBus = -1;
            spacingBus.fromNode = -1;
            spacingBus.fromBranch = spacingBranch.fromBus;
            spacingBus.fromACDC = spacingACDC.fromBus;
            spacingBus.fromSource = spacingSource.fromBus;
            spacingBus.fromLoad = spacingLoad.fromBus;
            spacingBus.fromPD = spacingPD.fromBus;

            // Mirrors the remaining pairs; for example, spacingBranch.fromLoad copies
            // spacingLoad.fromBranch, which is 9.
            spacingBranch.fromACDC = spacingACDC.fromBranch;
            spacingBranch.fromSource = spacingSource.fromBranch;
            spacingBranch.fromLoad = spacingLoad.fromBranch;
            spacingBranch.fromPD = spacingPD.fromBranch;
            spacingACDC.fromSource = spacingSource.fromACDC;
            spacingACDC.fromLoad = spacingLoad.fromACDC;
            spacingACDC.fromPD = spacingPD.fromACDC;
            spacingSource.fromLoad = spacingLoad.fromSource;
            spacingSource.fromPD = spacingPD.fromSource;
            spacingLoad.fromPD = spacingPD.fromLoad;
        }

        /// <summary>
        /// Serialized as an XML attribute so the mask survives a round trip; the protected field
        /// behind it is not serialized on its own.
        /// </summary>
        [XmlAttribute("NeedsToBeVerified")]
        public uint NeedsToBeVerified
        {
            get { return m_NeedsToBeVerified; }
            set { m_NeedsToBeVerified = value; }
        }

        public void ResetNeedsToBeVerified()
        {
            // Clears every bit, so IsNeedsToBeVerified then returns false for any flag.
            m_NeedsToBeVerified = 0;
        }

        public void SetNeedsToBeVerified(SpacingRuleBits bit)
        {
            // ORs the flag in. For example, starting from 0, setting a flag of value 4 gives 4,
            // and a second call leaves it at 4.
            m_NeedsToBeVerified |= (uint)bit;
        }

        public bool IsNeedsToBeVerified(SpacingRuleBits bit)
        {
            // Returns true when any bit of the argument is set, so a value that combines several
            // bits passes if just one of them is set.
            return (m_NeedsToBeVerified & (uint)bit) != 0;
        }

        [XmlElement("SpacingOption")]
        public SpacingOption spacingOption = new SpacingOption();

        [XmlElement("SpacingBus")]
        public ElementSpacing spacingBus = new ElementSpacing();
        [XmlElement("SpacingBranch")]
        public ElementSpacing spacingBranch = new ElementSpacing();
        [XmlElement("SpacingACDC")]
        public ElementSpacing spacingACDC = new ElementSpacing();
        [XmlElement("SpacingSource")]
        public ElementSpacing spacingSource = new ElementSpacing();
        [XmlElement("SpacingLoad")]
        public ElementSpacing spacingLoad = new ElementSpacing();
        [XmlElement("SpacingPD")]
        public ElementSpacing spacingPD = new ElementSpacing();
        [XmlElement("SpacingNearBy")]
        public NearBySpacing spacingNearBy = new NearBySpacing();
        [XmlElement("Snap")]
        public Snap snap = new Snap();

        /// <summary>
        /// Starting at UInt32.MaxValue means every flag tests true until ResetNeedsToBeVerified
        /// clears them.
        /// </summary>
        protected uint m_NeedsToBeVerified = UInt32.MaxValue; // default needs to be verified

        public class SpacingOption
        {
            [XmlAttribute("Symmetrical")]
            public bool symmetrical;
        }

        /// <summary>
        /// One element kind's spacing row; its fields stay 0 until DefaultData assigns them.
        /// </summary>
        public class ElementSpacing
        {
            [XmlAttribute("FromBus")]
            public int fromBus;
            
            [XmlAttribute("FromNode")]
            public int fromNode;

            [XmlAttribute("FromBranch")]
            public int fromBranch;

            [XmlAttribute("FromACDC")]
            public int fromACDC;

            [XmlAttribute("FromSource")]
            public int fromSource;

            [XmlAttribute("FromLoad")]
            public int fromLoad;

            [XmlAttribute("FromPD")]
            public int fromPD;
        }

        public class NearBySpacing
        {
            [XmlAttribute("BusEdgeToBusEdge")]
            public int busEdgeToBusEdge;

            [XmlAttribute("ElementToElement")]
            public int elementToElement;

            [XmlAttribute("FirstPinFromBusEdge")]
            public int firstPinFromBusEdge;

            [XmlAttribute("BetweenConnectorsOnBus")]
            public int betweenConnectorsOnBus;

            [XmlAttribute("CtToRelay")]
            public int ctToRelay;
        }

        public class Snap
        {
            [XmlAttribute("Enable")]
            public bool enable;

            [XmlAttribute("SnapValue")]
            public int snapValue;
        }
    }
}

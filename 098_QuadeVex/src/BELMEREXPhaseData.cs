using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    /// <summary>
    /// One phase pen of the GIS theme as the layer manager edits it: phase type, colour, line
    /// thickness and style, and the Show flag. The tens digit of a type value is its phase group
    /// (the grid groups its rows by it); the e* names are the short names of the same values.
    /// </summary>
    public class BELMEREXPhaseData
    {
        public enum PhaseType
        {
            Phase3Wire3_PhaseABC = 10,
            Phase3Wire4_PhaseABC = 11,
            Phase2Wire2_PhaseAB = 20,
            Phase2Wire2_PhaseBC = 21,
            Phase2Wire2_PhaseCA = 22,
            Phase1Wire1_PhaseA = 30,
            Phase1Wire1_PhaseB = 31,
            Phase1Wire1_PhaseC = 32,
            Phase1Wire2_PhaseA = 40,
            Phase1Wire2_PhaseB = 41,
            Phase1Wire2_PhaseC = 42,
            Phase1Wire3_Line1N = 50,
            Phase1Wire3_Line2N = 51,
            Phase1Wire3_Line12 = 52,
            Phase1Wire3_LineLLN = 53,
            Phase2Wire3_PhaseAB = 60,
            Phase2Wire3_PhaseBC = 61,
            Phase2Wire3_PhaseCA = 62,
            PhaseUnknown = 70,

            eABC = Phase3Wire3_PhaseABC,
            eABCN = Phase3Wire4_PhaseABC,
            eAB = Phase2Wire2_PhaseAB,
            eBC = Phase2Wire2_PhaseBC,
            eCA = Phase2Wire2_PhaseCA,
            eA = Phase1Wire1_PhaseA,
            eB = Phase1Wire1_PhaseB,
            eC = Phase1Wire1_PhaseC,
            eAN = Phase1Wire2_PhaseA,
            eBN = Phase1Wire2_PhaseB,
            eCN = Phase1Wire2_PhaseC,
            eL1N = Phase1Wire3_Line1N,
            eL2N = Phase1Wire3_Line2N,
            eL1L2 = Phase1Wire3_Line12,
            eL1L2N = Phase1Wire3_LineLLN,
            eABN = Phase2Wire3_PhaseAB,
            eBCN = Phase2Wire3_PhaseBC,
            eCAN = Phase2Wire3_PhaseCA,
            eUnknown = PhaseUnknown,
        }

        [XmlAttribute("Type")]
        public int nType;
        [XmlAttribute("On")]
        public bool bActive;
        [XmlAttribute("R")]
        public int R;
        [XmlAttribute("G")]
        public int G;
        [XmlAttribute("B")]
        public int B;
        [XmlAttribute("Size")]
        public double fLineThickness;
        [XmlAttribute("Style")]
        public int nLineStyle;

        public BELMEREXPhaseData()
        {
            nType = (int)PhaseType.PhaseUnknown;
            bActive = true;
            fLineThickness = 1.0;
        }
    }
}

// Auto-Evaluation rule bases that the rule book (AutoStarRules) serializes: damage-element rules
// with a base setting, the bus rule with its tie ground table, the cable and line rules, and the
// coordination rule with its lookup of device pairs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LorraTix
{
    /// <summary>Base of the rules of a damage element (generator, loads): a base setting as well as
    /// the phase and ground protection tables of AutoStarRuleBase.</summary>
    [Serializable]
    public class DamageRuleBase : AutoStarRuleBase
    {
        protected int baseSetting;

        public DamageRuleBase()
            : base()
        {
        }

        [XmlAttribute("BaseSetting")]
        public int BaseSetting
        {
            get { return baseSetting; }
            set { baseSetting = value; }
        }
    }

    /// <summary>Rule of a bus: phase and ground tables, and a ground table for tie devices.</summary>
    [Serializable]
    public class BusRule : DamageRuleBase
    {
        ArrayList m_TieGroundProtectionRules = new ArrayList();
        float ltPercent = 1;

        public BusRule()
            : base()
        {
            DeviceType = RuleBookDeviceType.Bus;
        }

        [XmlArray("TieGroundProtectionRules")]
        [XmlArrayItem("DeviceRule", typeof(GroundProtectiveDeviceRule))]
        public ArrayList TieGroundProtectionRules
        {
            get { return m_TieGroundProtectionRules; }
            set { m_TieGroundProtectionRules = value; }
        }

        /// <summary>Share of the bus continuous rating the summed pickups are held to (0.75 = 75 %).</summary>
        [XmlAttribute("LtPercent")]
        public float LtPercent
        {
            get { return ltPercent; }
            set { ltPercent = value; }
        }
    }

    /// <summary>What the cable and the transmission line rules share: ampacity reporting, next
    /// standard setting, maximum limits.</summary>
    [Serializable]
    public class CableLineRuleBase : DamageRuleBase
    {
        bool allowNextStdSettingAbove;
        bool reportCable;
        float reportCableValue = 1;
        bool useMaximumLimits;

        public CableLineRuleBase()
            : base()
        {
        }

        [XmlIgnore]
        public override bool AllowNext
        {
            get { return AllowNextStdSettingAbove; }
        }

        [XmlAttribute("AllowNextStdSettingAbove")]
        public bool AllowNextStdSettingAbove
        {
            get { return allowNextStdSettingAbove; }
            set { allowNextStdSettingAbove = value; }
        }

        /// <summary>Reports a cable whose pickup is at or below its FLA against ReportCableValue × FLA.</summary>
        [XmlAttribute("ReportCable")]
        public bool ReportCable
        {
            get { return reportCable; }
            set { reportCable = value; }
        }

        /// <summary>Multiple of FLA (1.25 = 125 %) used when ReportCable is set.</summary>
        [XmlAttribute("ReportCableValue")]
        public float ReportCableValue
        {
            get { return reportCableValue; }
            set { reportCableValue = value; }
        }

        /// <summary>The rated amps of the cable the base setting names (its allowable ampacity).</summary>
        public float GetRatedAmps(FenbeRex.CableElement Cable)
        {
            switch ((SettingAsPercentTypeCable)BaseSetting)
            {
                case SettingAsPercentTypeCable.AllowableAmp:
                default:
                    return Cable.AmpacityAllowable;
            }
        }

        [XmlAttribute("UseMaximumLimits")]
        public bool UseMaximumLimits
        {
            get { return useMaximumLimits; }
            set { useMaximumLimits = value; }
        }
    }

    [Serializable]
    public class CableRule : CableLineRuleBase
    {
        public CableRule()
            : base()
        {
            DeviceType = RuleBookDeviceType.Cable;
        }
    }

    [Serializable]
    public class LineRule : CableLineRuleBase
    {
        public LineRule()
            : base()
        {
            DeviceType = RuleBookDeviceType.TransmissionLine;
        }
    }

    /// <summary>Coordination rule: the table of coordinating device pairs, looked up by
    /// "upstream type,downstream type".</summary>
    [Serializable]
    public class CoordinationRule : AutoStarRuleBase
    {
        ArrayList m_CoordinatingDevicesRules = new ArrayList();
        Dictionary<string, CoordinatingDevicesRule> m_RuleLookUp;
        bool enforcePickup;
        CoordinationCBOpenTimeEnum openTimeCB = CoordinationCBOpenTimeEnum.Individual;
        float openCycleGlobalVal = 5;
        float openCycleIndividualVal = 5;
        bool enforceInstCurrentRatio;
        float enforceInstCurrentRatioValue = 2;

        public CoordinationRule()
            : base()
        {
        }

        [XmlArray("CoordinatingDevicesRules")]
        [XmlArrayItem("CoordinatingDevicesRule", typeof(CoordinatingDevicesRule))]
        public ArrayList CoordinatingDevicesRules
        {
            get { return m_CoordinatingDevicesRules; }
            set { m_CoordinatingDevicesRules = value; m_RuleLookUp = null; }
        }

        [XmlIgnore]
        public Dictionary<string, CoordinatingDevicesRule> RuleLookUp
        {
            get
            {
                if (m_RuleLookUp == null)
                {
                    m_RuleLookUp = new Dictionary<string, CoordinatingDevicesRule>();
                    if (m_CoordinatingDevicesRules != null)
                    {
                        foreach (CoordinatingDevicesRule rule in m_CoordinatingDevicesRules)
                        {
                            m_RuleLookUp[string.Format("{0},{1}", rule.UpStreamDeviceType, rule.DownStreamDeviceType)] = rule;
                        }
                    }
                }
                return m_RuleLookUp;
            }
        }

        [XmlAttribute("EnforcePickup")]
        public bool EnforcePickup
        {
            get { return enforcePickup; }
            set { enforcePickup = value; }
        }

        /// <summary>Whether a breaker's opening time is one global cycle count or each breaker's own.</summary>
        [XmlAttribute("OpenTimeCB")]
        public CoordinationCBOpenTimeEnum OpenTimeCB
        {
            get { return openTimeCB; }
            set { openTimeCB = value; }
        }

        /// <summary>Opening time in cycles for every breaker (OpenTimeCB = Global).</summary>
        [XmlAttribute("OpenCycleGlobalVal")]
        public float OpenCycleGlobalVal
        {
            get { return openCycleGlobalVal; }
            set { openCycleGlobalVal = value; }
        }

        /// <summary>Opening time in cycles of a breaker that gives none of its own.</summary>
        [XmlAttribute("OpenCycleIndividualVal")]
        public float OpenCycleIndividualVal
        {
            get { return openCycleIndividualVal; }
            set { openCycleIndividualVal = value; }
        }

        [XmlAttribute("EnforceInstCurrentRatio")]
        public bool EnforceInstCurrentRatio
        {
            get { return enforceInstCurrentRatio; }
            set { enforceInstCurrentRatio = value; }
        }

        /// <summary>Least ratio of upstream to downstream instantaneous pickup.</summary>
        [XmlAttribute("EnforceInstCurrentRatioValue")]
        public float EnforceInstCurrentRatioValue
        {
            get { return enforceInstCurrentRatioValue; }
            set { enforceInstCurrentRatioValue = value; }
        }
    }

    /// <summary>The settings of a transformer rule whose change a rule book check marks; the same
    /// bits as the DeviceBits of the same names.</summary>
    public enum TransformerRuleSettings
    {
        UseMaxLimitType = DeviceBits.LimitsDropDown,
        UseMaxLimit = DeviceBits.UseMaxLimits,
        EnforceInrushTolerance = DeviceBits.EnforceInrushProtection,
        InrushMinToleranceNum = DeviceBits.InrushMinTolerance,
        CheckOverload = DeviceBits.CheckOverload,
    }
}

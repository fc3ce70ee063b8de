/*
 * Holds a rule set of a conduit size rule and a circuit level rule, stored as XML text in a
 * LordelinRule's RuleData. The LordelinRule constructor parses that text when it is present.
 * Otherwise it builds defaults through SetDefaultRules, which reads the rule type and unit from
 * the record's first two viewer columns. RuleList exposes both parts by key for
 * ResetNeedsToBeVerified, which resets each non-null part and writes the XML back into the same
 * record.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections;
using System.Reflection;
using BrivoLor;

namespace BrivoLor
{
    [Serializable]
    [System.Reflection.Obfuscation(Exclude = true)]
    public class UgsRules
    {
        [XmlIgnoreAttribute]
        public LordelinRule infoProps;

        [XmlElement(ElementName = "ConduitSizeRule")]
        public ConduitSizeRule csRuleProps;

        [XmlElement(ElementName = "CircuitLevelRule")]
        public CircuitLevelRule clRuleProps;

        // InternalVariable
        internal float m_Version = s_CurrentVersion;
        protected static readonly float s_CurrentVersion = 7.0f;

        /// <summary>
        /// Both rule parts stay null here, so XML parsed into such an instance keeps null for any
        /// element it lacks.
        /// </summary>
        public UgsRules()
        {
            infoProps = new LordelinRule(Guid.NewGuid().ToString(), "Ugs1");
        }

        public UgsRules(SortedList objs)
        {
            infoProps = new LordelinRule(Guid.NewGuid().ToString(), "Ugs1");
            csRuleProps = (ConduitSizeRule)objs["ConduitSizeRule"];
            clRuleProps = (CircuitLevelRule)objs["CircuitLevelRule"];
        }

        public UgsRules(LordelinRule BaseRule)
        {
            if (BaseRule != null)
            {
                infoProps = BaseRule;
            }
            else
            {
                infoProps = new LordelinRule(Guid.NewGuid().ToString(), "Ugs1");
            }

            // Only the two rules are taken from the parsed copy; m_Version keeps its initial 7.0
            // even when the XML carries another Version.
            if (!string.IsNullOrEmpty(infoProps.RuleData))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(UgsRules));
                StringReader stringReader = new StringReader(infoProps.RuleData);
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                XmlReader xmlReader = XmlReader.Create(stringReader, readerSettings);
                UgsRules ugsRules = (UgsRules)xmlSerializer.Deserialize(xmlReader);
                xmlReader.Close();
                stringReader.Close();
                csRuleProps = ugsRules.csRuleProps;
                clRuleProps = ugsRules.clRuleProps;
            }
            else
            {
                // Needs a record whose ViewerColumns has at least two entries, since
                // SetDefaultRules also reads index 1.
                SetDefaultRules(BaseRule.ViewerColumns[0].Value);
            }

            
        }

        internal void SetDefaultRules(string ruleType)
        {
            // This is an exact, case-sensitive match. Any other text, including empty text, takes
            // the branch that builds both rules.
            if (ruleType == "Conduit Size")
            {
                csRuleProps = new ConduitSizeRule();
                bool isCentimeters = false;
                // Only the exact text "cm" selects centimetres. For example, "Conduit Size" with
                // "cm" calls DefaultData(true) and leaves clRuleProps null.
                if (infoProps.ViewerColumns[1].Value == "cm")
                    isCentimeters = true;
                csRuleProps.DefaultData(isCentimeters);

                clRuleProps = null;
            }
            else
            { 
                clRuleProps = new CircuitLevelRule();
                clRuleProps.DefaultData();

           
                csRuleProps = null;

                csRuleProps = new ConduitSizeRule();
                bool isCentimeters = false;
                if (infoProps.ViewerColumns[1].Value == "cm")
                    isCentimeters = true;
                csRuleProps.DefaultData(isCentimeters);
            }
        }
               

        [XmlIgnoreAttribute]
        public SortedList RuleList
        {
            get
            {
                // SortedList orders by key, so enumeration yields CircuitLevelRule before
                // ConduitSizeRule.
                return new SortedList { 
                    {"ConduitSizeRule", this.csRuleProps},
                    {"CircuitLevelRule",this.clRuleProps },
                };
            }
        }

        /// <summary>
        /// Copies references only, not m_Version, so both instances share the same rule objects.
        /// </summary>
        internal void Copy(UgsRules other)
        {
            if ((this != null) && (this != other))
            {
                this.infoProps = other.infoProps;
                this.csRuleProps = other.csRuleProps;
                this.clRuleProps = other.clRuleProps;
            }
        }

        [XmlAttribute("Version")]
        public float Version
        {
            get
            {
                return m_Version;
            }
            set
            {
                m_Version = value;
            }
        }

        internal void UpdateVersion()
        {
            // Only the version stamp changes; no stored rule data is converted.
            if (s_CurrentVersion != m_Version)
            {
                m_Version = s_CurrentVersion;           
            }
        }

        public static void ResetNeedsToBeVerified(LordelinRule RuleInfo)
        {

            UgsRules ugs = new UgsRules(RuleInfo);

            // Null parts, such as clRuleProps after a conduit size default, pass the CheckedRule
            // cast and are skipped.
            foreach (CheckedRule r in ugs.RuleList.Values)
            {
                if (r != null)
                {
                    r.ResetNeedsToBeVerified();
                }
            }
            
            
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(UgsRules));
                StringWriter stringWriter = new StringWriter();
                xmlSerializer.Serialize(stringWriter, ugs);
                // With empty RuleData the constructor built defaults, so this call also stores
                // those defaults as XML in the caller's record. Serialization errors are
                // swallowed.
                RuleInfo.RuleData = stringWriter.ToString();
                stringWriter.Close();
            }
            catch
            { 
            
            }
        }
    

    }
}

/*
 * Holds an auto-build rule made of a spacing rule and a voltage rule, kept as XML text inside a
 * LordelinRule's RuleData. The LordelinRule constructor parses that text into a temporary instance
 * and takes its parts. The other two constructors build from fresh objects or from a keyed list.
 * RuleList exposes the parts under the same keys the SortedList constructor reads, and
 * ResetNeedsToBeVerified uses it to reset each part before writing the XML back into the same
 * record.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections;
using BrivoLor;

namespace BrivoLor
{
    [Serializable]
    [System.Reflection.Obfuscation(Exclude = true)]
    public class AutoBuildRule
    {
        [XmlIgnoreAttribute]
        public LordelinRule infoProps;

        [XmlElement(ElementName = "SpacingRule")]
        public SpacingRule spacingRuleProps;

        [XmlElement(ElementName = "VoltageRule")]
        public VoltageRule voltageRuleProps;


        // InternalVariable
        internal float m_Version = s_CurrentVersion;
        protected static readonly float s_CurrentVersion = 2.0f;


        public AutoBuildRule()
        {
            infoProps = new LordelinRule(Guid.NewGuid().ToString(), "AutoBuild1");
            spacingRuleProps = new SpacingRule();
            voltageRuleProps = new VoltageRule();
        }

        /// <summary>
        /// A missing key yields null from the SortedList indexer, which leaves that part null; a
        /// value of another type throws InvalidCastException.
        /// </summary>
        public AutoBuildRule(SortedList objs)
        {
            infoProps = new LordelinRule(Guid.NewGuid().ToString(), "AutoBuild1");
            spacingRuleProps = (SpacingRule)objs["SpacingRule"];
            voltageRuleProps = (VoltageRule)objs["VoltageRule"];
        }


        public AutoBuildRule(LordelinRule BaseRule)
        {
            if (BaseRule != null)
            {
                infoProps = BaseRule;
            }
            else
            {
                infoProps = new LordelinRule(Guid.NewGuid().ToString(), "AutoBuild1");
            }

            // With null or empty RuleData the supplied record is kept, but both parts stay null
            // because nothing else assigns them here.
            if (!string.IsNullOrEmpty(infoProps.RuleData))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(AutoBuildRule));
                StringReader stringReader = new StringReader(infoProps.RuleData);
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // A document with a DTD makes the reader throw instead of being read, and with no
                // resolver no external resource is fetched.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                XmlReader xmlReader = XmlReader.Create(stringReader, readerSettings);
                AutoBuildRule autoBuild = (AutoBuildRule)xmlSerializer.Deserialize(xmlReader);
                xmlReader.Close();
                stringReader.Close();

                spacingRuleProps = autoBuild.spacingRuleProps;
                voltageRuleProps = autoBuild.voltageRuleProps;
                // XmlSerializer sets m_Version through the public Version attribute. XML without
                // that attribute keeps the initializer's 2.0, so it reads as current and
                // UpdateVersion leaves it alone.
                m_Version = autoBuild.m_Version;
                
            }
        }

        [XmlIgnoreAttribute]
        public SortedList RuleList
        {
            get
            {
                return new SortedList { 
                    {"SpacingRule", this.spacingRuleProps},
                    {"VoltageRule", this.voltageRuleProps}
                };
            }
        }

        /// <summary>
        /// Copies references only, so both instances then share the same rule objects; m_Version is
        /// not copied.
        /// </summary>
        internal void Copy(AutoBuildRule other)
        {
            if ((this != null) && (this != other))
            {
                this.infoProps = other.infoProps;
                this.spacingRuleProps = other.spacingRuleProps;
                this.voltageRuleProps = other.voltageRuleProps;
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
            // For example, data stamped 1.0 with an empty DC voltage list gets the default
            // voltages and becomes 2.0, while a non-empty list is kept as it is.
            if (s_CurrentVersion != m_Version)
            {
                if (voltageRuleProps.dcVoltages.Count == 0)
                {
                    voltageRuleProps.FillDefaultDCVoltage();
                }
                m_Version = s_CurrentVersion;
            }
        }

        public static void ResetNeedsToBeVerified(LordelinRule RuleInfo)
        {
            AutoBuildRule autoBuild = new AutoBuildRule(RuleInfo);

            foreach (CheckedRule r in autoBuild.RuleList.Values)
            {
                if (r != null)
                {
                    r.ResetNeedsToBeVerified();
                }
            }

            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(AutoBuildRule));
                StringWriter stringWriter = new StringWriter();
                xmlSerializer.Serialize(stringWriter, autoBuild);
                // RuleInfo is the object the constructor stored in infoProps, so the caller's
                // record gets the updated XML. A serialization failure is swallowed and leaves
                // RuleData unchanged.
                RuleInfo.RuleData = stringWriter.ToString();
                stringWriter.Close();
            }
            catch
            {

            }



        }
    
    }


}

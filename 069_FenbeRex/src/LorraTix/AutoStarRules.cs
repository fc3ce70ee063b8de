/*
 * Holds one AutoStar rule set as a group of per-equipment rule objects, and moves it to and from
 * the XML text kept in a LordelinRule's RuleData. The LordelinRule constructor scans the raw text
 * for its Version attribute and patches old spellings. It then deserializes the text into a
 * throwaway instance, copies the rule fields across, and calls UpdateVersion. UpdateVersion
 * applies every upgrade step whose threshold is above the stored version, then stamps the current
 * version. An empty RuleData gets defaults from SetDefaultRules instead. ResetNeedsToBeVerified
 * runs that same load path, clears a flag on each sub-rule reached through RuleList, and
 * serializes the result back into RuleData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections;
using System.Globalization;
using BrivoLor;
using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// Class stores a subset of AutoStar rules.
    /// </summary>
    /// 
    [Serializable]
    public class AutoStarRules
    {
        /// <summary>
        /// LORDELIN rule info of an individual rule.
        /// </summary>
        [XmlIgnore]
        public BrivoLor.LordelinRule infoProps;

        /// <summary>
        /// Bus rule.
        /// </summary>
        [XmlElement("Bus")]
        public BusRule busRuleProps;

        /// <summary>
        /// Cable rule.
        /// </summary>
        [XmlElement("Cable")]
        public CableRule cableRuleProps = new CableRule();

        /// <summary>
        /// Transmission Line Rule.
        /// </summary>
        [XmlElement("TransmissionLine")]
        public LineRule lineRuleProps;

        /// <summary>
        /// Generator rule.
        /// </summary>
        [XmlElement("Generator")]
        public GeneratorRule genRuleProps;

        /// <summary>
        /// Lumped static load rule.
        /// </summary>
        [XmlElement("LumpedStaticLoads")]
        public LumpedStaticLoadRule lumpedStaticLoadProps;

        /// <summary>
        /// Induction motor rule.
        /// </summary>
        [XmlElement("MotorInduction")]
        public MotorInductionRule motorInductionRuleProps;

        /// <summary>
        /// Synchronous motor rule.
        /// </summary>
        [XmlElement("MotorSync")]
        public MotorSynchronousRule motorSyncRuleProps;

        /// <summary>
        /// Transformer HV rule.
        /// </summary>
        [XmlElement("TransformerHV")]
        public TransformerHVRule transformerHVRuleProps;


        /// <summary>
        /// Transformer LV rule.
        /// </summary>
        [XmlElement("TransformerLV")]
        public TransformerLVRule transformerLVRuleProps;

        /// <summary>
        /// Coordination rule.
        /// </summary>
        [XmlElement("Coordination")]
        public CoordinationRule coRuleProps;

        /// <summary>
        /// General rule element; UpdateVersion creates it for sets older than 7.08009 and seeds its
        /// LVLimit from the HV transformer rule.
        /// </summary>
        [XmlElement("General")]
        public GeneralRule GeneralRuleProps;

        /// <summary>
        /// CurrentVersion of the Autostar rules.  If the version is changed, unpackaging code will need to be added
        /// in in the UpdateVersion Method.
        /// </summary>
        protected static readonly float s_CurrentVersion = (float)11.1008;

        /// <summary>
        /// Internal version variable.
        /// </summary>
        internal float m_Version = s_CurrentVersion;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AutoStarRules()
        {
            // XmlSerializer needs this parameterless constructor, so each deserialization also
            // makes a fresh LordelinRule with a new GUID. Rule fields other than the cable rule
            // stay null until assigned.
            infoProps = new LordelinRule(Guid.NewGuid().ToString(), "AutoStar1");
        }

        /// <summary>
        /// Constructor for use in creating new rules.
        /// </summary>
        /// <param name="objs"></param>
        public AutoStarRules(SortedList objs)
        {
            // Uses lower-case keys ("bus", "motorI", "coordinator"…) that differ from the RuleList
            // keys. A missing key makes the non-generic SortedList indexer return null, so that
            // field (even the initialized cable rule) ends up null. A value of the wrong type
            // throws InvalidCastException. m_Version keeps the current version.
            infoProps = new LordelinRule(Guid.NewGuid().ToString(), "AutoStar1");
            busRuleProps = (BusRule)objs["bus"];
            cableRuleProps = (CableRule)objs["cable"];
            genRuleProps = (GeneratorRule)objs["generator"];
            lumpedStaticLoadProps = (LumpedStaticLoadRule)objs["LumpedStaticLoads"];
            lineRuleProps = (LineRule)objs["line"];
            motorInductionRuleProps = (MotorInductionRule)objs["motorI"];
            motorSyncRuleProps = (MotorSynchronousRule)objs["motorS"];
            transformerHVRuleProps = (TransformerHVRule)objs["transformerHV"];
            transformerLVRuleProps = (TransformerLVRule)objs["transformerLV"];
            coRuleProps = (CoordinationRule)objs["coordinator"];
            GeneralRuleProps = (GeneralRule)objs["general"];
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="BaseRule">LordelinRule info for a given rule set.</param>
        public AutoStarRules(LordelinRule BaseRule)
        {
            // A null BaseRule gets a fresh LordelinRule with empty-or-default data, which then
            // falls through to SetDefaultRules below. A non-null one is kept by reference, so
            // later edits to infoProps.RuleData change the caller's object.
            if (BaseRule != null)
            {
                infoProps = BaseRule;
            }
            else 
            {
                infoProps = new LordelinRule(Guid.NewGuid().ToString(), "AutoStar1");
            }

            // Only stored text is parsed; a null or empty RuleData means a new rule set built from
            // defaults.
            if (!String.IsNullOrEmpty(infoProps.RuleData))
            {
                #region PreCheck for Legacy Problems and Fix
                // Reads the Version attribute straight from the raw XML before deserializing, so
                // that text patches can be chosen by version. For example, RuleData containing
                // Version="7.08012" gives i just past the opening quote, j at the closing quote,
                // and v = "7.08012".
                string s = "Version=\"";
                int i = infoProps.RuleData.IndexOf(s) + s.Length;
                int j = infoProps.RuleData.IndexOf("\"", i);
                string v = infoProps.RuleData.Substring(i, j - i);

                float ver = 0;
                // Invariant culture keeps the decimal point as '.', whatever the machine locale.
                // If parsing fails, ver is 0 and the text is treated as the oldest format, so the
                // patches below run.
                bool test = float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out ver);

                // Text older than 11.1003 is patched before the serializer sees it. XmlSerializer
                // rejects capitalized "True"/"False" for bool values, and it ignores elements
                // whose names don't match a current field, which would leave those values at their
                // defaults.
                if (ver < 11.1003)
                {
                    infoProps.RuleData = infoProps.RuleData.Replace("True", "true");
                    infoProps.RuleData = infoProps.RuleData.Replace("False", "false");

                    // Each Replace maps an old misspelled element name onto the current field name
                    // so its value is read instead of dropped.
                    infoProps.RuleData = infoProps.RuleData.Replace("OpenCycleIndiviualVal", "OpenCycleIndividualVal");
                    infoProps.RuleData = infoProps.RuleData.Replace("m_EnforcePickup", "EnforcePickup");
                    infoProps.RuleData = infoProps.RuleData.Replace("EnforeLRCProtection", "EnforceLRCProtection");
                    infoProps.RuleData = infoProps.RuleData.Replace("EnforeAccelProtection", "EnforceAccelProtection");
                    infoProps.RuleData = infoProps.RuleData.Replace("TransfomerDeviceRule", "TransformerDeviceRule");

                }
                #endregion

                XmlSerializer serializer1 = new XmlSerializer(typeof(AutoStarRules));
                StringReader sr = new StringReader(infoProps.RuleData);

                // Deserializing runs the default constructor for props, which makes a new
                // LordelinRule and a new CableRule that are thrown away. Only the rule fields and
                // Version are copied back, so infoProps stays the one passed in.
                AutoStarRules props = (AutoStarRules)serializer1.Deserialize(sr);
                sr.Close();

                busRuleProps = props.busRuleProps;
                cableRuleProps = props.cableRuleProps;

                // Runs on every load, not only for old versions. It forces SSTInst's limit
                // evaluation off on the cable rule whenever its lookup has entries. Any exception,
                // such as that device being absent from the lookup, is ignored.
                if (cableRuleProps.PhaseProtectionRuleLookup.Count > 0)
                {
                    try
                    {
                        cableRuleProps.PhaseProtectionRuleLookup[ProtectionDeviceType.SSTInst].IsCheckedEvaluateLimit = false;
                    }
                    catch
                    { }
                }

                // The remaining rule fields are copied one by one. A rule element missing from the
                // XML leaves the matching field null here.
                lineRuleProps = props.lineRuleProps;
                genRuleProps = props.genRuleProps;
                lumpedStaticLoadProps = props.lumpedStaticLoadProps;
                motorInductionRuleProps = props.motorInductionRuleProps;
                motorSyncRuleProps = props.motorSyncRuleProps;
                transformerHVRuleProps = props.transformerHVRuleProps;
                transformerLVRuleProps = props.transformerLVRuleProps;
                coRuleProps = props.coRuleProps;

                GeneralRuleProps = props.GeneralRuleProps;

                // props.Version comes from the XML Version attribute. If the attribute is absent,
                // the field initializer left it at the current version, so UpdateVersion returns
                // at once.
                m_Version = props.Version;
                // Must follow the field copies, because UpdateVersion edits busRuleProps,
                // coRuleProps and the others in place.
                UpdateVersion();
            }
            else
            {
                // Defaults leave m_Version at the current version, so no upgrade is needed.
                SetDefaultRules();
            }
        }

        /// <summary>
        /// Sets all the rules to default.
        /// </summary>
        internal void SetDefaultRules()
        {
            // Every rule object is replaced with a new instance whose lists come from
            // AutoStarDefaultData. Any previously held rule objects are dropped, not edited.
            busRuleProps = new BusRule();
            busRuleProps.PhaseProtectionRules = AutoStarDefaultData.CreateBusDefaultData();
            busRuleProps.GroundProtectionRules = AutoStarDefaultData.CreateBusGroundDefaultData();
            busRuleProps.TieGroundProtectionRules = AutoStarDefaultData.CreateBusTieGroundDefaultData();

            cableRuleProps = new CableRule();
            cableRuleProps.PhaseProtectionRules = AutoStarDefaultData.CreateCableDefaultData();
            cableRuleProps.GroundProtectionRules = AutoStarDefaultData.CreateCableGroundDefaultData();

            lineRuleProps = new LineRule();
            lineRuleProps.PhaseProtectionRules = AutoStarDefaultData.CreateLineDefaultData();
            lineRuleProps.GroundProtectionRules = AutoStarDefaultData.CreateCableGroundDefaultData();

            genRuleProps = new GeneratorRule();
            genRuleProps.PhaseProtectionRules = AutoStarDefaultData.CreateGeneratorDefaultData();
            genRuleProps.GroundProtectionRules = AutoStarDefaultData.CreateGeneratorGroundDefaultData();

            lumpedStaticLoadProps = new LumpedStaticLoadRule();
            lumpedStaticLoadProps.PhaseProtectionRules = AutoStarDefaultData.CreateLumpedStaticLoadDefaultData();
            lumpedStaticLoadProps.GroundProtectionRules = AutoStarDefaultData.CreateLoadGroundDefaultData();

            motorInductionRuleProps = new MotorInductionRule();
            // Induction and synchronous motors receive the same MotorTypeEnum.AllOther phase
            // defaults.
            motorInductionRuleProps.PhaseProtectionRules = AutoStarDefaultData.CreateMotorDefaultData(MotorTypeEnum.AllOther);
            motorInductionRuleProps.GroundProtectionRules = AutoStarDefaultData.CreateMotorGroundDefaultData();

            motorSyncRuleProps = new MotorSynchronousRule();
            motorSyncRuleProps.PhaseProtectionRules = AutoStarDefaultData.CreateMotorDefaultData(MotorTypeEnum.AllOther);
            motorSyncRuleProps.GroundProtectionRules = AutoStarDefaultData.CreateMotorGroundDefaultData();

            transformerHVRuleProps = new TransformerHVRule();
            transformerHVRuleProps.PhaseProtectionRules = AutoStarDefaultData.CreateTransformerDefaultData();
            transformerHVRuleProps.GroundProtectionRules = AutoStarDefaultData.CreateTransformerGroundDefaultData();
            // HV and LV transformer rules differ only in limits: HV takes the 450A table and LV
            // the 450B table.
            transformerHVRuleProps.LimitsRules = AutoStarDefaultData.CreateTransformerNECTable450ADefaultData();


            transformerLVRuleProps = new TransformerLVRule();
            transformerLVRuleProps.PhaseProtectionRules = AutoStarDefaultData.CreateTransformerDefaultData();
            transformerLVRuleProps.GroundProtectionRules = AutoStarDefaultData.CreateTransformerGroundDefaultData();
            transformerLVRuleProps.LimitsRules = AutoStarDefaultData.CreateTransformerNECTable450BDefaultData();



            // Coordination defaults are the full upstream/downstream device pair list that
            // UpdateVersion later edits for older sets.
            coRuleProps = new CoordinationRule();
            coRuleProps.CoordinatingDevicesRules = AutoStarDefaultData.CreateCoordinationDefaultData();

            // GeneralRule keeps its own constructor defaults; no default data is attached.
            GeneralRuleProps = new GeneralRule();
        }

        /// <summary>
        /// Returns getter to a list of all the individual rules.
        /// </summary>
        [XmlIgnore]
        public SortedList RuleList
        {
            // Builds a new SortedList on every call, so adding or removing entries does not affect
            // this object, though the values are the live rule objects. Keys sort alphabetically,
            // and "MotorSynchronous" differs from its XML name "MotorSync". Values may be null.
            get
            {
                return new SortedList { { "Bus", busRuleProps },
                                        { "Cable", cableRuleProps },
                                        { "Generator", genRuleProps },
                                        { "LumpedStaticLoads", lumpedStaticLoadProps },
                                        { "TransmissionLine", lineRuleProps },
                                        { "MotorInduction", motorInductionRuleProps }, 
                                        { "MotorSynchronous", motorSyncRuleProps },
                                        { "TransformerHV", transformerHVRuleProps }, 
                                        { "TransformerLV", transformerLVRuleProps }, 
                                        {"Coordination", coRuleProps }, 
                                        {"General", GeneralRuleProps} };
            }
        }

        /// <summary>
        /// Copies rules properties from other.
        /// </summary>
        /// <param name="other"></param>
        internal void Copy(AutoStarRules other)
        {
            // Skips self-copy. infoProps and the version are taken from other along with every
            // rule field.
            if (this!=null && this != other)
            {
                infoProps = other.infoProps;
                busRuleProps = other.busRuleProps;
                cableRuleProps = other.cableRuleProps;
                genRuleProps = other.genRuleProps;
                lumpedStaticLoadProps = other.lumpedStaticLoadProps;
                lineRuleProps = other.lineRuleProps;
                motorInductionRuleProps = other.motorInductionRuleProps;
                motorSyncRuleProps = other.motorSyncRuleProps;
                transformerHVRuleProps = other.transformerHVRuleProps;
                transformerLVRuleProps = other.transformerLVRuleProps;
                coRuleProps = other.coRuleProps;

                GeneralRuleProps = other.GeneralRuleProps;
                m_Version = other.Version;
            }
        }

        /// <summary>
        /// Getter and setter for the internal version of this rule.
        /// </summary>
        [XmlAttribute("Version")]
        public float Version
        {
            // Serialized as the XML attribute "Version", which is the text the LordelinRule
            // constructor scans for before deserializing.
            get { return m_Version; }
            set { m_Version = value; }
        }

        /// <summary>
        /// Reviews version of current rules and potentially updates the rule based on changes in the defaults in new versions.
        /// </summary>
        internal void UpdateVersion()
        {
            // Exact float equality with the stored constant; a set already stamped at the current
            // version skips every step.
            if (s_CurrentVersion == m_Version)
                return;


            #region Legacy Updates

            // Each block below is an independent check, so an old set passes through every later
            // step in turn. For example, a set at 7.08012 skips the earlier blocks and runs those
            // for 7.08013 through 11.1008, plus the 11.1005 block if the RelayElectronic pair is
            // absent.
            if (7.08005f > m_Version)
            {
                transformerHVRuleProps.LimitsRules = AutoStarDefaultData.CreateTransformerNECTable450ADefaultData();
                transformerLVRuleProps.LimitsRules = AutoStarDefaultData.CreateTransformerNECTable450BDefaultData();
                coRuleProps.CoordinatingDevicesRules = AutoStarDefaultData.CreateCoordinationDefaultData();
            }

            // Because a set older than 7.08005 has already matched the previous block, its
            // coordination list is rebuilt twice; the second build gives the same default data.
            if (7.08006f > m_Version)
            {
                coRuleProps.CoordinatingDevicesRules = AutoStarDefaultData.CreateCoordinationDefaultData();
            }

            if (7.08007f > m_Version)
            {
                // Must run before the 7.08009 block, which copies this LVLimit into the newly
                // created General rule.
                transformerHVRuleProps.LVLimit = 1;
            }

            if (7.08008f > m_Version)
            {
                busRuleProps.GroundProtectionRules = AutoStarDefaultData.CreateBusGroundDefaultData();
                busRuleProps.TieGroundProtectionRules = AutoStarDefaultData.CreateBusTieGroundDefaultData();
            }

            // Replaces any General rule with a new one and carries the transformer HV LVLimit
            // across, which is 1 for sets older than 7.08007.
            if (7.08009f > m_Version)
            {
                GeneralRuleProps = new GeneralRule();
                GeneralRuleProps.LVLimit = transformerHVRuleProps.LVLimit;
            }

            // Placed before the relay insertions so that only the pre-existing list is filtered.
            // Walking backwards lets RemoveAt shift later items without skipping any. Entries that
            // are not CoordinatingDevicesRule are left alone.
            if (11.1008f > m_Version) //// remove unknown device from the rule
            {
                ArrayList rules = coRuleProps.CoordinatingDevicesRules;
                for (int i = rules.Count - 1; i >= 0; i--)
                {
                    var rule = rules[i] as CoordinatingDevicesRule;

                    if (rule != null)
                    {
                        if (rule.UpStreamDeviceType == ProtectionDeviceType.Unknown ||
                            rule.DownStreamDeviceType == ProtectionDeviceType.Unknown)
                        {
                            rules.RemoveAt(i);
                        }
                    }
                }
            }

            // Adds the RelayElectronic coordination pairs for sets older than 7.0801. For sets
            // from 7.0801 up to 11.1005 it adds them only when the RelayElectronic/RelayElectronic
            // key is missing from RuleLookUp, so the pairs are not inserted twice.
            if (7.0801f > m_Version || (11.1005f > m_Version && !coRuleProps.RuleLookUp.ContainsKey("RelayElectronic,RelayElectronic")))
            {
                // The rules are inserted into a new list built from the old one, and the result is
                // assigned back at the end.
                ArrayList temp = new ArrayList(coRuleProps.CoordinatingDevicesRules);

                // Positions 0–7 receive the eight pairs with RelayElectronic as the first device
                // type.
                temp.Insert(0, new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectronic, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectronic, CoordinationReference.max, 1, 1, 0, 0.3f));
                temp.Insert(1, new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectronic, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectroMechanical, CoordinationReference.max, 1, 1, 0, 0.3f));
                temp.Insert(2, new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectronic, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.Fuse, CoordinationReference.max, 1, 1, 0, 0.2f));
                temp.Insert(3, new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectronic, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.SST, CoordinationReference.max, 1, 1, 0, 0.2f));
                temp.Insert(4, new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectronic, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.EM, CoordinationReference.max, 1, 1, 0, 0.2f));
                temp.Insert(5, new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectronic, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.TM, CoordinationReference.max, 1, 1, 0, 0.2f));
                temp.Insert(6, new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectronic, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.MCP, CoordinationReference.max, 1, 1, 0, 0.2f));
                temp.Insert(7, new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectronic, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.OLH, CoordinationReference.max, 1, 1, 0, 0.2f));

                // The reverse pairs go at idx 8, 16, 24, 32, 40, 48 and 56 of the growing list.
                // Insert accepts at most Count, so before the final insert at 56 the count n+14
                // must reach 56, meaning the copied list needs at least 42 entries.
                int i = 8;
                int idx = i;
                temp.Insert(idx, new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectroMechanical, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectronic, CoordinationReference.max, 1, 1, 0, 0.3f));
                idx += i;
                temp.Insert(idx, new CoordinatingDevicesRule(ProtectionDeviceType.Fuse, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectronic, CoordinationReference.max, 1, 1, 0, 0.1f));
                idx += i;
                temp.Insert(idx, new CoordinatingDevicesRule(ProtectionDeviceType.SST, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectronic, CoordinationReference.max, 1, 1, 0, 0.1f));
                idx += i;
                temp.Insert(idx, new CoordinatingDevicesRule(ProtectionDeviceType.EM, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectronic, CoordinationReference.max, 1, 1, 0, 0.1f));
                idx += i;
                temp.Insert(idx, new CoordinatingDevicesRule(ProtectionDeviceType.TM, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectronic, CoordinationReference.max, 1, 1, 0, 0.1f));
                idx += i;
                temp.Insert(idx, new CoordinatingDevicesRule(ProtectionDeviceType.MCP, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectronic, CoordinationReference.max, 1, 1, 0, 0.1f));
                idx += i;
                temp.Insert(idx, new CoordinatingDevicesRule(ProtectionDeviceType.OLH, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectronic, CoordinationReference.max, 1, 1, 0, 0.2f));

                coRuleProps.CoordinatingDevicesRules = temp;
            }

            if (7.08011f > m_Version)
            {
                // Edits the bus phase list in place, walking backwards so removals do not skip
                // entries.
                ArrayList temp = busRuleProps.PhaseProtectionRules;
                for (int i = temp.Count - 1; i >= 0; i--)
                {
                    BusProtectiveDeviceRule Dev = temp[i] as BusProtectiveDeviceRule;
                    // Drops bus phase rules for the seven listed device types; all other types
                    // fall through the switch untouched.
                    switch (Dev.DeviceType)
                    {
                        case ProtectionDeviceType.OLRInst:
                        case ProtectionDeviceType.OCRIOC:
                        case ProtectionDeviceType.SSTST:
                        case ProtectionDeviceType.SSTInst:
                        case ProtectionDeviceType.TMAdjusted:
                        case ProtectionDeviceType.EMST:
                        case ProtectionDeviceType.EMInst:
                            {
                                temp.Remove(Dev);
                                break;
                            }
                    }
                }
                busRuleProps.PhaseProtectionRules = temp;
            }

            if (7.08013f > m_Version)
            {
                // Forward loops below remove with RemoveAt(i--) so the index revisits the item
                // that shifted down. For example, removing index 3 sets i to 2, and the increment
                // returns to 3.
                ArrayList coordTemp = new ArrayList(coRuleProps.CoordinatingDevicesRules);
                for (int i = 0; i < coordTemp.Count; i++)
                {
                    // Coordination pairs are matched by the enum member name starting with
                    // "Recloser". The cable and line lists below are matched by their
                    // ProtectionDevice text instead.
                    if (((CoordinatingDevicesRule)coordTemp[i]).UpStreamDeviceType.ToString().StartsWith("Recloser") ||
                        ((CoordinatingDevicesRule)coordTemp[i]).DownStreamDeviceType.ToString().StartsWith("Recloser"))
                    {
                        coordTemp.RemoveAt(i--);
                    }
                }
                coRuleProps.CoordinatingDevicesRules = coordTemp;

                ArrayList cablePhaseTemp = new ArrayList(cableRuleProps.PhaseProtectionRules);
                for (int i = 0; i < cablePhaseTemp.Count; i++)
                {
                    if (((CableProtectiveDeviceRule)cablePhaseTemp[i]).ProtectionDevice.StartsWith("Recloser"))
                    {
                        cablePhaseTemp.RemoveAt(i--);
                    }
                }

                ArrayList cableGroundTemp = new ArrayList(cableRuleProps.GroundProtectionRules);
                for (int i = 0; i < cableGroundTemp.Count; i++)
                {
                    if (((GroundProtectiveDeviceRule)cableGroundTemp[i]).ProtectionDevice.StartsWith("Recloser"))
                    {
                        cableGroundTemp.RemoveAt(i--);
                    }
                }

                ArrayList linePhaseTemp = new ArrayList(lineRuleProps.PhaseProtectionRules);
                for (int i = 0; i < linePhaseTemp.Count; i++)
                {
                    if (((CableProtectiveDeviceRule)linePhaseTemp[i]).ProtectionDevice.StartsWith("Recloser"))
                    {
                        linePhaseTemp.RemoveAt(i--);
                    }
                }

                ArrayList lineGroundTemp = new ArrayList(lineRuleProps.GroundProtectionRules);
                for (int i = 0; i < lineGroundTemp.Count; i++)
                {
                    if (((GroundProtectiveDeviceRule)lineGroundTemp[i]).ProtectionDevice.StartsWith("Recloser"))
                    {
                        lineGroundTemp.RemoveAt(i--);
                    }
                }

                // The filtered copies replace the cable and line lists only after all four have
                // been built.
                cableRuleProps.PhaseProtectionRules = cablePhaseTemp;
                cableRuleProps.GroundProtectionRules = cableGroundTemp;
                lineRuleProps.PhaseProtectionRules = linePhaseTemp;
                lineRuleProps.GroundProtectionRules = lineGroundTemp;
            }

            if (7.08015f > m_Version)
            {
                // The loop reads the original list and changes Base on its rule objects. Since
                // temp holds references to the same objects, the assigned list carries the new
                // Base values.
                ArrayList temp = new ArrayList(genRuleProps.PhaseProtectionRules);
                foreach (GeneratorProtectiveDeviceRule rule in genRuleProps.PhaseProtectionRules)
                {
                    if (rule.DeviceType == ProtectionDeviceType.OLRInst || rule.DeviceType == ProtectionDeviceType.OCRIOC || rule.DeviceType == ProtectionDeviceType.SSTST ||
                        rule.DeviceType == ProtectionDeviceType.SSTInst || rule.DeviceType == ProtectionDeviceType.TMAdjusted || rule.DeviceType == ProtectionDeviceType.EMST ||
                        rule.DeviceType == ProtectionDeviceType.EMInst || rule.DeviceType == ProtectionDeviceType.MCP)
                    {
                        rule.Base = SettingAsPercentTypeGenerator.SCDecrement;
                    }
                }
                genRuleProps.PhaseProtectionRules = temp;
            }

            if (7.08016f > m_Version)
            {
                ArrayList temp = new ArrayList(cableRuleProps.PhaseProtectionRules);
                // Appends one MCP rule to the cable phase list; the numeric arguments are passed
                // through as given.
                temp.Add(new CableProtectiveDeviceRule(true, true, ProtectionDeviceType.MCP, 650, 800, 650, 800));
                cableRuleProps.PhaseProtectionRules = temp;
            }

            if (7.08017f > m_Version)
            {
                ArrayList temp = new ArrayList(genRuleProps.PhaseProtectionRules);
                for (int i = 0; i < temp.Count; i++)
                {
                    // Generator rules are matched by their exact ProtectionDevice display text, so
                    // a renamed device would not be removed.
                    if (((GeneratorProtectiveDeviceRule)temp[i]).ProtectionDevice.Equals("Overload Relay - Acceleration") ||
                        ((GeneratorProtectiveDeviceRule)temp[i]).ProtectionDevice.Equals("Motor Circuit Protector"))
                    {
                        temp.RemoveAt(i--);
                    }
                }
                genRuleProps.PhaseProtectionRules = temp;
            }

            // The five lookup entries must exist, or the indexer throws. The lookup is the source
            // here: three entries are removed from it, the phase list is rebuilt from its
            // remaining values, and BuildPhaseLookUp re-syncs the lookup with that list.
            if (11.1f > m_Version)
            {
                ((LoadProtectiveDeviceRule)lumpedStaticLoadProps.PhaseProtectionRuleLookup[ProtectionDeviceType.OCRIOC]).Base = SettingAsPercentTypeLoad.LRC;
                ((LoadProtectiveDeviceRule)lumpedStaticLoadProps.PhaseProtectionRuleLookup[ProtectionDeviceType.SSTInst]).Base = SettingAsPercentTypeLoad.LRC;
                ((LoadProtectiveDeviceRule)lumpedStaticLoadProps.PhaseProtectionRuleLookup[ProtectionDeviceType.TMAdjusted]).Base = SettingAsPercentTypeLoad.LRC;
                ((LoadProtectiveDeviceRule)lumpedStaticLoadProps.PhaseProtectionRuleLookup[ProtectionDeviceType.EMInst]).Base = SettingAsPercentTypeLoad.LRC;
                ((LoadProtectiveDeviceRule)lumpedStaticLoadProps.PhaseProtectionRuleLookup[ProtectionDeviceType.MCP]).Base = SettingAsPercentTypeLoad.LRC;

                lumpedStaticLoadProps.PhaseProtectionRuleLookup.Remove(ProtectionDeviceType.OLRAcc);
                lumpedStaticLoadProps.PhaseProtectionRuleLookup.Remove(ProtectionDeviceType.SSTST);
                lumpedStaticLoadProps.PhaseProtectionRuleLookup.Remove(ProtectionDeviceType.EMST);

                lumpedStaticLoadProps.PhaseProtectionRules.Clear();
                lumpedStaticLoadProps.PhaseProtectionRules.AddRange(lumpedStaticLoadProps.PhaseProtectionRuleLookup.Values);
                lumpedStaticLoadProps.BuildPhaseLookUp();

                // Use Limit rules measured values instead of violation Voltage Values as cable limit rules do not have duration.
                cableRuleProps.PhaseProtectionRuleLookup[ProtectionDeviceType.EMST].IsCheckedEvaluateLimit = false;
                // Clears limit evaluation for the same five device types on both the cable and
                // line rules.
                cableRuleProps.PhaseProtectionRuleLookup[ProtectionDeviceType.SSTST].IsCheckedEvaluateLimit = false;
                cableRuleProps.PhaseProtectionRuleLookup[ProtectionDeviceType.TMAdjusted].IsCheckedEvaluateLimit = false;
                cableRuleProps.PhaseProtectionRuleLookup[ProtectionDeviceType.EMInst].IsCheckedEvaluateLimit = false;
                cableRuleProps.PhaseProtectionRuleLookup[ProtectionDeviceType.SSTInst].IsCheckedEvaluateLimit = false;

                // Use Limit rules measured values instead of violation Voltage Values as cable limit rules do not have duration.
                lineRuleProps.PhaseProtectionRuleLookup[ProtectionDeviceType.EMST].IsCheckedEvaluateLimit = false;
                lineRuleProps.PhaseProtectionRuleLookup[ProtectionDeviceType.SSTST].IsCheckedEvaluateLimit = false;
                lineRuleProps.PhaseProtectionRuleLookup[ProtectionDeviceType.TMAdjusted].IsCheckedEvaluateLimit = false;
                lineRuleProps.PhaseProtectionRuleLookup[ProtectionDeviceType.EMInst].IsCheckedEvaluateLimit = false;
                lineRuleProps.PhaseProtectionRuleLookup[ProtectionDeviceType.SSTInst].IsCheckedEvaluateLimit = false;
            }

            if (11.1001f > m_Version)
            {
                // Switches both transformer rules to use three-phase measurement for their maximum
                // limit.
                transformerHVRuleProps.UseMaxLimitType = MeasurementType.ThreePhase;
                transformerLVRuleProps.UseMaxLimitType = MeasurementType.ThreePhase;
            }

            // Extends the 11.1 change of Base to LRC to the OLRInst load rule.
            if (11.1004f > m_Version)
            {
                ((LoadProtectiveDeviceRule)lumpedStaticLoadProps.PhaseProtectionRuleLookup[ProtectionDeviceType.OLRInst]).Base = SettingAsPercentTypeLoad.LRC;
            }

            if (11.1006f > m_Version) //// Added MCP Protection to Generator and Transformer HV Lv.
            {
                // Each ContainsKey check keeps the step from adding a second MCP rule.
                // BuildPhaseLookUp follows each Add, so the new rule appears in the lookup that
                // later checks read.
                if (!genRuleProps.PhaseProtectionRuleLookup.ContainsKey(ProtectionDeviceType.MCP))
                {
                    genRuleProps.PhaseProtectionRules.Add(new GeneratorProtectiveDeviceRule(true, true, ProtectionDeviceType.MCP, 105, 150, 200, SettingAsPercentTypeGenerator.SCDecrement));
                    genRuleProps.BuildPhaseLookUp();
                }

                if (!transformerHVRuleProps.PhaseProtectionRuleLookup.ContainsKey(ProtectionDeviceType.MCP))
                {
                    transformerHVRuleProps.PhaseProtectionRules.Add(new TransformerProtectiveDeviceRule(true, true, ProtectionDeviceType.MCP, 105, 105, 150, 150, 200, 200, SettingAsPercentTypeTransformer.Inrush));
                    transformerHVRuleProps.BuildPhaseLookUp();
                }

                if (!transformerLVRuleProps.PhaseProtectionRuleLookup.ContainsKey(ProtectionDeviceType.MCP))
                {
                    transformerLVRuleProps.PhaseProtectionRules.Add(new TransformerProtectiveDeviceRule(true, true, ProtectionDeviceType.MCP, 105, 105, 150, 150, 200, 200, SettingAsPercentTypeTransformer.Inrush));
                    transformerLVRuleProps.BuildPhaseLookUp();
                }
            }

            if (11.1007f > m_Version) //// Added OL to Transformer HV Lv.
            {
                // Same guarded add-then-rebuild pattern for OLH on both transformer rules, using
                // BaseFLA as the base.
                if (!transformerHVRuleProps.PhaseProtectionRuleLookup.ContainsKey(ProtectionDeviceType.OLH))
                {
                    transformerHVRuleProps.PhaseProtectionRules.Add(new TransformerProtectiveDeviceRule(true, true, ProtectionDeviceType.OLH, 105, 150, 200, 105, 150, 200, SettingAsPercentTypeTransformer.BaseFLA));
                    transformerHVRuleProps.BuildPhaseLookUp();
                }

                if (!transformerLVRuleProps.PhaseProtectionRuleLookup.ContainsKey(ProtectionDeviceType.OLH))
                {
                    transformerLVRuleProps.PhaseProtectionRules.Add(new TransformerProtectiveDeviceRule(true, true, ProtectionDeviceType.OLH, 105, 150, 200, 105, 150, 200, SettingAsPercentTypeTransformer.BaseFLA));
                    transformerLVRuleProps.BuildPhaseLookUp();
                }
            }

            if (11.1008f > m_Version)
            {
                ArrayList coordTemp = new ArrayList(coRuleProps.CoordinatingDevicesRules);
                for (int i = 0; i < coordTemp.Count; i++)
                {
                    // Compares enum member names in upper case. Pairs involving RELAY50,
                    // RELAY49ACC or UNKNOWN are removed, and continue skips the renaming checks
                    // for the index that now holds the next item.
                    if (((CoordinatingDevicesRule)coordTemp[i]).UpStreamDeviceType.ToString().ToUpper().Trim() == "RELAY50" ||
                        ((CoordinatingDevicesRule)coordTemp[i]).UpStreamDeviceType.ToString().ToUpper().Trim() == "RELAY49ACC" ||
                        ((CoordinatingDevicesRule)coordTemp[i]).DownStreamDeviceType.ToString().ToUpper().Trim() == "RELAY50" ||
                        ((CoordinatingDevicesRule)coordTemp[i]).DownStreamDeviceType.ToString().ToUpper().Trim() == "RELAY49ACC" ||
                        ((CoordinatingDevicesRule)coordTemp[i]).UpStreamDeviceType.ToString().ToUpper().Trim() == "UNKNOWN" ||
                        ((CoordinatingDevicesRule)coordTemp[i]).DownStreamDeviceType.ToString().ToUpper().Trim() == "UNKNOWN")
                    {
                        coordTemp.RemoveAt(i--);
                        continue;
                    }
                    // Maps the RELAY51ELECTRONIC name to RelayElectronic, and RELAY51 to
                    // RelayElectroMechanical, on whichever side the name appears.
                    if (((CoordinatingDevicesRule)coordTemp[i]).UpStreamDeviceType.ToString().ToUpper().Trim() == "RELAY51ELECTRONIC")
                    {
                        ((CoordinatingDevicesRule)coordTemp[i]).UpStreamDeviceType = ProtectionDeviceType.RelayElectronic;
                    }
                    if (((CoordinatingDevicesRule)coordTemp[i]).DownStreamDeviceType.ToString().ToUpper().Trim() == "RELAY51ELECTRONIC")
                    {
                        ((CoordinatingDevicesRule)coordTemp[i]).DownStreamDeviceType = ProtectionDeviceType.RelayElectronic;
                    }
                    if (((CoordinatingDevicesRule)coordTemp[i]).UpStreamDeviceType.ToString().ToUpper().Trim() == "RELAY51")
                    {
                        ((CoordinatingDevicesRule)coordTemp[i]).UpStreamDeviceType = ProtectionDeviceType.RelayElectroMechanical;
                    }
                    if (((CoordinatingDevicesRule)coordTemp[i]).DownStreamDeviceType.ToString().ToUpper().Trim() == "RELAY51")
                    {
                        ((CoordinatingDevicesRule)coordTemp[i]).DownStreamDeviceType = ProtectionDeviceType.RelayElectroMechanical;
                    }
                }

                coRuleProps.CoordinatingDevicesRules = coordTemp;
            }

            // Stamping the version makes a second call return at the first check. The stored text
            // keeps the old version until the set is serialized again, as ResetNeedsToBeVerified
            // does.
            m_Version = s_CurrentVersion;

            #endregion
        }

        /// <summary>
        /// Loads RuleInfo through the upgrading constructor, so the text written back is also
        /// converted to the current version.
        /// </summary>
        public static void ResetNeedsToBeVerified(LordelinRule RuleInfo)
        {
            AutoStarRules tempRule = new AutoStarRules(RuleInfo);

            // Each non-null RuleList value is cast to IVerifiable, so every rule type stored in
            // those fields must implement it or the loop throws InvalidCastException.
            foreach (IVerifiable SubRules in tempRule.RuleList.Values)
            {
                if (SubRules != null)
                {
                    SubRules.ResetNeedsToBeVerified();
                }
            }

            // Serialization omits infoProps because it is XmlIgnore, so RuleData never nests
            // itself. Any failure while writing is ignored and leaves RuleInfo.RuleData as it was.
            try
            {
                XmlSerializer serializer1 = new XmlSerializer(typeof(AutoStarRules));
                StringWriter sw3 = new StringWriter();
                serializer1.Serialize(sw3, tempRule);
                // RuleInfo is the same object as tempRule.infoProps whenever it is non-null, so
                // this write updates the caller's rule info.
                RuleInfo.RuleData = sw3.ToString();
                sw3.Close();
            }
            catch
            {
            }
        }
    }
}

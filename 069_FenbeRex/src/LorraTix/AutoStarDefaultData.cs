/*
 * Supplies default tables for protective-device settings. Lazily built static dictionaries turn
 * enum values into localized or short display texts. Static factory methods each return a new
 * ArrayList of rule objects with preset limits for one device family and one kind of equipment.
 * Texts come from ResourceText once, on the first read of each dictionary, and DeviceKeys is built
 * by inverting DeviceNames. The factories keep no state, so every call yields an independent list
 * the caller may edit. Two grid helpers bind a coordination rule list to a Syncfusion grouping
 * grid and merge cells whose adjacent records share a value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Grid;
using System.Data;
using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// Everything here is static except CovRange, so only that helper needs an instance. The
    /// dictionary caches are shared by every caller in the process.
    /// </summary>
    public class AutoStarDefaultData
    {

        #region data

        /// <summary>
        /// Backing cache for DropDownNames. It stays null until that property is first read, and
        /// from then on the same dictionary instance is handed to every caller.
        /// </summary>
        private static Dictionary<string, string> dropDownNames = null;
        /// <summary>
        /// Cache for DeviceNames. DeviceKeys also reads it, through the property, to build its
        /// reverse lookup.
        /// </summary>
        private static Dictionary<ProtectionDeviceType, string> deviceNames = null;
        /// <summary>
        /// Cache for DeviceAbbr. Several keys in it share one text, so a text read back from it
        /// does not identify a single device type.
        /// </summary>
        private static Dictionary<ProtectionDeviceType, string> deviceAbbr = null;
        /// <summary>
        /// Cache for DamageElementNames. Its values are literal strings rather than resource texts,
        /// and GetDamageElementKey searches them by exact match.
        /// </summary>
        private static Dictionary<DamageElementType, string> m_DamageElementNames = null;
        /// <summary>
        /// Cache for ProtectiveDeviceNames. It holds literal short labels, many of them shared by
        /// several device types.
        /// </summary>
        private static Dictionary<ProtectionDeviceType, string> m_ProtectiveDeviceNames = null;
        /// <summary>
        /// Cache for DeviceKeys. It is filled from whatever DeviceNames holds at the moment
        /// DeviceKeys is first read.
        /// </summary>
        private static Dictionary<string, ProtectionDeviceType> deviceKeys = null;
        /// <summary>
        /// Filled by CableLineNECData(). Code in the same assembly can read the field directly, but
        /// it stays null until that method has run once.
        /// </summary>
        internal static Dictionary<ProtectionDeviceType, float> cableLineNECData;
        #endregion

        #region Properties

        /// <summary>
        /// Keys are enum member names produced by ToString() from several different enum types, all
        /// stored in one dictionary and mapped to display texts. Because the keyspace is shared,
        /// two enums with a member of the same name would collide, and Add would throw
        /// ArgumentException on the first read.
        /// </summary>
        public static Dictionary<string, string> DropDownNames
        {
            get
            {
                // The dictionary is built only once. Its texts therefore reflect ResourceText as
                // it answered on the first read, and a later change of resources does not update
                // them.
                if (dropDownNames == null)
                {
                    dropDownNames = new Dictionary<string, string>();
                    dropDownNames.Add(TransformerMaxLimitHV.NECTable450_3A.ToString(), ResourceText.GetText("LordelinGr_NEC_Table450_3_A"));
                    dropDownNames.Add(TransformerMaxLimitLV.NECTable450_3B.ToString(), ResourceText.GetText("LordelinGr_NEC_Table450_3_B"));
                    dropDownNames.Add(MotorMaxLimit.NECTable430_A1.ToString(), ResourceText.GetText(""));
                    dropDownNames.Add(MotorMaxLimit.UserDefined.ToString(), ResourceText.GetText("User_Defined"));
                    dropDownNames.Add(SettingAsPercentTypeCable.AllowableAmp.ToString(), ResourceText.GetText("LordelinGr_Ampacity"));
                    dropDownNames.Add(SettingAsPercentTypeMotor.FLA.ToString(), ResourceText.GetText("LordelinGr_FLA"));
                    dropDownNames.Add(SettingAsPercentTypeMotor.LRC.ToString(), ResourceText.GetText("LordelinGr_LRC"));
                    dropDownNames.Add(SettingAsPercentTypeGenerator.SCDecrement.ToString(), ResourceText.GetText("LordelinGr_SC_Decrement"));
                    // Enum ToString() yields the member name, so CoordinationDeviceType.Fuse
                    // becomes the key "Fuse". No other enum added here may have a member with a
                    // name already used as a key.
                    dropDownNames.Add(CoordinationDeviceFilterEnum.ShowAll.ToString(), ResourceText.GetText("LordelinGr_Show_All"));
                    dropDownNames.Add(CoordinationDeviceFilterEnum.Upstream.ToString(), ResourceText.GetText("LordelinGr_Up_Stream"));
                    dropDownNames.Add(CoordinationDeviceFilterEnum.Downstream.ToString(), ResourceText.GetText("LordelinGr_Down_Stream"));
                    dropDownNames.Add(CoordinationDeviceType.RelayElectronic.ToString(), ResourceText.GetText("LordelinGr_Relay_Electronic"));
                    dropDownNames.Add(CoordinationDeviceType.RelayElectroMechanical.ToString(), ResourceText.GetText("LordelinGr_Relay_Electro_Mechanical"));
                    dropDownNames.Add(CoordinationDeviceType.Fuse.ToString(), ResourceText.GetText("Fuse"));
                    dropDownNames.Add(CoordinationDeviceType.SST.ToString(), ResourceText.GetText("LordelinGr_Solid_State_Trip"));
                    dropDownNames.Add(CoordinationDeviceType.EM.ToString(), ResourceText.GetText("LordelinGr_Electro_Mechanical_LVCB"));
                    dropDownNames.Add(CoordinationDeviceType.TM.ToString(), ResourceText.GetText("LordelinGr_Thermal_Magnetic"));
                    dropDownNames.Add(CoordinationDeviceType.MCP.ToString(), ResourceText.GetText("Motor_Circuit_Protector"));
                    dropDownNames.Add(CoordinationDeviceType.OLH.ToString(), ResourceText.GetText("Overload_Heater"));
                    dropDownNames.Add(BusMainLtSetting.BusRating.ToString(), ResourceText.GetText("LordelinGr_Bus_Continuous_Amp_Rating"));
                    dropDownNames.Add(BusMainStInstSetting.LargestFeederTiePDStInst.ToString(), ResourceText.GetText("LordelinGr_Largest_Feeder_or_Tie_PD_ST_INST"));
                    dropDownNames.Add(BusTieStInstSetting.LargestFeederStInst.ToString(), ResourceText.GetText("LordelinGr_Largest_Feeder_ST_INST"));
                    // These two entries store literal numbers instead of a resource lookup, so
                    // Max600V shows as the bare text 600.
                    dropDownNames.Add(LowVoltageSystemLimit.Max600V.ToString(), "600");
                    dropDownNames.Add(LowVoltageSystemLimit.Max1000V.ToString(), "1000");
                }
                return dropDownNames;
            }
        }

        /// <summary>
        /// Maps each protection device type to a localized full name. DeviceKeys inverts this map,
        /// so every text in it must be distinct for the reverse lookup to be built.
        /// </summary>
        public static Dictionary<ProtectionDeviceType, string> DeviceNames
        {
            get
            {
                // Lazy build on first read. Texts are fetched from ResourceText once and kept for
                // the life of the process.
                if (deviceNames == null)
                {
                    deviceNames = new Dictionary<ProtectionDeviceType, string>();

                    // TMThermal and Contactor are not added here, though DeviceAbbr and
                    // ProtectiveDeviceNames both have them. Indexing this dictionary with either
                    // type throws KeyNotFoundException, so use TryGetValue where they can occur.
                    deviceNames.Add(ProtectionDeviceType.Fuse, ResourceText.GetText("Fuse"));
                    deviceNames.Add(ProtectionDeviceType.FuseCL, ResourceText.GetText("LordelinGr_Fuse_Current_Limiting"));
                    deviceNames.Add(ProtectionDeviceType.RecloserETOC, ResourceText.GetText("LordelinGr_Recloser_Electronic_TOC"));
                    deviceNames.Add(ProtectionDeviceType.RecloserHyd, ResourceText.GetText("LordelinGr_Recloser_Hydraulic1"));
                    deviceNames.Add(ProtectionDeviceType.RecloserEHC, ResourceText.GetText("LordelinGr_Recloser_Electronic_HC"));
                    deviceNames.Add(ProtectionDeviceType.OLRTherm, ResourceText.GetText("LordelinGr_Overload_Relay_Thermal"));
                    deviceNames.Add(ProtectionDeviceType.OCRTOC, ResourceText.GetText("LordelinGr_Overcurrent_Relay_TOC"));
                    deviceNames.Add(ProtectionDeviceType.OLH, ResourceText.GetText("Overload_Heater"));
                    deviceNames.Add(ProtectionDeviceType.SSTLT, ResourceText.GetText("LordelinGr_Solid_State_Trip_Long_Time"));
                    deviceNames.Add(ProtectionDeviceType.TMFixed, ResourceText.GetText("LordelinGr_Thermal_Magnetic_Thermal"));
                    deviceNames.Add(ProtectionDeviceType.EMLT, ResourceText.GetText("LordelinGr_Electro_Mechanical_Long_Time"));
                    deviceNames.Add(ProtectionDeviceType.OLRInst, ResourceText.GetText("LordelinGr_Overload_Relay_Instantaneous"));
                    deviceNames.Add(ProtectionDeviceType.OCRIOC, ResourceText.GetText("LordelinGr_Overcurrent_Relay_IOC"));
                    deviceNames.Add(ProtectionDeviceType.OLRAcc, ResourceText.GetText("LordelinGr_Overload_Relay_Acceleration"));
                    deviceNames.Add(ProtectionDeviceType.SSTST, ResourceText.GetText("LordelinGr_Solid_State_Trip_Short_Time"));
                    deviceNames.Add(ProtectionDeviceType.SSTInst, ResourceText.GetText("LordelinGr_Solid_State_Trip_Instantaneous"));
                    deviceNames.Add(ProtectionDeviceType.TMAdjusted, ResourceText.GetText("LordelinGr_Thermal_Magnetic_Magnetic"));
                    deviceNames.Add(ProtectionDeviceType.EMST, ResourceText.GetText("LordelinGr_Electro_Mechanical_Short_Time"));
                    deviceNames.Add(ProtectionDeviceType.EMInst, ResourceText.GetText("LordelinGr_Electro_Mechanical_Instantaneous"));
                    deviceNames.Add(ProtectionDeviceType.MCP, ResourceText.GetText("Motor_Circuit_Protector"));

                    // The ground types G_OCRTOC, G_OCRIOC, G_OLR and G_SST each get their own
                    // resource key here. The ground recloser types follow further down.
                    deviceNames.Add(ProtectionDeviceType.G_OCRTOC, ResourceText.GetText("LordelinGr_Overcurrent_Relay_Ground_TOC"));
                    deviceNames.Add(ProtectionDeviceType.G_OCRIOC, ResourceText.GetText("LordelinGr_Overcurrent_Relay_Ground_IOC"));
                    deviceNames.Add(ProtectionDeviceType.G_OLR, ResourceText.GetText("LordelinGr_Overload_Relay_Ground"));
                    deviceNames.Add(ProtectionDeviceType.G_SST, ResourceText.GetText("LordelinGr_Solid_State_Trip_Ground"));

                    deviceNames.Add(ProtectionDeviceType.OLR, ResourceText.GetText("LordelinGr_Overload_Relay"));
                    deviceNames.Add(ProtectionDeviceType.SST, ResourceText.GetText("LordelinGr_LVCB_Solid_State_Trip"));
                    deviceNames.Add(ProtectionDeviceType.G_RecloserHyd, ResourceText.GetText("LordelinGr_Recloser_Hydraulic_Ground"));
                    deviceNames.Add(ProtectionDeviceType.G_RecloserETOC, ResourceText.GetText("LordelinGr_Recloser_Electronic_Ground_TOC"));
                    deviceNames.Add(ProtectionDeviceType.G_RecloserEHC, ResourceText.GetText("LordelinGr_Recloser_Electronic_Ground_HC"));
                    
                    deviceNames.Add(ProtectionDeviceType.RelayElectronic, ResourceText.GetText("LordelinGr_Relay_Electronic"));
                    deviceNames.Add(ProtectionDeviceType.RelayElectroMechanical, ResourceText.GetText("LordelinGr_Relay_Electro_Mechanical"));
                    deviceNames.Add(ProtectionDeviceType.RecloserEle, ResourceText.GetText("LordelinGr_Recloser_Electronic1"));
                    deviceNames.Add(ProtectionDeviceType.EM, ResourceText.GetText("LordelinGr_Electro_Mechanical_LVCB"));
                    deviceNames.Add(ProtectionDeviceType.TM, ResourceText.GetText("LordelinGr_Thermal_Magnetic"));
                    // Default has an entry, so a rule whose type is Default can still be shown by
                    // name.
                    deviceNames.Add(ProtectionDeviceType.Default, ResourceText.GetText("Default"));
                }
                return deviceNames;
            }
        }

        /// <summary>
        /// Maps device types to short localized labels. TMThermal, TMFixed and TM all use the same
        /// resource key, so they show the same text. OLR, SST, EM, RecloserEle, RelayElectronic and
        /// RelayElectroMechanical are not added, so indexing with them throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<ProtectionDeviceType, string> DeviceAbbr
        {
            get
            {
                // Built once on first read, like the other caches. A later change in ResourceText
                // does not reach it.
                if (deviceAbbr == null)
                {
                    deviceAbbr = new Dictionary<ProtectionDeviceType, string>();

                    deviceAbbr.Add(ProtectionDeviceType.OCRTOC, ResourceText.GetText("LordelinGr_OCR_TOC"));
                    deviceAbbr.Add(ProtectionDeviceType.OCRIOC, ResourceText.GetText("LordelinGr_OCR_IOC"));
                    deviceAbbr.Add(ProtectionDeviceType.OLRTherm, ResourceText.GetText("LordelinGr_OLR_Thermal"));
                    deviceAbbr.Add(ProtectionDeviceType.OLRInst, ResourceText.GetText("LordelinGr_OLR_INST"));
                    deviceAbbr.Add(ProtectionDeviceType.SSTLT, ResourceText.GetText("LordelinGr_SST_LT"));
                    deviceAbbr.Add(ProtectionDeviceType.SSTST, ResourceText.GetText("LordelinGr_SST_ST"));
                    deviceAbbr.Add(ProtectionDeviceType.SSTInst, ResourceText.GetText("LordelinGr_SST_INST"));
                    // Fuse uses the same resource key as in DeviceNames, so its abbreviation and
                    // its full name are the same text.
                    deviceAbbr.Add(ProtectionDeviceType.Fuse, ResourceText.GetText("Fuse"));
                    deviceAbbr.Add(ProtectionDeviceType.FuseCL, ResourceText.GetText("LordelinGr_Fuse_CLF"));
                    deviceAbbr.Add(ProtectionDeviceType.OLH, ResourceText.GetText("LordelinGr_OLH"));
                    deviceAbbr.Add(ProtectionDeviceType.TMThermal, ResourceText.GetText("LordelinGr_TM_Thermal"));
                    deviceAbbr.Add(ProtectionDeviceType.TMFixed, ResourceText.GetText("LordelinGr_TM_Thermal"));
                    deviceAbbr.Add(ProtectionDeviceType.TMAdjusted, ResourceText.GetText("LordelinGr_TM_Magnetic"));
                    deviceAbbr.Add(ProtectionDeviceType.EMLT, ResourceText.GetText("LordelinGr_EM_LT"));
                    deviceAbbr.Add(ProtectionDeviceType.EMST, ResourceText.GetText("LordelinGr_EM_ST"));
                    deviceAbbr.Add(ProtectionDeviceType.EMInst, ResourceText.GetText("LordelinGr_EM_INST"));
                    deviceAbbr.Add(ProtectionDeviceType.RecloserEHC, ResourceText.GetText("LordelinGr_Recl_HC"));
                    deviceAbbr.Add(ProtectionDeviceType.RecloserETOC, ResourceText.GetText("LordelinGr_Recl_TOC"));
                    deviceAbbr.Add(ProtectionDeviceType.RecloserHyd, ResourceText.GetText("LordelinGr_Recl_Hyd"));
                    deviceAbbr.Add(ProtectionDeviceType.OLRAcc, ResourceText.GetText("LordelinGr_OLR_Accl"));

                    deviceAbbr.Add(ProtectionDeviceType.G_OCRIOC, ResourceText.GetText("LordelinGr_OCR_GND_IOC"));
                    deviceAbbr.Add(ProtectionDeviceType.G_OCRTOC, ResourceText.GetText("LordelinGr_OCR_GND_TOC"));
                    deviceAbbr.Add(ProtectionDeviceType.G_OLR, ResourceText.GetText("LordelinGr_OLR_GND"));
                    deviceAbbr.Add(ProtectionDeviceType.G_RecloserEHC, ResourceText.GetText("LordelinGr_Recl_GND_HC"));
                    deviceAbbr.Add(ProtectionDeviceType.G_RecloserETOC, ResourceText.GetText("LordelinGr_Recl_GND_TOC"));
                    deviceAbbr.Add(ProtectionDeviceType.G_RecloserHyd, ResourceText.GetText("LordelinGr_Recl_GND_Hyd"));
                    deviceAbbr.Add(ProtectionDeviceType.G_SST, ResourceText.GetText("LordelinGr_SST_GND"));

                    deviceAbbr.Add(ProtectionDeviceType.MCP, ResourceText.GetText("LordelinGr_MCP"));
                    // Contactor is present here but absent from DeviceNames, so code that moves
                    // between the two maps has to handle that type.
                    deviceAbbr.Add(ProtectionDeviceType.Contactor, ResourceText.GetText("Contactor"));
                    deviceAbbr.Add(ProtectionDeviceType.TM, ResourceText.GetText("LordelinGr_TM_Thermal"));
                    deviceAbbr.Add(ProtectionDeviceType.Default, ResourceText.GetText("Default"));
                }
                return deviceAbbr;
            }
        }


        /// <summary>
        /// Maps damage element types to fixed English labels, not resource texts, so they stay the
        /// same in every UI language. GetDamageElementKey matches against exactly these strings.
        /// </summary>
        public static Dictionary<DamageElementType, string> DamageElementNames
        {
            get
            {
                if (m_DamageElementNames == null)
                {
                    m_DamageElementNames = new Dictionary<DamageElementType, string>();
                    m_DamageElementNames.Add(DamageElementType.Bus, "Bus");
                    m_DamageElementNames.Add(DamageElementType.Cable, "Cable");
                    m_DamageElementNames.Add(DamageElementType.Generator, "Generator");
                    m_DamageElementNames.Add(DamageElementType.SynchronousMotor, "Syn. Mtr");
                    m_DamageElementNames.Add(DamageElementType.InductionMotor, "Ind. Mtr");
                    // Transformer2W and Transformer3W both map to "Transformer". A reverse lookup
                    // of that text can therefore return only one of the two types.
                    m_DamageElementNames.Add(DamageElementType.Transformer2W, "Transformer");
                    m_DamageElementNames.Add(DamageElementType.Transformer3W, "Transformer");
                    m_DamageElementNames.Add(DamageElementType.TransmissionLine, "Line");
                    m_DamageElementNames.Add(DamageElementType.StaticLoad, "Static Load");
                    m_DamageElementNames.Add(DamageElementType.LumpedLoad, "Lumped Load");
                    // None has the text "None". An unknown text and the text "None" both lead
                    // GetDamageElementKey to DamageElementType.None.
                    m_DamageElementNames.Add(DamageElementType.None, "None");
                }
                return m_DamageElementNames;
            }
        }

        /// <summary>
        /// Collapses many device types onto a few literal labels. For example, OLRAcc, OLRInst,
        /// OLRTherm, G_OLR and OLR all give "OLR", so a label read back from here cannot tell which
        /// exact type produced it.
        /// </summary>
        public static Dictionary<ProtectionDeviceType, string> ProtectiveDeviceNames
        {
            get
            {
                if (m_ProtectiveDeviceNames == null)
                {
                    m_ProtectiveDeviceNames = new Dictionary<ProtectionDeviceType, string>();
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.OLH, "OLH");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.OLR, "OLR");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.OLRAcc, "OLR");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.OLRInst, "OLR");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.OLRTherm, "OLR");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.G_OLR, "OLR");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.OCRIOC, "OCR");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.OCRTOC, "OCR");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.G_OCRIOC, "OCR");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.G_OCRTOC, "OCR");

                    // Fuse and FuseCL get different labels, while every recloser variant, ground
                    // ones included, shares "Recl".
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.Fuse, "Fuse");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.FuseCL, "Fuse-CLF");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.RecloserEHC, "Recl");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.RecloserEle, "Recl");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.RecloserETOC, "Recl");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.RecloserHyd, "Recl");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.G_RecloserEHC, "Recl");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.G_RecloserETOC, "Recl");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.G_RecloserHyd, "Recl");

                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.SST, "SST");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.SSTInst, "SST");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.SSTLT, "SST");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.SSTST, "SST");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.G_SST, "SST");

                    // All EM variants share "EM Relay", whereas each TM variant below keeps a
                    // label of its own.
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.EM, "EM Relay");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.EMInst, "EM Relay");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.EMLT, "EM Relay");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.EMST, "EM Relay");

                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.TM, "TM");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.TMAdjusted, "TM-Adj");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.TMFixed, "TM-Fixed");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.TMThermal, "TM-Thermal");

                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.MCP, "MCP");
                    // RelayElectronic, RelayElectroMechanical, Contactor and Default all fall back
                    // to the label "Default".
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.RelayElectronic, "Default");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.RelayElectroMechanical, "Default");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.Contactor, "Default");
                    m_ProtectiveDeviceNames.Add(ProtectionDeviceType.Default, "Default");
                }
                return m_ProtectiveDeviceNames;
            }
        }

        /// <summary>
        /// Get the Key/type of the damage element (->device) by value
        /// </summary>
        /// <param name="value">Name of the element/device to search from the dictionary</param>
        /// <returns>Key/Type of the element</returns>
        public static DamageElementType GetDamageElementKey(string value)
        {
            // Scans every entry with string ==, which is ordinal and case-sensitive. So "Line"
            // gives TransmissionLine, but "line" falls through to None. For "Transformer" the
            // first matching key in the dictionary's enumeration wins, and Dictionary does not
            // document that order.
            foreach (DamageElementType key in DamageElementNames.Keys)
            {
                if (DamageElementNames[key] == value)
                    return key;
            }
            // Reached when no text matches, including a null value, since no stored text is null.
            return DamageElementType.None;
        }

        /// <summary>
        /// Reverse lookup from localized full name to device type. It is built once from the
        /// contents DeviceNames has at the first read, and later edits to DeviceNames are not
        /// reflected here.
        /// </summary>
        public static Dictionary<string, ProtectionDeviceType> DeviceKeys
        {
            get
            {
                if (deviceKeys == null)
                {
                    if (DeviceNames != null)
                    {
                        deviceKeys = new Dictionary<string, ProtectionDeviceType>();
                        // Add throws ArgumentException if two device types resolve to the same
                        // text. This can happen when two different resource keys return equal
                        // strings, so the names in DeviceNames must stay distinct.
                        foreach (KeyValuePair<ProtectionDeviceType, string> pair in DeviceNames)
                        {
                            deviceKeys.Add(pair.Value, pair.Key);
                        }
                    }
                }
                return deviceKeys;
            }
        }

        #endregion

        #region Functions

        #region Data Initializer for cs
        /// <summary>
        /// Builds five HV transformer rows, each with two localized labels and then positional
        /// limit values for HVTransformerProtectiveDeviceRule. The list is new on every call, so
        /// callers can edit it freely.
        /// </summary>
        public static ArrayList CreateTransformerNECTable450ADefaultData()
        {
            ArrayList data = new ArrayList();
            // The first two rows share the "LordelinGr_Any_Location" label and differ by the
            // second label and by their numbers. For example, the first value is 600 in one row
            // and 400 in the other.
            data.Add(new HVTransformerProtectiveDeviceRule(ResourceText.GetText("LordelinGr_Any_Location"), ResourceText.GetText("LordelinGr_Z_6"), 600, 300, 300, 250, 125));
            data.Add(new HVTransformerProtectiveDeviceRule(ResourceText.GetText("LordelinGr_Any_Location"), ResourceText.GetText("LordelinGr_6_Z_10"), 400, 300, 250, 225, 125));
            // Only two numbers are passed here, so this row uses a shorter constructor overload
            // than its neighbours.
            data.Add(new HVTransformerProtectiveDeviceRule(ResourceText.GetText("LordelinGr_Supervised"), ResourceText.GetText("LordelinGr_Any"), 300, 250));
            // These two rows repeat the first four numbers of the two rows above, 600, 300, 300,
            // 250 and 400, 300, 250, 225. Only the last value differs: 250 here against 125 above.
            data.Add(new HVTransformerProtectiveDeviceRule(ResourceText.GetText("LordelinGr_Supervised"), ResourceText.GetText("LordelinGr_Z_6"), 600, 300, 300, 250, 250));
            data.Add(new HVTransformerProtectiveDeviceRule(ResourceText.GetText("LordelinGr_Supervised"), ResourceText.GetText("LordelinGr_6_Z_10"), 400, 300, 250, 225, 250));
            return data;
        }

        /// <summary>
        /// Builds two LV transformer rows. The first passes three numbers and the second five, so
        /// the two rows use different constructor overloads of LVTransformerProtectiveDeviceRule.
        /// </summary>
        public static ArrayList CreateTransformerNECTable450BDefaultData()
        {
            ArrayList data = new ArrayList();
            // The row labels are literal strings, not ResourceText lookups, so they appear
            // untranslated in every UI language.
            data.Add(new LVTransformerProtectiveDeviceRule("Source Side Only", 125, 167, 300));
            data.Add(new LVTransformerProtectiveDeviceRule("Source and Load Side", 250, 250, 250, 125, 167));
            return data;
        }

        /// <summary>
        /// Create default preferences (i.e. settings as percent of FLA or LRC) for motors
        /// </summary>
        /// <param name="motorType">Type of motor</param>
        /// <returns>List of created protective device rules</returns>
        public static ArrayList CreateMotorDefaultData(MotorTypeEnum motorType)
        {
            // Each rule takes two flags, the device type, three numbers and a basis, FLA or LRC.
            // In every row the third number lies between the first two. Rows on FLA start at 100,
            // and rows on LRC start at 105.
            ArrayList data = new ArrayList();
            // Read as percents of the basis, as the summary says, this row on a 40 A FLA gives 40
            // A (100), 50 A (125) and 46 A (115). So the last value is not the largest.
            data.Add(new MotorProtectiveDeviceRule(true, true, ProtectionDeviceType.OLRTherm, 100, 125, 115, SettingAsPercentTypeMotor.FLA));
            data.Add(new MotorProtectiveDeviceRule(true, true, ProtectionDeviceType.OLRInst, 105, 200, 150, SettingAsPercentTypeMotor.LRC));
            data.Add(new MotorProtectiveDeviceRule(true, true, ProtectionDeviceType.OLH, 100, 125, 115, SettingAsPercentTypeMotor.FLA));
            data.Add(new MotorProtectiveDeviceRule(true, true, ProtectionDeviceType.OCRTOC, 100, 250, 125, SettingAsPercentTypeMotor.FLA));
            data.Add(new MotorProtectiveDeviceRule(true, true, ProtectionDeviceType.OCRIOC, 105, 200, 150, SettingAsPercentTypeMotor.LRC));
            data.Add(new MotorProtectiveDeviceRule(true, true, ProtectionDeviceType.OLRAcc, 100, 250, 125, SettingAsPercentTypeMotor.FLA));
            data.Add(new MotorProtectiveDeviceRule(true, true, ProtectionDeviceType.Fuse, 100, 300, 125, SettingAsPercentTypeMotor.FLA));
            data.Add(new MotorProtectiveDeviceRule(true, true, ProtectionDeviceType.FuseCL, 100, 175, 125, SettingAsPercentTypeMotor.FLA));
            data.Add(new MotorProtectiveDeviceRule(true, true, ProtectionDeviceType.SSTLT, 100, 250, 125, SettingAsPercentTypeMotor.FLA));
            data.Add(new MotorProtectiveDeviceRule(true, true, ProtectionDeviceType.SSTST, 105, 200, 125, SettingAsPercentTypeMotor.LRC));
            data.Add(new MotorProtectiveDeviceRule(true, true, ProtectionDeviceType.SSTInst, 105, 200, 150, SettingAsPercentTypeMotor.LRC));
            data.Add(new MotorProtectiveDeviceRule(true, true, ProtectionDeviceType.TMFixed, 100, 250, 125, SettingAsPercentTypeMotor.FLA));
            data.Add(new MotorProtectiveDeviceRule(true, true, ProtectionDeviceType.TMAdjusted, 105, 200, 150, SettingAsPercentTypeMotor.LRC));
            data.Add(new MotorProtectiveDeviceRule(true, true, ProtectionDeviceType.EMLT, 100, 250, 125, SettingAsPercentTypeMotor.FLA));
            data.Add(new MotorProtectiveDeviceRule(true, true, ProtectionDeviceType.EMST, 105, 200, 125, SettingAsPercentTypeMotor.LRC));
            data.Add(new MotorProtectiveDeviceRule(true, true, ProtectionDeviceType.EMInst, 105, 200, 150, SettingAsPercentTypeMotor.LRC));
            data.Add(new MotorProtectiveDeviceRule(true, true, ProtectionDeviceType.MCP, 105, 200, 150, SettingAsPercentTypeMotor.LRC));
            return data;
        }

        /// <summary>
        /// Builds the full 8 by 8 matrix of device pairs over RelayElectronic,
        /// RelayElectroMechanical, Fuse, SST, EM, TM, MCP and OLH, which makes 64 rules. Every
        /// block lists its second devices in that fixed order. The first device always uses
        /// CoordinationReference.min and the second always max. Each cell is a separate literal, so
        /// nothing derives one value from another.
        /// </summary>
        public static ArrayList CreateCoordinationDefaultData()
        {
            ArrayList data = new ArrayList();
            // In the RelayElectronic block the final value is 0.12 for every pair except the one
            // with OLH, which is 0.5.
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectronic, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectronic, CoordinationReference.max, 1, 1, 0, 0.12f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectronic, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectroMechanical, CoordinationReference.max, 1, 1, 0, 0.12f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectronic, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.Fuse, CoordinationReference.max, 1, 1, 0, 0.12f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectronic, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.SST, CoordinationReference.max, 1, 1, 0, 0.12f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectronic, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.EM, CoordinationReference.max, 1, 1, 0, 0.12f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectronic, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.TM, CoordinationReference.max, 1, 1, 0, 0.12f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectronic, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.MCP, CoordinationReference.max, 1, 1, 0, 0.12f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectronic, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.OLH, CoordinationReference.max, 1, 1, 0, 0.5f));

            // The RelayElectroMechanical block uses 0.22 throughout, again except the OLH pair at
            // 0.5.
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectroMechanical, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectronic, CoordinationReference.max, 1, 1, 0, 0.22f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectroMechanical, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectroMechanical, CoordinationReference.max, 1, 1, 0, 0.22f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectroMechanical, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.Fuse, CoordinationReference.max, 1, 1, 0, 0.22f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectroMechanical, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.SST, CoordinationReference.max, 1, 1, 0, 0.22f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectroMechanical, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.EM, CoordinationReference.max, 1, 1, 0, 0.22f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectroMechanical, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.TM, CoordinationReference.max, 1, 1, 0, 0.22f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectroMechanical, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.MCP, CoordinationReference.max, 1, 1, 0, 0.22f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.RelayElectroMechanical, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.OLH, CoordinationReference.max, 1, 1, 0, 0.5f));

            // In the Fuse block the final value is 0.12 against either relay type, 0.025 against
            // the other fuse-type and breaker-type devices, and 0.5 against OLH.
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.Fuse, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectronic, CoordinationReference.max, 1, 1, 0, 0.12f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.Fuse, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectroMechanical, CoordinationReference.max, 1, 1, 0, 0.12f));
            // This is the only rule whose first device factor is 0.75 instead of 1.
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.Fuse, CoordinationReference.min, 0.75f, 1, 0, ProtectionDeviceType.Fuse, CoordinationReference.max, 1, 1, 0, 0.025f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.Fuse, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.SST, CoordinationReference.max, 1, 1, 0, 0.025f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.Fuse, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.EM, CoordinationReference.max, 1, 1, 0, 0.025f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.Fuse, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.TM, CoordinationReference.max, 1, 1, 0, 0.025f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.Fuse, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.MCP, CoordinationReference.max, 1, 1, 0, 0.025f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.Fuse, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.OLH, CoordinationReference.max, 1, 1, 0, 0.5f));

            // The SST block uses 0.12 against the two relay types, 0.005 against Fuse, SST, EM, TM
            // and MCP, and 0.5 against OLH. The EM, TM and MCP blocks below repeat exactly these
            // values.
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.SST, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectronic, CoordinationReference.max, 1, 1, 0, 0.12f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.SST, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectroMechanical, CoordinationReference.max, 1, 1, 0, 0.12f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.SST, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.Fuse, CoordinationReference.max, 1, 1, 0, 0.005f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.SST, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.SST, CoordinationReference.max, 1, 1, 0, 0.005f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.SST, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.EM, CoordinationReference.max, 1, 1, 0, 0.005f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.SST, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.TM, CoordinationReference.max, 1, 1, 0, 0.005f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.SST, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.MCP, CoordinationReference.max, 1, 1, 0, 0.005f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.SST, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.OLH, CoordinationReference.max, 1, 1, 0, 0.5f));

            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.EM, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectronic, CoordinationReference.max, 1, 1, 0, 0.12f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.EM, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectroMechanical, CoordinationReference.max, 1, 1, 0, 0.12f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.EM, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.Fuse, CoordinationReference.max, 1, 1, 0, 0.005f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.EM, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.SST, CoordinationReference.max, 1, 1, 0, 0.005f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.EM, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.EM, CoordinationReference.max, 1, 1, 0, 0.005f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.EM, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.TM, CoordinationReference.max, 1, 1, 0, 0.005f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.EM, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.MCP, CoordinationReference.max, 1, 1, 0, 0.005f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.EM, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.OLH, CoordinationReference.max, 1, 1, 0, 0.5f));

            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.TM, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectronic, CoordinationReference.max, 1, 1, 0, 0.12f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.TM, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectroMechanical, CoordinationReference.max, 1, 1, 0, 0.12f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.TM, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.Fuse, CoordinationReference.max, 1, 1, 0, 0.005f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.TM, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.SST, CoordinationReference.max, 1, 1, 0, 0.005f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.TM, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.EM, CoordinationReference.max, 1, 1, 0, 0.005f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.TM, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.TM, CoordinationReference.max, 1, 1, 0, 0.005f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.TM, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.MCP, CoordinationReference.max, 1, 1, 0, 0.005f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.TM, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.OLH, CoordinationReference.max, 1, 1, 0, 0.5f));

            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.MCP, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectronic, CoordinationReference.max, 1, 1, 0, 0.12f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.MCP, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectroMechanical, CoordinationReference.max, 1, 1, 0, 0.12f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.MCP, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.Fuse, CoordinationReference.max, 1, 1, 0, 0.005f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.MCP, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.SST, CoordinationReference.max, 1, 1, 0, 0.005f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.MCP, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.EM, CoordinationReference.max, 1, 1, 0, 0.005f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.MCP, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.TM, CoordinationReference.max, 1, 1, 0, 0.005f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.MCP, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.MCP, CoordinationReference.max, 1, 1, 0, 0.005f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.MCP, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.OLH, CoordinationReference.max, 1, 1, 0, 0.5f));

            // Every OLH pair uses 0.5. Together with the OLH column of the other blocks, this
            // means any rule with OLH on either side carries 0.5.
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.OLH, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectronic, CoordinationReference.max, 1, 1, 0, 0.5f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.OLH, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.RelayElectroMechanical, CoordinationReference.max, 1, 1, 0, 0.5f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.OLH, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.Fuse, CoordinationReference.max, 1, 1, 0, 0.5f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.OLH, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.SST, CoordinationReference.max, 1, 1, 0, 0.5f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.OLH, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.EM, CoordinationReference.max, 1, 1, 0, 0.5f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.OLH, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.TM, CoordinationReference.max, 1, 1, 0, 0.5f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.OLH, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.MCP, CoordinationReference.max, 1, 1, 0, 0.5f));
            data.Add(new CoordinatingDevicesRule(ProtectionDeviceType.OLH, CoordinationReference.min, 1, 1, 0, ProtectionDeviceType.OLH, CoordinationReference.max, 1, 1, 0, 0.5f));

            return data;
        }

        /// <summary>
        /// Binds the given rule list to the grid and fits the two reference columns with a min/max
        /// lookup. The returned ArrayList is the same instance as Data, not a copy.
        /// </summary>
        public static ArrayList CreateCoordinationDataBind(GridGroupingControl grid, ArrayList Data)
        {
            ArrayList obj = Data;
            (grid.TableModel as GridModel).CoveredRanges.Add(GridRangeInfo.Cells(1, 5, 2, 5));
            try
            {
                // The grid shows the caller's list directly. Records edited through the grid are
                // therefore the same objects the caller holds.
                grid.DataSource = obj;
                // A DataColumn created with only a name has string as its DataType. Values added
                // to these columns are kept as strings.
                DataTable dataTable = new DataTable("CoordinationReference");
                dataTable.Columns.Add(new DataColumn("name"));
                dataTable.Columns.Add(new DataColumn("value"));
                dataTable.Rows.Add(new object[] { CoordinationReference.min, "min" });
                dataTable.Rows.Add(new object[] { CoordinationReference.max, "max" });
                // The cell shows the "name" column and stores the "value" column. Both reference
                // columns use the same DataTable instance, so any row added to it shows up in both
                // drop-downs.
                grid.TableDescriptor.Columns["UpsReference"].Appearance.AnyRecordFieldCell.DisplayMember = "name";
                grid.TableDescriptor.Columns["UpsReference"].Appearance.AnyRecordFieldCell.ValueMember = "value";
                grid.TableDescriptor.Columns["UpsReference"].Appearance.AnyRecordFieldCell.DataSource = dataTable;
                grid.TableDescriptor.Columns["DownsReference"].Appearance.AnyRecordFieldCell.DisplayMember = "name";
                grid.TableDescriptor.Columns["DownsReference"].Appearance.AnyRecordFieldCell.ValueMember = "value";
                grid.TableDescriptor.Columns["DownsReference"].Appearance.AnyRecordFieldCell.DataSource = dataTable;
            }
            catch (Exception e)
            {
                // An exception inside the try stops the setup at that step. The list is still
                // returned, so the caller cannot tell from the result whether the grid was fully
                // configured.
                string message = e.Message;
            }
            return obj;
        }

        /// <summary>
        /// Merges vertically adjacent cells of the given column whose records show equal text.
        /// Unlike the other members, it is an instance method.
        /// </summary>
        public void CovRange(GridGroupingControl grid, string name)
        {
            // IndexOf returns -1 for a column that is not visible, which makes colNum 0. Otherwise
            // the grid column is the visible position plus one.
            int colNum = grid.TableDescriptor.VisibleColumns.IndexOf(name) + 1;
            int span = 0;
            int start = 0;
            // The display element index is used directly as the grid row index when ranges are
            // added. This relies on both counting rows the same way.
            for (int rowNum = 0; rowNum < (grid.TableModel as GridModel).RowCount; rowNum++)
            {
                Element row1 = grid.Table.DisplayElements[rowNum];
                span = 0;
                // Only record rows start a run. Group captions and other non-record elements are
                // skipped as starting points.
                if (row1.IsRecord())
                {
                    // Walks forward from the next element and counts how many following records
                    // carry the same text. It stops at the first non-record element or the first
                    // differing value.
                    for (int i = rowNum + 1; i <= (grid.TableModel as GridModel).RowCount; i++)
                    {
                        Element row2 = grid.Table.DisplayElements[i];
                        start = rowNum;
                        if (!row2.IsRecord()) break;
                        Record record1 = row1.GetRecord();
                        Record record2 = row2.GetRecord();
                        // Values are compared by their ToString() text, so an integer 1 and a
                        // string "1" count as equal.
                        if (!(record1.GetValue(name).ToString() == record2.GetValue(name).ToString())) break;
                        // Trace: when rows 2 and 3 share a value and row 4 differs, rowNum 2 gives
                        // span 1 and the range covers rows 2 to 3. Then rowNum 3 gives span 0 and
                        // adds nothing.
                        span++;
                    }
                    // The range runs from the starting row to starting row plus span, in the one
                    // column colNum.
                    if (span > 0)
                        (grid.TableModel as GridModel).CoveredRanges.Add(GridRangeInfo.Cells(start, colNum, (start + span), colNum));
                }
            }
        }

        /// <summary>
        /// Builds 16 transformer rules, each with two flags, the device type, six numbers and a
        /// basis, BaseFLA or Inrush. Most rows pass each value twice in a row, for example 100,
        /// 100, 125, 125, 300, 300 for OLRTherm.
        /// </summary>
        public static ArrayList CreateTransformerDefaultData()
        {
            ArrayList data = new ArrayList();

            data.Add(new TransformerProtectiveDeviceRule(true, true, ProtectionDeviceType.OLRTherm, 100, 100, 125, 125, 300, 300, SettingAsPercentTypeTransformer.BaseFLA));
            data.Add(new TransformerProtectiveDeviceRule(true, true, ProtectionDeviceType.OLRInst, 105, 105, 150, 150, 200, 200, SettingAsPercentTypeTransformer.Inrush));
            data.Add(new TransformerProtectiveDeviceRule(true, true, ProtectionDeviceType.OCRTOC, 100, 100, 125, 125, 300, 300, SettingAsPercentTypeTransformer.BaseFLA));
            data.Add(new TransformerProtectiveDeviceRule(true, true, ProtectionDeviceType.OCRIOC, 105, 105, 150, 150, 200, 200, SettingAsPercentTypeTransformer.Inrush));
            data.Add(new TransformerProtectiveDeviceRule(true, true, ProtectionDeviceType.Fuse, 100, 100, 125, 125, 300, 300, SettingAsPercentTypeTransformer.BaseFLA));
            data.Add(new TransformerProtectiveDeviceRule(true, true, ProtectionDeviceType.FuseCL, 100, 100, 125, 125, 300, 300, SettingAsPercentTypeTransformer.BaseFLA));
            data.Add(new TransformerProtectiveDeviceRule(true, true, ProtectionDeviceType.SSTLT, 100, 100, 125, 125, 300, 300, SettingAsPercentTypeTransformer.BaseFLA));
            // SSTST, and EMST below, use 600, 650 and 800 on the BaseFLA basis, far above the 100
            // to 300 used by the other BaseFLA rows.
            data.Add(new TransformerProtectiveDeviceRule(true, true, ProtectionDeviceType.SSTST, 600, 600, 650, 650, 800, 800, SettingAsPercentTypeTransformer.BaseFLA));
            data.Add(new TransformerProtectiveDeviceRule(true, true, ProtectionDeviceType.SSTInst, 105, 105, 150, 150, 200, 200, SettingAsPercentTypeTransformer.Inrush));
            data.Add(new TransformerProtectiveDeviceRule(true, true, ProtectionDeviceType.TMFixed, 100, 100, 125, 125, 300, 300, SettingAsPercentTypeTransformer.BaseFLA));
            data.Add(new TransformerProtectiveDeviceRule(true, true, ProtectionDeviceType.TMAdjusted, 105, 105, 150, 150, 200, 200, SettingAsPercentTypeTransformer.Inrush));
            data.Add(new TransformerProtectiveDeviceRule(true, true, ProtectionDeviceType.EMLT, 100, 100, 125, 125, 300, 300, SettingAsPercentTypeTransformer.BaseFLA));
            data.Add(new TransformerProtectiveDeviceRule(true, true, ProtectionDeviceType.EMST, 600, 600, 650, 650, 800, 800, SettingAsPercentTypeTransformer.BaseFLA));
            // EMInst ends at 300, while the other Inrush rows end at 200.
            data.Add(new TransformerProtectiveDeviceRule(true, true, ProtectionDeviceType.EMInst, 105, 105, 150, 150, 300, 300, SettingAsPercentTypeTransformer.Inrush));
            data.Add(new TransformerProtectiveDeviceRule(true, true, ProtectionDeviceType.MCP, 105, 105, 150, 150, 200, 200, SettingAsPercentTypeTransformer.Inrush));
            data.Add(new TransformerProtectiveDeviceRule(true, true, ProtectionDeviceType.OLH, 105, 150, 200, 105, 150, 200, SettingAsPercentTypeTransformer.BaseFLA));
            return data;
        }

        /// <summary>
        /// Builds 16 generator rules with three numbers each, and in every row the three rise in
        /// order. This differs from the motor and load lists, where the last number sits between
        /// the first two.
        /// </summary>
        public static ArrayList CreateGeneratorDefaultData()
        {
            ArrayList data = new ArrayList();
            data.Add(new GeneratorProtectiveDeviceRule(true, true, ProtectionDeviceType.OLRTherm, 100, 115, 125, SettingAsPercentTypeGenerator.FLA));
            // Every SCDecrement row in this list uses 105, 150 and 200.
            data.Add(new GeneratorProtectiveDeviceRule(true, true, ProtectionDeviceType.OLRInst, 105, 150, 200, SettingAsPercentTypeGenerator.SCDecrement));
            data.Add(new GeneratorProtectiveDeviceRule(true, true, ProtectionDeviceType.OLH, 100, 115, 125, SettingAsPercentTypeGenerator.FLA));
            data.Add(new GeneratorProtectiveDeviceRule(true, true, ProtectionDeviceType.OCRTOC, 100, 125, 250, SettingAsPercentTypeGenerator.FLA));
            data.Add(new GeneratorProtectiveDeviceRule(true, true, ProtectionDeviceType.OCRIOC, 105, 150, 200, SettingAsPercentTypeGenerator.SCDecrement));
            data.Add(new GeneratorProtectiveDeviceRule(true, true, ProtectionDeviceType.Fuse, 100, 125, 300, SettingAsPercentTypeGenerator.FLA));
            data.Add(new GeneratorProtectiveDeviceRule(true, true, ProtectionDeviceType.FuseCL, 100, 125, 175, SettingAsPercentTypeGenerator.FLA));
            data.Add(new GeneratorProtectiveDeviceRule(true, true, ProtectionDeviceType.SSTLT, 100, 125, 250, SettingAsPercentTypeGenerator.FLA));
            // SSTST and EMST start at 105 even though their basis is FLA. Every other FLA row here
            // starts at 100.
            data.Add(new GeneratorProtectiveDeviceRule(true, true, ProtectionDeviceType.SSTST, 105, 125, 200, SettingAsPercentTypeGenerator.FLA));
            data.Add(new GeneratorProtectiveDeviceRule(true, true, ProtectionDeviceType.SSTInst, 105, 150, 200, SettingAsPercentTypeGenerator.SCDecrement));
            data.Add(new GeneratorProtectiveDeviceRule(true, true, ProtectionDeviceType.TMFixed, 100, 125, 250, SettingAsPercentTypeGenerator.FLA));
            data.Add(new GeneratorProtectiveDeviceRule(true, true, ProtectionDeviceType.TMAdjusted, 105, 150, 200, SettingAsPercentTypeGenerator.SCDecrement));
            data.Add(new GeneratorProtectiveDeviceRule(true, true, ProtectionDeviceType.EMLT, 100, 125, 250, SettingAsPercentTypeGenerator.FLA));
            data.Add(new GeneratorProtectiveDeviceRule(true, true, ProtectionDeviceType.EMST, 105, 125, 200, SettingAsPercentTypeGenerator.FLA));
            data.Add(new GeneratorProtectiveDeviceRule(true, true, ProtectionDeviceType.EMInst, 105, 150, 200, SettingAsPercentTypeGenerator.SCDecrement));
            data.Add(new GeneratorProtectiveDeviceRule(true, true, ProtectionDeviceType.MCP, 105, 150, 200, SettingAsPercentTypeGenerator.SCDecrement));
            return data;
        }

        /// <summary>
        /// Builds the 15 rules shared by cables and lines, each with two flags, the device type and
        /// four numbers given as a repeated pair. A new list is made on every call, so the cable
        /// and line lists never share entries.
        /// </summary>
        public static ArrayList CreateCableLineCommonDefaultData()
        {
            ArrayList data = new ArrayList();

            data.Add(new CableProtectiveDeviceRule(true, true, ProtectionDeviceType.OLRTherm, 90, 100, 90, 100));
            // OLRInst, OCRIOC, SSTST, TMAdjusted, EMST and EMInst are created with both flags
            // false.
            data.Add(new CableProtectiveDeviceRule(false, false, ProtectionDeviceType.OLRInst, 650, 800, 650, 800));
            data.Add(new CableProtectiveDeviceRule(true, true, ProtectionDeviceType.OLH, 90, 100, 90, 100));
            data.Add(new CableProtectiveDeviceRule(true, true, ProtectionDeviceType.OCRTOC, 90, 100, 90, 100));
            data.Add(new CableProtectiveDeviceRule(false, false, ProtectionDeviceType.OCRIOC, 650, 800, 650, 800));
            data.Add(new CableProtectiveDeviceRule(true, true, ProtectionDeviceType.Fuse, 90, 100, 90, 100));
            data.Add(new CableProtectiveDeviceRule(true, true, ProtectionDeviceType.FuseCL, 90, 100, 90, 100));
            data.Add(new CableProtectiveDeviceRule(true, true, ProtectionDeviceType.SSTLT, 90, 100, 90, 100));
            // SSTST, SSTInst, TMAdjusted, EMST and EMInst all carry 1501 in all four number slots.
            data.Add(new CableProtectiveDeviceRule(false, false, ProtectionDeviceType.SSTST, 1501, 1501, 1501, 1501));
            // SSTInst is the only rule in this list with the flags true and false.
            data.Add(new CableProtectiveDeviceRule(true, false, ProtectionDeviceType.SSTInst, 1501, 1501, 1501, 1501));
            data.Add(new CableProtectiveDeviceRule(true, true, ProtectionDeviceType.TMFixed, 90, 100, 90, 100));
            data.Add(new CableProtectiveDeviceRule(false, false, ProtectionDeviceType.TMAdjusted, 1501, 1501, 1501, 1501));
            data.Add(new CableProtectiveDeviceRule(true, true, ProtectionDeviceType.EMLT, 90, 100, 90, 100));
            data.Add(new CableProtectiveDeviceRule(false, false, ProtectionDeviceType.EMST, 1501, 1501, 1501, 1501));
            data.Add(new CableProtectiveDeviceRule(false, false, ProtectionDeviceType.EMInst, 1501, 1501, 1501, 1501));

            return data;
        }

        /// <summary>
        /// Adds one MCP rule to a fresh common list, giving 16 rules. Because the common list is
        /// new on every call, this addition never shows up in the line list.
        /// </summary>
        public static ArrayList CreateCableDefaultData()
        {
            ArrayList data = CreateCableLineCommonDefaultData();
            data.Add(new CableProtectiveDeviceRule(false, false, ProtectionDeviceType.MCP, 650, 800, 650, 800));
            return data;
        }

        public static ArrayList CreateLineDefaultData()
        {
            // Lines use the 15 common rules unchanged.
            ArrayList data = CreateCableLineCommonDefaultData();
            return data;
        }
        /// <summary>
        /// Return a dictionary of NEC time limits for cable/line protective devices
        /// </summary>
        internal static Dictionary<ProtectionDeviceType, float> CableLineNECData()
        {
            // Built once, on the first call. The indexer assignment overwrites a repeated key
            // instead of throwing as Add would.
            if(cableLineNECData == null)
            {
                cableLineNECData = new Dictionary<ProtectionDeviceType, float>();
                //values in seconds as per nec column
                cableLineNECData[ProtectionDeviceType.OLRTherm] = 600;
                cableLineNECData[ProtectionDeviceType.OLH] = 600;
                cableLineNECData[ProtectionDeviceType.OCRTOC] = 600;
                // Fuse and FuseCL get 300 s, and the other listed types get 600 s.
                cableLineNECData[ProtectionDeviceType.Fuse] = 300;
                cableLineNECData[ProtectionDeviceType.FuseCL] = 300;
                cableLineNECData[ProtectionDeviceType.SSTLT] = 600;
                cableLineNECData[ProtectionDeviceType.TMFixed] = 600;
                cableLineNECData[ProtectionDeviceType.EMLT] = 600;
                // RecloserETOC and RecloserHyd have entries here, though no recloser appears in
                // the cable or line rule lists. Types not listed, such as OLRInst or SSTST, are
                // absent, so callers need TryGetValue or ContainsKey.
                cableLineNECData[ProtectionDeviceType.RecloserETOC] = 600;
                cableLineNECData[ProtectionDeviceType.RecloserHyd] = 600;
            }
            return cableLineNECData;
        }

        /// <summary>
        /// Builds 14 load rules in the same shape as the motor list. There are no OLRAcc, SSTST or
        /// EMST rules, and the LRC rows use 600, 800 and 650. In every row the third number lies
        /// between the first two.
        /// </summary>
        public static ArrayList CreateLumpedStaticLoadDefaultData()
        {
            ArrayList data = new ArrayList();
            data.Add(new LoadProtectiveDeviceRule(true, true, ProtectionDeviceType.OLRTherm, 100, 125, 115, SettingAsPercentTypeLoad.FLA));
            // Read as percents of the basis, a 200 A LRC gives 1200 A, 1600 A and 1300 A for this
            // row.
            data.Add(new LoadProtectiveDeviceRule(true, true, ProtectionDeviceType.OLRInst, 600, 800, 650, SettingAsPercentTypeLoad.LRC));
            data.Add(new LoadProtectiveDeviceRule(true, true, ProtectionDeviceType.OLH, 100, 125, 115, SettingAsPercentTypeLoad.FLA));
            data.Add(new LoadProtectiveDeviceRule(true, true, ProtectionDeviceType.OCRTOC, 100, 250, 125, SettingAsPercentTypeLoad.FLA));
            data.Add(new LoadProtectiveDeviceRule(true, true, ProtectionDeviceType.OCRIOC, 600, 800, 650, SettingAsPercentTypeLoad.LRC));
            data.Add(new LoadProtectiveDeviceRule(true, true, ProtectionDeviceType.Fuse, 100, 300, 125, SettingAsPercentTypeLoad.FLA));
            data.Add(new LoadProtectiveDeviceRule(true, true, ProtectionDeviceType.FuseCL, 100, 175, 125, SettingAsPercentTypeLoad.FLA));
            data.Add(new LoadProtectiveDeviceRule(true, true, ProtectionDeviceType.SSTLT, 100, 250, 125, SettingAsPercentTypeLoad.FLA));
            data.Add(new LoadProtectiveDeviceRule(true, true, ProtectionDeviceType.SSTInst, 600, 800, 650, SettingAsPercentTypeLoad.LRC));
            data.Add(new LoadProtectiveDeviceRule(true, true, ProtectionDeviceType.TMFixed, 100, 250, 125, SettingAsPercentTypeLoad.FLA));
            data.Add(new LoadProtectiveDeviceRule(true, true, ProtectionDeviceType.TMAdjusted, 600, 800, 650, SettingAsPercentTypeLoad.LRC));
            data.Add(new LoadProtectiveDeviceRule(true, true, ProtectionDeviceType.EMLT, 100, 250, 125, SettingAsPercentTypeLoad.FLA));
            data.Add(new LoadProtectiveDeviceRule(true, true, ProtectionDeviceType.EMInst, 600, 800, 650, SettingAsPercentTypeLoad.LRC));
            data.Add(new LoadProtectiveDeviceRule(true, true, ProtectionDeviceType.MCP, 600, 800, 650, SettingAsPercentTypeLoad.LRC));
            return data;
        }

        /// <summary>
        /// Each ground rule takes two flags, the device type and six numbers. The cable, motor,
        /// generator and load ground lists hold identical values, but each is its own literal, so a
        /// change to one has to be repeated in the others if they are to stay equal.
        /// </summary>
        public static ArrayList CreateCableGroundDefaultData()
        {
            ArrayList data = new ArrayList();
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_OCRTOC, 1, 4, 8, 2, 8, 10));
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_OCRIOC, 10, 15, 20, 10, 15, 20));
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_OLR, 10, 15, 20, 10, 15, 20));
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_SST, 10, 15, 20, 10, 15, 20));
            return data;
        }

        /// <summary>
        /// Transformer ground values differ from the other equipment: 1, 2, 4, 1, 4, 8 for G_OCRTOC
        /// and 5, 10, 20, 10, 20, 40 for the other three types.
        /// </summary>
        public static ArrayList CreateTransformerGroundDefaultData()
        {
            ArrayList data = new ArrayList();
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_OCRTOC, 1, 2, 4, 1, 4, 8));
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_OCRIOC, 5, 10, 20, 10, 20, 40));
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_OLR, 5, 10, 20, 10, 20, 40));
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_SST, 5, 10, 20, 10, 20, 40));
            return data;
        }

        /// <summary>
        /// Same values as the cable ground list, returned as a separate new list.
        /// </summary>
        public static ArrayList CreateMotorGroundDefaultData()
        {
            ArrayList data = new ArrayList();
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_OCRTOC, 1, 4, 8, 2, 8, 10));
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_OCRIOC, 10, 15, 20, 10, 15, 20));
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_OLR, 10, 15, 20, 10, 15, 20));
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_SST, 10, 15, 20, 10, 15, 20));
            return data;
        }

        /// <summary>
        /// Same values as the cable ground list, returned as a separate new list.
        /// </summary>
        public static ArrayList CreateGeneratorGroundDefaultData()
        {
            ArrayList data = new ArrayList();
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_OCRTOC, 1, 4, 8, 2, 8, 10));
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_OCRIOC, 10, 15, 20, 10, 15, 20));
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_OLR, 10, 15, 20, 10, 15, 20));
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_SST, 10, 15, 20, 10, 15, 20));
            return data;
        }

        /// <summary>
        /// Same values as the cable ground list, returned as a separate new list.
        /// </summary>
        public static ArrayList CreateLoadGroundDefaultData()
        {
            ArrayList data = new ArrayList();
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_OCRTOC, 1, 4, 8, 2, 8, 10));
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_OCRIOC, 10, 15, 20, 10, 15, 20));
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_OLR, 10, 15, 20, 10, 15, 20));
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_SST, 10, 15, 20, 10, 15, 20));
            return data;
        }

        /// <summary>
        /// Builds eight bus rules, all with both flags true and the numbers 90, 100 and 100. The
        /// list has no instantaneous or short-time device types.
        /// </summary>
        public static ArrayList CreateBusDefaultData()
        {
            ArrayList data = new ArrayList();
            data.Add(new BusProtectiveDeviceRule(true, true, ProtectionDeviceType.OCRTOC, 90, 100, 100));
            data.Add(new BusProtectiveDeviceRule(true, true, ProtectionDeviceType.OLRTherm, 90, 100, 100));
            data.Add(new BusProtectiveDeviceRule(true, true, ProtectionDeviceType.SSTLT, 90, 100, 100));
            data.Add(new BusProtectiveDeviceRule(true, true, ProtectionDeviceType.Fuse, 90, 100, 100));
            data.Add(new BusProtectiveDeviceRule(true, true, ProtectionDeviceType.FuseCL, 90, 100, 100));
            data.Add(new BusProtectiveDeviceRule(true, true, ProtectionDeviceType.OLH, 90, 100, 100));
            data.Add(new BusProtectiveDeviceRule(true, true, ProtectionDeviceType.TMFixed, 90, 100, 100));
            data.Add(new BusProtectiveDeviceRule(true, true, ProtectionDeviceType.EMLT, 90, 100, 100));
            return data;
        }

        /// <summary>
        /// Builds two motor limit rows with literal labels, not resource texts. Their values are
        /// 125 and 115.
        /// </summary>
        internal static ArrayList CreateMotorLimitsNECDefaultData()
        {
            ArrayList data = new ArrayList();
            data.Add(new MotorLimit("SF => 1.15", 125));
            data.Add(new MotorLimit("SF < 1.15", 115));
            return data;
        }

        /// <summary>
        /// G_OCRIOC is created with both flags false and all six numbers zero. The other three
        /// ground types share 1, 3, 5, 5, 8, 10.
        /// </summary>
        internal static ArrayList CreateBusGroundDefaultData()
        {
            ArrayList data = new ArrayList();
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_OCRTOC, 1, 3, 5, 5, 8, 10));
            data.Add(new GroundProtectiveDeviceRule(false, false, ProtectionDeviceType.G_OCRIOC, 0, 0, 0, 0, 0, 0));
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_OLR, 1, 3, 5, 5, 8, 10));
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_SST, 1, 3, 5, 5, 8, 10));
            return data;
        }

        /// <summary>
        /// Same shape as the bus ground list: G_OCRIOC has false flags and zeros, and the other
        /// three share 1, 2, 4, 3, 5, 8.
        /// </summary>
        internal static ArrayList CreateBusTieGroundDefaultData()
        {
            ArrayList data = new ArrayList();
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_OCRTOC, 1, 2, 4, 3, 5, 8));
            data.Add(new GroundProtectiveDeviceRule(false, false, ProtectionDeviceType.G_OCRIOC, 0, 0, 0, 0, 0, 0));
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_OLR, 1, 2, 4, 3, 5, 8));
            data.Add(new GroundProtectiveDeviceRule(true, true, ProtectionDeviceType.G_SST, 1, 2, 4, 3, 5, 8));
            return data;
        }


        #endregion

        #endregion
    }
}

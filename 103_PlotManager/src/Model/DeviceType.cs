/*
 * Maps a device's type string, compared without regard to letter case, to an integer code from an
 * enum family chosen by the study type of the owning report. The TypeEnum getter reads
 * ParentOutputReport.StudyType and walks the matching Constant string collection in index order.
 * It returns the first hit cast to int, or a fallback code for that study. The code families
 * differ by study, so the same integer can stand for different devices, and a caller must read it
 * together with ParentOutputReport.StudyType. ParentOutputReport has to be set before TypeEnum is
 * read.
 */
using System;

namespace PlotManager.Model
{
    public class DeviceType : IDisposable
    {
        /// <summary>
        /// Owning report. TypeEnum dereferences it on every read, so a null value throws
        /// NullReferenceException there.
        /// </summary>
        public OutputReport ParentOutputReport { get; set; }
        /// <summary>
        /// Public field rather than a property. TypeEnum never reads it, so changing it never
        /// alters the computed code.
        /// </summary>
        public bool IsSelected;
        /// <summary>
        /// The string matched against the Constant collections. For every study type that compares
        /// strings it must be non-null, because Type.Equals is called on it as an instance.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Computed on each read with no caching, so changing Type or the report's StudyType
        /// changes the next result at once. It returns -1 when the study type has no case here. It
        /// also returns -1 when a DC battery sizing or traction power Type matches none of the
        /// compared entries. The other string-comparing studies fall back to a fixed code instead
        /// of -1.
        /// </summary>
        public int TypeEnum
        {
            get
            {
                // Each case uses its own enum family, and the int cast drops that family, so the
                // returned number alone does not record which enum produced it.
                switch (ParentOutputReport.StudyType)
                {
                    // Short circuit and capacitor placement ignore Type entirely and always yield
                    // 0, so Type may be null for these two without an exception.
                    case STUDY_TYPES.SHORT_CIRCUIT:
                    case STUDY_TYPES.CAPACITOR_PLACEMENT:
                        return 0;

                    case STUDY_TYPES.TRANSIENT_STABILITY:
                        // Comparisons run in index order and the first match wins. A Type equal to
                        // TSDeviceTypeString[2] in any letter case, under invariant culture rules,
                        // returns WIND_GENERATOR without testing indexes 3 to 9. If two entries
                        // matched the same text, the lower index would decide.
                        if (Type.Equals(Constant.TSDeviceTypeString[0], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TS_DEVICE_TYPE.VOLTAGE_SOURCE;
                        }
                        else if (Type.Equals(Constant.TSDeviceTypeString[1], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TS_DEVICE_TYPE.COMBUSTION_GENERATOR;
                        }
                        else if (Type.Equals(Constant.TSDeviceTypeString[2], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TS_DEVICE_TYPE.WIND_GENERATOR;
                        }
                        else if (Type.Equals(Constant.TSDeviceTypeString[3], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TS_DEVICE_TYPE.PV_GENERATOR;
                        }
                        else if (Type.Equals(Constant.TSDeviceTypeString[4], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TS_DEVICE_TYPE.DC_GENERATOR;
                        }
                        else if (Type.Equals(Constant.TSDeviceTypeString[5], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TS_DEVICE_TYPE.BATTERY_SUBSTATION;
                        }
                        else if (Type.Equals(Constant.TSDeviceTypeString[6], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TS_DEVICE_TYPE.MOTOR;
                        }
                        else if (Type.Equals(Constant.TSDeviceTypeString[7], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TS_DEVICE_TYPE.ROTATING_MACHINE;
                        }
                        else if (Type.Equals(Constant.TSDeviceTypeString[8], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TS_DEVICE_TYPE.LUMPED_MASS;
                        }
                        else if (Type.Equals(Constant.TSDeviceTypeString[9], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TS_DEVICE_TYPE.GENERIC_RDNGEN;
                        }
                        else
                        {
                            // Any Type matching none of indexes 0 to 9 lands here as LUMPED_LOAD
                            // rather than -1, so an unknown name yields the same code as a real
                            // lumped load.
                            return (int)TS_DEVICE_TYPE.LUMPED_LOAD;
                        }

                    case STUDY_TYPES.MOTOR_STARTING:
                        // Worked example: with StudyType MOTOR_STARTING and a Type that differs
                        // from MSDeviceTypeString[2] only in letter case, indexes 0 and 1 fail and
                        // index 2 matches. The getter then returns
                        // (int)MS_DEVICE_TYPE.ROTATING_MACHINE.
                        if (Type.Equals(Constant.MSDeviceTypeString[0], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)MS_DEVICE_TYPE.MOTOR;
                        }
                        else if (Type.Equals(Constant.MSDeviceTypeString[1], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)MS_DEVICE_TYPE.WYE_Y_CAPACITOR;
                        }
                        else if (Type.Equals(Constant.MSDeviceTypeString[2], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)MS_DEVICE_TYPE.ROTATING_MACHINE;
                        }
                        else if (Type.Equals(Constant.MSDeviceTypeString[3], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)MS_DEVICE_TYPE.LUMPED_LOAD;
                        }
                        else
                        {
                            // Unmatched motor starting names map to USER_DEFINED, so this branch
                            // also absorbs any string outside indexes 0 to 3.
                            return (int)MS_DEVICE_TYPE.USER_DEFINED;
                        }

                    case STUDY_TYPES.HARMONIC_LOAD_FLOW:
                        // Harmonic load flow checks HADeviceTypeString indexes 0 to 6 in order.
                        // Which code each string gets follows the array position paired here, so
                        // reordering the collection reassigns codes.
                        if (Type.Equals(Constant.HADeviceTypeString[0], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)HA_DEVICE_TYPE.LUMPED_LOAD;
                        }
                        else if (Type.Equals(Constant.HADeviceTypeString[1], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)HA_DEVICE_TYPE.WYE_Y_CAPACITOR;
                        }
                        else if (Type.Equals(Constant.HADeviceTypeString[2], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)HA_DEVICE_TYPE.ROTATING_MACHINE;
                        }
                        else if (Type.Equals(Constant.HADeviceTypeString[3], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)HA_DEVICE_TYPE.GENERIC_ROTATING_GEN;
                        }
                        else if (Type.Equals(Constant.HADeviceTypeString[4], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)HA_DEVICE_TYPE.PWM_INVERTER;
                        }
                        else if (Type.Equals(Constant.HADeviceTypeString[5], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)HA_DEVICE_TYPE.NON_LINEAR_INVERTER;
                        }
                        else if (Type.Equals(Constant.HADeviceTypeString[6], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)HA_DEVICE_TYPE.CYCLOCONVERTOR;
                        }
                        else
                        {
                            // As with motor starting, any unmatched harmonic name falls back to
                            // USER_DEFINED.
                            return (int)HA_DEVICE_TYPE.USER_DEFINED;
                        }

                    // Frequency scan yields a single code whatever Type holds, and Type is never
                    // read in this case.
                    case STUDY_TYPES.FREQUENCY_SCAN:
                        return (int)FS_DEVICE_TYPE.FREQUENCY_SCAN;

                    case STUDY_TYPES.RELIABILITY_ANALYSIS:
                        // Reliability analysis compares thirteen entries, indexes 0 to 12 of
                        // RADeviceTypeString, each paired with its own RA_DEVICE_TYPE member.
                        if (Type.Equals(Constant.RADeviceTypeString[0], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)RA_DEVICE_TYPE.TREE_LINE_SECTION;
                        }
                        else if (Type.Equals(Constant.RADeviceTypeString[1], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)RA_DEVICE_TYPE.SUBTRANSMISSION_LINE_SECTION;
                        }
                        else if (Type.Equals(Constant.RADeviceTypeString[2], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)RA_DEVICE_TYPE.DISTRIBUTION_LINE_SECTION;
                        }
                        else if (Type.Equals(Constant.RADeviceTypeString[3], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)RA_DEVICE_TYPE.CIRCUIT_BREAKER;
                        }
                        else if (Type.Equals(Constant.RADeviceTypeString[4], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)RA_DEVICE_TYPE.SWITCH;
                        }
                        else if (Type.Equals(Constant.RADeviceTypeString[5], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)RA_DEVICE_TYPE.FUSE_SECTION;
                        }
                        else if (Type.Equals(Constant.RADeviceTypeString[6], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)RA_DEVICE_TYPE.SURGE_ARRESTER_SECTION;
                        }
                        else if (Type.Equals(Constant.RADeviceTypeString[7], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)RA_DEVICE_TYPE.MEDIUM_VOLTAGE_DISTRIBUTION_SERVICE_MV_LOAD;
                        }
                        else if (Type.Equals(Constant.RADeviceTypeString[8], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)RA_DEVICE_TYPE.LumpedLoads;
                        }
                        else if (Type.Equals(Constant.RADeviceTypeString[9], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)RA_DEVICE_TYPE.LOW_VOLTAGE_DISTRIBUTION_SERVICE_LOAD;
                        }
                        else if (Type.Equals(Constant.RADeviceTypeString[10], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)RA_DEVICE_TYPE.GENERATOR;
                        }
                        else if (Type.Equals(Constant.RADeviceTypeString[11], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)RA_DEVICE_TYPE.DISCONNECTING_TRANSFOMER_LOAD;
                        }
                        else if (Type.Equals(Constant.RADeviceTypeString[12], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)RA_DEVICE_TYPE.TRANSFERRED_CUSTOMER_LOAD;
                        }
                        else
                        {
                            // The reliability fallback is GROUP_OF_GENERATORS, so any name outside
                            // the thirteen compared entries is reported with that code.
                            return (int)RA_DEVICE_TYPE.GROUP_OF_GENERATORS;
                        }

                    case STUDY_TYPES.DCBATTERY_SIZING:
                        // DC battery sizing compares BSDeviceTypeString indexes 0 to 4 and, unlike
                        // the cases above it, has no else branch.
                        if (Type.Equals(Constant.BSDeviceTypeString[0], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)BS_DEVICE_TYPE.BATTERY;
                        }
                        else if (Type.Equals(Constant.BSDeviceTypeString[1], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)BS_DEVICE_TYPE.CHARGER;
                        }
                        else if (Type.Equals(Constant.BSDeviceTypeString[2], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)BS_DEVICE_TYPE.INVERTER;
                        }
                        else if (Type.Equals(Constant.BSDeviceTypeString[3], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)BS_DEVICE_TYPE.CONSTANT_CURRENT_LOAD;
                        }
                        else if (Type.Equals(Constant.BSDeviceTypeString[4], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)BS_DEVICE_TYPE.CONSTANT_POWER_LOAD;
                        }
                        // Reached only when no battery sizing entry matched. The break leaves the
                        // switch, so the getter returns -1 below.
                        break;

                    case STUDY_TYPES.TIME_DOMAIN_LOAD_FLOW:
                        // Time-domain load flow uses the DEVICE_TYPE family rather than an enum
                        // prefixed for this study.
                        if (Type.Equals(Constant.DeviceTypeStringTPF[0], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)DEVICE_TYPE.BUS;
                        }
                        else if (Type.Equals(Constant.DeviceTypeStringTPF[1], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)DEVICE_TYPE.BRANCH;
                        }
                        else if (Type.Equals(Constant.DeviceTypeStringTPF[2], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)DEVICE_TYPE.XFMR;
                        }
                        else if (Type.Equals(Constant.DeviceTypeStringTPF[3], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)DEVICE_TYPE.CB;
                        }
                        else if (Type.Equals(Constant.DeviceTypeStringTPF[4], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)DEVICE_TYPE.FUSE;
                        }
                        else if (Type.Equals(Constant.DeviceTypeStringTPF[5], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)DEVICE_TYPE.LUMPED_LOAD;
                        }
                        else if (Type.Equals(Constant.DeviceTypeStringTPF[6], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)DEVICE_TYPE.ROTATING_MACHINE;
                        }
                        else if (Type.Equals(Constant.DeviceTypeStringTPF[7], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)DEVICE_TYPE.BATTERY_SUBSTATION;
                        }
                        else if (Type.Equals(Constant.DeviceTypeStringTPF[8], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)DEVICE_TYPE.WYE_Y_CAPACITOR;
                        }
                        else
                        {
                            // The fallback repeats the index 0 result. An unmatched name and a
                            // name equal to DeviceTypeStringTPF[0] both give (int)DEVICE_TYPE.BUS
                            // and cannot be told apart from the code.
                            return (int)DEVICE_TYPE.BUS;
                        }

                    case STUDY_TYPES.TRACTION_POWER:
                        // Traction power compares only indexes 0, 1, 3 to 9 and 13 to 15 of
                        // TractionPowerDeviceTypeString. Indexes 2 and 10 to 12 are never tested,
                        // so a Type equal only to one of those returns -1. A Type that fails every
                        // earlier test reads index 15, so the collection needs at least 16
                        // entries.
                        if (Type.Equals(Constant.TractionPowerDeviceTypeString[0], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TP_DEVICE_TYPE.TRANSMISSION_LINE_VAR_TABLE;
                        }
                        else if (Type.Equals(Constant.TractionPowerDeviceTypeString[1], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TP_DEVICE_TYPE.TRANSMISSION_XFMR;
                        }
                        else if (Type.Equals(Constant.TractionPowerDeviceTypeString[3], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TP_DEVICE_TYPE.ROTATING_MACHINE;
                        }
                        else if (Type.Equals(Constant.TractionPowerDeviceTypeString[4], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TP_DEVICE_TYPE.LINE_SECTION;
                        }
                        else if (Type.Equals(Constant.TractionPowerDeviceTypeString[5], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TP_DEVICE_TYPE.LINE_SECTION_XFMR;
                        }
                        else if (Type.Equals(Constant.TractionPowerDeviceTypeString[6], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TP_DEVICE_TYPE.ROTATING_ROTARY_CONVERTER;
                        }
                        else if (Type.Equals(Constant.TractionPowerDeviceTypeString[7], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TP_DEVICE_TYPE.SELF_GEARING_SERIES_MULTI_CYLINDER_MODELED_THYRISTOR;
                        }
                        else if (Type.Equals(Constant.TractionPowerDeviceTypeString[8], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TP_DEVICE_TYPE.ROTATING_LOAD;
                        }
                        else if (Type.Equals(Constant.TractionPowerDeviceTypeString[9], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TP_DEVICE_TYPE.LUMPED_LOAD;
                        }
                        else if (Type.Equals(Constant.TractionPowerDeviceTypeString[13], StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The index jumps from 9 to 13 here; entries 10 to 12 of the
                            // collection play no part in the mapping.
                            return (int)TP_DEVICE_TYPE.DC_GENERATOR;
                        }
                        else if(Type.Equals(Constant.TractionPowerDeviceTypeString[14], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TP_DEVICE_TYPE.COMBUSTION_GENERATOR;
                        }
                        else if (Type.Equals(Constant.TractionPowerDeviceTypeString[15], StringComparison.InvariantCultureIgnoreCase))
                        {
                            return (int)TP_DEVICE_TYPE.BATTERY;
                        }
                        // As with battery sizing, unmatched traction power names leave the switch
                        // and yield -1.
                        break;

                    // Voltage stability and UGS_CALC each return one fixed code and never read
                    // Type.
                    case STUDY_TYPES.VOLTAGE_STABILITY:
                        return (int)VS_DEVICE_TYPE.VOLTAGE_SOURCE;

                    case STUDY_TYPES.UGS_CALC:
                        return (int)UGS_DEVICE_TYPE.UGS_SECTION;
                }
                // Shared exit for study types without a case and for the battery sizing and
                // traction power breaks. No other path reaches this return.
                return -1;
            }
        }

        public void Dispose()
        {
            
        }
    }
}

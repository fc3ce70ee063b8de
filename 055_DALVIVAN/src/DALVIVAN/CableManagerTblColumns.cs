/*
 * Numbers the columns of a cable manager table from zero in declaration order, so each member's
 * integer value is its column position. Members fall into runs by name: identity and location,
 * construction, impedance, conductor paths, ampacity and sizing, short-circuit, thermal sizing and
 * shock protection. COLUMN_CMC_MAX is not a column but the total count.
 */
namespace DALVIVAN
{
    public enum CableManagerTblColumns 
    {
    /// <summary>
    /// COLUMN_CMC_ID is 0; inserting, removing or reordering any member shifts the value of every
    /// member after it, so numbers stored elsewhere would then point at a different column.
    /// </summary>
    COLUMN_CMC_ID,
    COLUMN_CMC_IID,
    COLUMN_CMC_DCCABLE,
    COLUMN_CMC_PHASE,
    /// <summary>
    /// The KV filter column sits directly before KV, so COLUMN_CMC_KV is 5.
    /// </summary>
    COLUMN_CMC_KV_Filter,
    COLUMN_CMC_KV,
    COLUMN_CMC_EQCABLE,
    COLUMN_CMC_UGSCABLE,
    /// <summary>
    /// The from-side zone, area and region (values 8 to 10) mirror the to-side trio that follows
    /// (11 to 13).
    /// </summary>
    COLUMN_CMC_FROMZONE,
    COLUMN_CMC_FROMAREA,
    COLUMN_CMC_FROMREGION,
    COLUMN_CMC_TOZONE,
    COLUMN_CMC_TOAREA,
    COLUMN_CMC_TOREGION,	
    COLUMN_CMC_STANDARD,
    COLUMN_CMC_INSTALLATION,
    COLUMN_CMC_EXISTS_LIB,
    COLUMN_CMC_EXISTS_CABLE_INFO,
    COLUMN_CMC_UNIT_SYSTEM,
    COLUMN_CMC_NOOFCOND_PERPHASE,
    COLUMN_CMC_NOOFCOND,
    COLUMN_CMC_CODE,
    COLUMN_CMC_SIZE,
    COLUMN_CMC_SIZE_MM2,
    COLUMN_CMC_CONNECTION_PHASE,
    COLUMN_CMC_CONNECTION_TYPE,
    COLUMN_CMC_OVERLOAD_PD,
    COLUMN_CMC_OVERCURRENT_PD,
    COLUMN_CMC_GFI_RCD,
    COLUMN_CMC_LOADING_CURRENT_TYPE,
    /// <summary>
    /// Length takes three adjacent entries: unit, value and LENGTH itself.
    /// </summary>
    COLUMN_CMC_LENGTH_UNIT,
    COLUMN_CMC_LENGTH_VALUE,
    COLUMN_CMC_LENGTH,
    COLUMN_CMC_LIB_SOURCE,
    COLUMN_CMC_LIB_FREQ,
    COLUMN_CMC_COND_TYPE,
    COLUMN_CMC_INSUL_TYPE,
    COLUMN_CMC_CONDOD,
    COLUMN_CMC_INSUL_TYPE_PH,
    COLUMN_CMC_INSUL_THICK,
    COLUMN_CMC_SHIELDING,
    COLUMN_CMC_SHIELDING_THICK,
    COLUMN_CMC_SHEATH_TYPE,
    COLUMN_CMC_SHEATH_THICK,
    COLUMN_CMC_ARMOR_TYPE,
    COLUMN_CMC_ARMOR_THICK,
    COLUMN_CMC_JACKET_TYPE,
    COLUMN_CMC_JACKET_THICK,
    COLUMN_CMC_CABLEOD,
    COLUMN_CMC_EVALUTION,
    COLUMN_CMC_GRDNUM,
    COLUMN_CMC_GRDSIZE,
    COLUMN_CMC_OHMS_UNIT_LENGTH,
    /// <summary>
    /// From here the plain Z, R, L, X, Y set is followed by the same five letters with a 0 suffix.
    /// </summary>
    COLUMN_CMC_Z,
    COLUMN_CMC_R,
    COLUMN_CMC_L,
    COLUMN_CMC_X,
    COLUMN_CMC_Y,
    COLUMN_CMC_Z0,
    COLUMN_CMC_R0,
    COLUMN_CMC_L0,
    COLUMN_CMC_X0,
    COLUMN_CMC_Y0,
    COLUMN_CMC_RDC25,
    COLUMN_CMC_RG,
    COLUMN_CMC_XG,
    COLUMN_CMC_BASE_TEMP,
    /// <summary>
    /// Each conductor path below takes three slots, the path itself then its _R and _X columns;
    /// main phase is the only path with a single slot.
    /// </summary>
    COLUMN_CMC_MAIN_PHASE,
    COLUMN_CMC_MAIN_NEUTRAL,
    COLUMN_CMC_MAIN_NEUTRAL_R,
    COLUMN_CMC_MAIN_NEUTRAL_X,
    COLUMN_CMC_MAIN_PE,
    COLUMN_CMC_MAIN_PE_R,
    COLUMN_CMC_MAIN_PE_X,
    COLUMN_CMC_MAIN_ARMOR,
    COLUMN_CMC_MAIN_ARMOR_R,
    COLUMN_CMC_MAIN_ARMOR_X,
    COLUMN_CMC_MAIN_SHEATH,
    COLUMN_CMC_MAIN_SHEATH_R,
    COLUMN_CMC_MAIN_SHEATH_X,
    COLUMN_CMC_AUX_NEUTRAL,
    COLUMN_CMC_AUX_NEUTRAL_R,
    COLUMN_CMC_AUX_NEUTRAL_X,
    COLUMN_CMC_AUX_PE,
    COLUMN_CMC_AUX_PE_R,
    COLUMN_CMC_AUX_PE_X,
    COLUMN_CMC_AUX_STRUCTURE,
    COLUMN_CMC_AUX_STRUCTURE_R,
    COLUMN_CMC_AUX_STRUCTURE_X,
    COLUMN_CMC_STANDARD_NAME,
    COLUMN_CMC_INSTALLATION_NAME,
	COLUMN_CMC_SUBTYPE,
    COLUMN_CMC_ROWS,
    COLUMN_CMC_COLUMNS,
    /// <summary>
    /// The base and operating conditions each hold TA, TC and RHO in the same order.
    /// </summary>
    COLUMN_CMC_BASE_TA,
    COLUMN_CMC_BASE_TC,
    COLUMN_CMC_BASE_RHO,
    COLUMN_CMC_OPERATE_TA,
    COLUMN_CMC_OPERATE_TC,
    COLUMN_CMC_OPERATE_RHO,
    COLUMN_CMC_BASE_AMP,
    COLUMN_CMC_ALERT_OPTION,
    COLUMN_CMC_ALLOWABLE_AMP,
    COLUMN_CMC_LOADING_AMP,
    COLUMN_CMC_LOADING_PERCENT,
    COLUMN_CMC_OPTIMAL_SIZE,
    COLUMN_CMC_OPTIMAL_NOCOND,
    COLUMN_CMC_SIZE_COMPARE,
    COLUMN_CMC_OPTIMAL_AMP,
    COLUMN_CMC_OPTIMAL_VD,
    COLUMN_CMC_LOADING_AMP_CONSTRAINT,
    COLUMN_CMC_OPERATING_LOADING_PERCENT,
    COLUMN_CMC_VOLTAGE_DROP,
    COLUMN_CMC_OPERATING_Vd_PERCENT,
    COLUMN_CMC_MINIMUM_VST,
    COLUMN_CMC_OPERATING_Vst_PERCENT,
    COLUMN_CMC_OPERATING_SC_CURRENT,
    COLUMN_CMC_OPERATING_SC_TIME,
    COLUMN_CMC_OPERATING_SC_kA_TIME,
    COLUMN_CMC_OPERATING_OVERLOAD_kA,
    COLUMN_CMC_OPERATING_OVERLOAD_NOM_AMP_In,
    COLUMN_CMC_OPERATING_OVERLOAD_OP_kA_I2,
    COLUMN_CMC_THIRD_HARMONIC,
    COLUMN_CMC_OTHER_HARMONICS,
    COLUMN_CMC_THERMAL_STD,
    COLUMN_CMC_GROUND_FAULT_kA,
    COLUMN_CMC_GROUND_FAULT_TIME,
    COLUMN_CMC_TEMP_MAIN_INITIAL,
    COLUMN_CMC_TEMP_MAIN_FINAL,
    COLUMN_CMC_TEMP_AUX_INITIAL,
    COLUMN_CMC_TEMP_AUX_FINAL,
    COLUMN_CMC_TEMP_ARMOR_SHEATH_INITIAL,
    COLUMN_CMC_TEMP_ARMOR_SHEATH_FINAL,
    COLUMN_CMC_FACTOR_K_MAIN,
    COLUMN_CMC_FACTOR_K_AUX,
    COLUMN_CMC_LEAKAGE_I,
    /// <summary>
    /// Existing, required and compare columns repeat as triples for main, aux, armor and sheath,
    /// followed by one KS column for each of the four.
    /// </summary>
    COLUMN_CMC_EXISTING_MAIN_SIZE,
    COLUMN_CMC_REQUIRED_MAIN_SIZE,
    COLUMN_CMC_MAIN_CABLE_SIZE_COMPARE,
    COLUMN_CMC_EXISTING_AUX_SIZE,
    COLUMN_CMC_REQUIRED_AUX_SIZE,
    COLUMN_CMC_AUX_CABLE_SIZE_COMPARE,
    COLUMN_CMC_EXISTING_ARMOR_SIZE,
    COLUMN_CMC_REQUIRED_ARMOR_SIZE,
    COLUMN_CMC_ARMOR_SIZE_COMPARE,
    COLUMN_CMC_EXISTING_SHEATH_SIZE,
    COLUMN_CMC_REQUIRED_SHEATH_SIZE,
    COLUMN_CMC_SHEATH_SIZE_COMPARE,
    COLUMN_CMC_MAIN_KS,
    COLUMN_CMC_AUX_KS,
    COLUMN_CMC_ARMOR_KS,
    COLUMN_CMC_SHEATH_KS,
    COLUMN_CMC_LOAD_TYPE,
    COLUMN_CMC_EARTHING_TYPE,
    COLUMN_CMC_RESIST_LOCAL_PE,
    COLUMN_CMC_RESIST_GRD_EARTH,
    COLUMN_CMC_ALLOWED_Vt,
    /// <summary>
    /// From here actual and allowed values come in pairs, actual first, for DISC_TIME, LOOP_IMP,
    /// LOOP_I, TOUCH_V and TOUCH_V_SEC.
    /// </summary>
    COLUMN_CMC_ACTUAL_DISC_TIME,
    COLUMN_CMC_ALLOWED_DISC_TIME,
    COLUMN_CMC_ACTUAL_LOOP_IMP,
    COLUMN_CMC_ALLOWED_LOOP_IMP,
    COLUMN_CMC_ACTUAL_LOOP_I,
    COLUMN_CMC_ALLOWED_LOOP_I,
    COLUMN_CMC_ACTUAL_TOUCH_V,
    COLUMN_CMC_ALLOWED_TOUCH_V,
    COLUMN_CMC_ACTUAL_TOUCH_V_SEC,
    COLUMN_CMC_ALLOWED_TOUCH_V_SEC,
    /// <summary>
    /// Equals 167, one past the last real column, so it serves as a count, an array length or a
    /// loop bound that excludes itself.
    /// </summary>
    COLUMN_CMC_MAX
	}
}

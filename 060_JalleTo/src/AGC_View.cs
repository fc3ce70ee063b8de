/*
 * Defines the enumerations for alert levels, data change directions, grid column positions,
 * generator control modes, row kinds and unit commitment results. Some end in a count member whose
 * value equals the number of members before it.
 */
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.XlsIO;



namespace JalleTo
{
    public enum JalleToAlertTypes
    {
        NormalValue,
        WarningValue,
        AlarmValue
    };

    public enum JalleToDataChangeTypes
    {
        /// <summary>
        /// NotApplied is fixed at -2, so Decreased, NotChanged and Increased take -1, 0 and 1, the
        /// signs of a decrease, no change and an increase.
        /// </summary>
        NotApplied = -2,
        Decreased,
        NotChanged,
        Increased
    };

    public enum JalleToDataColumns
    {
        /// <summary>
        /// Members count up from zero, so each value can serve as a column index; COLUMN_COUNT
        /// comes out as 35, the number of columns listed before it.
        /// </summary>
        COLUMN_AREA_NO = 0,
        COLUMN_SUBSYS_NO,
        COLUMN_DATATYPE,
        COLUMN_DATATYPE_NAME,
        COLUMN_GID,
        COLUMN_IID,
        COLUMN_GEN_FREQ_ED_SHARING,
        COLUMN_CONTROL_MODE_NUMBER,
        COLUMN_CONTROL_MODE,
        COLUMN_ACTUAL_MW,
        COLUMN_ACTUAL_SPINRSV,
        COLUMN_ACTUAL_CAPACITY,
        COLUMN_ACTUAL_PERCENTLOAD,
        COLUMN_ACTUAL_KV,
        COLUMN_ACTUAL_MVAR,
        COLUMN_ACTUAL_FREQ,
        COLUMN_ACTUAL_MODE,
        COLUMN_AGCCALC_ACE_PARTF,
        COLUMN_SETPOINT_MW,
        COLUMN_SETPOINT_MVAR,
        COLUMN_SETPOINT_PERCENTKV,
        COLUMN_SETPOINT_DP,
        COLUMN_SETPOINT_DFREQ,
        COLUMN_ED_MW,
        COLUMN_ED_MVAR,
        COLUMN_ED_PERCENTKV,
        COLUMN_AGCCALA_ACE_ALERT,
        COLUMN_ACTUAL_FREQ_ALERT,
        COLUMN_ACTUAL_SPINRSV_ALERT,
        COLUMN_SUBROWS_EXPANDED,
        COLUMN_GEN_ALERT,
        COLUMN_UNIT_COMMIT_VALUE,
        COLUMN_UNIT_COMMIT,
        COLUMN_OOS,
        COLUMN_SHUTDOWN,
        COLUMN_COUNT
    };

    public enum JalleToGenControlModes
    {
        /// <summary>
        /// ControlModesNumber comes out as 14, the count of modes listed before it.
        /// </summary>
        Manual_Base = 0,
        Manual_Assist,
        Auto_ACE,
        Auto_ED,
        Auto_Assist,
        Auto_Regular,
        Auto_Full,
        UC,
        Full,
        UC_ACE,
        UC_ED,
        Test,
        Off_Line,
        Fault,
        ControlModesNumber
    };

    public enum JalleToLogColumns
    {
        /// <summary>
        /// Log columns also start at zero, which makes COLUMN_LOG_COUNT equal 10.
        /// </summary>
        COLUMN_LOG_REALTIME,
        COLUMN_LOG_TIME,
        COLUMN_LOG_ID,
        COLUMN_LOG_AREA,
        COLUMN_LOG_AREA_NAME,
        COLUMN_LOG_TYPE,
        COLUMN_LOG_EXISTING_SETPOINT,
        COLUMN_LOG_NEW_SETPOINT,
        COLUMN_LOG_STATUS,
        COLUMN_LOG_CONTROL,
        COLUMN_LOG_COUNT
    };

    public enum JalleToRowTypes
    {
        /// <summary>
        /// InvalidRow is 0, which is also the default value of an unassigned JalleToRowTypes field.
        /// </summary>
        InvalidRow = 0,
        AreaRow,
        GeneratorSummaryRow,
        GeneratorDetailRow,
        InterchangeSummaryRow,
        InterchangeDetailRow
    };

    public enum JalleToUCTypes
    {
        /// <summary>
        /// NoUCResult is -1, which lies outside the 0 to 3 range held by UCShutdown through
        /// UCRunning.
        /// </summary>
        NoUCResult = -1,
        UCShutdown = 0,
        UCStart,
        UCIdle,
        UCRunning
    };

}

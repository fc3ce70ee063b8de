/*
 * Turns short-circuit duty records into grid cell text, finds the study report behind a grid cell,
 * and keeps a few option controls consistent with each other. FormatInfoValue and
 * FormatResultValue work the same way. Each switches on the device kind, picks the ANSI or IEC
 * record class from m_ANSI, casts the record with "as", and reads one field chosen by a column
 * index. Current and voltage fields are then scaled by m_CurrentUnit or m_VoltageUnit, and the
 * number is formatted with String.Format. Anything that does not apply yields an empty string.
 * GetReportForReportOrResultColumn first checks the column with IsDataGridReportColumn and
 * IsDataGridResultColumn. It then matches the grid column or row against the selected reports, the
 * report extension and the worst-case setting. All methods read form state such as m_ANSI,
 * m_3Phase, the unit fields, CategoryGrid and ReportDataTable on every call, so that state must be
 * set before they run.
 */
using MelraTo;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.GridHelperClasses;

namespace DALVIVAN
{
    public partial class SCDutyAnalyzerForm : Form
    {
        #region Private Members

        #region Alerts Methods
        /// <summary>
        /// Shows the alerts group and the worst case check box in the selection device mode.
        /// </summary>
        protected void SetAlertsUI()
        {
            // Outside selection-device mode nothing is changed, so both controls keep whatever
            // visibility they had before.
            if (m_SelectionDevice)
            {
                // ShowAlertsGroup is asked again on every call, so the group can appear or
                // disappear as the selection changes.
                this.AlertOptionsGroupBox.Visible = this.ShowAlertsGroup();

                if (this.AlertOptionsGroupBox.Visible)
                {
                    // The second alert option needs at least two selected reports. With 0 or 1
                    // selected it is hidden, and with 2 it is shown. While the group is hidden,
                    // this check box's visibility is left untouched.
                    if (this.GetSelectedReportCount() <= 1)
                        this.AlertOptionCheck2.Visible = false;
                    else
                        this.AlertOptionCheck2.Visible = true;
                }
            }
        }
        #endregion // Alerts Methods

        #region Generator Circuit-Breaker Source Methods
        /// <summary>
        /// Makes sure that one of the gen-cb-source checkboxes is checked.
        /// </summary>
        /// <remarks>
        /// If none of the checkboxes after the first one is checked, the first one is checked.
        /// </remarks>
        protected void SetGenCBSourceGenPFUIEnability()
        {
            #region locals
            // Position of the check box being inspected. The same index is used for the
            // m_GenCBSourceAnsi flags and the genCBSourceCheckBoxes controls.
            int index;
            #endregion // locals

            // The scan starts at 0, but the first position is skipped inside the loop because it
            // is the fallback, not a candidate.
            index = 0;
            // The bound comes from the flag array while the body reads the check-box array.
            // genCBSourceCheckBoxes must therefore have at least as many elements as
            // m_GenCBSourceAnsi, or the indexer throws.
            while (index < this.m_GenCBSourceAnsi.Length)
            {
                // Only positions 1 and up count. Position 0 being checked alone does not stop the
                // scan.
                if (index != 0 && this.genCBSourceCheckBoxes[index].Checked)
                {
                    // Another source is already chosen. The first check box is left as it is,
                    // checked or not, and its flag is not touched.
                    return;
                }
                // Moves to the next position. The loop ends only by this early return or by
                // running past the last flag.
                index++;
            }
            // Reached only when no later check box is checked, including when m_GenCBSourceAnsi is
            // empty. In that case genCBSourceCheckBoxes[0] must still exist. If the first box is
            // already checked, its flag is left as it is.
            if (this.genCBSourceCheckBoxes[0].Checked == false)
            {
                // The flag is set before the control. Any CheckedChanged handler that reads
                // m_GenCBSourceAnsi then already sees true for this position.
                this.m_GenCBSourceAnsi[0] = true;
                // Checking the box is the visible half of the rule that at least one source stays
                // selected.
                this.genCBSourceCheckBoxes[0].Checked = true;
            }
        }
        #endregion Generator Circuit-Breaker Source Methods

        #region Grid Related Methods
        /// <summary>
        /// Formats the input value for this dialog.
        /// </summary>
        protected string FormatInfoValue(SCDADataBase dataRecord, int devType, int infoType)
        {
            #region locals
            // Stays empty for an unknown device kind, an unknown infoType, a null record or a
            // record of the wrong class. Callers get "" rather than null in those cases.
            string strValue = "";

            // NaN marks "no number chosen". Only a non-NaN tmpValue overwrites strValue at the end
            // of a branch, so text columns and missing values are not replaced by a number.
            float tmpValue = float.NaN;

            // One typed local per record class, of which at most one is set in a call. The ANSI
            // three-phase generator class is used only under the GenCBSource role.
            SCDAANSIBusData ansiBusData;
            SCDAANSI3PhGenCBData ansiGenCBData;
            SCDAANSIHVCBData ansiHVCBData;
            SCDAANSILVCBData ansiLVCBData;
            SCDAANSIFUSEData ansiFUSEData;
            SCDAANSISWITCHData ansiSWITCHData;
            SCDAIECBusData iecBusData;
            SCDAIECHVCBData iecHVCBData;
            SCDAIECLVCBData iecLVCBData;
            SCDAIECFUSEData iecFUSEData;
            SCDAIECSWITCHData iecSWITCHData;
            #endregion // locals

            // devType is compared with the integer values of the role enumerators. A value
            // matching none of the cases falls through the switch and returns "".
            switch (devType)
            {
                // Bus rows have info columns 0 (nominal voltage), 1 (type text) and 2. For ANSI,
                // column 2 is the prefault voltage; for IEC, it is the voltage factor.
                case (int)BusRole.Enumerator:
                    {

                        #region Bus
                        // m_ANSI decides which record class is expected. An IEC bus record passed
                        // while m_ANSI is true fails the cast below and gives "".
                        if (m_ANSI)
                        {
                            // The "as" cast yields null for a null record or another class instead
                            // of throwing, and the null test then skips all formatting.
                            ansiBusData = dataRecord as SCDAANSIBusData;
                            if (ansiBusData != null)
                            {
                                switch (infoType)
                                {
                                    // Voltage column. With m_VoltageUnit equal to Unit_v the
                                    // stored value is used unchanged; any other unit multiplies it
                                    // by 1000. For example, 12.5 becomes 12500.
                                    case 0:
                                        // A NaN voltage leaves tmpValue NaN, so the cell stays
                                        // empty.
                                        if (!float.IsNaN(ansiBusData.NomkV))
                                        {
                                            // This is the same unit test used by every voltage
                                            // column in this method. Changing the unit rule means
                                            // changing each of them.
                                            if (m_VoltageUnit == (int)VoltageUnit.Unit_v)
                                                tmpValue = ansiBusData.NomkV;
                                            else
                                                tmpValue = ansiBusData.NomkV * 1000f;
                                        }
                                        break;
                                    // Text column. strValue is set directly and tmpValue stays
                                    // NaN, so the formatting step below does not overwrite it. A
                                    // null Type is returned as null.
                                    case 1:
                                        strValue = ansiBusData.Type;
                                        break;
                                    case 2:
                                        // Not scaled by any unit setting. A NaN value leaves the
                                        // cell empty.
                                        tmpValue = ansiBusData.VprefaultNom;
                                        break;
                                }
                                // String.Format with "{0}" uses the current culture's default
                                // float text. For example, 0.5 shows as "0.5" or "0,5" depending
                                // on the culture.
                                if (!float.IsNaN(tmpValue))
                                    strValue = String.Format("{0}", tmpValue);
                            }
                        }
                        else 
                        {
                            // IEC bus columns mirror the ANSI ones, except that column 2 reads the
                            // voltage factor.
                            iecBusData = dataRecord as SCDAIECBusData;
                            tmpValue = float.NaN;
                            if (iecBusData != null)
                            {
                                // An infoType outside 0 to 2 matches no case and leaves the result
                                // empty.
                                switch (infoType)
                                {
                                    case 0:
                                        if (!float.IsNaN(iecBusData.NomkV))
                                        {
                                            if (m_VoltageUnit == (int)VoltageUnit.Unit_v)
                                                tmpValue = iecBusData.NomkV;
                                            else
                                                tmpValue = iecBusData.NomkV * 1000f;
                                        }
                                        break;
                                    case 1:
                                        strValue = iecBusData.Type;
                                        break;
                                    case 2:
                                        tmpValue = iecBusData.VoltageFact;
                                        break;
                                }
                                // Same formatting rule as the ANSI branch. Only a numeric column
                                // that yielded a number is turned into text.
                                if (!float.IsNaN(tmpValue))
                                    strValue = String.Format("{0}", tmpValue);
                            }
                        }
                        #endregion // Bus
                    }
                    break;
                // High-voltage breakers have five info columns under ANSI but four under IEC. The
                // same infoType can therefore mean a different field depending on m_ANSI.
                case (int)HVCBRole.enumerator:
                    {

                        #region HVCB
                        if (m_ANSI)
                        {
                            ansiHVCBData = dataRecord as SCDAANSIHVCBData;
                            if (ansiHVCBData != null)
                            {
                                switch (infoType)
                                {
                                    // Column 0 is the rated voltage, scaled by the voltage unit as
                                    // for buses.
                                    case 0:
                                        if (!float.IsNaN(ansiHVCBData.kV))
                                        {
                                            if (m_VoltageUnit == (int)VoltageUnit.Unit_v)
                                                tmpValue = ansiHVCBData.kV;
                                            else
                                                tmpValue = ansiHVCBData.kV * 1000f;
                                        }
                                        break;
                                    case 1:
                                        strValue = ansiHVCBData.Type;
                                        break;
                                    // Column 2 is the rated interrupting current. It follows the
                                    // current unit: Current_A keeps the stored value, and any
                                    // other unit multiplies it by 1000. For example, 40 becomes
                                    // 40000.
                                    case 2:
                                        if (!float.IsNaN(ansiHVCBData.RatedIntkA))
                                        {
                                            if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                tmpValue = ansiHVCBData.RatedIntkA;
                                            else
                                                tmpValue = ansiHVCBData.RatedIntkA * 1000f;
                                        }
                                        break;
                                    // Column 3 is passed through without unit scaling.
                                    case 3:
                                        tmpValue = ansiHVCBData.CPT;
                                        break;
                                    case 4:
                                        // Column 4 is text and bypasses the numeric formatting.
                                        strValue = ansiHVCBData.Bus;
                                        break;
                                }
                                if (!float.IsNaN(tmpValue))
                                    strValue = String.Format("{0}", tmpValue);
                            }
                        }
                        else 
                        {
                            // IEC breaker columns are 0 (kVnom), 1 (DeviceType text), 2 (voltage
                            // factor) and 3 (faulted bus text). There is no rated-current column
                            // here.
                            iecHVCBData = dataRecord as SCDAIECHVCBData;
                            tmpValue = float.NaN;
                            if (iecHVCBData != null)
                            {
                                switch (infoType)
                                {
                                    case 0:
                                        if (!float.IsNaN(iecHVCBData.kVnom))
                                        {
                                            if (m_VoltageUnit == (int)VoltageUnit.Unit_v)
                                                tmpValue = iecHVCBData.kVnom;
                                            else
                                                tmpValue = iecHVCBData.kVnom * 1000f;
                                        }
                                        break;
                                    case 1:
                                        // DeviceType is the IEC counterpart of the ANSI Type
                                        // field, and it reaches the cell unchanged.
                                        strValue = iecHVCBData.DeviceType;
                                        break;
                                    case 2:
                                        // The voltage factor has no unit conversion. A NaN factor
                                        // gives an empty cell.
                                        tmpValue = iecHVCBData.VoltageFact;
                                        break;
                                    case 3:
                                        strValue = iecHVCBData.FaultedBus;
                                        break;
                                }
                                if (!float.IsNaN(tmpValue))
                                    strValue = String.Format("{0}", tmpValue);
                            }
                        }
                        #endregion // HVCB
                    }
                    break;
                // Low-voltage breakers add a test power factor and a circuit number on the ANSI
                // side, which gives six columns (0 to 5). The IEC side has five (0 to 4).
                case (int)LVCBRole.enumerator:
                    {

                        #region LVCB
                        if (m_ANSI)
                        {
                            ansiLVCBData = dataRecord as SCDAANSILVCBData;
                            tmpValue = float.NaN;
                            if (ansiLVCBData != null)
                            {
                                switch(infoType)
                                {
                                    case 0:
                                        if (!float.IsNaN(ansiLVCBData.kV))
                                        {
                                            if (m_VoltageUnit == (int)VoltageUnit.Unit_v)
                                                tmpValue = ansiLVCBData.kV;
                                            else
                                                tmpValue = ansiLVCBData.kV * 1000f;
                                        }
                                        break;
                                    case 1:
                                        strValue = ansiLVCBData.Type;
                                        break;
                                    case 2:
                                        // Same current scaling as the high-voltage breaker rating:
                                        // the value is unchanged under Current_A and multiplied by
                                        // 1000 otherwise.
                                        if (!float.IsNaN(ansiLVCBData.RatedIntkA))
                                        {
                                            if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                tmpValue = ansiLVCBData.RatedIntkA;
                                            else
                                                tmpValue = ansiLVCBData.RatedIntkA * 1000f;
                                        }
                                        break;
                                    case 3:
                                        // The test power factor is a ratio and is not scaled.
                                        tmpValue = ansiLVCBData.TestPF;
                                        break;
                                    case 4:
                                        strValue = ansiLVCBData.Bus;
                                        break;
                                    case 5:
                                        // The circuit number is stored in the float and formatted
                                        // like any other number. For example, 3 gives "3".
                                        tmpValue = ansiLVCBData.CircuitNumber;
                                        break;
                                }
                                if (!float.IsNaN(tmpValue))
                                    strValue = String.Format("{0}", tmpValue);
                            }
                        }
                        else 
                        {
                            // The IEC columns follow the IEC high-voltage breaker layout, with the
                            // circuit number appended as column 4.
                            iecLVCBData = dataRecord as SCDAIECLVCBData;
                            tmpValue = float.NaN;
                            if (iecLVCBData != null)
                            {

                                switch (infoType)
                                {
                                    case 0:
                                        if (!float.IsNaN(iecLVCBData.kVnom))
                                        {
                                            if (m_VoltageUnit == (int)VoltageUnit.Unit_v)
                                                tmpValue = iecLVCBData.kVnom;
                                            else
                                                tmpValue = iecLVCBData.kVnom * 1000f;
                                        }
                                        break;
                                    case 1:
                                        strValue = iecLVCBData.DeviceType;
                                        break;
                                    case 2:
                                        tmpValue = iecLVCBData.VoltageFact;
                                        break;
                                    case 3:
                                        strValue = iecLVCBData.FaultedBus;
                                        break;
                                    case 4:
                                        // The circuit number is the IEC column 4, so the same
                                        // field sits at different indexes for ANSI (5) and IEC
                                        // (4).
                                        tmpValue = iecLVCBData.CircuitNumber;
                                        break;
                                }
                                if (!float.IsNaN(tmpValue))
                                    strValue = String.Format("{0}", tmpValue);
                            }
                        }
                        #endregion // LVCB
                    }
                    break;
                // The ANSI fuse columns match the ANSI low-voltage breaker layout exactly. The IEC
                // fuse layout does not match the IEC breaker layouts.
                case (int)FuseRole.enumerator:
                    {

                        #region Fuse
                        if (m_ANSI)
                        {
                            ansiFUSEData = dataRecord as SCDAANSIFUSEData;
                            tmpValue = float.NaN;
                            if (ansiFUSEData != null)
                            {
                                switch (infoType)
                                {
                                    case 0:
                                        if (!float.IsNaN(ansiFUSEData.kV))
                                        {
                                            if (m_VoltageUnit == (int)VoltageUnit.Unit_v)
                                                tmpValue = ansiFUSEData.kV;
                                            else
                                                tmpValue = ansiFUSEData.kV * 1000f;
                                        }
                                        break;
                                    case 1:
                                        strValue = ansiFUSEData.Type;
                                        break;
                                    case 2:
                                        // The fuse interrupting rating uses the current-unit
                                        // scaling, e.g. 63 becomes 63000 when the unit is not
                                        // Current_A.
                                        if (!float.IsNaN(ansiFUSEData.RatedIntkA))
                                        {
                                            if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                tmpValue = ansiFUSEData.RatedIntkA;
                                            else
                                                tmpValue = ansiFUSEData.RatedIntkA * 1000f;
                                        }
                                        break;
                                    case 3:
                                        tmpValue = ansiFUSEData.TestPF;
                                        break;
                                    case 4:
                                        strValue = ansiFUSEData.Bus;
                                        break;
                                    case 5:
                                        tmpValue = ansiFUSEData.CircuitNumber;
                                        break;
                               }
                                if (!float.IsNaN(tmpValue))
                                    strValue = String.Format("{0}", tmpValue);
                            }
                        }
                        else 
                        {
                            // The IEC fuse has no type-text column, so the voltage factor is
                            // column 1, the faulted bus column 2 and the circuit number column 3.
                            iecFUSEData = dataRecord as SCDAIECFUSEData;
                            tmpValue = float.NaN;
                            if (iecFUSEData != null)
                            {
                                switch (infoType)
                                {
                                    case 0:
                                        if (!float.IsNaN(iecFUSEData.kVnom))
                                        {
                                            if (m_VoltageUnit == (int)VoltageUnit.Unit_v)
                                                tmpValue = iecFUSEData.kVnom;
                                            else
                                                tmpValue = iecFUSEData.kVnom * 1000f;
                                        }
                                        break;
                                    case 1:
                                        // This voltage factor is at index 1 here but at index 2
                                        // for the IEC breakers and switches.
                                        tmpValue = iecFUSEData.VoltageFact;
                                        break;
                                    case 2:
                                        strValue = iecFUSEData.FaultedBus;
                                        break;
                                    case 3:
                                        tmpValue = iecFUSEData.CircuitNumber;
                                        break;
                                }
                                if (!float.IsNaN(tmpValue))
                                    strValue = String.Format("{0}", tmpValue);
                            }
                        }
                        #endregion // Fuse
                    }
                    break;
                // Switches have three ANSI columns (voltage, type, bus) and four IEC columns
                // (voltage, device type, voltage factor, faulted bus).
                case (int)SwitchRole.enumerator:
                    {

                        #region Switch
                        // Reset once for both standards, since neither switch branch resets it
                        // itself.
                        tmpValue = float.NaN;
                        if (m_ANSI)
                        {
                            ansiSWITCHData = dataRecord as SCDAANSISWITCHData;
                            if (ansiSWITCHData != null)
                            {
                                switch (infoType)
                                {
                                    // Voltage is the only numeric ANSI switch column. Columns 1
                                    // and 2 are text.
                                    case 0:
                                        if (!float.IsNaN(ansiSWITCHData.kV))
                                        {
                                            if (m_VoltageUnit == (int)VoltageUnit.Unit_v)
                                                tmpValue = ansiSWITCHData.kV;
                                            else
                                                tmpValue = ansiSWITCHData.kV * 1000f;
                                        }
                                        break;
                                    case 1:
                                        strValue = ansiSWITCHData.Type;
                                        break;
                                    case 2:
                                        strValue = ansiSWITCHData.Bus;
                                        break;
                                 }
                                if (!float.IsNaN(tmpValue))
                                    strValue = String.Format("{0}", tmpValue);
                            }
                        }
                        else 
                        {
                            iecSWITCHData = dataRecord as SCDAIECSWITCHData;
                            if (iecSWITCHData != null)
                            {
                                switch (infoType)
                                {
                                    // The IEC switch voltage uses the same unit rule as every
                                    // other voltage column.
                                    case 0:
                                        if (!float.IsNaN(iecSWITCHData.kVnom))
                                        {
                                            if (m_VoltageUnit == (int)VoltageUnit.Unit_v)
                                                tmpValue = iecSWITCHData.kVnom;
                                            else
                                                tmpValue = iecSWITCHData.kVnom * 1000f;
                                        }
                                        break;
                                    case 1:
                                        strValue = iecSWITCHData.DeviceType;
                                        break;
                                    case 2:
                                        // The voltage factor is passed without scaling.
                                        tmpValue = iecSWITCHData.VoltageFact;
                                        break;
                                    case 3:
                                        strValue = iecSWITCHData.FaultedBus;
                                        break;
                                }
                                if (!float.IsNaN(tmpValue))
                                    strValue = String.Format("{0}", tmpValue);
                            }
                        }
                        #endregion // Switch
                    }
                    break;
                // Generator circuit-breaker source rows have three columns: voltage, type text and
                // an unscaled value at 2.
                case (int)GenCBSourceRole.enumerator:
                    {

                        #region GenCBSource
                        // Only ANSI three-phase mode is handled. In IEC or single-phase mode the
                        // result is "" even for a matching record.
                        if (m_ANSI && m_3Phase)
                        {
                            ansiGenCBData = dataRecord as SCDAANSI3PhGenCBData;
                            tmpValue = float.NaN;
                            if (ansiGenCBData != null)
                            {
                                switch(infoType)
                                {
                                    case 0:
                                        if (!float.IsNaN(ansiGenCBData.kV))
                                        {
                                            // Same voltage-unit rule as the other device kinds.
                                            if (m_VoltageUnit == (int)VoltageUnit.Unit_v)
                                                tmpValue = ansiGenCBData.kV;
                                            else
                                                tmpValue = ansiGenCBData.kV * 1000f;
                                        }
                                        break;
                                    case 1:
                                        strValue = ansiGenCBData.Type;
                                        break;
                                    case 2:
                                        // Column 2 is passed through without unit scaling.
                                        tmpValue = ansiGenCBData.CPT;
                                        break;
                                }
                                if (!float.IsNaN(tmpValue))
                                    strValue = String.Format("{0}", tmpValue);
                            }
                        }
                        #endregion // GenCBSource
                    }
                    break;
            }

            // Either the text field, the formatted number, or "" when nothing applied.
            return strValue;
        }

        /// <summary>
        /// Formats the requested fault result of a device record and returns its numeric value.
        /// </summary>
        /// <remarks>
        /// Returns an empty string when the requested value is not available.
        /// </remarks>
        protected string FormatResultValue(SCDADataBase dataRecord, int devType, int resultType,
            ref float rstValue)
        {
            #region locals
            // Empty by default, so any combination not covered below gives "".
            string strValue = "";
            // Reset at entry, so callers always get NaN back when no number applies, whatever
            // value they passed in. The returned string and rstValue always describe the same
            // number.
            rstValue = float.NaN;

            SCDAANSIBusData ansiBusData;
            SCDAIECBusData iecBusData;
            SCDAANSIHVCBData ansiHVCBData;
            SCDAIECHVCBData iecHVCBData;
            SCDAANSILVCBData ansiLVCBData;
            SCDAIECLVCBData iecLVCBData;
            SCDAANSIFUSEData ansiFUSEData;
            SCDAIECFUSEData iecFUSEData;
            SCDAANSISWITCHData ansiSWITCHData;
            SCDAIECSWITCHData iecSWITCHData;
            SCDAANSI3PhGenCBData ansiGenCBData;
            #endregion // locals

            // Dispatch on the same role enumerators as FormatInfoValue. Here the second index
            // selects a fault-result column instead of an info column.
            switch (devType)
            {
                // ANSI bus results are 0 (symmetrical current), 1 (asymmetrical), 2 (peak), 3
                // (multiplying factor), 4 (X/R) and 5 (NACD). IEC bus results are only 0 to 2.
                case (int)BusRole.Enumerator:
                    {

                        #region Bus
                        if (m_ANSI)
                        {
                            ansiBusData = dataRecord as SCDAANSIBusData;
                            if (ansiBusData != null)
                            {
                                switch (resultType)
                                {
                                    case 0:
                                        {
                                            // A NaN current is kept as NaN and gives an empty
                                            // cell. Otherwise it is scaled by the current unit:
                                            // 2.5 stays 2.5 under Current_A and becomes 2500
                                            // otherwise.
                                            if (!float.IsNaN(ansiBusData.SymmkA))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = ansiBusData.SymmkA;
                                                else
                                                    rstValue = ansiBusData.SymmkA * 1000f;
                                            }
                                        }
                                        break;
                                    case 1: 
                                        {
                                            if (!float.IsNaN(ansiBusData.AsymmkA))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = ansiBusData.AsymmkA;
                                                else
                                                    rstValue = ansiBusData.AsymmkA * 1000f;
                                            }
                                        }
                                        break;
                                    case 2:
                                        {
                                            if (!float.IsNaN(ansiBusData.PeakkA))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = ansiBusData.PeakkA;
                                                else
                                                    rstValue = ansiBusData.PeakkA * 1000f;
                                            }
                                        }
                                        break;
                                    case 3:
                                        // Ratios such as the multiplying factor and X/R are never
                                        // scaled by the current unit.
                                        rstValue = ansiBusData.MF;
                                        break;
                                    case 4:
                                        rstValue = ansiBusData.XR;
                                        break;
                                    case 5:
                                        // NACD is cast to float so it can travel through rstValue
                                        // and be formatted like the other results.
                                        rstValue = (float)ansiBusData.NACD;
                                        break;
                                }
                                // The formatted text uses the current culture, as in
                                // FormatInfoValue.
                                if (!float.IsNaN(rstValue))
                                    strValue = String.Format("{0}", rstValue);
                            }
                        }
                        else 
                        {
                            // IEC bus results: 0 is the initial symmetrical current, 1 the peak,
                            // and 2 the steady-state current. All three are scaled by the current
                            // unit.
                            iecBusData = dataRecord as SCDAIECBusData;
                            if (iecBusData != null)
                            {
                                // Result indexes 3 to 5, valid for ANSI buses, match nothing here
                                // and return "" with NaN.
                                switch (resultType)
                                {
                                    case 0:
                                        {
                                            if (!float.IsNaN(iecBusData.IIk))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = iecBusData.IIk;
                                                else
                                                    rstValue = iecBusData.IIk * 1000f;
                                            }
                                        }
                                        break;
                                    case 1:
                                        {
                                            if (!float.IsNaN(iecBusData.ip))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = iecBusData.ip;
                                                else
                                                    rstValue = iecBusData.ip * 1000f;
                                            }
                                        }
                                        break;
                                    case 2:
                                        {
                                            if (!float.IsNaN(iecBusData.Ik))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = iecBusData.Ik;
                                                else
                                                    rstValue = iecBusData.Ik * 1000f;
                                            }
                                        }
                                        break;
                                }
                                if (!float.IsNaN(rstValue))
                                    strValue = String.Format("{0}", rstValue);
                            }
                        }
                        #endregion // Bus
                    }
                    break;
                case (int)HVCBRole.enumerator:
                    {

                        #region HVCB
                        // ANSI high-voltage breaker results come in two groups of four. Columns 0
                        // to 3 are momentary (asymmetrical, peak, multiplying factor, X/R).
                        // Columns 4 to 7 are interrupting (adjusted symmetrical, symmetrical,
                        // multiplying factor, X/R).
                        if (m_ANSI)
                        {
                            ansiHVCBData = dataRecord as SCDAANSIHVCBData;
                            if (ansiHVCBData != null)
                            {
                                switch(resultType)
                                {
                                    case 0:
                                        {
                                            // The momentary currents follow the current-unit
                                            // scaling. The multiplying factor and X/R at 2 and 3
                                            // do not.
                                            if (!float.IsNaN(ansiHVCBData.MomAsymmkA))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = ansiHVCBData.MomAsymmkA;
                                                else
                                                    rstValue = ansiHVCBData.MomAsymmkA * 1000f;
                                            }
                                        }
                                        break;
                                    case 1:
                                        {
                                            if (!float.IsNaN(ansiHVCBData.MomPeakkA))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = ansiHVCBData.MomPeakkA;
                                                else
                                                    rstValue = ansiHVCBData.MomPeakkA * 1000f;
                                            }
                                        }
                                        break;
                                    case 2:
                                        rstValue = ansiHVCBData.MomMF;
                                        break;
                                    case 3:
                                        rstValue = ansiHVCBData.MomXR;
                                        break;
                                    case 4:
                                        {
                                            // The adjusted interrupting current uses the same
                                            // scaling, e.g. 31.5 becomes 31500 when the unit is
                                            // not Current_A.
                                            if (!float.IsNaN(ansiHVCBData.IntAdjSymmkA))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = ansiHVCBData.IntAdjSymmkA;
                                                else
                                                    rstValue = ansiHVCBData.IntAdjSymmkA * 1000f;
                                            }
                                        }
                                        break;
                                    case 5:
                                        {
                                            if (!float.IsNaN(ansiHVCBData.IntSymmkA))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = ansiHVCBData.IntSymmkA;
                                                else
                                                    rstValue = ansiHVCBData.IntSymmkA * 1000f;
                                            }
                                        }
                                        break;
                                    case 6:
                                        // The interrupting multiplying factor and X/R are passed
                                        // unchanged.
                                        rstValue = ansiHVCBData.IntMF;
                                        break;
                                    case 7:
                                        rstValue = ansiHVCBData.IntXR;
                                        break;
                                }
                                if (!float.IsNaN(rstValue))
                                    strValue = String.Format("{0}", rstValue);
                            }
                        }
                        else 
                        {
                            // IEC high-voltage breaker results use seven columns (0 to 6),
                            // different from the ANSI eight.
                            iecHVCBData = dataRecord as SCDAIECHVCBData;
                            if (iecHVCBData != null)
                            {
                                switch (resultType)
                                {
                                    // Column 0 is copied without unit scaling, unlike the current
                                    // columns 1 to 5.
                                    case 0:
                                        if (!float.IsNaN(iecHVCBData.Ippk))
                                            rstValue = iecHVCBData.Ippk;
                                        break;
                                    case 1:
                                        {
                                            // Columns 1 to 5 are currents (peak, symmetrical and
                                            // asymmetrical breaking, DC component, thermal
                                            // equivalent). Each is scaled by the current unit.
                                            if (!float.IsNaN(iecHVCBData.ip))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = iecHVCBData.ip;
                                                else
                                                    rstValue = iecHVCBData.ip * 1000f;
                                            }
                                        }
                                        break;
                                    case 2:
                                        {
                                            if (!float.IsNaN(iecHVCBData.Ibsymm))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = iecHVCBData.Ibsymm;
                                                else
                                                    rstValue = iecHVCBData.Ibsymm * 1000f;
                                            }
                                        }
                                        break;
                                    case 3:
                                        {
                                            if (!float.IsNaN(iecHVCBData.Ibasymm))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = iecHVCBData.Ibasymm;
                                                else
                                                    rstValue = iecHVCBData.Ibasymm * 1000f;
                                            }
                                        }
                                        break;
                                    case 4:
                                        {
                                            if (!float.IsNaN(iecHVCBData.Idc))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = iecHVCBData.Idc;
                                                else
                                                    rstValue = iecHVCBData.Idc * 1000f;
                                            }
                                        }
                                        break;
                                    case 5:
                                        {
                                            if (!float.IsNaN(iecHVCBData.Ith))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = iecHVCBData.Ith;
                                                else
                                                    rstValue = iecHVCBData.Ith * 1000f;
                                            }
                                        }
                                        break;
                                    case 6:
                                        // Thermal energy is copied unscaled. Switching the current
                                        // unit does not change this column.
                                        if (!float.IsNaN(iecHVCBData.ThermalEnergy))
                                            rstValue = iecHVCBData.ThermalEnergy;
                                        break;
                                }
                                if (!float.IsNaN(rstValue))
                                    strValue = String.Format("{0}", rstValue);
                            }
                        }
                        #endregion // HVCB
                    }
                    break;
                case (int)LVCBRole.enumerator:
                    {

                        #region LVCB
                        // ANSI low-voltage breaker results are only the four interrupting values,
                        // in the same order as columns 4 to 7 of the high-voltage breaker.
                        if (m_ANSI)
                        {
                            ansiLVCBData = dataRecord as SCDAANSILVCBData;
                            if (ansiLVCBData != null)
                            {
                                switch (resultType)
                                {
                                    case 0:
                                        {
                                            // Both interrupting currents follow the current-unit
                                            // scaling. The factor and X/R at 2 and 3 do not.
                                            if (!float.IsNaN(ansiLVCBData.IntAdjSymmkA))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = ansiLVCBData.IntAdjSymmkA;
                                                else
                                                    rstValue = ansiLVCBData.IntAdjSymmkA * 1000f;
                                            }
                                        }
                                        break;
                                    case 1:
                                        {
                                            if (!float.IsNaN(ansiLVCBData.IntSymmkA))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = ansiLVCBData.IntSymmkA;
                                                else
                                                    rstValue = ansiLVCBData.IntSymmkA * 1000f;
                                            }
                                        }
                                        break;
                                    case 2:
                                        rstValue = ansiLVCBData.IntMF;
                                        break;
                                    case 3:
                                        rstValue = ansiLVCBData.IntXR;
                                        break;
                                }
                                if (!float.IsNaN(rstValue))
                                    strValue = String.Format("{0}", rstValue);
                            }
                        }
                        else 
                        {
                            // IEC low-voltage breaker results use the same seven-column layout as
                            // the IEC high-voltage breaker, including the unscaled columns 0 and
                            // 6.
                            iecLVCBData = dataRecord as SCDAIECLVCBData;
                            if (iecLVCBData != null)
                            {
                                switch (resultType)
                                {
                                    case 0:
                                        // Copied without unit scaling, as for the high-voltage
                                        // breaker.
                                        if (!float.IsNaN(iecLVCBData.Ippk))
                                            rstValue = iecLVCBData.Ippk;
                                        break;
                                    case 1:
                                        {
                                            if (!float.IsNaN(iecLVCBData.ip))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = iecLVCBData.ip;
                                                else
                                                    rstValue = iecLVCBData.ip * 1000f;
                                            }
                                        }
                                        break;
                                    case 2:
                                        {
                                            if (!float.IsNaN(iecLVCBData.Ibsymm))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = iecLVCBData.Ibsymm;
                                                else
                                                    rstValue = iecLVCBData.Ibsymm * 1000f;
                                            }
                                        }
                                        break;
                                    case 3:
                                        {
                                            if (!float.IsNaN(iecLVCBData.Ibasymm))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = iecLVCBData.Ibasymm;
                                                else
                                                    rstValue = iecLVCBData.Ibasymm * 1000f;
                                            }
                                        }
                                        break;
                                    case 4:
                                        {
                                            if (!float.IsNaN(iecLVCBData.Idc))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = iecLVCBData.Idc;
                                                else
                                                    rstValue = iecLVCBData.Idc * 1000f;
                                            }
                                        }
                                        break;
                                    case 5:
                                        {
                                            if (!float.IsNaN(iecLVCBData.Ith))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = iecLVCBData.Ith;
                                                else
                                                    rstValue = iecLVCBData.Ith * 1000f;
                                            }
                                        }
                                        break;
                                    case 6:
                                        // Thermal energy is again not scaled.
                                        if (!float.IsNaN(iecLVCBData.ThermalEnergy))
                                            rstValue = iecLVCBData.ThermalEnergy;
                                        break;
                                }
                                if (!float.IsNaN(rstValue))
                                    strValue = String.Format("{0}", rstValue);
                            }
                        }
                        #endregion // LVCB
                    }
                    break;
                case (int)FuseRole.enumerator:
                    {

                        #region Fuse
                        // ANSI fuse results repeat the ANSI low-voltage breaker layout: two scaled
                        // currents, then the unscaled factor and X/R.
                        if (m_ANSI)
                        {
                            ansiFUSEData = dataRecord as SCDAANSIFUSEData;
                            if (ansiFUSEData != null)
                            {
                                switch (resultType)
                                {
                                    case 0:
                                        {
                                            if (!float.IsNaN(ansiFUSEData.IntAdjSymmkA))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = ansiFUSEData.IntAdjSymmkA;
                                                else
                                                    rstValue = ansiFUSEData.IntAdjSymmkA * 1000f;
                                            }
                                        }
                                        break;
                                    case 1:
                                        {
                                            if (!float.IsNaN(ansiFUSEData.IntSymmkA))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = ansiFUSEData.IntSymmkA;
                                                else
                                                    rstValue = ansiFUSEData.IntSymmkA * 1000f;
                                            }
                                        }
                                        break;
                                    case 2:
                                        rstValue = ansiFUSEData.IntMF;
                                        break;
                                    case 3:
                                        rstValue = ansiFUSEData.IntXR;
                                        break;
                                }
                                if (!float.IsNaN(rstValue))
                                    strValue = String.Format("{0}", rstValue);
                            }
                        }
                        else 
                        {
                            // IEC fuse results stop at column 4. There are no thermal columns, so
                            // indexes 5 and 6 return "".
                            iecFUSEData = dataRecord as SCDAIECFUSEData;
                            if (iecFUSEData != null)
                            {
                                switch (resultType)
                                {
                                    case 0:
                                        // Column 0 is copied unscaled, like the other IEC devices.
                                        if (!float.IsNaN(iecFUSEData.Ippk))
                                            rstValue = iecFUSEData.Ippk;
                                        break;
                                    case 1:
                                        {
                                            // Columns 1 to 4 are currents scaled by the current
                                            // unit.
                                            if (!float.IsNaN(iecFUSEData.ip))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = iecFUSEData.ip;
                                                else
                                                    rstValue = iecFUSEData.ip * 1000f;
                                            }
                                        }
                                        break;
                                    case 2:
                                        {
                                            if (!float.IsNaN(iecFUSEData.Ibsymm))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = iecFUSEData.Ibsymm;
                                                else
                                                    rstValue = iecFUSEData.Ibsymm * 1000f;
                                            }
                                        }
                                        break;
                                    case 3:
                                        {
                                            if (!float.IsNaN(iecFUSEData.Ibasymm))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = iecFUSEData.Ibasymm;
                                                else
                                                    rstValue = iecFUSEData.Ibasymm * 1000f;
                                            }
                                        }
                                        break;
                                    case 4:
                                        {
                                            if (!float.IsNaN(iecFUSEData.Idc))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = iecFUSEData.Idc;
                                                else
                                                    rstValue = iecFUSEData.Idc * 1000f;
                                            }
                                        }
                                        break;
                                }
                                if (!float.IsNaN(rstValue))
                                    strValue = String.Format("{0}", rstValue);
                            }
                        }
                        #endregion // Fuse
                    }
                    break;
                case (int)SwitchRole.enumerator:
                    {

                        #region Switch
                        // ANSI switch results are momentary only: 0 is the scaled asymmetrical
                        // current, and 1 and 2 are the unscaled factor and X/R.
                        if (m_ANSI)
                        {
                            ansiSWITCHData = dataRecord as SCDAANSISWITCHData;
                            if (ansiSWITCHData != null)
                            {
                                switch (resultType)
                                {
                                    case 0:
                                        {
                                            if (!float.IsNaN(ansiSWITCHData.MomAsymmkA))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = ansiSWITCHData.MomAsymmkA;
                                                else
                                                    rstValue = ansiSWITCHData.MomAsymmkA * 1000f;
                                            }
                                        }
                                        break;
                                    case 1:
                                        rstValue = ansiSWITCHData.MomMF;
                                        break;
                                    case 2:
                                        rstValue = ansiSWITCHData.MomXR;
                                        break;
                                }
                                if (!float.IsNaN(rstValue))
                                    strValue = String.Format("{0}", rstValue);
                            }
                        }
                        else
                        {
                            // IEC switch results have two columns. Column 0 is copied unscaled and
                            // column 1 is the scaled peak.
                            iecSWITCHData = dataRecord as SCDAIECSWITCHData;
                            if (iecSWITCHData != null)
                            {
                                switch (resultType)
                                {
                                    case 0:
                                        // Any resultType above 1 matches no case and yields ""
                                        // with NaN.
                                        if (!float.IsNaN(iecSWITCHData.Ippk))
                                            rstValue = iecSWITCHData.Ippk;
                                        break;
                                    case 1:
                                        {
                                            if (!float.IsNaN(iecSWITCHData.ip))
                                            {
                                                if (m_CurrentUnit == (int)CurrentUnit.Current_A)
                                                    rstValue = iecSWITCHData.ip;
                                                else
                                                    rstValue = iecSWITCHData.ip * 1000f;
                                            }
                                        }
                                        break;
                                }
                                if (!float.IsNaN(rstValue))
                                    strValue = String.Format("{0}", rstValue);
                            }
                        }
                        #endregion // Switch
                    }
                    break;
                // Generator circuit-breaker source results are produced only in ANSI three-phase
                // mode, as in FormatInfoValue.
                case (int)GenCBSourceRole.enumerator:
                    {

                        #region GenCBSource
                        // In any other mode rstValue keeps the NaN set at entry and the cell is
                        // empty.
                        if (m_ANSI && m_3Phase)
                        {
                            ansiGenCBData = dataRecord as SCDAANSI3PhGenCBData;
                            if (ansiGenCBData != null)
                            {
                                // Unlike the other device kinds, raw values are copied here
                                // without checks. Unit scaling happens once after the switch.
                                switch (resultType)
                                {
                                    case 0:
                                        // Columns 0 to 2 are momentary currents (symmetrical,
                                        // asymmetrical, peak).
                                        rstValue = ansiGenCBData.MomSymmkA;
                                        break;
                                    case 1:
                                        rstValue = ansiGenCBData.MomAsymmkA;
                                        break;
                                    case 2:
                                        rstValue = ansiGenCBData.MomPeakkA;
                                        break;
                                    case 3:
                                        // Columns 3 to 6 are interrupting currents (symmetrical,
                                        // asymmetrical, peak, DC). Column 7 is the degree of
                                        // asymmetry.
                                        rstValue = ansiGenCBData.IntSymmkA;
                                        break;
                                    case 4:
                                        rstValue = ansiGenCBData.IntAsymmkA;
                                        break;
                                    case 5:
                                        rstValue = ansiGenCBData.IntPeakkA;
                                        break;
                                    case 6:
                                        rstValue = ansiGenCBData.IntDCkA;
                                        break;
                                    case 7:
                                        rstValue = ansiGenCBData.IntDegAsymm;
                                        break;
                                }
                            }
                            // The degree of asymmetry is not a current and is not converted.
                            if (!float.IsNaN(rstValue) && resultType != 7)
                            {
                                // Every current column, 0 to 6, is scaled here in one place. For
                                // example, 30 becomes 30000 when the unit is not Current_A. If the
                                // record was null or resultType matched nothing, rstValue is still
                                // NaN and this block is skipped.
                                if (m_CurrentUnit != (int)CurrentUnit.Current_A)
                                    rstValue = rstValue * 1000f;
                            }
                            // Formats whatever survived. Column 7 keeps its stored value and is
                            // never multiplied.
                            if (!float.IsNaN(rstValue))
                                strValue = String.Format("{0}", rstValue);
                        }
                        #endregion // GenCBSource
                    }
                    break;
            }

            // rstValue already holds the same number the string shows, in the display unit.
            return strValue;

        }

        /// <summary>
        /// Convenience overload for callers that need only the cell text. The numeric value
        /// computed by the four-argument version is dropped.
        /// </summary>
        protected string FormatResultValue(SCDADataBase dataRecord, int devType, int resultType)
        {
            #region locals
            // Receives the numeric result through the ref parameter. It is discarded after the
            // call.
            float rValue = float.NaN;
            string strValue = "";
            #endregion locals
            // All scaling and format rules come from the four-argument overload, so both overloads
            // always return the same text.
            strValue = FormatResultValue(dataRecord, devType, resultType, ref rValue);
            return strValue;
        }
        #endregion // Grid Related Methods
        #region Misc Methods

        /// <summary>
        /// Returns the enumerator of the pairing of a gen-cb-source checkbox and a generator loading selection.
        /// </summary>
        /// <remarks>
        /// Returns -1 for an unknown pairing.
        /// </remarks>
        protected int GetGenCBSourceNGenPFEnumerator(int sourceType, int loadingType)
        {
            #region locals
            // -1 is returned when either the source or the loading value is unknown.
            int cbenum = -1;
            #endregion // locals

            // Two source check boxes times three loading choices give six possible results. For
            // example, SourceCapabilityEnumerator with loading_pos gives MultiplyOvlPOSEnumerator.
            switch (sourceType)
            {
                case (int)GenCBSourceCheckBoxRole.NoMultiplyEnumerator:
                    // A loading value outside native, pos and genpf leaves -1, even for a known
                    // source.
                    switch (loadingType)
                    {
                        case (int)GenNGenPF.loading_native:
                            cbenum = (int)GenPFCBRole.NoMultiplyLoadingEnumerator;
                            break;
                        case (int)GenNGenPF.loading_pos:
                            cbenum = (int)GenPFCBRole.NoMultiplyPOSEnumerator;
                            break;
                        case (int)GenNGenPF.loading_genpf:
                            cbenum = (int)GenPFCBRole.NoMultiplyGenPFEnumerator;
                            break; 
                    }
                    break;
                case (int)GenCBSourceCheckBoxRole.SourceCapabilityEnumerator:
                    // The source-capability check box maps to the "MultiplyOvl" family, and the
                    // no-multiply check box maps to the "NoMultiply" family.
                    switch (loadingType)
                    {
                        case (int)GenNGenPF.loading_native:
                            cbenum = (int)GenPFCBRole.MultiplyOvlLoadingEnumerator;
                            break;
                        case (int)GenNGenPF.loading_pos:
                            cbenum = (int)GenPFCBRole.MultiplyOvlPOSEnumerator;
                            break;
                        case (int)GenNGenPF.loading_genpf:
                            cbenum = (int)GenPFCBRole.MultiplyOvlGenPFEnumerator;
                            break;
                    }
                    break;
            }
            // Callers must treat -1 as "no matching combination". It is not a valid role value.
            return cbenum;
        }

        /// <summary>
        /// Indicates whether the grid column is a report column.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        protected bool IsDataGridReportColumn(int column)
        {
            // Negative indexes, such as the -1 DataGridView uses for the row-header column in cell
            // events, and indexes past the end return false without touching Columns. The
            // MarshalAs return attribute only affects unmanaged callers, which receive the bool as
            // one byte.
            if (column >= 0 && column < this.CategoryGrid.ColumnCount)
            {
                #region locals
                DataGridViewColumn dgvColumn = this.CategoryGrid.Columns[column];
                #endregion // locals

                // String.Contains is a case-sensitive ordinal search anywhere in the name.
                // "ColReport_Base" matches, but "colreport_base" does not.
                if ( dgvColumn != null &&
                   dgvColumn.Name.Contains("ColReport_"))
                    return true;

                return false;
            }

            // Reached only for an out-of-range index.
            return false;
        }

        /// <summary>
        /// Indicates whether the grid column is a result column.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        protected bool IsDataGridResultColumn(int column)
        {
            // Same bounds rule as IsDataGridReportColumn. A name containing both "ColReport_" and
            // "ColResult_" counts for both checks.
            if (column >= 0 && column < this.CategoryGrid.ColumnCount)
            {
                #region locals
                DataGridViewColumn dgvColumn = this.CategoryGrid.Columns[column];
                #endregion // locals

                // Case-sensitive substring match, as in IsDataGridReportColumn.
                if ( dgvColumn != null &&
                   dgvColumn.Name.Contains("ColResult_"))
                    return true;

                return false;
            }

            return false;
        }

        /// <summary>
        /// Returns the study report shown in the given report or result column and row.
        /// </summary>
        /// <remarks>
        /// Returns null if the column is neither a report nor a result column or no report matches.
        /// </remarks>
        protected SCDAStudyReport GetReportForReportOrResultColumn(int column, int row)
        {
            #region locals
            // Stays null whenever no rule below picks a report.
            SCDAStudyReport report = null;
            SCDAStudyReportCollection reports;
            DataGridViewColumn dgvColumn;
            string reportExt;
            string columnNameFormat;
            #endregion // locals

            // Columns of any other kind never map to a report.
            if (!IsDataGridReportColumn(column) && !IsDataGridResultColumn(column))
                return null;

            // Only the name-matching path below uses this column. The worst-case path depends on
            // the row alone.
            dgvColumn = this.CategoryGrid.Columns[column];
            // The selected reports, the current extension and the column-name format together let
            // a report file name be turned into a data-table column name.
            reports = GetSelectedReports();
            reportExt = GetCurrentReportExt();
            columnNameFormat = Module1.ReportColumnNameFormat;

            // Several selected reports means the grid shows one column set per report, or a
            // worst-case column naming the report per row.
            if (GetSelectedReportCount() > 1)
            {
                // Worst-case lookup applies only when the worst-case control is shown and
                // m_WorstCaseChk is set. Otherwise the clicked column's name decides.
                if (ShowWorstCaseCtrl() && m_WorstCaseChk)
                {
                    string worstCaseColumnName = Module1.WorstCaseColumnName;
                    // IndexOf returns -1 when the column is missing. The test "> 0" also rejects a
                    // column at position 0, which then counts as absent.
                    if (this.ReportDataTable.Columns.IndexOf(worstCaseColumnName) > 0)
                    {
                        int colIndex = -1;
                        // Finds the first grid column bound to the worst-case data column. A grid
                        // without such a column leaves colIndex at -1 and the result null.
                        for (int i = 0; i < this.CategoryGrid.ColumnCount; i++)
                        {
                            if (this.CategoryGrid.Columns[i].DataPropertyName == worstCaseColumnName)
                            {
                                colIndex = i;
                                break;
                            }
                        }
                        if (colIndex > -1)
                        {
                            // The worst-case cell of this row holds the case name. The row must be
                            // a valid grid row and the cell must hold a value, because ToString is
                            // called on it. The clicked column plays no part, so every report or
                            // result column in the row maps to the same report.
                            string caseName = this.CategoryGrid.Rows[row].Cells[colIndex].Value.ToString();
                            string currentExt = GetCurrentReportExt();
                            // Rebuilds the report file name from the case name and extension. For
                            // example, "Base" with "rpt" gives "Base.rpt".
                            string reportName = String.Format("{0}.{1}", caseName, currentExt);
                            // The collection's index for that file name. -1 leaves the result
                            // null.
                            int reportIndex = reports.IndexOf(reportName);
                            if (reportIndex > -1)
                                report = reports[reportIndex];
                        }
                    }
                }
                else
                {
                    // Without worst-case mode, the reports are walked in collection order and the
                    // first one whose generated names match the clicked column wins.
                    for (int i = 0; i < reports.Count; i++)
                    {
                        string rptName = reports[i].rptName;
                        // Removes the extension and its dot by length only: "Base.rpt" with ext
                        // "rpt" drops 3 + 1 characters and gives "Base". The suffix itself is not
                        // checked. A name no longer than the extension plus one makes Substring
                        // throw.
                        string caseName = rptName.Substring(0, rptName.Length - (reportExt.Length + 1));
                        // The format from Module1 maps a case name to the data-table column name
                        // used for that report.
                        string dataColumnName = String.Format(columnNameFormat, caseName);
                        // The report is considered only if its column exists in ReportDataTable at
                        // a position after 0.
                        if (this.ReportDataTable.Columns.IndexOf(dataColumnName) > 0)
                        {
                            // Grid columns for a report are expected to be named after the data
                            // column with "_Grid" appended.
                            string gridColumnName = String.Format("{0}_Grid", dataColumnName);
                            // Both the bound data property and the grid column name must match. A
                            // column matching only one of them does not select this report.
                            if (dgvColumn.DataPropertyName == dataColumnName && dgvColumn.Name == gridColumnName)
                            {
                                report = reports[i];
                                break;
                            }
                        }
                    }
                }
            }
            else if (GetSelectedReportCount() == 1)
            {
                // With exactly one report selected, every report or result column in any row maps
                // to that report, without a name check.
                report = reports[0];
            }

            // Null when no report is selected, when the worst-case or name lookup fails, or when
            // the column is not a report or result column.
            return report;
        }

        #endregion // Misc Methods

        #endregion // Private Members
    }
}

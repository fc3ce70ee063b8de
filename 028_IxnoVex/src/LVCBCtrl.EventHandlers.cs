/*
 * Moves a low-voltage breaker's trip-device settings between the form controls and the model in
 * m_ezLVCB.etLvcb, for electromechanical, motor circuit protector, thermal-magnetic and
 * solid-state ground functions. Loading starts from a trip size ID and reads library data
 * (availability, pickup and band ranges or label lists) into the controls. Each function is edited
 * through a NumericUpDown when its data is continuous or a ComboBox when it is discrete, and is
 * enabled by availability and its checkbox. The change handlers write edits back into etLvcb as
 * strings and skip null selections and a missing m_ezLVCB. The cascade methods refill the grid's
 * manufacturer, model, ID and function cells in that order, and each step feeds the next through
 * GetTripMfr, GetTripModel or GetTripID.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;


using Syncfusion.Windows.Forms.Grid;

namespace IxnoVex
{
    public partial class LVCBCtrl : UserControl
    {
        #region Functions

        /// <summary>
        /// Loads the long-time, short-time and instantaneous settings of an electromechanical trip
        /// device from the library entry named by the stored TripDeviceSizeID. An empty ID disables
        /// all three group boxes and returns before any library lookup. Stored flags set the
        /// checkboxes, and library availability decides whether each checkbox can be changed and
        /// whether its group is cleared. Each available function then has its pickup (and band)
        /// editor configured from the library and filled from the stored value.
        /// </summary>
        private void SetTripDevElectroMechnic(EZLvcb ezlvcb)
        {
            string tripID = ezlvcb.etLvcb.TripDeviceSizeID;
            if (string.IsNullOrEmpty(tripID))
            {
                gbEmLt.Enabled = false;
                gbEmSt.Enabled = false;
                gbEmInsts.Enabled = false;
                return;
            }
            // The trip type is set to electromechanical only once a trip ID exists; the empty-ID
            // path above leaves it as it was.
            SetTripTypeFunction(LVCBTripDevType.LTD_ElectroMechanical);
            DraleLix.IEMLTM tripdevdataLongTime = lvcbMapping.EtapLibData.GetLongTimeTripEM(tripID);
            DraleLix.IEMSTM tripdevdataShortTime = lvcbMapping.EtapLibData.GetShortTimeTripEM(tripID);
            DraleLix.IEMINSTN tripdevdataInstn = lvcbMapping.EtapLibData.GetInstantaneousTripEM(tripID);

            // Checked states are restored from the stored flags before availability is applied, so
            // a function stored as on stays checked even when the library does not offer it.
            chkEmLt.Checked = GetBoolValueFromStr(ezlvcb.etLvcb.ElectroMechLT);
            chkEmSt.Checked = GetBoolValueFromStr(ezlvcb.etLvcb.ElectroMechST);
            chkEmInsts.Checked = GetBoolValueFromStr(ezlvcb.etLvcb.ElectroMechInst);

            // A function the library does not offer keeps its stored checked state but cannot be
            // toggled, and the matching group's values are cleared just below.
            chkEmLt.Enabled = tripdevdataLongTime.Avail;
            chkEmSt.Enabled = tripdevdataShortTime.Avail;
            chkEmInsts.Enabled = tripdevdataInstn.Avail;
            if (!tripdevdataLongTime.Avail)
                ClearEtapEMLTGroup();
            if (!tripdevdataShortTime.Avail)
                ClearEtapEMSTGroup();
            if (!tripdevdataInstn.Avail)
                ClearEtapEMINSTGroup();

            //validate to see if the etap dev has data or not.
            gbEmLt.Enabled = (chkEmLt.Checked || tripdevdataLongTime.Avail) ? true : false;
            // As for long time, a group is enabled when its function is stored as on or the
            // library offers it. A stored-on function without library data therefore still gets an
            // enabled, cleared group.
            gbEmSt.Enabled = (chkEmSt.Checked || tripdevdataShortTime.Avail) ? true : false;
            gbEmInsts.Enabled = (chkEmInsts.Checked || tripdevdataInstn.Avail) ? true : false;
            // The short-time I2t selector and label22 are hidden for electromechanical devices,
            // and no branch below shows them again.
            cmbEmStL2t.Visible = false;
            label22.Visible = false;
            // Only functions the library offers get their editors configured; the others keep
            // their current control setup.
            if (tripdevdataLongTime.Avail)
            {
                string emLTPkupValue;
                // PkupType picks the editor: Continuous shows the NumericUpDown bounded by the
                // library range, and Discrete shows the ComboBox filled with the library labels. A
                // value matching neither case leaves both controls as they were.
                DraleLix.DiscreteContinuous emLTPkup_DisContious = tripdevdataLongTime.PkupType;
                switch (emLTPkup_DisContious)
                {
                    case DraleLix.DiscreteContinuous.Continuous:
                        updownEmLtPk.Visible = true;
                        cmbEmLtPk.Visible = false;
                        updownEmLtPk.DecimalPlaces = 2;
                        // Bounds and step come from the library range. For example, Min 0.5, Max
                        // 1.0 and Step 0.05 give a spinner from 0.50 to 1.00 in 0.05 steps, shown
                        // to two decimal places.
                        updownEmLtPk.Maximum = (decimal)tripdevdataLongTime.PkupsRange.Max;
                        emLTPkupValue = ezlvcb.etLvcb.ElectroMechLTPickup;
                        updownEmLtPk.Minimum = (decimal)tripdevdataLongTime.PkupsRange.Min;
                        updownEmLtPk.Increment = (decimal)tripdevdataLongTime.PkupsRange.Step; //separate with _
                        decimal number = new decimal(0);
                        // The stored pickup, kept within the library range, is used only if it parses
                        // as a decimal; otherwise the library minimum is used. Setting Value outside
                        // Minimum..Maximum throws, so Minimum and Maximum must be assigned before this line.
                        updownEmLtPk.Value = (decimal.TryParse(emLTPkupValue, out number)) ? Math.Min(updownEmLtPk.Maximum, Math.Max(updownEmLtPk.Minimum, number)) : (decimal)tripdevdataLongTime.PkupsRange.Min;
                        // The editor follows the checkbox, so an available but unchecked function
                        // shows its value but cannot be edited.
                        updownEmLtPk.Enabled = chkEmLt.Checked;
                        break;
                    case DraleLix.DiscreteContinuous.Discrete:
                        updownEmLtPk.Visible = false;
                        cmbEmLtPk.Visible = true;
                        // Discrete pickups are stored by label in ElectroMechLTPickup_Label, apart
                        // from the numeric ElectroMechLTPickup that the continuous case uses.
                        string emLTPkupLabel = ezlvcb.etLvcb.ElectroMechLTPickup_Label;
                        // DataSource is set before SelectedItem because the stored label is
                        // matched against the bound list; a label that is not in the list cannot
                        // become the selection.
                        cmbEmLtPk.DataSource = tripdevdataLongTime.PkupsLabelList;
                        cmbEmLtPk.SelectedItem = emLTPkupLabel;
                        cmbEmLtPk.Enabled = chkEmLt.Checked;
                        break;
                }
                // The long-time band is always a label list, unlike the short-time band, which
                // also has a continuous form below.
                cmbEmLtBand.Visible = true;
                string emLTBandLabel = ezlvcb.etLvcb.ElectroMechLTBand_Label;
                cmbEmLtBand.DataSource = tripdevdataLongTime.BandsLabelList;
                cmbEmLtBand.SelectedItem = emLTBandLabel;
                cmbEmLtBand.Enabled = chkEmLt.Checked;
            }
            if (tripdevdataShortTime.Avail)
            {
                // Short-time pickup is handled as for long time, reading ElectroMechSTPickup or
                // ElectroMechSTPickup_Label.
                DraleLix.DiscreteContinuous emstPkup_Discontinuous = tripdevdataShortTime.PkupType;
                switch (emstPkup_Discontinuous)
                {
                    case DraleLix.DiscreteContinuous.Continuous:
                        updownEmStPk.Visible = true;
                        cmbEmStPk.Visible = false;
                        updownEmStPk.DecimalPlaces = 2;
                        updownEmStPk.Maximum = (decimal)tripdevdataShortTime.PkupsRange.Max;
                        string emstPkupValue = ezlvcb.etLvcb.ElectroMechSTPickup;
                        updownEmStPk.Minimum = (decimal)tripdevdataShortTime.PkupsRange.Min;
                        updownEmStPk.Increment = (decimal)tripdevdataShortTime.PkupsRange.Step;
                        decimal number = new decimal(0);
                        updownEmStPk.Value = (decimal.TryParse(emstPkupValue, out number)) ? Math.Min(updownEmStPk.Maximum, Math.Max(updownEmStPk.Minimum, number)) : (decimal)tripdevdataShortTime.PkupsRange.Min;
                        updownEmStPk.Enabled = chkEmSt.Checked;
                        break;
                    case DraleLix.DiscreteContinuous.Discrete:
                        updownEmStPk.Visible = false;
                        cmbEmStPk.Visible = true;
                        string emstPkupLabel = ezlvcb.etLvcb.ElectroMechSTPickup_Label;
                        cmbEmStPk.DataSource = tripdevdataShortTime.PkupsLabelList;
                        cmbEmStPk.SelectedItem = emstPkupLabel;
                        cmbEmStPk.Enabled = chkEmSt.Checked;
                        break;
                }
                // The short-time band has its own BandType, so the band editor can be continuous
                // while the pickup is discrete, or the reverse. The same variable is reused to
                // hold it.
                emstPkup_Discontinuous = tripdevdataShortTime.BandType;
                switch (emstPkup_Discontinuous)
                {
                    case DraleLix.DiscreteContinuous.Continuous:
                        updownEmStBand.Visible = true;
                        cmbEmStBand.Visible = false;
                        updownEmStBand.DecimalPlaces = 2;
                        updownEmStBand.Maximum = (decimal)tripdevdataShortTime.BandsRange.Max;
                        string emstPkupValue = ezlvcb.etLvcb.ElectroMechSTBand;
                        updownEmStBand.Minimum = (decimal)tripdevdataShortTime.BandsRange.Min;
                        updownEmStBand.Increment = (decimal)tripdevdataShortTime.BandsRange.Step;
                        decimal number = new decimal(0);
                        // A stored band is clamped into the range, and one that fails to parse
                        // falls back to the minimum. With BandsRange 0.1 to 0.5, a stored 0.8
                        // shows as 0.5 and a blank shows as 0.1.
                        updownEmStBand.Value = (decimal.TryParse(emstPkupValue, out number)) ? Math.Min(updownEmStBand.Maximum, Math.Max(updownEmStBand.Minimum, number)) : (decimal)tripdevdataShortTime.BandsRange.Min;
                        updownEmStBand.Enabled = chkEmSt.Checked;
                        break;
                    case DraleLix.DiscreteContinuous.Discrete:
                        updownEmStBand.Visible = false;
                        cmbEmStBand.Visible = true;
                        string emstPkupLabel = ezlvcb.etLvcb.ElectroMechSTBand_Label;
                        cmbEmStBand.DataSource = tripdevdataShortTime.BandsLabelList;
                        cmbEmStBand.SelectedItem = emstPkupLabel;
                        cmbEmStBand.Enabled = chkEmSt.Checked;
                        break;
                }
            }
            // Instantaneous has only a pickup, which is handled as for long time with the
            // ElectroMechInstPickup fields.
            if (tripdevdataInstn.Avail)
            {
                DraleLix.DiscreteContinuous emInstn_DisContinuous = tripdevdataInstn.PkupType;
                switch (emInstn_DisContinuous)
                {
                    case DraleLix.DiscreteContinuous.Continuous:
                        updownEmINSTNPk.Visible = true;
                        cmbEmINSTNPk.Visible = false;
                        updownEmINSTNPk.DecimalPlaces = 2;
                        updownEmINSTNPk.Maximum = (decimal)tripdevdataInstn.PkupsRange.Max;
                        string emInstnPkupValue = ezlvcb.etLvcb.ElectroMechInstPickup;
                        updownEmINSTNPk.Minimum = (decimal)tripdevdataInstn.PkupsRange.Min;
                        updownEmINSTNPk.Increment = (decimal)tripdevdataInstn.PkupsRange.Step;
                        decimal number = new decimal(0);
                        updownEmINSTNPk.Value = (decimal.TryParse(emInstnPkupValue, out number)) ? Math.Min(updownEmINSTNPk.Maximum, Math.Max(updownEmINSTNPk.Minimum, number)) : (decimal)tripdevdataInstn.PkupsRange.Min;
                        updownEmINSTNPk.Enabled = chkEmInsts.Checked;
                        break;
                    case DraleLix.DiscreteContinuous.Discrete:
                        updownEmINSTNPk.Visible = false;
                        cmbEmINSTNPk.Visible = true;
                        string emInstnPkupLabel = ezlvcb.etLvcb.ElectroMechInstPickup_Label;
                        cmbEmINSTNPk.DataSource = tripdevdataInstn.PkupsLabelList;
                        cmbEmINSTNPk.SelectedItem = emInstnPkupLabel;
                        cmbEmINSTNPk.Enabled = chkEmInsts.Checked;
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the checkbox state into ElectroMechLT as "True" or "False" text. Setting Checked
        /// from code raises no Click, so restoring the checkbox during load does not rewrite the
        /// flag.
        /// </summary>
        private void chkEmLt_Click(object sender, EventArgs e)
        {
            if (chkEmLt != null && m_ezLVCB != null)
                m_ezLVCB.etLvcb.ElectroMechLT = chkEmLt.Checked.ToString();
        }

        /// <summary>
        /// Enables or disables the long-time group along with the checkbox through
        /// Helper.ManageCheckGroupBox. CheckedChanged is also raised when Checked is set from code,
        /// as during load.
        /// </summary>
        private void chkEmLt_CheckedChanged(object sender, EventArgs e)
        {
            Helper.ManageCheckGroupBox(sender as CheckBox, gbEmLt);
        }

        /// <summary>
        /// Short-time counterpart of chkEmLt_Click, writing "True" or "False" into ElectroMechST.
        /// </summary>
        private void chkEmSt_Click(object sender, EventArgs e)
        {
            if (chkEmSt != null && m_ezLVCB != null)
                m_ezLVCB.etLvcb.ElectroMechST = chkEmSt.Checked.ToString();
        }

        private void chkEmSt_CheckedChanged(object sender, EventArgs e)
        {
            Helper.ManageCheckGroupBox(sender as CheckBox, gbEmSt);
        }

        private void chkEmInsts_CheckedChanged(object sender, EventArgs e)
        {
            Helper.ManageCheckGroupBox(sender as CheckBox, gbEmInsts);
        }

        /// <summary>
        /// Instantaneous counterpart of chkEmLt_Click, writing into ElectroMechInst.
        /// </summary>
        private void chkEmInsts_Click(object sender, EventArgs e)
        {
            if (chkEmInsts != null && m_ezLVCB != null)
                m_ezLVCB.etLvcb.ElectroMechInst = chkEmInsts.Checked.ToString();
        }

        /// <summary>
        /// Stores the spinner value as text in ElectroMechLTPickup and refreshes ElectroMechLT from
        /// the checkbox. A negative value returns early and stores nothing.
        /// </summary>
        private void updownEmLtPk_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown updown = (sender as NumericUpDown);
            if (updown.Value < 0)
                return;
            if (m_ezLVCB != null)
            {
                m_ezLVCB.etLvcb.ElectroMechLTPickup = updown.Value.ToString();
                //additionally set this to enable the Lt function.
                short funcValue = GetShortValueFromStr(chkEmLt.Checked.ToString());
                // The flag is written as the text of the short that GetShortValueFromStr returns.
                // This differs from the "True"/"False" text that chkEmLt_Click writes and the
                // "1"/"0" that the trip-device change methods write.
                m_ezLVCB.etLvcb.ElectroMechLT = funcValue.ToString();
            }
        }

        /// <summary>
        /// Discrete counterpart of the spinner handler: the chosen label goes to
        /// ElectroMechLTPickup_Label and the flag is refreshed. A null selection, as with an empty
        /// list, stores nothing.
        /// </summary>
        private void cmbEmLtPk_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (sender as ComboBox);
            if (cmb.SelectedItem != null && m_ezLVCB != null)
            {
                m_ezLVCB.etLvcb.ElectroMechLTPickup_Label = cmb.SelectedItem.ToString();
                //additionally set this to enable the Lt function.
                short funcValue = GetShortValueFromStr(chkEmLt.Checked.ToString());
                m_ezLVCB.etLvcb.ElectroMechLT = funcValue.ToString();
            }
        }

        /// <summary>
        /// Stores the chosen long-time band label; a band change does not refresh ElectroMechLT.
        /// </summary>
        private void cmbEmLtBand_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (sender as ComboBox);
            if (cmb.SelectedItem != null && m_ezLVCB != null)
                m_ezLVCB.etLvcb.ElectroMechLTBand_Label = cmb.SelectedItem.ToString();
        }

        private void cmbEmStL2t_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (sender as ComboBox);
            if (cmb.SelectedItem != null && m_ezLVCB != null)
            {
            }
        }

        /// <summary>
        /// Short-time pickup, handled like updownEmLtPk_ValueChanged with ElectroMechSTPickup and
        /// ElectroMechST.
        /// </summary>
        private void updownEmStPk_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown updown = (sender as NumericUpDown);
            if (updown.Value < 0)
                return;
            if (m_ezLVCB != null)
            {
                m_ezLVCB.etLvcb.ElectroMechSTPickup = updown.Value.ToString();
                //additionally set this to enable the St function.
                short funcValue = GetShortValueFromStr(chkEmSt.Checked.ToString());
                m_ezLVCB.etLvcb.ElectroMechST = funcValue.ToString();
            }
        }

        /// <summary>
        /// Discrete short-time pickup; the label goes to ElectroMechSTPickup_Label and
        /// ElectroMechST is refreshed from chkEmSt.
        /// </summary>
        private void cmbEmStPk_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (sender as ComboBox);
            if (m_ezLVCB != null && cmb.SelectedItem != null)
            {
                m_ezLVCB.etLvcb.ElectroMechSTPickup_Label = cmb.SelectedItem.ToString();
                //additionally set this to enable the St function.
                short funcValue = GetShortValueFromStr(chkEmSt.Checked.ToString());
                m_ezLVCB.etLvcb.ElectroMechST = funcValue.ToString();
            }
        }

        /// <summary>
        /// Continuous short-time band. Unlike the pickup handlers, it leaves ElectroMechST
        /// unchanged.
        /// </summary>
        private void updownEmStBand_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown updown = (sender as NumericUpDown);
            if (updown.Value < 0)
                return;
            if (m_ezLVCB != null)
                m_ezLVCB.etLvcb.ElectroMechSTBand = updown.Value.ToString();
        }

        /// <summary>
        /// Discrete short-time band label, stored without touching the flag.
        /// </summary>
        private void cmbEmStBand_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (sender as ComboBox);
            if (cmb.SelectedItem != null && m_ezLVCB != null)
                m_ezLVCB.etLvcb.ElectroMechSTBand_Label = cmb.SelectedItem.ToString();
        }

        /// <summary>
        /// Instantaneous pickup, handled like the long-time spinner with ElectroMechInstPickup and
        /// ElectroMechInst.
        /// </summary>
        private void updownEmINSTNPk_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown updown = (sender as NumericUpDown);
            if (updown.Value < 0)
                return;
            if (m_ezLVCB != null)
            {
                m_ezLVCB.etLvcb.ElectroMechInstPickup = updown.Value.ToString();
                //additionally set this to enable the Inst function.
                short funcValue = GetShortValueFromStr(chkEmInsts.Checked.ToString());
                m_ezLVCB.etLvcb.ElectroMechInst = funcValue.ToString();
            }
        }

        /// <summary>
        /// Discrete instantaneous pickup; the label goes to ElectroMechInstPickup_Label and
        /// ElectroMechInst is refreshed from chkEmInsts.
        /// </summary>
        private void cmbEmINSTNPk_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (sender as ComboBox);
            if (cmb.SelectedItem != null && m_ezLVCB != null)
            {
                m_ezLVCB.etLvcb.ElectroMechInstPickup_Label = cmb.SelectedItem.ToString();
                //additionally set this to enable the Inst function.
                short funcValue = GetShortValueFromStr(chkEmInsts.Checked.ToString());
                m_ezLVCB.etLvcb.ElectroMechInst = funcValue.ToString();
            }
        }

        /// <summary>
        /// Ties the thermal group's enabled state to its checkbox.
        /// </summary>
        private void chkTMThermal_CheckedChanged(object sender, EventArgs e)
        {
            Helper.ManageCheckGroupBox(sender as CheckBox, gbTMThermal);
        }

        /// <summary>
        /// Ties the magnetic group's enabled state to its checkbox.
        /// </summary>
        private void chkTmMagnetic_CheckedChanged(object sender, EventArgs e)
        {
            Helper.ManageCheckGroupBox(sender as CheckBox, gbTmMagnetic);
        }

        /// <summary>
        /// Stores the thermal trip entry exactly as selected.
        /// </summary>
        private void cmbTmThermalTrip_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (sender as ComboBox);
            if (cmb.SelectedItem != null && m_ezLVCB != null)
            {
                m_ezLVCB.etLvcb.ThermalMagThermalTrip = cmb.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Stores the magnetic trip selection. txtTmMagneticTrip_TextChanged writes the same
        /// ThermalMagMagTrip field, so whichever control changed last decides the stored value.
        /// </summary>
        private void cmbTmMagneticTrip_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (sender as ComboBox);
            if (cmb.SelectedItem != null && m_ezLVCB != null)
            {
                m_ezLVCB.etLvcb.ThermalMagMagTrip = cmb.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Stores the text on every change, including partial entries while typing; no numeric
        /// check is made here.
        /// </summary>
        private void txtTmMagneticTrip_TextChanged(object sender, EventArgs e)
        {
            TextBox textbox = (sender as TextBox);
            if (textbox.Text != null && m_ezLVCB != null)
            {

                m_ezLVCB.etLvcb.ThermalMagMagTrip = textbox.Text.ToString();
            }
        }

        #endregion //functions
        #region Events

        /// <summary>
        /// Ties the solid-state ground group's enabled state to its checkbox.
        /// </summary>
        private void chkSstGrd_CheckedChanged(object sender, EventArgs e)
        {
            Helper.ManageCheckGroupBox(sender as CheckBox, gbSstGrdTime);
        }

        /// <summary>
        /// Writes the ground checkbox state into SstGrd as "True" or "False" text.
        /// </summary>
        private void chkSstGrd_Click(object sender, EventArgs e)
        {
            CheckBox checkbox = (sender as CheckBox);
            if (chkSstGrd != null && m_ezLVCB != null)
                m_ezLVCB.etLvcb.SstGrd = checkbox.Checked.ToString();
        }

        /// <summary>
        /// Stores the ground pickup value and ignores negative values. Unlike the electromechanical
        /// handlers, it refreshes no function flag.
        /// </summary>
        private void updownSstGrdPk_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown updown = (sender as NumericUpDown);
            if (updown.Value < 0)
                return;
            if (m_ezLVCB != null)
                m_ezLVCB.etLvcb.SstGrdPickup = updown.Value.ToString();
        }

        private void cmbSstGrdPk_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (sender as ComboBox);
            if (cmb.SelectedItem != null && m_ezLVCB != null)
                m_ezLVCB.etLvcb.SstGrdPickup_Label = cmb.SelectedItem.ToString();
        }

        /// <summary>
        /// Stores the continuous ground band, ignoring negative values.
        /// </summary>
        private void updownSstGrdBand_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown updown = (sender as NumericUpDown);
            if (updown.Value < 0)
                return;
            if (m_ezLVCB != null)
                m_ezLVCB.etLvcb.SstGrdBand = updown.Value.ToString();
        }

        private void cmbSstGrdBand_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (sender as ComboBox);
            if (cmb.SelectedItem != null && m_ezLVCB != null)
                m_ezLVCB.etLvcb.SstGrdBand_Label = cmb.SelectedItem.ToString();
        }

        /// <summary>
        /// Stores the selected I2t entry in SstGrdI2t.
        /// </summary>
        private void cmbSstGrbL2t_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (sender as ComboBox);
            if (cmb.SelectedItem != null && m_ezLVCB != null)
                m_ezLVCB.etLvcb.SstGrdI2t = cmb.SelectedItem.ToString();
        }

        private void chkMcpMagnetic_CheckedChanged(object sender, EventArgs e)
        {
            Helper.ManageCheckGroupBox(sender as CheckBox, gbSstGrdTime);
        }

        /// <summary>
        /// Copies the MCP pickup text into McpPickup on each key release, so every typed character
        /// updates the stored value.
        /// </summary>
        private void txtMcpMagneticTrip_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox textbox = (sender as TextBox);
            if (textbox.Text != null && m_ezLVCB != null)
            {
                m_ezLVCB.etLvcb.McpPickup = textbox.Text.ToString();
            }
        }
        #region errorhandler
        /// <summary>
        /// Checks the typed MCP pickup against the "min-max" range text shown in
        /// txtMcpMagneticTripRange and snaps it to the nearer bound. Nothing happens when the range
        /// box is empty. The handler never sets e.Cancel, so focus always leaves the box.
        /// </summary>
        private void txtMcpMagneticTrip_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtMcpMagneticTripRange.Text))
            {
                int txtMagMcpPickup = -1;
                // TryParse writes 0 when it fails, so a blank or non-numeric pickup counts as 0.
                // With a range of "5-10", such an entry becomes 5.
                Int32.TryParse(txtMcpMagneticTrip.Text.Trim(), out txtMagMcpPickup);
                String proposedValue = txtMcpMagneticTripRange.Text;
                // Only the first two parts of the split are read; range text without a '-' gives a
                // single part and skips the check.
                string[] pkupParts = proposedValue.Trim().Split(new char[] { '-' });
                if (pkupParts.Count() > 1)
                {
                    int minVal = -1;
                    int maxVal = -1;
                    // An unparseable bound also becomes 0, as the pickup does.
                    Int32.TryParse(pkupParts[0], out minVal);
                    Int32.TryParse(pkupParts[1], out maxVal);

                    // Equal bounds, such as "8-8", skip the check and leave the entry as typed.
                    if (minVal != maxVal)
                    {
                        if (txtMagMcpPickup < minVal || txtMagMcpPickup > maxVal)
                        {
                            // An out-of-range pickup is replaced by the nearer bound: with a
                            // range of "5-10", an entry of 3 becomes 5 and an entry of 12 becomes 10.
                            txtMcpMagneticTrip.Text = (txtMagMcpPickup < minVal ? minVal : maxVal).ToString();
                            // Text set from code raises no KeyUp, so the corrected pickup is stored here.
                            txtMcpMagneticTrip_KeyUp(txtMcpMagneticTrip, null);
                        }

                    }
                }
            }

        }
        #endregion

        #endregion //events

        #region IETAPBreakerCtrl Members
        #region tripdevarea

        #region tripdevelectrommechincs
        /// <summary>
        /// Cascade after a manufacturer change: reloads the model list, then the IDs for the model
        /// now selected, then the phase function and the group boxes. The flag writes use m_ezLVCB
        /// with no null test, so it must be set before this is called.
        /// </summary>
        public void TripDevEMMfrChanged(string mfr)
        {
            SetTripDevEMModel(mfr);
            SetTripDevEMID(GetTripModel());
            SetTripDevEMFunction(FunctionType.PHASE);
            SetEMFunctionGB(FunctionType.PHASE);

            //set etap to function
            m_ezLVCB.etLvcb.ElectroMechInst = this.chkEmInsts.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
            // CheckState text is "Checked", "Unchecked" or "Indeterminate", and only "Checked"
            // gives "1". An indeterminate box therefore stores "0".
            m_ezLVCB.etLvcb.ElectroMechLT = this.chkEmLt.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
            m_ezLVCB.etLvcb.ElectroMechST = this.chkEmSt.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
        }
        /// <summary>
        /// Model change runs the same cascade starting at the ID list, followed by the same flag
        /// write-back.
        /// </summary>
        public void TripDevEMModelChanged(string model)
        {
            SetTripDevEMID(model);
            SetTripDevEMFunction(FunctionType.PHASE);
            SetEMFunctionGB(FunctionType.PHASE);

            //set etap to function
            m_ezLVCB.etLvcb.ElectroMechInst = this.chkEmInsts.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
            m_ezLVCB.etLvcb.ElectroMechLT = this.chkEmLt.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
            m_ezLVCB.etLvcb.ElectroMechST = this.chkEmSt.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
        }
        /// <summary>
        /// An ID change refreshes no list. It reapplies the function and group boxes for the
        /// current ID and writes the three flags.
        /// </summary>
        public void TripDevEMIDChanged(string id)
        {
            SetTripDevEMFunction(FunctionType.PHASE);
            SetEMFunctionGB(FunctionType.PHASE);

            //set etap to function
            m_ezLVCB.etLvcb.ElectroMechInst = this.chkEmInsts.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
            m_ezLVCB.etLvcb.ElectroMechLT = this.chkEmLt.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
            m_ezLVCB.etLvcb.ElectroMechST = this.chkEmSt.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
        }
        #endregion//electromecnics

        #region tripdevmotorcprot
        /// <summary>
        /// Full MCP cascade for a trip-device cell change. It fills manufacturers, then the models
        /// of the selected manufacturer, then the IDs of the selected model, then the phase
        /// function, and then the settings for the selected ID.
        /// </summary>
        public void TripDevMCPCellChanged()
        {
            SetTripDevMCPMfr();
            SetTripDevMCPModel(GetTripMfr());
            SetTripDevMCPID(GetTripModel());
            SetTripDevMCPFunction(FunctionType.PHASE);
            SetMCPFunctionGB(FunctionType.PHASE, GetTripID());
        }
        /// <summary>
        /// Fills the manufacturer cell (row 3, column 2) with MCP manufacturers and selects the
        /// first. The selection reaches TripDeviceMFR only when m_ezLVCB is set, but the grid
        /// changes either way.
        /// </summary>
        public void SetTripDevMCPMfr()
        {
            StringCollection sc = lvcbMapping.TripDevMCPMfr();
            gridControl1[3, 2].ChoiceList = sc;
            gridControl1[3, 2].Text = Helper.ConvertCollectionToStringList(sc).FirstOrDefault();
            if (m_ezLVCB != null)
                m_ezLVCB.etLvcb.TripDeviceMFR = gridControl1[3, 2].Text;
        }
        /// <summary>
        /// Model cell (3, 3) is filled from the given manufacturer's MCP models, with the first one
        /// selected and copied to TripDeviceModel.
        /// </summary>
        public void SetTripDevMCPModel(string mfr)
        {
            StringCollection sc = lvcbMapping.TripDevMCPModel(mfr);
            gridControl1[3, 3].ChoiceList = sc;
            gridControl1[3, 3].Text = Helper.ConvertCollectionToStringList(sc).FirstOrDefault();
            if (m_ezLVCB != null)
                m_ezLVCB.etLvcb.TripDeviceModel = gridControl1[3, 3].Text;
        }
        /// <summary>
        /// ID cell (3, 4); its selection becomes TripDeviceSizeID, which the settings loaders read.
        /// </summary>
        public void SetTripDevMCPID(string model)
        {
            StringCollection sc = lvcbMapping.TripDevMCPID(model);
            gridControl1[3, 4].ChoiceList = sc;
            gridControl1[3, 4].Text = Helper.ConvertCollectionToStringList(sc).FirstOrDefault();
            if (m_ezLVCB != null)
                m_ezLVCB.etLvcb.TripDeviceSizeID = gridControl1[3, 4].Text;
        }
        /// <summary>
        /// Writes the PHASE label from Helper.FunctionType_Dict into cell (3, 6) and onto
        /// m_ezLVCB.TripDeviceFunction, not onto etLvcb.
        /// </summary>
        public void SetTripDevMCPFunction(FunctionType functype)
        {
            gridControl1[3, 6].Text = Helper.FunctionType_Dict[FunctionType.PHASE];
            if (m_ezLVCB != null)
                m_ezLVCB.TripDeviceFunction = gridControl1[3, 6].Text;
        }

        /// <summary>
        /// This overload restores saved settings from the EZLvcb passed in, while the string
        /// overload below loads library defaults. The MCP settings group is made visible only for
        /// PHASE.
        /// </summary>
        public void SetMCPFunctionGB(FunctionType functype, EZLvcb etaplvcb)
        {
            SetTripDevMotorCircuitProtector(etaplvcb);
            if (FunctionType.PHASE == functype)
                GroupBoxVisible(gptripSettingMCP);
        }

        /// <summary>
        /// Reads instantaneous MCP data through a new NORRITIXData for the stored TripDeviceSizeID
        /// and puts the stored McpPickup into whichever editor the pickup type selects. An empty ID
        /// disables the magnetic group and returns before SetTripTypeFunction, so the trip type is
        /// left as it was.
        /// </summary>
        private void SetTripDevMotorCircuitProtector(EZLvcb ezlvcb)
        {
            string tripID = ezlvcb.etLvcb.TripDeviceSizeID;
            NORRITIXData tripdevdata = new NORRITIXData();
            if (string.IsNullOrEmpty(tripID))
            {
                gbMcpMagnetic.Enabled = false;
                return;
            }
            SetTripTypeFunction(LVCBTripDevType.LTD_MCP);
            DraleLix.IMCPINSTN tripdevdataInstn = tripdevdata.GetInstnTripMCP(tripID);
            // The magnetic checkbox follows availability alone; MCP reads no stored on/off flag.
            chkMcpMagnetic.Checked = tripdevdataInstn.Avail;
            gbMcpMagnetic.Enabled = tripdevdataInstn.Avail;
            txtMcpMagneticTripRange.Enabled = tripdevdataInstn.Avail;
            cmbMcpMagneticTrip.Enabled = tripdevdataInstn.Avail;


            DraleLix.DiscreteContinuous tripdevdataConInstPkup_Discontinuous = tripdevdataInstn.PkupType;
            switch (tripdevdataConInstPkup_Discontinuous)
            {
                case DraleLix.DiscreteContinuous.Continuous:
                    txtMcpMagneticTripRange.Visible = true;
                    lblMcpMagTriprange.Visible = true;
                    txtMcpMagneticTrip.Visible = true;
                    cmbMcpMagneticTrip.Visible = false;
                    // Continuous: the stored pickup is shown as text beside the library's range
                    // text, which txtMcpMagneticTrip_Validating later parses as "min-max".
                    string conInstPkupValue = ezlvcb.etLvcb.McpPickup;
                    txtMcpMagneticTrip.Text = conInstPkupValue;
                    txtMcpMagneticTripRange.Text = tripdevdataInstn.PkupsRange.RangeText;
                    break;
                case DraleLix.DiscreteContinuous.Discrete:
                    txtMcpMagneticTripRange.Visible = false;
                    lblMcpMagTriprange.Visible = false;
                    txtMcpMagneticTrip.Visible = false;
                    cmbMcpMagneticTrip.Visible = true;
                    // Discrete: the stored pickup is matched against the library labels, so
                    // DataSource has to be set first.
                    conInstPkupValue = ezlvcb.etLvcb.McpPickup;
                    cmbMcpMagneticTrip.DataSource = tripdevdataInstn.PkupsLabelList;
                    cmbMcpMagneticTrip.SelectedItem = conInstPkupValue; //readback
                    break;
            }


        }

        /// <summary>
        /// Overload used by the cascades. It loads settings from a trip ID alone, with no stored
        /// values, so each pickup starts at the library default.
        /// </summary>
        public void SetMCPFunctionGB(FunctionType functype, string tripid)
        {
            SetTripDevMotorCircuitProtector(tripid);
            if (FunctionType.PHASE == functype)
                GroupBoxVisible(gptripSettingMCP);
        }

        /// <summary>
        /// Same layout as the EZLvcb overload, but the data comes from lvcbMapping.EtapLibData and
        /// the pickup is reset. The continuous text goes to the range minimum, and the discrete
        /// list goes to its first label.
        /// </summary>
        private void SetTripDevMotorCircuitProtector(string tripID)
        {
            if (string.IsNullOrEmpty(tripID))
            {
                gbMcpMagnetic.Enabled = false;
                return;
            }
            SetTripTypeFunction(LVCBTripDevType.LTD_MCP);
            DraleLix.IMCPINSTN tripdevdataInstn = lvcbMapping.EtapLibData.GetInstnTripMCP(tripID);
            gbMcpMagnetic.Enabled = tripdevdataInstn.Avail;
            chkMcpMagnetic.Checked = tripdevdataInstn.Avail;
            gbMcpMagnetic.Enabled = tripdevdataInstn.Avail;
            txtMcpMagneticTripRange.Enabled = tripdevdataInstn.Avail;
            cmbMcpMagneticTrip.Enabled = tripdevdataInstn.Avail;

            DraleLix.DiscreteContinuous tripdevdataConInstPkup_Discontinuous = tripdevdataInstn.PkupType;
            switch (tripdevdataConInstPkup_Discontinuous)
            {
                case DraleLix.DiscreteContinuous.Continuous:
                    txtMcpMagneticTripRange.Visible = true;
                    lblMcpMagTriprange.Visible = true;
                    txtMcpMagneticTrip.Visible = true;
                    cmbMcpMagneticTrip.Visible = false;
                    // The pickup text is reset to the range minimum; for example, a range of 5 to
                    // 10 shows 5.
                    txtMcpMagneticTrip.Text = tripdevdataInstn.PkupsRange.Min.ToString();
                    txtMcpMagneticTripRange.Text = tripdevdataInstn.PkupsRange.RangeText;
                    break;
                case DraleLix.DiscreteContinuous.Discrete:
                    txtMcpMagneticTripRange.Visible = false;
                    lblMcpMagTriprange.Visible = false;
                    txtMcpMagneticTrip.Visible = false;
                    cmbMcpMagneticTrip.Visible = true;
                    cmbMcpMagneticTrip.DataSource = tripdevdataInstn.PkupsLabelList;
                    // Cast<string> throws if a label is not a string. For an empty list
                    // FirstOrDefault gives null, which leaves nothing selected.
                    cmbMcpMagneticTrip.SelectedItem = tripdevdataInstn.PkupsLabelList.Cast<string>().FirstOrDefault(); //readback
                    break;
            }


        }
        /// <summary>
        /// MCP manufacturer change: refreshes models, then IDs for the selected model, then the
        /// function, then the settings for the selected ID.
        /// </summary>
        public void TripDevMCPMfrChanged(string mfr)
        {
            SetTripDevMCPModel(mfr);
            SetTripDevMCPID(GetTripModel());
            SetTripDevMCPFunction(FunctionType.PHASE);
            SetMCPFunctionGB(FunctionType.PHASE, GetTripID());
        }
        /// <summary>
        /// MCP model change: refreshes the IDs and then the settings for the ID now selected.
        /// </summary>
        public void TripDevMCPModelChanged(string model)
        {
            SetTripDevMCPID(model);
            SetTripDevMCPFunction(FunctionType.PHASE);
            SetMCPFunctionGB(FunctionType.PHASE, GetTripID());
        }
        /// <summary>
        /// Uses the ID passed in directly, where the other MCP cascades read it back through
        /// GetTripID.
        /// </summary>
        public void TripDevMCPIDChanged(string id)
        {
            SetTripDevMCPFunction(FunctionType.PHASE);
            SetMCPFunctionGB(FunctionType.PHASE, id);
        }
        #endregion //motorcprot

        #region tripdevtm
        /// <summary>
        /// Thermal-magnetic cascade. It writes the same grid cells (3, 2) and (3, 3) and the same
        /// etLvcb fields as the MCP setters, but takes its lists from the TM lookups.
        /// </summary>
        public void TripDevTMCellChanged()
        {
            SetTripDevTMMfr();
            SetTripDevTMModel(GetTripMfr());
            SetTripDevTMID(GetTripModel());
            SetTripDevTMFunction(FunctionType.PHASE);
            SetTMFunctionGB(FunctionType.PHASE);
        }
        /// <summary>
        /// TM manufacturers go into cell (3, 2) with the first selected and copied to
        /// TripDeviceMFR.
        /// </summary>
        public void SetTripDevTMMfr()
        {
            StringCollection sc = lvcbMapping.TripDevTMMfr();
            gridControl1[3, 2].ChoiceList = sc;
            gridControl1[3, 2].Text = Helper.ConvertCollectionToStringList(sc).FirstOrDefault();
            if (m_ezLVCB != null)
                m_ezLVCB.etLvcb.TripDeviceMFR = gridControl1[3, 2].Text;
        }
        /// <summary>
        /// TM models of the given manufacturer go into cell (3, 3) with the first selected and
        /// copied to TripDeviceModel.
        /// </summary>
        public void SetTripDevTMModel(string mfr)
        {
            StringCollection sc = lvcbMapping.TripDevTMModel(mfr);
            gridControl1[3, 3].ChoiceList = sc;
            gridControl1[3, 3].Text = Helper.ConvertCollectionToStringList(sc).FirstOrDefault();
            if (m_ezLVCB != null)
                m_ezLVCB.etLvcb.TripDeviceModel = gridControl1[3, 3].Text;
        }
        #endregion
        #endregion


        #endregion //IETAPBreakerCtrl
    }

}

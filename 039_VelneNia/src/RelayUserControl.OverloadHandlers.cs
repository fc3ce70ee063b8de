/*
 * Handles the relay control's OL and OC input events and copies each value the user picks into the
 * mapping stored in m_Mapping_Dict under the key m_PtwRelay. Most handlers do the same steps:
 * check that the key exists, fetch the mapping, call one of its setters, and store it back under
 * the same key. The instantaneous-range handler also rebuilds the trip and delay inputs from the
 * relay library's level-1 range data, showing a combo box for discrete values or a numeric up-down
 * for continuous ones. Up-down values reach the mapping through Click, Validating or ValueChanged
 * handlers, and negative values are skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DraleLix;

namespace VelneNia
{
    public partial class RelayUserControl : UserControl
    {
        /// <summary>
        /// Runs when the user commits an instantaneous range. It stores the range text on the
        /// mapping, finds the pickup entry with the same range text, and rebuilds the trip input
        /// from it. It then rebuilds the delay input from the single delay entry and writes the
        /// starting trip and delay values back.
        /// </summary>
        private void cmbOLInstnTripRange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Returns early if the sender is not a ComboBox, if nothing is selected, or if ocr is
            // null, so the controls and the mapping stay as they were.
            if (!(sender is ComboBox)) return;
            var instnCmb = sender as ComboBox;
            if (instnCmb.SelectedItem == null) return;
            if (ocr == null) return;
            var rangetext = instnCmb.SelectedItem.ToString();
            // The range data is always read from the first level, whatever level the mapping is
            // on; the enum value is cast to an int to index RelayOLLevels.
            var curlevel = OCLevel.OCLEVEL1;
            var olLevels = librelay.RelayOLLevels[(int)curlevel];
            var curFunction =
                Helper.OLRFunction_Dict.FindKeyFromValue<OLRFunction, string>(GetFunction());
            // The range is saved before the lookups below, so the mapping keeps the new range text
            // even when a later return stops the method before the trip or delay value is set.
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                // m_NorritixRelay is assigned only here. The later writes to it are guarded by the
                // same ContainsKey test, so in those writes it holds the mapping fetched during
                // this call.
                m_NorritixRelay = m_Mapping_Dict[m_PtwRelay];
                m_NorritixRelay.SetOLInstnsPickupRange(OLRFunction.Instant, rangetext);
                m_Mapping_Dict[m_PtwRelay] = m_NorritixRelay;
            }
            var instntextlist = new List<string>();
            var olInstnsrelay = olLevels.OLInstns;
            // A relay with no instantaneous data keeps its old trip and delay controls unchanged.
            if (olInstnsrelay == null)
            {
                return; 
            }
            // Matches the entry by the exact range text shown in the combo box. SingleOrDefault
            // gives null when no entry matches and throws when two entries share the same text, so
            // range texts must be unique.
            var rPickup = olInstnsrelay.Instantn.PickupClass.SingleOrDefault(r => ((IRange)r.PickupRange).RangeText == rangetext);
            if (rPickup == null)
            {
                return; 
            }
            // A continuous pickup gets an up-down limited to the entry's range. For example, Min
            // 1, Max 10 and Step 0.5 allow 1, 1.5 and so on up to 10, and a current value outside
            // the new limits is moved to the nearest limit.
            if (rPickup.PikupType == DiscreteContinuous.eDCContinuous)
            {
                cmbOLInstnsTrip.Visible = false;
                updownOLInstnasTrip.Visible = true;
                updownOLInstnasTrip.Minimum = (decimal)((IRange)rPickup.PickupRange).Min;
                updownOLInstnasTrip.Maximum = (decimal)((IRange)rPickup.PickupRange).Max;
                updownOLInstnasTrip.Increment = (decimal)rPickup.PickupRange.Step;
                if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                {
                    // The pickup stored is the up-down's value after the new limits were applied,
                    // so the mapping matches what the control shows.
                    rangetext = updownOLInstnasTrip.Value.ToString();
                    m_NorritixRelay.SetOLInstnsPickup(OLRFunction.Instant, rangetext);
                    m_Mapping_Dict[m_PtwRelay] = m_NorritixRelay;
                }
            }
            else
            {
                // A discrete pickup gets a combo box filled with the entry's listed values, and
                // the up-down is hidden.
                cmbOLInstnsTrip.Visible = true;
                updownOLInstnasTrip.Visible = false;
                foreach (var lisitem in rPickup.Pickup)
                {
                    instntextlist.Add(lisitem);
                }
                // A new list is bound each time, so values from an earlier range never stay in the
                // combo box.
                cmbOLInstnsTrip.DataSource = instntextlist;
                if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                {
                    if (cmbOLInstnsTrip.SelectedItem != null)
                    {
                        rangetext = cmbOLInstnsTrip.SelectedItem.ToString();
                    }
                    if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                    {
                        // The value stored is the combo box's displayed text after the new list
                        // was bound, which is the starting trip value for the new range.
                        rangetext = cmbOLInstnsTrip.Text.ToString();
                        m_NorritixRelay.SetOLInstnsPickup(OLRFunction.Instant, rangetext);
                        m_Mapping_Dict[m_PtwRelay] = m_NorritixRelay;
                    }
                }
            }
            // SingleOrDefault with no condition takes the only delay entry; it gives null when
            // DelayClass is empty and throws when it has more than one entry. The delay does not
            // depend on the chosen range.
            var instndelayPickup = olInstnsrelay.Instantn.DelayClass.SingleOrDefault();
            if (instndelayPickup == null)
            {
                // With no delay entry the delay controls keep their earlier type, limits and
                // items.
                return;
            }
            // Uses the same continuous-or-discrete choice as the trip input, this time on the
            // delay up-down and the delay combo box.
            if (instndelayPickup.PikupType == DiscreteContinuous.eDCContinuous)
            {
                cmbOLInstDelay.Visible = false;
                updownOLInstDelay.Visible = true;
                updownOLInstDelay.Minimum = (decimal)((IRange)instndelayPickup.PickupRange).Min;
                updownOLInstDelay.Maximum = (decimal)((IRange)instndelayPickup.PickupRange).Max;
                updownOLInstDelay.Increment = (decimal)instndelayPickup.PickupRange.Step;
                if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                {
                    rangetext = updownOLInstDelay.Value.ToString();
                    m_NorritixRelay.SetOLInstnsDelay(OLRFunction.Instant, rangetext);
                    m_Mapping_Dict[m_PtwRelay] = m_NorritixRelay;
                }
            }
            else
            {
                cmbOLInstDelay.Visible = true;
                updownOLInstDelay.Visible = false;
                var delaytextlist = new List<string>();
                foreach (var lisitem in instndelayPickup.Pickup)
                {
                    delaytextlist.Add(lisitem);
                }
                // Binding a new list replaces any earlier delay values, and the text shown
                // afterwards is stored as the delay.
                cmbOLInstDelay.DataSource = delaytextlist;
                if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                {
                    if (cmbOLInstDelay.SelectedItem != null)
                    {
                        rangetext = cmbOLInstDelay.SelectedItem.ToString();
                    }
                    if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                    {
                        rangetext = cmbOLInstDelay.Text.ToString();
                        m_NorritixRelay.SetOLInstnsDelay(OLRFunction.Instant, rangetext);
                        m_Mapping_Dict[m_PtwRelay] = m_NorritixRelay;
                    }
                }
            }
        }
        /// <summary>
        /// Stores the selected ground trip value as the ground pickup text. It does nothing when
        /// nothing is selected or when the relay has no mapping.
        /// </summary>
        private void cmbOLGroundTrip_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                if (cmbOLGroundTrip.SelectedItem != null)
                {
                    var mapping = m_Mapping_Dict[m_PtwRelay];
                    mapping.SetOLGroundPickup(OLRFunction.Ground, cmbOLGroundTrip.SelectedItem.ToString());
                    m_Mapping_Dict[m_PtwRelay] = mapping;
                }
            }
        }
        private void updownOLGroundTrip_ValueChanged(object sender, EventArgs e)
        {
           
        }

        private void updownGroundDelay_ValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Stores the selected ground delay text on the mapping for the Ground function.
        /// </summary>
        private void cmbOLGroundDelay_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                if (cmbOLGroundDelay.SelectedItem != null)
                {
                    var mapping = m_Mapping_Dict[m_PtwRelay];
                    mapping.SetOLGroundDelay(OLRFunction.Ground, cmbOLGroundDelay.SelectedItem.ToString());
                    m_Mapping_Dict[m_PtwRelay] = mapping;
                }
            }
        }
        /// <summary>
        /// Stores the delay picked from the instantaneous delay combo box. The range handler above
        /// writes the same setting when it rebuilds this list.
        /// </summary>
        private void cmbOLInstDelay_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                if (cmbOLInstDelay.SelectedItem != null)
                {
                    var mapping = m_Mapping_Dict[m_PtwRelay];
                    mapping.SetOLInstnsDelay(OLRFunction.Instant, cmbOLInstDelay.SelectedItem.ToString());
                    m_Mapping_Dict[m_PtwRelay] = mapping;
                }
            }
        }
        private void updownOLInstDelay_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the OC check box state for the mapping's current level and OCR function, so the
        /// setting applies only to that level and function.
        /// </summary>
        private void chkOverCurrent_Click(object sender, EventArgs e)
        {
            if (chkOverCurrent != null && m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                var mapping = m_Mapping_Dict[m_PtwRelay];
                mapping.SetOverCurrentBool(mapping.OCLevelCurInt, mapping.FunctionOCR, chkOverCurrent.Checked);
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }

        /// <summary>
        /// Stores the instantaneous check box state for the mapping's current level and OCR
        /// function.
        /// </summary>
        private void chkInstantn_Click(object sender, EventArgs e)
        {
            if (chkOverCurrent != null && m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                var mapping = m_Mapping_Dict[m_PtwRelay];
                mapping.SetInstnBool(mapping.OCLevelCurInt, mapping.FunctionOCR, chkInstantn.Checked);
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }
        /// <summary>
        /// Stores the thermal check state only when the mapping's OL function is Thermal. For any
        /// other function the box is unchecked again, so it cannot show as on.
        /// </summary>
        private void chkOLThermal_Click(object sender, EventArgs e)
        {
            if (chkOLThermal != null && m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                var mapping = m_Mapping_Dict[m_PtwRelay];
                // Without an OL function nothing is stored and the box keeps whatever state the
                // click gave it.
                if (mapping.FunctionOL == null) return;
                var curfunction =
                    Helper.OLRFunction_Dict.FindKeyFromValue<OLRFunction, string>(mapping.FunctionOL);
                if (curfunction == OLRFunction.Thermal)
                {
                    mapping.SetOLThermalBool(OLRFunction.Thermal, chkOLThermal.Checked);
                }
                else
                {
                    chkOLThermal.Checked = false;
                }
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }
        /// <summary>
        /// Stores the instantaneous state only when the OL function is Instant; for any other
        /// function the box is unchecked.
        /// </summary>
        private void chkOLInstns_Click(object sender, EventArgs e)
        {
            if (chkOLInstns != null && m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                var mapping = m_Mapping_Dict[m_PtwRelay];
                if (mapping.FunctionOL == null) return;
                var curfunction =
                    Helper.OLRFunction_Dict.FindKeyFromValue<OLRFunction, string>(mapping.FunctionOL);
                if (curfunction == OLRFunction.Instant)
                {
                    mapping.SetOLInstantBool(OLRFunction.Instant, chkOLInstns.Checked);
                }
                else
                {
                    chkOLInstns.Checked = false;
                }
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }
        /// <summary>
        /// Stores the ground state only when the OL function is Ground; for any other function the
        /// box is unchecked.
        /// </summary>
        private void chkOLGround_Click(object sender, EventArgs e)
        {
            if (chkOLGround != null && m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                var mapping = m_Mapping_Dict[m_PtwRelay];
                if (mapping.FunctionOL == null) return;
                var curfunction = 
                    Helper.OLRFunction_Dict.FindKeyFromValue<OLRFunction, string>(mapping.FunctionOL);
                if (curfunction == OLRFunction.Ground)
                {
                    mapping.SetOLGroundBool(OLRFunction.Ground, chkOLGround.Checked);
                }
                else
                {
                    chkOLGround.Checked = false;
                }
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }
        private void updownOLInstnasTrip_ValueChanged(object sender, EventArgs e)
        {
      
        }

        /// <summary>
        /// Stores the thermal trip value as text each time it changes. A negative value is not
        /// stored.
        /// </summary>
        private void updownThermalTrip_ValueChanged(object sender, EventArgs e)
        {
            if (updownThermalTrip.Value < 0)
            {
                return;
            }
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                var mapping = m_Mapping_Dict[m_PtwRelay];
                mapping.SetOLThermalPickup(OLRFunction.Thermal, updownThermalTrip.Value.ToString());
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }

        /// <summary>
        /// Stores the time dial when the up-down is clicked. The Validating handler below does the
        /// same thing when focus leaves the control, which covers typed values.
        /// </summary>
        private void updownOCPickUpTimeDial1_Click(object sender, EventArgs e)
        {
            if (updownOCPickUpTimeDial1.Value < 0)
            {
                return;
            }
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                // The property is set through the dictionary indexer, so the stored value is a
                // reference type. The mapping is therefore updated both through this property and
                // through SetOCTimeDial for the current level and function.
                m_Mapping_Dict[m_PtwRelay].OCTimeDial = updownOCPickUpTimeDial1.Value.ToString();
                var mapping = m_Mapping_Dict[m_PtwRelay];
                mapping.SetOCTimeDial(mapping.OCLevelCurInt, mapping.FunctionOCR, updownOCPickUpTimeDial1.Value.ToString());
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }

        /// <summary>
        /// Stores the OC pickup both on the OCPickup property and through SetOCPickup for the
        /// current level and function.
        /// </summary>
        private void updownOCPickUp1_Click(object sender, EventArgs e)
        {
            if (updownOCPickUp1.Value < 0)
            {
                return;
            }
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                m_Mapping_Dict[m_PtwRelay].OCPickup = updownOCPickUp1.Value.ToString();
                var mapping = m_Mapping_Dict[m_PtwRelay];
                mapping.SetOCPickup(mapping.OCLevelCurInt, mapping.FunctionOCR, updownOCPickUp1.Value.ToString());
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }

        /// <summary>
        /// Stores the instantaneous pickup both on the InstPickUp property and through
        /// SetInstnPickup for the current level and function.
        /// </summary>
        private void updownInstnsPickUp1_Click(object sender, EventArgs e)
        {
            if (updownInstnsPickUp1.Value < 0)
            {
                return;
            }
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                m_Mapping_Dict[m_PtwRelay].InstPickUp = updownInstnsPickUp1.Value.ToString();
                var mapping = m_Mapping_Dict[m_PtwRelay];
                mapping.SetInstnPickup(mapping.OCLevelCurInt, mapping.FunctionOCR, updownInstnsPickUp1.Value.ToString());
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }

        /// <summary>
        /// Stores the instantaneous delay both on the InstDelay property and through SetInstnDelay
        /// for the current level and function.
        /// </summary>
        private void updownInstnDelay_Click(object sender, EventArgs e)
        {
            if (updownInstnDelay.Value < 0)
            {
                return;
            }
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                m_Mapping_Dict[m_PtwRelay].InstDelay = updownInstnDelay.Value.ToString();
                var mapping = m_Mapping_Dict[m_PtwRelay];
                mapping.SetInstnDelay(mapping.OCLevelCurInt, mapping.FunctionOCR, updownInstnDelay.Value.ToString());
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }

        /// <summary>
        /// Stores the ground delay from the up-down, which is the same setting the ground delay
        /// combo box writes.
        /// </summary>
        private void updownOLGroundDelay_Click(object sender, EventArgs e)
        {
            if (updownOLGroundDelay.Value < 0)
            {
                return;
            }
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                var mapping = m_Mapping_Dict[m_PtwRelay];
                mapping.SetOLGroundDelay(OLRFunction.Ground, updownOLGroundDelay.Value.ToString());
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }

        /// <summary>
        /// Stores the instantaneous delay from the up-down, which is the setting the range handler
        /// writes when the delay range is continuous.
        /// </summary>
        private void updownOLInstDelay_Click(object sender, EventArgs e)
        {
            if (updownOLInstDelay.Value < 0)
            {
                return;
            }
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                var mapping = m_Mapping_Dict[m_PtwRelay];
                mapping.SetOLInstnsDelay(OLRFunction.Instant, updownOLInstDelay.Value.ToString());
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }

        private void updownOCPickUpTimeDial1_Validated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Repeats the Click handler's steps when focus leaves the control, so a typed time dial is
        /// stored too. e.Cancel is never set, so focus is never held here.
        /// </summary>
        private void updownOCPickUpTimeDial1_Validating(object sender, CancelEventArgs e)
        {
            if (updownOCPickUpTimeDial1.Value < 0)
            {
                return;
            }
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                m_Mapping_Dict[m_PtwRelay].OCTimeDial = updownOCPickUpTimeDial1.Value.ToString();
                var mapping = m_Mapping_Dict[m_PtwRelay];
                mapping.SetOCTimeDial(mapping.OCLevelCurInt, mapping.FunctionOCR, updownOCPickUpTimeDial1.Value.ToString());
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }

        /// <summary>
        /// Stores the typed instantaneous delay on leaving the control, the same as
        /// updownInstnDelay_Click.
        /// </summary>
        private void updownInstnDelay_Validating(object sender, CancelEventArgs e)
        {
           if (updownInstnDelay.Value < 0)
            {
                return;
            }
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                m_Mapping_Dict[m_PtwRelay].InstDelay = updownInstnDelay.Value.ToString();
                var mapping = m_Mapping_Dict[m_PtwRelay];
                mapping.SetInstnDelay(mapping.OCLevelCurInt, mapping.FunctionOCR, updownInstnDelay.Value.ToString());
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }

        /// <summary>
        /// Stores the typed OC pickup on leaving the control, the same as updownOCPickUp1_Click.
        /// </summary>
        private void updownOCPickUp1_Validating(object sender, CancelEventArgs e)
        {
           if (updownOCPickUp1.Value < 0)
            {
                return;
            }
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                m_Mapping_Dict[m_PtwRelay].OCPickup = updownOCPickUp1.Value.ToString();
                var mapping = m_Mapping_Dict[m_PtwRelay];
                mapping.SetOCPickup(mapping.OCLevelCurInt, mapping.FunctionOCR, updownOCPickUp1.Value.ToString());
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }

        /// <summary>
        /// Stores the typed instantaneous pickup on leaving the control, the same as
        /// updownInstnsPickUp1_Click.
        /// </summary>
        private void updownInstnsPickUp1_Validating(object sender, CancelEventArgs e)
        {
           if (updownInstnsPickUp1.Value < 0)
            {
                return;
            }
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                m_Mapping_Dict[m_PtwRelay].InstPickUp = updownInstnsPickUp1.Value.ToString();
                var mapping = m_Mapping_Dict[m_PtwRelay];
                mapping.SetInstnPickup(mapping.OCLevelCurInt, mapping.FunctionOCR, updownInstnsPickUp1.Value.ToString());
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }

        /// <summary>
        /// Stores the typed instantaneous delay on leaving the control. A negative value returns
        /// without storing and without cancelling validation.
        /// </summary>
        private void updownOLInstDelay_Validating(object sender, CancelEventArgs e)
        {
         if (updownOLInstDelay.Value < 0)
            {
                return;
            }
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                var mapping = m_Mapping_Dict[m_PtwRelay];
                mapping.SetOLInstnsDelay(OLRFunction.Instant, updownOLInstDelay.Value.ToString());
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }

        /// <summary>
        /// Stores the typed instantaneous trip value on leaving the control, using the same setter
        /// as the discrete combo box.
        /// </summary>
        private void updownOLInstnasTrip_Validating(object sender, CancelEventArgs e)
        {
          if (updownOLInstnasTrip.Value < 0)
            {
                return;
            }
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                var mapping = m_Mapping_Dict[m_PtwRelay];
                mapping.SetOLInstnsPickup(OLRFunction.Instant, updownOLInstnasTrip.Value.ToString());
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }

        /// <summary>
        /// Stores the instantaneous trip value when the up-down is clicked, the same as the
        /// Validating handler above.
        /// </summary>
        private void updownOLInstnasTrip_Click(object sender, EventArgs e)
        {
            if (updownOLInstnasTrip.Value < 0)
            {
                return;
            }
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                var mapping = m_Mapping_Dict[m_PtwRelay];
                mapping.SetOLInstnsPickup(OLRFunction.Instant, updownOLInstnasTrip.Value.ToString());
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }

        /// <summary>
        /// Stores the typed ground trip value on leaving the control; the ground trip combo box
        /// writes the same setting.
        /// </summary>
        private void updownOLGroundTrip_Validating(object sender, CancelEventArgs e)
        {
          if (updownOLGroundTrip.Value < 0)
            {
                return;
            }
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                var mapping = m_Mapping_Dict[m_PtwRelay];
                mapping.SetOLGroundPickup(OLRFunction.Ground, updownOLGroundTrip.Value.ToString());
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }

        /// <summary>
        /// Stores the typed ground delay on leaving the control, the same as
        /// updownOLGroundDelay_Click.
        /// </summary>
        private void updownOLGroundDelay_Validating(object sender, CancelEventArgs e)
        {
           if (updownOLGroundDelay.Value < 0)
            {
                return;
            }
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                var mapping = m_Mapping_Dict[m_PtwRelay];
                mapping.SetOLGroundDelay(OLRFunction.Ground, updownOLGroundDelay.Value.ToString());
                m_Mapping_Dict[m_PtwRelay] = mapping;
            }
        }

        /// <summary>
        /// Stores the selected discrete instantaneous trip value. The range handler fills this list
        /// and writes its starting value.
        /// </summary>
        private void cmbOLInstnsTrip_SelectionChangeCommitted(object sender, EventArgs e)
        {
              if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                if (cmbOLInstnsTrip.SelectedItem != null)
                {
                    var mapping = m_Mapping_Dict[m_PtwRelay];
                    mapping.SetOLInstnsPickup(OLRFunction.Instant, cmbOLInstnsTrip.SelectedItem.ToString());
                    m_Mapping_Dict[m_PtwRelay] = mapping;
                }
            }
        }

        private void cmbThermalCurveType_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and is disposed only on an explicit
            // Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

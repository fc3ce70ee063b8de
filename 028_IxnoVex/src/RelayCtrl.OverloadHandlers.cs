/*
 * These are the event handlers of the RelayCtrl user control. They copy edits from the ground and
 * instantaneous pickup controls, the delay controls and the enable check boxes into
 * relayAutoMapping, and Copy and Paste move settings from one relay object to another. The two
 * range handlers look up the chosen range text among the level-1 pickup classes. They then show
 * either a numeric up-down (continuous range) or a combo box (discrete list), adjust the stored
 * pickup to fit, and write the range and pickup back. Most writes happen only when m_ezRelay is
 * set. Paste needs an earlier Copy and rebuilds the dependent choice lists in order before it
 * restores the function values.
 */
using IxnoVex;
using DraleLix;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
namespace IxnoVex
{ 
    public partial class RelayCtrl : UserControl
    {
        /// <summary>
        /// Runs when the user commits a new ground pickup range. It swaps the ground trip editor to
        /// match the range kind and keeps the stored pickup inside the new range.
        /// </summary>
        private void cmbOLGroundTripRange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A sender that is not a ComboBox ends the handler before any state is read or
            // written.
            if (!(sender is ComboBox comboBox))
            {
                return;
            }

            ComboBox ctrl = sender as ComboBox;
            if (ctrl.SelectedItem == null)
            {
                return;
            }

            // When ocr is null, the handler returns before the mapping or any control is touched.
            if (ocr == null)
            {
                return;
            }
            Helper.OLRFunction_Dict.FindKeyFromValue<OLRFunction, string>(GetFunction());

            // The level is always OCLEVEL1, cast to short to index RelayOLLevels, so only the
            // first level's ground settings decide the available ranges.
            OCLevel cMOCLEVEL = OCLevel.OCLEVEL1;
            OCLevels curlevel = relayAutoMapping.RelayOLLevels[(short)cMOCLEVEL];
            OLRFunction function = Helper.OLRFunction_Dict.FindKeyFromValue<OLRFunction, string>(GetFunction());
            string tripRange = ctrl.SelectedItem.ToString();
            string rett = relayAutoMapping.GetOLGroundPickup(OLRFunction.Ground);
            string delay = relayAutoMapping.GetOLGroundDelay(OLRFunction.Ground);
            // The range is saved here, before the lookup below. It stays saved even when a later
            // guard returns early.
            relayAutoMapping.SetOLGroundPickupRange(OLRFunction.Ground, tripRange);
            List<string> instnCtrlList = new List<string>();
            // A level with no ground settings has nothing to configure, so the handler leaves with
            // only the range written.
            IRelayOLGround rLGround = curlevel.OLGround;
            if (rLGround == null)
            {
                return;
            }
            IOLInstantn iginst = null;
            iginst = rLGround.Instantn;
            iginst.PickupClass.FirstOrDefault((IOLPickupRangePickup r) => r.PickupRange.RangeText == tripRange);
            // Matching is exact, case-sensitive string equality between RangeText and the selected
            // item's text, and the first match wins. If nothing matches, the editors stay as they
            // are.
            IOLPickupRangePickup pickupItem = iginst.PickupClass.FirstOrDefault((IOLPickupRangePickup r) => r.PickupRange.RangeText == tripRange);
            if (pickupItem == null)
            {
                return;
            }
            // The currently stored ground pickup is the candidate to keep across the range change.
            // It may be replaced below if the new range cannot hold it.
            string tripValue = this.relayAutoMapping.GetOLGroundPickup(OLRFunction.Ground);
            // Continuous range: the up-down takes Min, Max and Step from the range. For example,
            // Min 0.5, Max 10 and Step 0.5 allow 0.5, 1.0 … 10.
            if (pickupItem.PikupType == DiscreteContinuous.Continuous)
            {
                this.cmbOLGroundTrip.Visible = false;
                this.updownOLGroundTrip.Visible = true;
                this.updownOLGroundTrip.Minimum = (decimal)pickupItem.PickupRange.Min;
                this.updownOLGroundTrip.Maximum = (decimal)pickupItem.PickupRange.Max;
                this.updownOLGroundTrip.Increment = (decimal)pickupItem.PickupRange.Step;
                // Decimal.TryParse writes 0 to val when parsing fails, so unparsable stored text
                // reaches the range check as 0, not as -1.
                decimal val = -1;
                Decimal.TryParse(tripValue, out val);
                if (val != -1)
                {
                    // An in-range value is shown as is. For a stored "12" against Max 10,
                    // tripValue becomes the up-down's own Value, which WinForms has already pulled
                    // inside [Minimum, Maximum] when the bounds were set.
                    if (val >= this.updownOLGroundTrip.Minimum && val <= this.updownOLGroundTrip.Maximum)
                    {
                        this.updownOLGroundTrip.Value = val;
                    }
                    else
                    {
                        tripValue = this.updownOLGroundTrip.Value.ToString();
                    }
                }
            }
            else if (pickupItem.PikupType == DiscreteContinuous.Discrete)
            {
                this.updownOLGroundTrip.Visible = false;
                cmbOLGroundTrip.Visible = true;
                cmbOLGroundTrip.DataSource = pickupItem.Pickup;
                // The stored text is kept only if it appears exactly in the list. Otherwise the
                // first entry is used, or null when the list is empty.
                if (pickupItem.Pickup.Contains(tripValue))
                {
                    cmbOLGroundTrip.SelectedItem = tripValue;
                }
                else
                {
                    tripValue = pickupItem.Pickup.FirstOrDefault();
                }
            }
            // With no relay bound, the adjusted pickup is not committed, although the range saved
            // earlier remains.
            if (m_ezRelay == null)
            {
                return;
            }
            // The range and the adjusted pickup are written together, so the stored pickup always
            // belongs to the range just chosen.
            relayAutoMapping.SetOLGroundPickupRange(OLRFunction.Ground, tripRange);
            relayAutoMapping.SetOLGroundPickup(OLRFunction.Ground, tripValue);
        }
        /// <summary>
        /// Mirrors the ground range handler for the instantaneous controls (cmbOLInstnsTrip and
        /// updownOLInstnasTrip). Range and pickup are written under OLRFunction.Instant.
        /// </summary>
        private void cmbOLInstnTripRange_SelectionChangeCommitted(object sender, EventArgs e)
        {

            if (!(sender is ComboBox comboBox))
            {
                return;
            }

            ComboBox ctrl = sender as ComboBox;
            if (ctrl.SelectedItem == null)
            {
                return;
            }

            if (ocr == null)
            {
                return;
            }
            Helper.OLRFunction_Dict.FindKeyFromValue<OLRFunction, string>(GetFunction());

            OCLevel cMOCLEVEL = OCLevel.OCLEVEL1;
            OCLevels curlevel = relayAutoMapping.RelayOLLevels[(short)cMOCLEVEL];
            OLRFunction function = Helper.OLRFunction_Dict.FindKeyFromValue<OLRFunction, string>(GetFunction());
            string tripRange = ctrl.SelectedItem.ToString();
            string rett = relayAutoMapping.GetOLInstnsPickup(OLRFunction.Thermal);
            string delay = relayAutoMapping.GetOLInstnsDelay(OLRFunction.Thermal);
            this.relayAutoMapping.SetOLInstnsPickupRange(OLRFunction.Instant, tripRange);
            List<string> instnCtrlList = new List<string>();
            // A level with no instantaneous settings ends the handler after the range write above.
            IRelayOLInstns irela = curlevel.OLInstns;
            if (irela == null)
            {
                return;
            }
            IOLInstantn igi = null;
            igi = irela.Instantn;
            igi.PickupClass.FirstOrDefault((IOLPickupRangePickup r) => r.PickupRange.RangeText == tripRange);
            // Same exact RangeText match as the ground handler; the first matching pickup class is
            // used.
            IOLPickupRangePickup pickupItem = igi.PickupClass.FirstOrDefault((IOLPickupRangePickup r) => r.PickupRange.RangeText == tripRange);
            if (pickupItem == null)
            {
                return;
            }
            // The stored instantaneous pickup is the value to keep if the new range allows it.
            string tripValue = this.relayAutoMapping.GetOLInstnsPickup(OLRFunction.Instant);
            if (pickupItem.PikupType == DiscreteContinuous.Continuous)
            {
                this.cmbOLInstnsTrip.Visible = false;
                this.updownOLInstnasTrip.Visible = true;
                this.updownOLInstnasTrip.Minimum = (decimal)pickupItem.PickupRange.Min;
                this.updownOLInstnasTrip.Maximum = (decimal)pickupItem.PickupRange.Max;
                this.updownOLInstnasTrip.Increment = (decimal)pickupItem.PickupRange.Step;
                // The parse rule matches the ground handler: failed parsing gives 0, and an
                // out-of-range value falls back to the up-down's coerced Value.
                decimal val = -1;
                Decimal.TryParse(tripValue, out val);
                if (val != -1)
                {
                    if (val >= this.updownOLInstnasTrip.Minimum && val <= this.updownOLInstnasTrip.Maximum)
                    {
                        this.updownOLInstnasTrip.Value = val;
                    }
                    else
                    {
                        tripValue = this.updownOLInstnasTrip.Value.ToString();
                    }
                }
            }
            else if (pickupItem.PikupType == DiscreteContinuous.Discrete)
            {
                this.updownOLInstnasTrip.Visible = false;
                cmbOLInstnsTrip.Visible = true;
                cmbOLInstnsTrip.DataSource = pickupItem.Pickup;
                // The stored text is kept only when it is in the new discrete list; otherwise the
                // first entry, or null for an empty list.
                if (pickupItem.Pickup.Contains(tripValue))
                {
                    cmbOLInstnsTrip.SelectedItem = tripValue;
                }
                else
                {
                    tripValue = pickupItem.Pickup.FirstOrDefault();
                }
            }
            if (this.m_ezRelay == null)
            {
                return;
            }
            // Range and pickup are committed together, and only when a relay is bound.
            this.relayAutoMapping.SetOLInstnsPickupRange(OLRFunction.Instant, tripRange);
            this.relayAutoMapping.SetOLInstnsPickup(OLRFunction.Instant, tripValue);
        }
        /// <summary>
        /// Commits a discrete ground pickup chosen from the list filled by the ground range
        /// handler. It needs both a selection and a bound relay.
        /// </summary>
        private void cmbOLGroundTrip_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox ctrl = sender as ComboBox;
            if (ctrl == null)
            {
                return;
            }
            if (ctrl.SelectedItem != null && m_ezRelay != null)
            {                
                relayAutoMapping.SetOLGroundPickup(OLRFunction.Ground, ctrl.SelectedItem.ToString());
            }

            
        }

        private void comboBox8_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Commits the ground delay when the up-down loses focus. The sender must be a
        /// NumericUpDown, and negative values are ignored.
        /// </summary>
        private void updownOLGroundDelay_Validating(object sender, CancelEventArgs e)
        {
            NumericUpDown ctrl= sender as NumericUpDown;
            if (ctrl.Value < 0m)
            {
                return;
            }
            if (m_ezRelay != null)
            {
                // The delay is stored as the decimal's text, for example 0.25m becomes "0.25".
                relayAutoMapping.SetOLGroundDelay(OLRFunction.Ground, ctrl.Value.ToString());
            }
        }

        private void comboBox4_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Commits a discrete instantaneous pickup. The same text goes to m_ezRelay.OCPickup and to
        /// the mapping under OLRFunction.Instant.
        /// </summary>
        private void cmbOLInstnsTrip_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox ctrl = sender as ComboBox;
            if (ctrl == null)
            {
                return;
            }
            if (ctrl.SelectedItem != null && m_ezRelay != null)
            {
                m_ezRelay.OCPickup = ctrl.SelectedItem.ToString();
                relayAutoMapping.SetOLInstnsPickup(OLRFunction.Instant, ctrl.SelectedItem.ToString());
            }


        }

        private void cmbOLInstDelay_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmbOLGroundDelay_SelectedIndexChanged(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// Stores the chosen instantaneous delay text. Nothing is written without a selection or a
        /// bound relay.
        /// </summary>
        private void cmbOLInstDelay_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox ctrl = sender as ComboBox;
            if (ctrl == null)
            {
                return;
            }
            if (ctrl.SelectedItem != null && m_ezRelay != null)
            {
                relayAutoMapping.SetOLInstnsDelay(OLRFunction.Instant, ctrl.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Stores the chosen ground delay text under OLRFunction.Ground, with the same selection
        /// and relay guards.
        /// </summary>
        private void cmbOLGroundDelay_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox ctrl = sender as ComboBox;
            if (ctrl == null)
            {
                return;
            }
            if (ctrl.SelectedItem != null && m_ezRelay != null)
            {
                relayAutoMapping.SetOLGroundDelay(OLRFunction.Ground, ctrl.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Continuous counterpart of cmbOLGroundTrip: on validation it writes the up-down value as
        /// the ground pickup text. Negative values are skipped.
        /// </summary>
        private void updownOLGroundTrip_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            NumericUpDown ctrl = sender as NumericUpDown;

            if (ctrl.Value < 0m)
            {
                return;
            }
            if (m_ezRelay != null)
            {
                relayAutoMapping.SetOLGroundPickup(OLRFunction.Ground, ctrl.Value.ToString());
            }
        }

        /// <summary>
        /// Click is raised by user interaction, not by assigning Checked in code. So only user
        /// toggles reach the mapping, while the group boxes are handled in the CheckedChanged
        /// handlers. The flag is keyed by the relay's current level and its OCR function.
        /// </summary>
        private void chkOverCurrent_Click(object sender, EventArgs e)
        {
            CheckBox ctrl = sender as CheckBox;
            if (m_ezRelay != null)
            {
                relayAutoMapping.SetOverCurrentBool(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR, ctrl.Checked);
            }
        }

        /// <summary>
        /// Writes a non-negative up-down value as text straight to m_ezRelay.OCPickup, without
        /// going through relayAutoMapping.
        /// </summary>
        private void numericUpDown1_Validating(object sender, CancelEventArgs e)
        {
            NumericUpDown ctrl = sender as NumericUpDown;
            if (ctrl.Value < 0m)
            {
                return;
            }
            if (ctrl.Value < 0m)
            {
                return;
            }
            if (m_ezRelay != null)
            {
                m_ezRelay.OCPickup = ctrl.Value.ToString();
            }
        }

        /// <summary>
        /// Writes the selected item's text to m_ezRelay.OCPickup when there is a selection and a
        /// bound relay.
        /// </summary>
        private void comboBox2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox ctrl = sender as ComboBox;
            if (ctrl == null)
            {
                return;
            }
            if (ctrl.SelectedItem != null && m_ezRelay != null)
            {
                m_ezRelay.OCPickup = ctrl.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Each CheckedChanged handler passes one check box and its matching group box to
        /// Helper.ManageCheckGroupBox.
        /// </summary>
        private void chkOverCurrent_CheckedChanged(object sender, EventArgs e)
        {
            Helper.ManageCheckGroupBox(chkOverCurrent, gpOverCurrent);
        }

        private void chkInstantn_CheckedChanged(object sender, EventArgs e)
        {
            Helper.ManageCheckGroupBox(chkInstantn, gpInstantan);
        }

        private void chkOLThermal_CheckedChanged(object sender, EventArgs e)
        {
            Helper.ManageCheckGroupBox(chkOLThermal, gbThermal);
        }

        private void chkOLInstns_CheckedChanged(object sender, EventArgs e)
        {
            Helper.ManageCheckGroupBox(chkOLInstns, gbOLInstns);
        }

        private void chkOLGround_CheckedChanged(object sender, EventArgs e)
        {
            Helper.ManageCheckGroupBox(chkOLGround, gbOLGround);
        }

        /// <summary>
        /// Same pattern as the over-current click: the flag is keyed by level and OCR function.
        /// </summary>
        private void chkInstantn_Click(object sender, EventArgs e)
        {
            CheckBox ctrl = sender as CheckBox;
            if (m_ezRelay != null)
            {
                relayAutoMapping.SetInstnBool(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR, ctrl.Checked);
            }
        }

        /// <summary>
        /// The thermal, instantaneous and ground enable flags are keyed only by FunctionOLR, with
        /// no level argument, unlike the two over-current flags above.
        /// </summary>
        private void chkOLThermal_Click(object sender, EventArgs e)
        {
            CheckBox ctrl = sender as CheckBox;
            if (m_ezRelay != null)
            {
                relayAutoMapping.SetOLThermalBool(m_ezRelay.FunctionOLR, ctrl.Checked);
            }
        }

        private void chkOLInstns_Click(object sender, EventArgs e)
        {
            CheckBox ctrl = sender as CheckBox;
            if (m_ezRelay != null)
            {
                relayAutoMapping.SetOLInstantBool(m_ezRelay.FunctionOLR, ctrl.Checked);
            }
        }

        private void chkOLGround_Click(object sender, EventArgs e)
        {
            CheckBox ctrl = sender as CheckBox;
            if (m_ezRelay != null)
            {
                relayAutoMapping.SetOLGroundBool(m_ezRelay.FunctionOLR, ctrl.Checked);
            }
        }
        /// <summary>
        /// Only records m_ezRelay in copy_m_ezRelay. Nothing is read from it until Paste runs.
        /// </summary>
        internal void Copy()
        {
            copy_m_ezRelay = m_ezRelay;
        }
        internal void Paste()
        {
            // Paste does nothing without an earlier Copy, or when source and target share an IID.
            // The IIDs are compared after ToLower, so "AB" and "ab" count as the same relay.
            if (copy_m_ezRelay != null && copy_m_ezRelay.etUniversalRelay.IID.ToLower() != m_ezRelay.etUniversalRelay.IID.ToLower())
            {
                // Identity fields move first, because SetRelayAndLib and the choice-list setters
                // below depend on manufacturer, model, type and level.
                m_ezRelay.etUniversalRelay.Model = copy_m_ezRelay.etUniversalRelay.Model;
                m_ezRelay.etUniversalRelay.Manufacturer = copy_m_ezRelay.etUniversalRelay.Manufacturer;
                m_ezRelay.TypeFunction = copy_m_ezRelay.TypeFunction;
                m_ezRelay.OCLevelStr = copy_m_ezRelay.OCLevelStr;
                relayAutoMapping.SetRelayAndLib(ref m_ezRelay, ref data);
                ResetEtapData();

                // The choice lists are rebuilt in dependency order. Models depend on the
                // manufacturer, types on manufacturer and model, OC levels on all three. Setting a
                // value before its list is filled could fail to select it.
                SetMfrChoiceList(m_ezRelay.etUniversalRelay.Manufacturer);
                SetModelChoiceList(m_ezRelay.etUniversalRelay.Manufacturer);
                SetModel(m_ezRelay.etUniversalRelay.Model);
                SetTypeChoiceList(m_ezRelay.etUniversalRelay.Manufacturer, m_ezRelay.etUniversalRelay.Model);
                SetTypeFunc(m_ezRelay.TypeFunction);

                SetOCChoiceList(m_ezRelay.etUniversalRelay.Manufacturer, m_ezRelay.etUniversalRelay.Model, m_ezRelay.TypeFunction);
                SetOcLevel(m_ezRelay.OCLevelStr);
                SetGroupBox(m_ezRelay.TypeFunction);

                // A relay with no type keeps only the identity fields and lists set above. No
                // function data is pasted.
                if (m_ezRelay.TypeFunction == null)
                {
                    return;
                }
                // Over-current branch. A function value of 0 skips all function settings, and only
                // the export runs.
                if (RelayFunctionType.OVERCURRENT == Helper.RelayFunctionType_Dict.FindKeyFromValue<RelayFunctionType, string>(m_ezRelay.TypeFunction))
                {
                    m_ezRelay.FunctionOCR = copy_m_ezRelay.FunctionOCR;
                    if (m_ezRelay.FunctionOCR != 0)
                    {
                        SetFunction(Helper.OCRFunction_Dict[m_ezRelay.FunctionOCR]);
                        OCRFunction OCRFunctionVal = m_ezRelay.FunctionOCR;
                        if (m_ezRelay.FunctionOCR != 0)
                        {
                            SetOCInst((copy_m_ezRelay.FunctionOCR));
                            // The level property is taken through relayAutoMapping.DeepClone, not
                            // by direct assignment, before the function choice list is rebuilt
                            // from the target relay.
                            m_ezRelay.RelayOCLevelProperty = relayAutoMapping.DeepClone(copy_m_ezRelay.RelayOCLevelProperty);
                            SetFunctionChoiceList(m_ezRelay);
                            // Every value is read from entry 0 of RelayOCLevelProperty at the
                            // chosen function and pushed to its control setter. The range setters
                            // run before the pickup and delay setters, so each value is set after
                            // its range.
                            SetIsOverCurrent(m_ezRelay.RelayOCLevelProperty[0][OCRFunctionVal].OverCurRelay.IsOverCurrent);
                            SetIsInstnt(m_ezRelay.RelayOCLevelProperty[0][OCRFunctionVal].InstantRelay.IsInstantaneous);
                            SetOCCurveTypeName(m_ezRelay.RelayOCLevelProperty[0][OCRFunctionVal].OverCurRelay.CurveType);
                            SetOCPickupRange(m_ezRelay.RelayOCLevelProperty[0][OCRFunctionVal].OverCurRelay.OCPickupRange);
                            SetOCPickup(m_ezRelay.RelayOCLevelProperty[0][OCRFunctionVal].OverCurRelay.OCPickup);
                            SetOCTimeDial(m_ezRelay.RelayOCLevelProperty[0][OCRFunctionVal].OverCurRelay.OCTimeDial);
                            SetInstnPickupRange(m_ezRelay.RelayOCLevelProperty[0][OCRFunctionVal].InstantRelay.InsPickupRange);
                            SetInstnPickup(m_ezRelay.RelayOCLevelProperty[0][OCRFunctionVal].InstantRelay.InstPickUp);
                            SetInstnDelayRange(m_ezRelay.RelayOCLevelProperty[0][OCRFunctionVal].InstantRelay.InstDelayRange);
                            SetInstnDelay(m_ezRelay.RelayOCLevelProperty[0][OCRFunctionVal].InstantRelay.InstDelay);
                            // Refreshes the relay grid after all over-current controls have been
                            // set.
                            gridControlRelay.Update();
                        }
                    }
                    // Exports the mapping once the over-current values are in place.
                    relayAutoMapping.ExportToDictionary();
                }
                // OVERLOAD and OVERLOADINLINE share this branch. The type string maps to a single
                // enum key, so at most one of the two branches runs.
                if (RelayFunctionType.OVERLOAD == Helper.RelayFunctionType_Dict.FindKeyFromValue<RelayFunctionType, string>(m_ezRelay.TypeFunction) || RelayFunctionType.OVERLOADINLINE == Helper.RelayFunctionType_Dict.FindKeyFromValue<RelayFunctionType, string>(m_ezRelay.TypeFunction))
                {
                    m_ezRelay.FunctionOLR = copy_m_ezRelay.FunctionOLR;
                    // Here the level property is cloned before the function check, so it is copied
                    // even when FunctionOLR is 0.
                    m_ezRelay.RelayOLLevelProperty = relayAutoMapping.DeepClone(copy_m_ezRelay.RelayOLLevelProperty);
                    if (m_ezRelay.FunctionOLR != 0)
                    {
                        SetFunction(Helper.OLRFunction_Dict[m_ezRelay.FunctionOLR]);

                        if (m_ezRelay.FunctionOLR != 0)
                        {
                            SetOLInst(m_ezRelay.FunctionOLR);

                            // The function goes enum to name to enum through OLRFunction_Dict to
                            // get the key used for the switch and for indexing the level property.
                            string funcName = Helper.OLRFunction_Dict[m_ezRelay.FunctionOLR];
                            OLRFunction oLRFunction = Helper.OLRFunction_Dict.FindKeyFromValue(funcName);
                            // Only the controls of the selected function are restored. Ground sets
                            // enable, range and pickup; Instant also sets the delay; Thermal sets
                            // enable, curve type, pickup range and pickup.
                            switch (oLRFunction)
                            {
                                case OLRFunction.Ground:
                                    SetIsOLGround(m_ezRelay.RelayOLLevelProperty[0][oLRFunction].GroundOLRelay.IsInstantaneous);
                                    SetOLGroundPickupRange(m_ezRelay.RelayOLLevelProperty[0][oLRFunction].GroundOLRelay.InsPickupRange);
                                    SetOLGroundPickup(m_ezRelay.RelayOLLevelProperty[0][oLRFunction].GroundOLRelay.InstPickUp);
                                    break;
                                case OLRFunction.Instant:
                                    SetIsOLInstns(m_ezRelay.RelayOLLevelProperty[0][oLRFunction].InstantOLRelay.IsInstantaneous);
                                    SetOLInstnPickupRange(m_ezRelay.RelayOLLevelProperty[0][oLRFunction].InstantOLRelay.InsPickupRange);
                                    SetOLInstnsPickup(m_ezRelay.RelayOLLevelProperty[0][oLRFunction].InstantOLRelay.InstPickUp);
                                    SetOLInstantDelay(m_ezRelay.RelayOLLevelProperty[0][oLRFunction].InstantOLRelay.InstDelay);
                                    break;
                                case OLRFunction.Thermal:
                                    SetIsOLThermal(m_ezRelay.RelayOLLevelProperty[0][oLRFunction].ThermalOLRelay.IsOverCurrent);
                                    SetOLThermalCurveTypeName(m_ezRelay.RelayOLLevelProperty[0][oLRFunction].ThermalOLRelay.CurveType);
                                    SetOLThermalPikupRange(m_ezRelay.RelayOLLevelProperty[0][oLRFunction].ThermalOLRelay.OCPickupRange);
                                    SetOLThermalPickup(m_ezRelay.RelayOLLevelProperty[0][oLRFunction].ThermalOLRelay.OCPickup);
                                    break;
                            }

                        }
                        // In this branch the export runs only when FunctionOLR is non-zero.
                        relayAutoMapping.ExportToDictionary();
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose, then lets
        /// UserControl release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

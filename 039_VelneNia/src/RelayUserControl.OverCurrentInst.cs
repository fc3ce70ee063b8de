/*
 * Fills the over-current and overload sections of the relay control from relay library data and
 * from the values stored for the mapped relay. SetOCInst picks one OC level by its level name and
 * takes the phase, ground, negative-sequence, neutral or sensitive-ground function of that level.
 * It then populates a cascade of controls: curve type, then pickup range, then pickup, then time
 * dial, then the instantaneous pickup and delay. SetOLInst1 does the same for the thermal, ground
 * and instant overload functions of the first OL level. Each step binds a list, selects the stored
 * value, and only then looks up the chosen entry, so each later control depends on what the
 * earlier one actually ended up selecting. A range marked Continuous drives a numeric up-down
 * using its Min, Max and Step, while a Discrete one shows a combo box bound to its Pickup list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.SqlServerCe;
using DraleLix;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;


namespace VelneNia
{
    public partial class RelayUserControl : UserControl
    {
        #region Over Current
        /// <summary>
        /// Fills the over-current and instantaneous groups for the function named by ocrfunc at the
        /// level named by GetOcLevel(); nothing changes when that name is empty or the level has no
        /// such function.
        /// </summary>
        public void SetOCInst(OCRFunction ocrfunc)
        {
            // These four calls run before librelay and the level name are read below.
            GetMfr();
            GetModel();

            GetTypeFunc();
            GetFunction();

            List<OCLevels> okrelevels = librelay.RelayOCLevels;
            // levelind stays -1 unless the level name is found, and -1 blocks the lookup that
            // follows.
            int levelind = -1;


            if (!string.IsNullOrEmpty(GetOcLevel()))
            {
                // The level name is mapped back to its key in Helper.OCLevel_Dict, cast to Int16,
                // and passed through its string form into levelind, so the int.TryParse always
                // succeeds. Example: key 2 becomes levelind 2 and selects the third entry of
                // RelayOCLevels.
                Int16 val = (Int16)Helper.OCLevel_Dict.FindKeyFromValue(GetOcLevel());

                int.TryParse(val.ToString(), out levelind);

                // Only a key of -1 skips the level; any other value is used directly as the list
                // index.
                if (levelind != -1)
                {

                    OCLevels curlevel = okrelevels[levelind];

                    List<string> curlist = new List<string>();
                    List<string> pickuplist = new List<string>();
                    ICurveType curveType = null;

                    IOCRFunction func = null;

                    // An ocrfunc value not listed here leaves func null, and the method then ends
                    // without touching any control.
                    switch (ocrfunc)
                    {
                        case OCRFunction.Phase:
                            func = curlevel.Phase;
                            break;
                        case OCRFunction.Ground:
                            func = curlevel.Ground;
                            break;
                        // NegSeq reads the level's NegGround function and SenGround reads its
                        // SeqGround function.
                        case OCRFunction.NegSeq:
                            func = curlevel.NegGround;
                            break;
                        case OCRFunction.Neutral:
                            func = curlevel.Neutral;
                            break;
                        case OCRFunction.SenGround:
                            func = curlevel.SeqGround;
                            break;
                        default:
                            break;
                    }




                    if (func != null)
                    {
                        // When there is no over-current element, the else branch unchecks and
                        // disables the group, and the curve, pickup and time-dial controls keep
                        // whatever they showed before.
                        if (func.IsOverCurrent)
                        {
                            chkOverCurrent.Checked = true;
                            gpOverCurrent.Enabled = true;


                            // Curve names keep the library order and become the curve-type combo's
                            // items.
                            foreach (ICurveType curtype in func.OverCurrent.CurveTypeList)
                            {
                                curlist.Add(curtype.CurveName);
                            }

                            string ss = string.Empty;

                            // The stored curve name is read for the mapped relay's own
                            // OCLevelCurInt and FunctionOCR, not for levelind or ocrfunc.
                            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                            {
                                ETapRelay etrelay = m_Mapping_Dict[m_PtwRelay];
                                ss = etrelay.GetOCCurveType(etrelay.OCLevelCurInt,etrelay.FunctionOCR);
                            }

                            // Clearing DataSource first drops the previous items before this
                            // call's list is bound.
                            cmbOCCurveType.DataSource = null;
                            cmbOCCurveType.DataSource = curlist;

                            // When ss is empty, either because no relay is mapped or because the
                            // stored name is empty, the selection made by binding is kept.
                            if (ss != string.Empty)
                            {
                                cmbOCCurveType.SelectedItem = ss;
                            }

                            // The pickup ranges shown belong to whichever curve is selected now.
                            // That is the stored curve only if its name was found in curlist.
                            if (cmbOCCurveType.SelectedItem != null)
                            {
                                // curlist was built from this same CurveTypeList, so a selected
                                // name always finds an entry; if names repeat, the first match
                                // wins.
                                curveType = func.OverCurrent.CurveTypeList.FirstOrDefault(r => r.CurveName == cmbOCCurveType.SelectedItem.ToString());

                                foreach (PickupRangePickup curpicup in curveType.PickupClass)
                                {
                                    pickuplist.Add(curpicup.PickupRange.RangeText);
                                }
                            }

                            // ss is reused here and now holds the stored pickup range name instead
                            // of the curve name.
                            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                            {
                                ETapRelay etrelay = m_Mapping_Dict[m_PtwRelay];
                                ss = etrelay.GetOCPickupRange(etrelay.OCLevelCurInt,etrelay.FunctionOCR);
                            }

                            cmbOCPkupRange1.DataSource = null;
                            cmbOCPkupRange1.DataSource = pickuplist;

                            // Unlike the curve type, the stored range is applied without an empty
                            // check.
                            cmbOCPkupRange1.SelectedItem = ss;

                            // Both selections are needed because the range is looked up inside the
                            // selected curve's PickupClass.
                            if (cmbOCPkupRange1.SelectedItem != null && cmbOCCurveType.SelectedItem != null)
                            {
                                string range = cmbOCPkupRange1.SelectedItem.ToString();
                                curveType = func.OverCurrent.CurveTypeList.FirstOrDefault(r => r.CurveName == cmbOCCurveType.SelectedItem.ToString());

                                IPickupRangePickup clPickup = curveType.PickupClass.FirstOrDefault(r =>
                                    r.PickupRange.RangeText == range);

                                if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                                {
                                    ETapRelay etrelay = m_Mapping_Dict[m_PtwRelay];
                                    // ss is overwritten once more, now with the stored pickup
                                    // value used by the branches below.
                                    ss = etrelay.GetOCPickup(etrelay.OCLevelCurInt,etrelay.FunctionOCR);
                                }

                                // A PikupType that is neither Continuous nor Discrete leaves both
                                // pickup controls as they were.
                                if (clPickup.PikupType == DiscreteContinuous.Continuous)
                                {
                                    updownOCPickUp1.Visible = true;
                                    cmbOCPickUp1.Visible = false;
                                    // NumericUpDown raises Maximum and clamps Value when Minimum
                                    // is set above them, so the order matters. Example: going from
                                    // 0–10 to 20–50, Minimum=20 first pushes Maximum and Value to
                                    // 20, and then Maximum=50 widens the range.
                                    updownOCPickUp1.Minimum = (decimal)clPickup.PickupRange.Min;
                                    updownOCPickUp1.Maximum = (decimal)clPickup.PickupRange.Max;
                                    updownOCPickUp1.Increment = (decimal)clPickup.PickupRange.Step;

                                    // decimal.TryParse writes 0 into dp when parsing fails, so the
                                    // -1 start value never survives. An empty or non-numeric ss
                                    // becomes 0, which is applied only if the range includes 0.
                                    // Parsing uses the current culture.
                                    decimal dp = new decimal(-1);
                                    decimal.TryParse(ss, out dp);

                                    // Setting Value outside Minimum..Maximum throws, so this check
                                    // is required. Example: with range 0.5–20, a stored "4.8" is
                                    // applied, while "" parses to 0, is rejected, and leaves the
                                    // clamped value.
                                    if (dp != new decimal(-1) && dp >= updownOCPickUp1.Minimum && dp <= updownOCPickUp1.Maximum)
                                    {
                                        updownOCPickUp1.Value = dp;
                                    }
                                }
                                else if (clPickup.PikupType == DiscreteContinuous.Discrete)
                                {
                                    updownOCPickUp1.Visible = false;
                                    cmbOCPickUp1.Visible = true;

                                    // The stored value is selected only when an item of
                                    // clPickup.Pickup equals the string ss.
                                    cmbOCPickUp1.DataSource = clPickup.Pickup;
                                    cmbOCPickUp1.SelectedItem = ss;
                                }
                            }

                            // The time-dial combo is unbound here for every type; in the
                            // Continuous case it stays unbound and hidden.
                            cmbOCPickUpTimeDial1.DataSource = null;

                            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                            {
                                ETapRelay etrelay = m_Mapping_Dict[m_PtwRelay];
                                ss = etrelay.GetOCTimeDial(etrelay.OCLevelCurInt,etrelay.FunctionOCR);
                            }


                            // The time dial hangs off the over-current element itself, so its
                            // control does not depend on the curve or range selected above.
                            if (func.OverCurrent.TimeDial.PikupType == DiscreteContinuous.Continuous)
                            {
                                updownOCPickUpTimeDial1.Visible = true;
                                cmbOCPickUpTimeDial1.Visible = false;
                                updownOCPickUpTimeDial1.Minimum = (decimal)func.OverCurrent.TimeDial.PickupRange.Min;
                                updownOCPickUpTimeDial1.Maximum = (decimal)func.OverCurrent.TimeDial.PickupRange.Max;
                                updownOCPickUpTimeDial1.Increment = (decimal)func.OverCurrent.TimeDial.PickupRange.Step;

                                decimal dp = new decimal(-1);
                                decimal.TryParse(ss, out dp);

                                if (dp != new decimal(-1) &&
                                    dp >= updownOCPickUpTimeDial1.Minimum && dp <= updownOCPickUpTimeDial1.Maximum)
                                {
                                    updownOCPickUpTimeDial1.Value = dp;
                                }
                            }
                            else if (func.OverCurrent.TimeDial.PikupType == DiscreteContinuous.Discrete)
                            {
                                updownOCPickUpTimeDial1.Visible = false;
                                cmbOCPickUpTimeDial1.Visible = true;

                                cmbOCPickUpTimeDial1.DataSource = func.OverCurrent.TimeDial.Pickup;
                                cmbOCPickUpTimeDial1.SelectedItem = ss;
                            }
                        }
                        else
                        {
                            chkOverCurrent.Checked = false;
                            gpOverCurrent.Enabled = false;
                        }

                        // The instantaneous element is handled independently of the over-current
                        // branch, so both groups can be enabled together.
                        if (func.IsInstantn)
                        {
                            chkInstantn.Checked = true;
                            gpInstantan.Enabled = true;

                            string pickrange = string.Empty;
                            string pickup = string.Empty;

                            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                            {
                                ETapRelay etrelay = m_Mapping_Dict[m_PtwRelay];
                                // The stored range and the stored pickup are both read up front.
                                // The pickup is used only after the range selection has been
                                // settled.
                                pickrange = etrelay.GetInstnPickupRange(etrelay.OCLevelCurInt,etrelay.FunctionOCR);
                                pickup = etrelay.GetInstnPickup(etrelay.OCLevelCurInt, etrelay.FunctionOCR);
                            }

                            cmbInstnPickupRange1.DataSource = null;
                            // The range list is built from the range texts of PickupClass in
                            // library order.
                            cmbInstnPickupRange1.DataSource = func.Instantn.PickupClass.Select(r => r.PickupRange.RangeText).ToList();

                            cmbInstnPickupRange1.SelectedItem = pickrange;

                            if (cmbInstnPickupRange1.SelectedItem != null)
                            {
                                string pickupstr = cmbInstnPickupRange1.SelectedItem.ToString();

                                // Because the list came from this same PickupClass, the selected
                                // text always finds an entry; if texts repeat, the first match
                                // wins.
                                IPickupRangePickup clPickup = func.Instantn.PickupClass.
                                    FirstOrDefault(r => r.PickupRange.RangeText == pickupstr);

                                if (clPickup.PikupType == DiscreteContinuous.Continuous)
                                {
                                    updownInstnsPickUp1.Visible = true;
                                    cmbInstnsPickUp1.Visible = false;
                                    updownInstnsPickUp1.Minimum = (decimal)clPickup.PickupRange.Min;
                                    updownInstnsPickUp1.Maximum = (decimal)clPickup.PickupRange.Max;
                                    updownInstnsPickUp1.Increment = (decimal)clPickup.PickupRange.Step;

                                    decimal dp = new decimal(-1);
                                    decimal.TryParse(pickup, out dp);

                                    if (dp != new decimal(-1) &&
                                        dp >= updownInstnsPickUp1.Minimum && dp <= updownInstnsPickUp1.Maximum)
                                    {
                                        updownInstnsPickUp1.Value = dp;
                                    }
                                }
                                else if (clPickup.PikupType == DiscreteContinuous.Discrete)
                                {
                                    updownInstnsPickUp1.Visible = false;
                                    cmbInstnsPickUp1.Visible = true;

                                    cmbInstnsPickUp1.DataSource = clPickup.Pickup;
                                    cmbInstnsPickUp1.SelectedItem = pickup;
                                }
                            }

                            // pickrange is reused: it first holds the stored delay range name, and
                            // inside the next block it is replaced with the stored delay value.
                            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                            {
                                ETapRelay etrelay = m_Mapping_Dict[m_PtwRelay];
                                pickrange = etrelay.GetInstnDelayRange(etrelay.OCLevelCurInt,etrelay.FunctionOCR);
                            }


                            cmbInstnDelayRange.DataSource = null;
                            // Delay ranges come from DelayClass, not PickupClass, but have the
                            // same shape and are resolved the same way as the pickup ranges.
                            cmbInstnDelayRange.DataSource = func.Instantn.DelayClass.Select(r => r.PickupRange.RangeText).ToList();

                            cmbInstnDelayRange.SelectedItem = pickrange;

                            if (cmbInstnDelayRange.SelectedItem != null)
                            {
                                string pickupstr = cmbInstnDelayRange.SelectedItem.ToString();

                                IPickupRangePickup clPickup = func.Instantn.DelayClass.
                                    FirstOrDefault(r => r.PickupRange.RangeText == pickupstr);


                                if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                                {
                                    ETapRelay etrelay = m_Mapping_Dict[m_PtwRelay];
                                    // This overwrite happens after the delay range was selected,
                                    // so the branches below parse and select the delay value, not
                                    // the range name.
                                    pickrange = etrelay.GetInstnDelay(etrelay.OCLevelCurInt,etrelay.FunctionOCR);
                                }

                                // Same Continuous and Discrete handling as the instantaneous
                                // pickup, with the same rule that 0 is applied when parsing fails.
                                if (clPickup.PikupType == DiscreteContinuous.Continuous)
                                {
                                    updownInstnDelay.Visible = true;
                                    cmbInstnDelay.Visible = false;
                                    updownInstnDelay.Minimum = (decimal)clPickup.PickupRange.Min;
                                    updownInstnDelay.Maximum = (decimal)clPickup.PickupRange.Max;
                                    updownInstnDelay.Increment = (decimal)clPickup.PickupRange.Step;

                                    decimal dp = new decimal(-1);
                                    decimal.TryParse(pickrange, out dp);

                                    if (dp != new decimal(-1) &&
                                        dp >= updownInstnDelay.Minimum && dp <= updownInstnDelay.Maximum)
                                    {
                                        updownInstnDelay.Value = dp;
                                    }
                                }
                                else if (clPickup.PikupType == DiscreteContinuous.Discrete)
                                {
                                    updownInstnDelay.Visible = false;
                                    cmbInstnDelay.Visible = true;

                                    cmbInstnDelay.DataSource = clPickup.Pickup;
                                    cmbInstnDelay.SelectedItem = pickrange;
                                }
                            }

                        }
                        else
                        {
                            chkInstantn.Checked = false;
                            gpInstantan.Enabled = false;
                        }

                    }

                }
            }

        }
        #endregion

        #region OverLoad


        #region Ocl
        /// <summary>
        /// Fills the overload groups for relay.FunctionOLR. Stored values are read from relay, but
        /// only when m_Mapping_Dict contains m_PtwRelay; otherwise lists are bound and the check
        /// boxes keep their state.
        /// </summary>
        public void SetOLInst1(ETapRelay relay)
        {


            OLRFunction olfunc = relay.FunctionOLR;

            // Only the first entry of RelayOLLevels is read; any other OL level is not consulted
            // here.
            IRelayOLGround glf = librelay.RelayOLLevels[0].OLGround;
            IRelayOLInstns olinstn = librelay.RelayOLLevels[0].OLInstns;
            IRelayOLThermal olthermal = librelay.RelayOLLevels[0].OLThermal;

            IOLRFunction func = null;

            List<string> curlist = new List<string>();
            List<string> pickuplist = new List<string>();

            IOLCurveType olcurveType = null;


            // An olfunc value not listed here leaves func null, and nothing is changed.
            switch (olfunc)
            {
                case OLRFunction.Thermal:
                    func = olthermal;
                    break;
                case OLRFunction.Ground:
                    func = glf;
                    break;
                case OLRFunction.Instant:
                    func = olinstn;
                    break;
                default:
                    break;
            }

            if (func != null)
            {
                // This block runs whenever the chosen function reports IsThermal, whatever olfunc
                // is, whereas the ground and instant blocks below also require a matching olfunc.
                if (func.IsThermal)
                {
                    if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                    {
                        // The getters are called with a fixed OLRFunction constant rather than
                        // olfunc, and they set both the check box and the group's enabled state.
                        bool b = relay.GetOLThermalBool(OLRFunction.Thermal);
                        chkOLThermal.Checked = b;
                        gbThermal.Enabled = b;
                    }

                    foreach (IOLCurveType curtype in func.Thermal.CurveTypeList)
                    {
                        curlist.Add(curtype.CurveName);
                    }

                    string mod = string.Empty;

                    cmbThermalCurveType.DataSource = null;
                    cmbThermalCurveType.DataSource = curlist;

                    if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                    {
                        mod = relay.GetOLThermalCurveTye(OLRFunction.Thermal);
                    }

                    // The stored curve name is applied without an empty check; without a mapped
                    // relay mod is empty.
                    cmbThermalCurveType.SelectedItem = mod;

                    // The trip range combo is rebound only inside this block, so when no curve is
                    // selected it keeps its previous list.
                    if (cmbThermalCurveType.SelectedItem != null)
                    {
                        olcurveType = func.Thermal.CurveTypeList.FirstOrDefault(
                            r => r.CurveName == cmbThermalCurveType.SelectedItem.ToString());

                        // pickuplist holds the thermal trip ranges here. Later sections start their
                        // own list before adding ranges.
                        foreach (IOLPickupRangePickup curpicup in olcurveType.PickupClass)
                        {
                            pickuplist.Add(curpicup.PickupRange.RangeText);
                        }

                        cmbThermalTripRange.DataSource = null;
                        cmbThermalTripRange.DataSource = pickuplist;
                    }

                    if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                    {
                        mod = relay.GetOLThermalPickupRange(OLRFunction.Thermal);
                    }

                    // mod now holds the stored trip range; an empty value leaves the binding's
                    // selection in place.
                    if (mod != string.Empty)
                    {
                        cmbThermalTripRange.SelectedItem = mod;
                    }



                    // The curve is looked up again because the trip range is only meaningful
                    // within the selected curve's PickupClass.
                    if (cmbThermalTripRange.SelectedItem != null && cmbThermalCurveType.SelectedItem != null)
                    {
                        string range = cmbThermalTripRange.SelectedItem.ToString();
                        olcurveType = func.Thermal.CurveTypeList.FirstOrDefault(r => r.CurveName == cmbThermalCurveType.SelectedItem.ToString());

                        IOLPickupRangePickup clPickup = olcurveType.PickupClass.FirstOrDefault(r =>
                            r.PickupRange.RangeText == range);

                        if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                        {
                            mod = relay.GetOLThermalPickup(OLRFunction.Thermal);
                        }


                        // Same Continuous and Discrete switch as in the over-current pickup; the
                        // combo is hidden before the up-down is shown.
                        if (clPickup.PikupType == DiscreteContinuous.Continuous)
                        {
                            cmbThermalTrip.Visible = false;
                            updownThermalTrip.Visible = true;

                            updownThermalTrip.Minimum = (decimal)clPickup.PickupRange.Min;
                            updownThermalTrip.Maximum = (decimal)clPickup.PickupRange.Max;
                            updownThermalTrip.Increment = (decimal)clPickup.PickupRange.Step;

                            // A failed parse yields 0, and 0 is applied only when it lies in the
                            // trip range, as in the over-current case.
                            decimal dc = new decimal(-1);
                            decimal.TryParse(mod, out dc);

                            if (dc != new decimal(-1) &&
                                dc >= updownThermalTrip.Minimum && dc <= updownThermalTrip.Maximum)
                            {
                                updownThermalTrip.Value = dc;
                            }
                        }
                        else if (clPickup.PikupType == DiscreteContinuous.Discrete)
                        {
                            updownThermalTrip.Visible = false;
                            cmbThermalTrip.Visible = true;

                            cmbThermalTrip.DataSource = clPickup.Pickup;
                            cmbThermalTrip.SelectedItem = mod;
                        }
                    }
                }



                // Get Gound
                string invese = string.Empty;

                // The ground and instant blocks require different olfunc values, so at most one of
                // them runs in a call.
                if (olfunc == OLRFunction.Ground && func.IsInstantn)
                {
                    if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                    {
                        // The ground flag drives both the check box and whether the group is
                        // enabled.
                        bool b = relay.GetOLGroundBool(OLRFunction.Ground);
                        chkOLGround.Checked = b;
                        gbOLGround.Enabled = b;
                    }

                    // These trip ranges go into a new pickuplist, not the thermal one.
                    pickuplist = new List<string>();
                    foreach (IOLPickupRangePickup curpicup in func.Instantn.PickupClass)
                    {
                        pickuplist.Add(curpicup.PickupRange.RangeText);
                    }

                    cmbOLGroundTripRange.DataSource = null;
                    cmbOLGroundTripRange.DataSource = pickuplist;


                    if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                    {
                        // invese holds the stored ground trip range here, then the stored pickup
                        // at the next read, and finally the stored delay.
                        invese = relay.GetOLGroundPickupRange(OLRFunction.Ground);
                    }

                    if (invese != string.Empty)
                    {
                        cmbOLGroundTripRange.SelectedItem = invese;
                    }


                    if (cmbOLGroundTripRange.SelectedItem != null)
                    {

                        string range = cmbOLGroundTripRange.SelectedItem.ToString();

                        // The range text came from this same PickupClass, so an entry is always
                        // found; if texts repeat, the first match wins.
                        IOLPickupRangePickup clPickup = func.Instantn.PickupClass.FirstOrDefault(r =>
                            r.PickupRange.RangeText == range);

                        if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                        {
                            // This replaces the range name after it has been applied, so the
                            // branches below work with the pickup value.
                            invese = relay.GetOLGroundPickup(OLRFunction.Ground);
                        }

                        if (clPickup.PikupType == DiscreteContinuous.Continuous)
                        {
                            cmbOLGroundTrip.Visible = false;
                            updownOLGroundTrip.Visible = true;

                            updownOLGroundTrip.Minimum = (decimal)clPickup.PickupRange.Min;
                            updownOLGroundTrip.Maximum = (decimal)clPickup.PickupRange.Max;
                            updownOLGroundTrip.Increment = (decimal)clPickup.PickupRange.Step;

                            decimal dc = new decimal(-1);
                            decimal.TryParse(invese, out dc);

                            if (dc != new decimal(-1) &&
                                dc >= updownOLGroundTrip.Minimum && dc <= updownOLGroundTrip.Maximum)
                            {
                                updownOLGroundTrip.Value = dc;

                            }
                        }
                        else if (clPickup.PikupType == DiscreteContinuous.Discrete)
                        {
                            updownOLGroundTrip.Visible = false;
                            cmbOLGroundTrip.Visible = true;

                            cmbOLGroundTrip.DataSource = clPickup.Pickup;
                            cmbOLGroundTrip.SelectedItem = invese;
                        }
                    }

                    if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                    {
                        // The stored delay is read before the loop, so every DelayClass entry is
                        // configured with the same value.
                        invese = relay.GetOLGroundDelay(OLRFunction.Ground);
                    }

                    // Each DelayClass entry reconfigures the same pair of controls, so the last
                    // entry decides. Example: a Continuous entry followed by a Discrete one leaves
                    // the combo shown. With no entries, the delay controls stay as they were.
                    foreach (IOLPickupRangePickup cldelay in func.Instantn.DelayClass)
                    {
                        if (cldelay.PikupType == DiscreteContinuous.Continuous)
                        {
                            cmbOLGroundDelay.Visible = false;
                            updownOLGroundDelay.Visible = true;

                            updownOLGroundDelay.Minimum = (decimal)cldelay.PickupRange.Min;
                            updownOLGroundDelay.Maximum = (decimal)cldelay.PickupRange.Max;
                            updownOLGroundDelay.Increment = (decimal)cldelay.PickupRange.Step;

                            // A failed parse gives 0, which is applied only if it lies between the
                            // delay range's Minimum and Maximum.
                            decimal dc = new decimal(-1);
                            decimal.TryParse(invese, out dc);

                            if (dc != new decimal(-1) &&
                               dc >= updownOLGroundDelay.Minimum && dc <= updownOLGroundDelay.Maximum)
                            {
                                updownOLGroundDelay.Value = dc;
                            }
                        }
                        else if (cldelay.PikupType == DiscreteContinuous.Discrete)
                        {
                            updownOLGroundDelay.Visible = false;
                            cmbOLGroundDelay.Visible = true;

                            cmbOLGroundDelay.DataSource = cldelay.Pickup;
                            cmbOLGroundDelay.SelectedItem = invese;
                        }
                    }
                }


                /////OLR Instant Functions

                if (olfunc == OLRFunction.Instant && func.IsInstantn)
                {
                    // The instant flag drives both the check box and the enabled state of the
                    // instant group.
                    if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                    {
                        bool b = relay.GetOLInstantBool(OLRFunction.Instant);
                        chkOLInstns.Checked = b;
                        gbOLInstns.Enabled = b;
                    }

                    pickuplist = new List<string>();
                    foreach (IOLPickupRangePickup curpicup in func.Instantn.PickupClass)
                    {
                        pickuplist.Add(curpicup.PickupRange.RangeText);
                    }

                    // The instant trip range combo is bound directly, without first being cleared.
                    cmbOLInstnTripRange.DataSource = pickuplist;


                    if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                    {
                        invese = relay.GetOLInstnsPickupRange(OLRFunction.Instant);
                    }

                    // The stored range is applied unconditionally, and the trip pickup below
                    // depends on whatever ends up selected.
                    cmbOLInstnTripRange.SelectedItem = invese;


                    if (cmbOLInstnTripRange.SelectedItem != null)
                    {

                        string range = cmbOLInstnTripRange.SelectedItem.ToString();

                        IOLPickupRangePickup clPickup = func.Instantn.PickupClass.FirstOrDefault(r =>
                            r.PickupRange.RangeText == range);

                        if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                        {
                            // invese is replaced with the stored trip value only after the range
                            // selection has been applied.
                            invese = relay.GetOLInstnsPickup(OLRFunction.Instant);
                        }

                        if (clPickup.PikupType == DiscreteContinuous.Continuous)
                        {
                            cmbOLInstnsTrip.Visible = false;
                            updownOLInstnasTrip.Visible = true;

                            updownOLInstnasTrip.Minimum = (decimal)clPickup.PickupRange.Min;
                            updownOLInstnasTrip.Maximum = (decimal)clPickup.PickupRange.Max;
                            updownOLInstnasTrip.Increment = (decimal)clPickup.PickupRange.Step;

                            decimal dc = new decimal(-1);
                            decimal.TryParse(invese, out dc);

                            if (dc != new decimal(-1) &&
                                dc >= updownOLInstnasTrip.Minimum && dc <= updownOLInstnasTrip.Maximum)
                            {
                                updownOLInstnasTrip.Value = dc;
                            }

                        }
                        else if (clPickup.PikupType == DiscreteContinuous.Discrete)
                        {
                            updownOLInstnasTrip.Visible = false;
                            cmbOLInstnsTrip.Visible = true;

                            cmbOLInstnsTrip.DataSource = clPickup.Pickup;
                            cmbOLInstnsTrip.SelectedItem = invese;
                        }
                    }

                    if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                    {
                        // invese now holds the stored instant delay used by every pass of the loop
                        // below.
                        invese = relay.GetOLInstnsDelay(OLRFunction.Instant);
                    }

                    // As with the ground delay, the last DelayClass entry decides the delay
                    // control, and the stored delay in invese is the one applied here.
                    foreach (IOLPickupRangePickup cldelay in func.Instantn.DelayClass)
                    {
                        if (cldelay.PikupType == DiscreteContinuous.Continuous)
                        {
                            cmbOLInstDelay.Visible = false;
                            updownOLInstDelay.Visible = true;

                            updownOLInstDelay.Minimum = (decimal)cldelay.PickupRange.Min;
                            updownOLInstDelay.Maximum = (decimal)cldelay.PickupRange.Max;
                            updownOLInstDelay.Increment = (decimal)cldelay.PickupRange.Step;

                            decimal dc = new decimal(-1);
                            decimal.TryParse(invese, out dc);

                            // The range check keeps the Value assignment from throwing when the
                            // stored delay falls outside the entry's limits.
                            if (dc != new decimal(-1) &&
                                dc >= updownOLInstDelay.Minimum && dc <= updownOLInstDelay.Maximum)
                            {
                                updownOLInstDelay.Value = dc;
                            }

                        }
                        else if (cldelay.PikupType == DiscreteContinuous.Discrete)
                        {
                            updownOLInstDelay.Visible = false;
                            cmbOLInstDelay.Visible = true;

                            cmbOLInstDelay.DataSource = cldelay.Pickup;
                            cmbOLInstDelay.SelectedItem = invese;
                        }
                    }
                }
            }
        }
        #endregion

        #endregion
    }
}

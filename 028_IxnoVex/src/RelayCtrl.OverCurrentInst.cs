/*
 * Loads a relay's overload and overcurrent settings into the control's panels, using the model
 * data and stored values in relayAutoMapping. Each setting goes through the same chain: bind a
 * list of range texts to a combo box, select the stored range, find the pickup class whose
 * RangeText matches, then show one of two controls. A continuous setting gets a NumericUpDown
 * bounded by that class's Min, Max and Step, and a discrete setting gets a combo box bound to its
 * Pickup values. Stored values are read only while m_ezRelay is non-null; otherwise the selection
 * strings stay empty or fall back to the first list item. SetOLInst1 covers the overload thermal,
 * ground and instantaneous panels. The SetOCInst overloads resolve the current overcurrent level
 * before the OCRFunction overload fills the overcurrent and instantaneous groups.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DraleLix;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.Windows.Forms.Grid;

namespace IxnoVex
{
    public partial class RelayCtrl : UserControl
    {
        #region methods
        /// <summary>
        /// Chooses the overload function object from level 0 of RelayOLLevels according to
        /// relay.FunctionOLR. It fills the thermal panel when that object is thermal, then the
        /// ground or the instantaneous panel when FunctionOLR is Ground or Instant and the object
        /// carries instantaneous data. Only level 0 of the overload levels is read here.
        /// </summary>
        public void SetOLInst1(EZUNIVERSALRELAY relay)
        {
            var mfr = relay.etUniversalRelay.Manufacturer;
            var model = relay.etUniversalRelay.Model;
            var type = relay.TypeFunction;
            var function = relay.FunctionOL;
            var olfunc = relay.FunctionOLR;
            var fftype = relayAutoMapping.Olr.Ground;
            var olg = relayAutoMapping.RelayOLLevels[0].OLGround;
            var olins = relayAutoMapping.RelayOLLevels[0].OLInstns;
            var oltherm = relayAutoMapping.RelayOLLevels[0].OLThermal;
            // Stays null for any FunctionOLR value other than Thermal, Ground or Instant, and in
            // that case the method changes no control.
            IOLRFunction olrfc = null;
            switch (olfunc)
            {
                case OLRFunction.Thermal:
                    olrfc = oltherm;
                    break;
                case OLRFunction.Ground:
                    olrfc = olg;
                    break;
                case OLRFunction.Instant:
                    olrfc = olins;
                    break;
            }

            if (olrfc != null)
            {
                // ptl is shared by the thermal, ground and instantaneous blocks. Ranges added in
                // the thermal block are still in the list when the ground or instantaneous block
                // appends its own ranges, which happens when olrfc is both thermal and
                // instantaneous.
                List<string> ctl = new List<string>();
                List<string> ptl = new List<string>();
                IOLCurveType curtype = null;
                string selectval = string.Empty;

                if (olrfc.IsThermal)
                {
                    if (m_ezRelay != null)
                    {
                        // The check box and the group's Enabled state follow the mapped flag, but
                        // the thermal lists below are loaded either way, so a disabled group still
                        // shows its values.
                        var isT = relayAutoMapping.GetOLThermalBool(OLRFunction.Thermal);
                        chkOLThermal.Checked = isT;
                        gbThermal.Enabled = isT;
                    }
                    foreach (var cur in olrfc.Thermal.CurveTypeList)
                    {
                        ctl.Add(cur.CurveName);
                    }
                    // Resetting DataSource to null first clears the old binding, so the combo
                    // rebuilds its items from the new list.
                    cmbThermalCurveType.DataSource = null;
                    cmbThermalCurveType.DataSource = ctl;

                    selectval = string.Empty;
                    if (m_ezRelay != null)
                    {
                        selectval = relayAutoMapping.GetOLThermalCurveTye(OLRFunction.Thermal);
                    }
                    // With no relay, selectval is the empty string, which matches no curve name,
                    // so no stored curve is applied.
                    cmbThermalCurveType.SelectedItem = selectval;
                    if (cmbThermalCurveType.SelectedItem != null)
                    {
                        // The selected text came from ctl, which was built from this same
                        // CurveTypeList, so a matching curve exists; with duplicate names the
                        // first one wins.
                        curtype = olrfc.Thermal.CurveTypeList
                            .FirstOrDefault(r => r.CurveName == cmbThermalCurveType.SelectedItem.ToString());
                        foreach (var picval in curtype.PickupClass)
                        {
                            ptl.Add(picval.PickupRange.RangeText);
                        }
                        cmbThermalTripRange.DataSource = null;
                        cmbThermalTripRange.DataSource = ptl;
                    }
                    if (m_ezRelay != null)
                    {
                        // The second assignment replaces the first, so the mapped thermal pickup
                        // range is what gets selected.
                        selectval = m_ezRelay.OCPickupRange;
                        selectval = relayAutoMapping.GetOLThermalPickupRange(OLRFunction.Thermal);
                    }
                    // An empty string means no stored range, and the trip-range combo keeps
                    // whatever selection the binding gave it.
                    if (selectval != string.Empty)
                    {
                        cmbThermalTripRange.SelectedItem = selectval;
                    }
                    if (cmbThermalTripRange.SelectedItem != null && cmbThermalCurveType.SelectedItem != null)
                    {
                        var range = cmbThermalTripRange.SelectedItem.ToString();
                        // The curve is looked up again from the combo's current text, so the
                        // pickup class comes from the curve actually shown rather than from an
                        // earlier variable.
                        curtype = olrfc.Thermal.CurveTypeList
                            .FirstOrDefault(r => r.CurveName == cmbThermalCurveType.SelectedItem.ToString());
                        var pickval = curtype.PickupClass
                            .FirstOrDefault(r => r.PickupRange.RangeText == range);
                        if (m_ezRelay != null)
                        {
                            selectval = m_ezRelay.OCPickup;
                            // This mapped thermal pickup replaces the OCPickup value read on the
                            // line before, and it feeds either the up-down or the discrete combo
                            // below.
                            selectval = relayAutoMapping.GetOLThermalPickup(OLRFunction.Thermal);
                        }
                        // Example: a class with Min 0.5, Max 10 and Step 0.5 and a stored "2.5"
                        // shows the up-down at 2.5. A stored "12" is outside the bounds, so it is
                        // not applied and the up-down keeps its current value.
                        if (pickval.PikupType == DiscreteContinuous.Continuous)
                        {
                            cmbThermalTrip.Visible = false;
                            updownThermalTrip.Visible = true;
                            updownThermalTrip.Minimum = (decimal)pickval.PickupRange.Min;
                            updownThermalTrip.Maximum = (decimal)pickval.PickupRange.Max;
                            updownThermalTrip.Increment = (decimal)pickval.PickupRange.Step;
                            // decimal.TryParse writes 0 to num when it fails, so an empty or
                            // unreadable string is applied as 0 whenever 0 lies within
                            // Minimum..Maximum. The -1 test only rejects a literal "-1". The range
                            // test keeps the Value setter from throwing
                            // ArgumentOutOfRangeException.
                            var num = -1M;
                            decimal.TryParse(selectval, out num);
                            if (num != -1M && num >= updownThermalTrip.Minimum && num <= updownThermalTrip.Maximum)
                            {
                                updownThermalTrip.Value = num;
                            }
                        }
                        else if (pickval.PikupType == DiscreteContinuous.Discrete)
                        {
                            updownThermalTrip.Visible = false;
                            cmbThermalTrip.Visible = true;
                            // Discrete settings bind the combo straight to the class's Pickup
                            // values, and the stored text is selected only if it equals one of
                            // them.
                            cmbThermalTrip.DataSource = pickval.Pickup;
                            cmbThermalTrip.SelectedItem = selectval;
                        }
                    }
                }

                // Both strings are reset, so nothing read for the thermal block carries over into
                // the ground or instantaneous blocks.
                var delayval = string.Empty;
                selectval = string.Empty;
                // Runs only for the Ground overload function, and only when the object also holds
                // instantaneous pickup and delay data.
                if (olfunc == OLRFunction.Ground && olrfc.IsInstantn)
                {
                    if (m_ezRelay != null)
                    {
                        // The mapped ground flag drives both the check box and whether the ground
                        // group can be edited.
                        var isT = relayAutoMapping.GetOLGroundBool(OLRFunction.Ground);
                        chkOLGround.Checked = isT;
                        gbOLGround.Enabled = isT;
                    }
                    foreach (var pickup in olrfc.Instantn.PickupClass)
                    {
                        ptl.Add(pickup.PickupRange.RangeText);
                    }
                    cmbOLGroundTripRange.DataSource = null;
                    cmbOLGroundTripRange.DataSource = ptl;
                    if (m_ezRelay != null)
                    {
                        selectval = m_ezRelay.OCPickup;
                        // delayval holds the mapped ground pickup range at this point, after the
                        // next lookup the mapped pickup, and before the delay controls below the
                        // mapped ground delay.
                        delayval = relayAutoMapping.GetOLGroundPickupRange(OLRFunction.Ground);
                    }
                    // The mapped range is applied only when one was found; otherwise the combo
                    // keeps the binding's selection.
                    if (delayval != string.Empty)
                    {
                        cmbOLGroundTripRange.SelectedItem = delayval;
                    }

                    if (cmbOLGroundTripRange.SelectedItem != null)
                    {
                        var range = cmbOLGroundTripRange.SelectedItem.ToString();
                        // Takes the first pickup class whose range text equals the selected text,
                        // which came from the same PickupClass list.
                        var pickval = olrfc.Instantn.PickupClass
                            .FirstOrDefault(r => r.PickupRange.RangeText == range);
                        if (m_ezRelay != null)
                        {
                            selectval = m_ezRelay.OCPickup;
                            // From here delayval carries the mapped ground pickup, and both the
                            // continuous and the discrete branches below select with it.
                            delayval = relayAutoMapping.GetOLGroundPickup(OLRFunction.Ground);
                        }
                        if (pickval.PikupType == DiscreteContinuous.Continuous)
                        {
                            cmbOLGroundTrip.Visible = false;
                            updownOLGroundTrip.Visible = true;
                            updownOLGroundTrip.Minimum = (decimal)pickval.PickupRange.Min;
                            updownOLGroundTrip.Maximum = (decimal)pickval.PickupRange.Max;
                            updownOLGroundTrip.Increment = (decimal)pickval.PickupRange.Step;
                            var num = -1M;
                            // Same parse-and-bounds rule as the thermal pickup: a failed parse
                            // becomes 0 and is applied only if 0 lies within the up-down's range.
                            decimal.TryParse(delayval, out num);
                            if (num != -1M && num >= updownOLGroundTrip.Minimum && num <= updownOLGroundTrip.Maximum)
                            {
                                updownOLGroundTrip.Value = num;
                            }
                        }
                        else if (pickval.PikupType == DiscreteContinuous.Discrete)
                        {
                            updownOLGroundTrip.Visible = false;
                            cmbOLGroundTrip.Visible = true;
                            cmbOLGroundTrip.DataSource = pickval.Pickup;
                            cmbOLGroundTrip.SelectedItem = delayval;
                        }
                    }
                    if (m_ezRelay != null)
                    {
                        // delayval is switched to the stored ground delay before the delay
                        // controls are filled, so the pickup value above is no longer available
                        // after this point.
                        delayval = relayAutoMapping.GetOLGroundDelay(OLRFunction.Ground);
                    }
                    // Every DelayClass entry reconfigures the same pair of delay controls, so with
                    // several entries the last one decides visibility, bounds and list.
                    foreach (var pickdelay in olrfc.Instantn.DelayClass)
                    {
                        if (pickdelay.PikupType == DiscreteContinuous.Continuous)
                        {
                            cmbOLGroundDelay.Visible = false;
                            updownOLGroundDelay.Visible = true;
                            updownOLGroundDelay.Minimum = (decimal)pickdelay.PickupRange.Min;
                            updownOLGroundDelay.Maximum = (decimal)pickdelay.PickupRange.Max;
                            updownOLGroundDelay.Increment = (decimal)pickdelay.PickupRange.Step;
                            var num = -1M;
                            // The bounds checked here are the ones set just above from this delay
                            // entry, so the stored delay is tested against the entry being
                            // applied.
                            decimal.TryParse(delayval, out num);
                            if (num != -1M && num >= updownOLGroundDelay.Minimum && num <= updownOLGroundDelay.Maximum)
                            {
                                updownOLGroundDelay.Value = num;
                            }
                        }
                        else if (pickdelay.PikupType == DiscreteContinuous.Discrete)
                        {
                            updownOLGroundDelay.Visible = false;
                            cmbOLGroundDelay.Visible = true;
                            cmbOLGroundDelay.DataSource = pickdelay.Pickup;
                            cmbOLGroundDelay.SelectedItem = delayval;
                        }
                    }
                }

                // Ground and Instant are different FunctionOLR values, so this block never runs
                // together with the ground block. delayval is therefore still the empty string
                // from the reset above, and no stored value is looked up for these controls.
                if (olfunc == OLRFunction.Instant && olrfc.IsInstantn)
                {
                    foreach (var pickup in olrfc.Instantn.PickupClass)
                    {
                        ptl.Add(pickup.PickupRange.RangeText);
                    }
                    // This combo is bound without first clearing its DataSource, unlike the other
                    // range combos.
                    cmbOLInstnTripRange.DataSource = ptl;
                    cmbOLInstnTripRange.SelectedItem = delayval;
                    if (cmbOLInstnTripRange.SelectedItem != null)
                    {
                        var range = cmbOLInstnTripRange.SelectedItem.ToString();
                        // The pickup class is found by the range text the combo ended up
                        // selecting, which comes from the same PickupClass list.
                        var pickval = olrfc.Instantn.PickupClass
                            .FirstOrDefault(r => r.PickupRange.RangeText == range);
                        if (pickval.PikupType == DiscreteContinuous.Continuous)
                        {
                            cmbOLInstnsTrip.Visible = false;
                            updownOLInstnasTrip.Visible = true;
                            updownOLInstnasTrip.Minimum = (decimal)pickval.PickupRange.Min;
                            updownOLInstnasTrip.Maximum = (decimal)pickval.PickupRange.Max;
                            updownOLInstnasTrip.Increment = (decimal)pickval.PickupRange.Step;
                            var num = -1M;
                            // delayval is empty here, so TryParse yields 0 and the up-down takes 0
                            // only when 0 lies within this pickup class's range.
                            decimal.TryParse(delayval, out num);
                            if (num != -1M && num >= updownOLInstnasTrip.Minimum && num <= updownOLInstnasTrip.Maximum)
                            {
                                updownOLInstnasTrip.Value = num;
                            }
                        }
                        else if (pickval.PikupType == DiscreteContinuous.Discrete)
                        {
                            updownOLInstnasTrip.Visible = false;
                            cmbOLInstnsTrip.Visible = true;
                            cmbOLInstnsTrip.DataSource = pickval.Pickup;
                            cmbOLInstnsTrip.SelectedItem = delayval;
                        }
                    }
                    // As in the ground block, the last DelayClass entry decides which delay
                    // control is shown and how it is configured.
                    foreach (var picdelay in olrfc.Instantn.DelayClass)
                    {
                        if (picdelay.PikupType == DiscreteContinuous.Continuous)
                        {
                            cmbOLInstDelay.Visible = false;
                            updownOLInstDelay.Visible = true;
                            updownOLInstDelay.Minimum = (decimal)picdelay.PickupRange.Min;
                            updownOLInstDelay.Maximum = (decimal)picdelay.PickupRange.Max;
                            updownOLInstDelay.Increment = (decimal)picdelay.PickupRange.Step;
                            var num = -1M;
                            decimal.TryParse(delayval, out num);
                            if (num != -1M && num >= updownOLInstDelay.Minimum && num <= updownOLInstDelay.Maximum)
                            {
                                updownOLInstDelay.Value = num;
                            }
                        }
                        else if (picdelay.PikupType == DiscreteContinuous.Discrete)
                        {
                            updownOLInstDelay.Visible = false;
                            cmbOLInstDelay.Visible = true;
                            cmbOLInstDelay.DataSource = picdelay.Pickup;
                            cmbOLInstDelay.SelectedItem = delayval;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Refreshes the manufacturer, model, type and function selections, then checks that
        /// GetOcLevel returns a level before filling the panels for the Phase function.
        /// </summary>
        public void SetOCInst()
        {

            GetMfr();
            GetModel();
            GetTypeFunc();
            GetFunction();
            var relayoclevels = this.relayAutoMapping.RelayOCLevels;
            var oclevelsrev = -1;
            var ref1 = GetOcLevel();
            if (String.IsNullOrEmpty(ref1) == false)
            {
                // int.TryParse sets oclevelsrev to 0 when the text is not a number, so any
                // non-empty text other than a literal "-1" continues past the next check.
                int.TryParse(ref1, out oclevelsrev);
                if (oclevelsrev != -1)
                {
                    var oclevels = relayoclevels[oclevelsrev];
                    // Always asks for the Phase function. The OCRFunction overload re-reads the
                    // level itself, so the index parsed here is only used for the check above.
                    this.SetOCInst(OCRFunction.Phase);
                }
            }
        }

        /// <summary>
        /// Fills in relay.FunctionOC from the grid when it is empty, then applies the same level
        /// check as the parameterless overload before handing the relay to SetOCInst1.
        /// </summary>
        public void SetOCInst(EZUNIVERSALRELAY relay)
        {
            var mfr = relay.etUniversalRelay.Manufacturer;
            var model = relay.etUniversalRelay.Model;
            var type = relay.TypeFunction;
            if (string.IsNullOrEmpty(relay.FunctionOC))
            {
                // The Syncfusion GridControl indexer takes row then column, so this reads the text
                // of row 3, column 5 and writes it back into the relay object.
                relay.FunctionOC = gridControlRelay[3, 5].Text;
            }
            var function = relay.FunctionOC;
            var relayoclevels = relayAutoMapping.RelayOCLevels;
            var oclevelsrev = -1;
            var ref1 = GetOcLevel();
            if (String.IsNullOrEmpty(ref1) == false)
            {
                int.TryParse(ref1, out oclevelsrev);
                if (oclevelsrev != -1)
                {
                    var oclevels = relayoclevels[oclevelsrev];
                    SetOCInst1(relay);
                }
            }
        }

        /// <summary>
        /// Fills the overcurrent and instantaneous groups for the given function at the current
        /// overcurrent level. The level text from GetOcLevel is turned into an index through
        /// Helper.OCLevel_Dict.FindKeyFromValue. When m_ezRelay is set, each selection is taken
        /// from relayAutoMapping using m_ezRelay.OCLevelCurInt and m_ezRelay.FunctionOCR.
        /// </summary>
        public  void SetOCInst(OCRFunction ocrfunc)
        {
            GetMfr();
            GetModel();
            GetTypeFunc();
            GetFunction();
            var relayoclevels = this.relayAutoMapping.RelayOCLevels;
            var oclevelsrev = -1;
            var ref1 = GetOcLevel();
            if (String.IsNullOrEmpty(ref1) == false)
            {
                // The level text is translated to its dictionary key and cast to short. Formatting
                // and reparsing that short always succeeds, so oclevelsrev ends up as the key
                // value.
                short ref2 = (short)Helper.OCLevel_Dict.FindKeyFromValue(ref1);
                int.TryParse(ref2.ToString(), out oclevelsrev);
                if (oclevelsrev != -1)
                {

                    var oclevels = relayoclevels[oclevelsrev];
                    
                    List<string> ctlist = new List<string>();
                    List<string> pklist = new List<string>();
                    ICurveType ictype = null;
                    IOCRFunction iocrf = null;

                    // Each case picks the matching function object of the level and records the
                    // chosen function in m_ezRelay.FunctionOCR. Every later relayAutoMapping
                    // lookup passes FunctionOCR, so this assignment has to come before them.
                    switch (ocrfunc)
                    {
                        case OCRFunction.Phase:
                            var phase = oclevels.Phase;
                            iocrf = phase;
                            if (m_ezRelay != null) m_ezRelay.FunctionOCR = OCRFunction.Phase;
                            break;
                        case OCRFunction.Ground:
                            var ground = oclevels.Ground;
                            iocrf = ground;
                            if (m_ezRelay != null) m_ezRelay.FunctionOCR = OCRFunction.Ground;
                            break;
                        case OCRFunction.NegSeq:
                            var negground = oclevels.NegGround;
                            iocrf = negground;
                            if (m_ezRelay != null) m_ezRelay.FunctionOCR = OCRFunction.NegSeq;
                            break;
                        case OCRFunction.Neutral:
                            var neutral = oclevels.Neutral;
                            iocrf = neutral;
                            if (m_ezRelay != null) m_ezRelay.FunctionOCR = OCRFunction.Neutral;
                            break;
                        case OCRFunction.SenGround:
                            var seqground = oclevels.SeqGround;
                            iocrf = seqground;
                            if (m_ezRelay != null) m_ezRelay.FunctionOCR = OCRFunction.SenGround;
                            break;

                    }
                    // If no case matched, iocrf stays null and both groups are left as they were.
                    if (iocrf != null)
                    {
                        // Both groups and their check boxes are made visible first; the
                        // IsOverCurrent and IsInstantn tests below then decide only whether each
                        // one is checked and enabled.
                        gpOverCurrent.Visible = true;
                        this.gpInstantan.Visible = true;
                        this.chkInstantn.Visible = true;
                        chkOverCurrent.Visible = true;
                        if (iocrf.IsOverCurrent)
                        {
                           
                            chkOverCurrent.Checked = true;
                                                      
                            chkOverCurrent.Enabled = true;
                            gpOverCurrent.Enabled = true;
                          
                            foreach (var ctes in iocrf.OverCurrent.CurveTypeList)
                            {
                                ctlist.Add(ctes.CurveName);
                              
                            }
                            // The default curve is the first name in the list; with a relay
                            // loaded, the mapped curve for its level and function replaces it.
                            var curve = ctlist.FirstOrDefault();
                            if (m_ezRelay != null)
                            {
                                curve = relayAutoMapping.GetOCCurveType(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                            }
                            cmbOCCurveType.DataSource = null;
                            cmbOCCurveType.DataSource = ctlist;
                            if (curve != string.Empty)
                            {
                                cmbOCCurveType.SelectedItem = curve;
                            }
                            if (cmbOCCurveType.SelectedItem != null)
                            {
                                // The selected name came from ctlist, built from this same
                                // CurveTypeList, so a curve is found and its pickup classes fill
                                // pklist.
                                ictype = iocrf.OverCurrent.CurveTypeList
                                .FirstOrDefault(r =>r.CurveName == cmbOCCurveType.SelectedItem.ToString());

                                foreach (var pnre in ictype.PickupClass)
                                {
                                    pklist.Add(pnre.PickupRange.RangeText);
                                }
                            }
                            // Same default-then-mapped pattern as the curve: the first range, or
                            // the stored range when a relay is loaded.
                            var range = pklist.FirstOrDefault();
                            if (m_ezRelay != null)
                            {
                                range = relayAutoMapping.GetOCPickupRange(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                            }

                            cmbOCPkupRange1.DataSource = null;
                            cmbOCPkupRange1.DataSource = pklist;
                            // Unlike the curve, the range is assigned without an empty-string
                            // check, so a stored value that is not in pklist is never selected.
                            cmbOCPkupRange1.SelectedItem = range;
                            if (cmbOCPkupRange1.SelectedItem != null && cmbOCCurveType.SelectedItem != null)
                            {
                                // The pickup class is looked up under the curve and range
                                // currently shown, so any change to either combo must happen
                                // before this block.
                                var pkrange = cmbOCPkupRange1.SelectedItem.ToString();
                                ictype = iocrf.OverCurrent.CurveTypeList
                                    .FirstOrDefault(r =>r.CurveName == cmbOCCurveType.SelectedItem.ToString());
                                var ictypeval = ictype.PickupClass
                                    .FirstOrDefault(r =>r.PickupRange.RangeText == pkrange);

                                // The fallback pickup is the class's first listed value; the
                                // stored pickup replaces it only when the relay's OCPickup is
                                // non-null.
                                var pderval = ictypeval.Pickup.FirstOrDefault();
                                if (m_ezRelay != null && m_ezRelay.OCPickup != null)
                                {
                                    pderval = relayAutoMapping.GetOCPickup(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                                }
                                if (ictypeval.PikupType == DiscreteContinuous.Continuous)
                                {
                                    this.updownOCPickUp1.Visible = true;
                                    this.cmbOCPickUp1.Visible = false;
                                    this.updownOCPickUp1.Minimum = (decimal)ictypeval.PickupRange.Min;
                                    this.updownOCPickUp1.Maximum = (decimal)ictypeval.PickupRange.Max;
                                    this.updownOCPickUp1.Increment = (decimal)ictypeval.PickupRange.Step;
                                    var val = -1M;
                                    // A failed parse leaves val at 0, which is applied only when 0
                                    // lies within this class's Min..Max.
                                    decimal.TryParse(pderval, out val);
                                    if (val != -1M && val >= this.updownOCPickUp1.Minimum && val <= this.updownOCPickUp1.Maximum)
                                    {
                                        this.updownOCPickUp1.Value = val;
                                    }
                                }
                                else if (ictypeval.PikupType == DiscreteContinuous.Discrete)
                                {
                                    this.updownOCPickUp1.Visible = false;
                                    this.cmbOCPickUp1.Visible = true;
                                    this.cmbOCPickUp1.DataSource = ictypeval.Pickup;
                                    this.cmbOCPickUp1.SelectedItem = pderval;
                                }
                            }

                            //for Pickup Time Dial
                           
                            this.cmbOCPickUpTimeDial1.DataSource = null;
                            // The time dial does not depend on the selected curve or range; its
                            // stored value is read only when a relay is loaded, and is otherwise
                            // empty.
                            var selectedTimeDialval = this.m_ezRelay == null ? string.Empty : relayAutoMapping.GetOCTimeDial(this.m_ezRelay.OCLevelCurInt,
                                this.m_ezRelay.FunctionOCR);

                            // Example: a continuous time dial with Min 0.5, Max 15 and Step 0.5
                            // and a stored "3" shows the up-down at 3. A discrete dial shows the
                            // combo bound to its Pickup list instead.
                            if (iocrf.OverCurrent.TimeDial.PikupType == DiscreteContinuous.Continuous)
                            {
                                this.updownOCPickUpTimeDial1.Visible = true;
                                this.cmbOCPickUpTimeDial1.Visible = false;
                                this.updownOCPickUpTimeDial1.Minimum = (decimal)iocrf.OverCurrent.TimeDial.PickupRange.Min;
                                this.updownOCPickUpTimeDial1.Maximum = (decimal)iocrf.OverCurrent.TimeDial.PickupRange.Max;
                                this.updownOCPickUpTimeDial1.Increment = (decimal)iocrf.OverCurrent.TimeDial.PickupRange.Step;
                                var val = -1M;
                                decimal.TryParse(selectedTimeDialval, out val);
                                if (val != -1M && val >= this.updownOCPickUpTimeDial1.Minimum && val <= this.updownOCPickUpTimeDial1.Maximum)
                                {
                                    this.updownOCPickUpTimeDial1.Value = val;
                                }
                            }
                            else if (iocrf.OverCurrent.TimeDial.PikupType == DiscreteContinuous.Discrete)
                            {
                                this.updownOCPickUpTimeDial1.Visible = false;
                                this.cmbOCPickUpTimeDial1.Visible = true;
                                this.cmbOCPickUpTimeDial1.DataSource = iocrf.OverCurrent.TimeDial.Pickup;
                                this.cmbOCPickUpTimeDial1.SelectedItem = selectedTimeDialval;
                            }
                        }
                        else
                        {
                            
                            // Without overcurrent data the group stays visible but is unchecked
                            // and locked, and its lists are left unchanged.
                            chkOverCurrent.Checked = false;
                            gpOverCurrent.Enabled = false;
                            chkOverCurrent.Enabled = false;
                        }

                        

                        //for Instantaneous

                        if (iocrf.IsInstantn)
                        {
                            // The instantaneous group is filled in the same order as the
                            // overcurrent one: pickup range, then pickup, then delay range, then
                            // delay. fvalue is reused and holds each stored value in turn.
                            chkInstantn.Checked = true;
                            this.chkInstantn.Enabled = true;
                            this.gpInstantan.Enabled = true;
                            var fvalue = string.Empty;


                            this.cmbInstnPickupRange1.DataSource = null;
                            // The range list is projected straight from PickupClass, so every
                            // range text shown has a class that the lookup below can find.
                            this.cmbInstnPickupRange1.DataSource = iocrf.Instantn.PickupClass.Select(r => r.PickupRange.RangeText).ToList();
                            if (m_ezRelay != null)
                            {
                                fvalue = relayAutoMapping.GetInstnPickupRange(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                            }
                            // With no relay, fvalue is empty, so no stored range is selected.
                            this.cmbInstnPickupRange1.SelectedItem = fvalue;
                            if (this.cmbInstnPickupRange1.SelectedItem != null)
                            {
                                var pickupstr = this.cmbInstnPickupRange1.SelectedItem.ToString();
                                var pickupsval = iocrf.Instantn.PickupClass
                                    .FirstOrDefault(r => r.PickupRange.RangeText == pickupstr);

                                if (m_ezRelay != null)
                                {
                                    // fvalue now switches from the stored range to the stored
                                    // pickup, which both branches below use.
                                    fvalue = relayAutoMapping.GetInstnPickup(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                                }

                                if (pickupsval.PikupType == DiscreteContinuous.Continuous)
                                {


                                    this.updownInstnsPickUp1.Visible = true;
                                    this.cmbInstnsPickUp1.Visible = false;
                                    this.updownInstnsPickUp1.Minimum = (decimal)pickupsval.PickupRange.Min;
                                    this.updownInstnsPickUp1.Maximum = (decimal)pickupsval.PickupRange.Max;
                                    this.updownInstnsPickUp1.Increment = (decimal)pickupsval.PickupRange.Step;
                                    var num = -1M;
                                    // Same rule as the other up-downs: a failed parse becomes 0
                                    // and is applied only when 0 lies within Minimum..Maximum.
                                    decimal.TryParse(fvalue, out num);
                                    if (num != -1M && num >= this.updownInstnsPickUp1.Minimum && num <= this.updownInstnsPickUp1.Maximum)
                                    {
                                        this.updownInstnsPickUp1.Value = num;
                                    }
                                }
                                else if (pickupsval.PikupType == DiscreteContinuous.Discrete)
                                {
                                    this.updownInstnsPickUp1.Visible = false;
                                    this.cmbInstnsPickUp1.Visible = true;
                                    this.cmbInstnsPickUp1.DataSource = pickupsval.Pickup;
                                    this.cmbInstnsPickUp1.SelectedItem = fvalue;
                                }
                            }
                            if (m_ezRelay != null)
                            {
                                // The stored delay range is read before the combo is rebound, so
                                // it can be selected as soon as the new list is in place.
                                fvalue = relayAutoMapping.GetInstnDelayRange(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                            }
                            this.cmbInstnDelayRange.DataSource = null;
                            this.cmbInstnDelayRange.DataSource = iocrf.Instantn.DelayClass.Select(r => r.PickupRange.RangeText).ToList();
                            this.cmbInstnDelayRange.SelectedItem = fvalue;
                            if (this.cmbInstnDelayRange.SelectedItem != null)
                            {
                                var pickupstr = this.cmbInstnDelayRange.SelectedItem.ToString();
                                // The delay class is found by the selected range text, which came
                                // from the same DelayClass list.
                                var dlyrange = iocrf.Instantn.DelayClass.FirstOrDefault(r => r.PickupRange.RangeText == pickupstr);
                                if (m_ezRelay != null)
                                {
                                    // fvalue moves on from the delay range to the stored delay
                                    // value used by the controls below.
                                    fvalue = relayAutoMapping.GetInstnDelay(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                                }

                                if (dlyrange.PikupType == DiscreteContinuous.Continuous)
                                {
                                    this.updownInstnDelay.Visible = true;
                                    this.cmbInstnDelay.Visible = false;
                                    this.updownInstnDelay.Minimum = (decimal)dlyrange.PickupRange.Min;
                                    this.updownInstnDelay.Maximum = (decimal)dlyrange.PickupRange.Max;
                                    this.updownInstnDelay.Increment = (decimal)dlyrange.PickupRange.Step;
                                    var num = -1M;
                                    decimal.TryParse(fvalue, out num);
                                    if (num != -1M && num >= this.updownInstnDelay.Minimum && num <= this.updownInstnDelay.Maximum)
                                    {
                                        this.updownInstnDelay.Value = num;
                                    }
                                }
                                else if (dlyrange.PikupType == DiscreteContinuous.Discrete)
                                {
                                    this.updownInstnDelay.Visible = false;
                                    this.cmbInstnDelay.Visible = true;
                                    this.cmbInstnDelay.DataSource = dlyrange.Pickup;
                                    this.cmbInstnDelay.SelectedItem = fvalue;
                                }
                            }
                        }
                        else
                        {
                            // Without instantaneous data the group is unchecked and locked, but it
                            // stays visible because of the step above.
                            chkInstantn.Checked = false;
                            chkInstantn.Enabled = false;
                            gpInstantan.Enabled = false;
                        }

                    }
                }
            }
        }
        #endregion
    }
}

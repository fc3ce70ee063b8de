/*
 * Fills the relay control's protection settings from relay library data: the overcurrent function
 * choices in the grid, the manufacturer choice list, the overload sections (thermal, ground and
 * instantaneous) and the overcurrent and instantaneous settings of one overcurrent level. Each
 * section reads a library object such as curve types, pickup classes, delay classes or a time
 * dial, and binds its choices to combo boxes. When m_ezRelay is set, it then restores the stored
 * selection through relayAutoMapping getters. Each pickup entry is Continuous or Discrete.
 * Continuous shows a NumericUpDown limited to the entry's Min, Max and Step, and Discrete shows a
 * ComboBox bound to the entry's list. SetOverCurrentValues also stores the OCR and OLR library
 * data on relayAutoMapping.
 */
namespace IxnoVex
{
    using DraleLix;
    using Syncfusion.Windows.Forms;
    using Syncfusion.Windows.Forms.Grid;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using StringCollection = System.Collections.Specialized.StringCollection;
    using System.Linq;
    using System.Windows.Forms;

    public partial class RelayCtrl : System.Windows.Forms.UserControl
    {
       

        /// <summary>
        /// Builds the overcurrent function choices for a relay from the library record for its
        /// manufacturer, model and type function. It shows them in grid cell row 3, column 5 and
        /// keeps relay.FunctionOCR in step with what the cell shows. Phase is offered when any of
        /// the 51T, 51VC, 51VR or 50 flags is set. Ground, Neutral, SenGround and NegSeq each
        /// follow their own single flag, in that fixed order. Example: if only fn50 and fnN are
        /// set, the list is Phase then Neutral.
        /// </summary>
        private void SetOverCurrentValues(EZUNIVERSALRELAY relay)
        {
            // Both OCR and OLR records come from relayAutoMapping's library data, keyed by the
            // same three strings, and are also kept in this control's ocr and olr fields.
            ocr = relayAutoMapping.NorritixLibData.GetOCR(relay.etUniversalRelay.Manufacturer, relay.etUniversalRelay.Model, relay.TypeFunction);
            olr = relayAutoMapping.NorritixLibData.GetOLR(relay.etUniversalRelay.Manufacturer, relay.etUniversalRelay.Model, relay.TypeFunction);
            relayAutoMapping.Ocr = ocr;
            relayAutoMapping.Olr = olr;
            StringCollection sc = new StringCollection();

            if (ocr.fn51T | ocr.fn51VC | ocr.fn51VR | ocr.fn50)
            {
                sc.Add(Helper.GetOCRFunctionType(OCRFunction.Phase));
            }
            if (ocr.fnG)
            {
                sc.Add(Helper.GetOCRFunctionType(OCRFunction.Ground));
            }
            if (ocr.fnN)
            {
                sc.Add(Helper.GetOCRFunctionType(OCRFunction.Neutral));
            }
            if (ocr.fnSG)
            {
                sc.Add(Helper.GetOCRFunctionType(OCRFunction.SenGround));
            }
            if (ocr.fnNgS)
            {
                sc.Add(Helper.GetOCRFunctionType(OCRFunction.NegSeq));
            }

            // The whole collection replaces the cell's previous choices, so functions the new
            // relay lacks vanish from the dropdown.
            gridControlRelay[3, 5].ChoiceList = sc;
            // The relay's current function is kept only if its display text from OCRFunction_Dict
            // is among the offered choices. Otherwise the first choice is used.
            if (sc.Contains(Helper.OCRFunction_Dict[relay.FunctionOCR]))
            {
                gridControlRelay[3, 5].Text = Helper.OCRFunction_Dict[relay.FunctionOCR];
            }
            else
            {
                // FirstOrDefault gives null when no flag was set, leaving the cell blank.
                gridControlRelay[3, 5].Text = sc.OfType<string>().FirstOrDefault();

                OCRFunction function;
                // The cell text is matched against OCRFunction member names. If the parse fails,
                // for example on a blank cell, function receives the enum's default value, and
                // that is what gets written to the relay.
                Enum.TryParse<OCRFunction>(gridControlRelay[3, 5].Text, out function);
                relay.FunctionOCR = function;
            }
            // Only now do the cell and relay.FunctionOCR agree, so the relay is handed on to
            // SetOCInst at this point.
            this.SetOCInst(relay);
        }

        /// <summary>
        /// Does the same as the relay overload, but reads the library through this.data and has no
        /// relay to update. The first offered function is always selected, and the parameterless
        /// SetOCInst is called afterwards.
        /// </summary>
        private void SetOverCurrentValues(string mfr, string model, string typefunc)
        {
            ocr = this.data.GetOCR(mfr, model, typefunc);
            olr = this.data.GetOLR(mfr, model, typefunc);
            relayAutoMapping.Ocr = ocr;
            relayAutoMapping.Olr = olr;
            StringCollection sc = new StringCollection();

            if (ocr.fn51T | ocr.fn51VC | ocr.fn51VR | ocr.fn50)
            {
                sc.Add(Helper.GetOCRFunctionType(OCRFunction.Phase));
            }
            if (ocr.fnG)
            {
                sc.Add(Helper.GetOCRFunctionType(OCRFunction.Ground));
            }
            if (ocr.fnN)
            {
                sc.Add(Helper.GetOCRFunctionType(OCRFunction.Neutral));
            }
            if (ocr.fnSG)
            {
                sc.Add(Helper.GetOCRFunctionType(OCRFunction.SenGround));
            }
            if (ocr.fnNgS)
            {
                sc.Add(Helper.GetOCRFunctionType(OCRFunction.NegSeq));
            }

            gridControlRelay[3, 5].ChoiceList = sc;
            gridControlRelay[3, 5].Text = sc.OfType<string>().FirstOrDefault();
            this.SetOCInst();
        }

        /// <summary>
        /// Loads the manufacturer list from relayAutoMapping into grid cell row 3, column 1 and
        /// returns that same collection to the caller. The cell shows mfr only when it is one of
        /// the listed manufacturers; otherwise the cell is cleared, so an unknown manufacturer is
        /// never displayed.
        /// </summary>
        private StringCollection SetMfrChoiceList(string mfr)
        {
            StringCollection sc = relayAutoMapping.GetMfrRelay();
            this.gridControlRelay[3, 1].ChoiceList = sc;
            this.gridControlRelay[3, 1].Text = gridControlRelay[3, 1].ChoiceList.Contains(mfr) ? mfr : string.Empty;

            return sc;
        }

        /// <summary>
        /// Converts the function text currently shown in the control back to its OLRFunction key
        /// with a reverse lookup in OLRFunction_Dict, then fills the overload sections through the
        /// OLRFunction overload.
        /// </summary>
        public void SetOLInst()
        {
            string relayMfr = this.GetMfr();
            string relayModel = this.GetModel();
            string olrTypeFunc = this.GetTypeFunc();
            string olrFunction = this.GetFunction();
            SetOLInst(Helper.OLRFunction_Dict.FindKeyFromValue(olrFunction));
        }

        /// <summary>
        /// Fills the overload controls for one overload function from the first entry of
        /// relayAutoMapping.RelayOLLevels. Thermal maps to OLThermal, Ground to OLGround and
        /// Instant to OLInstns. The thermal section is filled whenever the chosen group reports
        /// IsThermal. The ground and instantaneous sections are filled only when olrfunc names them
        /// and the group reports IsInstantn.
        /// </summary>
        public void SetOLInst(OLRFunction olrfunc)
        {
            this.GetMfr();
            this.GetModel();
            this.GetTypeFunc();
            this.GetFunction();
            var olr = relayAutoMapping.Olr.Ground;
            // Index 0 means RelayOLLevels must hold at least one entry, or this line throws.
            IRelayOLGround olg = relayAutoMapping.RelayOLLevels[0].OLGround;
            IRelayOLInstns olins = relayAutoMapping.RelayOLLevels[0].OLInstns;
            IRelayOLThermal oltm = relayAutoMapping.RelayOLLevels[0].OLThermal;

            IOLRFunction cu = null;
            List<string> cu1 = new List<string>();
            List<string> rnge1 = new List<string>();
            IOLCurveType IOlCurveType = null;
            // Any value other than these three leaves cu null, and the method then changes no
            // control.
            switch (olrfunc)
            {
                case OLRFunction.Thermal:
                    cu = oltm;
                    break;
                case OLRFunction.Ground:
                    cu = olg;
                    break;
                case OLRFunction.Instant:
                    cu = olins;
                    break;
                default:
                    break;
            }
            if (cu != null)
            {
                if (cu.IsThermal)
                {
                    bool chkval = true;
                    // A thermal group always turns its checkbox on and enables its group box.
                    // Neither is ever turned off here.
                    this.chkOLThermal.Checked = chkval;
                    this.gbThermal.Enabled = chkval;

                    foreach (IOLCurveType olCurveType in cu.Thermal.CurveTypeList)
                    {
                        cu1.Add(olCurveType.CurveName);
                    }
                    // Setting DataSource to null first drops the old binding, so the combo shows
                    // only the curve names of this group.
                    this.cmbThermalCurveType.DataSource = null;
                    this.cmbThermalCurveType.DataSource = cu1;
                    string oltmRatio = string.Empty;
                    // Stored selections are restored only for a loaded relay. Without one, each
                    // combo keeps the selection that binding gives it.
                    if (m_ezRelay != null)
                    {
                        oltmRatio = relayAutoMapping.GetOLThermalCurveTye(olrfunc);
                    }
                    if (oltmRatio != string.Empty)
                    {
                        this.cmbThermalCurveType.SelectedItem = oltmRatio;
                    }

                    // The pickup ranges offered come from the selected curve type only, so
                    // choosing a different curve changes which ranges are valid.
                    if (cmbThermalCurveType.SelectedItem != null)
                    {
                        IOlCurveType = cu.Thermal.CurveTypeList.FirstOrDefault(r => r.CurveName == this.cmbThermalCurveType.SelectedItem.ToString());
                        foreach (IOLPickupRangePickup olPickupRangePickup in IOlCurveType.PickupClass)
                        {
                            rnge1.Add(olPickupRangePickup.PickupRange.RangeText);
                        }

                        cmbThermalTripRange.DataSource = rnge1;
                    }
                    // oltmRatio now switches from the stored curve name to the stored pickup
                    // range, and it is used to select the range below.
                    if (m_ezRelay != null)
                    {
                        oltmRatio = relayAutoMapping.GetOLThermalPickupRange(olrfunc);
                    }
                    this.cmbThermalTripRange.DataSource = null;
                    this.cmbThermalTripRange.DataSource = rnge1;
                    if (oltmRatio != string.Empty)
                    {
                        this.cmbThermalTripRange.SelectedItem = oltmRatio;
                    }

                    // The trip value is configured only when both a curve and a range are
                    // selected, because the pickup entry is found through both.
                    if (cmbThermalTripRange.SelectedItem != null && cmbThermalCurveType.SelectedItem != null)
                    {
                        // selectedVRange is the stored range. If none is stored, it falls back to
                        // the first range text of the selected curve.
                        string selectedVRange = string.Empty;
                        IOlCurveType = cu.Thermal.CurveTypeList.FirstOrDefault(r => r.CurveName == this.cmbThermalCurveType.SelectedItem.ToString());
                        if (m_ezRelay != null)
                        {
                            selectedVRange = relayAutoMapping.GetOLThermalPickupRange(olrfunc);
                            if (string.IsNullOrEmpty(selectedVRange)&&IOlCurveType!=null)
                            {
                                selectedVRange = IOlCurveType.PickupClass.FirstOrDefault().PickupRange.RangeText;
                            }
                            
                        }

                        // The entry is matched on range text. Two entries with the same text would
                        // resolve to the first one.
                        IOLPickupRangePickup ipk = IOlCurveType.PickupClass.FirstOrDefault(r => r.PickupRange.RangeText == selectedVRange);
                        if (m_ezRelay != null)
                        {
                            // From here on, oltmRatio holds the stored trip pickup value. It is
                            // parsed as a number for the spinner or selected as an item in the
                            // list.
                            oltmRatio = relayAutoMapping.GetOLThermalPickup(olrfunc);
                        }
                        if (ipk != null)
                        {
                            // For thermal trip, Continuous shows the numeric spinner and Discrete
                            // shows the list, as in the ground, instantaneous and overcurrent
                            // blocks below; swapping one without the others changes which
                            // control shows the value.
                            if (ipk.PikupType == DiscreteContinuous.Continuous)
                            {
                                this.cmbThermalTrip.Visible = false;
                                this.updownThermalTrip.Visible = true;
                                // NumericUpDown moves its Value into the new Minimum..Maximum span
                                // when the span is narrowed. The assignments below therefore
                                // replace the limits left by a previously shown relay.
                                this.updownThermalTrip.Minimum = (decimal)ipk.PickupRange.Min;
                                this.updownThermalTrip.Maximum = (decimal)ipk.PickupRange.Max;
                                this.updownThermalTrip.Increment = (decimal)ipk.PickupRange.Step;
                                decimal oltmRatio1;
                                oltmRatio1 = -1;
                                // decimal.TryParse writes 0 on failure, not -1, so the range test
                                // decides. Example: with Min 0.5 and Max 10, "2.5" sets 2.5, "12"
                                // leaves the value unchanged, and an empty string leaves it
                                // unchanged because 0 is out of range.
                                decimal.TryParse(oltmRatio, out oltmRatio1);
                                if (oltmRatio1 != -1 && oltmRatio1 >= this.updownThermalTrip.Minimum && oltmRatio1 <= this.updownThermalTrip.Maximum)
                                {
                                    this.updownThermalTrip.Value = oltmRatio1;
                                }


                            }
                            else if (ipk.PikupType == DiscreteContinuous.Discrete)
                            {
                                this.updownThermalTrip.Visible = false;
                                this.cmbThermalTrip.Visible = true;
                                // Discrete values are bound as given by the pickup entry, and the
                                // stored value is selected by equality with a list item.
                                this.cmbThermalTrip.DataSource = ipk.Pickup;
                                this.cmbThermalTrip.SelectedItem = oltmRatio;
                            }
                        }
                    }
                }
                // olgndRatio carries the stored ground or instantaneous values in turn: first the
                // range, then the pickup, then the delay.
                string olgndRatio = string.Empty;
                // The ground overload reads its data from the group's Instantn part, so a ground
                // group without IsInstantn leaves the ground controls untouched.
                if (olrfunc == OLRFunction.Ground && cu.IsInstantn)
                {
                    bool chkval = false;
                    chkval = true;
                    this.chkOLGround.Checked = chkval;
                    this.gbOLGround.Enabled = chkval;
                    foreach (IOLPickupRangePickup olPickupRangePickup in cu.Instantn.PickupClass)
                    {
                        rnge1.Add(olPickupRangePickup.PickupRange.RangeText);
                    }


                    this.cmbOLGroundTripRange.DataSource = null;
                    this.cmbOLGroundTripRange.DataSource = rnge1;
                    if (m_ezRelay != null)
                    {
                        olgndRatio = relayAutoMapping.GetOLGroundPickupRange(olrfunc);
                    }
                    if (olgndRatio != string.Empty)
                    {
                        cmbOLGroundTripRange.SelectedItem = olgndRatio;
                    }

                    // The trip value is configured only when a range is selected. It takes its
                    // limits or list from the pickup entry whose range text matches that
                    // selection.
                    if (cmbOLGroundTripRange.SelectedItem != null)
                    {
                        string selectedVRange = cmbOLGroundTripRange.SelectedItem.ToString();
                        IOLPickupRangePickup ipk = cu.Instantn.PickupClass.FirstOrDefault(r => r.PickupRange.RangeText == selectedVRange);
                        if (m_ezRelay != null)
                        {
                            olgndRatio = relayAutoMapping.GetOLGroundPickup(olrfunc);
                        }
                        if (ipk.PikupType == DiscreteContinuous.Continuous)
                        {
                            this.cmbOLGroundTrip.Visible = false;
                            this.updownOLGroundTrip.Visible = true;
                            this.updownOLGroundTrip.Minimum = (decimal)ipk.PickupRange.Min;
                            this.updownOLGroundTrip.Maximum = (decimal)ipk.PickupRange.Max;
                            this.updownOLGroundTrip.Increment = (decimal)ipk.PickupRange.Step;
                            decimal olgndRatio1;
                            olgndRatio1 = -1;
                            decimal.TryParse(olgndRatio, out olgndRatio1);
                            // The same parse-and-range rule as the thermal trip applies here: a
                            // value outside Min..Max, or an unparsable one when 0 is out of range,
                            // keeps the spinner's current value.
                            if (olgndRatio1 != -1 && olgndRatio1 >= this.updownOLGroundTrip.Minimum && olgndRatio1 <= this.updownOLGroundTrip.Maximum)
                            {
                                this.updownOLGroundTrip.Value = olgndRatio1;
                            }


                        }
                        else if (ipk.PikupType == DiscreteContinuous.Discrete)
                        {
                            this.updownOLGroundTrip.Visible = false;
                            this.cmbOLGroundTrip.Visible = true;
                            this.cmbOLGroundTrip.DataSource = ipk.Pickup;
                            this.cmbOLGroundTrip.SelectedItem = olgndRatio;
                        }

                    }
                    // Before the delay controls are set, the stored ground delay replaces the
                    // pickup value in olgndRatio.
                    if (m_ezRelay != null)
                    {
                        olgndRatio = relayAutoMapping.GetOLGroundDelay(olrfunc);
                    }
                    // Each delay entry reconfigures the same pair of controls. With several
                    // entries, the last one decides the visible control, its limits and its list.
                    foreach (IOLPickupRangePickup ipk in cu.Instantn.DelayClass)
                    {
                        if (ipk.PikupType == DiscreteContinuous.Continuous)
                        {
                            this.cmbOLGroundDelay.Visible = false;
                            this.updownOLGroundDelay.Visible = true;
                            this.updownOLGroundDelay.Minimum = (decimal)ipk.PickupRange.Min;
                            this.updownOLGroundDelay.Maximum = (decimal)ipk.PickupRange.Max;
                            this.updownOLGroundDelay.Increment = (decimal)ipk.PickupRange.Step;
                            decimal olgndRatio1;
                            olgndRatio1 = -1;
                            decimal.TryParse(olgndRatio, out olgndRatio1);
                            if (olgndRatio1 != -1 && olgndRatio1 >= this.updownOLGroundDelay.Minimum && olgndRatio1 <= this.updownOLGroundDelay.Maximum)
                            {
                                this.updownOLGroundDelay.Value = olgndRatio1;
                            }


                        }
                        else if (ipk.PikupType == DiscreteContinuous.Discrete)
                        {
                            this.updownOLGroundDelay.Visible = false;
                            this.cmbOLGroundDelay.Visible = true;
                            this.cmbOLGroundDelay.DataSource = ipk.Pickup;
                            this.cmbOLGroundDelay.SelectedItem = olgndRatio;
                        }
                    }

                }
                // The instantaneous overload follows the ground pattern, using the OLInstns group
                // and its own checkbox, group box and controls.
                if (olrfunc == OLRFunction.Instant && cu.IsInstantn)
                {
                    bool chkval = false;
                    chkval = true;
                    this.chkOLInstns.Checked = chkval;
                    this.gbOLInstns.Enabled = chkval;
                    foreach (IOLPickupRangePickup olPickupRangePickup in cu.Instantn.PickupClass)
                    {
                        rnge1.Add(olPickupRangePickup.PickupRange.RangeText);
                    }

                    // The ranges are bound here without clearing the old DataSource first.
                    this.cmbOLInstnTripRange.DataSource = rnge1;
                    if (m_ezRelay != null)
                    {
                        olgndRatio = relayAutoMapping.GetOLInstnsPickupRange(olrfunc);
                    }
                    // The stored range is selected directly. When no relay is loaded, olgndRatio
                    // is still empty at this point.
                    cmbOLInstnTripRange.SelectedItem = olgndRatio;

                    if (cmbOLInstnTripRange.SelectedItem != null)
                    {
                        string selectedVRange = cmbOLInstnTripRange.SelectedItem.ToString();
                        IOLPickupRangePickup ipk = cu.Instantn.PickupClass.FirstOrDefault(r => r.PickupRange.RangeText == selectedVRange);
                        if (m_ezRelay != null)
                        {
                            olgndRatio = relayAutoMapping.GetOLInstnsPickup(olrfunc);
                        }
                        if (ipk.PikupType == DiscreteContinuous.Continuous)
                        {
                            this.cmbOLInstnsTrip.Visible = false;
                            this.updownOLInstnasTrip.Visible = true;
                            this.updownOLInstnasTrip.Minimum = (decimal)ipk.PickupRange.Min;
                            this.updownOLInstnasTrip.Maximum = (decimal)ipk.PickupRange.Max;
                            this.updownOLInstnasTrip.Increment = (decimal)ipk.PickupRange.Step;
                            decimal olgndRatio1;
                            olgndRatio1 = -1;
                            decimal.TryParse(olgndRatio, out olgndRatio1);
                            // If the value is out of range, or cannot be parsed while 0 is out of
                            // range, the instantaneous trip spinner keeps its previous value.
                            if (olgndRatio1 != -1 && olgndRatio1 >= this.updownOLInstnasTrip.Minimum && olgndRatio1 <= this.updownOLInstnasTrip.Maximum)
                            {
                                this.updownOLInstnasTrip.Value = olgndRatio1;
                            }


                        }
                        else if (ipk.PikupType == DiscreteContinuous.Discrete)
                        {
                            this.updownOLInstnasTrip.Visible = false;
                            this.cmbOLInstnsTrip.Visible = true;
                            this.cmbOLInstnsTrip.DataSource = ipk.Pickup;
                            this.cmbOLInstnsTrip.SelectedItem = olgndRatio;
                        }

                    }
                    // Each instantaneous delay entry sets up the same delay controls, so the last
                    // entry in DelayClass determines the final state. The value selected or parsed
                    // is the one in olgndRatio at this point.
                    foreach (IOLPickupRangePickup ipk in cu.Instantn.DelayClass)
                    {
                        if (ipk.PikupType == DiscreteContinuous.Continuous)
                        {
                            this.cmbOLInstDelay.Visible = false;
                            this.updownOLInstDelay.Visible = true;
                            this.updownOLInstDelay.Minimum = (decimal)ipk.PickupRange.Min;
                            this.updownOLInstDelay.Maximum = (decimal)ipk.PickupRange.Max;
                            this.updownOLInstDelay.Increment = (decimal)ipk.PickupRange.Step;
                            decimal olgndRatio1;
                            olgndRatio1 = -1;
                            decimal.TryParse(olgndRatio, out olgndRatio1);
                            if (olgndRatio1 != -1 && olgndRatio1 >= this.updownOLInstDelay.Minimum && olgndRatio1 <= this.updownOLInstDelay.Maximum)
                            {
                                this.updownOLInstDelay.Value = olgndRatio1;
                            }


                        }
                        else if (ipk.PikupType == DiscreteContinuous.Discrete)
                        {
                            this.updownOLInstDelay.Visible = false;
                            this.cmbOLInstDelay.Visible = true;
                            this.cmbOLInstDelay.DataSource = ipk.Pickup;
                            this.cmbOLInstDelay.SelectedItem = olgndRatio;
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Takes overload settings from a relay object and passes the relay on to SetOLInst1.
        /// Indexing olc[0] throws if relayAutoMapping.RelayOLLevels is empty, before SetOLInst1 is
        /// reached.
        /// </summary>
        public void SetOLInst(EZUNIVERSALRELAY relay)
        {
            string relayMfr = relay.etUniversalRelay.Manufacturer;
            string relayModel = relay.etUniversalRelay.Model;
            string olrtf = relay.TypeFunction;
            string olrfn = relay.FunctionOC;
            List<OCLevels> olc = relayAutoMapping.RelayOLLevels;
            OCLevels olc1 = olc[0];
            this.SetOLInst1(relay);
        }

        /// <summary>
        /// Fills the overcurrent and instantaneous controls for the level chosen in the control.
        /// The level text is turned into a key through OCLevel_Dict, and the key is used as an
        /// index into relayAutoMapping.RelayOCLevels. relay.FunctionOCR then selects the Phase,
        /// Ground, NegSeq, Neutral or SenGround group of that level. Each part has an enable flag
        /// (IsOverCurrent, IsInstantn); when the flag is false, its checkbox is cleared and its
        /// group box disabled.
        /// </summary>
        public void SetOCInst1(EZUNIVERSALRELAY relay)
        {
            string relayMfr = relay.etUniversalRelay.Manufacturer;
            string relayModel = relay.etUniversalRelay.Model;
            string mfrType = relay.TypeFunction;
            string processedAssyNum = relay.FunctionOC;

            List<OCLevels> ocls = relayAutoMapping.RelayOCLevels;
            int selectedOCLevel = -1;
            // With no level selected, nothing on the overcurrent panel is changed.
            if (!string.IsNullOrEmpty(this.GetOcLevel()))
            {
                // The key is cast to short, then round-tripped through its string form into an
                // int. Example: key 2 becomes "2" and then 2, which picks ocls[2]. The key must
                // therefore be a valid index into RelayOCLevels.
                short selectedOCLevevKey = (short)Helper.OCLevel_Dict.FindKeyFromValue(this.GetOcLevel());
                int.TryParse(selectedOCLevevKey.ToString(), out selectedOCLevel);
                if (selectedOCLevel != -1)
                {
                    OCLevels ocl = ocls[selectedOCLevel];
                    List<string> cu1 = new List<string>();
                    List<string> rnge1 = new List<string>();
                    ICurveType olCurveType = null;
                    IOCRFunction cu = null;
                    // A function outside the five listed cases leaves cu null and skips both the
                    // overcurrent and instantaneous parts.
                    switch (relay.FunctionOCR)
                    {
                        case OCRFunction.Phase:
                            IRelayPhase ph = ocl.Phase;
                            cu = ph;
                            break;
                        case OCRFunction.Ground:
                            IRelayGround gnd = ocl.Ground;
                            cu = gnd;
                            break;
                        case OCRFunction.NegSeq:
                            IRelayNegGround negg = ocl.NegGround;
                            cu = negg;
                            break;
                        case OCRFunction.Neutral:
                            IRelayNeutral nt = ocl.Neutral;
                            cu = nt;
                            break;
                        case OCRFunction.SenGround:
                            IRelaySeqGround sgd = ocl.SeqGround;
                            cu = sgd;
                            break;
                        default:
                            break;
                    }
                    if (cu != null)
                    {
                        if (cu.IsOverCurrent)
                        {
                            // Curve names are collected in library order, and that order becomes
                            // the dropdown order.
                            foreach (ICurveType curveType in cu.OverCurrent.CurveTypeList)
                            {
                                cu1.Add(curveType.CurveName);
                            }

                            string selectedVRatio = string.Empty;
                            if (this.m_ezRelay != null)
                            {
                                // Stored values are read using m_ezRelay's own OCLevelCurInt and
                                // FunctionOCR. The choice lists come from the level selected in
                                // the control and relay.FunctionOCR.
                                selectedVRatio = relayAutoMapping.GetOCCurveType(this.m_ezRelay.OCLevelCurInt, this.m_ezRelay.FunctionOCR);
                            }

                            this.cmbOCCurveType.DataSource = null;
                            this.cmbOCCurveType.DataSource = cu1;
                            if (selectedVRatio != string.Empty)
                            {
                                this.cmbOCCurveType.SelectedItem = selectedVRatio;
                            }

                            // Pickup ranges depend on the selected curve. If no curve is selected,
                            // rnge1 stays empty and the range combo is bound to an empty list.
                            if (cmbOCCurveType.SelectedItem != null)
                            {
                                olCurveType = cu.OverCurrent.CurveTypeList.FirstOrDefault(r => r.CurveName == this.cmbOCCurveType.SelectedItem.ToString());
                                foreach (PickupRangePickup ipk in olCurveType.PickupClass)
                                {
                                    rnge1.Add(ipk.PickupRange.RangeText);
                                }
                            }

                            if (this.m_ezRelay != null)
                            {
                                selectedVRatio = relayAutoMapping.GetOCPickupRange(this.m_ezRelay.OCLevelCurInt, this.m_ezRelay.FunctionOCR);
                            }
                            this.cmbOCPkupRange1.DataSource = null;
                            this.cmbOCPkupRange1.DataSource = rnge1;

                            // The stored range is selected without an emptiness check. When no
                            // relay is loaded, selectedVRatio is still empty here.
                            this.cmbOCPkupRange1.SelectedItem = selectedVRatio;
                            if (this.cmbOCPkupRange1.SelectedItem != null && this.cmbOCCurveType.SelectedItem != null)
                            {
                                string selectedVRange = this.cmbOCPkupRange1.SelectedItem.ToString();
                                olCurveType = cu.OverCurrent.CurveTypeList.FirstOrDefault(r => r.CurveName == this.cmbOCCurveType.SelectedItem.ToString());
                                IPickupRangePickup ipk = olCurveType.PickupClass.FirstOrDefault(r => r.PickupRange.RangeText == selectedVRange);
                                if (this.m_ezRelay != null)
                                {
                                    // selectedVRatio now holds the stored pickup value. It is
                                    // applied to the spinner or to the discrete list below.
                                    selectedVRatio = relayAutoMapping.GetOCPickup(this.m_ezRelay.OCLevelCurInt, this.m_ezRelay.FunctionOCR);

                                }
                                if (ipk.PikupType == DiscreteContinuous.Continuous)
                                {
                                    this.updownOCPickUp1.Visible = true;
                                    this.cmbOCPickUp1.Visible = false;
                                    this.updownOCPickUp1.Minimum = (decimal)ipk.PickupRange.Min;
                                    this.updownOCPickUp1.Maximum = (decimal)ipk.PickupRange.Max;
                                    this.updownOCPickUp1.Increment = (decimal)ipk.PickupRange.Step;
                                    decimal selectedVRatio1;
                                    selectedVRatio1 = -1;
                                    decimal.TryParse(selectedVRatio, out selectedVRatio1);
                                    // As in the other spinners, a failed parse yields 0. The value
                                    // is set only when the parsed number lies within the pickup
                                    // entry's Min..Max.
                                    if (selectedVRatio1 != -1 && selectedVRatio1 >= this.updownOCPickUp1.Minimum && selectedVRatio1 <= this.updownOCPickUp1.Maximum)
                                    {
                                        this.updownOCPickUp1.Value = selectedVRatio1;

                                    }


                                }
                                else if (ipk.PikupType == DiscreteContinuous.Discrete)
                                {
                                    this.updownOCPickUp1.Visible = false;
                                    this.cmbOCPickUp1.Visible = true;
                                    this.cmbOCPickUp1.DataSource = ipk.Pickup;
                                    this.cmbOCPickUp1.SelectedItem = selectedVRatio;
                                }

                            }
                            // The time dial is defined once per overcurrent group, not per curve
                            // or range, so it is set up even when no curve or range is selected.
                            this.cmbOCPickUpTimeDial1.DataSource = null;
                            if (this.m_ezRelay != null)
                            {
                                selectedVRatio = relayAutoMapping.GetOCTimeDial(this.m_ezRelay.OCLevelCurInt, this.m_ezRelay.FunctionOCR);
                            }
                            // Time dial Continuous or Discrete follows the same pattern: a spinner
                            // limited to the dial's range, or a combo bound to its list.
                            if (cu.OverCurrent.TimeDial.PikupType == DiscreteContinuous.Continuous)
                            {
                                this.updownOCPickUpTimeDial1.Visible = true;
                                this.cmbOCPickUpTimeDial1.Visible = false;
                                this.updownOCPickUpTimeDial1.Minimum = (decimal)cu.OverCurrent.TimeDial.PickupRange.Min;
                                this.updownOCPickUpTimeDial1.Maximum = (decimal)cu.OverCurrent.TimeDial.PickupRange.Max;
                                this.updownOCPickUpTimeDial1.Increment = (decimal)cu.OverCurrent.TimeDial.PickupRange.Step;
                                decimal selectedVRatio1;
                                selectedVRatio1 = -1;
                                decimal.TryParse(selectedVRatio, out selectedVRatio1);
                                if (selectedVRatio1 != -1 && selectedVRatio1 >= this.updownOCPickUpTimeDial1.Minimum && selectedVRatio1 <= this.updownOCPickUpTimeDial1.Maximum)
                                {
                                    this.updownOCPickUpTimeDial1.Value = selectedVRatio1;
                                }


                            }
                            else if (cu.OverCurrent.TimeDial.PikupType == DiscreteContinuous.Discrete)
                            {
                                this.updownOCPickUpTimeDial1.Visible = false;
                                this.cmbOCPickUpTimeDial1.Visible = true;
                                this.cmbOCPickUpTimeDial1.DataSource = cu.OverCurrent.TimeDial.Pickup;
                                this.cmbOCPickUpTimeDial1.SelectedItem = selectedVRatio;
                            }
                        }
                        else
                        {
                            // A group without overcurrent unchecks the overcurrent option and
                            // disables its controls. The choice lists already bound from a
                            // previous relay are left as they were.
                            this.chkOverCurrent.Checked = false;
                            this.gpOverCurrent.Enabled = false;
                        }


                        if (cu.IsInstantn)
                        {
                            string selectedVRatio = string.Empty;
                            bool instnBool;
                            // The instantaneous checkbox and group box follow the stored flag only
                            // when a relay is loaded. Otherwise they keep their current state.
                            if (m_ezRelay != null)
                            {
                                instnBool = relayAutoMapping.GetInstnBool(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                                this.chkInstantn.Checked = instnBool;
                                this.gpInstantan.Enabled = instnBool;

                            }

                            if (m_ezRelay != null)
                            {
                                selectedVRatio = relayAutoMapping.GetInstnPickupRange(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                            }


                            cmbInstnPickupRange1.DataSource = null;
                            // The range list is projected fresh from PickupClass on each call, so
                            // the combo always mirrors the current group's ranges.
                            cmbInstnPickupRange1.DataSource = cu.Instantn.PickupClass.Select(r => r.PickupRange.RangeText).ToList();
                            this.cmbInstnPickupRange1.SelectedItem = selectedVRatio;
                            if (cmbInstnPickupRange1.SelectedItem != null)
                            {
                                if (m_ezRelay != null)
                                {
                                    selectedVRatio = relayAutoMapping.GetInstnPickup(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                                }
                                // The pickup entry is found by the range text that is actually
                                // selected, which may differ from the stored range if that range
                                // is not in the list.
                                string pickupstr = cmbInstnPickupRange1.SelectedItem.ToString();

                                IPickupRangePickup ipk = cu.Instantn.PickupClass.FirstOrDefault(r => r.PickupRange.RangeText == pickupstr);
                                if (ipk.PikupType == DiscreteContinuous.Continuous)
                                {
                                    this.updownInstnsPickUp1.Visible = true;
                                    this.cmbInstnsPickUp1.Visible = false;
                                    this.updownInstnsPickUp1.Minimum = (decimal)ipk.PickupRange.Min;
                                    this.updownInstnsPickUp1.Maximum = (decimal)ipk.PickupRange.Max;
                                    this.updownInstnsPickUp1.Increment = (decimal)ipk.PickupRange.Step;
                                    decimal selectedVRatio1;
                                    selectedVRatio1 = -1;
                                    decimal.TryParse(selectedVRatio, out selectedVRatio1);
                                    // This check has no -1 guard. An empty or unparsable stored
                                    // value parses to 0 and is applied whenever 0 lies within
                                    // Min..Max. Example: with Min 0 and Max 20, an empty value
                                    // sets the spinner to 0.
                                    if (selectedVRatio1 >= this.updownInstnsPickUp1.Minimum && selectedVRatio1 <= this.updownInstnsPickUp1.Maximum)
                                    {
                                        this.updownInstnsPickUp1.Value = selectedVRatio1;

                                    }


                                }
                                else if (ipk.PikupType == DiscreteContinuous.Discrete)
                                {
                                    this.updownInstnsPickUp1.Visible = false;
                                    this.cmbInstnsPickUp1.Visible = true;
                                    this.cmbInstnsPickUp1.DataSource = ipk.Pickup;
                                    this.cmbInstnsPickUp1.SelectedItem = selectedVRatio;
                                }
                            }

                            // The instantaneous delay repeats the pickup sequence with DelayClass:
                            // bind the range texts, select the stored delay range, then configure
                            // the matching delay entry.
                            string selectedDelay = string.Empty;
                            if (m_ezRelay != null)
                            {
                                selectedDelay = relayAutoMapping.GetInstnDelayRange(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                            }


                            cmbInstnDelayRange.DataSource = null;
                            cmbInstnDelayRange.DataSource = cu.Instantn.DelayClass.Select(r => r.PickupRange.RangeText).ToList();
                            this.cmbInstnDelayRange.SelectedItem = selectedDelay;

                            if (cmbInstnDelayRange.SelectedItem != null)
                            {
                                string pickupstr = cmbInstnDelayRange.SelectedItem.ToString();
                                IPickupRangePickup ipk1 = cu.Instantn.DelayClass.FirstOrDefault(r => r.PickupRange.RangeText == pickupstr);
                                if (m_ezRelay != null)
                                {
                                    selectedDelay = relayAutoMapping.GetInstnDelay(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                                }
                                // The delay value goes to a spinner limited to the matching delay
                                // entry's Min, Max and Step, or to a combo bound to its discrete
                                // list. The parse-and-range rule is the same as for the
                                // instantaneous pickup.
                                if (ipk1.PikupType == DiscreteContinuous.Continuous)
                                {
                                    this.updownInstnDelay.Visible = true;
                                    this.cmbInstnDelay.Visible = false;
                                    this.updownInstnDelay.Minimum = (decimal)ipk1.PickupRange.Min;
                                    this.updownInstnDelay.Maximum = (decimal)ipk1.PickupRange.Max;
                                    this.updownInstnDelay.Increment = (decimal)ipk1.PickupRange.Step;
                                    decimal selectedVRatio1;
                                    selectedVRatio1 = -1;
                                    decimal.TryParse(selectedDelay, out selectedVRatio1);
                                    if (selectedVRatio1 >= this.updownInstnDelay.Minimum && selectedVRatio1 <= this.updownInstnDelay.Maximum)
                                    {
                                        this.updownInstnDelay.Value = selectedVRatio1;

                                    }


                                }
                                else if (ipk1.PikupType == DiscreteContinuous.Discrete)
                                {
                                    this.updownInstnDelay.Visible = false;
                                    this.cmbInstnDelay.Visible = true;
                                    this.cmbInstnDelay.DataSource = ipk1.Pickup;
                                    this.cmbInstnDelay.SelectedItem = selectedDelay;
                                }

                            }
                        }
                        else
                        {
                            // A group without instantaneous data unchecks the instantaneous option
                            // and disables its group box.
                            this.chkInstantn.Checked = false;
                            this.gpInstantan.Enabled = false;
                        }
                    }
                }
            }


        }
    }
}

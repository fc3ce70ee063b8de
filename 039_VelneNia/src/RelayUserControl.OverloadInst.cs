/*
 * Loads overload-relay (OLR) and overcurrent-relay (OCR) data for a manufacturer, model and type,
 * and fills this control's overload editors from it. SetOverLoadValues fetches the data, stores it
 * on librelay, offers the OLR's supported functions in grid cell [3,5], and then calls
 * SetOLInst(). SetOLInst() turns the string from GetFunction into an OLRFunction and hands it to
 * SetOLInst(OLRFunction). That method fills the thermal, ground or instantaneous combos and
 * up-down editors from the first OL level and preselects saved values from the ETapRelay that
 * m_Mapping_Dict maps to m_PtwRelay. The OC methods parse a level index from GetOcLevel and pass a
 * relay on to SetOCInst1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DraleLix;
using Syncfusion.Windows.Forms.Grid;
using System.Linq;
using System.Collections.Specialized;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace VelneNia
{
    public partial class RelayUserControl : UserControl
    {
        
        #region Private Methods
        /// <summary>
        /// Fetches the OCR and OLR for the given manufacturer, model and type, then lists in grid
        /// cell [3,5] only the overload functions that the OLR supports. The first listed function
        /// becomes the cell's text.
        /// </summary>
        private void SetOverLoadValues(string mfr, string model, string typefunc)
        {
            NORRITIXData etapdata = new NORRITIXData();

            // Both results go into fields and also onto librelay. SetOLInst(OLRFunction) later
            // reads librelay.Olr and librelay.RelayOLLevels, not these fields.
            ocr = etapdata.GetOCR( mfr,  model,  typefunc);
            olr = etapdata.GetOLR( mfr,  model,  typefunc);


            librelay.Ocr = ocr;
            librelay.Olr = olr;

            // Entries are added in the fixed order Ground, Instant, Thermal, and only where the
            // matching olr flag is set. For example, fnGrd false with fnInst and fnThermal true
            // gives the Instant name followed by the Thermal name.
            StringCollection OLFunctionList = new StringCollection();
            if (olr.fnGrd)
                OLFunctionList.Add(Helper.GetOLRFunctionType(OLRFunction.Ground));
            if (olr.fnInst)
                OLFunctionList.Add(Helper.GetOLRFunctionType(OLRFunction.Instant));
            if (olr.fnThermal)
                OLFunctionList.Add(Helper.GetOLRFunctionType(OLRFunction.Thermal));

            gridControlRelay[3, 5].ChoiceList = OLFunctionList;
            
            // When no flag is set, the list is empty and FirstOrDefault returns null, so the cell
            // text is set to null.
            gridControlRelay[3, 5].Text = (OLFunctionList.OfType<string>().FirstOrDefault<string>());

            // Runs after the choice list and text are set, so the editors are refilled for the OLR
            // data loaded above.
            SetOLInst();
        }
        private void SetOverLoadInLineValues()
        {
            
        }

        /// <summary>
        /// Indexing RelayOLLevels[0] requires librelay to hold at least one OL level. An empty list
        /// throws ArgumentOutOfRangeException before SetOLInst1 is reached.
        /// </summary>
        public void SetOLInst(ETapRelay relay)
        {
            string mfr, model, typefunc, functionOC;

            mfr = relay.Mfr;
            model = relay.Model;
            typefunc = relay.TypeFunction;
            functionOC = relay.FunctionOC;

            List<OCLevels> vOCLevels = librelay.RelayOLLevels;
            OCLevels ol = vOCLevels[0];

            SetOLInst1(relay);
           
        }
        /// <summary>
        /// Parses the OC level index from GetOcLevel and calls SetOCInst1 with the given relay only
        /// when an index was found.
        /// </summary>
        public void SetOCInst(ETapRelay relay)
        {
            string mfr, model, typefunc, functionOC;

            mfr = relay.Mfr;
            model = relay.Model;
            typefunc = relay.TypeFunction;
            functionOC = relay.FunctionOC;
          

            List<OCLevels> vOCLevels = librelay.RelayOCLevels;
            // The value -1 means no level. It stays -1 only when GetOcLevel returns null or empty,
            // because int.TryParse writes 0 on failure. So "2" gives 2, "" gives -1 and nothing
            // runs, and "abc" gives 0, which selects the first level.
            int nOCLevel = -1;
            if (string.IsNullOrEmpty(GetOcLevel()) == false)
                int.TryParse(GetOcLevel(), out nOCLevel);

            if (nOCLevel != -1)
            {
                // The parsed index must lie within vOCLevels. For example, "3" with only two
                // levels throws ArgumentOutOfRangeException here, before SetOCInst1 runs.
                OCLevels ol = vOCLevels[nOCLevel];
            
                SetOCInst1(relay);
            }

        }


        /// <summary>
        /// Reads the current function name from GetFunction, turns it into an OLRFunction, and
        /// fills the overload editors for that function.
        /// </summary>
        public void SetOLInst()
        {
            string mfr, model, typefunc, function;

            OLRFunction olrfunc;
            

            mfr = GetMfr();
            model = GetModel();
            typefunc = GetTypeFunc();
            function = GetFunction();

           // Looks up the dictionary in reverse: the key whose value equals the function name
           // becomes the OLRFunction passed on.
           olrfunc = IxnoVex.IDictionaryExtensions.FindKeyFromValue(Helper.OLRFunction_Dict, function);
            

            SetOLInst(olrfunc);
          
        }

        /// <summary>
        /// Works like SetOCInst(ETapRelay) but passes m_CurEtapRelay to SetOCInst1. The same
        /// parsing rules apply: an empty level string skips the call, and a non-numeric one becomes
        /// level 0.
        /// </summary>
        public void SetOCInst()
        {
            string mfr, model, typefunc, functionOC;

            mfr = GetMfr();
            model = GetModel();
            typefunc = GetTypeFunc();
            functionOC = GetFunction();

            List<OCLevels> vOCLevels = librelay.RelayOCLevels;
            int nOCLevel = -1;
            if (string.IsNullOrEmpty(GetOcLevel()) == false)
                int.TryParse(GetOcLevel(), out nOCLevel);

            if (nOCLevel != -1)
            {
                OCLevels ol = vOCLevels[nOCLevel];
                SetOCInst1(m_CurEtapRelay);
            }
        }
        /// <summary>
        /// Fills the editors for one overload function from the first OL level. Thermal uses curve
        /// type, trip range and trip. Ground and Instant use trip range, trip and delay. Each value
        /// saved on the mapped ETapRelay is preselected when m_Mapping_Dict holds m_PtwRelay.
        /// </summary>
        public void SetOLInst(OLRFunction olrfunc)
        {
            IRelayOLGround g;
            IRelayOLInstns i;
            IRelayOLThermal t;
            IOLRFunction ile;

            GetMfr();
            GetModel();
            GetTypeFunc();
            GetFunction();

            var olrGround = librelay.Olr.Ground;

            // Only level 0 of RelayOLLevels is used, so the list must not be empty or this indexer
            // throws.
            g = librelay.RelayOLLevels[0].OLGround;
            i = librelay.RelayOLLevels[0].OLInstns;
            t = librelay.RelayOLLevels[0].OLThermal;

            
            

                ile = null;
                List<string> lstCurve = new List<string>();
                List<string> lstRange = new List<string>();
                IOLCurveType curve = null;
                // Any olrfunc other than Thermal, Ground or Instant leaves ile null, and the
                // method then changes no control.
                switch (olrfunc)
                {
                    case OLRFunction.Thermal: ile = t; break;
                    case OLRFunction.Ground: ile = g; break;
                    case OLRFunction.Instant: ile = i; break;
                }
                if (ile != null)
                {
                    // This block runs whenever the chosen level object reports IsThermal, whatever
                    // olrfunc was passed. The ground and instantaneous blocks below also check
                    // olrfunc.
                    if (ile.IsThermal)
                    {
                        #region Map
                        // A relay with no stored OL level properties gets the thermal checkbox and
                        // group box enabled by default. Otherwise the saved thermal flag decides
                        // both.
                        if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                        {
                            ETapRelay ep = m_Mapping_Dict[m_PtwRelay];
                            bool b = false;
                            if (ep.RelayOLLevelProperty.Count == 0)
                            {
                                b = true;
                            }
                            else
                            {
                                b = ep.GetOLThermalBool(OLRFunction.Thermal);
                            }
                            chkOLThermal.Checked = b;
                            gbThermal.Enabled = b;
                        }
                        #endregion


                        foreach (IOLCurveType Item in ile.Thermal.CurveTypeList)
                        {
                            lstCurve.Add(Item.CurveName);
                        }
                        // Setting DataSource to null first drops the old binding, so the combo is
                        // rebuilt from the new curve-name list.
                        cmbThermalCurveType.DataSource = null;
                        cmbThermalCurveType.DataSource = lstCurve;
                        string CurveSelection = string.Empty;
                        #region Map
                        if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                        {
                            ETapRelay ep = m_Mapping_Dict[m_PtwRelay];
                            CurveSelection = ep.GetOLThermalCurveTye(OLRFunction.Thermal);
                        }
                        #endregion

                        // A saved curve name is applied only when the mapping supplied one.
                        // Without a mapping, CurveSelection stays empty and the combo keeps
                        // whatever the binding selected.
                        if (CurveSelection != string.Empty)
                        {
                            cmbThermalCurveType.SelectedItem = CurveSelection;
                        }
                        #region Range
                        // SelectedItem is null when no curve is selected, for example with an
                        // empty curve list. The trip-range list then stays empty.
                        if (cmbThermalCurveType.SelectedItem != null)
                        {
                            // The curve is looked up again by its displayed name, so its
                            // PickupClass entries give the range texts offered for that curve.
                            curve = ile.Thermal.CurveTypeList.FirstOrDefault(r => r.CurveName == cmbThermalCurveType.SelectedItem.ToString());
                            foreach (IOLPickupRangePickup Item in curve.PickupClass)
                            {
                                lstRange.Add(Item.PickupRange.RangeText);
                            }
                            cmbThermalTripRange.DataSource = lstRange;
                        }
                        #endregion
                        #region Map
                        // CurveSelection is reused here to hold the saved pickup-range text
                        // instead of the curve name.
                        if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                        {
                            ETapRelay ep = m_Mapping_Dict[m_PtwRelay];
                            CurveSelection = ep.GetOLThermalPickupRange(OLRFunction.Thermal);
                        }
                        #endregion
                        // The range combo is rebound through null once more, so it ends with
                        // exactly lstRange, which is empty if no curve was selected.
                        cmbThermalTripRange.DataSource = null;
                        cmbThermalTripRange.DataSource = lstRange;
                        if (CurveSelection != string.Empty)
                        {
                            cmbThermalTripRange.SelectedItem = CurveSelection;
                        }
                        #region Pickup Range
                        // Trip editors are set up only when both a curve and a range are selected.
                        // The range text then comes from that curve's own PickupClass, so the
                        // lookup below matches it.
                        if (cmbThermalTripRange.SelectedItem != null && cmbThermalCurveType.SelectedItem != null)
                        {
                            string range = cmbThermalTripRange.SelectedItem.ToString();
                            curve = ile.Thermal.CurveTypeList.FirstOrDefault(r => r.CurveName == cmbThermalCurveType.SelectedItem.ToString());
                            // The pickup entry for the selected range decides whether the trip is
                            // a continuous number or a choice from a discrete list.
                            IOLPickupRangePickup olrp = curve.PickupClass.FirstOrDefault(r => r.PickupRange.RangeText == range);
                            #region Map
                            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                            {
                                ETapRelay ep = m_Mapping_Dict[m_PtwRelay];
                                CurveSelection = ep.GetOLThermalPickup(OLRFunction.Thermal);
                            }
                            #endregion
                            // For a continuous pickup, the up-down replaces the combo and takes
                            // the range's Min, Max and Step. The casts from the range values to
                            // decimal throw OverflowException for values that decimal cannot hold.
                            if (olrp.PikupType == DiscreteContinuous.CONTINUOUS)
                            {
                                cmbThermalTrip.Visible = false;
                                updownThermalTrip.Visible = true;
                                updownThermalTrip.Minimum = (decimal)olrp.PickupRange.Min;
                                updownThermalTrip.Maximum = (decimal)olrp.PickupRange.Max;
                                updownThermalTrip.Increment = (decimal)olrp.PickupRange.Step;

                                // decimal.TryParse overwrites value with 0 when parsing fails. An
                                // empty or non-numeric saved pickup therefore becomes 0 and is
                                // applied when 0 lies within Min..Max. Only a saved "-1" is
                                // skipped.
                                decimal value = new decimal(-1);
                                decimal.TryParse(CurveSelection, out value);
                                if (value != new decimal(-1))
                                {
                                    // NumericUpDown throws ArgumentOutOfRangeException for a Value
                                    // outside Minimum..Maximum, so an out-of-range saved value is
                                    // ignored and the control keeps its current Value. For
                                    // example, 12 with a range of 1..10 is ignored.
                                    if (value >= updownThermalTrip.Minimum && value <= updownThermalTrip.Maximum)
                                    {
                                        updownThermalTrip.Value = value;
                                    }
                                }  
                            }
                            else if (olrp.PikupType == DiscreteContinuous.DISCRETE)
                            {
                                updownThermalTrip.Visible = false;
                                cmbThermalTrip.Visible = true;

                                // For a discrete pickup, the combo lists the allowed pickup
                                // values, and the saved pickup string is given to it as the
                                // selected item.
                                cmbThermalTrip.DataSource = olrp.Pickup;
                                cmbThermalTrip.SelectedItem = CurveSelection;
                            }
                        }
                        #endregion
                    }
                    #region Ground Overload
                    // Ground settings are read from ile.Instantn and run only for the Ground
                    // function on a level object that reports IsInstantn.
                    if (olrfunc == OLRFunction.Ground && ile.IsInstantn)
                    {
                        string CurveSelection = string.Empty;
                        #region Map
                        if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                        {
                            ETapRelay ep = m_Mapping_Dict[m_PtwRelay];
                            bool b = false;
                            if (ep.RelayOLLevelProperty.Count == 0)
                            {
                                b = true;
                            }
                            else
                            {
                                b = ep.GetOLGroundBool(OLRFunction.Ground);
                            }
                            chkOLGround.Checked = b;
                            gbOLGround.Enabled = b;
                        }
                        #endregion

                        #region Range
                        // The ground trip-range combo lists every range text of the Instantn
                        // pickup classes and is rebound through null, like the thermal combos.
                        foreach (IOLPickupRangePickup Item in ile.Instantn.PickupClass)
                        {
                            lstRange.Add(Item.PickupRange.RangeText);
                        }
                        cmbOLGroundTripRange.DataSource = null;
                        cmbOLGroundTripRange.DataSource = lstRange;
                        #endregion
                        #region Map
                        // A saved ground pickup range is applied only when it is non-empty.
                        if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                        {
                            ETapRelay ep = m_Mapping_Dict[m_PtwRelay];
                            CurveSelection = ep.GetOLGroundPickupRange(OLRFunction.Ground);
                        }
                        #endregion
                        if (CurveSelection != string.Empty)
                        {
                            cmbOLGroundTripRange.SelectedItem = CurveSelection;
                        }
                        // Nothing else in the trip step runs unless a range is selected. The
                        // selected text comes from the same PickupClass list, so the pickup lookup
                        // below finds its entry.
                        if (cmbOLGroundTripRange.SelectedItem != null)
                        {
                            string range = cmbOLGroundTripRange.SelectedItem.ToString();
                            IOLPickupRangePickup pickup = ile.Instantn.PickupClass.FirstOrDefault(r => r.PickupRange.RangeText == range);

                            #region Map
                            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                            {
                                ETapRelay ep = m_Mapping_Dict[m_PtwRelay];
                                CurveSelection = ep.GetOLGroundPickup(OLRFunction.Ground);
                            }
                            #endregion
                            // Ground maps its pickup types to the two editors in the way used for
                            // ground and instantaneous. The thermal block maps them the same way.
                            if (pickup.PikupType == DiscreteContinuous.CONTINUOUS)
                            {
                                cmbOLGroundTrip.Visible = false;
                                updownOLGroundTrip.Visible = true;
                                updownOLGroundTrip.Minimum = (decimal)pickup.PickupRange.Min;
                                updownOLGroundTrip.Maximum = (decimal)pickup.PickupRange.Max;
                                updownOLGroundTrip.Increment = (decimal)pickup.PickupRange.Step;

                                decimal value = new decimal(-1);
                                decimal.TryParse(CurveSelection, out value);
                                if (value != new decimal(-1))
                                {
                                    if (value >= updownOLGroundTrip.Minimum && value <= updownOLGroundTrip.Maximum)
                                    {
                                        updownOLGroundTrip.Value = value;
                                    }
                                }    
                            }
                            else if (pickup.PikupType == DiscreteContinuous.DISCRETE)
                            {
                                updownOLGroundTrip.Visible = false;
                                cmbOLGroundTrip.Visible = true;

                                cmbOLGroundTrip.DataSource = pickup.Pickup;
                                cmbOLGroundTrip.SelectedItem = CurveSelection;
                            }
                        }
                        #region Map
                        // The saved ground delay is read once, before the loop, and applied to
                        // whichever editor the delay entries make visible.
                        if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                        {
                            ETapRelay ep = m_Mapping_Dict[m_PtwRelay];
                            CurveSelection = ep.GetOLGroundDelay(OLRFunction.Ground);
                        }
                        #endregion
                        // Each DelayClass entry sets the delay editors again, so with several
                        // entries the last one's type, limits and list remain. The saved delay
                        // goes through the same parse-and-range rules as the trip.
                        foreach (IOLPickupRangePickup Item in ile.Instantn.DelayClass)
                        {
                            if (Item.PikupType == DiscreteContinuous.CONTINUOUS)
                            {
                                cmbOLGroundDelay.Visible = false;
                                updownOLGroundDelay.Visible = true;
                                updownOLGroundDelay.Minimum = (decimal)Item.PickupRange.Min;
                                updownOLGroundDelay.Maximum = (decimal)Item.PickupRange.Max;
                                updownOLGroundDelay.Increment = (decimal)Item.PickupRange.Step;

                                decimal value = new decimal(-1);
                                decimal.TryParse(CurveSelection, out value);
                                if (value != new decimal(-1))
                                {
                                    if (value >= updownOLGroundDelay.Minimum && value <= updownOLGroundDelay.Maximum)
                                    {
                                        updownOLGroundDelay.Value = value;
                                    }
                                }   
                            }
                            else if (Item.PikupType == DiscreteContinuous.DISCRETE)
                            {
                                updownOLGroundDelay.Visible = false;
                                cmbOLGroundDelay.Visible = true;
                                cmbOLGroundDelay.DataSource = Item.Pickup;
                                cmbOLGroundDelay.SelectedItem = CurveSelection;
                            }
                        }
                    }
                    #endregion
                    #region Instantaneous Overload
                    // Instantaneous settings use the same Instantn data as ground but fill the
                    // separate instantaneous controls and read the instantaneous values saved on
                    // the mapped relay.
                    if (olrfunc == OLRFunction.Instant && ile.IsInstantn)
                    {
                        string CurveSelection = string.Empty;
                        #region Map
                        // As for thermal and ground, a relay with no OL level properties gets the
                        // instantaneous checkbox and group box enabled, and otherwise the saved
                        // instantaneous flag decides both.
                        if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                        {
                            ETapRelay ep = m_Mapping_Dict[m_PtwRelay];
                            bool b = false;
                            if (ep.RelayOLLevelProperty.Count == 0)
                            {
                                b = true;
                            }
                            else
                            {
                                b = ep.GetOLInstantBool(OLRFunction.Instant);
                            }   
                            chkOLInstns.Checked = b;
                            gbOLInstns.Enabled = b;
                        }
                        #endregion
                        #region Range
                        foreach (IOLPickupRangePickup Item in ile.Instantn.PickupClass)
                        {
                            lstRange.Add(Item.PickupRange.RangeText);
                        }
                        // Unlike the ground and thermal range combos, this combo is bound without
                        // a null reset first.
                        cmbOLInstnTripRange.DataSource = lstRange;
                        #endregion
                        #region Map
                        if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                        {
                            ETapRelay ep = m_Mapping_Dict[m_PtwRelay];
                            CurveSelection = ep.GetOLInstnsPickupRange(OLRFunction.Instant);
                        }
                        #endregion
                        // The saved range is assigned even when it is empty. The selection check
                        // below then decides whether the trip editors are filled.
                        cmbOLInstnTripRange.SelectedItem = CurveSelection;
                        #region Instns Pickup
                        if (cmbOLInstnTripRange.SelectedItem != null)
                        {
                            // The selected range text finds its pickup entry in PickupClass, and
                            // that entry's type picks the up-down or the combo for the
                            // instantaneous trip.
                            string range = cmbOLInstnTripRange.SelectedItem.ToString();
                            IOLPickupRangePickup pickup = ile.Instantn.PickupClass.FirstOrDefault(r => r.PickupRange.RangeText == range);

                            #region Map
                            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                            {
                                ETapRelay ep = m_Mapping_Dict[m_PtwRelay];
                                CurveSelection = ep.GetOLInstnsPickup(OLRFunction.Instant);
                            }
                            #endregion
                            if (pickup.PikupType == DiscreteContinuous.CONTINUOUS)
                            {
                                cmbOLInstnsTrip.Visible = false;
                                updownOLInstnasTrip.Visible = true;
                                updownOLInstnasTrip.Minimum = (decimal)pickup.PickupRange.Min;
                                updownOLInstnasTrip.Maximum = (decimal)pickup.PickupRange.Max;
                                updownOLInstnasTrip.Increment = (decimal)pickup.PickupRange.Step;

                                // As above, a failed parse leaves value at 0 rather than -1, so an
                                // empty saved trip becomes 0 when 0 lies within the range.
                                decimal value = new decimal(-1);
                                decimal.TryParse(CurveSelection, out value);
                                if (value != new decimal(-1))
                                {
                                    if (value >= updownOLInstnasTrip.Minimum && value <= updownOLInstnasTrip.Maximum)
                                    {
                                        updownOLInstnasTrip.Value = value;
                                    }
                                }   
                            }
                            else if (pickup.PikupType == DiscreteContinuous.DISCRETE)
                            {
                                updownOLInstnasTrip.Visible = false;
                                cmbOLInstnsTrip.Visible = true;

                                cmbOLInstnsTrip.DataSource = pickup.Pickup;
                                cmbOLInstnsTrip.SelectedItem = CurveSelection;
                            }
                        }
                        #endregion
                        #region Instn DelayClass
                        #region Map
                        // The saved instantaneous delay is read before the loop, which needs it
                        // for every DelayClass entry.
                        if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                        {
                            ETapRelay ep = m_Mapping_Dict[m_PtwRelay];
                            CurveSelection = ep.GetOLInstnsDelay(OLRFunction.Instant);
                        }
                        #endregion
                        // As for ground, every delay entry overwrites the instantaneous delay
                        // editors, so the last entry sets the final visibility, limits or choice
                        // list.
                        foreach (IOLPickupRangePickup Item in ile.Instantn.DelayClass)
                        {
                            if (Item.PikupType == DiscreteContinuous.CONTINUOUS)
                            {
                                cmbOLInstDelay.Visible = false;
                                updownOLInstDelay.Visible = true;
                                updownOLInstDelay.Minimum = (decimal)Item.PickupRange.Min;
                                updownOLInstDelay.Maximum = (decimal)Item.PickupRange.Max;
                                updownOLInstDelay.Increment = (decimal)Item.PickupRange.Step;

                                decimal value = new decimal(-1);
                                decimal.TryParse(CurveSelection, out value);
                                if (value != new decimal(-1))
                                {
                                    if ( value >= updownOLInstDelay.Minimum && value <= updownOLInstDelay.Maximum)
                                    {
                                        updownOLInstDelay.Value = value;
                                    }
                                }       
                            }
                            else if (Item.PikupType == DiscreteContinuous.DISCRETE)
                            {
                                updownOLInstDelay.Visible = false;
                                cmbOLInstDelay.Visible = true;

                                cmbOLInstDelay.DataSource = Item.Pickup;
                                cmbOLInstDelay.SelectedItem = CurveSelection;
                            }
                        }
                        #endregion
                    }
                    #endregion
                }
          
        }
        #endregion
    }
}

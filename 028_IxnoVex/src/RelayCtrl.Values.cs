/*
 * Moves relay protection settings between this control's property grid, check boxes, combo boxes
 * and up-down fields and the relayAutoMapping store kept for the m_ezRelay being edited.
 * SetCurrentValue reads stored settings into the controls. CreateDictionaryEntry goes the other
 * way, reading the grid into m_ezRelay and the controls into the store. Both branch on the grid's
 * Type Function text, mapped to a RelayFunctionType through Helper.RelayFunctionType_Dict. The
 * level-list methods fill the grid's choice lists in the cascade manufacturer, model, type
 * function, OC level and function, and each list's first entry usually becomes that cell's text.
 * ResetEtapData and ResetFunction clear that cascade and the function controls, and collapse each
 * listed up-down to the range -1..-1 so that the value setters here apply no parsed number while
 * that range stands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DraleLix;
using System.Collections.Specialized;

using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;

using TalviRix;

namespace IxnoVex
{
    public partial class RelayCtrl : UserControl
    {
        /// <summary>
        /// set current values
        /// </summary>
        public void SetCurrentValue()
        {
            // Nothing happens while m_ezRelay is null. Otherwise stored settings are copied into
            // the controls for the kind of relay named in the grid's Type Function cell. Only
            // OVERCURRENT and the two overload kinds have a branch, so a DIFFERENTIAL or U50 relay
            // leaves every function control as it was.
            if (m_ezRelay != null)
            {
                #region overcurrent
                // The OC level cell is stored on the relay before any lookup, because every lookup
                // below is keyed by m_ezRelay.OCLevelCurInt together with m_ezRelay.FunctionOCR.
                m_ezRelay.OCLevelStr = GetOcLevel();
                string funcType = GetTypeFunc();
                RelayFunctionType functype = IDictionaryExtensions.FindKeyFromValue(Helper.RelayFunctionType_Dict, funcType);
                if (functype == RelayFunctionType.OVERCURRENT)
                {
                    // Every stored value is fetched first, for the overcurrent element (enable
                    // flag, curve, pickup range, pickup, time dial) and then for the instantaneous
                    // element (enable flag, pickup range, pickup, delay range, delay), all under
                    // the same level and function key. Only after that are the controls set.
                    m_ezRelay.FunctionOC = GetFunction();
                    //get all current values
                    bool isOverCurrent = relayAutoMapping.GetOverCurrentBool(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                    string curveTypedat = relayAutoMapping.GetOCCurveType(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                    string pickuprange = relayAutoMapping.GetOCPickupRange(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                    string pickup = relayAutoMapping.GetOCPickup(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                    string timedial = relayAutoMapping.GetOCTimeDial(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);

                    bool isInstn = relayAutoMapping.GetInstnBool(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                    string pickupRange = relayAutoMapping.GetInstnPickupRange(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                    string pickupval = relayAutoMapping.GetInstnPickup(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);

                    string delayRange = relayAutoMapping.GetInstnDelayRange(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                    string delay = relayAutoMapping.GetInstnDelay(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                    //set values based on functions
                    SetIsOverCurrent(isOverCurrent);
                    SetOCCurveTypeName(curveTypedat);
                    // Each range combo is selected before the value that follows it. The pickup,
                    // time dial and delay setters parse their text and move their up-down only
                    // when the number is not -1 and fits that up-down's current Minimum..Maximum.
                    SetOCPickupRange(pickuprange);

                    SetOCPickup(pickup);
                    SetOCTimeDial(timedial);

                    SetIsInstnt(isInstn);
                    SetInstnPickupRange(pickupRange);
                    SetInstnPickup(pickupval);

                    SetInstnDelayRange(delayRange);
                    SetInstnDelay(delay);
                }
                #endregion
                #region overloadinline
                if (functype == RelayFunctionType.OVERLOAD || functype == RelayFunctionType.OVERLOADINLINE)
                {
                    m_ezRelay.FunctionOL = GetFunction();
                    // The Function cell text is mapped to an OLRFunction. Accelrtn and Jam have no
                    // controls here. For Instant, Thermal and Ground, only the matching enable
                    // check box is refreshed from the store; their pickups and delays are left
                    // alone.
                    OLRFunction olType = IDictionaryExtensions.FindKeyFromValue(Helper.OLRFunction_Dict, m_ezRelay.FunctionOL);
                    switch (olType)
                    {
                        case OLRFunction.Accelrtn:
                            break;
                        case OLRFunction.Jam:
                            break;

                        case OLRFunction.Instant:
                            bool isInstn = relayAutoMapping.GetOLInstantBool(olType);
                            SetIsOLInstns(isInstn);

                            break;
                        case OLRFunction.Thermal:
                            bool isThermal = relayAutoMapping.GetOLThermalBool(olType);

                            SetIsOLThermal(isThermal);
                            break;
                        case OLRFunction.Ground:
                            bool isground = relayAutoMapping.GetOLGroundBool(olType);
                            SetIsOLGround(isground);
                            break;
                        default:
                            break;
                    }
                }
                #endregion
            }
        }

        #region Methods
        #region SetListValues


        /// <summary>
        /// create dynamic lists
        /// </summary>
        /// <param name="relay">user relay</param>
        private void SetFunctionChoiceList(EZUNIVERSALRELAY relay)
        {
            // Dispatch uses the grid's Type Function cell, not relay.TypeFunction. OVERCURRENT and
            // both overload kinds load their option lists for this relay. DIFFERENTIAL clears the
            // function controls through ResetFunction. NULL and U50 change nothing.
            string funcType = GetTypeFunc();
            RelayFunctionType functype = IDictionaryExtensions.FindKeyFromValue(Helper.RelayFunctionType_Dict, funcType);
            switch (functype)
            {
                case RelayFunctionType.NULL:
                    break;
                case RelayFunctionType.OVERCURRENT:
                    SetOverCurrentValues(relay);
                    break;
                case RelayFunctionType.OVERLOAD:
                    SetOverLoadValues(relay);
                    break;
                case RelayFunctionType.U50:
                    break;
                case RelayFunctionType.OVERLOADINLINE:
                    SetOverLoadValues(relay);
                    break;
                case RelayFunctionType.DIFFERENTIAL:
                    SetDifferentialValues();
                    break;
                default:
                    break;
            }
        }

        private void SetOverLoadValues(EZUNIVERSALRELAY relay)
        {
            // The OCR and OLR library records are both fetched for the relay's manufacturer, model
            // and type function. Each is stored in this control's field and also on
            // relayAutoMapping.
            ocr = relayAutoMapping.EtapLibData.GetOCR(relay.etUniversalRelay.Manufacturer,
                                                    relay.etUniversalRelay.Model, relay.TypeFunction);
            olr = relayAutoMapping.EtapLibData.GetOLR(relay.etUniversalRelay.Manufacturer,
                                                     relay.etUniversalRelay.Model, relay.TypeFunction);
            relayAutoMapping.Ocr = ocr;
            relayAutoMapping.Olr = olr;

            // The Function choice list holds only the overload functions the OLR record flags,
            // always in the order Ground, Instant, Thermal. For example, with fnGrd false and
            // fnInst and fnThermal true, the list is Instant, Thermal and Instant becomes the cell
            // text.
            StringCollection strCol = new StringCollection();
            if (olr.fnGrd)
            {
                strCol.Add(Helper.GetOLRFunctionType(OLRFunction.Ground));
            }
            if (olr.fnInst)
            {
                strCol.Add(Helper.GetOLRFunctionType(OLRFunction.Instant));
            }
            if (olr.fnThermal)
            {
                strCol.Add(Helper.GetOLRFunctionType(OLRFunction.Thermal));
            }

            gridControlRelay[3, (int)PropertyType.Function].ChoiceList = strCol;
            // When no flag is set the list is empty, FirstOrDefault yields null, and the Function
            // cell's text is cleared.
            gridControlRelay[3, (int)PropertyType.Function].Text = strCol.OfType<string>().FirstOrDefault();


            // SetOLInst runs only after the Function cell has its new list and text.
            SetOLInst(relay);
        }

        /// <summary>
        /// Same steps as the relay overload, but manufacturer, model and type function come in as
        /// strings and the method ends with the parameterless SetOLInst.
        /// </summary>
        private void SetOverLoadValues(string mfr,string model,string typefunc)
        {
            ocr = relayAutoMapping.EtapLibData.GetOCR(mfr,model,typefunc);
            olr = relayAutoMapping.EtapLibData.GetOLR(mfr,model,typefunc);
            relayAutoMapping.Ocr = ocr;
            relayAutoMapping.Olr = olr;

            StringCollection strCol = new StringCollection();
            if (olr.fnGrd)
            {
                strCol.Add(Helper.GetOLRFunctionType(OLRFunction.Ground));
            }
            if (olr.fnInst)
            {
                strCol.Add(Helper.GetOLRFunctionType(OLRFunction.Instant));
            }
            if (olr.fnThermal)
            {
                strCol.Add(Helper.GetOLRFunctionType(OLRFunction.Thermal));
            }

            gridControlRelay[3, (int)PropertyType.Function].ChoiceList = strCol;
            gridControlRelay[3, (int)PropertyType.Function].Text = strCol.OfType<string>().FirstOrDefault();


            SetOLInst();
        }
        /// <summary>
        /// Differential relays get no function options here, so choosing one only clears the
        /// function controls.
        /// </summary>
        private void SetDifferentialValues()
        {
            ResetFunction();
        }

        #endregion

        #region User Controlled Lists and Values
        /// <summary>
        /// Copies the grid cells into m_ezRelay and lets relayAutoMapping apply its defaults for
        /// that relay. It then writes the current control values into the mapping for the chosen
        /// kind of relay. It does nothing while m_ezRelay is null.
        /// </summary>
        public void CreateDictionaryEntry()
        {
            if (m_ezRelay != null)
            {
                m_ezRelay.etUniversalRelay.Manufacturer = GetMfr();
                m_ezRelay.etUniversalRelay.Model = GetModel();
                m_ezRelay.TypeFunction = GetTypeFunc();
                // FunctionOC and FunctionOL both receive the same Function cell text. Which one
                // matters depends on the type-function branch taken below.
                m_ezRelay.FunctionOC = GetFunction();
                m_ezRelay.FunctionOL = GetFunction();
                // Defaults are applied before any control value is written, so the values read
                // from the controls are written after them.
                relayAutoMapping.SetDefaultRelayProperty(m_ezRelay);
                #region overcurrent
                if (RelayFunctionType.OVERCURRENT == IDictionaryExtensions.FindKeyFromValue(Helper.RelayFunctionType_Dict, m_ezRelay.TypeFunction))
                {
                    // The OCR function key is captured before the OC level is taken from the grid.
                    // Every write in this branch uses that key with m_ezRelay.OCLevelCurInt.
                    OCRFunction currdatType = m_ezRelay.FunctionOCR;
                    // The level is stored under the level the OC Level cell shows.
                    m_ezRelay.OCLevelStr = GetOcLevel();
                    // Only the curve name and the OC pickup range become an empty string when
                    // their combo has no selection. The other getters used here fall back to an
                    // up-down value, which reads "-1" after ResetFunction.
                    relayAutoMapping.SetOCCurveType(m_ezRelay.OCLevelCurInt, currdatType, GetOCCurveTypeName());
                    relayAutoMapping.SetOCPickupRange(m_ezRelay.OCLevelCurInt, currdatType, GetOCPickupRange());
                    relayAutoMapping.SetOCPickup(m_ezRelay.OCLevelCurInt, currdatType, GetOCPickup());
                    relayAutoMapping.SetOCTimeDial(m_ezRelay.OCLevelCurInt, currdatType, GetOCTimeDial());
                    relayAutoMapping.SetInstnPickup(m_ezRelay.OCLevelCurInt, currdatType, GetInstnPickup());
                    relayAutoMapping.SetInstnPickupRange(m_ezRelay.OCLevelCurInt, currdatType, GetInstnPickupRange());
                    relayAutoMapping.SetInstnDelayRange(m_ezRelay.OCLevelCurInt, currdatType, GetInstnDelayRange());
                    relayAutoMapping.SetInstnDelay(m_ezRelay.OCLevelCurInt, currdatType, GetInstnDelay());

                    relayAutoMapping.SetOverCurrentBool(m_ezRelay.OCLevelCurInt, currdatType, GetIsOverCurrent());
                    relayAutoMapping.SetInstnBool(m_ezRelay.OCLevelCurInt, currdatType, GetIsInstnt());
                }
                #endregion
                #region overloadinline
                // The Type Function text is looked up twice, once for OVERLOAD and once for
                // OVERLOADINLINE, and both kinds take the same path.
                if (RelayFunctionType.OVERLOAD == IDictionaryExtensions.FindKeyFromValue(Helper.RelayFunctionType_Dict, m_ezRelay.TypeFunction)
                   || RelayFunctionType.OVERLOADINLINE == IDictionaryExtensions.FindKeyFromValue(Helper.RelayFunctionType_Dict, m_ezRelay.TypeFunction))
                {
                    OLRFunction olType = IDictionaryExtensions.FindKeyFromValue(Helper.OLRFunction_Dict, m_ezRelay.FunctionOL);
                    // SetGroupBox receives the Function text. It changes the visible group box
                    // only when that text is also a value in Helper.RelayFunctionType_Dict.
                    SetGroupBox(m_ezRelay.FunctionOL);
                    switch (olType)
                    {
                        case OLRFunction.Accelrtn:
                            break;
                        case OLRFunction.Jam:
                            break;

                        case OLRFunction.Instant:
                            // For Instant, the enable flag, pickup range, pickup and delay are
                            // written under OLRFunction.Instant. Pickup and delay come from their
                            // combo unless it is empty or blank, and then from the up-down.
                            relayAutoMapping.SetOLInstantBool(OLRFunction.Instant, GetIsOLInstns());
                            relayAutoMapping.SetOLInstnsPickupRange(OLRFunction.Instant, GetOLInstantPickupRange());
                            relayAutoMapping.SetOLInstnsPickup(OLRFunction.Instant, GetOLInstantPickup());
                            relayAutoMapping.SetOLInstnsDelay(OLRFunction.Instant, GetOLInstantDelay());

                            break;
                        case OLRFunction.Thermal:
                            // Thermal writes the enable flag, curve, pickup range and pickup, with
                            // no delay. Ground writes the enable flag, pickup range, pickup and
                            // delay.
                            relayAutoMapping.SetOLThermalBool(OLRFunction.Thermal, GetIsOLThermal());
                            relayAutoMapping.SetOLThermalCurveType(OLRFunction.Thermal, GetOLThermalCurveName());
                            relayAutoMapping.SetOLThermalPickupRange(OLRFunction.Thermal, GetOLThermalPickupRange());
                            relayAutoMapping.SetOLThermalPickup(OLRFunction.Thermal, GetOLThermalPickup());
                            break;
                        case OLRFunction.Ground:
                            relayAutoMapping.SetOLGroundBool(OLRFunction.Ground, GetIsOLGround());
                            relayAutoMapping.SetOLGroundPickupRange(OLRFunction.Ground, GetOLGroundPickupRange());
                            relayAutoMapping.SetOLGroundPickup(OLRFunction.Ground, GetOLGroundPickup());
                            relayAutoMapping.SetOLGroundDelay(OLRFunction.Ground, GetOLGroundDelay());
                            break;
                        default:
                            break;
                    }
                }
                #endregion

            }
        }
        /// <summary>
        /// Clears the grid's selection cascade and then every function control.
        /// </summary>
        public void ResetEtapData()
        {
            
            // The manufacturer list is dropped and at once rebuilt by SetMfrChoiceList, so it
            // stays selectable. The model, type function, OC level and function cells are left
            // with no choice list.
            gridControlRelay[3, (int)PropertyType.Manufracturer].ChoiceList = null;
            SetMfrChoiceList();
            gridControlRelay[3, (int)PropertyType.Model].ChoiceList = null;
            gridControlRelay[3, (int)PropertyType.TypeFunction].ChoiceList = null;
            gridControlRelay[3, (int)PropertyType.OCLevel].ChoiceList = null;
            gridControlRelay[3, (int)PropertyType.Function].ChoiceList = null;

            // All five texts are then nulled, including the manufacturer text SetMfrChoiceList has
            // just chosen. The grid therefore ends with a manufacturer list but no selection.
            gridControlRelay[3, (int)PropertyType.Manufracturer].Text = null;
            gridControlRelay[3, (int)PropertyType.Model].Text = null;
            gridControlRelay[3, (int)PropertyType.TypeFunction].Text = null;
            gridControlRelay[3, (int)PropertyType.OCLevel].Text = null;
            gridControlRelay[3, (int)PropertyType.Function].Text = null;

            ResetFunction();
        }
        private void ResetFunction()
        {
            // Every enable check box is unchecked and each listed combo is unbound from its data
            // source.
            chkInstantn.Checked = false;
            chkOverCurrent.Checked = false;

            chkOLGround.Checked = false;
            chkOLInstns.Checked = false;
            chkOLThermal.Checked = false;

            cmbThermalCurveType.DataSource = null;
            cmbOCCurveType.DataSource = null;
            cmbThermalTripRange.DataSource = null;
            cmbOLGroundTripRange.DataSource = null;
            cmbOLInstnTripRange.DataSource = null;
            cmbOCPkupRange1.DataSource = null;
            cmbInstnPickupRange1.DataSource = null;
            cmbInstnDelayRange.DataSource = null;
            cmbThermalTrip.DataSource = null;
            cmbOLInstnsTrip.DataSource = null;
            cmbOLGroundTrip.DataSource = null;
            cmbOCPickUp1.DataSource = null;
            cmbOCPickUpTimeDial1.DataSource = null;
            cmbInstnDelay.DataSource = null;
            cmbInstnsPickUp1.DataSource = null;

            // Each up-down is set Minimum, then Maximum, then Value, so Value is assigned only
            // when -1 already lies in Minimum..Maximum. NumericUpDown rejects a Value outside that
            // range. While the range is -1..-1 the value setters apply nothing. For example, "3"
            // parses to 3, which is above the Maximum of -1, and a literal -1 is skipped by the
            // sentinel check.
            updownThermalTrip.Minimum = -1;
            updownThermalTrip.Maximum = -1;
            updownThermalTrip.Value   = -1;

            updownOLInstnasTrip.Minimum = -1;
            updownOLInstnasTrip.Maximum = -1;
            updownOLInstnasTrip.Value   = -1;

            updownOLGroundTrip.Minimum = -1;
            updownOLGroundTrip.Maximum = -1;
            updownOLGroundTrip.Value   = -1;

            updownOCPickUp1.Minimum = -1;
            updownOCPickUp1.Maximum = -1;
            updownOCPickUp1.Value   = -1;

            updownOCPickUpTimeDial1.Minimum = -1;
            updownOCPickUpTimeDial1.Maximum = -1;
            updownOCPickUpTimeDial1.Value   = -1;

            updownInstnsPickUp1.Minimum = -1;
            updownInstnsPickUp1.Maximum = -1;
            updownInstnsPickUp1.Value   = -1;

            updownInstnDelay.Minimum = -1;
            updownInstnDelay.Maximum = -1;
            updownInstnDelay.Value = -1;

        }
        #endregion

        #region Set dynamic controls

        #region 100:1

        /// <summary>
        /// Selects the matching time dial item. Applies the time dial to the up-down only when it
        /// parses and fits the up-down's current range. If parsing fails, decimal.TryParse leaves
        /// 0 in place of the -1 start value, so unreadable text acts as 0. It is applied whenever
        /// 0 lies within Minimum..Maximum.
        /// </summary>
        private void SetOCTimeDial(string timedial)
        {
            cmbOCPickUpTimeDial1.SelectedItem = timedial;

            decimal datypickup = -1;
            decimal.TryParse(timedial, out datypickup);
            if (datypickup != -1 && datypickup >= updownOCPickUpTimeDial1.Minimum
               && datypickup <= updownOCPickUpTimeDial1.Maximum)
            {
                updownOCPickUpTimeDial1.Value = datypickup;
            }
        }
        /// <summary>
        /// Works like SetOCTimeDial for the instantaneous pickup. The combo is selected with the
        /// raw text, and updownInstnsPickUp1 takes the parsed number only if it is not -1 and
        /// within its range. With a range of 0..20, "5" is applied and "25" is not.
        /// </summary>
        private void SetInstnPickup(string pickup)
        {
            cmbInstnsPickUp1.SelectedItem = pickup;

            decimal datypickup = -1;
            // decimal.TryParse uses the current culture, so the decimal separator expected in the
            // text follows that culture.
            decimal.TryParse(pickup, out datypickup);
            if (datypickup != -1 && datypickup >= updownInstnsPickUp1.Minimum && datypickup <= updownInstnsPickUp1.Maximum)
            {
                updownInstnsPickUp1.Value = datypickup;
            }
        }
        /// <summary>
        /// A delay range only selects a combo item; no up-down is involved.
        /// </summary>
        private void SetInstnDelayRange(string delayrange)
        {
            cmbInstnDelayRange.SelectedItem = delayrange;
        }
        /// <summary>
        /// Same parse-and-fit rule as the pickup setters, applied to updownInstnDelay.
        /// </summary>
        private void SetInstnDelay(string delay)
        {
            cmbInstnDelay.SelectedItem = delay;

            decimal datypickup = -1;
            decimal.TryParse(delay, out datypickup);
            if (datypickup != -1 && datypickup >= updownInstnDelay.Minimum && datypickup <= updownInstnDelay.Maximum)
            {
                updownInstnDelay.Value = datypickup;
            }
        }
        #endregion
        #region 50

        /// <summary>
        /// Same parse-and-fit rule, applied to updownThermalTrip. Unreadable text counts as 0 and
        /// is applied whenever 0 lies in that up-down's range.
        /// </summary>
        private void SetOLThermalPickup(string pickup)
        {
            cmbThermalTrip.SelectedItem = pickup;

            decimal datyOLInstValue = -1;
            decimal.TryParse(pickup, out datyOLInstValue);
            if (datyOLInstValue != -1 && datyOLInstValue >= updownThermalTrip.Minimum
                && datyOLInstValue <= updownThermalTrip.Maximum)
            {
                updownThermalTrip.Value = datyOLInstValue;
            }
        }

        /// <summary>
        /// The overload setters come in three kinds. Some only check a box. Some only select a
        /// range or curve item in a combo. The rest, for pickups and delays, also move an up-down
        /// when the parsed value fits.
        /// </summary>
        private void SetIsOLThermal(bool isChecked)
        {
            chkOLThermal.Checked = isChecked;
        }
        private void SetOLThermalPikupRange(string pickupRange)
        {
            cmbThermalTripRange.SelectedItem = pickupRange;
        }
        private void SetOLThermalCurveTypeName(string curvename)
        {
            cmbThermalCurveType.SelectedItem = curvename;
        }
        private void SetIsOLInstns(bool isChecked)
        {
            chkOLInstns.Checked = isChecked;
        }
        private void SetOLInstnPickupRange(string pickuprange)
        {
            cmbOLInstnTripRange.SelectedItem = pickuprange;
        }
        /// <summary>
        /// Same parse-and-fit rule, applied to updownOLInstnasTrip.
        /// </summary>
        private void SetOLInstnsPickup(string pickup)
        {
            cmbOLInstnsTrip.SelectedItem = pickup;

            decimal datyOLInstValue = -1;
            decimal.TryParse(pickup, out datyOLInstValue);
            if (datyOLInstValue != -1 && datyOLInstValue >= updownOLInstnasTrip.Minimum
                && datyOLInstValue <= updownOLInstnasTrip.Maximum)
            {
                updownOLInstnasTrip.Value = datyOLInstValue;
            }
        }
        /// <summary>
        /// Uses cmbOLInstDelay and updownOLInstDelay, which ResetFunction does not touch, so their
        /// range is whatever was last set on them.
        /// </summary>
        private void SetOLInstantDelay(string delay)
        {
            cmbOLInstDelay.SelectedItem = delay;

            decimal datyOLInstValue = -1;
            decimal.TryParse(delay, out datyOLInstValue);
            if (datyOLInstValue != -1 && datyOLInstValue >= updownOLInstDelay.Minimum 
                && datyOLInstValue <= updownOLInstDelay.Maximum)
            {
                updownOLInstDelay.Value = datyOLInstValue;
            }
        }
        private void SetIsOLGround(bool isChecked)
        {
            chkOLGround.Checked = isChecked;
        }
        private void SetOLGroundPickupRange(string pickuprange)
        {
            cmbOLGroundTripRange.SelectedItem = pickuprange;
        }
        /// <summary>
        /// Same parse-and-fit rule, applied to updownOLGroundTrip.
        /// </summary>
        private void SetOLGroundPickup(string pickup)
        {
            cmbOLGroundTrip.SelectedItem = pickup;

            decimal datyOLInstValue = -1;
            decimal.TryParse(pickup, out datyOLInstValue);
            if (datyOLInstValue != -1 && datyOLInstValue >= updownOLGroundTrip.Minimum 
                && datyOLInstValue <= updownOLGroundTrip.Maximum)
            {
                updownOLGroundTrip.Value = datyOLInstValue;
            }
        }
        #endregion
        #region 50/51
        /// <summary>
        /// The instantaneous pickup range only selects a combo item.
        /// </summary>
        private void SetInstnPickupRange(string pickuprange)
        {
            cmbInstnPickupRange1.SelectedItem = pickuprange;

        }

        private void SetIsInstnt(bool ischecked)
        {
            chkInstantn.Checked = ischecked;
        }
        /// <summary>
        /// Same parse-and-fit rule, applied to updownOCPickUp1.
        /// </summary>
        private void SetOCPickup(string pickup)
        {
            cmbOCPickUp1.SelectedItem = pickup;

            decimal datyOcpickupvalue = -1;
            decimal.TryParse(pickup, out datyOcpickupvalue);
            if (datyOcpickupvalue != -1 && datyOcpickupvalue >= updownOCPickUp1.Minimum && datyOcpickupvalue <= updownOCPickUp1.Maximum)
            {
                updownOCPickUp1.Value = datyOcpickupvalue;
            }
        }

        private void SetOCPickupRange(string pickuprange)
        {
            cmbOCPkupRange1.SelectedItem = pickuprange;
        }
        private void SetIsOverCurrent(bool ischecked)
        {
            chkOverCurrent.Checked = ischecked;
        }
        private void SetOCCurveTypeName(string curvename)
        {
            cmbOCCurveType.SelectedItem = curvename;
        }
        #endregion
        #endregion
        #region Get values
        /// <summary>
        /// Get etap mfr
        /// </summary>
        /// <returns>mfr</returns>
        private string GetMfr()
        {
            // Grid cells are addressed as column 3, with the row given by the PropertyType value.
            // Each getter and setter pair below reads or writes that cell's Text.
            return gridControlRelay[3, (int)PropertyType.Manufracturer].Text;
        }
        private void SetMfr(string mfr)
        {
            gridControlRelay[3, (int)PropertyType.Manufracturer].Text = mfr;
        }

        /// <summary>
        /// Get etap model
        /// </summary>
        /// <returns>model</returns>
        private string GetModel()
        {
            return gridControlRelay[3, (int)PropertyType.Model].Text;
        }
        private void SetModel(string model)
        {
            gridControlRelay[3, (int)PropertyType.Model].Text = model;
        }
        /// <summary>
        /// Get etap typefunc
        /// </summary>
        /// <returns>typefunc</returns>
        private string GetTypeFunc()
        {
            // This text is what every type-function dispatch in this file maps through
            // Helper.RelayFunctionType_Dict.
            return gridControlRelay[3, (int)PropertyType.TypeFunction].Text;
        }
        private void SetTypeFunc(string typefunc)
        {
            gridControlRelay[3, (int)PropertyType.TypeFunction].Text = typefunc;
        }
        /// <summary>
        /// Get etap oc level
        /// </summary>
        /// <returns>OC level</returns>
        private string GetOcLevel()
        {
            return gridControlRelay[3, (int)PropertyType.OCLevel].Text;
        }
        private void SetOcLevel(string oclevel)
        {
            gridControlRelay[3, (int)PropertyType.OCLevel].Text = oclevel;
        }
        /// <summary>
        /// Get etap function
        /// </summary>
        /// <returns>function</returns>
        private string GetFunction()
        {
            // The same Function cell feeds both m_ezRelay.FunctionOC and m_ezRelay.FunctionOL.
            return gridControlRelay[3, (int)PropertyType.Function].Text;
        }
        private void SetFunction(string function)
        {
            gridControlRelay[3, (int)PropertyType.Function].Text = function;
        }
        /// <summary>
        /// Get Is OverThermal
        /// </summary>
        /// <returns>Is OverThermal</returns>
        private bool GetIsOLThermal()
        {
            return chkOLThermal.Checked;
        }
        /// <summary>
        /// Get Is OverGround
        /// </summary>
        /// <returns>Is OverGround</returns>
        private bool GetIsOLGround()
        {
            return chkOLGround.Checked;
        }
        /// <summary>
        /// Get Is OLInstns
        /// </summary>
        /// <returns>Is OLInstns</returns>
        private bool GetIsOLInstns()
        {
            return chkOLInstns.Checked;
        }
        /// <summary>
        /// Get Is OverCurrent
        /// </summary>
        /// <returns>Is OverCurrent</returns>
        private bool GetIsOverCurrent()
        {
            return chkOverCurrent.Checked;
        }
        /// <summary>
        /// Get Is Instnt
        /// </summary>
        /// <returns>Is Instnt</returns>
        private bool GetIsInstnt()
        {
            return chkInstantn.Checked;
        }
        /// <summary>
        /// Get OLThermal CurveName
        /// </summary>
        /// <returns>OLThermal CurveName</returns>
        private string GetOLThermalCurveName()
        {
            // Returns an empty string rather than null when nothing is selected, so the mapping
            // receives "" for an unset thermal curve.
            if (cmbThermalCurveType.SelectedItem == null)
            {
                return string.Empty;
            }
            return cmbThermalCurveType.SelectedItem.ToString();
        }
        /// <summary>
        /// Get OLThermal PickupRange
        /// </summary>
        /// <returns>OLThermal PickupRange</returns>
        private string GetOLThermalPickupRange()
        {
            if (cmbThermalTripRange.SelectedItem == null)
            {
                return string.Empty;
            }
            return cmbThermalTripRange.SelectedItem.ToString();
        }
        /// <summary>
        /// Get OLThermal Pickup
        /// </summary>
        /// <returns>OLThermal Pickup</returns>
        private string GetOLThermalPickup()
        {
            if (cmbThermalTrip.SelectedItem == null)
            {
                return string.Empty;
            }
            return cmbThermalTrip.SelectedItem.ToString();
        }
        /// <summary>
        /// Get OLInstant PickupRange
        /// </summary>
        /// <returns>OLInstant PickupRange</returns>
        private string GetOLInstantPickupRange()
        {
            if (cmbOLInstnTripRange.SelectedItem == null)
            {
                return string.Empty;
            }
            return cmbOLInstnTripRange.SelectedItem.ToString();
        }
        /// <summary>
        /// Get OLInstant Pickup
        /// </summary>
        /// <returns>OLInstant Pickup</returns>
        private string GetOLInstantPickup()
        {
            // A selected, non-blank combo item takes priority. Otherwise the up-down's decimal is
            // returned as text, for example "-1" after ResetFunction, or "2.50" when the up-down
            // holds 2.50.
            if (cmbOLInstnsTrip.SelectedItem != null &&
                cmbOLInstnsTrip.SelectedItem.ToString() != string.Empty)
            {
                return cmbOLInstnsTrip.SelectedItem.ToString();
            }
            return updownOLInstnasTrip.Value.ToString();
        }
        /// <summary>
        /// Get OLInstant Delay
        /// </summary>
        /// <returns> OLInstant Delay</returns>
        private string GetOLInstantDelay()
        {
            // Same priority as the instant pickup, falling back to updownOLInstDelay.
            if (cmbOLInstDelay.SelectedItem != null &&
                cmbOLInstDelay.SelectedItem.ToString() != string.Empty)
            {
                return cmbOLInstDelay.SelectedItem.ToString();
            }
            return updownOLInstDelay.Value.ToString();
        }
        /// <summary>
        /// Get OLGround PickupRange
        /// </summary>
        /// <returns>OLGround PickupRange</returns>
        private string GetOLGroundPickupRange()
        {
            if (cmbOLGroundTripRange.SelectedItem == null)
            {
                return string.Empty;
            }
            return cmbOLGroundTripRange.SelectedItem.ToString();
        }
        /// <summary>
        /// Get OLGround Pickup
        /// </summary>
        /// <returns>OLGround Pickup</returns>
        private string GetOLGroundPickup()
        {
            // Same priority, falling back to updownOLGroundTrip.
            if (cmbOLGroundTrip.SelectedItem != null &&
                cmbOLGroundTrip.SelectedItem.ToString() != string.Empty)
            {
                return cmbOLGroundTrip.SelectedItem.ToString();
            }
            return updownOLGroundTrip.Value.ToString();
            
        }
        /// <summary>
        /// Get OLGround Delay
        /// </summary>
        /// <returns> OLGround Delay</returns>
        private string GetOLGroundDelay()
        {
            // Same priority, using cmbOLGroundDelay and falling back to updownOLGroundDelay.
            if (cmbOLGroundDelay.SelectedItem != null &&
                cmbOLGroundDelay.SelectedItem.ToString() != string.Empty)
            {
                return cmbOLGroundDelay.SelectedItem.ToString();
            }
            return updownOLGroundDelay.Value.ToString();
        }


        /// <summary>
        /// Get OC CurveType Name
        /// </summary>
        /// <returns>OC CurveType Name</returns>
        private string GetOCCurveTypeName()
        {
            // An unselected OC curve yields an empty string.
            if (cmbOCCurveType.SelectedItem == null)
            {
                return string.Empty;
            }
            return cmbOCCurveType.SelectedItem.ToString();
        }
        /// <summary>
        /// Get OC PickupRange
        /// </summary>
        /// <returns>OC PickupRange</returns>
        private string GetOCPickupRange()
        {
            if (cmbOCPkupRange1.SelectedItem == null)
            {
                return string.Empty;
            }
            return cmbOCPkupRange1.SelectedItem.ToString();
        }
        /// <summary>
        /// Get OC Pickup
        /// </summary>
        /// <returns>OC Pickup</returns>
        private string GetOCPickup()
        {
            // A non-blank combo item wins; otherwise updownOCPickUp1's value is returned, which is
            // "-1" after ResetFunction.
            if (cmbOCPickUp1.SelectedItem != null &&
                cmbOCPickUp1.SelectedItem.ToString() != string.Empty)
            {
                return cmbOCPickUp1.SelectedItem.ToString();
            }
            return updownOCPickUp1.Value.ToString();
        }
        /// <summary>
        /// Get OC TimeDial
        /// </summary>
        /// <returns> OC TimeDial</returns>
        private string GetOCTimeDial()
        {
            // Only a null selection falls back to the up-down, so a selected blank item is
            // returned as an empty string.
            if (cmbOCPickUpTimeDial1.SelectedItem != null)
            {
                return cmbOCPickUpTimeDial1.SelectedItem.ToString();
            }
            return updownOCPickUpTimeDial1.Value.ToString();
        }

        /// <summary>
        /// Get Instn PickupRange
        /// </summary>
        /// <returns>Instn PickupRange</returns>
        private string GetInstnPickupRange()
        {
            // With nothing selected, this returns the instantaneous pickup up-down's value, not a
            // range.
            if (cmbInstnPickupRange1.SelectedItem != null)
            {
                return cmbInstnPickupRange1.SelectedItem.ToString();
            }
            return updownInstnsPickUp1.Value.ToString();
        }
        /// <summary>
        /// Get Instn Pickup
        /// </summary>
        /// <returns>Instn Pickup</returns>
        private string GetInstnPickup()
        {
            // Only a null selection falls back to updownInstnsPickUp1.
            if (cmbInstnsPickUp1.SelectedItem != null)
            {
                return cmbInstnsPickUp1.SelectedItem.ToString();
            }
            return updownInstnsPickUp1.Value.ToString();
        }
        /// <summary>
        /// Get Instn DelayRange
        /// </summary>
        /// <returns>Instn DelayRange</returns>
        private string GetInstnDelayRange()
        {
            // With nothing selected, this returns the instantaneous delay up-down's value.
            if (cmbInstnDelayRange.SelectedItem != null)
            {
                return cmbInstnDelayRange.SelectedItem.ToString();
            }
            return updownInstnDelay.Value.ToString();
        }
        /// <summary>
        /// Get Instn Delay
        /// </summary>
        /// <returns> Instn Delay</returns>
        private string GetInstnDelay()
        {
            // Only a null selection falls back to updownInstnDelay.
            if (cmbInstnDelay.SelectedItem != null)
            {
                return cmbInstnDelay.SelectedItem.ToString();
            }
            return updownInstnDelay.Value.ToString();
        }
        #endregion
        #region level lists
        /// <summary>
        /// sets list and text for grid ctrl
        /// </summary>
        /// <returns>string collection</returns>
        private StringCollection SetMfrChoiceList()
        {

            // The current manufacturer is kept if it is still offered; otherwise the first one is
            // taken, or null if the list is empty. For example, with "A" shown and a list of B, A,
            // the cell keeps A. With a list of B, C, it switches to B.
            StringCollection strColRelay = relayAutoMapping.GetMfrRelay();
            string gridMfrValue = GetMfr();
            List<string> listMfr = strColRelay.OfType<string>().ToList();
            gridControlRelay[3, (int)PropertyType.Manufracturer].ChoiceList = strColRelay;
            gridControlRelay[3, (int)PropertyType.Manufracturer].Text = gridControlRelay[3, (int)PropertyType.Manufracturer].ChoiceList.Contains(gridMfrValue) ? gridMfrValue : listMfr.FirstOrDefault();
            return strColRelay;

        }

        /// <summary>
        /// sets list and text for grid ctrl
        /// </summary>
        /// <returns>string collection</returns> 
        private StringCollection SetModelChoiceList(string mfr)
        {
            // The model is always reset to the first model of the given manufacturer, or null if
            // there are none. The previous model text is not kept.
            StringCollection strCol = relayAutoMapping.GetModelRelay(mfr);
            List<string> listmodel = strCol.OfType<string>().ToList();
            gridControlRelay[3, (int)PropertyType.Model].ChoiceList = strCol;
            gridControlRelay[3, (int)PropertyType.Model].Text = listmodel.FirstOrDefault();//just sets first in list
            return strCol;

        }

        /// <summary>
        /// sets list and text for grid ctrl
        /// </summary>
        /// <returns>string collection</returns> 
        private StringCollection SetTypeChoiceList(string mfr, string model)
        {
            
            // The List from GetFunctionRelay is copied into a StringCollection, the type every
            // ChoiceList in this file receives. Its first entry, or null, becomes the cell text.
            StringCollection strCol = new StringCollection();

            List<string> typeList = relayAutoMapping.GetFunctionRelay(mfr, model);
            foreach (string str in typeList)
            {
                strCol.Add(str);
            }
            gridControlRelay[3, (int)PropertyType.TypeFunction].ChoiceList = strCol;
            gridControlRelay[3, (int)PropertyType.TypeFunction].Text = typeList.FirstOrDefault();

            return strCol;

        }

        /// <summary>
        /// Returns the mapped type, or NULL when the text is not a value in the dictionary.
        /// OVERCURRENT shows the OCR group box and both overload kinds show the overload box. The
        /// other kinds leave visibility as it was.
        /// </summary>
        private RelayFunctionType SetGroupBox(string funcType)
        {
            RelayFunctionType type = RelayFunctionType.NULL;
            if (Helper.RelayFunctionType_Dict.ContainsValue(funcType))
            {
                type = IDictionaryExtensions.FindKeyFromValue(Helper.RelayFunctionType_Dict, funcType);
                switch (type)
                {
                    case RelayFunctionType.NULL:
                        break;
                    case RelayFunctionType.OVERCURRENT:
                        SetVisibleGroup(gbOCRFunction);
                        break;
                    case RelayFunctionType.OVERLOAD:
                        SetVisibleGroup(gbOverLoad);
                        break;
                    case RelayFunctionType.U50:
                        break;
                    case RelayFunctionType.OVERLOADINLINE:
                        SetVisibleGroup(gbOverLoad);
                        break;
                    case RelayFunctionType.DIFFERENTIAL:
                        break;
                    default:
                        break;
                }

            }
            return type;
        }

        private void SetVisibleGroup(GroupBox gb)
        {
            // Passing either box leaves exactly that one visible. Both boxes are placed at the
            // same point, so they share one slot on the control.
            gbOverLoad.Visible = gbOverLoad == gb;
            gbOCRFunction.Visible = gbOCRFunction == gb;
            gbOverLoad.Location = new System.Drawing.Point(5, 93);
            gbOCRFunction.Location = new System.Drawing.Point(5, 93);
        }

        /// <summary>
        /// sets list and text for grid ctrl
        /// </summary>
        /// <returns>string collection</returns> 
        private StringCollection SetOCChoiceList(string mfr, string model, string typefunc)
        {
            // The returned collection is never filled. The OC level list itself is built and
            // placed on the grid by OCLevelDict.
            StringCollection strCol = new StringCollection();
            if (Helper.RelayFunctionType_Dict[RelayFunctionType.OVERCURRENT] == typefunc
                || Helper.RelayFunctionType_Dict[RelayFunctionType.U50] == typefunc)
            {
                // Only OVERCURRENT and U50 relays ask the mapping for their level count. Any other
                // type function gets zero levels, which empties the OC Level list and its text.
                int oclayer = relayAutoMapping.GetOCLevel(mfr, model, typefunc);
                OCLevelDict(oclayer);
            }
            else
            {
                OCLevelDict(0);
            }

            return strCol;

        }

        private void OCLevelDict(int oclevel)
        {
            StringCollection strCol = new StringCollection();
            // Names are taken for the OCLevel values 0 to oclevel-1 through a short cast. For
            // oclevel 3, the list holds the Helper.OCLevel_Dict names of OCLevel values 0, 1 and
            // 2. A count of zero or less gives an empty list.
            for (int i = 0; i < oclevel; i++)
            {
                strCol.Add(Helper.OCLevel_Dict[(OCLevel)(short)i]);
            }
            gridControlRelay[3, (int)PropertyType.OCLevel].ChoiceList = strCol;
            if (strCol.Count > 0)
            {
                // When levels exist, the first one becomes both m_ezRelay.OCLevelStr and the cell
                // text, so m_ezRelay must be set at this point.
                m_ezRelay.OCLevelStr = strCol.OfType<string>().ToList().FirstOrDefault();
                gridControlRelay[3, (int)PropertyType.OCLevel].Text = m_ezRelay.OCLevelStr;
            }
            else
            {
                gridControlRelay[3, (int)PropertyType.OCLevel].Text = string.Empty;
            }
        }

        /// <summary>
        /// sets list and text for grid ctrl
        /// </summary>
        private void SetFunctionChoiceList(string mfr, string model, string typefunc)
        {
            // Dispatches on the grid's Type Function cell, not on the typefunc argument, which is
            // only passed on to the loaders. Unlike the relay overload, DIFFERENTIAL does not
            // reset the function controls here.
            string funcType = GetTypeFunc();
            RelayFunctionType functype = IDictionaryExtensions.FindKeyFromValue(Helper.RelayFunctionType_Dict, funcType);
            switch (functype)
            {
                case RelayFunctionType.NULL:
                    break;
                case RelayFunctionType.OVERCURRENT:
                    SetOverCurrentValues(mfr, model, typefunc);
                    break;
                case RelayFunctionType.OVERLOAD:
                    SetOverLoadValues(mfr, model, typefunc);
                    break;
                case RelayFunctionType.U50:
                    break;
                case RelayFunctionType.OVERLOADINLINE:
                    SetOverLoadValues(mfr, model, typefunc);
                    break;
                case RelayFunctionType.DIFFERENTIAL:
                    break;
                default:
                    break;
            }
        }

        #endregion
        #endregion

    }
}

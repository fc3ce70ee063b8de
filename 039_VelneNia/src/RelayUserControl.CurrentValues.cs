/*
 * Keeps a relay settings panel and a dictionary of per-relay ETapRelay settings in step with each
 * other. When a drop-down closes on grid row 3, a new manufacturer, model, type/function, OC level
 * or function choice refreshes the dependent choice lists. The same event then either rebuilds the
 * dictionary entry from the controls (CreateDictionaryEntry) or pushes stored values back into the
 * controls (SetCurrentValue). SetOCInst1 fills the overcurrent and instantaneous controls for one
 * OC level from library data and prefers values already saved. Shared state is the key m_PtwRelay,
 * the store m_Mapping_Dict and the library data in librelay.
 */
namespace VelneNia {
    using DraleLix;


    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// 继电器 User Control
    /// </summary>
    public partial class RelayUserControl : System.Windows.Forms.UserControl
    {

        #region SetOCInst Test

        /// <summary>
        /// Fills the overcurrent and instantaneous controls for the OC level chosen in the grid and
        /// the relay's FunctionOCR. The choice lists come from the library level data in
        /// librelay.RelayOCLevels, and any selections come from the dictionary entry for
        /// m_PtwRelay. It returns without change when no OC level is chosen or no level data
        /// matches the function. Each stage feeds the next: the curve type picks the pickup ranges,
        /// and the pickup range picks whether a spinner or a combo shows the pickup.
        /// </summary>
        public void SetOCInst1(ETapRelay relay)
        {
            string mfr_text = relay.Mfr;
            string model_text = relay.Model;
            string typefunction_text = relay.TypeFunction;
            string funcoc_text = relay.FunctionOC;

            List<OCLevels> listocs = this.librelay.RelayOCLevels;
            int ocLevel_key = -1;

            // An empty level string means no OC level has been chosen yet, so no control is
            // touched.
            if (!string.IsNullOrEmpty(this.GetOcLevel()))
            {
                // Maps the displayed level text back to its OCLevel key. The key's numeric value
                // is then used as the index into RelayOCLevels, so the order of that list must
                // match the enum's numbering.
                int dextest = (short)Helper.OCLevel_Dict.FindKeyFromValue<OCLevel, string>(this.GetOcLevel());
                int.TryParse(dextest.ToString(), out ocLevel_key);
                if (ocLevel_key != -1)
                {
                    OCLevels ocLevel = listocs[ocLevel_key];

                    List<string> strList = new List<string>();
                    List<string> pickupstrList = new List<string>();

                    ICurveType curve = null;
                    IOCRFunction ioc_function = null;

                    // Picks the level's settings block for the relay's function; a function not
                    // listed here leaves ioc_function null and skips all control updates.
                    switch (relay.FunctionOCR)
                    {
                        case OCRFunction.Phase:
                            IRelayPhase phase_ = ocLevel.Phase;
                            ioc_function = phase_;
                            break;
                        case OCRFunction.Ground:
                            IRelayGround ground_ = ocLevel.Ground;
                            ioc_function = ground_;
                            break;
                        case OCRFunction.NegSeq:
                            IRelayNegGround negground_ = ocLevel.NegGround;
                            ioc_function = negground_;
                            break;
                        case OCRFunction.Neutral:
                            IRelayNeutral neutral_ = ocLevel.Neutral;
                            ioc_function = neutral_;
                            break;
                        case OCRFunction.SenGround:
                            IRelaySeqGround seqground_ = ocLevel.SeqGround;
                            ioc_function = seqground_;
                            break;
                    }

                    if (ioc_function != null)
                    {
                        // The library says this level and function support time-overcurrent; the
                        // checkbox and group start enabled and are then overridden by the stored
                        // flag when an entry exists.
                        if (ioc_function.IsOverCurrent)
                        {
                            this.chkOverCurrent.Checked = true;
                            this.gpOverCurrent.Enabled = true;

                            if (this.m_Mapping_Dict.ContainsKey(this.m_PtwRelay))
                            {
                                this.chkOverCurrent.Checked = this.m_Mapping_Dict[this.m_PtwRelay].GetOverCurrentBool(ocLevel_key, relay.FunctionOCR);
                                this.gpOverCurrent.Enabled = this.m_Mapping_Dict[this.m_PtwRelay].GetOverCurrentBool(ocLevel_key, relay.FunctionOCR);
                            }

                            // The curve names offered are exactly the CurveName of each curve type
                            // in the library list, in library order.
                            foreach (ICurveType curvetype in ioc_function.OverCurrent.CurveTypeList)
                            {
                                strList.Add(curvetype.CurveName);
                            }

                            string str_sele = string.Empty;

                            if (this.m_Mapping_Dict.ContainsKey(this.m_PtwRelay))
                            {
                                str_sele = this.m_Mapping_Dict[this.m_PtwRelay].GetOCCurveType(ocLevel_key, relay.FunctionOCR);
                            }

                            // Clearing DataSource first drops the previous binding and selection
                            // before the new list is bound.
                            this.cmbOCCurveType.DataSource = null;
                            this.cmbOCCurveType.DataSource = strList;

                            // The stored curve name is applied only when there is one; otherwise
                            // the combo keeps whatever selection binding gave it.
                            if (str_sele != string.Empty)
                            {
                                this.cmbOCCurveType.SelectedItem = str_sele;
                            }

                            // Pickup ranges depend on the curve, so they are gathered only when a
                            // curve is selected. The curve is found again by name, and each of its
                            // PickupClass entries adds one range text.
                            if (this.cmbOCCurveType.SelectedItem != null)
                            {
                                curve = ioc_function.OverCurrent.CurveTypeList.FirstOrDefault(r => r.CurveName == this.cmbOCCurveType.SelectedItem.ToString());

                                foreach (PickupRangePickup pickup in curve.PickupClass)
                                {
                                    pickupstrList.Add(pickup.PickupRange.RangeText);
                                }
                            }




                            // The stored pickup range text is tried as the selection of the
                            // freshly bound range list.
                            if (this.m_Mapping_Dict.ContainsKey(this.m_PtwRelay))
                            {
                                str_sele = this.m_Mapping_Dict[this.m_PtwRelay].GetOCPickupRange(ocLevel_key, relay.FunctionOCR);
                            }
                            this.cmbOCPkupRange1.DataSource = null;
                            this.cmbOCPkupRange1.DataSource = pickupstrList;
                            this.cmbOCPkupRange1.SelectedItem = str_sele;

                            // The pickup editor needs both the curve and the range so it can find
                            // the single IPickupRangePickup whose RangeText matches.
                            if (this.cmbOCPkupRange1.SelectedItem != null && this.cmbOCCurveType.SelectedItem != null)
                            {
                                string range = this.cmbOCPkupRange1.SelectedItem.ToString();

                                curve = ioc_function.OverCurrent.CurveTypeList.FirstOrDefault(r => r.CurveName == this.cmbOCCurveType.SelectedItem.ToString());
                                IPickupRangePickup pick = curve.PickupClass.FirstOrDefault(r => r.PickupRange.RangeText == range);

                                if (this.m_Mapping_Dict.ContainsKey(this.m_PtwRelay))
                                {
                                    str_sele = this.m_Mapping_Dict[this.m_PtwRelay].GetOCPickup(ocLevel_key, relay.FunctionOCR);
                                }

                                // Continuous pickups use a NumericUpDown bounded by the range's
                                // Min, Max and Step; discrete pickups show the fixed Pickup list
                                // in a combo. Only one of the two is visible at a time.
                                if (pick.PikupType == DiscreteContinuous.Continuous)
                                {
                                    this.updownOCPickUp1.Visible = true;
                                    this.cmbOCPickUp1.Visible = false;

                                    // Each bound goes double→float→decimal, so it carries float
                                    // precision of about seven significant digits (for example a
                                    // step of 0.1 becomes 0.1m).
                                    this.updownOCPickUp1.Minimum = (decimal)(float)pick.PickupRange.Min;
                                    this.updownOCPickUp1.Maximum = (decimal)(float)pick.PickupRange.Max;
                                    this.updownOCPickUp1.Increment = (decimal)(float)pick.PickupRange.Step;

                                    decimal defaultstr = -1;
                                    decimal.TryParse(str_sele, out defaultstr);

                                    // NumericUpDown.Value throws ArgumentOutOfRangeException
                                    // outside Minimum..Maximum, so the stored value is assigned
                                    // only when it lies inside the new bounds. With bounds
                                    // 0.5..10, a stored "12" leaves the spinner unchanged.
                                    if (defaultstr != -1 && defaultstr >= this.updownOCPickUp1.Minimum && defaultstr <= this.updownOCPickUp1.Maximum)
                                    {
                                        this.updownOCPickUp1.Value = defaultstr;
                                    }

                                }
                                else if (pick.PikupType == DiscreteContinuous.Discrete)
                                {
                                    this.updownOCPickUp1.Visible = false;
                                    this.cmbOCPickUp1.Visible = true;

                                    this.cmbOCPickUp1.DataSource = pick.Pickup;

                                    this.cmbOCPickUp1.SelectedItem = str_sele;
                                }
                            }


                            // The time dial belongs to the overcurrent block rather than to a
                            // pickup range, so its editor is chosen from OverCurrent.TimeDial
                            // alone.
                            this.cmbOCPickUpTimeDial1.DataSource = null;

                            if (this.m_Mapping_Dict.ContainsKey(this.m_PtwRelay))
                            {
                                str_sele = this.m_Mapping_Dict[this.m_PtwRelay].GetOCTimeDial(ocLevel_key, relay.FunctionOCR);
                            }

                            // Same continuous/discrete split as the pickup, using the time dial's
                            // own range.
                            if (ioc_function.OverCurrent.TimeDial.PikupType == DiscreteContinuous.Continuous)
                            {
                                this.updownOCPickUpTimeDial1.Visible = true;
                                this.cmbOCPickUpTimeDial1.Visible = false;

                                this.updownOCPickUpTimeDial1.Minimum = (decimal)(float)ioc_function.OverCurrent.TimeDial.PickupRange.Min;
                                this.updownOCPickUpTimeDial1.Maximum = (decimal)(float)ioc_function.OverCurrent.TimeDial.PickupRange.Max;
                                this.updownOCPickUpTimeDial1.Increment = (decimal)(float)ioc_function.OverCurrent.TimeDial.PickupRange.Step;


                                decimal defaultstr = -1;
                                decimal.TryParse(str_sele, out defaultstr);

                                // Same guard as for the pickup: only an in-range stored time dial
                                // replaces the spinner value.
                                if (defaultstr != -1 && defaultstr >= this.updownOCPickUpTimeDial1.Minimum && defaultstr <= this.updownOCPickUpTimeDial1.Maximum)
                                {
                                    this.updownOCPickUpTimeDial1.Value = defaultstr;
                                }
                            }
                            else if (ioc_function.OverCurrent.TimeDial.PikupType == DiscreteContinuous.Discrete)
                            {
                                this.updownOCPickUpTimeDial1.Visible = false;
                                this.cmbOCPickUpTimeDial1.Visible = true;

                                this.cmbOCPickUpTimeDial1.DataSource = ioc_function.OverCurrent.TimeDial.Pickup;

                                this.cmbOCPickUpTimeDial1.SelectedItem = str_sele;
                            }


                        }
                        else
                        {
                            // Unsupported overcurrent for this level and function greys out the
                            // whole group and leaves its contents as they were.
                            this.chkOverCurrent.Checked = false;
                            this.gpOverCurrent.Enabled = false;
                        }


                        // The instantaneous element follows the same pattern with two chains:
                        // pickup range leads to pickup, and delay range leads to delay.
                        if (ioc_function.IsInstantn)
                        {
                            this.chkInstantn.Checked = true;
                            this.gpInstantan.Enabled = true;

                            string str = string.Empty;

                            if (this.m_Mapping_Dict.ContainsKey(this.m_PtwRelay))
                            {
                                str = this.m_Mapping_Dict[this.m_PtwRelay].GetInstnPickupRange(ocLevel_key, relay.FunctionOCR);
                            }



                            this.cmbInstnPickupRange1.DataSource = null;
                            // Range texts come straight from the instantaneous PickupClass, one
                            // per entry.
                            this.cmbInstnPickupRange1.DataSource = ioc_function.Instantn.PickupClass.Select(r => r.PickupRange.RangeText).ToList();
                            this.cmbInstnPickupRange1.SelectedItem = str;

                            if (this.cmbInstnPickupRange1.SelectedItem != null)
                            {
                                string pickupstr = this.cmbInstnPickupRange1.SelectedItem.ToString();
                                // The selected range text identifies which pickup entry drives the
                                // pickup editor.
                                IPickupRangePickup pick = ioc_function.Instantn.PickupClass.FirstOrDefault(r => r.PickupRange.RangeText == pickupstr);


                                if (this.m_Mapping_Dict.ContainsKey(this.m_PtwRelay))
                                {
                                    str = this.m_Mapping_Dict[this.m_PtwRelay].GetInstnPickup(ocLevel_key, relay.FunctionOCR);
                                }




                                if (pick.PikupType == DiscreteContinuous.Continuous)
                                {
                                    this.updownInstnsPickUp1.Visible = true;
                                    this.cmbInstnsPickUp1.Visible = false;

                                    this.updownInstnsPickUp1.Minimum = (decimal)(float)pick.PickupRange.Min;
                                    this.updownInstnsPickUp1.Maximum = (decimal)(float)pick.PickupRange.Max;
                                    this.updownInstnsPickUp1.Increment = (decimal)(float)pick.PickupRange.Step;


                                    decimal defaultstr = -1;
                                    decimal.TryParse(str, out defaultstr);

                                    // Only the range check guards this assignment, which keeps
                                    // Value inside Minimum..Maximum and avoids the exception.
                                    if (defaultstr >= this.updownInstnsPickUp1.Minimum && defaultstr <= this.updownInstnsPickUp1.Maximum)
                                    {
                                        this.updownInstnsPickUp1.Value = defaultstr;
                                    }

                                }
                                else if (pick.PikupType == DiscreteContinuous.Discrete)
                                {
                                    this.updownInstnsPickUp1.Visible = false;
                                    this.cmbInstnsPickUp1.Visible = true;

                                    this.cmbInstnsPickUp1.DataSource = pick.Pickup;
                                    this.cmbInstnsPickUp1.SelectedItem = str;
                                }
                            }


                            // The delay chain reads its stored range and delay from the entry in
                            // the same way as the pickup chain.
                            if (this.m_Mapping_Dict.ContainsKey(this.m_PtwRelay))
                            {
                                str = this.m_Mapping_Dict[this.m_PtwRelay].GetInstnDelayRange(ocLevel_key, relay.FunctionOCR);
                            }

                            this.cmbInstnDelayRange.DataSource = null;
                            // Delay ranges come from DelayClass, which has the same shape as
                            // PickupClass.
                            this.cmbInstnDelayRange.DataSource = ioc_function.Instantn.DelayClass.Select(r => r.PickupRange.RangeText).ToList();
                            this.cmbInstnDelayRange.SelectedItem = str;

                            if (this.cmbInstnDelayRange.SelectedItem != null)
                            {
                                string pickupstr = this.cmbInstnDelayRange.SelectedItem.ToString();
                                IPickupRangePickup pick = ioc_function.Instantn.DelayClass.FirstOrDefault(r => r.PickupRange.RangeText == pickupstr);

                                if (this.m_Mapping_Dict.ContainsKey(this.m_PtwRelay))
                                {
                                    str = this.m_Mapping_Dict[this.m_PtwRelay].GetInstnDelay(ocLevel_key, relay.FunctionOCR);
                                }

                                if (pick.PikupType == DiscreteContinuous.Continuous)
                                {
                                    this.updownInstnDelay.Visible = true;
                                    this.cmbInstnDelay.Visible = false;

                                    this.updownInstnDelay.Minimum = (decimal)(float)pick.PickupRange.Min;
                                    this.updownInstnDelay.Maximum = (decimal)(float)pick.PickupRange.Max;
                                    this.updownInstnDelay.Increment = (decimal)(float)pick.PickupRange.Step;

                                    decimal defaultstr = -1;
                                    decimal.TryParse(str, out defaultstr);

                                    // The stored delay is applied only when it lies inside the new
                                    // spinner bounds.
                                    if (defaultstr >= this.updownInstnDelay.Minimum && defaultstr <= this.updownInstnDelay.Maximum)
                                    {
                                        this.updownInstnDelay.Value = defaultstr;
                                    }

                                }
                                else if (pick.PikupType == DiscreteContinuous.Discrete)
                                {
                                    this.updownInstnDelay.Visible = false;
                                    this.cmbInstnDelay.Visible = true;
                                    this.cmbInstnDelay.DataSource = pick.Pickup;
                                    this.cmbInstnDelay.SelectedItem = str;
                                }
                            }


                        }
                        else
                        {
                            // Without instantaneous support, the checkbox is cleared and the group
                            // is disabled.
                            this.chkInstantn.Checked = false;
                            this.gpInstantan.Enabled = false;
                        }
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Handles a closed drop-down in the Syncfusion relay grid, and acts only on row 3 when the
        /// chosen text is non-empty. Columns 1–5 form a cascade: manufacturer, model,
        /// type/function, OC level and function. Each column refreshes the lists to its right and
        /// then either rebuilds or restores the dictionary entry.
        /// </summary>
        private void gridControlRelay_CurrentCellCloseDropDown(object sender, Syncfusion.Windows.Forms.PopupClosedEventArgs e)
        {
            Syncfusion.Windows.Forms.Grid.GridControl grid = sender as Syncfusion.Windows.Forms.Grid.GridControl;
            Syncfusion.Windows.Forms.Grid.GridCurrentCell current = grid.CurrentCell;

            string sdsds = grid[current.RowIndex, current.ColIndex].ValueMember;

            int row = current.RowIndex;
            int col = current.ColIndex;
            // Direct cast to the combo-box renderer. A cell without a renderer yields null and is
            // ignored by the next check.
            Syncfusion.Windows.Forms.Grid.GridComboBoxCellRenderer cell_Combo = (Syncfusion.Windows.Forms.Grid.GridComboBoxCellRenderer)current.Renderer;

            if (cell_Combo == null)
            {
                return;
            }
            // Empty control text means nothing was chosen, so neither the lists nor the dictionary
            // change.
            if (cell_Combo.ControlText == string.Empty)
            {
                return;
            }


            if (row == 3)
            {
                // Runs for every row-3 column before the column-specific refresh, including
                // columns that fall to the default case.
                this.ResetFunction();

                switch (col)
                {
                    #region Manufacturer
                    case 1:
                        {
                            // The call order matters because each choice-list setter reads,
                            // through the getters, the value fixed by the step before it. The
                            // chain runs manufacturer → models → types → group box → OC and
                            // function lists, and only then is the entry rebuilt from the
                            // controls.
                            SetMfr(cell_Combo.ControlText);
                            SetMfrChoiceList();
                            SetModelChoiceList(GetMfr());

                            SetTypeChoiceList(GetMfr(), GetModel());
                            SetGroupBox(GetTypeFunc());

                            //Update Oc Inst
                            SetOCChoiceList(GetMfr(), GetModel(), GetTypeFunc());
                            SetFunctionChoiceList(GetMfr(), GetModel(), GetTypeFunc());
                            CreateDictionaryEntry();
                        }
                        break;
                    #endregion

                    #region Model
                    case 2:
                        {

                            // A model change keeps the manufacturer and cascades from the type
                            // list downward, then rebuilds the entry.
                            SetModel(cell_Combo.ControlText);
                            SetTypeChoiceList(GetMfr(), GetModel());
                            SetGroupBox(GetTypeFunc());

                            //Update Oc Inst
                            SetOCChoiceList(GetMfr(), GetModel(), GetTypeFunc());
                            SetFunctionChoiceList(GetMfr(), GetModel(), GetTypeFunc());
                            CreateDictionaryEntry();
                        }
                        break;
                    #endregion

                    #region Type/Function
                    case 3:
                        {
                            SetTypeFunc(cell_Combo.ControlText);
                            // The group box is switched straight from the chosen text, before the
                            // dictionary is consulted.
                            SetGroupBox(cell_Combo.ControlText);

                            //Set OC applied values

                            if (m_PtwRelay != null && m_Mapping_Dict.ContainsKey(m_PtwRelay))
                            {
                                ETapRelay relay = m_Mapping_Dict[m_PtwRelay];

                                // Choosing back the type already saved for this relay restores the
                                // saved lists and values instead of discarding them.
                                if (cell_Combo.ControlText == relay.TypeFunction)
                                {
                                    SetOCChoiceList(relay.Mfr, relay.Model, relay.TypeFunction);
                                    SetFunctionChoiceList(relay);

                                    SetCurrentValue();
                                }
                                else
                                {
                                    // A different type makes the saved settings inapplicable, so
                                    // the lists come from the grid and the entry is rebuilt from
                                    // scratch.
                                    SetOCChoiceList(GetMfr(), GetModel(), GetTypeFunc());
                                    SetFunctionChoiceList(GetMfr(), GetModel(), GetTypeFunc());
                                    CreateDictionaryEntry();
                                }
                            }
                            else
                            {
                                // With no relay key or no saved entry, a fresh entry is always
                                // created from the grid values.
                                SetOCChoiceList(GetMfr(), GetModel(), GetTypeFunc());
                                SetFunctionChoiceList(GetMfr(), GetModel(), GetTypeFunc());
                                CreateDictionaryEntry();
                            }
                        }
                        break;
                    #endregion

                    #region OC Level
                    case 4:
                        {
                            // An OC level change keeps the relay and type. When an entry exists,
                            // the function list is reloaded from it, and the controls then show
                            // the stored settings for the new level.
                            SetOcLevel(cell_Combo.ControlText);

                            if (m_PtwRelay != null && m_Mapping_Dict.ContainsKey(m_PtwRelay))
                            {
                                ETapRelay relay = m_Mapping_Dict[m_PtwRelay];
                                SetFunctionChoiceList(relay);
                            }

                            SetCurrentValue();
                        }
                        break;
                    #endregion

                    #region Value
                    case 5:
                        {
                            // The function column means different things by relay type. For
                            // overcurrent types it is an OCRFunction, and for both overload kinds
                            // it is an OLRFunction. Any other type records the text only.
                            SetFunction(cell_Combo.ControlText);

                            string str = GetTypeFunc();

                            RelayFunctionType func = Helper.RelayFunctionType_Dict.FindKeyFromValue<RelayFunctionType, string>(str);

                            switch (func)
                            {
                                case RelayFunctionType.OVERCURRENT:
                                    {
                                        // The text is mapped back to its OCRFunction key before
                                        // the controls are set up, and only then are the stored
                                        // values shown, so they land on controls that already
                                        // exist.
                                        this.SetOCInst(Helper.OCRFunction_Dict.FindKeyFromValue<OCRFunction, string>(cell_Combo.ControlText));
                                        this.SetCurrentValue();
                                        break;
                                    }
                                case RelayFunctionType.OVERLOAD:
                                case RelayFunctionType.OVERLOADINLINE:
                                    {
                                        this.SetOLInst(Helper.OLRFunction_Dict.FindKeyFromValue<OLRFunction, string>(cell_Combo.ControlText));
                                        this.SetCurrentValue();
                                        break;
                                    }
                                default:
                                    break;
                            }
                        }

                        break;
                    #endregion

                    default:
                        break;
                }
            }


        }

        /// <summary>
        /// 根据字典里的值更新当前显示.
        /// </summary>
        public void SetCurrentValue()
        {
            if (m_PtwRelay != null && m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                ETapRelay relay = m_Mapping_Dict[m_PtwRelay];

                // The level and function are written before any read, because every getter below
                // is keyed by relay.OCLevelCurInt and relay.FunctionOCR.
                relay.OCLevelStr = GetOcLevel();

                string str_func = GetTypeFunc();

                RelayFunctionType func = Helper.RelayFunctionType_Dict.FindKeyFromValue<RelayFunctionType, string>(str_func);

                switch (func)
                {
                    case RelayFunctionType.OVERCURRENT:
                        {
                            relay.FunctionOC = GetFunction();

                            // All ten overcurrent and instantaneous values are read first and then
                            // pushed to the controls in a fixed order. Ranges are set before the
                            // values inside them, so each value meets the list or bounds it
                            // belongs to.
                            bool isover = relay.GetOverCurrentBool(relay.OCLevelCurInt, relay.FunctionOCR);
                            string curve = relay.GetOCCurveType(relay.OCLevelCurInt, relay.FunctionOCR);
                            string pickuprange = relay.GetOCPickupRange(relay.OCLevelCurInt, relay.FunctionOCR);
                            string pickup = relay.GetOCPickup(relay.OCLevelCurInt, relay.FunctionOCR);
                            string timedial = relay.GetOCTimeDial(relay.OCLevelCurInt, relay.FunctionOCR);

                            bool isinst = relay.GetInstnBool(relay.OCLevelCurInt, relay.FunctionOCR);
                            string instpickuprange = relay.GetInstnPickupRange(relay.OCLevelCurInt, relay.FunctionOCR);
                            string instpickup = relay.GetInstnPickup(relay.OCLevelCurInt, relay.FunctionOCR);
                            string instdelayrange = relay.GetInstnDelayRange(relay.OCLevelCurInt, relay.FunctionOCR);
                            string instdelay = relay.GetInstnDelay(relay.OCLevelCurInt, relay.FunctionOCR);

                            SetIsOverCurrent(isover);
                            SetOCCurveTypeName(curve);
                            SetOCPickupRange(pickuprange);
                            SetOCPickup(pickup);
                            SetOCTimeDial(timedial);
                            SetIsInstnt(isinst);
                            SetInstnPickupRange(instpickuprange);
                            SetInstnPickup(instpickup);
                            SetInstnDelayRange(instdelayrange);
                            SetInstnDelay(instdelay);
                            // Stores the relay back under the same key so the entry carries the
                            // updated level and function.
                            m_Mapping_Dict[m_PtwRelay] = relay;
                        }
                        break;
                    case RelayFunctionType.OVERLOAD:
                    case RelayFunctionType.OVERLOADINLINE:
                        {
                            // For overload relays only the enable flag of the one selected
                            // sub-function (instant, ground or thermal) is refreshed; the other
                            // flags' controls are left as they are.
                            relay.FunctionOL = GetFunction();
                            OLRFunction olr = Helper.OLRFunction_Dict.FindKeyFromValue<OLRFunction, string>(relay.FunctionOL);
                            switch (olr)
                            {
                                case OLRFunction.Instant:
                                    {
                                        bool isinst = relay.GetOLInstantBool(olr);

                                        SetIsOLInstns(isinst);
                                    }
                                    break;
                                case OLRFunction.Ground:
                                    {
                                        bool isinst = relay.GetOLGroundBool(olr);

                                        SetIsOLGround(isinst);
                                    }
                                    break;
                                case OLRFunction.Thermal:
                                    {
                                        bool isinst = relay.GetOLThermalBool(olr);

                                        SetIsOLThermal(isinst);
                                    }
                                    break;
                                default:
                                    break;
                            }
                            m_Mapping_Dict[m_PtwRelay] = relay;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 创建 Dictionary
        /// </summary>
        public void CreateDictionaryEntry()
        {
            if (m_PtwRelay != null)
            {
                // A new object each call: m_EtapRelay always refers to the entry most recently
                // built.
                m_EtapRelay = new ETapRelay();

                m_EtapRelay.Mfr = GetMfr();
                m_EtapRelay.Model = GetModel();
                m_EtapRelay.TypeFunction = GetTypeFunc();

                #region Set Relay Properties

                // CT primary and secondary come from the source relay's text fields through
                // StrToDouble.
                m_EtapRelay.CTRatioPrim = StrToDouble(m_PtwRelay.PtwRelayCTPrim);
                m_EtapRelay.CTRatioSec = StrToDouble(m_PtwRelay.PtwRelayCTSec);

                
                #endregion

                #region Set Current Value

                // Defaults go in first, so the type-specific values below overwrite them and
                // everything else keeps its default.
                m_EtapRelay.SetDefaultRelayProperty();

                if (RelayFunctionType.OVERCURRENT == Helper.RelayFunctionType_Dict.FindKeyFromValue<RelayFunctionType, string>(m_EtapRelay.TypeFunction))
                {

                    // The function is read after the defaults are applied, so it is whatever
                    // function the entry holds at that point.
                    OCRFunction function_ = m_EtapRelay.FunctionOCR;

                    // A newly built overcurrent entry always starts at level OC1. Every setting
                    // below is stored under that level and function only.
                    m_EtapRelay.OCLevelStr = Helper.OCLevel_Dict[OCLevel.OC1];
                
                    m_EtapRelay.SetOCCurveType(m_EtapRelay.OCLevelCurInt, function_, GetOCCurveTypeName());
                
                    m_EtapRelay.SetOCPickupRange(m_EtapRelay.OCLevelCurInt, function_, this.GetOCPickupRange());

                    m_EtapRelay.SetOCPickup(m_EtapRelay.OCLevelCurInt, function_, this.GetOCPickup());
                
                    m_EtapRelay.SetOCTimeDial(m_EtapRelay.OCLevelCurInt, function_, this.GetOCTimeDial());
                
                    m_EtapRelay.SetInstnPickup(m_EtapRelay.OCLevelCurInt, function_, this.GetInstnPickup());
                
                    m_EtapRelay.SetInstnPickupRange(m_EtapRelay.OCLevelCurInt, function_, this.GetInstnPickupRange());
                
                    m_EtapRelay.SetInstnDelayRange(m_EtapRelay.OCLevelCurInt, function_, this.GetInstnDelayRange());
                
                    m_EtapRelay.SetInstnDelay(m_EtapRelay.OCLevelCurInt, function_, this.GetInstnDelay());
                
                    // The enable flags are stored last, after the curve, ranges and values they
                    // govern.
                    m_EtapRelay.SetOverCurrentBool(m_EtapRelay.OCLevelCurInt, function_, this.GetIsOverCurrent());
                
                    m_EtapRelay.SetInstnBool(m_EtapRelay.OCLevelCurInt, function_, this.GetIsInstnt());

                }
                else if (RelayFunctionType.OVERLOAD == Helper.RelayFunctionType_Dict.FindKeyFromValue<RelayFunctionType, string>(m_EtapRelay.TypeFunction)
                    || RelayFunctionType.OVERLOADINLINE == Helper.RelayFunctionType_Dict.FindKeyFromValue<RelayFunctionType, string>(m_EtapRelay.TypeFunction))
                {
                    // The overload sub-function decides both the group box shown and which set of
                    // values is copied from the controls.
                    OLRFunction olr = Helper.OLRFunction_Dict.FindKeyFromValue<OLRFunction, string>(m_EtapRelay.FunctionOL);

                    SetGroupBox(m_EtapRelay.FunctionOL);

                    switch (olr)
                    {
                        case OLRFunction.Instant:
                            // A relay with no existing entry gets this sub-function enabled. For
                            // an existing relay the flag keeps whatever the defaults gave the new
                            // object.
                            if (!m_Mapping_Dict.ContainsKey(m_PtwRelay))
                            {
                                m_EtapRelay.SetOLInstantBool(OLRFunction.Instant, true);
                            }

                            m_EtapRelay.SetOLInstnsPickupRange(OLRFunction.Instant, GetOLInstantPickupRange());
                            m_EtapRelay.SetOLInstnsPickup(OLRFunction.Instant, GetOLInstantPickup());
                            m_EtapRelay.SetOLInstnsDelay(OLRFunction.Instant, GetOLInstantDelay());
                            break;
                        case OLRFunction.Thermal:
                            if (!m_Mapping_Dict.ContainsKey(m_PtwRelay))
                            {
                                m_EtapRelay.SetOLThermalBool(OLRFunction.Thermal, true);
                            }

                            // Thermal stores a curve type and pickup, while instant and ground
                            // store a pickup and delay; each is taken from its own controls.
                            m_EtapRelay.SetOLThermalCurveType(OLRFunction.Thermal, GetOLThermalCurveName());
                            m_EtapRelay.SetOLThermalPickupRange(OLRFunction.Thermal, GetOLThermalPickupRange());
                            m_EtapRelay.SetOLThermalPickup(OLRFunction.Thermal, GetOLThermalPickup());
                            break;
                        case OLRFunction.Ground:
                            if (!m_Mapping_Dict.ContainsKey(m_PtwRelay))
                            {
                                m_EtapRelay.SetOLGroundBool(OLRFunction.Ground, true);
                            }
                            m_EtapRelay.SetOLGroundPickupRange(OLRFunction.Ground, GetOLGroundPickupRange());
                            m_EtapRelay.SetOLGroundPickup(OLRFunction.Ground, GetOLGroundPickup());
                            m_EtapRelay.SetOLGroundDelay(OLRFunction.Ground, GetOLGroundDelay());
                            break;
                        default:
                            break;
                    }


                }
                #endregion

                // Checking the key first avoids the ArgumentException that Add throws on a
                // duplicate; an existing key is overwritten instead.
                if (!m_Mapping_Dict.ContainsKey(m_PtwRelay))
                {
                    m_Mapping_Dict.Add(m_PtwRelay, m_EtapRelay);
                }
                else
                {
                    m_Mapping_Dict[m_PtwRelay] = m_EtapRelay;
                }
            }
        }
    }
}

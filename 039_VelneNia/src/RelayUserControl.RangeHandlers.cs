/*
 * Edits the settings held for each relay row when the user commits a range or value in this
 * control's combo boxes. Most range handlers write the chosen range text into the ETapRelay mapped
 * to the current PTWRelay. They then look that range up in librelay's level tables and show either
 * a NumericUpDown bounded by the range or a ComboBox of its allowed values. Value handlers write
 * the chosen pickup, time dial or delay into the same mapped entry, so a range must be chosen
 * before its values are offered. Copy returns the current relay's mapped settings, and Paste
 * stores a clone of a given settings object for each selected grid row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TELTERIX;
using DraleLix;

namespace VelneNia
{
    public partial class RelayUserControl : UserControl
    {
        /// <summary>
        /// Devices that Paste searches to rebuild a PTWRelay key from a grid row; a match needs the
        /// function name from cmbFunctionType, the row's DeviceID and the row's IndexID.
        /// </summary>
        private List<ISkmProtDevice> SkmRelaysForFunc;

        /// <summary>
        /// Settings per relay: each PTWRelay key maps to the ETapRelay object the handlers edit.
        /// ETapRelay is a reference type, because its properties are assigned through this indexer,
        /// so editing an entry changes the object every holder sees. Whether ContainsKey finds a
        /// key depends on how PTWRelay compares for equality.
        /// </summary>
        private Dictionary<PTWRelay, ETapRelay> m_Mapping_Dict;

        /// <summary>
        /// Key of the relay being edited. When it has no entry in m_Mapping_Dict, the range
        /// handlers still refresh the controls but store nothing, and the value handlers do
        /// nothing.
        /// </summary>
        private PTWRelay m_PtwRelay;

        /// <summary>
        /// Holds the entry last read from m_Mapping_Dict. It is the same object as that entry, so
        /// setter calls made through it change the dictionary's entry directly.
        /// </summary>
        private ETapRelay m_NorritixRelay;

        /// <summary>
        /// Only checked for null here: each range handler returns early while it is unset, before
        /// touching librelay.
        /// </summary>
        private CManagedLibAccOCR ocr;

        /// <summary>
        /// Source of the setting tables. RelayOCLevels is used for the overcurrent panels and
        /// RelayOLLevels for the overload panels, each indexed by an OCLevel value cast to short.
        /// </summary>
        private NorriTixLibRelay librelay;

        #region Control Declarations

        /// <summary>
        /// Paste expects each row to be bound to a DataRowView whose column 1 holds the relay id
        /// and whose column 9 holds an int index.
        /// </summary>
        public DataGridView dgvRelayPTW;

        /// <summary>
        /// Paste matches its SelectedValue, as text, against each device's protection function
        /// name.
        /// </summary>
        public ComboBox cmbFunctionType;

        /// <summary>
        /// Supplies the curve name inside which the overcurrent pickup ranges are looked up.
        /// </summary>
        private ComboBox cmbOCCurveType;

        private ComboBox cmbInstnDelay;

        private ComboBox cmbInstnsPickUp1;

        private ComboBox cmbOCPickUp1;

        private ComboBox cmbOCPickUpTimeDial1;

        /// <summary>
        /// Each NumericUpDown here pairs with a ComboBox for the same setting. Continuous ranges
        /// use the spinner and discrete ranges use the list, and the range handlers switch Visible
        /// between the two.
        /// </summary>
        private NumericUpDown updownInstnDelay;

        private NumericUpDown updownInstnsPickUp1;

        private NumericUpDown updownOCPickUp1;

        private GroupBox gbThermal;

        private NumericUpDown updownThermalTrip;

        private ComboBox cmbThermalTrip;

        private ComboBox cmbThermalTripRange;

        private ComboBox cmbThermalCurveType;

        private CheckBox chkOLThermal;

        private GroupBox gbOLGround;

        private NumericUpDown updownOLGroundDelay;

        private NumericUpDown updownOLGroundTrip;

        private ComboBox cmbOLGroundDelay;

        private ComboBox cmbOLGroundTrip;

        private CheckBox chkOLGround;

        private GroupBox gbOLInstns;

        private CheckBox chkOLInstns;

        #endregion

        #region Public Accessors

        /// <summary>
        /// Read-only view of the current relay key; Copy uses it to index m_Mapping_Dict.
        /// </summary>
        public PTWRelay PtwRelay
        {
            get
            {
                return m_PtwRelay;
            }
        }

        #endregion

        #region Event Handlers        

        /// <summary>
        /// Stores the chosen overcurrent pickup range for the current relay, then rebuilds the
        /// pickup input for that range. It needs a selection in both this combo and cmbOCCurveType,
        /// because ranges are found inside the chosen curve.
        /// </summary>
        private void cmbOCPkupRange1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!(sender is ComboBox))
            {
                return;
            }

            ComboBox combobox = sender as ComboBox;
            // A committed change can still leave no selected item; nothing is stored unless both
            // selections exist.
            if (combobox.SelectedItem == null || cmbOCCurveType.SelectedItem == null)
            {
                return;
            }
            if ((object)ocr == null)
            {
                return;
            }
            // Only the selected text is used: ranges are matched by RangeText and curves by
            // CurveName.
            string rangetext = ((ComboBox)sender).SelectedItem.ToString();
            string curvename = cmbOCCurveType.SelectedItem.ToString();

            // Maps the text from GetOcLevel back to its OCLevel key. The enum's numeric value then
            // indexes librelay.RelayOCLevels.
            OCLevel oclevel = Helper.OCLevel_Dict.FindKeyFromValue(GetOcLevel());
            OCLevels oclevels = librelay.RelayOCLevels[(short)oclevel];

            // The function comes from the UI here, and the range is stored under this UI level and
            // function. The instantaneous handlers instead use the relay's own OCLevelCurInt and
            // FunctionOCR.
            OCRFunction func = Helper.OCRFunction_Dict.FindKeyFromValue(GetFunction());
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                m_NorritixRelay = m_Mapping_Dict[m_PtwRelay];
                // Both the OCPickupRange property and the setting for this level and function are
                // updated.
                m_NorritixRelay.OCPickupRange = rangetext;
                m_NorritixRelay.SetOCPickupRange((short)oclevel, func, rangetext);
                m_Mapping_Dict[m_PtwRelay] = m_NorritixRelay;
            }

            // re- poulate pickup
            List<string> avl_values = new List<string>();
            IOverCurrent overcurrent_level = null;
            ICurveType selected_curvetype = null;

            // Chooses the overcurrent element for the function: NegSeq reads NegGround and
            // SenGround reads SeqGround. Any other function leaves it null, and the pickup
            // controls are left as they are.
            switch (func)
            {
                case OCRFunction.Phase:
                    overcurrent_level = oclevels.Phase.OverCurrent;
                    break;
                case OCRFunction.Ground:
                    overcurrent_level = oclevels.Ground.OverCurrent;
                    break;
                case OCRFunction.NegSeq:
                    overcurrent_level = oclevels.NegGround.OverCurrent;
                    break;
                case OCRFunction.Neutral:
                    overcurrent_level = oclevels.Neutral.OverCurrent;
                    break;
                case OCRFunction.SenGround:
                    overcurrent_level = oclevels.SeqGround.OverCurrent;
                    break;
                default:
                    break;
            }
            if (overcurrent_level != null)
            {
                var curvetypes_list = overcurrent_level.CurveTypeList;
                // The curve is found by exact name, and the range text is expected to match
                // exactly one PickupClass entry. SingleOrDefault throws InvalidOperationException
                // when two entries share the text.
                selected_curvetype = curvetypes_list.FirstOrDefault(r => r.CurveName == curvename);
                var list_firseries = selected_curvetype.PickupClass;
                var ranges_pickup = list_firseries.SingleOrDefault(r => r.PickupRange.RangeText == rangetext);

                // For a continuous range the spinner bounds come straight from the range. For
                // example, Min 0.5, Max 4 and Step 0.05 offer 0.5, 0.55 and so on up to 4.
                // NumericUpDown raises Maximum when a new Minimum exceeds it and clamps Value into
                // the new bounds, so setting Minimum first is valid whatever the old bounds were.
                if (ranges_pickup.PikupType == DiscreteContinuous.Continuous)
                {
                    cmbOCPickUp1.Visible = false;
                    updownOCPickUp1.Visible = true;
                    updownOCPickUp1.Minimum = (decimal)ranges_pickup.PickupRange.Min;
                    updownOCPickUp1.Maximum = (decimal)ranges_pickup.PickupRange.Max;
                    updownOCPickUp1.Increment = (decimal)ranges_pickup.PickupRange.Step;
                }
                else
                {
                    // For a discrete range, the allowed values replace the combo's items, and a
                    // fresh list on each call makes the combo rebind. Setting DataSource in code
                    // does not raise SelectionChangeCommitted, so the stored pickup changes only
                    // when the user then commits a value.
                    cmbOCPickUp1.Visible = true;
                    updownOCPickUp1.Visible = false;
                    foreach (var item in ranges_pickup.Pickup)
                    {
                        avl_values.Add(item);
                    }
                    cmbOCPickUp1.DataSource = avl_values;
                }
            }
        }

        /// <summary>
        /// Follows the overcurrent range handler's flow for the instantaneous element's pickup
        /// range, choosing spinner or list from instn_element.PickupClass. No curve is involved, so
        /// only this combo needs a selection.
        /// </summary>
        private void cmbInstnPickupRange1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!(sender is ComboBox))
            {
                return;
            }
            ComboBox combobox = sender as ComboBox;
            if (combobox.SelectedItem == null)
            {
                return;
            }
            if ((object)this.ocr == null)
            {
                return;
            }
            string rangetext = ((ComboBox)sender).SelectedItem.ToString();
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                m_NorritixRelay = m_Mapping_Dict[m_PtwRelay];
                m_NorritixRelay.InsPickupRange = rangetext;
                // The level and function come from the stored relay, while the lookup below uses
                // GetOcLevel and GetFunction from the UI. Both are expected to name the same
                // element.
                m_NorritixRelay.SetInstnPickupRange(m_NorritixRelay.OCLevelCurInt, m_NorritixRelay.FunctionOCR, rangetext);
                m_Mapping_Dict[m_PtwRelay] = m_NorritixRelay;
            }

            OCLevel oclevel = Helper.OCLevel_Dict.FindKeyFromValue(GetOcLevel());
            OCLevels oclevels = librelay.RelayOCLevels[(short)oclevel];

            OCRFunction func = Helper.OCRFunction_Dict.FindKeyFromValue(GetFunction());
            // re- poulate pickup
            List<string> avl_values = new List<string>();
            IInstantn instn_element = null;

            // Uses the overcurrent handler's function-to-element mapping, but takes each element's
            // Instantn part, which holds the instantaneous ranges.
            switch (func)
            {
                case OCRFunction.Phase:
                    instn_element = oclevels.Phase.Instantn;
                    break;
                case OCRFunction.Ground:
                    instn_element = oclevels.Ground.Instantn;
                    break;
                case OCRFunction.NegSeq:
                    instn_element = oclevels.NegGround.Instantn;
                    break;
                case OCRFunction.Neutral:
                    instn_element = oclevels.Neutral.Instantn;
                    break;
                case OCRFunction.SenGround:
                    instn_element = oclevels.SeqGround.Instantn;
                    break;
                default:
                    break;
            }
            if (instn_element != null)
            {
                var pickup_class = instn_element.PickupClass;
                // Expects one entry per range text; a repeated text makes SingleOrDefault throw
                // InvalidOperationException.
                var ranges_pickup = pickup_class.SingleOrDefault(r => r.PickupRange.RangeText == rangetext);
                if (ranges_pickup.PikupType == DiscreteContinuous.Continuous)
                {
                    cmbInstnsPickUp1.Visible = false;
                    updownInstnsPickUp1.Visible = true;
                    updownInstnsPickUp1.Minimum = (decimal)ranges_pickup.PickupRange.Min;
                    updownInstnsPickUp1.Maximum = (decimal)ranges_pickup.PickupRange.Max;
                    updownInstnsPickUp1.Increment = (decimal)ranges_pickup.PickupRange.Step;
                }
                else
                {
                    cmbInstnsPickUp1.Visible = true;
                    updownInstnsPickUp1.Visible = false;
                    foreach (var item in ranges_pickup.Pickup)
                    {
                        avl_values.Add(item);
                    }
                    cmbInstnsPickUp1.DataSource = avl_values;
                }
            }
        }

        /// <summary>
        /// Writes the committed discrete overcurrent pickup into the OCPickup property and into the
        /// setting for the relay's own level and function. Nothing happens when no item is selected
        /// or the relay has no entry.
        /// </summary>
        private void cmbOCPickUp1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbOCPickUp1.SelectedItem != null)
            {
                if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                {
                    // Assigning through the indexer changes the stored object itself; etaprelay
                    // below is that same object.
                    m_Mapping_Dict[m_PtwRelay].OCPickup = cmbOCPickUp1.SelectedItem.ToString();
                    ETapRelay etaprelay = m_Mapping_Dict[m_PtwRelay];
                    etaprelay.SetOCPickup(etaprelay.OCLevelCurInt, etaprelay.FunctionOCR, cmbOCPickUp1.SelectedItem.ToString());
                    m_Mapping_Dict[m_PtwRelay] = etaprelay;
                }
            }
        }

        /// <summary>
        /// Stores the committed time dial text in the same two places, the OCTimeDial property and
        /// the setting for the relay's own level and function.
        /// </summary>
        private void cmbOCPickUpTimeDial1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbOCPickUpTimeDial1.SelectedItem != null)
            {
                if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                {
                    m_Mapping_Dict[m_PtwRelay].OCTimeDial = cmbOCPickUpTimeDial1.SelectedItem.ToString();
                    ETapRelay etaprelay = m_Mapping_Dict[m_PtwRelay];
                    etaprelay.SetOCTimeDial(etaprelay.OCLevelCurInt, etaprelay.FunctionOCR, cmbOCPickUpTimeDial1.SelectedItem.ToString());
                    m_Mapping_Dict[m_PtwRelay] = etaprelay;
                }
            }
        }

        /// <summary>
        /// Stores the committed discrete instantaneous pickup in InstPickUp and in the setting for
        /// the relay's level and function.
        /// </summary>
        private void cmbInstnsPickUp1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                if (cmbInstnsPickUp1.SelectedItem != null)
                {
                    m_Mapping_Dict[m_PtwRelay].InstPickUp = cmbInstnsPickUp1.SelectedItem.ToString();
                    ETapRelay etaprelay = m_Mapping_Dict[m_PtwRelay];
                    etaprelay.SetInstnPickup(etaprelay.OCLevelCurInt, etaprelay.FunctionOCR, cmbInstnsPickUp1.SelectedItem.ToString());
                    m_Mapping_Dict[m_PtwRelay] = etaprelay;
                }
            }
        }

        /// <summary>
        /// Stores the instantaneous delay range, then rebuilds the delay input from the element's
        /// DelayClass. The matched entry's PickupRange and Pickup members describe delay values
        /// here.
        /// </summary>
        private void cmbInstnDelayRange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!(sender is ComboBox))
            {
                return;
            }
            ComboBox combobox = sender as ComboBox;
            if (combobox.SelectedItem == null)
            {
                return;
            }
            if ((object)this.ocr == null)
            {
                return;
            }
            string rangetext = ((ComboBox)sender).SelectedItem.ToString();
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                m_NorritixRelay = m_Mapping_Dict[m_PtwRelay];
                m_NorritixRelay.InstDelayRange = rangetext;
                m_NorritixRelay.SetInstnDelayRange(m_NorritixRelay.OCLevelCurInt, m_NorritixRelay.FunctionOCR, rangetext);
                m_Mapping_Dict[m_PtwRelay] = m_NorritixRelay;
            }

            OCLevel oclevel = Helper.OCLevel_Dict.FindKeyFromValue(GetOcLevel());
            OCLevels oclevels = librelay.RelayOCLevels[(short)oclevel];



            OCRFunction func = Helper.OCRFunction_Dict.FindKeyFromValue(GetFunction());
            // re- poulate pickup
            List<string> avl_values = new List<string>();
            IInstantn instn_element = null;

            switch (func)
            {
                case OCRFunction.Phase:
                    instn_element = oclevels.Phase.Instantn;
                    break;
                case OCRFunction.Ground:
                    instn_element = oclevels.Ground.Instantn;
                    break;
                case OCRFunction.NegSeq:
                    instn_element = oclevels.NegGround.Instantn;
                    break;
                case OCRFunction.Neutral:
                    instn_element = oclevels.Neutral.Instantn;
                    break;
                case OCRFunction.SenGround:
                    instn_element = oclevels.SeqGround.Instantn;
                    break;
                default:
                    break;
            }
            if (instn_element != null)
            {
                var pickup_class = instn_element.DelayClass;
                // Delay ranges must also be unique by text for SingleOrDefault.
                var ranges_pickup = pickup_class.SingleOrDefault(r => r.PickupRange.RangeText == rangetext);
                if (ranges_pickup.PikupType == DiscreteContinuous.Continuous)
                {
                    cmbInstnDelay.Visible = false;
                    updownInstnDelay.Visible = true;
                    updownInstnDelay.Minimum = (decimal)ranges_pickup.PickupRange.Min;
                    updownInstnDelay.Maximum = (decimal)ranges_pickup.PickupRange.Max;
                    updownInstnDelay.Increment = (decimal)ranges_pickup.PickupRange.Step;
                }
                else
                {
                    cmbInstnDelay.Visible = true;
                    updownInstnDelay.Visible = false;
                    foreach (var item in ranges_pickup.Pickup)
                    {
                        avl_values.Add(item);
                    }
                    cmbInstnDelay.DataSource = avl_values;
                }
            }
        }

        /// <summary>
        /// Stores the committed discrete delay in InstDelay and in the setting for the relay's own
        /// level and function.
        /// </summary>
        private void cmbInstnDelay_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbInstnDelay.SelectedItem != null)
            {
                if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                {
                    m_Mapping_Dict[m_PtwRelay].InstDelay = cmbInstnDelay.SelectedItem.ToString();
                    var norritix_element = m_Mapping_Dict[m_PtwRelay];
                    norritix_element.SetInstnDelay(norritix_element.OCLevelCurInt, norritix_element.FunctionOCR, cmbInstnDelay.SelectedItem.ToString());
                    m_Mapping_Dict[m_PtwRelay] = norritix_element;
                }
            }
        }

        #endregion

        #region Public Method
        /// <summary>
        /// Returns the current relay's settings object itself, not a clone, and throws
        /// KeyNotFoundException when PtwRelay has no entry. Paste clones what it receives, so
        /// pasted rows get their own objects.
        /// </summary>
        public object Copy()
        {
            return m_Mapping_Dict[PtwRelay];
        }

        /// <summary>
        /// For each selected grid row, rebuilds a PTWRelay key from the matching device in
        /// SkmRelaysForFunc and stores a clone of norritix_fuse under that key.
        /// </summary>
        public void Paste(PTWRelay ptw_fuse, ETapRelay norritix_fuse)
        {
            // With no grid or no selected row there is nothing to paste into.
            if (dgvRelayPTW == null || dgvRelayPTW.SelectedRows == null || dgvRelayPTW.SelectedRows.Count == 0)
            {
                return;
            }
            var selectedrowcontrols = dgvRelayPTW.SelectedRows;

            foreach (DataGridViewRow dataGridViewRow in selectedrowcontrols)
            {
                // DataBoundItem is a DataRowView only when the grid is bound to a DataTable or
                // DataView. The row supplies the relay id and the index used to find the device.
                DataRowView datarowview = dataGridViewRow.DataBoundItem as DataRowView;
                DataRow datarow = datarowview.Row;
                string relayid = datarow.ItemArray[1].ToString();
                PTWRelay ptw_relay = new PTWRelay();
                // This is an unboxing cast, so column 9 must hold a boxed int; a long, a short or
                // DBNull there throws InvalidCastException.
                int relayindex = (int)datarow.ItemArray[9];
                // Exactly one device must match the function name, id and index; two or more
                // matches make SingleOrDefault throw InvalidOperationException.
                var skmfunction = SkmRelaysForFunc.SingleOrDefault(r => r.ProtFunction.name == cmbFunctionType.SelectedValue.ToString() && r.DeviceID == relayid && r.IndexID == relayindex);
                ptw_relay.PtwDevName = skmfunction.DeviceID;
                ptw_relay.PtwFunction = skmfunction.ProtFunction.name;
                // Manufacturer, model and type are read from the device's property table under the
                // element names GetXmlElemName gives for these columns.
                ptw_relay.PtwMfr = skmfunction.ProtFunction.property[GetXmlElemName(RelayCol.MFR)];
                ptw_relay.PtwModel = skmfunction.ProtFunction.property[GetXmlElemName(RelayCol.MODEL)];
                ptw_relay.PtwModelType = skmfunction.ProtFunction.property[GetXmlElemName(RelayCol.TYPE)];
                // Each row gets a separate object from Clone, so the rows do not share one
                // ETapRelay instance.
                var etaprelay = (ETapRelay)norritix_fuse.Clone();

                // OccurID carries the row's index as text, which is part of the key built for this
                // row.
                ptw_relay.OccurID = relayindex.ToString();
                // The clone is stored whether or not an equal key already exists, replacing any
                // earlier entry.
                if (m_Mapping_Dict.ContainsKey(ptw_relay))
                {
                    m_Mapping_Dict[ptw_relay] = etaprelay;
                }
                else
                {
                    m_Mapping_Dict[ptw_relay] = etaprelay;
                }
            }
            // Deselecting and then reselecting the first row in SelectedRows raises the grid's
            // SelectionChanged event, so handlers of that event run again for that row. The other
            // selected rows keep their selection.
            int rowselected = dgvRelayPTW.SelectedRows[0].Index;
            dgvRelayPTW.Rows[rowselected].Selected = false;
            dgvRelayPTW.Rows[rowselected].Selected = true;
        }

        #endregion Public Method
        #region OL Thermal
        /// <summary>
        /// Applies a newly chosen thermal curve. It stores the curve, refills the trip range list
        /// with the curve's range texts, reselects the range stored on the relay, and sets up the
        /// trip input for that range using the stored trip value. Overload data always comes from
        /// OCLEVEL1 of librelay.RelayOLLevels.
        /// </summary>
        private void cmbThermalCurveType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!(sender is ComboBox))
            {
                return;
            }

            ComboBox combobox = sender as ComboBox;
            if (combobox.SelectedItem == null)
            {
                return;
            }
            if ((object)ocr == null)
            {
                return;
            }
            string curvename = ((ComboBox)sender).SelectedItem.ToString();

            OLRFunction func = Helper.OLRFunction_Dict.FindKeyFromValue(GetFunction());
            OCLevel oclevel = OCLevel.OCLEVEL1;
            OCLevels oclevels = librelay.RelayOLLevels[(short)oclevel];

            func = Helper.OLRFunction_Dict.FindKeyFromValue(GetFunction());
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                m_NorritixRelay = m_Mapping_Dict[m_PtwRelay];
                m_NorritixRelay.CurveType = curvename;
                // The curve is stored under OLRFunction.Thermal, whatever function GetFunction
                // names.
                m_NorritixRelay.SetOLThermalCurveType(OLRFunction.Thermal, curvename);
                m_Mapping_Dict[m_PtwRelay] = m_NorritixRelay;
            }
            // re- poulate pickup
            List<string> avl_values = new List<string>();
            IRelayOLThermal temp_element = oclevels.OLThermal;
            IOLCurveType selected_curvetype = null;


            if (temp_element != null)
            {
                var curvetypes_list = temp_element.Thermal.CurveTypeList;
                selected_curvetype = curvetypes_list.FirstOrDefault(r => r.CurveName == curvename);
                // The curve name from cmbThermalCurveType is expected to exist in CurveTypeList.
                // Every range of that curve is offered, in list order.
                foreach (var item in selected_curvetype.PickupClass)
                {
                    avl_values.Add(item.PickupRange.RangeText);
                }
                // Restores the range stored earlier, so a curve change keeps that range when the
                // new curve has it. If the new curve lacks it, ranges_pickup below is null and the
                // trip input is left unchanged.
                string ocrange = m_NorritixRelay.GetOLThermalPickupRange(OLRFunction.Thermal);

                this.cmbThermalTripRange.DataSource = avl_values;
                this.cmbThermalTripRange.SelectedItem = ocrange;

                var ranges_pickup = selected_curvetype.PickupClass.FirstOrDefault(r => r.PickupRange.RangeText == ocrange);
                if (ranges_pickup != null)
                {
                    // The stored trip value is reapplied to whichever input the range uses.
                    string value = m_NorritixRelay.GetOLThermalPickup(OLRFunction.Thermal);
                    if (ranges_pickup.PikupType == DiscreteContinuous.Continuous)
                    {
                        this.cmbThermalTrip.Visible = false;
                        this.updownThermalTrip.Visible = true;
                        this.updownThermalTrip.Minimum = (decimal)ranges_pickup.PickupRange.Min;
                        this.updownThermalTrip.Maximum = (decimal)ranges_pickup.PickupRange.Max;
                        this.updownThermalTrip.Increment = (decimal)ranges_pickup.PickupRange.Step;
                        // A stored number is applied only when it lies within Minimum and Maximum,
                        // since assigning Value outside them throws ArgumentOutOfRangeException.
                        decimal temp = -1;
                        decimal.TryParse(value, out temp);
                        if (temp != new decimal(-1) && temp >= this.updownThermalTrip.Minimum && temp <= this.updownThermalTrip.Maximum)
                        {
                            this.updownThermalTrip.Value = temp;
                        }

                    }
                    else if (ranges_pickup.PikupType == DiscreteContinuous.Discrete)
                    {
                        this.updownThermalTrip.Visible = false;
                        this.cmbThermalTrip.Visible = true;
                        // The range's own Pickup collection is bound directly, and then the stored
                        // value is selected.
                        this.cmbThermalTrip.DataSource = ranges_pickup.Pickup;
                        this.cmbThermalTrip.SelectedItem = value;
                    }
                    // Writes the same stored value back as the thermal pickup of the current
                    // entry.
                    if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                    {
                        m_NorritixRelay = m_Mapping_Dict[m_PtwRelay];
                        m_NorritixRelay.SetOLThermalPickup(OLRFunction.Thermal, value);
                    }
                }
            }


        }

        #endregion

        /// <summary>
        /// Stores the chosen thermal trip range and resizes the trip spinner to that range within
        /// the curve chosen in cmbThermalCurveType. The spinner is shown and the combo hidden for
        /// every range, and the stored trip value itself is not changed here.
        /// </summary>
        private void cmbThermalTripRange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!(sender is ComboBox))
            {
                return;
            }

            ComboBox combobox = sender as ComboBox;
            if (combobox.SelectedItem == null || this.cmbThermalCurveType.SelectedItem == null)
            {
                return;
            }
            if ((object)this.ocr == null)
            {
                return;
            }
            string rangetext = ((ComboBox)sender).SelectedItem.ToString();
            string curvename = this.cmbThermalCurveType.SelectedItem.ToString();
            OCLevel oclevel = OCLevel.OCLEVEL1;
            OCLevels oclevels = librelay.RelayOLLevels[(short)oclevel];

            OLRFunction func = Helper.OLRFunction_Dict.FindKeyFromValue(GetFunction());
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                m_NorritixRelay = m_Mapping_Dict[m_PtwRelay];
                // OCPickupRange is the same property the overcurrent range handler writes, so it
                // holds the last range chosen in either panel. The thermal setting itself goes
                // through SetOLThermalPickupRange.
                m_NorritixRelay.OCPickupRange = rangetext;
                m_NorritixRelay.SetOLThermalPickupRange(OLRFunction.Thermal, rangetext);

                m_Mapping_Dict[m_PtwRelay] = m_NorritixRelay;
            }

            // re- poulate pickup
            List<string> avl_values = new List<string>();
            IRelayOLThermal temp_element = oclevels.OLThermal;
            IOLCurveType selected_curvetype = null;

            if (temp_element != null)
            {
                var curvetypes_list = temp_element.Thermal.CurveTypeList;
                selected_curvetype = curvetypes_list.FirstOrDefault(r => r.CurveName == curvename);
                var list_firseries = selected_curvetype.PickupClass;
                // Expects the range text to match one entry of the curve. Narrowing the bounds
                // clamps the spinner's Value, which changes what it shows but is not stored here.
                var ranges_pickup = list_firseries.SingleOrDefault(r => r.PickupRange.RangeText == rangetext);

                this.cmbThermalTrip.Visible = false;
                this.updownThermalTrip.Visible = true;
                this.updownThermalTrip.Minimum = (decimal)ranges_pickup.PickupRange.Min;
                this.updownThermalTrip.Maximum = (decimal)ranges_pickup.PickupRange.Max;
                this.updownThermalTrip.Increment = (decimal)ranges_pickup.PickupRange.Step;
            }
        }

        private void cmbOLGroundPickupRange_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the chosen overload ground pickup range, rebuilds the trip input for it, and
        /// rebuilds the delay input from the element's first DelayClass entry. In each case, when
        /// the relay has an entry, the value shown right after the rebuild is stored at once as the
        /// ground pickup or delay.
        /// </summary>
        private void cmbOLGroundPickupRange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!(sender is ComboBox))
            {
                return;
            }

            ComboBox combobox = sender as ComboBox;
            if (combobox.SelectedItem == null)
            {
                return;
            }
            if ((object)ocr == null)
            {
                return;
            }
            string rangetext = ((ComboBox)sender).SelectedItem.ToString();

            OCLevel oclevel = OCLevel.OCLEVEL1;
            OCLevels oclevels = librelay.RelayOLLevels[(short)oclevel];

            OLRFunction func = Helper.OLRFunction_Dict.FindKeyFromValue(GetFunction());
            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                m_NorritixRelay = m_Mapping_Dict[m_PtwRelay];
                m_NorritixRelay.SetOLGroundPickupRange(OLRFunction.Ground, rangetext);
                m_Mapping_Dict[m_PtwRelay] = m_NorritixRelay;
            }

            // re- poulate pickup
            List<string> avl_values = new List<string>();
            IRelayOLGround gr_element = oclevels.OLGround;
            if (gr_element != null)
            {
                var pickup_class = gr_element.Instantn.PickupClass;
                // FirstOrDefault allows a missing range: the trip input then stays as it was, but
                // the delay part below still runs.
                var ranges_pickup = pickup_class.FirstOrDefault(r => r.PickupRange.RangeText == rangetext);
                if (ranges_pickup != null)
                {
                    if (ranges_pickup.PikupType == DiscreteContinuous.Continuous)
                    {
                        this.cmbOLGroundTrip.Visible = false;
                        this.updownOLGroundTrip.Visible = true;
                        this.updownOLGroundTrip.Minimum = (decimal)ranges_pickup.PickupRange.Min;
                        this.updownOLGroundTrip.Maximum = (decimal)ranges_pickup.PickupRange.Max;
                        this.updownOLGroundTrip.Increment = (decimal)ranges_pickup.PickupRange.Step;
                        if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                        {
                            // Value has already been clamped into the new bounds, and rangetext is
                            // reused to carry it. For example, Value 10 with new bounds 1 to 5
                            // becomes 5, and "5" is stored. m_NorritixRelay is the entry loaded
                            // above under the same ContainsKey condition.
                            rangetext = this.updownOLGroundTrip.Value.ToString();
                            this.m_NorritixRelay.SetOLGroundPickup(OLRFunction.Ground, rangetext);
                            m_Mapping_Dict[m_PtwRelay] = this.m_NorritixRelay;
                        }
                    }
                    else
                    {
                        this.cmbOLGroundTrip.Visible = true;
                        this.updownOLGroundTrip.Visible = false;
                        foreach (var item in ranges_pickup.Pickup)
                        {
                            avl_values.Add(item);
                        }
                        this.cmbOLGroundTrip.DataSource = avl_values;
                        if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                        {
                            if (cmbOLGroundTrip.SelectedItem != null)
                            {
                                rangetext = this.cmbOLGroundTrip.SelectedItem.ToString();
                            }
                            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                            {
                                // Text is what the combo shows after binding, normally the first
                                // allowed value, and it replaces the SelectedItem text above as
                                // the stored pickup. For allowed values 0.1, 0.2 and 0.5, the
                                // stored pickup is 0.1.
                                rangetext = cmbOLGroundTrip.Text.ToString();
                                this.m_NorritixRelay.SetOLGroundPickup(OLRFunction.Ground, rangetext);
                                m_Mapping_Dict[m_PtwRelay] = this.m_NorritixRelay;
                            }
                        }
                    }
                }
                // Gives the delay combo its own list, so it does not share the trip combo's
                // source.
                avl_values = new List<string>();
                // The delay always comes from the first DelayClass entry; the chosen pickup range
                // does not affect which entry is used.
                var define_pickup_class = gr_element.Instantn.DelayClass.FirstOrDefault();
                if (define_pickup_class != null)
                {
                    if (define_pickup_class.PikupType == DiscreteContinuous.Continuous)
                    {
                        this.cmbOLGroundDelay.Visible = false;
                        this.updownOLGroundDelay.Visible = true;
                        this.updownOLGroundDelay.Minimum = (decimal)define_pickup_class.PickupRange.Min;
                        this.updownOLGroundDelay.Maximum = (decimal)define_pickup_class.PickupRange.Max;
                        this.updownOLGroundDelay.Increment = (decimal)define_pickup_class.PickupRange.Step;
                        if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                        {
                            // The clamped spinner value is stored as the ground delay at once, as
                            // for the trip above.
                            rangetext = this.updownOLGroundDelay.Value.ToString();
                            this.m_NorritixRelay.SetOLGroundDelay(OLRFunction.Ground, rangetext);
                            m_Mapping_Dict[m_PtwRelay] = this.m_NorritixRelay;
                        }
                    }
                    else
                    {
                        this.cmbOLGroundDelay.Visible = true;
                        this.updownOLGroundDelay.Visible = false;
                        foreach (var item in define_pickup_class.Pickup)
                        {
                            avl_values.Add(item);
                        }
                        this.cmbOLGroundDelay.DataSource = avl_values;
                        if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                        {
                            if (cmbOLGroundDelay.SelectedItem != null)
                            {
                                rangetext = this.cmbOLGroundDelay.SelectedItem.ToString();
                            }
                            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                            {
                                // The delay combo's shown text, normally its first allowed value,
                                // becomes the stored ground delay.
                                rangetext = cmbOLGroundDelay.Text.ToString();
                                this.m_NorritixRelay.SetOLGroundDelay(OLRFunction.Ground, rangetext);
                                m_Mapping_Dict[m_PtwRelay] = this.m_NorritixRelay;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each overload checkbox is passed to Helper.ManageCheckGroupBox together with its own
        /// group box: thermal, instantaneous or ground.
        /// </summary>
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
    }
}

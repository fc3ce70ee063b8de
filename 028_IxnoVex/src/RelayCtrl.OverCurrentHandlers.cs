/*
 * Event handlers for the relay settings control that keep its overcurrent, instantaneous and
 * thermal overload combo boxes and up-down boxes in step with relayAutoMapping. The overcurrent
 * and instantaneous handlers get the level and function from GetOcLevel and GetFunction and map
 * them back to enum keys through the Helper dictionaries. They then pick that function's element
 * from the level's data and rebuild the dependent controls from its pickup or delay classes.
 * Choices flow downward: a curve fills the range list, a range decides whether the value is edited
 * in a list or an up-down box, and the value is written through relayAutoMapping's Set methods,
 * mostly also onto m_ezRelay. The thermal curve and trip range handlers read level 1 of
 * RelayOLLevels and write under OLRFunction.Thermal, while the overload instantaneous boxes write
 * under OLRFunction.Instantn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DraleLix;
using System.Windows.Forms;

namespace IxnoVex
{
    public partial class RelayCtrl : UserControl
    {
        /// <summary>
        /// Runs when the user commits an overcurrent curve. It records the curve on m_ezRelay and
        /// finds the curve by name in the selected function's overcurrent data. It refills
        /// cmbOCPkupRange1 with that curve's range texts and stores curve, range, pickup type and a
        /// starting pickup in relayAutoMapping. The range list has to be built before the stored
        /// range is checked against it.
        /// </summary>
        private void cmbOCCurveType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Nothing changes unless the sender is a combo box with a selection and ocr is loaded.
            if (!(sender is ComboBox))
            {
                return;
            }
            ComboBox combobox = sender as ComboBox;
            if (combobox.SelectedItem == null)
            {
                return;
            }
            if (this.ocr == null)
            {
                return;
            }
            string curvename = combobox.SelectedItem.ToString();
            Helper.OCRFunction_Dict.FindKeyFromValue(GetFunction());
            // FindKeyFromValue maps the value from GetOcLevel back to its OCLevel key; that key
            // cast to short is the index into RelayOCLevels.
            OCLevel ocLevel = Helper.OCLevel_Dict.FindKeyFromValue(GetOcLevel());
            OCLevels oclevels = relayAutoMapping.RelayOCLevels[(short)ocLevel];
            OCRFunction ocrfunction = Helper.OCRFunction_Dict.FindKeyFromValue(GetFunction());
            m_ezRelay.CurveType = curvename;
            List<string> rangevalues = new List<string>();
            IOverCurrent ioverc = null;
            ICurveType curvetypePic = null;
            // Each function reads its own element of the level; a function outside these five
            // cases leaves ioverc null, so the rest of the handler is skipped.
            switch (ocrfunction)
            {
                case OCRFunction.Phase:
                    ioverc = oclevels.Phase.OverCurrent;
                    break;
                case OCRFunction.Ground:
                    ioverc = oclevels.Ground.OverCurrent;
                    break;
                case OCRFunction.NegSeq:
                    ioverc = oclevels.NegGround.OverCurrent;
                    break;
                case OCRFunction.Neutral:
                    ioverc = oclevels.Neutral.OverCurrent;
                    break;
                case OCRFunction.SenGround:
                    ioverc = oclevels.SeqGround.OverCurrent;
                    break;
            }
            if (ioverc != null)
            {
                // Curves are matched by exact name, and the first match wins.
                curvetypePic = ioverc.CurveTypeList.FirstOrDefault(r => r.CurveName == curvename);
                // Range texts are added in PickupClass order, which is the order the range box
                // shows.
                foreach (var pickupRange in curvetypePic.PickupClass)
                {
                    rangevalues.Add(pickupRange.PickupRange.RangeText);
                }

                // The range is read back from the mapping for the relay's current level and
                // function. When the new curve has no such range, its first range is used instead.
                string ocrange = relayAutoMapping.GetOCPickupRange(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR);
                // Binding a new list replaces every item in the range box, so the selection set
                // below must be one of these texts.
                cmbOCPkupRange1.DataSource = (object)rangevalues;
                if (!rangevalues.Contains(ocrange))
                {
                    ocrange = rangevalues.FirstOrDefault();
                }
                cmbOCPkupRange1.SelectedItem = ocrange;

                if (m_ezRelay != null)
                {
                    relayAutoMapping.SetOCPickupRange((short)ocLevel, ocrfunction, ocrange);
                }

                // Looks up the pickup class of the settled range; it is null when the list is
                // empty or no class carries that text.
                var pickupClass = curvetypePic.PickupClass.FirstOrDefault(r => r.PickupRange.RangeText == ocrange);

                // These defaults are written when the curve has no ranges: an empty pickup and a
                // pickup type of -1.
                string pk = string.Empty;
                short pkType = -1;
                if (pickupClass != null)
                {
                    pkType = (short)pickupClass.PikupType;
                    // The starting pickup is the range's minimum as text, so a range with Min 0.5
                    // stores "0.5".
                    pk = pickupClass.PickupRange.Min.ToString();
                }

                if (m_ezRelay != null)
                {
                    // The four values are written together under the same level and function, so
                    // the stored curve, range, type and pickup describe one setting.
                    relayAutoMapping.SetOCCurveType((short)ocLevel, ocrfunction, curvename);
                    relayAutoMapping.SetOCPickupRange((short)ocLevel, ocrfunction, ocrange);
                    relayAutoMapping.SetOCPickupType((short)ocLevel, ocrfunction, pkType);
                    relayAutoMapping.SetOCPickup((short)ocLevel, ocrfunction, pk);
                }

            }
        }

        /// <summary>
        /// Runs when the user commits an overcurrent pickup range. It stores the range on m_ezRelay
        /// and in relayAutoMapping, then finds the range's pickup class under the curve in
        /// cmbOCCurveType. For DiscreteValued it configures the up-down box from Min, Max and Step;
        /// for any other type it lists the class's Pickup strings. No pickup value is written here;
        /// that happens when one of the pickup editors is committed or validated.
        /// </summary>
        private void cmbOCPkupRange1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!(sender is ComboBox))
            {
                return;
            }
            ComboBox combobox = sender as ComboBox;
            // Both selections are needed because the pickup class is found by curve name and range
            // text together.
            if (combobox.SelectedItem == null | cmbOCCurveType.SelectedItem == null)
            {
                return;
            }
            if (this.ocr == null)
            {
                return;
            }
            string rangetext = combobox.SelectedItem.ToString();
            string curvename = cmbOCCurveType.SelectedItem.ToString();
            OCLevel ocLevel = Helper.OCLevel_Dict.FindKeyFromValue(GetOcLevel());
            OCLevels oclevels = relayAutoMapping.RelayOCLevels[(short)ocLevel];
            OCRFunction ocrfunction = Helper.OCRFunction_Dict.FindKeyFromValue(GetFunction());
            m_ezRelay.OCPickupRange = rangetext;
            List<string> rangevalues = new List<string>();
            IOverCurrent ioverc = null;
            ICurveType curvetypePic = null;

            // The range is stored before the element is looked up, so it is saved even when no
            // function case matches.
            relayAutoMapping.SetOCPickupRange((short)ocLevel,
                ocrfunction, rangetext);

            switch (ocrfunction)
            {
                case OCRFunction.Phase:
                    ioverc = oclevels.Phase.OverCurrent;
                    break;
                case OCRFunction.Ground:
                    ioverc = oclevels.Ground.OverCurrent;
                    break;
                case OCRFunction.NegSeq:
                    ioverc = oclevels.NegGround.OverCurrent;
                    break;
                case OCRFunction.Neutral:
                    ioverc = oclevels.Neutral.OverCurrent;
                    break;
                case OCRFunction.SenGround:
                    ioverc = oclevels.SeqGround.OverCurrent;
                    break;
            }
            if (ioverc != null)
            {
                curvetypePic = ioverc.CurveTypeList.FirstOrDefault(r => r.CurveName == curvename);

                // SingleOrDefault expects each range text to occur once within a curve; two
                // classes with the same text make it throw InvalidOperationException.
                var pickupTypeClass = curvetypePic.PickupClass.SingleOrDefault(r => r.PickupRange.RangeText == rangetext);

                // Min, Max and Step come straight from the range. For example, 0.5, 16 and 0.5 let
                // the box step 0.5, 1.0 and so on up to 16, and NumericUpDown moves its current
                // Value into the new bounds.
                if (pickupTypeClass.PikupType == DraleLix.DiscreteContinuous.DiscreteValued)
                {
                    cmbOCPickUp1.Visible = false;
                    updownOCPickUp1.Visible = true;
                    updownOCPickUp1.Minimum = (decimal)pickupTypeClass.PickupRange.Min;
                    updownOCPickUp1.Maximum = (decimal)pickupTypeClass.PickupRange.Max;
                    updownOCPickUp1.Increment = (decimal)pickupTypeClass.PickupRange.Step;
                }
                else
                {
                    cmbOCPickUp1.Visible = true;
                    updownOCPickUp1.Visible = false;
                    // The Pickup strings are copied into a new list, so binding it replaces
                    // whatever the combo box held for the previous range.
                    foreach (var pick in pickupTypeClass.Pickup)
                    {
                        rangevalues.Add(pick);
                    }
                    cmbOCPickUp1.DataSource = (object)rangevalues;
                }
            }
        }

        /// <summary>
        /// Writes under the relay's current level and function from OCLevelCurInt and FunctionOCR,
        /// not from GetOcLevel and GetFunction.
        /// </summary>
        private void cmbOCPickUp1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbOCPickUp1.SelectedItem != null && m_ezRelay != null)
            {
                m_ezRelay.OCPickup = cmbOCPickUp1.SelectedItem.ToString();
                relayAutoMapping.SetOCPickup(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR, cmbOCPickUp1.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Validating runs when focus leaves the box. Negative values are ignored; zero and above
        /// are stored as the decimal's text in the current culture.
        /// </summary>
        private void updownOCPickUp1_Validating(object sender, CancelEventArgs e)
        {
            if (updownOCPickUp1.Value < 0)
            {
                return;
            }
            if (m_ezRelay != null)
            {
                m_ezRelay.OCPickup = updownOCPickUp1.Value.ToString();
                relayAutoMapping.SetOCPickup(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR, updownOCPickUp1.Value.ToString());
            }
        }

        /// <summary>
        /// Copies the committed time dial to m_ezRelay and relayAutoMapping under the relay's
        /// current level and function.
        /// </summary>
        private void cmbOCPickUpTimeDial1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbOCPickUpTimeDial1.SelectedItem != null && m_ezRelay != null)
            {
                m_ezRelay.OCTimeDial = cmbOCPickUpTimeDial1.SelectedItem.ToString();
                relayAutoMapping.SetOCTimeDial(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR, cmbOCPickUpTimeDial1.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Uses the same rule as the pickup box: a negative value is skipped, and any other value
        /// is stored as text.
        /// </summary>
        private void updownOCPickUpTimeDial1_Validating(object sender, CancelEventArgs e)
        {
            if (updownOCPickUpTimeDial1.Value < 0)
            {
                return;
            }
            if (m_ezRelay != null)
            {
                m_ezRelay.OCTimeDial = updownOCPickUpTimeDial1.Value.ToString();
                relayAutoMapping.SetOCTimeDial(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR, updownOCPickUpTimeDial1.Value.ToString());
            }
        }

        /// <summary>
        /// Runs when the user commits a thermal overload curve. It stores the curve name under
        /// OLRFunction.Thermal and refills cmbThermalTripRange with the curve's range texts,
        /// keeping the stored range if the new curve still offers it. It then restores the stored
        /// pickup for the settled range or replaces it with a value that fits.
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
            if (this.ocr == null)
            {
                return;
            }
            string curvename = combobox.SelectedItem.ToString();
            OLRFunction olrfunction = Helper.OLRFunction_Dict.FindKeyFromValue(GetFunction());

            // Thermal overload data is read from level 1 only; the level chosen in GetOcLevel does
            // not apply here.
            OCLevel ocLevel = OCLevel.OCLEVEL1;
            OCLevels oclevels = relayAutoMapping.RelayOLLevels[(short)ocLevel];
            OLRFunction olrFunction = Helper.OLRFunction_Dict.FindKeyFromValue(GetFunction());
            m_ezRelay.CurveType = curvename;
            List<string> rangevalues = new List<string>();

            IRelayOLThermal olThermal = null;
            // Without OLThermal data only m_ezRelay.CurveType is updated and nothing is stored in
            // relayAutoMapping.
            if (oclevels.OLThermal != null)
            {
                olThermal = oclevels.OLThermal;
            }

            IOLCurveType curvetype = null;
            if (olThermal != null)
            {
                curvetype = olThermal.Thermal.CurveTypeList.FirstOrDefault(r => r.CurveName == curvename);

                //********* Check whether pickup type is discrete or Continous. Based on the value, Update the Controls
                relayAutoMapping.SetOLThermalCurveType(OLRFunction.Thermal, curvetype.CurveName);
                foreach (var pickupRange in curvetype.PickupClass)
                {
                    rangevalues.Add(pickupRange.PickupRange.RangeText);
                }

                // The stored range is read before the list is rebound, so a range shared by the
                // old and new curve stays selected across the change.
                string ocrange = relayAutoMapping.GetOLThermalPickupRange(
                    OLRFunction.Thermal);
                cmbThermalTripRange.DataSource = (object)rangevalues;
                // If the stored range is among the new texts it is reselected; otherwise the first
                // text becomes the range, and it is written back below.
                if (rangevalues.Contains(ocrange))
                {
                    cmbThermalTripRange.SelectedItem = ocrange;
                }
                else
                {
                    ocrange = rangevalues.FirstOrDefault();
                    cmbThermalTripRange.SelectedItem = ocrange;
                }
                var pickupClass = curvetype.PickupClass.FirstOrDefault(r => r.PickupRange.RangeText == ocrange);


                if (pickupClass != null)
                {
                    // The stored pickup is read once and then checked against the settled range
                    // before being written back.
                    string pickupValue = relayAutoMapping.GetOLThermalPickup(OLRFunction.Thermal);
                    // A Continuous range is edited in the up-down box, whose bounds and step come
                    // from the range.
                    if (pickupClass.PikupType == DraleLix.DiscreteContinuous.Continuous)
                    {
                        cmbThermalTrip.Visible = false;
                        updownThermalTrip.Visible = true;
                        updownThermalTrip.Minimum = (decimal)pickupClass.PickupRange.Min;
                        updownThermalTrip.Maximum = (decimal)pickupClass.PickupRange.Max;
                        updownThermalTrip.Increment = (decimal)pickupClass.PickupRange.Step;
                        decimal val = -1;
                        // TryParse writes 0 into val when parsing fails, so an unreadable stored
                        // pickup is treated as 0 and is kept only if 0 lies within the bounds.
                        decimal.TryParse(pickupValue, out val);
                        // An out-of-range pickup is replaced by the box's current value, already
                        // moved into the new bounds. With bounds 1 to 10 and a stored "25", the
                        // number shown in the box is what gets stored.
                        if (val >= updownThermalTrip.Minimum && val <= updownThermalTrip.Maximum)
                        {
                            updownThermalTrip.Value = val;
                        }
                        else
                        {
                            pickupValue = (updownThermalTrip.Value).ToString();
                        }
                    }
                    else if (pickupClass.PikupType == DraleLix.DiscreteContinuous.DiscreteValued)
                    {
                        updownThermalTrip.Visible = false;
                        cmbThermalTrip.Visible = true;
                        // The class's Pickup collection is bound directly as the list of allowed
                        // values.
                        cmbThermalTrip.DataSource = (object)pickupClass.Pickup;
                        if (pickupClass.Pickup.Contains(pickupValue))
                        {
                            cmbThermalTrip.SelectedItem = pickupValue;
                        }
                        else
                        {
                            // A pickup missing from the list becomes its first entry, or null when
                            // the list is empty.
                            pickupValue = pickupClass.Pickup.FirstOrDefault();
                        }
                    }
                    // The range and pickup are written as a pair so the stored pickup always
                    // belongs to the stored range.
                    if (m_ezRelay != null)
                    {
                        relayAutoMapping.SetOLThermalPickupRange(
                            OLRFunction.Thermal,
                            ocrange);
                        relayAutoMapping.SetOLThermalPickup(
                    OLRFunction.Thermal, pickupValue);
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the user commits an instantaneous pickup range. It stores the range on
        /// m_ezRelay.InsPickupRange and in relayAutoMapping, then finds the function's Instantn
        /// element and resets the pickup to the range's first allowed value. Unlike the overcurrent
        /// range handler, it writes that pickup at once, under OCLevelCurInt and FunctionOCR.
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
            if (this.ocr == null)
            {
                return;
            }
            string rangetext = combobox.SelectedItem.ToString();
            OCLevel ocLevel = Helper.OCLevel_Dict.FindKeyFromValue(GetOcLevel());
            OCLevels oclevels = relayAutoMapping.RelayOCLevels[(short)ocLevel];
            OCRFunction ocrfunction = Helper.OCRFunction_Dict.FindKeyFromValue(GetFunction());
            m_ezRelay.InsPickupRange = rangetext;
            List<string> rangevalues = new List<string>();

            relayAutoMapping.SetInstnPickupRange((short)ocLevel,
            ocrfunction, rangetext);

            IInstantn insttn = null;

            switch (ocrfunction)
            {
                case OCRFunction.Phase:
                    insttn = oclevels.Phase.Instantn;
                    break;
                case OCRFunction.Ground:
                    insttn = oclevels.Ground.Instantn;
                    break;
                case OCRFunction.NegSeq:
                    insttn = oclevels.NegGround.Instantn;
                    break;
                case OCRFunction.Neutral:
                    insttn = oclevels.Neutral.Instantn;
                    break;
                case OCRFunction.SenGround:
                    insttn = oclevels.SeqGround.Instantn;
                    break;
            }
            if (insttn != null)
            {
                // Range texts are matched with SingleOrDefault, so each text is expected to occur
                // only once in PickupClass.
                var pickupTypeClass = insttn.PickupClass.SingleOrDefault(r => r.PickupRange.RangeText == rangetext);

                if (pickupTypeClass.PikupType == DraleLix.DiscreteContinuous.DiscreteValued)
                {
                    cmbInstnsPickUp1.Visible = false;
                    updownInstnsPickUp1.Visible = true;
                    updownInstnsPickUp1.Minimum = (decimal)pickupTypeClass.PickupRange.Min;
                    updownInstnsPickUp1.Maximum = (decimal)pickupTypeClass.PickupRange.Max;
                    updownInstnsPickUp1.Increment = (decimal)pickupTypeClass.PickupRange.Step;
                    // The value is set after the bounds so the new range starts at its minimum.
                    // With Min 2 and Max 20, "2" is shown and stored.
                    updownInstnsPickUp1.Value = (decimal)pickupTypeClass.PickupRange.Min;
                    relayAutoMapping.SetInstnPickup(m_ezRelay.OCLevelCurInt,
                    m_ezRelay.FunctionOCR, updownInstnsPickUp1.Value.ToString());
                }
                else
                {
                    cmbInstnsPickUp1.Visible = true;
                    updownInstnsPickUp1.Visible = false;
                    foreach (var pick in pickupTypeClass.Pickup)
                    {
                        rangevalues.Add(pick);
                    }
                    cmbInstnsPickUp1.DataSource = (object)rangevalues;
                    // The first allowed pickup is selected and stored, so the list and
                    // relayAutoMapping agree after a range change.
                    cmbInstnsPickUp1.SelectedItem = pickupTypeClass.Pickup.FirstOrDefault();
                    relayAutoMapping.SetInstnPickup(m_ezRelay.OCLevelCurInt,
                    m_ezRelay.FunctionOCR, cmbInstnsPickUp1.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// Copies the committed instantaneous pickup to m_ezRelay.InstPickUp and to
        /// relayAutoMapping under the relay's current level and function.
        /// </summary>
        private void cmbInstnsPickUp1_SelectionChangeCommitted(object sender, EventArgs e)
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
            if (combobox.SelectedItem != null && m_ezRelay != null)
            {
                m_ezRelay.InstPickUp = combobox.SelectedItem.ToString();
                relayAutoMapping.SetInstnPickup(m_ezRelay.OCLevelCurInt,
                    m_ezRelay.FunctionOCR, combobox.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Applies the same negative-value rule as the other up-down boxes, and returns early
        /// unless the sender is a NumericUpDown.
        /// </summary>
        private void updownInstnsPickUp1_Validating(object sender, CancelEventArgs e)
        {
            NumericUpDown updown = sender as NumericUpDown;
            if (updown == null)
            {
                return;
            }
            if (updown.Value < 0)
            {
                return;
            }
            if (m_ezRelay != null)
            {
                m_ezRelay.InstPickUp = updown.Value.ToString();
                relayAutoMapping.SetInstnPickup(m_ezRelay.OCLevelCurInt,
                    m_ezRelay.FunctionOCR, updown.Value.ToString());
            }
        }

        /// <summary>
        /// Runs when the user commits an instantaneous delay range. It works like the instantaneous
        /// pickup range handler but reads the element's DelayClass list and drives the delay
        /// editors. The resulting delay goes to m_ezRelay.OCTimeDial and to SetInstnDelay.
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
            if (this.ocr == null)
            {
                return;
            }
            string rangetext = combobox.SelectedItem.ToString();
            OCLevel ocLevel = Helper.OCLevel_Dict.FindKeyFromValue(GetOcLevel());
            OCLevels oclevels = relayAutoMapping.RelayOCLevels[(short)ocLevel];
            OCRFunction ocrfunction = Helper.OCRFunction_Dict.FindKeyFromValue(GetFunction());
            m_ezRelay.OCPickupRange = rangetext;
            List<string> rangevalues = new List<string>();

            relayAutoMapping.SetInstnDelayRange((short)ocLevel,
            ocrfunction, rangetext);

            IInstantn insttn = null;

            switch (ocrfunction)
            {
                case OCRFunction.Phase:
                    insttn = oclevels.Phase.Instantn;
                    break;
                case OCRFunction.Ground:
                    insttn = oclevels.Ground.Instantn;
                    break;
                case OCRFunction.NegSeq:
                    insttn = oclevels.NegGround.Instantn;
                    break;
                case OCRFunction.Neutral:
                    insttn = oclevels.Neutral.Instantn;
                    break;
                case OCRFunction.SenGround:
                    insttn = oclevels.SeqGround.Instantn;
                    break;
            }
            if (insttn != null)
            {
                // Delay ranges are matched by text with SingleOrDefault, the same way pickup
                // ranges are.
                var pickupTypeClass = insttn.DelayClass.SingleOrDefault(r => r.PickupRange.RangeText == rangetext);

                if (pickupTypeClass.PikupType == DraleLix.DiscreteContinuous.DiscreteValued)
                {
                    cmbInstnDelay.Visible = false;
                    updownInstnDelay.Visible = true;
                    updownInstnDelay.Minimum = (decimal)pickupTypeClass.PickupRange.Min;
                    updownInstnDelay.Maximum = (decimal)pickupTypeClass.PickupRange.Max;
                    updownInstnDelay.Increment = (decimal)pickupTypeClass.PickupRange.Step;
                    // The value is not reset here. The box's current value, moved into the new
                    // bounds, is stored, so a current 0.2 with bounds 0.5 to 5 becomes "0.5".
                    m_ezRelay.OCTimeDial = updownInstnDelay.Value.ToString();
                    relayAutoMapping.SetInstnDelay(m_ezRelay.OCLevelCurInt,
                    m_ezRelay.FunctionOCR, updownInstnDelay.Value.ToString());
                }
                else
                {
                    cmbInstnDelay.Visible = true;
                    updownInstnDelay.Visible = false;
                    foreach (var pick in pickupTypeClass.Pickup)
                    {
                        rangevalues.Add(pick);
                    }
                    cmbInstnDelay.DataSource = (object)rangevalues;
                    // Binding a non-empty list to a ComboBox selects its first item, so the first
                    // delay entry is the one stored.
                    m_ezRelay.OCTimeDial = cmbInstnDelay.SelectedItem.ToString();
                    relayAutoMapping.SetInstnDelay(m_ezRelay.OCLevelCurInt,
                    m_ezRelay.FunctionOCR, cmbInstnDelay.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// Copies the committed delay to m_ezRelay.OCTimeDial and to relayAutoMapping under the
        /// relay's current level and function.
        /// </summary>
        private void cmbInstnDelay_SelectionChangeCommitted(object sender, EventArgs e)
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
            if (combobox.SelectedItem != null && m_ezRelay != null)
            {
                m_ezRelay.OCTimeDial = combobox.SelectedItem.ToString();
                relayAutoMapping.SetInstnDelay(m_ezRelay.OCLevelCurInt,
                    m_ezRelay.FunctionOCR, combobox.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// A negative delay is not stored; any other value is written as text under the relay's
        /// current level and function.
        /// </summary>
        private void updownInstnDelay_Validating(object sender, CancelEventArgs e)
        {
            NumericUpDown updown = sender as NumericUpDown;
            if (updown == null)
            {
                return;
            }
            if (updown.Value < 0)
            {
                return;
            }
            if (m_ezRelay != null)
            {
                m_ezRelay.OCTimeDial = updown.Value.ToString();
                relayAutoMapping.SetInstnDelay(m_ezRelay.OCLevelCurInt,
                    m_ezRelay.FunctionOCR, updown.Value.ToString());
            }
        }

        /// <summary>
        /// Runs when the user commits a thermal trip range. It rebuilds the range list for the
        /// curve in cmbThermalCurveType, keeps the committed range if it is present, and restores
        /// or replaces the stored pickup for that range. Unlike the curve handler it does not write
        /// the curve type.
        /// </summary>
        private void cmbThermalTripRange_SelectionChangeCommitted(object sender, EventArgs e)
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
            if (this.ocr == null)
            {
                return;
            }
            string tripRange = combobox.SelectedItem.ToString();
            string curveTypeStr = string.Empty;

            // With no curve selected the name stays empty and is still matched by exact name
            // against the curve list.
            if(cmbThermalCurveType!=null && cmbThermalCurveType.SelectedItem!=null)
            {
                curveTypeStr = cmbThermalCurveType.SelectedItem.ToString();
            }
            OLRFunction olrfunction = Helper.OLRFunction_Dict.FindKeyFromValue(GetFunction());

            OCLevel ocLevel = OCLevel.OCLEVEL1;
            OCLevels oclevels = relayAutoMapping.RelayOLLevels[(short)ocLevel];
            OLRFunction olrFunction = Helper.OLRFunction_Dict.FindKeyFromValue(GetFunction());
            List<string> rangevalues = new List<string>();

            IRelayOLThermal olThermal = null;
            if (oclevels.OLThermal != null)
            {
                olThermal = oclevels.OLThermal;
            }

            IOLCurveType curvetype = null;
            if (olThermal != null)
            {
                curvetype = olThermal.Thermal.CurveTypeList.FirstOrDefault(r => r.CurveName == curveTypeStr);

                //********* Check whether pickup type is discrete or Continous. Based on the value, Update the Controls

                foreach (var pickupRange in curvetype.PickupClass)
                {
                    rangevalues.Add(pickupRange.PickupRange.RangeText);
                }

                // The list is rebuilt from the same curve, so a committed range normally finds
                // itself and stays selected.
                cmbThermalTripRange.DataSource = (object)rangevalues;
                if (rangevalues.Contains(tripRange))
                {
                    cmbThermalTripRange.SelectedItem = tripRange;
                }
                else
                {
                    tripRange = rangevalues.FirstOrDefault();
                    cmbThermalTripRange.SelectedItem = tripRange;
                }
                var pickupClass = curvetype.PickupClass.FirstOrDefault(r => r.PickupRange.RangeText == tripRange);
                if (pickupClass != null)
                {
                    string pickupValue = relayAutoMapping.GetOLThermalPickup(OLRFunction.Thermal);
                    if (pickupClass.PikupType == DraleLix.DiscreteContinuous.Continuous)
                    {
                        cmbThermalTrip.Visible = false;
                        updownThermalTrip.Visible = true;
                        updownThermalTrip.Minimum = (decimal)pickupClass.PickupRange.Min;
                        updownThermalTrip.Maximum = (decimal)pickupClass.PickupRange.Max;
                        updownThermalTrip.Increment = (decimal)pickupClass.PickupRange.Step;
                        decimal val = -1;
                        decimal.TryParse(pickupValue, out val);
                        // Only a stored pickup that parses to exactly -1 skips the range check; an
                        // unreadable text becomes 0 through TryParse and is checked like any other
                        // value.
                        if (val != -1)
                        {
                            if (val >= updownThermalTrip.Minimum && val <= updownThermalTrip.Maximum)
                            {
                                updownThermalTrip.Value = val;
                            }
                            else
                            {
                                pickupValue = (updownThermalTrip.Value).ToString();
                            }
                        }
                    }
                    else if (pickupClass.PikupType == DraleLix.DiscreteContinuous.DiscreteValued)
                    {
                        updownThermalTrip.Visible = false;
                        cmbThermalTrip.Visible = true;
                        cmbThermalTrip.DataSource = (object)pickupClass.Pickup;
                        // A stored pickup that is among the allowed strings is reselected;
                        // otherwise the first string is the one written back below.
                        if (pickupClass.Pickup.Contains(pickupValue))
                        {
                            cmbThermalTrip.SelectedItem = pickupValue;
                        }
                        else
                        {
                            pickupValue = pickupClass.Pickup.FirstOrDefault();
                        }
                    }
                    // The range and pickup are written together, as in the curve handler, so they
                    // refer to the same range.
                    if (m_ezRelay != null)
                    {
                        relayAutoMapping.SetOLThermalPickupRange(
                                OLRFunction.Thermal,
                                tripRange);
                        relayAutoMapping.SetOLThermalPickup(
                    OLRFunction.Thermal, pickupValue);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the committed thermal trip on m_ezRelay.OCPickup and under OLRFunction.Thermal,
        /// without any level index.
        /// </summary>
        private void cmbThermalTrip_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbThermalTrip.SelectedItem != null && m_ezRelay != null)
            {
                m_ezRelay.OCPickup = cmbThermalTrip.SelectedItem.ToString();
                relayAutoMapping.SetOLThermalPickup(OLRFunction.Thermal, cmbThermalTrip.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// A negative trip value is skipped; any other value goes to m_ezRelay.OCPickup and the
        /// thermal pickup in relayAutoMapping.
        /// </summary>
        private void updownThermalTrip_Validating(object sender, CancelEventArgs e)
        {
            if (updownThermalTrip.Value < 0)
            {
                return;
            }
            if (m_ezRelay != null)
            {
                m_ezRelay.OCPickup = updownThermalTrip.Value.ToString();
                relayAutoMapping.SetOLThermalPickup(OLRFunction.Thermal, updownThermalTrip.Value.ToString());
            }
        }

        /// <summary>
        /// Stores only in relayAutoMapping, under OLRFunction.Instantn; no m_ezRelay field is
        /// updated. The handler reads the sender as a NumericUpDown.
        /// </summary>
        private void updownOLInstnasTrip_Validating(object sender, CancelEventArgs e)
        {
            NumericUpDown updown = sender as NumericUpDown;
            if (updown.Value < 0)
            {
                return;
            }
            if (m_ezRelay != null)
            {
                relayAutoMapping.SetOLInstnsPickup(OLRFunction.Instantn, updown.Value.ToString());
            }
        }

        private void label25_Validating(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Works like the overload instantaneous trip box but writes the delay through
        /// SetOLInstnsDelay, and skips negative values.
        /// </summary>
        private void updownOLInstDelay_Validating(object sender, CancelEventArgs e)
        {
            NumericUpDown updown = sender as NumericUpDown;
            if (updown.Value < 0)
            {
                return;
            }
            if (m_ezRelay != null)
            {
                relayAutoMapping.SetOLInstnsDelay(OLRFunction.Instantn, updown.Value.ToString());
            }
        }
   }
}

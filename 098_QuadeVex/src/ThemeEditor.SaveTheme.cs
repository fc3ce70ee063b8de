/*
 * Copies the user's edits from the theme editor form's controls into in-memory working copies of
 * themes, then commits them through the theme manager. m_ThemeCopy maps theme names to ThemeData
 * copies, m_ChangedThemes maps the same names to a dirty flag, and m_SelectedTheme names the copy
 * the controls currently show. SaveThemeCopy must run before the controls are refilled or the
 * edits are committed: theme switching, Apply and Set Global all call it first, and only then call
 * LoadThemeCopy or UpdateChangedThemes. The remaining code owner-draws the color and line-style
 * combo boxes, filters kV text input, and enables or disables controls according to CanEdit.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using System.ComponentModel;
using Syncfusion.Windows.Forms.Tools;
using System.Resources;
#nullable enable

namespace QuadeVex
{
    #region ThemeEditor
    public partial class ThemeEditor : System.Windows.Forms.Form, IThemeHandler
	{
        /// <summary>
        /// Reads every editor control and writes only the differing values into the selected
        /// working copy. Changed is passed by ref through the helpers, and the helpers shown here
        /// only ever set it to true. The copy is then flagged in m_ChangedThemes. The flag is never
        /// cleared here, so a theme stays dirty until UpdateChangedThemes commits it.
        /// </summary>
        protected void SaveThemeCopy()
        {
            // An empty name means no theme is selected, and nothing is read.
            if (0 < m_SelectedTheme.Length)
            {
                // The Hashtable indexer returns null for a missing key, and the as cast gives null
                // for a non-ThemeData value; either way the whole save is skipped.
                ThemeData? Theme = m_ThemeCopy[m_SelectedTheme] as ThemeData;
                if (Theme != null)
                {
                    // One flag for the whole theme. Later steps such as UpdateGroundingSystem and
                    // UpdateResultParameter also use it to decide whether to rewrite their
                    // sections, so the order of steps affects what gets written.
                    bool Changed = false;
                    
                    UpdateColor(comboBoxEnergizedAC, Theme, ThemeColorIndexEnum.Energized_AC, ref Changed);
                    UpdateColor(comboBoxEnergizedAC, Theme, ThemeColorIndexEnum.DefaultBlack, ref Changed);

                    UpdateColor(comboBoxEnergizedDC, Theme, ThemeColorIndexEnum.Energized_DC, ref Changed);
                    UpdateColor(comboBoxEnergizedComp, Theme, ThemeColorIndexEnum.Energized_Comp, ref Changed);
                    UpdateColor(comboBoxDeenergizedAC, Theme, ThemeColorIndexEnum.Deenergized_AC, ref Changed);
                    UpdateColor(comboBoxDeenergizedDC, Theme, ThemeColorIndexEnum.Deenergized_DC, ref Changed);
                    UpdateColor(comboBoxDeenergizedComp, Theme, ThemeColorIndexEnum.Deenergized_Comp, ref Changed);
                    UpdateColor(comboBoxGroundSwitchDC, Theme, ThemeColorIndexEnum.GroundSwitch_DC, ref Changed);
                    UpdateColor(comboBoxGroundSwitchComp, Theme, ThemeColorIndexEnum.GroundSwitch_Comp, ref Changed);
                    UpdateColor(comboBoxPinsAC, Theme, ThemeColorIndexEnum.Pins_AC, ref Changed);
                    UpdateColor(comboBoxPinsDC, Theme, ThemeColorIndexEnum.Pins_DC, ref Changed);
                    UpdateColor(comboBoxPinsComp, Theme, ThemeColorIndexEnum.Pins_Comp, ref Changed);
                    UpdateColor(comboBoxSelectedAC, Theme, ThemeColorIndexEnum.Selected_AC, ref Changed);
                    UpdateColor(comboBoxSelectedDC, Theme, ThemeColorIndexEnum.Selected_DC, ref Changed);
                    UpdateColor(comboBoxSelectedComp, Theme, ThemeColorIndexEnum.Selected_Comp, ref Changed);
                    UpdateColor(comboBoxFaultedAC, Theme, ThemeColorIndexEnum.FaultedBus_AC, ref Changed);
                    UpdateColor(comboBoxFaultedDC, Theme, ThemeColorIndexEnum.FaultedBus_DC, ref Changed);
                    UpdateColor(comboBoxNORRITIXAlarm, Theme, ThemeColorIndexEnum.ETAP_Alarm, ref Changed);
                    UpdateColor(comboBoxNORRITIXWarning, Theme, ThemeColorIndexEnum.ETAP_Warning, ref Changed);
                    UpdateColor(comboBoxAcknowledgedNORRITIXAlarm, Theme, ThemeColorIndexEnum.ETAP_AcknowledgedAlarm, ref Changed);

                    UpdateColor(comboBoxGrid, Theme, ThemeColorIndexEnum.Grid, ref Changed);
                    UpdateColor(comboBoxBackground, Theme, ThemeColorIndexEnum.Background, ref Changed);
                    UpdateColor(comboBoxNoTagColor, Theme, ThemeColorIndexEnum.NoTag, ref Changed);
                    UpdateColor(comboBoxBadQualityColor, Theme, ThemeColorIndexEnum.BadQuality, ref Changed);
                    UpdateColor(comboBoxZoomColor, Theme, ThemeColorIndexEnum.Zoom, ref Changed);
                    UpdateColor(comboBoxHyperlinkColor, Theme, ThemeColorIndexEnum.Hyperlink, ref Changed);
                    UpdateColor(comboBoxVisitedHyperlinkColor, Theme, ThemeColorIndexEnum.VisitedHyperlink, ref Changed);
                    UpdateColor(comboBoxOnlineColor, Theme, ThemeColorIndexEnum.Online, ref Changed);
                    UpdateColor(comboBoxPlaybackColor, Theme, ThemeColorIndexEnum.Playback, ref Changed);
                    // The comparison is textual. Text "08" differs from "8", so it marks the theme
                    // changed and stores 8. Changed is set before parsing, so text that int.Parse
                    // rejects still flags the theme while GridSize keeps its old value.
                    if (textBoxGridSpacing.Text != Theme.GridSize.ToString())
                    {
                        Changed = true;
                        try
                        {
                            Theme.GridSize = int.Parse(textBoxGridSpacing.Text);
                        }
                        catch
                        {
                        }
                    }
                    // The combo index is cast straight to the enum, so the item order must match
                    // the PenStyles numeric values. With no selection, -1 is cast as it stands.
                    PenStyles NewStyle = (PenStyles)comboBoxGridStyle.SelectedIndex;
                    if (Theme.GridStyle != NewStyle)
                    {
                        Changed = true;
                        Theme.GridStyle = NewStyle;
                    }

                    // Value is decimal, and the int cast drops the fraction, so 40.7 is stored as
                    // 40.
                    if (textBoxZoomTrans.Value != (decimal)Theme.ZoomTransparency)
                    {
                        Changed = true;
                        Theme.ZoomTransparency = (int)textBoxZoomTrans.Value;
                    }

                    UpdateColor(comboBoxSP2AColor, Theme, ThemeColorIndexEnum.Color_SP2A, ref Changed);
                    UpdateColor(comboBoxSP2BColor, Theme, ThemeColorIndexEnum.Color_SP2B, ref Changed);
                    UpdateColor(comboBoxSP2CColor, Theme, ThemeColorIndexEnum.Color_SP2C, ref Changed);
                    UpdateColor(comboBoxSP2UColor, Theme, ThemeColorIndexEnum.Color_SP2U, ref Changed);
                    UpdateColor(comboBoxL1Color, Theme, ThemeColorIndexEnum.Color_L1, ref Changed);
                    UpdateColor(comboBoxL2Color, Theme, ThemeColorIndexEnum.Color_L2, ref Changed);
                    UpdateColor(comboBoxLLColor, Theme, ThemeColorIndexEnum.Color_LL, ref Changed);
                    UpdateColor(comboBoxLLNColor, Theme, ThemeColorIndexEnum.Color_SP3A, ref Changed);
                    UpdateColor(comboBoxSP2ABColor, Theme, ThemeColorIndexEnum.Color_SP2AB, ref Changed);
                    UpdateColor(comboBoxSP2BCColor, Theme, ThemeColorIndexEnum.Color_SP2BC, ref Changed);
                    UpdateColor(comboBoxSP2CAColor, Theme, ThemeColorIndexEnum.Color_SP2CA, ref Changed);
                    UpdateColor(comboBoxSP3ABColor, Theme, ThemeColorIndexEnum.Color_SP3AB, ref Changed);
                    UpdateColor(comboBoxSP3BCColor, Theme, ThemeColorIndexEnum.Color_SP3BC, ref Changed);
                    UpdateColor(comboBoxSP3CAColor, Theme, ThemeColorIndexEnum.Color_SP3CA, ref Changed);
                    UpdateColor(comboBoxGroundingColor, Theme, ThemeColorIndexEnum.Color_GRD, ref Changed);
                    UpdateColor(comboBoxInstrumentColor, Theme, ThemeColorIndexEnum.Color_INSTR, ref Changed);
                    // Meters_INSTR is copied from the theme's Color_INSTR entry, so this must
                    // follow the Color_INSTR update above and pick up the instrument color just
                    // chosen. When the box is unchecked, the instrument combo is applied to the
                    // meters slot directly.
                    if (checkBoxMetersShowBG.Checked)
                    {
                        Color color = Theme.Colors[(int)ThemeColorIndexEnum.Meters_INSTR].Color;
                        if(color!=Theme.Colors[(int)ThemeColorIndexEnum.Color_INSTR].Color)
                        {
                            Theme.Colors[(int)ThemeColorIndexEnum.Meters_INSTR] =
                            Theme.Colors[(int)ThemeColorIndexEnum.Meters_INSTR].ReplaceColor(Theme.Colors[(int)ThemeColorIndexEnum.Color_INSTR].Color);
                            Changed = true;
                        }
                    }
                    else
                    {
                        UpdateColor(comboBoxInstrumentColor, Theme, ThemeColorIndexEnum.Meters_INSTR, ref Changed);
                    }
                    // The same rule as for meters, for the PTrans_INSTR slot.
                    if (checkBoxPTShowBG.Checked)
                    {
                        Color color = Theme.Colors[(int)ThemeColorIndexEnum.PTrans_INSTR].Color;
                        if (color != Theme.Colors[(int)ThemeColorIndexEnum.Color_INSTR].Color)
                        {
                            Theme.Colors[(int)ThemeColorIndexEnum.PTrans_INSTR] =
                            Theme.Colors[(int)ThemeColorIndexEnum.PTrans_INSTR].ReplaceColor(Theme.Colors[(int)ThemeColorIndexEnum.Color_INSTR].Color);
                            Changed = true;
                        }
                    }
                    else
                    {
                        UpdateColor(comboBoxInstrumentColor, Theme, ThemeColorIndexEnum.PTrans_INSTR, ref Changed);
                    }
                    // The ground switch radio buttons set checkBoxGroundShowBG, which the
                    // show-as-background block below reads. This has to happen before that block.
                    // If no radio button is checked, the checkbox keeps its current state.
                    if (radioButtonGSUserDefined.Checked)
                    {
                        checkBoxGroundShowBG.Checked = false;
                    }
                    else if (radioButtonGrndPhase.Checked)
                    {
                        checkBoxGroundShowBG.Checked = false;
                    }
                    else if(radioButtonGSBackground.Checked)
                    {
                        checkBoxGroundShowBG.Checked = true;
                    }
                    // Sets checkBoxGroundingShowBG from the grounding element radios before the
                    // GroundingElements entry below reads it.
                    if (radioButtonGEUserDefined.Checked)
                    {
                        checkBoxGroundingShowBG.Checked = false;
                    }
                    else if(radioButtonGEBackground.Checked)
                    {
                        checkBoxGroundingShowBG.Checked = true;
                    }
                    // Builds a five-entry list in the fixed order PT, Meters, Relays,
                    // GroundingElements, GroundSwitch. An existing item is reused when it is
                    // present and matches its checkbox; otherwise a new one is created. Example:
                    // if only the Relays box was flipped, the list holds four existing items and
                    // one new Relays item.
                    bool bUpdateShowAsBGColor = false;
                    ArrayList itemsArr = new ArrayList();
                    if (null == Theme.ShowAsBGColorItem(ShowAsBGColorElements.PT) ||
                        Theme.ShowAsBGColor(ShowAsBGColorElements.PT) != checkBoxPTShowBG.Checked)
                    {
                        bUpdateShowAsBGColor = true;
                        QuadeVex.ShowAsBGColorItem item = new QuadeVex.ShowAsBGColorItem(ShowAsBGColorElements.PT, checkBoxPTShowBG.Checked);
                        itemsArr.Add(item);
                    }
                    else
                    {
                        itemsArr.Add(Theme.ShowAsBGColorItem(ShowAsBGColorElements.PT));
                    }
                    if ((null == Theme.ShowAsBGColorItem(ShowAsBGColorElements.Meters)) ||
                        (Theme.ShowAsBGColor(ShowAsBGColorElements.Meters) != checkBoxMetersShowBG.Checked))
                    {
                        bUpdateShowAsBGColor = true;
                        QuadeVex.ShowAsBGColorItem item = new QuadeVex.ShowAsBGColorItem(ShowAsBGColorElements.Meters, checkBoxMetersShowBG.Checked);
                        itemsArr.Add(item);
                    }
                    else
                    {
                        itemsArr.Add(Theme.ShowAsBGColorItem(ShowAsBGColorElements.Meters));
                    }
                    if ((null == Theme.ShowAsBGColorItem(ShowAsBGColorElements.Relays)) ||
                        (Theme.ShowAsBGColor(ShowAsBGColorElements.Relays) != checkBoxRelaysShowBG.Checked))
                    {
                        bUpdateShowAsBGColor = true;
                        QuadeVex.ShowAsBGColorItem item = new QuadeVex.ShowAsBGColorItem(ShowAsBGColorElements.Relays, checkBoxRelaysShowBG.Checked);
                        itemsArr.Add(item);
                    }
                    else
                    {
                        itemsArr.Add(Theme.ShowAsBGColorItem(ShowAsBGColorElements.Relays));
                    }
                    if ((null == Theme.ShowAsBGColorItem(ShowAsBGColorElements.GroundingElements)) ||
                        (Theme.ShowAsBGColor(ShowAsBGColorElements.GroundingElements) != checkBoxGroundingShowBG.Checked))
                    {
                        bUpdateShowAsBGColor = true;
                        QuadeVex.ShowAsBGColorItem item = new QuadeVex.ShowAsBGColorItem(ShowAsBGColorElements.GroundingElements, checkBoxGroundingShowBG.Checked);
                        itemsArr.Add(item);
                    }
                    else
                    {
                        itemsArr.Add(Theme.ShowAsBGColorItem(ShowAsBGColorElements.GroundingElements));
                    }
                    if ((null == Theme.ShowAsBGColorItem(ShowAsBGColorElements.GroundSwitch)) ||
                        (Theme.ShowAsBGColor(ShowAsBGColorElements.GroundSwitch) != checkBoxGroundShowBG.Checked))
                    {
                        bUpdateShowAsBGColor = true;
                        QuadeVex.ShowAsBGColorItem item = new QuadeVex.ShowAsBGColorItem(ShowAsBGColorElements.GroundSwitch, checkBoxGroundShowBG.Checked);
                        itemsArr.Add(item);
                    }
                    else
                    {
                        itemsArr.Add(Theme.ShowAsBGColorItem(ShowAsBGColorElements.GroundSwitch));
                    }
                    // The theme's array is replaced only if at least one of the five entries was
                    // missing or differed. The new array always has exactly these five entries in
                    // this order.
                    if (bUpdateShowAsBGColor == true)
                    {
                        Changed = true;
                        Theme.ShowAsBGColorItems = new ShowAsBGColorItem[itemsArr.Count];
                        for (int i = 0; i < itemsArr.Count; i++)
                        {
                            QuadeVex.ShowAsBGColorItem item = (QuadeVex.ShowAsBGColorItem)itemsArr[i];
                            Theme.ShowAsBGColorItems[i] = item;
                        }
                    }
                    // The list is used only to build the array and is not kept.
                    itemsArr.Clear();
                    itemsArr = null;
                    // Unlike ReplaceColor, UpdateStyle changes the pen object already stored in
                    // the slot. Running it after the color updates makes it act on the entries
                    // those calls left behind.
                    UpdateStyle(comboBoxSP2AStyle, Theme, ThemeColorIndexEnum.Color_SP2A, ref Changed);
                    UpdateStyle(comboBoxSP2BStyle, Theme, ThemeColorIndexEnum.Color_SP2B, ref Changed);
                    UpdateStyle(comboBoxSP2CStyle, Theme, ThemeColorIndexEnum.Color_SP2C, ref Changed);
                    UpdateStyle(comboBoxSP2UStyle, Theme, ThemeColorIndexEnum.Color_SP2U, ref Changed);
                    UpdateStyle(comboBoxL1Style, Theme, ThemeColorIndexEnum.Color_L1, ref Changed);
                    UpdateStyle(comboBoxL2Style, Theme, ThemeColorIndexEnum.Color_L2, ref Changed);
                    UpdateStyle(comboBoxLLStyle, Theme, ThemeColorIndexEnum.Color_LL, ref Changed);
                    UpdateStyle(comboBoxLLNStyle, Theme, ThemeColorIndexEnum.Color_SP3A, ref Changed);
                    UpdateStyle(comboBoxSP2ABStyle, Theme, ThemeColorIndexEnum.Color_SP2AB, ref Changed);
                    UpdateStyle(comboBoxSP2BCStyle, Theme, ThemeColorIndexEnum.Color_SP2BC, ref Changed);
                    UpdateStyle(comboBoxSP2CAStyle, Theme, ThemeColorIndexEnum.Color_SP2CA, ref Changed);
                    UpdateStyle(comboBoxSP3ABStyle, Theme, ThemeColorIndexEnum.Color_SP3AB, ref Changed);
                    UpdateStyle(comboBoxSP3BCStyle, Theme, ThemeColorIndexEnum.Color_SP3BC, ref Changed);
                    UpdateStyle(comboBoxSP3CAStyle, Theme, ThemeColorIndexEnum.Color_SP3CA, ref Changed);
                    UpdateStyle(comboBoxACStyle, Theme, ThemeColorIndexEnum.Color_3P, ref Changed);
                    UpdateStyle(comboBoxDCStyle, Theme, ThemeColorIndexEnum.Color_DC, ref Changed);
                    UpdateStyle(comboBoxGroundingStyle, Theme, ThemeColorIndexEnum.Color_GRD, ref Changed);
                    UpdateStyle(comboBoxInstrumentStyle, Theme, ThemeColorIndexEnum.Color_INSTR, ref Changed);

                    // m_EnergizedType holds the form's current selection, and the theme is updated
                    // only when it differs.
                    Energized_Type NewType = m_EnergizedType;
                    if (NewType != Theme.EnergizedType)
                    {
                        Theme.EnergizedType = NewType;
                        Changed = true;
                    }
                    // Area colors come from the rows of dataGridView1, keyed by their ID column.
                    UpdateAreaColors(Theme, ref Changed);


                    UpdateColor(comboBoxGroundSwitchAC, Theme, ThemeColorIndexEnum.GroundSwitch_AC, ref Changed);
                    UpdateColor(comboBoxGndSwitchGrounded, Theme, ThemeColorIndexEnum.GroundSwitch_Grounded, ref Changed);
                    UpdateColor(comboBoxGSUngrounded, Theme, ThemeColorIndexEnum.HV_GroundSystem_Grounded, ref Changed);
                    UpdateColor(comboBoxGSHighZ, Theme, ThemeColorIndexEnum.HV_GroundSystem_HighZ, ref Changed);
                    UpdateColor(comboBoxGSLowZ, Theme, ThemeColorIndexEnum.HV_GroundSystem_LowZ, ref Changed);
                    UpdateColor(comboBoxGSSolid, Theme, ThemeColorIndexEnum.HV_GroundSystem_Solid, ref Changed);
                    UpdateColor(comboBoxUndetermined, Theme, ThemeColorIndexEnum.LV_Undetermined, ref Changed);
                    UpdateColor(comboBoxNationalElectricCode, Theme, ThemeColorIndexEnum.LV_National_Electric_Code, ref Changed);
                    UpdateColor(comboBoxIsolatedEarth, Theme, ThemeColorIndexEnum.LV_Isolate_Earth, ref Changed);
                    UpdateColor(comboBoxEarthNeutralCombinedSeparate, Theme, ThemeColorIndexEnum.LV_Earth_Neutral_Combined_Separate, ref Changed);
                    UpdateColor(comboBoxEarthNeutralSeparate, Theme, ThemeColorIndexEnum.LV_Earth_Neutral_Separated, ref Changed);
                    UpdateColor(comboBoxEarthNeutralCombined, Theme, ThemeColorIndexEnum.LV_Earth_Neutral_Combined, ref Changed);
                    UpdateColor(comboBoxEarthEarth, Theme, ThemeColorIndexEnum.LV_Earth_Earth, ref Changed);
                    // Runs after the radio buttons above have set the show-as-background
                    // checkboxes, and after all the color updates, so its own decision to write
                    // also reflects those changes.
                    UpdateGroundingSystem(Theme, ref Changed);


                    // Gets the accumulated flag. If anything earlier changed, the result
                    // parameters are replaced even when they are equal.
                    UpdateResultParameter(Theme, ref Changed);


                    // The feeder and voltage pages work on the theme's GIS part, and the remaining
                    // pages work on the whole theme.
                    UpdatePageFeeder(Theme.ThemeGIS, ref Changed);
                    UpdatePageVoltage(Theme.ThemeGIS, ref Changed);
                    UpdatePageOLVLayer(Theme, ref Changed);
                    UpdatePageAnnotationFont(Theme, ref Changed);
                    UpdatePageArea(Theme, ref Changed);


                    // Only raises the flag. A flag that is already true stays true even if this
                    // pass found no differences.
                    if (Changed)
                    {
                        m_ChangedThemes[m_SelectedTheme] = true;
                    }
                }
            }
        }
        //===================================
        protected void UpdateColor(Syncfusion.Windows.Forms.ColorPickerButton colorPicker, ThemeData Theme, ThemeColorIndexEnum I, ref bool Changed)
        {
            // Forwards the picker's color to the shared Color overload.
            Color color = colorPicker.SelectedColor;
            UpdateColor(color, Theme, I, ref Changed);
        }

        protected void UpdateColor(System.Windows.Forms.ComboBox Combo, ThemeData Theme, ThemeColorIndexEnum I, ref bool Changed)
        {
            // The type test skips a null SelectedItem and any non-Color item, so a combo with no
            // selection leaves that slot unchanged.
            if (Combo.SelectedItem is System.Drawing.Color)
            {
                Color color = (Color)Combo.SelectedItem;
                UpdateColor(color, Theme, I, ref Changed);
            }
        }
        private void UpdateColor( Color NewColor, ThemeData Theme, ThemeColorIndexEnum I, ref bool Changed)
        {
            // System.Drawing.Color equality also compares how a color was created (known color or
            // ARGB). A named color and an ARGB color with the same channels therefore differ and
            // trigger a replace.
            if (NewColor != Theme.Colors[(int)I].Color)
            {
                try
                {
                    // ReplaceColor's result is written back into the slot. Changed follows the
                    // call inside the try, so a throwing replace neither updates the slot nor
                    // marks the theme.
                    Theme.Colors[(int)I] = Theme.Colors[(int)I].ReplaceColor(NewColor);
                    Changed = true;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// SelectedItem is unboxed to PenStyles. A null or wrongly typed item throws, the exception
        /// is swallowed, and the style stays unchanged. Only slots holding an IThemePen can take a
        /// style. The pen is modified in place.
        /// </summary>
        protected void UpdateStyle(System.Windows.Forms.ComboBox Combo, ThemeData Theme, ThemeColorIndexEnum I, ref bool Changed)
        {
            try
            {
                PenStyles NewStyle = (PenStyles)Combo.SelectedItem;
                IThemePen? TPen = Theme.Colors[(int)I] as IThemePen;
                if (TPen != null && NewStyle != TPen.Style)
                {
                    Changed = true;
                    TPen.Style = NewStyle;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sets the energized type, then rebuilds the kV value/color list from the paired controls
        /// m_Colors3 and m_txtkVValue, and stores it through AddkVColorsToThemeData when it differs
        /// from the theme's current list.
        /// </summary>
        protected void UpdatekVColors(ThemeData Theme, ref bool Changed)
        {
            try
            {
                Energized_Type NewType = m_EnergizedType;
                if (NewType != Theme.EnergizedType)
                {
                    Theme.EnergizedType = NewType;
                    Changed = true;
                }
                    
                // Counts the pairs where both controls are enabled, and then fills indexes 0 to
                // Length-1. The enabled pairs are therefore expected to be the leading ones.
                // Example: pairs 0–2 enabled and pair 3 disabled gives Length 3 and fills indexes
                // 0, 1 and 2.
                int Length = 0;
                for (int i = 0; i < m_Colors3.Length && i < m_txtkVValue.Length; i++)
                {
                    if (m_Colors3[i].Enabled && m_txtkVValue[i].Enabled)
                    {
                        Length++;
                    }
                }
                if (Length > 0)
                {
                    kVValue[] NewkVValues = new kVValue[Length];
                    for (int i = 0; i < Length; i++)
                    {
                        if (m_Colors3[i].Enabled)
                        {
                            Color color = (Color)m_Colors3[i].SelectedItem;
                            string ColorName = color.Name;
                            // Uses the color's Name and parses the kV text. Invalid text throws,
                            // and the catch abandons the rest of the method, but the EnergizedType
                            // set above stays.
                            NewkVValues[i] = new kVValue(float.Parse(m_txtkVValue[i].Text), ColorName);
                        }
                    }
                    kVValue[]? OldkVValues = Theme.kVColors;
                    if (OldkVValues != null)
                    {
                        // With equal lengths, entries are compared one by one. The first mismatch
                        // stores the whole new array once, and bitemModified ends the loop. A
                        // different length stores the new array without comparing.
                        if(OldkVValues.Length == Length)
                        {
                            bool bitemModified = false;
                            for(int i=0; i< OldkVValues.Length && !bitemModified; i++)
                            {
                                if(!OldkVValues[i].Equals(NewkVValues[i]))
                                {
                                    bitemModified = true;
                                    Changed = true;
                                    Theme.AddkVColorsToThemeData(NewkVValues, NewType);//set new colors and save changed kV types
                                }
                            }
                        }
                        else
                        {
                            Changed = true;
                            Theme.AddkVColorsToThemeData(NewkVValues, NewType); //delete/add
                        }
                    }
                }
            }
            catch
            {
            }
        }
        protected void UpdateAreaColors(ThemeData Theme, ref bool Changed)
        {
            try
            {
                // Each row's ID is 1-based: an ID of "3" addresses AreaColors[2]. A parse, cast or
                // index failure leaves the loop through the catch, so earlier rows keep their
                // updates and later rows are skipped.
                if (dataGridView1.Rows.Count > 0)
                {
                    foreach (DataGridViewRow Row in dataGridView1.Rows)
                    {
                        int j = int.Parse(Row.Cells["ID"].Value.ToString())-1;
                        Color Clr = (Color)Row.Cells["Color"].Value;
                        // The stored value is a color name, so it is turned back into a Color for
                        // comparison, and the new color's Name is stored.
                        Color ClrName = Color.FromName(Theme.AreaColors[j].AreaColor);
                        if (!Clr.Equals(ClrName))
                        {
                            Changed = true;
                            Theme.AreaColors[j].AreaColor = Clr.Name;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Works out the desired grounding settings from the controls and compares each one with
        /// GroundingSystemData. All fields are written together, either when any of them differs or
        /// when Changed was already true on entry.
        /// </summary>
        protected void UpdateGroundingSystem(ThemeData Theme, ref bool Changed)
        {
            GroundingSystem GndSys = Theme.GroundingSystemData;
            // There is no catch in this method. Text that float.Parse rejects throws out of here
            // and out of SaveThemeCopy.
            float lowZ = float.Parse(textBoxGSLowZ.Text);
            if (GndSys.LowZ != lowZ) { Changed = true; }
            // Falls back to Color when neither faulted-bus radio button is checked.
            FaultedBusOption color = FaultedBusOption.Color;
            if (radioButtonColor.Checked)
            {
                color = FaultedBusOption.Color;
            }
            else if (radioButtonSymbol.Checked)
            {
                color = FaultedBusOption.Image;
            }
            if (GndSys.FaultedBus != color) { Changed = true; }
            int iSelectedSymbolIndex = comboBoxSymbols.SelectedIndex;
            // An out-of-range index such as -1 (no selection) is not counted as a change. If a
            // write happens anyway, ImageIndex is set to -1 below.
            if (iSelectedSymbolIndex >= 0 && iSelectedSymbolIndex < comboBoxSymbols.Items.Count &&
                iSelectedSymbolIndex != GndSys.ImageIndex) { Changed = true; }
            GroundSwitchColor gscolor = GroundSwitchColor.UserDefined;
            if (radioButtonGSUserDefined.Checked)
            {
                gscolor = GroundSwitchColor.UserDefined;
            }
            else if(radioButtonGSBackground.Checked)
            {
                gscolor = GroundSwitchColor.Background;
            }
            else if(radioButtonGrndPhase.Checked)
            {
                gscolor = GroundSwitchColor.ThreePhase;
            }

            if (GndSys.GroundSwitch != gscolor) { Changed = true; }
            // Any grounding element state other than the background radio counts as user defined.
            GroundingElementsColor geColor = GroundingElementsColor.UserDefined;
            if (radioButtonGEUserDefined.Checked)
            {
                geColor = GroundingElementsColor.UserDefined;
            }
            else if(radioButtonGEBackground.Checked)
            {
                geColor = GroundingElementsColor.Background;
            }
            if (GndSys.GroundingElement != geColor) { Changed = true; }

            // Every state other than the user-defined radio, including none checked, maps to
            // ThreePhase.
            InstrumentationColor insColor = InstrumentationColor.UserDefined;
            if(radioButtonInstrumentationUD.Checked)
            {
                insColor = InstrumentationColor.UserDefined;
            }
            else
            {
                insColor = InstrumentationColor.ThreePhase;
            }
            if(GndSys.InstrumentationElement != insColor) { Changed = true; }
            if (Changed)
            {
                GndSys.GroundingElement = geColor;
                GndSys.GroundSwitch = gscolor;
                GndSys.LowZ = lowZ;
                GndSys.ImageIndex = (iSelectedSymbolIndex >= 0 && iSelectedSymbolIndex < comboBoxSymbols.Items.Count) ? 
                                                iSelectedSymbolIndex : -1;
                // Index 0 clears the file name. Any other index, including -1, is passed to
                // ImageFilename.
                if (GndSys.ImageIndex==0)
                {
                    GndSys.ImageFilename = string.Empty;
                }
                else
                {
                    GndSys.ImageFilename = ImageFilename(GndSys.ImageIndex);
                }
                
                GndSys.FaultedBus = color;
                GndSys.InstrumentationElement = insColor;
            }
        }
        protected void UpdateResultParameter(ThemeData Theme, ref bool Changed)
        {
            // Called before CurrentResultParameter is read, ahead of the comparison.
            SaveCurrentPrecisionResult();
            ResultParameter? param = Theme.ResultParameterData;
            if (param != null)
            {
                 // When the theme has no parameters yet, no comparison is made, and they are
                 // stored only if an earlier step already set Changed.
                 Changed = Changed || !param.Equals(this.CurrentResultParameter);
            }
            if(Changed)
            {
                param = this.CurrentResultParameter;
                Theme.ResultParameterData = param;
            }
        }

        #region Color pickers
        /// <summary>
        /// Owner-draws the standard color list by index into ThemeManager.StandardBrushes. The
        /// closed edit area is filled with the color. A dropdown row gets a square swatch (width
        /// set to height) with the color name after it. Example: a 16-pixel row gives a 16×16
        /// swatch and text at left + 16.8. The swatch is filled last so it covers the row
        /// background. ctl! assumes sender is a Control.
        /// </summary>
        private void comboBoxSelectColor_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            Control? ctl = sender as Control;
            int I = e.Index;
            if (I >= 0 && I < ThemeManager.StandardBrushes.Length)
            {
                if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
                {
                    e.Graphics.FillRectangle(ThemeManager.StandardBrushes[I], e.Bounds);
                    return;
                }
                Rectangle bounds = e.Bounds;
                bounds.Width = bounds.Height;
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    e.Graphics.FillRectangle(m_SelectBrush, e.Bounds);
                    e.Graphics.DrawString(ThemeManager.StandardColors[I].Name, ctl!.Font, m_WhiteBrush, bounds.Left + bounds.Width * 1.05f, bounds.Top);
                }
                else
                {
                    e.Graphics.FillRectangle(m_WhiteBrush, e.Bounds);
                    e.Graphics.DrawString(ThemeManager.StandardColors[I].Name, ctl!.Font, m_BlackBrush, bounds.Left + bounds.Width * 1.05f, bounds.Top);
                }
                e.Graphics.FillRectangle(ThemeManager.StandardBrushes[I], bounds);
            }
        }
        #endregion
        #region Linestyle pickers
        private void comboBoxLineStyle_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            int[] items = NORRITIXLineStyle.GetLineStyleValues();
            int I = e.Index;
            if (I >= 0 && I < items.Length)
            {
                Rectangle rect = e.Bounds;
                System.Drawing.Pen? pen = null;
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    e.Graphics.FillRectangle(m_SelectBrush, rect);
                    pen = new System.Drawing.Pen(m_WhiteBrush, 0);
                }
                else
                {
                    e.Graphics.FillRectangle(m_WhiteBrush, rect);
                    pen = new System.Drawing.Pen(m_BlackBrush, 0);
                }
                int y = (rect.Top + rect.Bottom) / 2;
                NORRITIXLineStyle.Apply((PenStyles)items[I], pen);
                e.Graphics.DrawLine(pen, rect.Left, y, rect.Right, y);
            }
        }
        #endregion

        protected void txtBoxkVValue_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The direct cast throws for a sender that is not a TextBox, so the null test only
            // covers a null sender.
            TextBox txtBox = (TextBox)sender;
            if (txtBox != null)
            { //allow only one decimal point and single digits.
                if (txtBox.Text.IndexOf(".") != -1 && e.KeyChar == '.')
                {
                    e.Handled = true; //block the second decimal point press
                }
                else
                {
                    // Control characters other than backspace are also blocked, so the character
                    // Ctrl+C produces (code 3) is marked handled.
                    if (e.KeyChar < '0' || e.KeyChar > '9')//block any characters other than backspace, decimal point and digits
                    {
                        if (e.KeyChar != 8) //8 is for backspace
                        {
                            if (e.KeyChar == '.')
                            {
                                return; //do nothing, we takecare of the '.' Key press validation in the previous if condition
                            }
                            e.Handled = true; //block every character other than backspace, decimal point and digits
                        }
                    }
                }
            }
        }

        private void comboBoxThemeName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SaveThemeCopy runs before LoadThemeCopy refills the controls, so the values it reads
            // are still the user's edits. UpdateReadonly then applies the new theme's edit rights.
            SaveThemeCopy();
            LoadThemeCopy();
            UpdateReadonly();
            // Update the Voltage page to reflect the write Themes for each element
            // Needed because a user may change the theme being displayed, and then choose
            // Discard, this will remove the change too.
            if (pageVoltage != null)
            {
                pageVoltage.UpdateVoltagePageButtons();
            }
        }

        /// <summary>
        /// Commits every flagged working copy in one ThemeManager.Update call and then resets the
        /// local bookkeeping. If the default theme (matched by ThemeData.GetDefault().Name) was
        /// among them, the theme list is rebuilt afterwards.
        /// </summary>
        private void UpdateChangedThemes()
        {
            Hashtable updates = new Hashtable();
            IDictionaryEnumerator iter = m_ChangedThemes.GetEnumerator();
            ThemeData? OldDefaultTheme = null;
            while (iter.MoveNext())
            {
                if ((iter.Value is bool) && (bool)iter.Value)
                {
                    ThemeData? Theme = m_ThemeCopy[iter.Key] as ThemeData;
                    // A key whose copy is missing is still sent, with a null value, and after the
                    // update it is dropped from both local tables.
                    updates[iter.Key] = Theme;
                    if(Theme != null && Theme.Name == ThemeData.GetDefault().Name)
                    {
                        OldDefaultTheme = Theme;
                    }
                }
            }

            if (0 < updates.Count)
            {
                m_ThemeManager.Update(updates);
                m_ChangesSaved = true;

                // The flags are reset in a second pass over updates, because changing
                // m_ChangedThemes while its own enumerator is running would invalidate that
                // enumerator.
                IDictionaryEnumerator updatedIter = updates.GetEnumerator();
                while (updatedIter.MoveNext())
                {
                    if (updatedIter.Value == null)
                    {
                        m_ChangedThemes.Remove(updatedIter.Key);
                        m_ThemeCopy.Remove(updatedIter.Key);
                    }
                    else
                    {
                        string name = (string)updatedIter.Key;
                        m_ChangedThemes[name] = false;
                    }
                }
            }
            // After the default theme is committed, the selection is moved to the saved copy's
            // name if it matched the default name, and InitializeThemes rebuilds the editor with
            // that selection.
            if (OldDefaultTheme !=null)
            {
                if(m_SelectedTheme == ThemeData.GetDefault().Name)
                {
                    m_SelectedTheme = OldDefaultTheme.Name;
                }
                InitializeThemes(m_SelectedTheme);
            }
        }
 

        private void UpdateReadonly()
        {
            // CanEdit governs the input controls. CanEditWithDefault governs the commit buttons,
            // which also need a selected theme. Apply is further disabled when m_CalledInVD is
            // set, and Delete for the default theme.
            radioButton1.Enabled = CanEdit; radioButton2.Enabled = CanEdit; radioButton3.Enabled = CanEdit;
            for (int i = 0; i < m_Colors.Length; i++)
            {
                m_Colors[i].Enabled = CanEdit;
            }
            for (int i = 0; i < m_Edits.Length; i++)
            {
                m_Edits[i].Enabled = CanEdit;
            }
            for (int i = 0; i < m_Styles.Length; i++)
            {
                m_Styles[i].Enabled = CanEdit;
            }
            for (int i = 0; i < m_Colors2.Length; i++)
            {
                m_Colors2[i].Enabled = CanEdit;
            }
            for (int i = 0; i < m_Styles2.Length; i++)
            {
                m_Styles2[i].Enabled = CanEdit;
            }
            for (int i = 0; i < m_CheckBox2.Length; i++)
            {
                m_CheckBox2[i].Enabled = CanEdit;
            }
            dataGridView1.Enabled = CanEdit;
            comboBoxColorCoding.Enabled = m_ColorCodingBoxEnable && CanEdit;
            buttonSaveAs.Enabled = CanEditWithDefault;
            buttonApply.Enabled = CanEditWithDefault && 0 < m_SelectedTheme.Length && !m_CalledInVD;
            buttonSetGlobal.Enabled = CanEditWithDefault && 0 < m_SelectedTheme.Length;
            buttonOK.Enabled = CanEditWithDefault && 0 < m_SelectedTheme.Length;
            buttonDelete.Enabled = CanEditWithDefault && 0 < m_SelectedTheme.Length && m_SelectedTheme != ThemeData.GetDefault().Name;
            dataGridViewResultPrecision.ReadOnly = !CanEdit;
            HideZeroValuesCheckBox.Enabled = CanEdit;
            SuppressLaggingZerosCheckBox.Enabled = CanEdit;
            // The default-settings checkbox is shown only for themes other than the default.
            UseNORRITIXDeafultSettingsCheckBox.Visible = m_SelectedTheme != ThemeData.GetDefault().Name;
            radioButtonColor.Enabled = CanEdit;
            radioButtonSymbol.Enabled = CanEdit;
            comboBoxSymbols.ReadOnly = !CanEdit;
            pageVoltage.UpdateReadOnly();
            for (int i = 0; i < m_Colors4.Length; i++)
            {
                m_Colors4[i].Enabled = CanEdit;
            }
            textBoxGSLowZ.ReadOnly = !CanEdit;
            radioButtonInstrumentationUD.Enabled = CanEdit;
            radioButtonInstrumentPhase.Enabled = CanEdit;
            checkBoxPTShowBG.Enabled = CanEdit;
            checkBoxMetersShowBG.Enabled = CanEdit;
            checkBoxRelaysShowBG.Enabled = CanEdit;
            radioButtonGEUserDefined.Enabled = CanEdit;
            radioButtonGEBackground.Enabled = CanEdit;
            comboBoxGroundingStyle.Enabled = CanEdit;
            radioButtonGSUserDefined.Enabled = CanEdit;
            radioButtonGSBackground.Enabled = CanEdit;
            radioButtonGrndPhase.Enabled = CanEdit;
        }

        private void buttonApply_Click(object sender, System.EventArgs e)
        {
            // The save comes first so the current page's edits are flagged before the commit.
            // UpdateChangedThemes may move m_SelectedTheme, which SetTheme then receives.
            SaveThemeCopy();
            UpdateChangedThemes();
            m_ThemeManager.Callback.SetTheme(m_SelectedTheme);
        }

        private void buttonSetGlobal_Click(object sender, System.EventArgs e)
        {
            // The callback fills the list. The dialog edits it, and only on OK are the edits saved
            // and the dialog's list passed to SetThemeGlobal. Cancel commits nothing.
            var presentation = new ArrayList();
            m_ThemeManager.Callback.GetPresentations(presentation);

            SelectPresentationsDlg dlg = new SelectPresentationsDlg();
            dlg.Presentations = presentation;
            if (DialogResult.OK == dlg.ShowDialog(this))
            {
                SaveThemeCopy();
                UpdateChangedThemes();
                presentation = dlg.Presentations;
                m_ThemeManager.Callback.SetThemeGlobal(m_SelectedTheme, presentation);
            }
        }

        private void m_WatchReadonlyDirectory_Changed(object sender, FileSystemEventArgs e)
        {
            // Runs when the watched directory changes, so edit rights are re-evaluated while the
            // editor is open.
            UpdateReadonly();
        }

        private void buttonSaveAs_Click(object sender, System.EventArgs e)
        {
            GetThemeNameDlg dlg = new GetThemeNameDlg();
            dlg.ThemeName = m_SelectedTheme;
            // Lets the name dialog see every name already used by a working copy.
            ArrayList existingThemes = new ArrayList(m_ThemeCopy.Keys);
            dlg.ExistingThemes = existingThemes;
            // Cancel, or keeping the current name, does nothing.
            if ((DialogResult.OK == dlg.ShowDialog()) && (m_SelectedTheme != dlg.ThemeName))
            {
                ThemeData? Theme = m_ThemeCopy[m_SelectedTheme] as ThemeData;
                if (Theme != null)
                {
                    // Clones the stored working copy, not the controls. A failed clone (null)
                    // leaves everything unchanged.
                    Theme = Theme.Clone() as ThemeData;
                }
                if (Theme != null) // != null if the clone was successfull
                {
                    Theme.Name = dlg.ThemeName;
                    m_ThemeCopy[Theme.Name] = Theme;
                    // The new copy is flagged dirty at once, so the next commit sends it even if
                    // it is never edited.
                    m_ChangedThemes[Theme.Name] = true;
                    // m_SelectedTheme switches before the combo selection changes, so any handler
                    // triggered by that change, such as comboBoxThemeName_SelectedIndexChanged,
                    // already sees the new name.
                    m_SelectedTheme = Theme.Name;
                    // When an existing name is replaced, the combo already lists it, so it is not
                    // added twice; only the copy in m_ThemeCopy is overwritten.
                    if (!dlg.Replaced)
                    {
                        comboBoxThemeName.Items.Add(m_SelectedTheme);
                    }
                    comboBoxThemeName.SelectedItem = m_SelectedTheme;
                }
            }
        }
    }
    #endregion
}

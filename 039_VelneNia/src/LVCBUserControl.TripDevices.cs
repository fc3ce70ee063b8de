using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using DraleLix;
using Syncfusion.Windows.Forms.Grid;

namespace VelneNia
{
    /// <summary>
    /// Trip-device panels of the breaker tab, as the sibling converter's breaker control (028 LVCBCtrl) fills them:
    /// the function choices of the trip device, and each trip type's settings from the library (by trip ID) or from
    /// the mapped breaker's stored settings.
    /// </summary>
    public partial class LVCBUserControl
    {
    /// <summary>
    /// Only solid-state trips offer Ground. Every other type gets Phase alone, and Exclusive keeps
    /// the user from typing other text.
    /// </summary>
    private void SetTripTypeFunction(LVCBTripDevType tripdevtype) {
      GridModel grdModel = gridControlTripDev.Model;

      GridStyleInfo gridstyleinfo = new GridStyleInfo();
      // The new GridStyleInfo is thrown away at once; the settings are made on the cell's own
      // style taken from the model.
      gridstyleinfo = grdModel[3, 6];
      gridstyleinfo.CellType = GridCellTypeName.ComboBox;
      gridstyleinfo.ChoiceList = new StringCollection();
      gridstyleinfo.ChoiceList.Add(Helper.FunctionType_Dict[FunctionType.PHASE]);
      if (tripdevtype == LVCBTripDevType.LTD_SolidState) {
        gridstyleinfo.ChoiceList.Add(Helper.FunctionType_Dict[FunctionType.GROUND]);
      }
      gridstyleinfo.DropDownStyle = GridDropDownStyle.Exclusive;
    }

    /// <summary>
    /// With no size ID, all four setting groups are disabled and the library is never queried.
    /// Otherwise each protection function's checkbox is both enabled and checked exactly when the
    /// library marks it available.
    /// </summary>
    private void SetTripDevSolidState(string tripID) {

      var lib = new NORRITIXData();
      if (string.IsNullOrEmpty(tripID)) {
        gbSSTPHLT.Enabled = false;
        gbSSTPHST.Enabled = false;
        gbSSTPHINSTN.Enabled = false;
        gbSstGrdTime.Enabled = false;

        return;
      }
      SetTripTypeFunction(LVCBTripDevType.LTD_SolidState);
      ISSTLTM lt = lib.GetLongTimeSST(tripID);
      ISSTSTMGRD st = lib.GetShortTimeSST(tripID);
      ISSTINSTN inst = lib.GetInstantaneousSST(tripID);
      ISSTSTMGRD gnd = lib.GetGroundSST(tripID);

      chkLongTime.Enabled = chkLongTime.Checked = lt.Avail;
      chkShortTime.Enabled = chkShortTime.Checked = st.Avail;
      chkINSTN.Enabled = chkINSTN.Checked = inst.Avail;
      chkSstGrd.Enabled = chkSstGrd.Checked = gnd.Avail;

      if (!lt.Avail) {
        ClearEtapLTGroup();
      }
      if (!st.Avail) {
        ClearEtapSTGroup();
      }
      if (!inst.Avail) {
        ClearEtapINSTGroup();
      }
      if (!gnd.Avail) {
        ClearEtapGroundGroups();
      }
      if (lt.Avail) {

        // A continuous pickup uses the spinner, limited to the library range and starting at its
        // minimum, for example 0.5 to 1.0 in steps of 0.05 starts at 0.50. A discrete pickup uses
        // the combo, starting on its first label. The same pattern repeats for every band and
        // pickup below.
        if (lt.PkupType == DiscreteContinuous.DC_CONTINUOUS) {
          updownSstLTPK.Visible = true;
          cmbSstLTPK.Visible = false;
          updownSstLTPK.DecimalPlaces = 2;
          // Maximum is set before Minimum and Value. If Minimum ran first and exceeded the old
          // Maximum, NumericUpDown would raise Maximum instead of keeping the library value.
          updownSstLTPK.Maximum = (decimal)lt.PkupsRange.Max;
          updownSstLTPK.Minimum = (decimal)lt.PkupsRange.Min;
          updownSstLTPK.Value = (decimal)lt.PkupsRange.Min;
          updownSstLTPK.Increment = (decimal)lt.PkupsRange.Step;
        } else {
          updownSstLTPK.Visible = false;
          cmbSstLTPK.Visible = true;
          cmbSstLTPK.DataSource = lt.PkupsLabelList;
          cmbSstLTPK.SelectedItem = lt.PkupsLabelList.Cast<string>().FirstOrDefault();
        }
        if (lt.BandType == DiscreteContinuous.DC_CONTINUOUS) {
          updownLTBand.Visible = true;
          cmbSstPhLtBand.Visible = false;
          updownLTBand.DecimalPlaces = 2;
          updownLTBand.Maximum = (decimal)lt.BandsRange.Max;
          updownLTBand.Minimum = (decimal)lt.BandsRange.Min;
          updownLTBand.Value = (decimal)lt.BandsRange.Min;
          updownLTBand.Increment = (decimal)lt.BandsRange.Step;
        } else {
          updownLTBand.Visible = false;
          cmbSstPhLtBand.Visible = true;
          cmbSstPhLtBand.DataSource = lt.BandsLabelList;
          cmbSstPhLtBand.SelectedItem = lt.BandsLabelList.Cast<string>().FirstOrDefault();
        }
      }

      if (st.Avail) {
        // The short-time controls are re-enabled here because the clear routine for an unavailable
        // short-time may have disabled them.
        updownSstPhSTPK.Enabled = true;
        cmbSstPhStPk.Enabled = true;
        updownSstPhStBand.Enabled = true;
        cmbSstPhStBand.Enabled = true;
        cmbSstPhStL2t.Enabled = true;

        if (st.PkupType == DiscreteContinuous.DC_CONTINUOUS) {
          updownSstPhSTPK.Visible = true;
          cmbSstPhStPk.Visible = false;
          updownSstPhSTPK.DecimalPlaces = 2;
          updownSstPhSTPK.Maximum = (decimal)st.PkupsRange.Max;
          updownSstPhSTPK.Minimum = (decimal)st.PkupsRange.Min;
          updownSstPhSTPK.Value = (decimal)st.PkupsRange.Min;
          updownSstPhSTPK.Increment = (decimal)st.PkupsRange.Step;
        } else {
          updownSstPhSTPK.Visible = false;
          cmbSstPhStPk.Visible = true;
          cmbSstPhStPk.DataSource = st.PkupsLabelList;
          cmbSstPhStPk.SelectedItem = st.PkupsLabelList.Cast<string>().FirstOrDefault();
        }
        if (st.BandType == DiscreteContinuous.DC_CONTINUOUS) {
          updownSstPhStBand.Visible = true;
          cmbSstPhStBand.Visible = false;
          updownSstPhStBand.DecimalPlaces = 2;
          updownSstPhStBand.Maximum = (decimal)st.BandsRange.Max;
          updownSstPhStBand.Minimum = (decimal)st.BandsRange.Min;
          updownSstPhStBand.Value = (decimal)st.BandsRange.Min;
          updownSstPhStBand.Increment = (decimal)st.BandsRange.Step;
        } else {
          updownSstPhStBand.Visible = false;
          cmbSstPhStBand.Visible = true;
          cmbSstPhStBand.DataSource = st.BandsLabelList;
          cmbSstPhStBand.SelectedItem = st.BandsLabelList.Cast<string>().FirstOrDefault();
        }

        // The I2t choice is shown only when the short-time function supports it, and it starts on
        // the library's I2t type.
        if (st.I2t) {
          lblSstPhSTL2t.Visible = true;
          cmbSstPhStL2t.DataSource = Helper.I2tTypes_Dict.Values.ToList();
          cmbSstPhStL2t.Enabled = true;
          cmbSstPhStL2t.Visible = true;
          cmbSstPhStL2t.SelectedItem = st.I2tType;
        } else {
          cmbSstPhStL2t.Enabled = false;
          cmbSstPhStL2t.Visible = false;
          lblSstPhSTL2t.Visible = false;
        }
      } else {
        cmbSstPhStL2t.Enabled = false;
        cmbSstPhStL2t.Visible = false;
        lblSstPhSTL2t.Visible = false;
      }

      if (inst.Avail) {
        if (inst.PkupType == DiscreteContinuous.DC_CONTINUOUS) {
          updownSstPhInstPk.Visible = true;
          cmbSstPhInstnPK.Visible = false;
          updownSstPhInstPk.DecimalPlaces = 2;
          updownSstPhInstPk.Maximum = (decimal)inst.PkupsRange.Max;
          updownSstPhInstPk.Minimum = (decimal)inst.PkupsRange.Min;
          updownSstPhInstPk.Value = (decimal)inst.PkupsRange.Min;
          updownSstPhInstPk.Increment = (decimal)inst.PkupsRange.Step;
        } else {
          updownSstPhInstPk.Visible = false;
          cmbSstPhInstnPK.Visible = true;
          cmbSstPhInstnPK.DataSource = inst.PkupsLabelList;
          cmbSstPhInstnPK.SelectedItem = inst.PkupsLabelList.Cast<string>().FirstOrDefault();
        }
      }

      if (gnd.Avail) {
        if (gnd.PkupType == DiscreteContinuous.DC_CONTINUOUS) {
          updownSstGrdPk.Visible = true;
          cmbSstGrdPk.Visible = false;
          updownSstGrdPk.DecimalPlaces = 2;
          updownSstGrdPk.Maximum = (decimal)gnd.PkupsRange.Max;
          updownSstGrdPk.Minimum = (decimal)gnd.PkupsRange.Min;
          updownSstGrdPk.Value = (decimal)gnd.PkupsRange.Min;
          updownSstGrdPk.Increment = (decimal)gnd.PkupsRange.Step;
        } else {
          updownSstGrdPk.Visible = false;
          cmbSstGrdPk.Visible = true;
          cmbSstGrdPk.DataSource = gnd.PkupsLabelList;
          cmbSstGrdPk.SelectedItem = gnd.PkupsLabelList.Cast<string>().FirstOrDefault();
        }
        if (gnd.BandType == DiscreteContinuous.DC_CONTINUOUS) {
          updownSstGrdBand.Visible = true;
          cmbSstGrdBand.Visible = false;
          updownSstGrdBand.DecimalPlaces = 2;
          updownSstGrdBand.Maximum = (decimal)gnd.BandsRange.Max;
          updownSstGrdBand.Minimum = (decimal)gnd.BandsRange.Min;
          updownSstGrdBand.Value = (decimal)gnd.BandsRange.Min;
          updownSstGrdBand.Increment = (decimal)gnd.BandsRange.Step;
        } else {
          updownSstGrdBand.Visible = false;
          cmbSstGrdBand.Visible = true;
          cmbSstGrdBand.DataSource = gnd.BandsLabelList;
          cmbSstGrdBand.SelectedItem = gnd.BandsLabelList.Cast<string>().FirstOrDefault();
        }
        if (gnd.I2t) {
          cmbSstGrbL2t.Enabled = true;
          cmbSstGrbL2t.Visible = true;
          cmbSstGrbL2t.DataSource = Helper.I2tTypes_Dict.Values.ToList();
          cmbSstGrbL2t.SelectedItem = gnd.I2tType;
          lblSstGrbL2t.Visible = true;
        } else {
          cmbSstGrbL2t.Enabled = false;
          cmbSstGrbL2t.Visible = false;
          lblSstGrbL2t.Visible = false;
        }
      } else {
        cmbSstGrbL2t.Enabled = false;
        cmbSstGrbL2t.Visible = false;
        lblSstGrbL2t.Visible = false;
      }
    }

        /// <summary>
        /// Loads the solid-state trip unit for the selected size ID and shows each function (long
        /// time, short time, instantaneous, ground) as either a numeric box or a label list,
        /// depending on whether the library marks it continuous or discrete. Stored values from the
        /// breaker record are restored where they can be read.
        /// </summary>
        private void SetTripDevSolidState(ETapLVCB etaplvcb)
        {
            NORRITIXData EtapDB = new NORRITIXData();
            decimal checkValue = -1;
            string tripID = etaplvcb.TripID;
            // With no size ID there is nothing to look up, so all four setting groups are disabled
            // and every other control is left as it was.
            if (string.IsNullOrEmpty(tripID))
            {
                gbSSTPHLT.Enabled = false;
                gbSSTPHST.Enabled = false;
                gbSSTPHINSTN.Enabled = false;
                gbSstGrdTime.Enabled = false;
                return;
            }
            ISSTLTM longTime = EtapDB.GetLongTimeSST(tripID);
            ISSTSTMGRD shortTime = EtapDB.GetShortTimeSST(tripID);
            ISSTINSTN instan = EtapDB.GetInstantaneousSST(tripID);
            ISSTSTMGRD ground = EtapDB.GetGroundSST(tripID);
            // If any of the four library lookups finds nothing, the method returns before touching
            // the checkboxes, so the controls keep the state of the previously shown device.
            if (longTime == null || shortTime == null || instan == null || ground == null)
            {
                return;
            }
            // The check states come from the stored record, not from availability. They are set
            // before the groups are enabled so that the later Enabled tests read the restored
            // values.
            chkLongTime.Checked = (GetBoolValueFromStr(etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhLT)));
            chkShortTime.Checked = (GetBoolValueFromStr(etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhST)));
            chkINSTN.Checked = (GetBoolValueFromStr(etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhInst)));
            chkSstGrd.Checked = (GetBoolValueFromStr(etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstGrd)));
            chkLongTime.Enabled = longTime.Avail;
            chkShortTime.Enabled = shortTime.Avail;
            chkINSTN.Enabled = instan.Avail;
            chkSstGrd.Enabled = ground.Avail;
            // A function the device does not offer has its group cleared, so values left over from
            // an earlier device are not shown.
            if (!longTime.Avail)
            {
                ClearEtapLTGroup();
            }
            if (!shortTime.Avail)
            {
                ClearEtapSTGroup();
            }
            if (!instan.Avail)
            {
                ClearEtapINSTGroup();
            }
            if (!ground.Avail)
            {
                ClearEtapGroundGroups();
            }
            // A group stays enabled when the function is either available or was checked in the
            // stored record. The individual value controls inside it are enabled by the checkbox
            // alone.
            gbSSTPHLT.Enabled = ((chkLongTime.Checked || longTime.Avail) ? true : false);
            gbSSTPHST.Enabled = ((chkShortTime.Checked || shortTime.Avail) ? true : false);
            gbSSTPHINSTN.Enabled = ((chkINSTN.Checked || instan.Avail) ? true : false);
            gbSstGrdTime.Enabled = ((chkSstGrd.Checked || ground.Avail) ? true : false);
            if (longTime.Avail)
            {
                DiscreteContinuous ltPkType = longTime.PkupType;
                if (ltPkType == DiscreteContinuous.Continuous)
                {
                    updownSstLTPK.Visible = true;
                    cmbSstLTPK.Visible = false;
                    updownSstLTPK.DecimalPlaces = 2;
                    // The double range is narrowed to float before it becomes decimal, so the box
                    // shows float precision rather than the full binary tail. For example, a 0.1
                    // from the library becomes 0.1 here, not 0.1000000000000000055.
                    updownSstLTPK.Maximum = ((decimal)(float)longTime.PkupsRange.Max);
                    decimal tempVal = 0;
                    decimal.TryParse(etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhLTPickup), out tempVal);
                    updownSstLTPK.Value = Math.Min(updownSstLTPK.Maximum, Math.Max(updownSstLTPK.Minimum, tempVal));
                    // NumericUpDown throws ArgumentOutOfRangeException when Value lies outside
                    // Minimum..Maximum, so the stored value is kept within the range in force at
                    // this point. Text that cannot be parsed falls back to the range minimum.
                    updownSstLTPK.Value = (decimal.TryParse(etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhLTPickup), out checkValue)) ? Math.Min(updownSstLTPK.Maximum, Math.Max(updownSstLTPK.Minimum, checkValue)) : (decimal)(float)longTime.PkupsRange.Min;
                    updownSstLTPK.Minimum = ((decimal)(float)longTime.PkupsRange.Min);
                    updownSstLTPK.Increment = ((decimal)(float)longTime.PkupsRange.Step);
                    updownSstLTPK.Enabled = chkLongTime.Checked;
                }
                else
                {
                    updownSstLTPK.Visible = false;
                    cmbSstLTPK.Visible = true;
                    // In discrete mode the stored pickup text is matched against the library
                    // labels. If it is not among them, the combo keeps whatever selection binding
                    // gave it.
                    string ltpk = etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhLTPickup);
                    cmbSstLTPK.DataSource = longTime.PkupsLabelList;
                    cmbSstLTPK.SelectedItem = ltpk;
                    cmbSstLTPK.Enabled = chkLongTime.Checked;
                }
                DiscreteContinuous ltBandType = longTime.BandType;
                if (ltBandType == DiscreteContinuous.Continuous)
                {
                    updownLTBand.Visible = true;
                    cmbSstPhLtBand.Visible = false;
                    updownLTBand.DecimalPlaces = 2;
                    updownLTBand.Maximum = ((decimal)(float)longTime.BandsRange.Max);
                    updownLTBand.Value = (decimal.TryParse(etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhLTBand), out checkValue)) ?
                        Math.Min(updownLTBand.Maximum, Math.Max(updownLTBand.Minimum, checkValue)) : (decimal)(float)longTime.BandsRange.Min;
                    updownLTBand.Minimum = ((decimal)(float)longTime.BandsRange.Min);
                    updownLTBand.Increment = ((decimal)(float)longTime.BandsRange.Step);
                    updownLTBand.Enabled = chkLongTime.Checked;
                }
                else
                {
                    updownLTBand.Visible = false;
                    cmbSstPhLtBand.Visible = true;
                    // Discrete bands are restored from the label field, while continuous bands use
                    // the numeric band field.
                    string ltband = etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhLTBand_Label);
                    cmbSstPhLtBand.DataSource = longTime.BandsLabelList;
                    cmbSstPhLtBand.SelectedItem = ltband;
                    cmbSstPhLtBand.Enabled = chkLongTime.Checked;
                }
            }
            if (shortTime.Avail)
            {
                DiscreteContinuous stPkType = shortTime.PkupType;
                if (stPkType == DiscreteContinuous.Continuous)
                {
                    updownSstPhSTPK.Visible = true;
                    cmbSstPhStPk.Visible = false;
                    updownSstPhSTPK.DecimalPlaces = 2;
                    updownSstPhSTPK.Maximum = ((decimal)(float)shortTime.PkupsRange.Max);
                    updownSstPhSTPK.Value = (decimal.TryParse(etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhSTPickup), out checkValue)) ? Math.Min(updownSstPhSTPK.Maximum, Math.Max(updownSstPhSTPK.Minimum, checkValue)) : (decimal)(float)shortTime.PkupsRange.Min;
                    updownSstPhSTPK.Minimum = ((decimal)(float)shortTime.PkupsRange.Min);
                    updownSstPhSTPK.Increment = ((decimal)(float)shortTime.PkupsRange.Step);
                    updownSstPhSTPK.Enabled = chkShortTime.Checked;
                }
                else
                {
                    updownSstPhSTPK.Visible = false;
                    cmbSstPhStPk.Visible = true;
                    string stpk = etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhSTPickup_Label);
                    cmbSstPhStPk.DataSource = shortTime.PkupsLabelList;
                    cmbSstPhStPk.SelectedItem = stpk;
                    cmbSstPhStPk.Enabled = chkShortTime.Checked;
                }
                DiscreteContinuous stBandType = shortTime.BandType;
                if (stBandType == DiscreteContinuous.Continuous)
                {
                    updownSstPhStBand.Visible = true;
                    cmbSstPhStBand.Visible = false;
                    updownSstPhStBand.DecimalPlaces = 2;
                    updownSstPhStBand.Maximum = ((decimal)(float)shortTime.BandsRange.Max);
                    updownSstPhStBand.Value = (decimal.TryParse(etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhSTBand), out checkValue)) ?
                        Math.Min(updownSstPhStBand.Maximum, Math.Max(updownSstPhStBand.Minimum, checkValue)) : (decimal)(float)shortTime.BandsRange.Min;
                    updownSstPhStBand.Minimum = ((decimal)(float)shortTime.BandsRange.Min);
                    updownSstPhStBand.Increment = ((decimal)(float)shortTime.BandsRange.Step);
                    updownSstPhStBand.Enabled = chkShortTime.Checked;
                }
                else
                {
                    updownSstPhStBand.Visible = false;
                    cmbSstPhStBand.Visible = true;
                    string stBand = etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhSTBand_Label);
                    cmbSstPhStBand.DataSource = shortTime.BandsLabelList;
                    cmbSstPhStBand.SelectedItem = stBand;
                    cmbSstPhStBand.Enabled = chkShortTime.Checked;
                }
                // The I2t selector only appears when the short-time function supports it, and it
                // offers the fixed I2t type names from Helper.
                if (shortTime.I2t)
                {
                    // The stored I2t text must equal one of the dictionary values for the
                    // selection to take.
                    string l2t = etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhSTI2t);
                    cmbSstPhStL2t.DataSource = Helper.I2tTypes_Dict.Values.ToList();
                    cmbSstPhStL2t.Enabled = chkShortTime.Checked;
                    cmbSstPhStL2t.Visible = true;
                    lblSstPhSTL2t.Visible = true;
                    cmbSstPhStL2t.SelectedItem = l2t;
                }
                else
                {
                    cmbSstPhStL2t.Enabled = false;
                    cmbSstPhStL2t.Visible = false;
                    lblSstPhSTL2t.Visible = false;
                }
            }
            if (instan.Avail)
            {
                DiscreteContinuous inPkType = instan.PkupType;
                if (inPkType == DiscreteContinuous.Continuous)
                {
                    updownSstPhInstPk.Visible = true;
                    cmbSstPhInstnPK.Visible = false;
                    updownSstPhInstPk.DecimalPlaces = 2;
                    updownSstPhInstPk.Maximum = ((decimal)(float)instan.PkupsRange.Max);
                    updownSstPhInstPk.Value = (decimal.TryParse(etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhInstPickup), out checkValue)) ? Math.Min(updownSstPhInstPk.Maximum, Math.Max(updownSstPhInstPk.Minimum, checkValue)) : (decimal)(float)instan.PkupsRange.Min;
                    updownSstPhInstPk.Minimum = ((decimal)(float)instan.PkupsRange.Min);
                    updownSstPhInstPk.Increment = ((decimal)(float)instan.PkupsRange.Step);
                    updownSstPhInstPk.Enabled = chkINSTN.Checked;
                }
                else
                {
                    updownSstPhInstPk.Visible = false;
                    cmbSstPhInstnPK.Visible = true;
                    string inpk = etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhInstPickup_Label);
                    cmbSstPhInstnPK.DataSource = instan.PkupsLabelList;
                    cmbSstPhInstnPK.SelectedItem = inpk;
                    cmbSstPhInstnPK.Enabled = chkINSTN.Checked;
                }
            }
            if (ground.Avail)
            {
                DiscreteContinuous grdPkType = ground.PkupType;
                if (grdPkType == DiscreteContinuous.Continuous)
                {
                    updownSstGrdPk.Visible = true;
                    cmbSstGrdPk.Visible = false;
                    updownSstGrdPk.DecimalPlaces = 2;
                    // Here Maximum, Minimum and Increment are all set before Value, so the stored
                    // pickup is checked against this device's full range.
                    updownSstGrdPk.Maximum = ((decimal)(float)ground.PkupsRange.Max);
                    updownSstGrdPk.Minimum = ((decimal)(float)ground.PkupsRange.Min);
                    updownSstGrdPk.Increment = ((decimal)(float)ground.PkupsRange.Step);
                    updownSstGrdPk.Value = (decimal.TryParse(etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstGrdPickup), out checkValue)) ? Math.Min(updownSstGrdPk.Maximum, Math.Max(updownSstGrdPk.Minimum, checkValue)) : (decimal)(float)ground.PkupsRange.Min;
                    updownSstGrdPk.Enabled = chkSstGrd.Checked;
                }
                else
                {
                    updownSstGrdPk.Visible = false;
                    cmbSstGrdPk.Visible = true;
                    string grpk = etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstGrdPickup_Label);
                    cmbSstGrdPk.DataSource = ground.PkupsLabelList;
                    cmbSstGrdPk.SelectedItem = grpk;
                    cmbSstGrdPk.Enabled = chkSstGrd.Checked;
                }
                DiscreteContinuous grdBandType = ground.BandType;
                if (grdBandType == DiscreteContinuous.Continuous)
                {
                    updownSstGrdBand.Visible = true;
                    cmbSstGrdBand.Visible = false;
                    updownSstGrdBand.DecimalPlaces = 2;
                    updownSstGrdBand.Maximum = ((decimal)(float)ground.BandsRange.Max);
                    updownSstGrdBand.Minimum = ((decimal)(float)ground.BandsRange.Min);
                    updownSstGrdBand.Increment = ((decimal)(float)ground.BandsRange.Step);
                    updownSstGrdBand.Value = (decimal.TryParse(etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstGrdBand), out checkValue)) ?
                        Math.Min(updownSstGrdBand.Maximum, Math.Max(updownSstGrdBand.Minimum, checkValue)) : (decimal)(float)ground.BandsRange.Min;
                    updownSstGrdBand.Enabled = chkSstGrd.Checked;
                }
                else
                {
                    updownSstGrdBand.Visible = false;
                    cmbSstGrdBand.Visible = true;
                    string grdBand = etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstGrdBand_Label);
                    cmbSstGrdBand.DataSource = ground.BandsLabelList;
                    // The first band label is selected before the stored label is applied, so a
                    // selection already exists if the stored label is not in the list.
                    cmbSstGrdBand.SelectedItem = ground.BandsLabelList.Cast<string>().FirstOrDefault();
                    cmbSstGrdBand.SelectedItem = grdBand;
                    cmbSstGrdBand.Enabled = chkSstGrd.Checked;
                }
                if (ground.I2t)
                {
                    string build = etaplvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.SstGrdI2t);
                    cmbSstGrbL2t.DataSource = Helper.I2tTypes_Dict.Values.ToList();
                    cmbSstGrbL2t.Enabled = chkSstGrd.Checked;
                    cmbSstGrbL2t.Visible = true;
                    cmbSstGrbL2t.SelectedItem = build;
                    lblSstGrbL2t.Visible = true;
                }
                else
                {
                    cmbSstGrbL2t.Enabled = false;
                    cmbSstGrbL2t.Visible = false;
                    lblSstGrbL2t.Visible = false;
                }
            }
        }

        /// <summary>
        /// Loads the electromechanical trip settings for a size ID. Unlike the solid-state path,
        /// stored values are not restored: each function is checked exactly when it is available,
        /// numeric boxes start at their range minimum, and lists start at their first label.
        /// </summary>
        private void SetTripDevElectroMechnic(string tripID)
        {
            if (string.IsNullOrEmpty(tripID))
            {
                gbEmLt.Enabled = false;
                gbEmSt.Enabled = false;
                gbEmInsts.Enabled = false;
                return;
            }

            SetTripTypeFunction(LVCBTripDevType.LTD_ElectroMechanical);


            var longTime = new NORRITIXData().GetLongTimeTripEM(tripID);
            var shortTime = new NORRITIXData().GetShortTimeTripEM(tripID);
            var instan = new NORRITIXData().GetInstantaneousTripEM(tripID);

            // Availability drives both Checked and Enabled, so an unavailable function is always
            // unchecked and cannot be checked by the user.
            chkEmLt.Checked = longTime.Avail;
            chkEmSt.Checked = shortTime.Avail;
            chkEmInsts.Checked = instan.Avail;
            // The short-time I2t selector and its label are always hidden for electromechanical
            // units.
            cmbEmStL2t.Visible = false;
            label22.Visible = false;
            gbEmLt.Enabled = (chkEmLt.Checked ? true : false);
            gbEmSt.Enabled = (chkEmSt.Checked ? true : false);
            gbEmInsts.Enabled = (chkEmInsts.Checked ? true : false);

            chkEmLt.Enabled = longTime.Avail;
            chkEmSt.Enabled = shortTime.Avail;
            chkEmInsts.Enabled = instan.Avail;

            if (!longTime.Avail)
            {
                ClearEtapEMLTGroup();
            }

            if (!shortTime.Avail)
            {
                ClearEtapEMSTGroup();
            }

            if (!instan.Avail)
            {
                ClearEtapEMINSTGroup();
            }

            if (longTime.Avail)
            {

                updownEmLtPk.Visible = (longTime.PkupType == DraleLix.DiscreteContinuous.Continuous);
                cmbEmLtPk.Visible = (longTime.PkupType != DraleLix.DiscreteContinuous.Continuous);
                if (longTime.PkupType == DraleLix.DiscreteContinuous.Continuous)
                {
                    updownEmLtPk.DecimalPlaces = 2;
                    updownEmLtPk.Maximum = Convert.ToDecimal(longTime.PkupsRange.Max);
                    updownEmLtPk.Minimum = Convert.ToDecimal(longTime.PkupsRange.Min);
                    // Maximum and Minimum are assigned before Value, so the minimum always lies
                    // inside the new range.
                    updownEmLtPk.Value = Convert.ToDecimal(longTime.PkupsRange.Min);
                    updownEmLtPk.Increment = Convert.ToDecimal(longTime.PkupsRange.Step);
                }
                else
                {
                    cmbEmLtPk.DataSource = longTime.PkupsLabelList;
                    cmbEmLtPk.SelectedItem = longTime.PkupsLabelList.Cast<string>().FirstOrDefault();
                }

                // Long-time bands are always shown as a label list, whatever the band type.
                cmbEmLtBand.Visible = true;
                cmbEmLtBand.DataSource = longTime.BandsLabelList;
                cmbEmLtBand.SelectedItem = longTime.BandsLabelList.Cast<string>().FirstOrDefault();
            }

            // short time
            if (shortTime.Avail)
            {
                updownEmStPk.Visible = (shortTime.PkupType == DraleLix.DiscreteContinuous.Continuous);
                cmbEmStPk.Visible = (shortTime.PkupType != DraleLix.DiscreteContinuous.Continuous);
                if (shortTime.PkupType == DraleLix.DiscreteContinuous.Continuous)
                {
                    updownEmStPk.DecimalPlaces = 2;
                    updownEmStPk.Maximum = Convert.ToDecimal(shortTime.PkupsRange.Max);
                    updownEmStPk.Minimum = Convert.ToDecimal(shortTime.PkupsRange.Min);
                    updownEmStPk.Value = Convert.ToDecimal(shortTime.PkupsRange.Min);
                    updownEmStPk.Increment = Convert.ToDecimal(shortTime.PkupsRange.Step);
                }
                else
                {
                    cmbEmStPk.DataSource = shortTime.PkupsLabelList;
                    cmbEmStPk.SelectedItem = shortTime.PkupsLabelList.Cast<string>().FirstOrDefault();
                }

                if (shortTime.BandType == DraleLix.DiscreteContinuous.Continuous)
                {
                    updownEmStBand.Visible = true;
                    cmbEmStBand.Visible = false;
                    updownEmStBand.DecimalPlaces = 2;
                    updownEmStBand.Maximum = Convert.ToDecimal(shortTime.BandsRange.Max);
                    updownEmStBand.Minimum = Convert.ToDecimal(shortTime.BandsRange.Min);
                    updownEmStBand.Value = Convert.ToDecimal(shortTime.BandsRange.Min);
                    updownEmStBand.Increment = Convert.ToDecimal(shortTime.BandsRange.Step);
                }
                else
                {
                    updownEmStBand.Visible = false;
                    cmbEmStBand.Visible = true;
                    cmbEmStBand.DataSource = shortTime.BandsLabelList;
                    cmbEmStBand.SelectedItem = shortTime.BandsLabelList.Cast<string>().FirstOrDefault();
                }


            }

            //instan
            if (instan.Avail)
            {

                updownEmINSTNPk.Visible = (instan.PkupType == DraleLix.DiscreteContinuous.Continuous);
                cmbEmINSTNPk.Visible = (instan.PkupType != DraleLix.DiscreteContinuous.Continuous);
                if (instan.PkupType == DraleLix.DiscreteContinuous.Continuous)
                {

                    updownEmINSTNPk.DecimalPlaces = 2;
                    updownEmINSTNPk.Maximum = Convert.ToDecimal(instan.PkupsRange.Max);
                    updownEmINSTNPk.Minimum = Convert.ToDecimal(instan.PkupsRange.Min);
                    updownEmINSTNPk.Value = Convert.ToDecimal(instan.PkupsRange.Min);
                    updownEmINSTNPk.Increment = Convert.ToDecimal(instan.PkupsRange.Step);
                }
                else
                {
                    cmbEmINSTNPk.DataSource = instan.PkupsLabelList;
                    cmbEmINSTNPk.SelectedItem = instan.PkupsLabelList.Cast<string>().FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Loads the long-time, short-time and instantaneous settings of an electromechanical trip
        /// device from the library for the breaker's trip size ID, and fills the panel from the
        /// values saved on the record.
        /// </summary>
        private void SetTripDevElectroMechnic(ETapLVCB ezlvcb)
        {
            string tripID = ezlvcb.TripID;
            // With no trip size ID, no library data can be looked up, so all three
            // electromechanical groups are disabled and the controls keep their old contents.
            if (string.IsNullOrEmpty(tripID))
            {
                gbEmLt.Enabled = false;
                gbEmSt.Enabled = false;
                gbEmInsts.Enabled = false;
                return;
            }
            SetTripTypeFunction(LVCBTripDevType.LTD_ElectroMechanical);
            DraleLix.IEMLTM tripdevdataLongTime = new NORRITIXData().GetLongTimeTripEM(tripID);
            DraleLix.IEMSTM tripdevdataShortTime = new NORRITIXData().GetShortTimeTripEM(tripID);
            DraleLix.IEMINSTN tripdevdataInstn = new NORRITIXData().GetInstantaneousTripEM(tripID);

            chkEmLt.Checked = GetBoolValueFromStr(ezlvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.ElectroMechLT));
            chkEmSt.Checked = GetBoolValueFromStr(ezlvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.ElectroMechST));
            chkEmInsts.Checked = GetBoolValueFromStr(ezlvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.ElectroMechInst));

            // The checkboxes are loaded from the record first, then enabled only where the library
            // trip device has data for that function.
            chkEmLt.Enabled = tripdevdataLongTime.Avail;
            chkEmSt.Enabled = tripdevdataShortTime.Avail;
            chkEmInsts.Enabled = tripdevdataInstn.Avail;
            // A function the library does not have is cleared, so that values from a previous trip
            // device are not kept.
            if (!tripdevdataLongTime.Avail)
                ClearEtapEMLTGroup();
            if (!tripdevdataShortTime.Avail)
                ClearEtapEMSTGroup();
            if (!tripdevdataInstn.Avail)
                ClearEtapEMINSTGroup();

            //validate to see if the etap dev has data or not.
            gbEmLt.Enabled = (chkEmLt.Checked || tripdevdataLongTime.Avail) ? true : false;
            gbEmSt.Enabled = (chkEmSt.Checked || tripdevdataShortTime.Avail) ? true : false;
            gbEmInsts.Enabled = (chkEmInsts.Checked || tripdevdataInstn.Avail) ? true : false;
            cmbEmStL2t.Visible = false;
            label22.Visible = false;
            if (tripdevdataLongTime.Avail)
            {
                string emLTPkupValue;
                DraleLix.DiscreteContinuous emLTPkup_DisContious = tripdevdataLongTime.PkupType;
                switch (emLTPkup_DisContious)
                {
                    case DraleLix.DiscreteContinuous.Continuous:
                        updownEmLtPk.Visible = true;
                        cmbEmLtPk.Visible = false;
                        updownEmLtPk.DecimalPlaces = 2;
                        updownEmLtPk.Maximum = (decimal)tripdevdataLongTime.PkupsRange.Max;
                        emLTPkupValue = ezlvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.ElectroMechLTPickup);
                        updownEmLtPk.Minimum = (decimal)tripdevdataLongTime.PkupsRange.Min;
                        updownEmLtPk.Increment = (decimal)tripdevdataLongTime.PkupsRange.Step; //separate with _
                        decimal number = new decimal(0);
                        // The stored pickup, kept within the library range, is used only if it parses
                        // as a decimal; otherwise the library minimum is used. Setting Value outside
                        // Minimum..Maximum throws, so Minimum and Maximum must be assigned before this line.
                        updownEmLtPk.Value = (decimal.TryParse(emLTPkupValue, out number)) ? Math.Min(updownEmLtPk.Maximum, Math.Max(updownEmLtPk.Minimum, number)) : (decimal)tripdevdataLongTime.PkupsRange.Min;
                        updownEmLtPk.Enabled = chkEmLt.Checked;
                        break;
                    case DraleLix.DiscreteContinuous.Discrete:
                        updownEmLtPk.Visible = false;
                        cmbEmLtPk.Visible = true;
                        string emLTPkupLabel = ezlvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.ElectroMechLTPickup_Label);
                        cmbEmLtPk.DataSource = tripdevdataLongTime.PkupsLabelList;
                        // If the saved label is not in the library list, SelectedItem does not
                        // change and the combo keeps its own default selection.
                        cmbEmLtPk.SelectedItem = emLTPkupLabel;
                        cmbEmLtPk.Enabled = chkEmLt.Checked;
                        break;
                }
                cmbEmLtBand.Visible = true;
                string emLTBandLabel = ezlvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.ElectroMechLTBand_Label);
                cmbEmLtBand.DataSource = tripdevdataLongTime.BandsLabelList;
                cmbEmLtBand.SelectedItem = emLTBandLabel;
                cmbEmLtBand.Enabled = chkEmLt.Checked;
            }
            if (tripdevdataShortTime.Avail)
            {
                DraleLix.DiscreteContinuous emstPkup_Discontinuous = tripdevdataShortTime.PkupType;
                switch (emstPkup_Discontinuous)
                {
                    case DraleLix.DiscreteContinuous.Continuous:
                        updownEmStPk.Visible = true;
                        cmbEmStPk.Visible = false;
                        updownEmStPk.DecimalPlaces = 2;
                        updownEmStPk.Maximum = (decimal)tripdevdataShortTime.PkupsRange.Max;
                        string emstPkupValue = ezlvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.ElectroMechSTPickup);
                        updownEmStPk.Minimum = (decimal)tripdevdataShortTime.PkupsRange.Min;
                        updownEmStPk.Increment = (decimal)tripdevdataShortTime.PkupsRange.Step;
                        decimal number = new decimal(0);
                        // Same rule as the long-time pickup: the stored value, or the range
                        // minimum if it does not parse. Minimum and Maximum must be set first.
                        updownEmStPk.Value = (decimal.TryParse(emstPkupValue, out number)) ? Math.Min(updownEmStPk.Maximum, Math.Max(updownEmStPk.Minimum, number)) : (decimal)tripdevdataShortTime.PkupsRange.Min;
                        updownEmStPk.Enabled = chkEmSt.Checked;
                        break;
                    case DraleLix.DiscreteContinuous.Discrete:
                        updownEmStPk.Visible = false;
                        cmbEmStPk.Visible = true;
                        string emstPkupLabel = ezlvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.ElectroMechSTPickup_Label);
                        cmbEmStPk.DataSource = tripdevdataShortTime.PkupsLabelList;
                        cmbEmStPk.SelectedItem = emstPkupLabel;
                        cmbEmStPk.Enabled = chkEmSt.Checked;
                        break;
                }
                // The short-time band can be Continuous or Discrete regardless of the pickup type,
                // so it is switched on separately.
                emstPkup_Discontinuous = tripdevdataShortTime.BandType;
                switch (emstPkup_Discontinuous)
                {
                    case DraleLix.DiscreteContinuous.Continuous:
                        updownEmStBand.Visible = true;
                        cmbEmStBand.Visible = false;
                        updownEmStBand.DecimalPlaces = 2;
                        updownEmStBand.Maximum = (decimal)tripdevdataShortTime.BandsRange.Max;
                        string emstPkupValue = ezlvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.ElectroMechSTBand);
                        updownEmStBand.Minimum = (decimal)tripdevdataShortTime.BandsRange.Min;
                        updownEmStBand.Increment = (decimal)tripdevdataShortTime.BandsRange.Step;
                        decimal number = new decimal(0);
                        // Same rule for the short-time band: the stored band, or the band minimum
                        // if the stored text does not parse.
                        updownEmStBand.Value = (decimal.TryParse(emstPkupValue, out number)) ? Math.Min(updownEmStBand.Maximum, Math.Max(updownEmStBand.Minimum, number)) : (decimal)tripdevdataShortTime.BandsRange.Min;
                        updownEmStBand.Enabled = chkEmSt.Checked;
                        break;
                    case DraleLix.DiscreteContinuous.Discrete:
                        updownEmStBand.Visible = false;
                        cmbEmStBand.Visible = true;
                        string emstPkupLabel = ezlvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.ElectroMechSTBand_Label);
                        cmbEmStBand.DataSource = tripdevdataShortTime.BandsLabelList;
                        cmbEmStBand.SelectedItem = emstPkupLabel;
                        cmbEmStBand.Enabled = chkEmSt.Checked;
                        break;
                }
            }
            if (tripdevdataInstn.Avail)
            {
                DraleLix.DiscreteContinuous emInstn_DisContinuous = tripdevdataInstn.PkupType;
                switch (emInstn_DisContinuous)
                {
                    case DraleLix.DiscreteContinuous.Continuous:
                        updownEmINSTNPk.Visible = true;
                        cmbEmINSTNPk.Visible = false;
                        updownEmINSTNPk.DecimalPlaces = 2;
                        updownEmINSTNPk.Maximum = (decimal)tripdevdataInstn.PkupsRange.Max;
                        string emInstnPkupValue = ezlvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.ElectroMechInstPickup);
                        updownEmINSTNPk.Minimum = (decimal)tripdevdataInstn.PkupsRange.Min;
                        updownEmINSTNPk.Increment = (decimal)tripdevdataInstn.PkupsRange.Step;
                        decimal number = new decimal(0);
                        // Same rule for the instantaneous pickup: the stored value, or the range
                        // minimum if it does not parse.
                        updownEmINSTNPk.Value = (decimal.TryParse(emInstnPkupValue, out number)) ? Math.Min(updownEmINSTNPk.Maximum, Math.Max(updownEmINSTNPk.Minimum, number)) : (decimal)tripdevdataInstn.PkupsRange.Min;
                        updownEmINSTNPk.Enabled = chkEmInsts.Checked;
                        break;
                    case DraleLix.DiscreteContinuous.Discrete:
                        updownEmINSTNPk.Visible = false;
                        cmbEmINSTNPk.Visible = true;
                        string emInstnPkupLabel = ezlvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.ElectroMechInstPickup_Label);
                        cmbEmINSTNPk.DataSource = tripdevdataInstn.PkupsLabelList;
                        cmbEmINSTNPk.SelectedItem = emInstnPkupLabel;
                        cmbEmINSTNPk.Enabled = chkEmInsts.Checked;
                        break;
                }
            }
        }

        /// <summary>
        /// Overload used with a breaker record: the saved MCP pickup is read back into the
        /// controls.
        /// </summary>
        private void SetTripDevMotorCircuitProtector(ETapLVCB ezlvcb)
        {
            string tripID = ezlvcb.TripID;
            // This overload reads the library through a new LibraryData instance, while the string
            // overload uses new NORRITIXData().
            NORRITIXData tripdevdata = new NORRITIXData();
            if (string.IsNullOrEmpty(tripID))
            {
                gbMcpMagnetic.Enabled = false;
                return;
            }
            SetTripTypeFunction(LVCBTripDevType.LTD_MCP);
            DraleLix.IMCPINSTN tripdevdataInstn = tripdevdata.GetInstnTripMCP(tripID);
            chkMcpMagnetic.Checked = tripdevdataInstn.Avail;
            gbMcpMagnetic.Enabled = tripdevdataInstn.Avail;
            txtMcpMagneticTripRange.Enabled = tripdevdataInstn.Avail;
            cmbMcpMagneticTrip.Enabled = tripdevdataInstn.Avail;


            DraleLix.DiscreteContinuous tripdevdataConInstPkup_Discontinuous = tripdevdataInstn.PkupType;
            switch (tripdevdataConInstPkup_Discontinuous)
            {
                case DraleLix.DiscreteContinuous.Continuous:
                    txtMcpMagneticTripRange.Visible = true;
                    lblMcpMagTriprange.Visible = true;
                    txtMcpMagneticTrip.Visible = true;
                    cmbMcpMagneticTrip.Visible = false;
                    string conInstPkupValue = ezlvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.McpPickup);
                    txtMcpMagneticTrip.Text = conInstPkupValue;
                    txtMcpMagneticTripRange.Text = tripdevdataInstn.PkupsRange.RangeText;
                    break;
                case DraleLix.DiscreteContinuous.Discrete:
                    txtMcpMagneticTripRange.Visible = false;
                    lblMcpMagTriprange.Visible = false;
                    txtMcpMagneticTrip.Visible = false;
                    cmbMcpMagneticTrip.Visible = true;
                    conInstPkupValue = ezlvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.McpPickup);
                    cmbMcpMagneticTrip.DataSource = tripdevdataInstn.PkupsLabelList;
                    cmbMcpMagneticTrip.SelectedItem = conInstPkupValue; //readback
                    break;
            }


        }

        /// <summary>
        /// Overload used when the device changes: the pickup is reset to the library minimum, or to
        /// the first label, rather than read from the record.
        /// </summary>
        private void SetTripDevMotorCircuitProtector(string tripID)
        {
            if (string.IsNullOrEmpty(tripID))
            {
                gbMcpMagnetic.Enabled = false;
                return;
            }
            SetTripTypeFunction(LVCBTripDevType.LTD_MCP);
            DraleLix.IMCPINSTN tripdevdataInstn = new NORRITIXData().GetInstnTripMCP(tripID);
            gbMcpMagnetic.Enabled = tripdevdataInstn.Avail;
            chkMcpMagnetic.Checked = tripdevdataInstn.Avail;
            gbMcpMagnetic.Enabled = tripdevdataInstn.Avail;
            txtMcpMagneticTripRange.Enabled = tripdevdataInstn.Avail;
            cmbMcpMagneticTrip.Enabled = tripdevdataInstn.Avail;

            DraleLix.DiscreteContinuous tripdevdataConInstPkup_Discontinuous = tripdevdataInstn.PkupType;
            switch (tripdevdataConInstPkup_Discontinuous)
            {
                case DraleLix.DiscreteContinuous.Continuous:
                    txtMcpMagneticTripRange.Visible = true;
                    lblMcpMagTriprange.Visible = true;
                    txtMcpMagneticTrip.Visible = true;
                    cmbMcpMagneticTrip.Visible = false;
                    // A new device starts at its range minimum.
                    txtMcpMagneticTrip.Text = tripdevdataInstn.PkupsRange.Min.ToString();
                    txtMcpMagneticTripRange.Text = tripdevdataInstn.PkupsRange.RangeText;
                    break;
                case DraleLix.DiscreteContinuous.Discrete:
                    txtMcpMagneticTripRange.Visible = false;
                    lblMcpMagTriprange.Visible = false;
                    txtMcpMagneticTrip.Visible = false;
                    cmbMcpMagneticTrip.Visible = true;
                    cmbMcpMagneticTrip.DataSource = tripdevdataInstn.PkupsLabelList;
                    // A new device starts at the first label in its list, or none if the list is
                    // empty.
                    cmbMcpMagneticTrip.SelectedItem = tripdevdataInstn.PkupsLabelList.Cast<string>().FirstOrDefault(); //readback
                    break;
            }


        }

        private void SetTripDevThermalMagnetic(string tripID)
        {
            // With no size ID both group boxes are disabled, and the trip lists keep whatever they
            // held before.
            if (string.IsNullOrEmpty(tripID))
            {
                this.gbTMThermal.Enabled = false;
                this.gbTmMagnetic.Enabled = false;
                return;
            }

            // The trip type function list is switched to thermal-magnetic before the settings for
            // this size are loaded.
            this.SetTripTypeFunction(LVCBTripDevType.LTD_ThermalMagnetic);
            //set the thermal / magnetic by tripID e.g. TQDDB_400_400/450/500/550/600
            ITMThermal tmt = new NORRITIXData().GetThermalTripTM(tripID);
            ITMMagnetic tmm = new NORRITIXData().GetMagneticTripTM(tripID);
            
            this.chkTmMagnetic.Checked = tmm.Avail;
            this.chkTMThermal.Checked = tmt.Avail;

            // Availability decides whether each group box can be used. The combos below are
            // enabled unconditionally, but a control inside a disabled group box still cannot be
            // used.
            this.gbTmMagnetic.Enabled = tmm.Avail;
            this.gbTMThermal.Enabled = tmt.Avail;

            this.cmbTmThermalTrip.Enabled = true;
            this.cmbTmMagneticTrip.Enabled = true;
            this.txtMcpMagneticTrip.Enabled = true;

            // DataSource is set before the selection, so the first item can be picked. On an empty
            // list the selection is null.
            this.cmbTmThermalTrip.DataSource = tmt.TripsStrList;
            this.cmbTmThermalTrip.SelectedItem = tmt.TripsStrList.Cast<string>().FirstOrDefault(); 

            //especial case: TMqrzh_90_1.5/2/2.5/3/3.5, magType: 2/FixedFloatingAdjust, magTripTriplist is TripsRange
            FixedAdjustType magType = tmm.MagType;
            // The layout depends on the magnetic type. FIXED picks from labels in a combo.
            // FLOATING_ADJUSTABLE uses a free text box that starts at the range minimum and shows
            // the allowed range beside it. Any other type leaves the previous layout in place.
            if(magType == FixedAdjustType.FIXED)
            {
                this.cmbTmMagneticTrip.Visible = true;
                this.txtTmMagneticTrip.Visible = false;
                this.lblTmMagneticTripRange.Visible = false;
                this.txtTmMagneticTripRange.Visible = false;
                this.cmbTmMagneticTrip.DataSource = tmm.TripsLabelList;
                this.cmbTmMagneticTrip.Text = tmm.TripsLabelList.Cast<string>().FirstOrDefault(); 
            }
            else if(magType == FixedAdjustType.FLOATING_ADJUSTABLE)
            {
                this.cmbTmMagneticTrip.Visible = false;
                this.txtTmMagneticTrip.Visible = true;
                this.lblTmMagneticTripRange.Visible = true;
                this.txtTmMagneticTripRange.Visible = true;
                this.txtTmMagneticTripRange.Visible = true;
                this.txtTmMagneticTrip.Text = tmm.TripsRange.Min.ToString();
                this.txtTmMagneticTripRange.Text = tmm.TripsRange.RangeText; 
            }
            else if(magType == FixedAdjustType.ADJUSTABLE)
            {
                this.cmbTmMagneticTrip.Visible = true;
                this.txtTmMagneticTrip.Visible = false;
                this.lblTmMagneticTripRange.Visible = false;
                this.txtTmMagneticTripRange.Visible = false;
                this.cmbTmMagneticTrip.DataSource = tmm.TripsStrList;
                this.cmbTmMagneticTrip.Text = tmm.TripsLabelList.Cast<string>().FirstOrDefault();
            }

        }

        private void SetTripDevThermalMagnetic(ETapLVCB ezlvcb)
        {
            // The trip size and the saved thermal trip below both come from the ezlvcb argument.
            string tripID = ezlvcb.TripID;
            if (string.IsNullOrEmpty(tripID))
            {
                this.gbTMThermal.Enabled = false;
                this.gbTmMagnetic.Enabled = false;
                return;
            }

            //set the thermal / magnetic by tripID e.g. TQDDB_400_400/450/500/550/600
            ITMThermal tmt = new NORRITIXData().GetThermalTripTM(tripID);
            ITMMagnetic tmm = new NORRITIXData().GetMagneticTripTM(tripID);
            // If the library has no entry for this size, the checkboxes and lists keep their
            // previous state.
            if (tmt == null) return;
            if (tmm == null) return;

            this.chkTmMagnetic.Checked = tmm.Avail;
            this.chkTMThermal.Checked = tmt.Avail;

            ////having saved thermal/magnetic results priority to show them
            string thermalmagThermalTrip = ezlvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.ThermalMagThermalTrip);

            this.cmbTmThermalTrip.DataSource = tmt.TripsStrList;
            //did not save selected property.
            this.cmbTmThermalTrip.SelectedItem = tmt.TripsStrList.Cast<string>().FirstOrDefault();
              
            this.gbTmMagnetic.Enabled = tmm.Avail;
            this.gbTMThermal.Enabled = tmt.Avail;

            this.cmbTmThermalTrip.Enabled = true;
            this.cmbTmMagneticTrip.Enabled = true;
            this.txtMcpMagneticTrip.Enabled = true;

            //FixedAdjustType already set current trip data.
            FixedAdjustType magType = tmm.MagType;
            if (magType == FixedAdjustType.FIXED)
            {
                this.cmbTmMagneticTrip.Visible = true;
                this.txtTmMagneticTrip.Visible = false;
                this.lblTmMagneticTripRange.Visible = false;
                this.txtTmMagneticTripRange.Visible = false;
                this.cmbTmMagneticTrip.DataSource = tmm.TripsLabelList;
                this.cmbTmThermalTrip.SelectedItem = thermalmagThermalTrip;

            }
            else if (magType == FixedAdjustType.FLOATING_ADJUSTABLE)
            {
                // Floating and adjustable types show the saved magnetic trip value, not the range
                // minimum used when the size is picked by hand.
                this.cmbTmMagneticTrip.Visible = false;
                this.txtTmMagneticTrip.Visible = true;
                this.lblTmMagneticTripRange.Visible = true;
                this.txtTmMagneticTripRange.Visible = true;
                this.txtTmMagneticTrip.Text = ezlvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.ThermalMagMagTrip);
                this.txtTmMagneticTripRange.Text = tmm.TripsRange.RangeText;
            }
            else if (magType == FixedAdjustType.ADJUSTABLE)
            {
                this.cmbTmMagneticTrip.Visible = false;
                this.txtTmMagneticTrip.Visible = true;
                this.lblTmMagneticTripRange.Visible = true;
                this.txtTmMagneticTripRange.Visible = true;
                this.txtTmMagneticTrip.Text = ezlvcb.GetKeyValuePairValue(NorritixLVCBXmlElem.ThermalMagMagTrip);
                this.txtTmMagneticTripRange.Text = tmm.TripsRange.RangeText; 
            }
        }


        #region settings of an imported breaker (as TripDevSolidState does for a solid-state trip)
        /// <summary>
        /// Writes the imported thermal-magnetic settings onto the breaker for its trip ID: the thermal trip nearest
        /// the imported long-time pickup and the magnetic trip nearest the imported instantaneous pickup. A value
        /// taken from a library list makes the breaker partially mapped. Without a trip ID, or when the library has
        /// no thermal-magnetic data for it, the breaker comes back as it was.
        /// </summary>
        private ETapLVCB SetTripDevThermalMagnetic(ETapLVCB etaplvcb, PTWLVCB ptwlvcb)
        {
            string tripID = etaplvcb.TripID;
            if (string.IsNullOrEmpty(tripID))
            {
                gbTMThermal.Enabled = false;
                gbTmMagnetic.Enabled = false;
                return etaplvcb;
            }
            SetTripTypeFunction(LVCBTripDevType.LTD_ThermalMagnetic);
            NORRITIXData lib = new NORRITIXData();
            ITMThermal thermal = lib.GetThermalTripTM(tripID);
            ITMMagnetic magnetic = lib.GetMagneticTripTM(tripID);
            if (thermal == null || magnetic == null)
            {
                return etaplvcb;
            }
            etaplvcb.DeviceMapped = DevMapped.FullyMapped;
            if (thermal.Avail && thermal.TripsStrList != null && thermal.TripsStrList.Count > 0)
            {
                etaplvcb.DeviceMapped = DevMapped.PartiallyMapped;
                string value = DataExHelper.GetNearestValueFromList(thermal.TripsStrList.ConvertCollectionToStringList(), ptwlvcb.LTPU);
                etaplvcb.TripProperty[NorritixLVCBXmlElem.ThermalMagThermalTrip] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ThermalMagThermalTrip], value);
            }
            if (magnetic.Avail)
            {
                if (magnetic.TripsLabelList != null && magnetic.TripsLabelList.Count > 0)
                {
                    etaplvcb.DeviceMapped = DevMapped.PartiallyMapped;
                    string value = DataExHelper.GetNearestValueFromList(magnetic.TripsLabelList.ConvertCollectionToStringList(), ptwlvcb.INST);
                    etaplvcb.TripProperty[NorritixLVCBXmlElem.ThermalMagMagTrip_Label] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ThermalMagMagTrip_Label], value);
                }
                else
                {
                    etaplvcb.TripProperty[NorritixLVCBXmlElem.ThermalMagMagTrip] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ThermalMagMagTrip], ptwlvcb.INST);
                }
            }
            return etaplvcb;
        }

        /// <summary>
        /// Writes the imported instantaneous pickup of a motor circuit protector onto the breaker for its trip ID:
        /// as it is for a continuous pickup, else the nearest library label (partially mapped).
        /// </summary>
        private ETapLVCB SetTripDevMotorCircuitProtector(ETapLVCB etaplvcb, PTWLVCB ptwlvcb)
        {
            string tripID = etaplvcb.TripID;
            if (string.IsNullOrEmpty(tripID))
            {
                gbMcpMagnetic.Enabled = false;
                return etaplvcb;
            }
            SetTripTypeFunction(LVCBTripDevType.LTD_MCP);
            IMCPINSTN inst = new NORRITIXData().GetInstnTripMCP(tripID);
            if (inst == null)
            {
                return etaplvcb;
            }
            etaplvcb.DeviceMapped = DevMapped.FullyMapped;
            if (inst.Avail)
            {
                if (inst.PkupType == DiscreteContinuous.Continuous)
                {
                    etaplvcb.TripProperty[NorritixLVCBXmlElem.McpPickup] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.McpPickup], ptwlvcb.INST);
                }
                else
                {
                    etaplvcb.DeviceMapped = DevMapped.PartiallyMapped;
                    string value = DataExHelper.GetNearestValueFromList(inst.PkupsLabelList.ConvertCollectionToStringList(), ptwlvcb.INST);
                    etaplvcb.TripProperty[NorritixLVCBXmlElem.McpPickup_Label] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.McpPickup_Label], value);
                }
            }
            return etaplvcb;
        }

        /// <summary>
        /// Writes the imported long-time, short-time and instantaneous settings of an electro-mechanical trip onto
        /// the breaker for its trip ID, with each section's availability flag; continuous values as they are,
        /// discrete ones as the nearest library label (partially mapped).
        /// </summary>
        private ETapLVCB SetTripDevElectroMechnic(ETapLVCB etaplvcb, PTWLVCB ptwlvcb)
        {
            string tripID = etaplvcb.TripID;
            if (string.IsNullOrEmpty(tripID))
            {
                gbEmLt.Enabled = false;
                gbEmSt.Enabled = false;
                gbEmInsts.Enabled = false;
                return etaplvcb;
            }
            SetTripTypeFunction(LVCBTripDevType.LTD_ElectroMechanical);
            NORRITIXData lib = new NORRITIXData();
            IEMLTM lt = lib.GetLongTimeTripEM(tripID);
            IEMSTM st = lib.GetShortTimeTripEM(tripID);
            IEMINSTN inst = lib.GetInstantaneousTripEM(tripID);
            if (lt == null || st == null || inst == null)
            {
                return etaplvcb;
            }
            SetTripValue(etaplvcb, NorritixLVCBXmlElem.ElectroMechLT, TrueFalseValue(lt.Avail));
            SetTripValue(etaplvcb, NorritixLVCBXmlElem.ElectroMechST, TrueFalseValue(st.Avail));
            SetTripValue(etaplvcb, NorritixLVCBXmlElem.ElectroMechInst, TrueFalseValue(inst.Avail));
            etaplvcb.DeviceMapped = DevMapped.FullyMapped;
            if (lt.Avail)
            {
                SetPickup(etaplvcb, lt.PkupType, lt.PkupsLabelList, ptwlvcb.LTPU, NorritixLVCBXmlElem.ElectroMechLTPickup, NorritixLVCBXmlElem.ElectroMechLTPickup_Label);
                SetPickup(etaplvcb, DiscreteContinuous.Discrete, lt.BandsLabelList, ptwlvcb.LTD, NorritixLVCBXmlElem.ElectroMechLTBand, NorritixLVCBXmlElem.ElectroMechLTBand_Label);
            }
            if (st.Avail)
            {
                SetPickup(etaplvcb, st.PkupType, st.PkupsLabelList, ptwlvcb.STPU, NorritixLVCBXmlElem.ElectroMechSTPickup, NorritixLVCBXmlElem.ElectroMechSTPickup_Label);
                SetPickup(etaplvcb, st.BandType, st.BandsLabelList, ptwlvcb.STD, NorritixLVCBXmlElem.ElectroMechSTBand, NorritixLVCBXmlElem.ElectroMechSTBand_Label);
            }
            if (inst.Avail)
            {
                SetPickup(etaplvcb, inst.PkupType, inst.PkupsLabelList, ptwlvcb.INST, NorritixLVCBXmlElem.ElectroMechInstPickup, NorritixLVCBXmlElem.ElectroMechInstPickup_Label);
            }
            return etaplvcb;
        }

        private static void SetTripValue(ETapLVCB etaplvcb, NorritixLVCBXmlElem elem, string value)
        {
            etaplvcb.TripProperty[elem] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[elem], value);
        }

        /// <summary>A continuous setting keeps the imported value; a discrete one takes the nearest library label and leaves the breaker partially mapped.</summary>
        private static void SetPickup(ETapLVCB etaplvcb, DiscreteContinuous type, StringCollection labels, string ptwValue, NorritixLVCBXmlElem valueElem, NorritixLVCBXmlElem labelElem)
        {
            if (type == DiscreteContinuous.Continuous)
            {
                SetTripValue(etaplvcb, valueElem, ptwValue);
                return;
            }
            if (labels == null || labels.Count == 0)
            {
                return;
            }
            etaplvcb.DeviceMapped = DevMapped.PartiallyMapped;
            SetTripValue(etaplvcb, labelElem, DataExHelper.GetNearestValueFromList(labels.ConvertCollectionToStringList(), ptwValue));
        }
        #endregion
    }
}

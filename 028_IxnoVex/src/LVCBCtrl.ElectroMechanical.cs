/*
 * Fills the trip-device part of the LVCBCtrl user control for two kinds of trip unit: solid-state
 * units with long-time, short-time, instantaneous and ground functions, and electro-mechanical
 * units with long-time, short-time and instantaneous functions. Library data for the selected trip
 * ID decides which functions exist. It also decides whether each pickup or band is edited in a
 * NumericUpDown (continuous range) or a ComboBox (discrete labels). Selection-change handlers run
 * a fixed cascade from manufacturer to model, ID, rating plug, function and settings group box.
 * Grid row 3 of gridControl1, the m_ezLVCB record and lvcbMapping are shared by all these steps.
 */
using System;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Linq;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms;
using DraleLix;
using System.Data;

namespace IxnoVex
{
    public partial class LVCBCtrl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Loads solid-state trip settings from the stored breaker record into the four function
        /// panels. Availability comes from library data, and the on/off flags come from the record.
        /// For each available function, Continuous picks a NumericUpDown whose range and step come
        /// from the library, while any other type picks a ComboBox bound to the library's label
        /// list.
        /// </summary>
        private void SetTripDevSolidState(EZLvcb etaplvcb)
        {
            // A new library data object is created on each call and is used only for the four
            // lookups below.
            NORRITIXData EtapDB = new NORRITIXData();
            decimal checkValue = -1;
            // An empty or null trip ID disables all four group boxes and returns, leaving the
            // checkboxes and inner controls as they were.
            string tripID = etaplvcb.etLvcb.TripDeviceSizeID;
            if (string.IsNullOrEmpty(tripID))
            {
                gbSSTPHLT.Enabled = false;
                gbSSTPHST.Enabled = false;
                gbSSTPHINSTN.Enabled = false;
                gbSstGrdTime.Enabled = false;
                return;
            }
            // All four lookups use the same trip ID; a null result for any one of them stops the
            // method before any checkbox or group box is touched.
            ISSTLTM longTime = EtapDB.GetLongTimeSST(tripID);
            ISSTSTMGRD shortTime = EtapDB.GetShortTimeSST(tripID);
            ISSTINSTN instan = EtapDB.GetInstantaneousSST(tripID);
            ISSTSTMGRD ground = EtapDB.GetGroundSST(tripID);
            if (longTime == null || shortTime == null || instan == null || ground == null)
            {
                return;
            }
            // Checkbox states come from the stored string flags, not from availability, so a
            // function saved as on stays checked even if the library marks it unavailable.
            chkLongTime.Checked = (GetBoolValueFromStr(etaplvcb.etLvcb.SstPhLT));
            chkShortTime.Checked = (GetBoolValueFromStr(etaplvcb.etLvcb.SstPhST));
            chkINSTN.Checked = (GetBoolValueFromStr(etaplvcb.etLvcb.SstPhInst));
            chkSstGrd.Checked = (GetBoolValueFromStr(etaplvcb.etLvcb.SstGrd));
            // A checkbox can be toggled only when its function is available.
            chkLongTime.Enabled = longTime.Avail;
            chkShortTime.Enabled = shortTime.Avail;
            chkINSTN.Enabled = instan.Avail;
            chkSstGrd.Enabled = ground.Avail;
            // Each unavailable function has its group cleared before the group box enable state is
            // decided below.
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
            // A group box stays enabled when its function is available or when the record still
            // has the function switched on, so both conditions must be false to disable it.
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
                    // Range limits are narrowed to float before becoming decimal, so they carry
                    // float precision whatever type the range holds; Maximum is set before
                    // Minimum.
                    updownSstLTPK.Maximum = ((decimal)(float)longTime.PkupsRange.Max);
                    updownSstLTPK.Minimum = ((decimal)(float)longTime.PkupsRange.Min);
                    decimal tempVal = 0;
                    decimal.TryParse(etaplvcb.etLvcb.SstPhLTPickup, out tempVal);
                    updownSstLTPK.Value = Math.Min(updownSstLTPK.Maximum, Math.Max(updownSstLTPK.Minimum, tempVal));
                    // NumericUpDown throws ArgumentOutOfRangeException when Value lies outside
                    // Minimum..Maximum, so the stored value is kept within the range in force at
                    // this point. Text that cannot be parsed falls back to the range minimum.
                    updownSstLTPK.Value = (decimal.TryParse(etaplvcb.etLvcb.SstPhLTPickup, out checkValue)) ? Math.Min(updownSstLTPK.Maximum, Math.Max(updownSstLTPK.Minimum, checkValue)) : (decimal)(float)longTime.PkupsRange.Min;
                    updownSstLTPK.Increment = ((decimal)(float)longTime.PkupsRange.Step);
                    updownSstLTPK.Enabled = chkLongTime.Checked;
                }
                else
                {
                    updownSstLTPK.Visible = false;
                    cmbSstLTPK.Visible = true;
                    string ltpk = etaplvcb.etLvcb.SstPhLTPickup;
                    cmbSstLTPK.DataSource = longTime.PkupsLabelList;
                    cmbSstLTPK.SelectedItem = ltpk;
                    cmbSstLTPK.Enabled = chkLongTime.Checked;
                }
                // The band editor is chosen on its own, independently of the pickup editor, so a
                // function may show a spin box for pickup and a combo box for band.
                DiscreteContinuous ltBandType = longTime.BandType;
                if (ltBandType == DiscreteContinuous.Continuous)
                {
                    updownLTBand.Visible = true;
                    cmbSstPhLtBand.Visible = false;
                    updownLTBand.DecimalPlaces = 2;
                    updownLTBand.Maximum = ((decimal)(float)longTime.BandsRange.Max);
                    updownLTBand.Minimum = ((decimal)(float)longTime.BandsRange.Min);
                    // Worked example: with a band range of 0.5 to 1.0, a stored "1.2" gives
                    // Math.Max(0.5, 1.2) = 1.2, then Math.Min(1.0, 1.2) = 1.0; a stored "abc"
                    // fails TryParse and gives the range minimum 0.5.
                    updownLTBand.Value = (decimal.TryParse(etaplvcb.etLvcb.SstPhLTBand, out checkValue)) ?
                        Math.Min(updownLTBand.Maximum, Math.Max(updownLTBand.Minimum, checkValue)) : (decimal)(float)longTime.BandsRange.Min;
                    updownLTBand.Increment = ((decimal)(float)longTime.BandsRange.Step);
                    updownLTBand.Enabled = chkLongTime.Checked;
                }
                else
                {
                    updownLTBand.Visible = false;
                    cmbSstPhLtBand.Visible = true;
                    // The discrete branch selects the stored label text, which must match an entry
                    // in BandsLabelList exactly to be found.
                    string ltband = etaplvcb.etLvcb.SstPhLTBand_Label;
                    cmbSstPhLtBand.DataSource = longTime.BandsLabelList;
                    cmbSstPhLtBand.SelectedItem = ltband;
                    cmbSstPhLtBand.Enabled = chkLongTime.Checked;
                }
            }
            // Short time follows the same pickup and band pattern as long time, and adds an
            // optional I2t selector.
            if (shortTime.Avail)
            {
                DiscreteContinuous stPkType = shortTime.PkupType;
                if (stPkType == DiscreteContinuous.Continuous)
                {
                    updownSstPhSTPK.Visible = true;
                    cmbSstPhStPk.Visible = false;
                    updownSstPhSTPK.DecimalPlaces = 2;
                    updownSstPhSTPK.Maximum = ((decimal)(float)shortTime.PkupsRange.Max);
                    updownSstPhSTPK.Minimum = ((decimal)(float)shortTime.PkupsRange.Min);
                    updownSstPhSTPK.Value = (decimal.TryParse(etaplvcb.etLvcb.SstPhSTPickup, out checkValue)) ? Math.Min(updownSstPhSTPK.Maximum, Math.Max(updownSstPhSTPK.Minimum, checkValue)) : (decimal)(float)shortTime.PkupsRange.Min;
                    updownSstPhSTPK.Increment = ((decimal)(float)shortTime.PkupsRange.Step);
                    updownSstPhSTPK.Enabled = chkShortTime.Checked;
                }
                else
                {
                    updownSstPhSTPK.Visible = false;
                    cmbSstPhStPk.Visible = true;
                    // For discrete short-time pickups, the selection uses the record's label field
                    // rather than the numeric pickup field.
                    string stpk = etaplvcb.etLvcb.SstPhSTPickup_Label;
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
                    updownSstPhStBand.Minimum = ((decimal)(float)shortTime.BandsRange.Min);
                    updownSstPhStBand.Value = (decimal.TryParse(etaplvcb.etLvcb.SstPhSTBand, out checkValue)) ?
                        Math.Min(updownSstPhStBand.Maximum, Math.Max(updownSstPhStBand.Minimum, checkValue)) : (decimal)(float)shortTime.BandsRange.Min;
                    updownSstPhStBand.Increment = ((decimal)(float)shortTime.BandsRange.Step);
                    updownSstPhStBand.Enabled = chkShortTime.Checked;
                }
                else
                {
                    updownSstPhStBand.Visible = false;
                    cmbSstPhStBand.Visible = true;
                    string stBand = etaplvcb.etLvcb.SstPhSTBand_Label;
                    cmbSstPhStBand.DataSource = shortTime.BandsLabelList;
                    cmbSstPhStBand.SelectedItem = stBand;
                    cmbSstPhStBand.Enabled = chkShortTime.Checked;
                }
                // The I2t combo and its label appear only when the library flags I2t for this trip
                // ID; otherwise both are hidden and the combo is disabled.
                if (shortTime.I2t)
                {
                    string l2t = etaplvcb.etLvcb.SstPhSTI2t;
                    // The I2t choices are the values of Helper.I2tTypes_Dict, and the stored
                    // SstPhSTI2t text is selected from among them.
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
            // Instantaneous has a pickup setting only; there is no band or I2t control for it
            // here.
            if (instan.Avail)
            {
                DiscreteContinuous inPkType = instan.PkupType;
                if (inPkType == DiscreteContinuous.Continuous)
                {
                    updownSstPhInstPk.Visible = true;
                    cmbSstPhInstnPK.Visible = false;
                    updownSstPhInstPk.DecimalPlaces = 2;
                    updownSstPhInstPk.Maximum = ((decimal)(float)instan.PkupsRange.Max);
                    updownSstPhInstPk.Minimum = ((decimal)(float)instan.PkupsRange.Min);
                    updownSstPhInstPk.Value = (decimal.TryParse(etaplvcb.etLvcb.SstPhInstPickup, out checkValue)) ? Math.Min(updownSstPhInstPk.Maximum, Math.Max(updownSstPhInstPk.Minimum, checkValue)) : (decimal)(float)instan.PkupsRange.Min;
                    updownSstPhInstPk.Increment = ((decimal)(float)instan.PkupsRange.Step);
                    updownSstPhInstPk.Enabled = chkINSTN.Checked;
                }
                else
                {
                    updownSstPhInstPk.Visible = false;
                    cmbSstPhInstnPK.Visible = true;
                    string inpk = etaplvcb.etLvcb.SstPhInstPickup_Label;
                    cmbSstPhInstnPK.DataSource = instan.PkupsLabelList;
                    cmbSstPhInstnPK.SelectedItem = inpk;
                    cmbSstPhInstnPK.Enabled = chkINSTN.Checked;
                }
            }
            // Ground has pickup, band and I2t settings laid out like short time, but its spin
            // boxes get Increment before Value.
            if (ground.Avail)
            {
                DiscreteContinuous grdPkType = ground.PkupType;
                if (grdPkType == DiscreteContinuous.Continuous)
                {
                    updownSstGrdPk.Visible = true;
                    cmbSstGrdPk.Visible = false;
                    updownSstGrdPk.DecimalPlaces = 2;
                    updownSstGrdPk.Maximum = ((decimal)(float)ground.PkupsRange.Max);
                    updownSstGrdPk.Minimum = ((decimal)(float)ground.PkupsRange.Min);
                    updownSstGrdPk.Increment = ((decimal)(float)ground.PkupsRange.Step);
                    updownSstGrdPk.Value = (decimal.TryParse(etaplvcb.etLvcb.SstGrdPickup, out checkValue)) ? Math.Min(updownSstGrdPk.Maximum, Math.Max(updownSstGrdPk.Minimum, checkValue)) : (decimal)(float)ground.PkupsRange.Min;
                    updownSstGrdPk.Enabled = chkSstGrd.Checked;
                }
                else
                {
                    updownSstGrdPk.Visible = false;
                    cmbSstGrdPk.Visible = true;
                    string grpk = etaplvcb.etLvcb.SstGrdPickup_Label;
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
                    updownSstGrdBand.Value = (decimal.TryParse(etaplvcb.etLvcb.SstGrdBand, out checkValue)) ?
                        Math.Min(updownSstGrdBand.Maximum, Math.Max(updownSstGrdBand.Minimum, checkValue)) : (decimal)(float)ground.BandsRange.Min;
                    updownSstGrdBand.Enabled = chkSstGrd.Checked;
                }
                else
                {
                    updownSstGrdBand.Visible = false;
                    cmbSstGrdBand.Visible = true;
                    // The stored ground band label is read from the control's m_ezLVCB record, not
                    // from the etaplvcb argument used everywhere else in this method.
                    string grdBand = m_ezLVCB.etLvcb.SstGrdBand_Label;
                    cmbSstGrdBand.DataSource = ground.BandsLabelList;
                    // The first label in the list is selected first, and then the stored label is
                    // applied over it.
                    cmbSstGrdBand.SelectedItem = ground.BandsLabelList.Cast<string>().FirstOrDefault();
                    cmbSstGrdBand.SelectedItem = grdBand;
                    cmbSstGrdBand.Enabled = chkSstGrd.Checked;
                }
                if (ground.I2t)
                {
                    string build = etaplvcb.etLvcb.SstGrdI2t;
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
        /// Handles a new solid-state model: the ID list is rebuilt for the model, then the rating
        /// plug for the resulting trip ID, then the phase function and its group box. The four
        /// checkbox states are then written back to the record.
        /// </summary>
        public void TripDevSSTModelChanged(string model)
        {
            SetTripDevSSTID(model);
            // GetTripID is called after SetTripDevSSTID, so the rating plug is looked up for the
            // ID chosen in that step.
            SetTripDevSSTRatigPlug(GetTripID());
            SetTripDevSSTFunction(FunctionType.PHASE);
            SetSSTFunctionGB(FunctionType.PHASE);

            // save checkbox states to model
            m_ezLVCB.etLvcb.SstGrd = chkSstGrd.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
            // CheckState.Checked becomes "1"; both Unchecked and Indeterminate become "0", because
            // only the lowercased name "checked" matches.
            m_ezLVCB.etLvcb.SstPhInst = chkINSTN.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
            m_ezLVCB.etLvcb.SstPhLT = chkLongTime.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
            m_ezLVCB.etLvcb.SstPhST = chkShortTime.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
        }

        /// <summary>
        /// Handles a new solid-state manufacturer by starting the same cascade one level higher, at
        /// the model list; the checkbox flags are again saved after the cascade has run.
        /// </summary>
        public void TripDevSSTMfrChanged(string mfr)
        {
            SetTripDevSSTModel(mfr);
            // Each step receives a value read after the previous step has run, so the order mfr,
            // model, ID, plug, function must be kept.
            SetTripDevSSTID(GetTripModel());
            SetTripDevSSTRatigPlug(GetTripID());
            SetTripDevSSTFunction(FunctionType.PHASE);
            SetSSTFunctionGB(FunctionType.PHASE);

            // save checkbox states to model
            m_ezLVCB.etLvcb.SstGrd = chkSstGrd.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
            m_ezLVCB.etLvcb.SstPhInst = chkINSTN.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
            m_ezLVCB.etLvcb.SstPhLT = chkLongTime.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
            m_ezLVCB.etLvcb.SstPhST = chkShortTime.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
        }

        /// <summary>
        /// Handles a new solid-state trip ID by starting the cascade at the rating plug, then
        /// saving the checkbox flags.
        /// </summary>
        public void TripDevSSTIDChanged(string id)
        {
            SetTripDevSSTRatigPlug(id);
            SetTripDevSSTFunction(FunctionType.PHASE);
            SetSSTFunctionGB(FunctionType.PHASE);

            // save checkbox states to model
            m_ezLVCB.etLvcb.SstGrd = chkSstGrd.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
            m_ezLVCB.etLvcb.SstPhInst = chkINSTN.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
            m_ezLVCB.etLvcb.SstPhLT = chkLongTime.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
            m_ezLVCB.etLvcb.SstPhST = chkShortTime.CheckState.ToString().ToLower().Equals("checked") ? "1" : "0";
        }

        #region "Electro Mec"
        /// <summary>
        /// Rebuilds the whole electro-mechanical chain from the manufacturer list down to the phase
        /// settings group box. Each step is called with a value read after the step before it has
        /// filled its grid cell, so the calls cannot be reordered.
        /// </summary>
        public void TripDevEMCellChanged()
        {

            SetTripDevEMMfr();
            SetTripDevEMModel(GetTripMfr());
            SetTripDevEMID(GetTripModel());
            SetTripDevEMFunction(FunctionType.PHASE);
            SetEMFunctionGB(FunctionType.PHASE);

        }

        /// <summary>
        /// Fills grid cell (3,2) with the electro-mechanical manufacturer list and selects its
        /// first entry.
        /// </summary>
        public void SetTripDevEMMfr()
        {

            StringCollection mfrList = lvcbMapping.TripDevEMMfr();

            // Row 3 holds the trip device selectors: column 2 manufacturer, 3 model, 4 ID and 6
            // function.
            gridControl1.Model[3, 2].ChoiceList = mfrList;
            // FirstOrDefault gives null when the list is empty, so the cell text and the stored
            // manufacturer are then null.
            gridControl1.Model[3, 2].Text = Helper.ConvertCollectionToStringList(mfrList).FirstOrDefault();
            // The grid is filled even without a loaded breaker record; the value is copied into
            // the record only when m_ezLVCB exists.
            if (m_ezLVCB != null)
            {
                m_ezLVCB.etLvcb.TripDeviceMFR = gridControl1.Model[3, 2].Text;
            }


        }

        /// <summary>
        /// fill model combox from LVCB protection device
        /// </summary>
        /// <param name="mfr"></param>
        public void SetTripDevEMModel(string mfr)
        {


            // Lists the models for the given manufacturer; the first one becomes the cell text
            // and, when a record is loaded, the stored TripDeviceModel.
            StringCollection modelList = lvcbMapping.TripDevEMModel(mfr);

            gridControl1.Model[3, 3].ChoiceList = modelList;
            gridControl1.Model[3, 3].Text = Helper.ConvertCollectionToStringList(modelList).FirstOrDefault();
            if (m_ezLVCB != null)
            {
                m_ezLVCB.etLvcb.TripDeviceModel = gridControl1.Model[3, 3].Text;
            }


        }

        /// <summary>
        /// fill id combox from LVCB protection device
        /// </summary>
        /// <param name="model"></param>
        public void SetTripDevEMID(string model)
        {


            // Lists the trip IDs for the given model; the first one becomes the cell text.
            StringCollection idList = lvcbMapping.TripDevEMID(model);

            gridControl1.Model[3, 4].ChoiceList = idList;
            gridControl1.Model[3, 4].Text = Helper.ConvertCollectionToStringList(idList).FirstOrDefault();
            if (m_ezLVCB != null)
            {
                // The chosen ID is stored as TripDeviceSizeID, which SetTripDevSolidState later
                // reads as its trip ID.
                m_ezLVCB.etLvcb.TripDeviceSizeID = gridControl1.Model[3, 4].Text;


            }


        }
        /// <summary>
        /// fill function combox from LVCB protection device
        /// </summary>
        /// <param name="functype"></param>
        public void SetTripDevEMFunction(FunctionType functype)
        {
            // Cell (3,6) always receives the phase entry of Helper.FunctionType_Dict, and the
            // record's TripDeviceFunction is set to the same text.
            gridControl1.Model[3, 6].Text = Helper.FunctionType_Dict[FunctionType.PHASE];
            if (m_ezLVCB != null)
            {
                m_ezLVCB.TripDeviceFunction = gridControl1.Model[3, 6].Text;
            }

        }

        // EM Function GB
        public void SetEMFunctionGB(FunctionType functype)
        {

            // The electro-mechanical settings are loaded for the current trip ID before the group
            // box is shown.
            SetTripDevElectroMechnic(GetTripID());
            // gbTripSettingEM is made visible through GroupBoxVisible only for the phase function.
            if (functype == FunctionType.PHASE)
            {
                GroupBoxVisible(gbTripSettingEM);
            }


        }

        /// <summary>
        /// Sets up the electro-mechanical panels from library data for tripID, using library
        /// defaults instead of stored values. Pickups and bands start at the range minimum or the
        /// first label, and checkboxes follow availability alone.
        /// </summary>
        private void SetTripDevElectroMechnic(string tripID)
        {
            // An empty trip ID disables the three group boxes and returns before any library
            // lookup.
            if (string.IsNullOrEmpty(tripID))
            {
                gbEmLt.Enabled = false;
                gbEmSt.Enabled = false;
                gbEmInsts.Enabled = false;
                return;
            }

            // The trip type is set to LTD_ElectroMechanical before the function data is read.
            SetTripTypeFunction(LVCBTripDevType.LTD_ElectroMechanical);


            // Unlike the solid-state path, these results are used without a null check.
            var longTime = lvcbMapping.EtapLibData.GetLongTimeTripEM(tripID);
            var shortTime = lvcbMapping.EtapLibData.GetShortTimeTripEM(tripID);
            var instan = lvcbMapping.EtapLibData.GetInstantaneousTripEM(tripID);

            // Each checkbox is checked exactly when the library reports its function as available,
            // and its group box is enabled to match.
            chkEmLt.Checked = longTime.Avail;
            chkEmSt.Checked = shortTime.Avail;
            chkEmInsts.Checked = instan.Avail;
            // The short-time I2t combo and label22 are always hidden for electro-mechanical
            // devices.
            cmbEmStL2t.Visible = false;
            label22.Visible = false;
            gbEmLt.Enabled = (chkEmLt.Checked ? true : false);
            gbEmSt.Enabled = (chkEmSt.Checked ? true : false);
            gbEmInsts.Enabled = (chkEmInsts.Checked ? true : false);

            // Unavailable functions get a disabled checkbox and a cleared group.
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

                // Exactly one of the spin box and the combo box is visible, depending on whether
                // the long-time pickup is Continuous.
                updownEmLtPk.Visible = (longTime.PkupType == DraleLix.DiscreteContinuous.Continuous);
                cmbEmLtPk.Visible = (longTime.PkupType != DraleLix.DiscreteContinuous.Continuous);
                if (longTime.PkupType == DraleLix.DiscreteContinuous.Continuous)
                {
                    updownEmLtPk.DecimalPlaces = 2;
                    updownEmLtPk.Maximum = Convert.ToDecimal(longTime.PkupsRange.Max);
                    updownEmLtPk.Minimum = Convert.ToDecimal(longTime.PkupsRange.Min);
                    // Value is set only after Maximum and Minimum, so the range minimum lies
                    // inside the limits in force when it is assigned.
                    updownEmLtPk.Value = Convert.ToDecimal(longTime.PkupsRange.Min);
                    updownEmLtPk.Increment = Convert.ToDecimal(longTime.PkupsRange.Step);
                }
                else
                {
                    cmbEmLtPk.DataSource = longTime.PkupsLabelList;
                    // The first label is selected, or null when the label list is empty.
                    cmbEmLtPk.SelectedItem = longTime.PkupsLabelList.Cast<string>().FirstOrDefault();
                }

                // The long-time band is always a combo box of labels; BandType is not checked for
                // it.
                cmbEmLtBand.Visible = true;
                cmbEmLtBand.DataSource = longTime.BandsLabelList;
                cmbEmLtBand.SelectedItem = longTime.BandsLabelList.Cast<string>().FirstOrDefault();
            }

            // short time
            if (shortTime.Avail)
            {
                // Short time switches both pickup and band between spin box and combo box, each by
                // its own Continuous flag.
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

                // Continuous band: the spin box starts at the band range minimum with the library
                // step; otherwise the first band label is selected.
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

                // Instantaneous has only a pickup control, chosen the same way as the long-time
                // pickup.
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


        #endregion
        #region "Set EM Trip"

        /// <summary>
        /// Refreshes the manufacturer choices while keeping a known value: the cell text changes
        /// only when mfr is in the list, and the record is not updated here.
        /// </summary>
        public void SetTripDevEMMfr(string mfr)
        {

            var mfrList = lvcbMapping.TripDevEMMfr();

            gridControl1.Model[3, 2].ChoiceList = mfrList;
            // StringCollection.Contains needs an exact, case-sensitive match; a null or unknown
            // mfr leaves the cell text as it was.
            if (mfrList.Contains(mfr))
            {
                gridControl1.Model[3, 2].Text = mfr;
            }

        }

        /// <summary>
        /// fill model combox from LVCB protection device
        /// </summary>
        /// <param name="mfr"></param>
        /// <param name="model"></param>
        public void SetTripDevEMModel(string mfr, string model)
        {
            // Rebuilds the model choices for mfr, and puts model into cell (3,3) only when that
            // list contains it.
            var modelList = lvcbMapping.TripDevEMModel(mfr);
            gridControl1.Model[3, 3].ChoiceList = modelList;

            if (modelList.Contains(model))
            {
                gridControl1.Model[3, 3].Text = model;
            }
        }

        /// <summary>
        /// fill id combox from LVCB protection device
        /// </summary>
        /// <param name="model"></param>
        /// <param name="id"></param>
        public void SetTripDevEMID(string model, string id)
        {
            // Rebuilds the ID choices for model and selects id only on an exact match; otherwise
            // the previous cell text stays.
            var idList = lvcbMapping.TripDevEMID(model);
            gridControl1.Model[3, 4].ChoiceList = idList;

            if (idList.Contains(id))
            {
                gridControl1.Model[3, 4].Text = id;
            }


        }

        /// <summary>
        /// Loads the electro-mechanical settings from a breaker record instead of a trip ID, then
        /// always shows gbTripSettingEM with no function-type test.
        /// </summary>
        public void SetEMFunctionGB(EZLvcb etaplvcb)
        {
            SetTripDevElectroMechnic(etaplvcb);
            GroupBoxVisible(gbTripSettingEM);
        }
        #endregion
    }
}

/*
 * Refreshes the breaker-settings part of the control whenever the user picks a row in the breaker
 * grid, and provides the routines that blank every trip-setting group and grid for ETAP imports.
 * On a selection change, all trip panels and grid cells are first reset through EtapDataNotFound.
 * The selected row's name is then used to fetch the device object, auto-map it once per name, and
 * fill a two-column settings table. Finally the trip-device dropdowns are set in manufacturer,
 * model and size order for the device's trip type. The dropdown handler at the end records a combo
 * cell's text in previousDropBoxValue, which the selection handler resets to empty.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using Syncfusion.Windows.Forms.Grid;
using System.Collections.Generic;
namespace IxnoVex
{
    public partial class LVCBCtrl : UserControl
    {
        /// <summary>
        /// Fires when the selection in the breaker grid changes; the sender must be that
        /// DataGridView. Shared state is touched throughout: previous, previousDropBoxValue,
        /// m_ezLVCB, lvcbMapping and lvcbMappedAlready.
        /// </summary>
        private void dgvLVCBEZ_SelectionChanged(object sender, EventArgs e) {
            // clear the previous data
            previous.Clear();
            // previousDropBoxValue is filled by gridControl1_CurrentCellShowingDropDown, so a
            // value recorded for the old row is dropped here.
            previousDropBoxValue = string.Empty;
            // The trip-setting group boxes are hidden so nothing from the previously selected
            // breaker stays on screen while the new one loads.
            gbSstPh.Visible = false;
            gbSSTGrn.Visible = false;
            gptripSettingMCP.Visible = false;
            gbTripSettingTM.Visible = false;
            gbTripSettingEM.Visible = false;
            // Every trip group and grid is blanked before any lookup. A row whose name is not
            // found therefore leaves the panels empty rather than showing stale values.
            EtapDataNotFound();
            DataGridView _dgvLVCB = sender as DataGridView;
            if (_dgvLVCB.SelectedRows == null)
                return;
            // With more than one row selected, the settings grid is emptied and nothing is loaded.
            if (_dgvLVCB.SelectedRows.Count < 0 || _dgvLVCB.SelectedRows.Count > 1) {
                dgvLVCBSettings.Columns.Clear();
                return;
            }
            if (_dgvLVCB.SelectedRows.Count == 1) {
                // clean out the dgvLVCB settings after selecting another row
                dgvLVCBSettings.Columns.Clear();
                // sender is the dgvLVCB
                DataGridViewSelectedRowCollection _rows = _dgvLVCB.SelectedRows;
                // DataBoundItem is only a DataRowView when the grid is bound to a DataTable or
                // DataView; the row is then read through its underlying DataRow.
                DataRowView _drw = _rows[0].DataBoundItem as DataRowView;
                // the data row is the row in datatable the is the selected row in datagridview
                DataRow _dr = _drw.Row;
                // The ninth column (index 8) of the bound row holds the breaker name, which is
                // used as the key into LvcbHash and AllDevices.
                string _lvcbName = _dr.ItemArray[8].ToString();
                // the LVCB name should match the key in the hash
                if (LvcbHash.ContainsKey(_lvcbName)) {
                    // The device object is fetched from AllDevices by the same name and cast to
                    // EZLvcb, so the entry stored under that name must be an EZLvcb.
                    m_ezLVCB = (EZLvcb)AllDevices[_lvcbName];
                    // lvcbMappedAlready makes the auto-mapping below run at most once per breaker
                    // name. Later selections of the same row reuse the values already stored on
                    // m_ezLVCB.
                    if (!lvcbMappedAlready.Contains(_lvcbName)) {
                        if (IsDeviceDataNeededFromAutoMapping()) {
                            lvcbMapping = new LVCBAutoMapping(m_ezLVCB, data);
                            // The three strings are parsed with int.Parse, so any non-numeric or
                            // empty value throws FormatException here.
                            var computedSize = new[] { int.Parse(m_ezLVCB.RContCurren), int.Parse(m_ezLVCB.RDatPlug), int.Parse(m_ezLVCB.RDatSensor) };
                            // After an ascending sort the last element is the largest. For
                            // example, 800, 1200 and 1000 sort to 800, 1000, 1200, so ansiCurrent
                            // becomes "1200".
                            Array.Sort(computedSize);
                            m_ezLVCB.etLvcb.ansiCurrent = computedSize[2].ToString();
                        }
                        // The name is recorded even when no auto-mapping was needed, so the check
                        // above is skipped on the next selection either way.
                        lvcbMappedAlready.Add(_lvcbName);
                    }
                    DataTable dt = new DataTable();
                    dt.Columns.Add("Setting Name", typeof(string));
                    dt.Columns.Add("Setting Value", typeof(string));

                    // rowCount is the index of the next row to fill. Empty settings are skipped,
                    // so rows stay packed. If LTPU and LTPU Delay are empty but STPU is set, STPU
                    // lands in row 0.
                    int rowCount = 0;
                    // dgvLvcbSettings Must be updated after _lvcbMapping
                    if (!string.IsNullOrEmpty(m_ezLVCB.R_Dat_LTPU_Setting)) {
                        // A blank row is appended first; it is then filled by index, and rowCount
                        // advances only after the value column is written.
                        dt.Rows.Add(dt.NewRow());
                        dt.Rows[rowCount][0] = "LTPU";
                        dt.Rows[rowCount++][1] = m_ezLVCB.R_Dat_LTPU_Setting;
                    }
                    if (!string.IsNullOrEmpty(m_ezLVCB.R_Dat_LTPU_Ltband)) {
                        dt.Rows.Add(dt.NewRow());
                        dt.Rows[rowCount][0] = "LTPU Delay";
                        dt.Rows[rowCount++][1] = m_ezLVCB.R_Dat_LTPU_Ltband;
                    }
                    if (!string.IsNullOrEmpty(m_ezLVCB.R_Dat_STPU_Pickup)) {
                        dt.Rows.Add(dt.NewRow());
                        dt.Rows[rowCount][0] = "STPU";
                        dt.Rows[rowCount++][1] = m_ezLVCB.R_Dat_STPU_Pickup;
                    }
                    if (!string.IsNullOrEmpty(m_ezLVCB.S_Dat_STPU_Delay)) {
                        dt.Rows.Add(dt.NewRow());
                        dt.Rows[rowCount][0] = "STPU Delay";
                        dt.Rows[rowCount++][1] = m_ezLVCB.S_Dat_STPU_Delay;
                    }
                    if (!string.IsNullOrEmpty(m_ezLVCB.C_Dat_STUPU_I2t)) {
                        dt.Rows.Add(dt.NewRow());
                        dt.Rows[rowCount][0] = "STPU I2T";
                        dt.Rows[rowCount++][1] = m_ezLVCB.C_Dat_STUPU_I2t;
                    }
                    if (!string.IsNullOrEmpty(m_ezLVCB.R_Dat_Inst)) {
                        dt.Rows.Add(dt.NewRow());
                        dt.Rows[rowCount][0] = "Inst";
                        dt.Rows[rowCount++][1] = m_ezLVCB.R_Dat_Inst;
                    }
                    if (!string.IsNullOrEmpty(m_ezLVCB.R_Dat_GfPickup)) {
                        dt.Rows.Add(dt.NewRow());
                        dt.Rows[rowCount][0] = "Ground";
                        dt.Rows[rowCount++][1] = m_ezLVCB.R_Dat_GfPickup;
                    }
                    if (!string.IsNullOrEmpty(m_ezLVCB.S_Dat_GfDelay)) {
                        dt.Rows.Add(dt.NewRow());
                        dt.Rows[rowCount][0] = "Ground Delay";
                        dt.Rows[rowCount++][1] = m_ezLVCB.S_Dat_GfDelay;
                    }

                    // Binding the new table rebuilds the columns that were cleared when the row
                    // was selected.
                    dgvLVCBSettings.DataSource = dt;

                    if (m_ezLVCB != null) {
                        this.SetLVCBGridControl(m_ezLVCB);
                        this.SetGridControl1();
                        // SetTripDeviceType receives the type name before the null check below, so
                        // it is called even when the name is null.
                        SetTripDeviceType(this.m_ezLVCB.etLvcb.TripDeviceTypeName);

                        if (m_ezLVCB.etLvcb.TripDeviceTypeName == null)
                            return;
                        // The stored display name is turned back into an LVCBTripDevType by
                        // reverse lookup in Helper.LVCBTripDevDict. A name matching none of the
                        // four cases below falls to default and loads nothing.
                        var _tripType = Helper.LVCBTripDevDict.FindKeyFromValue(m_ezLVCB.etLvcb.TripDeviceTypeName);
                        switch (_tripType) {
                            case LVCBTripDevType.LTD_ElectroMechanical:
                                // Equals is called on each identifier, so TripDeviceMFR,
                                // TripDeviceModel and TripDeviceSizeID must be non-null here. If
                                // all three are empty, the dropdowns are set to their empty state
                                // and nothing else is loaded.
                                if (m_ezLVCB.etLvcb.TripDeviceMFR.Equals(string.Empty)
                                    && m_ezLVCB.etLvcb.TripDeviceModel.Equals(string.Empty)
                                    && m_ezLVCB.etLvcb.TripDeviceSizeID.Equals(string.Empty)) {
                                    this.SetTripDevEmpty();
                                    break;
                                }
                                // Manufacturer, model and size are set in this order, and each
                                // call is passed the value chosen one level up. Changing the order
                                // would fill a list before its parent value is set.
                                this.SetTripDevEMMfr(m_ezLVCB.etLvcb.TripDeviceMFR);
                                this.SetTripDevEMModel(m_ezLVCB.etLvcb.TripDeviceMFR, m_ezLVCB.etLvcb.TripDeviceModel);
                                this.SetTripDevEMID(m_ezLVCB.etLvcb.TripDeviceModel, m_ezLVCB.etLvcb.TripDeviceSizeID);
                                SetTripTypeFunction(LVCBTripDevType.LTD_ElectroMechanical);
                                // A device whose manufacturer, model and size are all known but
                                // which has no function yet defaults to "Phase". A partly
                                // specified device keeps an empty function.
                                if (string.IsNullOrEmpty(m_ezLVCB.TripDeviceFunction)
                                     && !string.IsNullOrEmpty(m_ezLVCB.etLvcb.TripDeviceMFR)
                                      && !string.IsNullOrEmpty(m_ezLVCB.etLvcb.TripDeviceModel)
                                       && !string.IsNullOrEmpty(m_ezLVCB.etLvcb.TripDeviceSizeID))
                                    m_ezLVCB.TripDeviceFunction = "Phase";
                                // Only a null function stops here. An empty string still goes on
                                // to the dictionary lookup.
                                if (m_ezLVCB.TripDeviceFunction == null)
                                    break;
                                this.SetTripDevEMFunction(Helper.FunctionType_Dict.FindKeyFromValue(m_ezLVCB.TripDeviceFunction));
                                this.SetTripDevEMFunction(Helper.FunctionType_Dict.FindKeyFromValue(m_ezLVCB.TripDeviceFunction));
                                // The EM function group is set from the whole device object rather
                                // than from the looked-up function key.
                                this.SetEMFunctionGB(m_ezLVCB);
                                break;
                            case LVCBTripDevType.LTD_MCP:
                                // The MCP branch follows the same empty check, cascade and "Phase"
                                // default as the electromechanical one.
                                if (m_ezLVCB.etLvcb.TripDeviceMFR.Equals(string.Empty)
                                    && m_ezLVCB.etLvcb.TripDeviceModel.Equals(string.Empty)
                                    && m_ezLVCB.etLvcb.TripDeviceSizeID.Equals(string.Empty)) {
                                    this.SetTripDevEmpty();
                                    break;
                                }
                                this.SetTripDevMCPMfr(m_ezLVCB.etLvcb.TripDeviceMFR);
                                this.SetTripDevMCPModel(m_ezLVCB.etLvcb.TripDeviceMFR, m_ezLVCB.etLvcb.TripDeviceModel);
                                this.SetTripDevMCPID(m_ezLVCB.etLvcb.TripDeviceModel, m_ezLVCB.etLvcb.TripDeviceSizeID);
                                SetTripTypeFunction(LVCBTripDevType.LTD_MCP);
                                if (string.IsNullOrEmpty(m_ezLVCB.TripDeviceFunction)
                                      && !string.IsNullOrEmpty(m_ezLVCB.etLvcb.TripDeviceMFR)
                                      && !string.IsNullOrEmpty(m_ezLVCB.etLvcb.TripDeviceModel)
                                      && !string.IsNullOrEmpty(m_ezLVCB.etLvcb.TripDeviceSizeID))
                                    m_ezLVCB.TripDeviceFunction = "Phase";

                                if (m_ezLVCB.TripDeviceFunction == null)
                                    break;
                                this.SetTripDevMCPFunction(Helper.FunctionType_Dict.FindKeyFromValue(m_ezLVCB.TripDeviceFunction));

                                // Unlike the electromechanical branch, the function key is looked
                                // up again and passed together with the device to build the MCP
                                // group.
                                this.SetMCPFunctionGB(Helper.FunctionType_Dict.FindKeyFromValue(m_ezLVCB.TripDeviceFunction), m_ezLVCB);
                                break;
                            case LVCBTripDevType.LTD_SolidState:

                                // For solid-state devices the rating plug is set after the size
                                // ID, because SetTripDevSSTRatigPlug is passed that size ID.
                                if (m_ezLVCB.etLvcb.TripDeviceMFR.Equals(string.Empty)
                                    && m_ezLVCB.etLvcb.TripDeviceModel.Equals(string.Empty)
                                    && m_ezLVCB.etLvcb.TripDeviceSizeID.Equals(string.Empty)) {
                                    this.SetTripDevEmpty();
                                    break;
                                }
                                this.SetTripDevSSTMfr(m_ezLVCB.etLvcb.TripDeviceMFR);
                                this.SetTripDevSSTModel(m_ezLVCB.etLvcb.TripDeviceMFR, m_ezLVCB.etLvcb.TripDeviceModel);
                                this.SetTripDevSSTID(
                                m_ezLVCB.etLvcb.TripDeviceModel, m_ezLVCB.etLvcb.TripDeviceSizeID); // device type and size id
                                this.SetTripDevSSTRatigPlug(m_ezLVCB.etLvcb.TripDeviceSizeID, m_ezLVCB.etLvcb.SstRatingPlug);
                                SetTripTypeFunction(LVCBTripDevType.LTD_SolidState); // set trip type dropbox items based on trip type selection
                                // Solid-state devices also need a rating plug before they default
                                // to "Phase".
                                if (string.IsNullOrEmpty(m_ezLVCB.TripDeviceFunction)
                                    && !string.IsNullOrEmpty(m_ezLVCB.etLvcb.TripDeviceMFR)
                                     && !string.IsNullOrEmpty(m_ezLVCB.etLvcb.TripDeviceModel)
                                      && !string.IsNullOrEmpty(m_ezLVCB.etLvcb.TripDeviceSizeID)
                                       && !string.IsNullOrEmpty(m_ezLVCB.etLvcb.TripDeviceMFR)
                                        && !string.IsNullOrEmpty(m_ezLVCB.etLvcb.SstRatingPlug))
                                    m_ezLVCB.TripDeviceFunction = "Phase";

                                if (m_ezLVCB.TripDeviceFunction == null)
                                    break;
                                // The function is resolved through GetFunctionType here instead of
                                // Helper.FunctionType_Dict, and the result is reused for both
                                // calls below.
                                var _mezLvcbFunction = GetFunctionType(m_ezLVCB.TripDeviceFunction);
                                this.SetTripDevSSTFunction(_mezLvcbFunction);
                                // if phase is NOT mapped already in automapping, auto map first

                                if (!lvcbMappedAlready.Contains(_lvcbName)) {
                                    this.SetSSTFunctionGB(_mezLvcbFunction);
                                }
                                else {
                                    this.SetSSTFunctionGB(_mezLvcbFunction, m_ezLVCB);
                                }
                                break;
                            case LVCBTripDevType.LTD_ThermalMagnetic:
                                // Thermal-magnetic devices count as empty when the manufacturer
                                // and model are empty; the size ID is not checked here.
                                if (m_ezLVCB.etLvcb.TripDeviceMFR.Equals(string.Empty)
                                    && m_ezLVCB.etLvcb.TripDeviceModel.Equals(string.Empty)) {
                                    this.SetTripDevEmpty();
                                    break;
                                }
                                this.SetTripDevTMMfr(m_ezLVCB.etLvcb.TripDeviceMFR);
                                this.SetTripDevTMModel(m_ezLVCB.etLvcb.TripDeviceMFR, m_ezLVCB.etLvcb.TripDeviceModel);
                                // different modal has different size ids
                                this.SetTripDevTMID(m_ezLVCB.etLvcb.TripDeviceModel, m_ezLVCB.etLvcb.TripDeviceSizeID);
                                SetTripTypeFunction(LVCBTripDevType.LTD_ThermalMagnetic);
                                if (string.IsNullOrEmpty(m_ezLVCB.TripDeviceFunction)
                                    && !string.IsNullOrEmpty(m_ezLVCB.etLvcb.TripDeviceMFR)
                                     && !string.IsNullOrEmpty(m_ezLVCB.etLvcb.TripDeviceModel)
                                      && !string.IsNullOrEmpty(m_ezLVCB.etLvcb.TripDeviceSizeID))
                                    m_ezLVCB.TripDeviceFunction = "Phase";

                                // The function dropdown and group are set only when a function
                                // exists, either stored or defaulted to "Phase" above.
                                if (m_ezLVCB.TripDeviceFunction != null) {
                                    this.SetTripDevTMFunction(Helper.FunctionType_Dict.FindKeyFromValue(m_ezLVCB.TripDeviceFunction));
                                    this.SetTMFunctionGB(Helper.FunctionType_Dict.FindKeyFromValue(m_ezLVCB.TripDeviceFunction), m_ezLVCB);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }


        // Below clear groups on the trip settings are for Etap Imports

        #region Clear Trip Setting Group
        private void ClearEtapSSTGroups() {
            // Solid-state trip settings are split into phase groups (long time, short time,
            // instantaneous) and a ground group, and both are blanked.
            ClearEtapPhaseGroups();
            ClearEtapGroundGroups();
        }
        private void ClearEtapGroundGroups() {
            ClearEtapGrdGroup();
        }
        public void ClearEtapPhaseGroups() {
            ClearEtapLTGroup();
            ClearEtapSTGroup();
            ClearEtapINSTGroup();
            ClearEtapINSTGroup();
        }

        public void ClearEtapLTGroup() {
            // Each Clear routine snapshots the matching child controls with ToList before looping.
            // Setting DataSource to null unbinds each combo box from its item list.
            IEnumerable<ComboBox> _lt_cboBoxes = gbSSTPHLT.Controls.OfType<ComboBox>().ToList();
            foreach (ComboBox _cbo in _lt_cboBoxes) {
                _cbo.DataSource = null;
            }

            IEnumerable<NumericUpDown> _lt_numupnDowns = gbSSTPHLT.Controls.OfType<NumericUpDown>().ToList();
            foreach (NumericUpDown _nup in _lt_numupnDowns) {
                // The order matters. Minimum is lowered first, then Maximum is pulled down to the
                // same value, and only then is Value set. Assigning -1 to Value while the range
                // was still, say, 0 to 100 would throw ArgumentOutOfRangeException.
                _nup.Minimum = -1;
                _nup.Maximum = -1;
                // With Minimum, Maximum and Value all at -1, the control is pinned to -1 and
                // cannot be spun to another value.
                _nup.Value = -1;
            }
        }
        public void ClearEtapSTGroup() {
            // Same blanking as the long-time group, applied to the short-time phase group box.
            IEnumerable<ComboBox> _st_cboBoxes = gbSSTPHST.Controls.OfType<ComboBox>().ToList();
            foreach (ComboBox _cbo in _st_cboBoxes) {
                _cbo.DataSource = null;
            }

            IEnumerable<NumericUpDown> _st_numupnDowns = gbSSTPHST.Controls.OfType<NumericUpDown>().ToList();
            foreach (NumericUpDown _nup in _st_numupnDowns) {
                _nup.Minimum = -1;
                _nup.Maximum = -1;
                _nup.Value = -1;
            }
        }

        public void ClearEtapINSTGroup() {
            // Same blanking, applied to the instantaneous phase group box.
            IEnumerable<ComboBox> _inst_cboBoxes = gbSSTPHINSTN.Controls.OfType<ComboBox>().ToList();
            foreach (ComboBox _cbo in _inst_cboBoxes) {
                _cbo.DataSource = null;
            }
            IEnumerable<NumericUpDown> _inst_numupDowns = gbSSTPHINSTN.Controls.OfType<NumericUpDown>().ToList();
            foreach (NumericUpDown _nup in _inst_numupDowns) {
                _nup.Minimum = -1;
                _nup.Maximum = -1;
                _nup.Value = -1;
            }

        }
        public void ClearEtapGrdGroup() {
            // Same blanking, applied to the solid-state ground group box.
            IEnumerable<ComboBox> _gd_cboBoxes = gbSSTGrn.Controls.OfType<ComboBox>().ToList();
            foreach (ComboBox _cbo in _gd_cboBoxes) {
                _cbo.DataSource = null;
            }
            IEnumerable<NumericUpDown> _gd_numupDowns = gbSSTGrn.Controls.OfType<NumericUpDown>().ToList();
            foreach (NumericUpDown _nup in _gd_numupDowns) {
                _nup.Minimum = -1;
                _nup.Maximum = -1;
                _nup.Value = -1;
            }

        }
        /// <summary>
        /// The electromechanical trip settings have long-time, short-time and instantaneous groups,
        /// with no ground group.
        /// </summary>
        public void ClearEtapEMGropus() {
            ClearEtapEMLTGroup();
            ClearEtapEMSTGroup();
            ClearEtapEMINSTGroup();
        }
        public void ClearEtapEMLTGroup() {
            IEnumerable<ComboBox> _lt_cboBoxes = gbEmLt.Controls.OfType<ComboBox>().ToList();
            foreach (ComboBox _cbo in _lt_cboBoxes) {
                _cbo.DataSource = null;
            }

            IEnumerable<NumericUpDown> _lt_numupnDowns = gbEmLt.Controls.OfType<NumericUpDown>().ToList();
            foreach (NumericUpDown _nup in _lt_numupnDowns) {
                _nup.Minimum = -1;
                _nup.Maximum = -1;
                _nup.Value = -1;
            }
        }
        public void ClearEtapEMSTGroup() {
            IEnumerable<ComboBox> _st_cboBoxes = gbEmSt.Controls.OfType<ComboBox>().ToList();
            foreach (ComboBox _cbo in _st_cboBoxes) {
                _cbo.DataSource = null;
            }

            IEnumerable<NumericUpDown> _st_numupnDowns = gbEmSt.Controls.OfType<NumericUpDown>().ToList();
            foreach (NumericUpDown _nup in _st_numupnDowns) {
                _nup.Minimum = -1;
                _nup.Maximum = -1;
                _nup.Value = -1;
            }
        }
        public void ClearEtapEMINSTGroup() {
            IEnumerable<ComboBox> _inst_cboBoxes = gbEmInsts.Controls.OfType<ComboBox>().ToList();
            foreach (ComboBox _cbo in _inst_cboBoxes) {
                _cbo.DataSource = null;
            }
            IEnumerable<NumericUpDown> _inst_numupDowns = gbEmInsts.Controls.OfType<NumericUpDown>().ToList();
            foreach (NumericUpDown _nup in _inst_numupDowns) {
                _nup.Minimum = -1;
                _nup.Maximum = -1;
                _nup.Value = -1;
                // Each check box directly inside gbTripSettingEM is unchecked on every pass of
                // this loop.
                IEnumerable<CheckBox> _cbo = gbTripSettingEM.Controls.OfType<CheckBox>().ToList();
                foreach (CheckBox _chk in _cbo) {
                    _chk.Checked = false;
                }
            }
        }
        /// <summary>
        /// Thermal-magnetic settings have a thermal group and a magnetic group, and both are
        /// blanked.
        /// </summary>
        public void ClearEtapTMGroups() {
            ClearEtapTMThermalGroup();
            ClearEtapTMMegnaticGroup();
        }

        public void ClearEtapTMThermalGroup() {
            IEnumerable<ComboBox> _inst_cboBoxes = gbTMThermal.Controls.OfType<ComboBox>().ToList();
            foreach (ComboBox _cbo in _inst_cboBoxes) {
                _cbo.DataSource = null;
            }
            IEnumerable<NumericUpDown> _inst_numupDowns = gbTMThermal.Controls.OfType<NumericUpDown>().ToList();
            foreach (NumericUpDown _nup in _inst_numupDowns) {
                _nup.Minimum = -1;
                _nup.Maximum = -1;
                _nup.Value = -1;
            }
        }
        public void ClearEtapTMMegnaticGroup() {
            IEnumerable<ComboBox> _inst_cboBoxes = gbTmMagnetic.Controls.OfType<ComboBox>().ToList();
            foreach (ComboBox _cbo in _inst_cboBoxes) {
                _cbo.DataSource = null;
            }
            IEnumerable<NumericUpDown> _inst_numupDowns = gbTmMagnetic.Controls.OfType<NumericUpDown>().ToList();
            foreach (NumericUpDown _nup in _inst_numupDowns) {
                _nup.Minimum = -1;
                _nup.Maximum = -1;
                _nup.Value = -1;
            }
        }
        /// <summary>
        /// MCP settings have only a magnetic group.
        /// </summary>
        public void ClearEtapMCPGroups() {
            ClearEtapMCPMagnaticGroup();
        }
        public void ClearEtapMCPMagnaticGroup() {
            IEnumerable<ComboBox> _inst_cboBoxes = gbMcpMagnetic.Controls.OfType<ComboBox>().ToList();
            foreach (ComboBox _cbo in _inst_cboBoxes) {
                _cbo.DataSource = null;
            }
            IEnumerable<NumericUpDown> _inst_numupDowns = gbMcpMagnetic.Controls.OfType<NumericUpDown>().ToList();
            foreach (NumericUpDown _nup in _inst_numupDowns) {
                _nup.Minimum = -1;
                _nup.Maximum = -1;
                _nup.Value = -1;
            }
            // The MCP magnetic group also holds text boxes, which are emptied in addition to the
            // combo and numeric controls.
            IEnumerable<TextBox> _inst_Texts = gbMcpMagnetic.Controls.OfType<TextBox>().ToList();
            foreach (TextBox _txt in _inst_Texts) {
                _txt.Text = string.Empty;
            }
        }
        private void ClearLVCBTrip() {
            // Row 3 of both grids holds the editable trip values. The inline notes name the
            // gridControlLVCB columns.
            GridModel _model = gridControlLVCB.Model;
            GridModel _gridModel = gridControl1.Model;

            // Each gridControlLVCB cell in row 3, columns 1 to 7, is emptied and made read-only,
            // so the user cannot type into it until it is set up again.
            _model[3, 1].Text = null; //Inst_I_MinPU
            _model[3, 1].ReadOnly = true;

            _model[3, 2].Text = null; //Inst_I_MaxPU
            _model[3, 2].ReadOnly = true;

            _model[3, 3].Text = null; //Inst_I_PU
            _model[3, 3].ReadOnly = true;

            // Dropdown cells lose their choice list as well as their text, so no stale options
            // remain selectable.
            _model[3, 4].ChoiceList = null; //Inst_T
            _model[3, 4].Text = null;
            _model[3, 4].ReadOnly = true;

            _model[3, 5].ChoiceList = null; //Inst_T1
            _model[3, 5].Text = null;
            _model[3, 5].ReadOnly = true;

            _model[3, 6].ChoiceList = null; //Inst_T2
            _model[3, 6].Text = null;
            _model[3, 6].ReadOnly = true;

            _model[3, 7].ChoiceList = null; //R_Rated Settings
            _model[3, 7].Text = null;
            _model[3, 7].ReadOnly = true;

            // In gridControl1, columns 1 to 6 of row 3 lose their choice lists and then their
            // text; ReadOnly is not changed for these cells.
            _gridModel[3, 1].ChoiceList = null;
            _gridModel[3, 2].ChoiceList = null;
            _gridModel[3, 3].ChoiceList = null;
            _gridModel[3, 4].ChoiceList = null;
            _gridModel[3, 5].ChoiceList = null;
            _gridModel[3, 6].ChoiceList = null;

            _gridModel[3, 1].Text = null;
            _gridModel[3, 2].Text = null;
            _gridModel[3, 3].Text = null;
            _gridModel[3, 4].Text = null;
            _gridModel[3, 5].Text = null;
            _gridModel[3, 6].Text = null;
        }
        /// <summary>
        /// Resets every ETAP-import trip display at once: the two grids plus the solid-state,
        /// electromechanical, thermal-magnetic and MCP groups. It runs at the start of each
        /// selection change.
        /// </summary>
        private void EtapDataNotFound() {
            // no data found in trip setting    
            ClearLVCBTrip();
            ClearEtapSSTGroups();
            ClearEtapEMGropus();
            ClearEtapTMGroups();
            ClearEtapMCPGroups();
        }


        #endregion

        /// <summary>
        /// Runs just before a gridControl1 dropdown opens and stores the cell's current text in
        /// previousDropBoxValue. The value shown before the user picks is therefore kept.
        /// </summary>
        private void gridControl1_CurrentCellShowingDropDown(object sender, GridCurrentCellShowingDropDownEventArgs e) {
            GridControl _gridControlEZ = sender as GridControl;
            if (_gridControlEZ == null)
                return;
            GridCurrentCell _currCell = _gridControlEZ.CurrentCell;
            // The cast assumes the current cell is a combo-box cell. Any other renderer type
            // throws InvalidCastException here.
            GridComboBoxCellRenderer _gridRendererdropBoxCell = (GridComboBoxCellRenderer)_currCell.Renderer;
            string _boxName = _gridRendererdropBoxCell.ControlText;
            previousDropBoxValue = _boxName;
        }


    }
}

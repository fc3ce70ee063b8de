/*
 * Copies edits from the trip-setting controls into the mapping entry held in m_Mapping_Dict for
 * the selected breaker, and copies one mapping onto several grid rows. Most handlers first check
 * that the selected key is in m_Mapping_Dict. They then set one TripProperty slot to a pair made
 * of the ETAP element name from Helper.EtapLVCBXmlElem_Dict and the control's value as text. Paste
 * builds a new PTWLVCB key for each selected grid row and stores a clone of the given ETapLVCB
 * under it. The MCP pickup box is clamped to its range when it loses focus, and the clamped text
 * is sent through the KeyUp handler.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

#endregion

#region Comments Using Directives

// INCLUDED NAMESPACES FROM ETAP API...

#endregion

namespace VelneNia
{
    public partial class LVCBUserControl : UserControl
    {
        #region Methods
        
        /// <summary>
        /// Stores the chosen electro-mechanical short-time band label. Nothing is written when no
        /// item is selected or the selected breaker has no mapping entry.
        /// </summary>
        private void cmbEmStBand_SelectedIndexChanged(object sender, EventArgs e) {
            ComboBox cmb = sender as ComboBox;
            if(cmb.SelectedItem!=null && m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
            {
                // The pair's key is the ETAP element name for the same label, so the stored entry
                // carries both the ETAP name and the chosen value.
                m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.ElectroMechSTBand_Label] = new KeyValuePair <string,string> (Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ElectroMechSTBand_Label],cmb.SelectedItem.ToString());

            }
        }

        private void cmbEmINSTNPk_SelectedIndexChanged(object sender, EventArgs e) {
            ComboBox cmb = sender as ComboBox;
            if (cmb.SelectedItem != null && m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
            {
                m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.ElectroMechInstPickup_Label] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ElectroMechInstPickup_Label], cmb.SelectedItem.ToString());

            }
        }

        private void cmbMcpMagneticTrip_SelectedIndexChanged(object sender, EventArgs e) {
            ComboBox cmb = sender as ComboBox;
            if (cmb.SelectedItem != null && m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
            {
                m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.McpPickup] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.McpPickup], cmb.SelectedItem.ToString());

            }
        }

        private void txtMcpMagneticTrip_KeyUp(object sender, KeyEventArgs e) {
            // The handler never reads e, so the Validating clamp can call it with a null
            // KeyEventArgs.
            TextBox txt = sender as TextBox;
            if (txt.Text != null && selectedPTWLVCB!=null && m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
            {
                // A key release updates the mapping. Text set from code does not raise KeyUp, so
                // the clamp in Validating calls this handler directly.
                m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.McpPickup] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.McpPickup], txt.Text.ToString());

            }
        }


        /// <summary>
        /// Has no body; the electro-mechanical I2t choice is stored by
        /// cmbEmStL2t_SelectionChangeCommitted.
        /// </summary>
        private void cmbEmStL2t_SelectedIndexChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Returns the entry for PtwLVCB typed as object; Paste takes an ETapLVCB and clones it for
        /// each target row.
        /// </summary>
        public object Copy()
        {
            return m_Mapping_Dict[PtwLVCB];
        }

        public void Paste(PTWLVCB ptw_lvcb, ETapLVCB etap_lvcb)
        {
            // Leaves everything unchanged when the grid is missing or no row is selected. This
            // also makes sure SelectedRows[0] exists for the reselect step at the end.
            if (dgvLVCBPTW == null || dgvLVCBPTW.SelectedRows == null || dgvLVCBPTW.SelectedRows.Count == 0)
            {
                return;
            }
            DataGridViewSelectedRowCollection selectedRows = dgvLVCBPTW.SelectedRows;
            foreach (DataGridViewRow dr in selectedRows)
            {
                // Rows are bound through a DataView. Column 1 holds the device ID and column 12
                // the integer occurrence index, which is unboxed with a direct int cast.
                DataRowView drv = dr.DataBoundItem as DataRowView;
                DataRow row = drv.Row;
                string relayid = row.ItemArray[1].ToString();
                PTWLVCB ptw = new PTWLVCB();
                int index = (int)row.ItemArray[12];
                // Finds the device whose function name equals the function combo's value and whose
                // device ID and index match this row. SingleOrDefault throws if more than one
                // device matches.
                var skmdev = SkmLvcbsForFunc.SingleOrDefault(r => r.ProtFunction.name == cmbFunctionType.SelectedValue.ToString() && r.DeviceID == relayid && r.IndexID == index);
                ptw.PtwDevName = skmdev.DeviceID;
                ptw.PtwFunction = skmdev.ProtFunction.name;
                ptw.PtwMfr = skmdev.ProtFunction.property[GetXmlElemName(LVCBCol.MFR)];
                ptw.PtwModel = GetPtwModelOnly(skmdev.ProtFunction.property[GetXmlElemName(LVCBCol.MODEL)]);
                // A separate Clone is stored for each row, so the pasted rows do not share the
                // instance that was passed in.
                ETapLVCB etap = (ETapLVCB)etap_lvcb.Clone();
                ptw.OccurID = index.ToString();
                // Indexer assignment adds a new entry or replaces one whose key already matches
                // this PTWLVCB.
                this.m_Mapping_Dict[ptw] = etap;
            }
            {
                // Deselecting and reselecting the first selected row raises the grid's selection
                // events again, so controls driven by them see the pasted entry. k is read before
                // the deselect changes SelectedRows.
                int k = dgvLVCBPTW.SelectedRows[0].Index;
                dgvLVCBPTW.Rows[k].Selected = false;
                dgvLVCBPTW.Rows[k].Selected = true;
            }
        }


        private void cmbSstPhStL2t_SelectedIndexChanged(object sender, EventArgs e) {
            ComboBox cmb = sender as ComboBox;
            // Uses GetItemText rather than ToString, so the stored value is the text the combo
            // shows for the item.
            if (cmb.SelectedItem != null && selectedPTWLVCB != null && m_Mapping_Dict.ContainsKey(selectedPTWLVCB)) {
                m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstPhSTI2t] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhSTI2t], cmb.GetItemText(cmb.SelectedItem));
            }
        }

        /// <summary>
        /// The range box holds "low-high", and an entry outside it is replaced by the nearer bound.
        /// For example, with "10-50", "70" becomes "50", "5" becomes "10", and so does "abc",
        /// because a failed TryParse sets vl to 0. An equal pair such as "10-10" or a range with no
        /// dash leaves the text unchanged. e.Cancel is never set, so focus always moves on.
        /// </summary>
        private void txtMcpMagneticTrip_Validating(object sender, CancelEventArgs e) {
            string addresses = txtMcpMagneticTripRange.Text;
            if (!string.IsNullOrEmpty(txtMcpMagneticTripRange.Text))
            {
                int vl = -1;
                int.TryParse(txtMcpMagneticTrip.Text.Trim(), out vl);
                // Split('-') takes the first two parts as bounds. "10-50" gives 10 and 50, but a
                // negative low such as "-5-10" splits into "", "5" and "10", giving bounds 0 and
                // 5.
                string[] range = addresses.Trim().Split('-');
                if (range.Count() > 1)
                {
                    int ylow = -1;
                    int yhigh = -1;
                    // The parts are not trimmed, but int.TryParse accepts leading and trailing
                    // spaces by default, so "10 - 50" still parses as 10 and 50.
                    int.TryParse(range[0], out ylow);
                    int.TryParse(range[1], out yhigh);
                    if (ylow != yhigh)
                    {
                        if (vl >= ylow && vl <= yhigh)
                        {
                            return;
                        }
                        else
                        {
                            txtMcpMagneticTrip.Text = (vl < ylow ? ylow : yhigh).ToString();
                            // Text set from code raises no KeyUp, so the clamped value reaches the
                            // mapping only through this direct call.
                            txtMcpMagneticTrip_KeyUp(txtMcpMagneticTrip, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Has no body, so the thermal-magnetic trip box is not range-checked.
        /// </summary>
        private void txtTmMagneticTrip_Validating(object sender, CancelEventArgs e){ }


        /// <summary>
        /// Only row 3 is handled: column 4 writes Interuptin and column 5 writes KV, both taken as
        /// the raw typed text. The edit is never rejected, and every other cell is ignored.
        /// </summary>
        private void gridControlLVCB_CurrentCellValidateString(object sender, Syncfusion.Windows.Forms.Grid.GridCurrentCellValidateStringEventArgs e)
        {
            // The current cell of the sending GridControl gives the row and column of the edit
            // being validated.
            Syncfusion.Windows.Forms.Grid.GridCurrentCell cell = (sender as Syncfusion.Windows.Forms.Grid.GridControl).CurrentCell;
            string s = e.Text;
            if (cell.ColIndex == 4 && cell.RowIndex == 3)
            {
                string fname = e.Text;
                // Unlike the control handlers, this looks up PtwLVCB rather than selectedPTWLVCB.
                if (m_Mapping_Dict.ContainsKey(this.PtwLVCB))
                {
                    this.m_Mapping_Dict[this.PtwLVCB].Interuptin = fname;
                }
            }
            if (cell.ColIndex == 5 && cell.RowIndex == 3)
            {
                string fname = e.Text;
                if (m_Mapping_Dict.ContainsKey(this.PtwLVCB))
                {
                    this.m_Mapping_Dict[this.PtwLVCB].KV = fname;
                }
            }
            return;
        }

        /// <summary>
        /// Has no body; the solid-state phase I2t value is stored by
        /// cmbSstPhStL2t_SelectedIndexChanged.
        /// </summary>
        private void cmbSstPhStL2t_SelectionChangeCommitted(object sender, EventArgs e) {

        }

        /// <summary>
        /// SelectionChangeCommitted fires only when the user commits a choice, not when code sets
        /// the selection, so filling the combo from code leaves the mapping untouched.
        /// </summary>
        private void cmbSstGrbL2t_SelectionChangeCommitted(object sender, EventArgs e) {
            ComboBox cmb = sender as ComboBox;
            if (cmb.SelectedItem != null && selectedPTWLVCB != null && m_Mapping_Dict.ContainsKey(selectedPTWLVCB)) {
                m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstGrdI2t] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstGrdI2t], cmb.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Stores the electro-mechanical short-time I2t choice as the selected item's ToString
        /// text.
        /// </summary>
        private void cmbEmStL2t_SelectionChangeCommitted(object sender, EventArgs e) {
            ComboBox cmb = sender as ComboBox;
            if (cmb.SelectedItem != null && m_Mapping_Dict.ContainsKey(selectedPTWLVCB)) {
                m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.ElectroMechSTL2T] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ElectroMechSTL2T], cmb.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// The solid-state flags are stored as the text of an Int16 that GetShortValueFromStr makes
        /// from "True" or "False". The electro-mechanical flags further down store "True" or
        /// "False" directly.
        /// </summary>
        private void chkLongTime_Click(object sender, EventArgs e) {
            if (chkLongTime != null && m_Mapping_Dict.ContainsKey(selectedPTWLVCB)) {
                Int16 i = GetShortValueFromStr(chkLongTime.Checked.ToString());
                this.m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstPhLT] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLT], i.ToString());
            }
        }

        /// <summary>
        /// Same conversion as the long-time box, written to the short-time phase slot.
        /// </summary>
        private void chkShortTime_Click(object sender, EventArgs e) {
            if (chkShortTime != null && m_Mapping_Dict.ContainsKey(selectedPTWLVCB)) {
                Int16 i = GetShortValueFromStr(chkShortTime.Checked.ToString());
                this.m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstPhST] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhST], i.ToString());
            }
        }

        /// <summary>
        /// Same conversion, written to the instantaneous phase slot.
        /// </summary>
        private void chkINSTN_Click(object sender, EventArgs e) {
            if (chkINSTN != null && m_Mapping_Dict.ContainsKey(selectedPTWLVCB)) {
                Int16 i = GetShortValueFromStr(chkINSTN.Checked.ToString());
                this.m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstPhInst] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhInst], i.ToString());
            }
        }

        private void chkMcpMagnetic_Click(object sender, EventArgs e) {
            if (chkMcpMagnetic != null) {
                m_Mapping_Dict.ContainsKey(selectedPTWLVCB);
            }
        }

        /// <summary>
        /// Stores Checked as "True" or "False" text, with no Int16 conversion.
        /// </summary>
        private void chkEmLt_Click(object sender, EventArgs e) {
            if (chkEmLt != null && m_Mapping_Dict.ContainsKey(selectedPTWLVCB)) {

                this.m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.ElectroMechLT] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ElectroMechLT], chkEmLt.Checked.ToString());
            }
        }

        /// <summary>
        /// Same as the long-time box, for the electro-mechanical short-time flag.
        /// </summary>
        private void chkEmSt_Click(object sender, EventArgs e) {
            if (chkEmSt != null && m_Mapping_Dict.ContainsKey(selectedPTWLVCB)) {                
                this.m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.ElectroMechST] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ElectroMechST], chkEmSt.Checked.ToString());
            }
        }

        /// <summary>
        /// Same as the long-time box, for the electro-mechanical instantaneous flag.
        /// </summary>
        private void chkEmInsts_Click(object sender, EventArgs e) {
            if (chkEmInsts != null && m_Mapping_Dict.ContainsKey(selectedPTWLVCB)) {
                this.m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.ElectroMechInst] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ElectroMechInst], chkEmInsts.Checked.ToString());
            }
        }

        /// <summary>
        /// Stores the solid-state ground flag as "True" or "False" text, unlike the Int16 text used
        /// for the phase flags.
        /// </summary>
        private void chkSstGrd_Click(object sender, EventArgs e) {
            if (chkSstGrd != null && m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
            {
                this.m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstGrd] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstGrd], chkSstGrd.Checked.ToString());
            }
        }

        /// <summary>
        /// Negative values are skipped. Value is a decimal and is stored as its ToString text under
        /// the current culture.
        /// </summary>
        private void updownSstGrdPk_ValueChanged(object sender, EventArgs e) {
            NumericUpDown n = sender as NumericUpDown;
            if (n.Value < 0) {
                return;
            }
            if (m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
                this.m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstGrdPickup] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstGrdPickup], n.Value.ToString());
        }

        /// <summary>
        /// Same rule as the ground pickup: negatives are skipped and the decimal text is stored
        /// under SstGrdBand.
        /// </summary>
        private void updownSstGrdBand_ValueChanged(object sender, EventArgs e) {
            NumericUpDown n = sender as NumericUpDown;
            if (n.Value < 0) {
                return;
            }
            if (m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
                this.m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstGrdBand] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstGrdBand], n.Value.ToString());
        }

        /// <summary>
        /// Writes the band label slot, which is separate from the numeric SstGrdBand slot that the
        /// up-down control fills.
        /// </summary>
        private void cmbSstGrdBand_SelectionChangeCommitted(object sender, EventArgs e) {
            ComboBox cmb = sender as ComboBox;
            if (cmb.SelectedItem != null && m_Mapping_Dict.ContainsKey(selectedPTWLVCB)) {
                m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstGrdBand_Label] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstGrdBand_Label], cmb.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Writes the pickup label slot, which is separate from the numeric SstGrdPickup slot.
        /// </summary>
        private void cmbSstGrdPk_SelectionChangeCommitted(object sender, EventArgs e) {
            ComboBox cmb = sender as ComboBox;
            if (cmb.SelectedItem != null && m_Mapping_Dict.ContainsKey(selectedPTWLVCB)) {
                m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstGrdPickup_Label] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstGrdPickup_Label], cmb.SelectedItem.ToString());
            }
        }

        #endregion

        private void cmbSstGrbL2t_SelectedIndexChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Follows the designer pattern: the components container is disposed only on an explicit
        /// dispose, while the base class is always called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Dispose all used resources
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




    }
}

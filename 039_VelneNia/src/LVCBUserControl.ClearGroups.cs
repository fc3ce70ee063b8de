/*
 * Resets and records the trip-setting inputs of the LVCB user control. The clear methods empty
 * each group box by unbinding its combo boxes and pinning its numeric up-downs to -1.
 * EtapDataNotFound runs all of them after resetting row 3 of two grids. The CheckedChanged
 * handlers pass their check box and its group box to Helper.ManageCheckGroupBox. The value and
 * selection handlers write each edit into m_Mapping_Dict under the entry for selectedPTWLVCB. They
 * ignore negative values and null selections, so the -1 and null that the clear methods leave
 * behind are not stored as settings.
 */
namespace VelneNia
{
    using Syncfusion.Windows.Forms.Grid;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public partial class LVCBUserControl : UserControl
    {
        #region GetPTWSetting

        private string GetPTWSettings()
        {
            StringBuilder sb = new StringBuilder();
            // Acts only when exactly one row of dgvLVCBPTW is selected. The bound item is cast to
            // DataRowView, and column 0 of its DataRow is read as the rating text; sRTB_TYPE and
            // sLVCB_RATING stay local to this block.
            if (dgvLVCBPTW.SelectedRows != null && dgvLVCBPTW.SelectedRows.Count == 1)
            {
                DataGridViewSelectedRowCollection SelectedRows = dgvLVCBPTW.SelectedRows;
                object sLVCB_TYPE = SelectedRows[0].DataBoundItem;
                DataRowView myRow = SelectedRows[0].DataBoundItem as DataRowView;
                DataRow dr = myRow.Row;
                string sLVCB_RATING = dr.ItemArray[0].ToString();
            }
            return(sb.ToString());
        }

        #endregion GetPTWSetting
        #region Clearfunc

        /// <summary>
        /// Clear all phase and ground groups in ETAP
        /// </summary>
        private void ClearEtapSSTGroups()
        {
            // Phase groups are cleared before the ground group; the two calls touch different
            // group boxes, so either order leaves the same state.
            ClearEtapPhaseGroups();
            ClearEtapGroundGroups();
        }

        /// <summary>
        /// Clear Ground group in ETAP
        /// </summary>
        private void ClearEtapGroundGroups()
        {
            ClearEtapGrdGroup();
        }

        /// <summary>
        /// Clear Phase group in ETAP
        /// </summary>
        public void ClearEtapPhaseGroups()
        {
            // Runs the LT, ST and INST phase resets; each one works on its own group box
            // (gbSSTPHLT, gbSSTPHST, gbSSTPHINSTN).
            ClearEtapLTGroup();
            ClearEtapSTGroup();
            ClearEtapINSTGroup();
            ClearEtapINSTGroup();
        }

        /// <summary>
        /// Clear data LT group for ETAP
        /// </summary>
        public void ClearEtapLTGroup()
        {
            // Only direct children of the group box are found by Controls.OfType, so a combo box
            // or up-down nested inside a panel within gbSSTPHLT is not reset. ToList takes a
            // snapshot before the loop changes anything.
            List<ComboBox> cbGrp = gbSSTPHLT.Controls.OfType<ComboBox>().ToList();
            foreach (ComboBox cb in cbGrp)
            {
                // Setting DataSource to null unbinds the list and empties the items. If this
                // raises SelectedIndexChanged, SelectedItem is null, and the handlers below skip
                // null selections, so nothing is written to m_Mapping_Dict.
                cb.DataSource = null;
            }
            List<NumericUpDown> numGrp = gbSSTPHLT.Controls.OfType<NumericUpDown>().ToList();
            foreach (NumericUpDown num in numGrp)
            {
                // The order matters. Minimum goes to -1 first, and then Maximum to -1. A control
                // at 0..100 with Value 5 becomes -1..100 and then -1..-1, and NumericUpDown clamps
                // Value to -1 when Maximum drops below it. Because both bounds are -1, the user
                // cannot pick another value until the ranges are set again. The -1 also trips the
                // Value < 0 guard in every ValueChanged handler.
                num.Minimum = -1;
                num.Maximum = -1;
                num.Value = -1;
            }
        }

        /// <summary>
        /// Clear data ST group for ETAP
        /// </summary>
        public void ClearEtapSTGroup()
        {
            // Same reset as ClearEtapLTGroup, applied to the combo boxes and up-downs directly
            // inside gbSSTPHST.
            List<ComboBox> cbGrp = gbSSTPHST.Controls.OfType<ComboBox>().ToList();
            foreach (ComboBox cb in cbGrp)
            {
                cb.DataSource = null;
            }
            List<NumericUpDown> numGrp = gbSSTPHST.Controls.OfType<NumericUpDown>().ToList();
            foreach (NumericUpDown num in numGrp)
            {
                num.Minimum = -1;
                num.Maximum = -1;
                num.Value = -1;
            }
        }

        /// <summary>
        /// Clear data INST group for ETAP
        /// </summary>
        public void ClearEtapINSTGroup()
        {
            // Same reset, applied to gbSSTPHINSTN, the group that chkINSTN_CheckedChanged enables
            // and disables.
            List<ComboBox> cbGrp = gbSSTPHINSTN.Controls.OfType<ComboBox>().ToList();
            foreach (ComboBox cb in cbGrp)
            {
                cb.DataSource = null;
            }
            List<NumericUpDown> numGrp = gbSSTPHINSTN.Controls.OfType<NumericUpDown>().ToList();
            foreach (NumericUpDown num in numGrp)
            {
                num.Minimum = -1;
                num.Maximum = -1;
                num.Value = -1;
            }
        }

        /// <summary>
        /// Clear data GRD(GFT) group for ETAP
        /// </summary>
        public void ClearEtapGrdGroup()
        {
            // Clears gbSSTGrn. The ground check box handler below manages gbSstGrdTime, so this is
            // a different group box from the one that handler toggles.
            List<ComboBox> cbGrp = gbSSTGrn.Controls.OfType<ComboBox>().ToList();
            foreach (ComboBox cb in cbGrp)
            {
                cb.DataSource = null;
            }
            List<NumericUpDown> numGrp = gbSSTGrn.Controls.OfType<NumericUpDown>().ToList();
            foreach (NumericUpDown num in numGrp)
            {
                num.Minimum = -1;
                num.Maximum = -1;
                num.Value = -1;
            }
        }

        /// <summary>
        /// Clear all EtapEN groups
        /// </summary>
        public void ClearEtapEMGropus()
        {
            // Resets the EM LT, ST and INST groups. Only the INST reset also unchecks the check
            // boxes of gbTripSettingEM.
            ClearEtapEMLTGroup();
            ClearEtapEMSTGroup();
            ClearEtapEMINSTGroup();
        }

        /// <summary>
        /// Clear data LT group for EtapEn
        /// </summary>
        public void ClearEtapEMLTGroup()
        {
            // Same combo box and up-down reset, applied to gbEmLt.
            List<ComboBox> cbGrp = gbEmLt.Controls.OfType<ComboBox>().ToList();
            foreach (ComboBox cb in cbGrp)
            {
                cb.DataSource = null;
            }
            List<NumericUpDown> numGrp = gbEmLt.Controls.OfType<NumericUpDown>().ToList();
            foreach (NumericUpDown num in numGrp)
            {
                num.Minimum = -1;
                num.Maximum = -1;
                num.Value = -1;
            }
        }

        /// <summary>
        /// Clear data ST group for ETapEM
        /// </summary>
        public void ClearEtapEMSTGroup()
        {
            // Same combo box and up-down reset, applied to gbEmSt.
            List<ComboBox> cbGrp = gbEmSt.Controls.OfType<ComboBox>().ToList();
            foreach (ComboBox cb in cbGrp)
            {
                cb.DataSource = null;
            }
            List<NumericUpDown> numGrp = gbEmSt.Controls.OfType<NumericUpDown>().ToList();
            foreach (NumericUpDown num in numGrp)
            {
                num.Minimum = -1;
                num.Maximum = -1;
                num.Value = -1;
            }
        }

        /// <summary>
        /// Clear data INST group for Etapen
        /// </summary>
        public void ClearEtapEMINSTGroup()
        {
            // Same combo box and up-down reset, applied to gbEmInsts.
            List<ComboBox> cbGrp = gbEmInsts.Controls.OfType<ComboBox>().ToList();
            foreach (ComboBox cb in cbGrp)
            {
                cb.DataSource = null;
            }
            List<NumericUpDown> numGrp = gbEmInsts.Controls.OfType<NumericUpDown>().ToList();
            foreach (NumericUpDown num in numGrp)
            {
                num.Minimum = -1;
                num.Maximum = -1;
                num.Value = -1;
            }
            // The check boxes come from gbTripSettingEM, not gbEmInsts. Unchecking raises
            // CheckedChanged for each box that was checked. For boxes wired to the handlers below,
            // that passes them to Helper.ManageCheckGroupBox with Checked false.
            List<CheckBox> chkGrp = gbTripSettingEM.Controls.OfType<CheckBox>().ToList();
            foreach (CheckBox chk in chkGrp)
            {
                chk.Checked = false;
            }
        }

        /// <summary>
        /// Clear Etap groups
        /// </summary>
        public void ClearEtapTMGroups()
        {
            // Thermal is cleared before magnetic; they use separate group boxes (gbTMThermal,
            // gbTmMagnetic).
            ClearEtapTMThermalGroup();
            ClearEtapTMMegnaticGroup();
        }

        /// <summary>
        /// Clear data Thermal groups for Etap
        /// </summary>
        public void ClearEtapTMThermalGroup()
        {
            // Same combo box and up-down reset, applied to gbTMThermal.
            List<ComboBox> cbGrp = gbTMThermal.Controls.OfType<ComboBox>().ToList();
            foreach (ComboBox cb in cbGrp)
            {
                cb.DataSource = null;
            }
            List<NumericUpDown> numGrp = gbTMThermal.Controls.OfType<NumericUpDown>().ToList();
            foreach (NumericUpDown num in numGrp)
            {
                num.Minimum = -1;
                num.Maximum = -1;
                num.Value = -1;
            }
        }

        /// <summary>
        /// Clear data Magnetic groups for Etap
        /// </summary>
        public void ClearEtapTMMegnaticGroup()
        {
            // Same combo box and up-down reset, applied to gbTmMagnetic.
            List<ComboBox> cbGrp = gbTmMagnetic.Controls.OfType<ComboBox>().ToList();
            foreach (ComboBox cb in cbGrp)
            {
                cb.DataSource = null;
            }
            List<NumericUpDown> numGrp = gbTmMagnetic.Controls.OfType<NumericUpDown>().ToList();
            foreach (NumericUpDown num in numGrp)
            {
                num.Minimum = -1;
                num.Maximum = -1;
                num.Value = -1;
            }
        }

        /// <summary>
        /// Clear data MCP groups for etap
        /// </summary>
        public void ClearEtapMCPGroups()
        {
            // The MCP family currently has only the magnetic group to reset.
            ClearEtapMCPMagnaticGroup();
        }

        /// <summary>
        /// Clear data MCP Megnatic group for etap
        /// </summary>
        public void ClearEtapMCPMagnaticGroup()
        {
            // Same combo box and up-down reset as the other groups, with a text box pass added at
            // the end.
            List<ComboBox> cbGrp = gbMcpMagnetic.Controls.OfType<ComboBox>().ToList();
            foreach (ComboBox cb in cbGrp)
            {
                cb.DataSource = null;
            }
            List<NumericUpDown> numGrp = gbMcpMagnetic.Controls.OfType<NumericUpDown>().ToList();
            foreach (NumericUpDown num in numGrp)
            {
                num.Minimum = -1;
                num.Maximum = -1;
                num.Value = -1;
            }
            // Text boxes in gbMcpMagnetic are set to string.Empty. A TextChanged handler still
            // fires on an empty string, because its only guard is Text != null.
            List<TextBox> txtGrp = gbMcpMagnetic.Controls.OfType<TextBox>().ToList();
            foreach (TextBox txt in txtGrp)
            {
                txt.Text = string.Empty;
            }
        }
        #endregion Clearfunc

        #region ClearWinformControls
        /// <summary>
        /// Clear Trip controls data
        /// </summary>
        private void ClearLVCBTrip()
        {
            // Row 3 of gridControlLVCB (columns 1 to 7) and row 3 of gridControlTripDev (columns 1
            // to 6) are reset through their grid models.
            GridModel ctrModel = gridControlLVCB.Model;
            GridModel CtrTripdev = gridControlTripDev.Model;
            // Clear PTW model
            ctrModel[3, 1].Text = null;
            ctrModel[3, 2].Text = null;
            ctrModel[3, 3].Text = null;
            // Columns 4 to 7 have their ChoiceList cleared as well as their Text, so no old
            // drop-down entries remain. Columns 1 to 3 only lose their Text.
            ctrModel[3, 4].ChoiceList = null;
            ctrModel[3, 4].Text = null;
            ctrModel[3, 5].ChoiceList = null;
            ctrModel[3, 5].Text = null;
            ctrModel[3, 6].ChoiceList = null;
            ctrModel[3, 6].Text = null;
            ctrModel[3, 7].ChoiceList = null;
            ctrModel[3, 7].Text = null;
            // Every trip-device cell in row 3 loses its ChoiceList first and its Text afterwards.
            CtrTripdev[3, 1].ChoiceList = null;
            CtrTripdev[3, 2].ChoiceList = null;
            CtrTripdev[3, 3].ChoiceList = null;
            CtrTripdev[3, 4].ChoiceList = null;
            CtrTripdev[3, 5].ChoiceList = null;
            CtrTripdev[3, 6].ChoiceList = null;
            CtrTripdev[3, 1].Text = null;
            CtrTripdev[3, 2].Text = null;
            CtrTripdev[3, 3].Text = null;
            CtrTripdev[3, 4].Text = null;
            CtrTripdev[3, 5].Text = null;
            CtrTripdev[3, 6].Text = null;
        }

        /// <summary>
        /// Used when no data is found. It resets the grid rows first, then the SST, EM, TM and MCP
        /// group families in that order. Each family only touches its own group boxes, except that
        /// the EM reset also unchecks the boxes in gbTripSettingEM.
        /// </summary>
        private void EtapDataNotFound()
        {
            //Clear Grid control
            ClearLVCBTrip();

            ClearEtapSSTGroups();

            ClearEtapEMGropus();

            ClearEtapTMGroups();

            ClearEtapMCPGroups();
        }

        #endregion ClearWinformControls

        #region Check sstgroups
            /// <summary>
            /// EM SHORT TIME CHECK EVENT
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void chkEmSt_CheckedChanged(object sender, EventArgs e)
            {
                // Depend on the value of [checked] - set groupbox's controls' enable property
                Helper.ManageCheckGroupBox((sender as CheckBox), gbEmSt);
            }

            /// <summary>
            /// INST NAME CHECK EVENT
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void chkINSTN_CheckedChanged(object sender, EventArgs e)
            {
                // Depend on the value of [checked] - set groupbox's controls' enable property
                Helper.ManageCheckGroupBox((sender as CheckBox), gbSSTPHINSTN);
            }

            /// <summary>
            /// LT
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void chkLongTime_CheckedChanged(object sender, EventArgs e)
            {
                //group the control
                Helper.ManageCheckGroupBox((sender as CheckBox), gbSSTPHLT);
            }

            /// <summary>
            /// EM - >TRIP SETTING >INST
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void chkEmInsts_CheckedChanged(object sender, EventArgs e)
            {
                // Each handler pairs one check box with one group box. sender is cast with as, so
                // the handler is meant only for CheckBox senders.
                Helper.ManageCheckGroupBox((sender as CheckBox), gbEmInsts);
            }

            /// <summary>
            /// EM-> TRIP SETTING ->LT
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void chkEmLt_CheckedChanged(object sender, EventArgs e)
            {
                // Toggles gbEmLt, the same group that ClearEtapEMLTGroup resets.
                Helper.ManageCheckGroupBox((sender as CheckBox), gbEmLt);
            }

            /// <summary>
            /// SST -> PHASE -> ST
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void chkShortTime_CheckedChanged(object sender, EventArgs e)
            {
                // Toggles gbSSTPHST, which ClearEtapSTGroup resets.
                Helper.ManageCheckGroupBox((sender as CheckBox), gbSSTPHST);
            }

            /// <summary>
            /// GRD SST
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void chkSstGrd_CheckedChanged(object sender, EventArgs e)
            {
                // Toggles gbSstGrdTime, not gbSSTGrn.
                Helper.ManageCheckGroupBox((sender as CheckBox), gbSstGrdTime);
            }

            #region TM TM section
            //MCP->TRIP SETTING->MAGNETIC
            private void chkMcpMagnetic_CheckedChanged(object sender, EventArgs e)
            {
                // Toggles gbMcpMagnetic, whose combo boxes, up-downs and text boxes
                // ClearEtapMCPMagnaticGroup resets.
                Helper.ManageCheckGroupBox((sender as CheckBox), gbMcpMagnetic);
            }
            private void chkTMThermal_CheckedChanged(object sender, EventArgs e)
            {
                // Toggles gbTMThermal.
                Helper.ManageCheckGroupBox((sender as CheckBox), gbTMThermal);
            }
            private void chkTmMagnetic_CheckedChanged(object sender, EventArgs e)
            {
                // Toggles gbTmMagnetic.
                Helper.ManageCheckGroupBox((sender as CheckBox), gbTmMagnetic);
            }
        #endregion
        #endregion Check event

        #region Data changed event

        #region [SST]
        /// <summary>
        /// Stores the LT pickup for the breaker in selectedPTWLVCB. Each TripProperty entry is a
        /// pair of the element name from Helper.EtapLVCBXmlElem_Dict and the value as text. For
        /// example, Value 1.5 is stored as the decimal's ToString, which depends on the current
        /// culture.
        /// </summary>
        private void updownSstLTPK_ValueChanged(object sender, EventArgs e)
        {
            //LT trip section - updown
            NumericUpDown num = sender as NumericUpDown;
            // Any negative value, including the -1 left by the clear methods, is ignored. This
            // keeps clearing from overwriting stored pickups.
            if (num.Value < 0)
            {
                return;
            }
            //m_Mapping_Dict update
            if (m_Mapping_Dict.ContainsKey(this.selectedPTWLVCB))
            {
                // The indexer assignment adds the key or replaces the old pair, so only the latest
                // edit is kept. If selectedPTWLVCB has no entry in m_Mapping_Dict, the edit is
                // dropped.
                m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstPhLTPickup] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLTPickup], num.Value.ToString());
                // Each pickup edit also refreshes the LT flag. chkLongTime.Checked becomes "True"
                // or "False", and GetShortValueFromStr turns that text into the short that is
                // stored.
                short LT = GetShortValueFromStr(this.chkLongTime.Checked.ToString());
                m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstPhLT] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLT], LT.ToString());
            }
        }

        /// <summary>
        /// Label handlers store the selected item's text, not its index. They run only when there
        /// is a selection, so the null selection left by a cleared DataSource is skipped.
        /// </summary>
        private void cmbSstLTPK_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //LT trip section - cmblabel
            ComboBox ckb = sender as ComboBox;
            if (ckb.SelectedItem != null)
            {
                if (m_Mapping_Dict.ContainsKey(this.selectedPTWLVCB))
                {
                    m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstPhLTPickup_Label] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLTPickup_Label], ckb.SelectedItem.ToString());
                    // As with the numeric pickup, the LT flag is rewritten from chkLongTime on
                    // every label change.
                    short LT = GetShortValueFromStr(this.chkLongTime.Checked.ToString());
                    m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstPhLT] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLT], LT.ToString());
                }
            }
        }

        /// <summary>
        /// Band edits store only the band value. Unlike the pickup handlers, they do not touch the
        /// LT flag.
        /// </summary>
        private void updownLTBand_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown num = sender as NumericUpDown;
            if (num.Value < 0)
            {
                return;
            }
            //m_Mapping_Dict update
            if (m_Mapping_Dict.ContainsKey(this.selectedPTWLVCB))
            {
                m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstPhLTBand] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLTBand], num.Value.ToString());
            }
        }

        /// <summary>
        /// Stores the ST pickup and refreshes the SstPhST flag from chkShortTime.
        /// </summary>
        private void updownSstPhSTPK_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown num = sender as NumericUpDown;
            if (num.Value < 0)
            {
                return;
            }
            //m_Mapping_Dict update
            if (m_Mapping_Dict.ContainsKey(this.selectedPTWLVCB))
            {
                m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstPhSTPickup] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhSTPickup], num.Value.ToString());
                short ST = GetShortValueFromStr(this.chkShortTime.Checked.ToString());
                m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstPhST] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhST], ST.ToString());
            }
        }

        /// <summary>
        /// Stores the ST band alone, with the same negative-value guard.
        /// </summary>
        private void updownSstPhStBand_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown num = sender as NumericUpDown;
            if (num.Value < 0)
            {
                return;
            }
            //m_Mapping_Dict update
            if (m_Mapping_Dict.ContainsKey(this.selectedPTWLVCB))
            {
                m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstPhSTBand] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhSTBand], num.Value.ToString());
            }
        }

        /// <summary>
        /// Stores the INST pickup and refreshes the SstPhInst flag from chkINSTN.
        /// </summary>
        private void updownSstPhInstPk_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown num = sender as NumericUpDown;
            if (num.Value < 0)
            {
                return;
            }
            //m_Mapping_Dict update
            if (m_Mapping_Dict.ContainsKey(this.selectedPTWLVCB))
            {
                m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstPhInstPickup] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhInstPickup], num.Value.ToString());
                short INST = GetShortValueFromStr(this.chkINSTN.Checked.ToString());
                m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstPhInst] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhInst], INST.ToString());
            }
        }

        /// <summary>
        /// Stores the LT band label; no flag is updated.
        /// </summary>
        private void cmbSstPhLtBand_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox ckb = sender as ComboBox;
            //m_Mapping_Dict update
            if (ckb.SelectedItem != null)
            {
                if (m_Mapping_Dict.ContainsKey(this.selectedPTWLVCB))
                {
                    m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstPhLTBand_Label] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLTBand_Label], ckb.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// Stores the ST pickup label and refreshes the SstPhST flag, matching the numeric ST
        /// pickup handler.
        /// </summary>
        private void cmbSstPhStPk_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox ckb = sender as ComboBox;
            if (ckb.SelectedItem != null)
            {
                if (m_Mapping_Dict.ContainsKey(this.selectedPTWLVCB))
                {
                    m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstPhSTPickup_Label] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhSTPickup_Label], ckb.SelectedItem.ToString());
                    short ST = GetShortValueFromStr(this.chkShortTime.Checked.ToString());
                    m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstPhST] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhST], ST.ToString());
                }
            }
        }

        /// <summary>
        /// Stores the ST band label only.
        /// </summary>
        private void cmbSstPhStBand_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox ckb = sender as ComboBox;
            if (ckb.SelectedItem != null)
            {
                if (m_Mapping_Dict.ContainsKey(this.selectedPTWLVCB))
                {
                    m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstPhSTBand_Label] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhSTBand_Label], ckb.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// Stores the INST pickup label and refreshes the SstPhInst flag from chkINSTN.
        /// </summary>
        private void cmbSstPhInstnPK_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox ckb = sender as ComboBox;
            if (ckb.SelectedItem != null)
            {
                if (m_Mapping_Dict.ContainsKey(this.selectedPTWLVCB))
                {
                    m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstPhInstPickup_Label] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhInstPickup_Label], ckb.SelectedItem.ToString());
                    short INST = GetShortValueFromStr(this.chkINSTN.Checked.ToString());
                    m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.SstPhInst] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhInst], INST.ToString());
                }
            }
        }

        #endregion [SST]
        #region[TM]

        /// <summary>
        /// TM handlers store the selection under its own key and set no enable flags.
        /// </summary>
        private void cmbTmThermalTrip_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox ckb = sender as ComboBox;
            if (ckb.SelectedItem != null)
            {
                if (m_Mapping_Dict.ContainsKey(this.selectedPTWLVCB))
                {
                    m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.ThermalMagThermalTrip] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ThermalMagThermalTrip], ckb.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// This and txtTmMagneticTrip_TextChanged both write the ThermalMagMagTrip key. Whichever
        /// control changed last decides the stored value.
        /// </summary>
        private void cmbTmMagneticTrip_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox ckb = sender as ComboBox;
            if (ckb.SelectedItem != null)
            {
                if (m_Mapping_Dict.ContainsKey(this.selectedPTWLVCB))
                {
                    m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.ThermalMagMagTrip] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ThermalMagMagTrip], ckb.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// Text is checked only for null, so an emptied box is still stored as an empty string
        /// under ThermalMagMagTrip.
        /// </summary>
        private void txtTmMagneticTrip_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb.Text != null)
            {
                if (m_Mapping_Dict.ContainsKey(this.selectedPTWLVCB))
                {
                    m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.ThermalMagMagTrip] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ThermalMagMagTrip], tb.Text.ToString());
                }
            }
        }

        #endregion [TM]
        #region [EN]
            /// <summary>
            /// EM handlers follow the SST pattern (skip negatives, store under selectedPTWLVCB) but
            /// write no enable flag.
            /// </summary>
            private void updownEmLtPk_ValueChanged(object sender, EventArgs e)
            {
                NumericUpDown num = sender as NumericUpDown;
                if (num.Value < 0)
                {
                    return;
                }
                //m_Mapping_Dict update
                if (m_Mapping_Dict.ContainsKey(this.selectedPTWLVCB))
                {
                    m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.ElectroMechLTPickup] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ElectroMechLTPickup], num.Value.ToString());
                }
            }

            /// <summary>
            /// Stores the EM ST pickup for the selected breaker.
            /// </summary>
            private void updownEmStPk_ValueChanged(object sender, EventArgs e)
            {
                NumericUpDown num = sender as NumericUpDown;
                if (num.Value < 0)
                {
                    return;
                }
                //m_Mapping_Dict update
                if (m_Mapping_Dict.ContainsKey(this.selectedPTWLVCB))
                {
                    m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.ElectroMechSTPickup] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ElectroMechSTPickup], num.Value.ToString());
                }
            }

            /// <summary>
            /// Stores the EM ST band for the selected breaker.
            /// </summary>
            private void updownEmStBand_ValueChanged(object sender, EventArgs e)
            {
                NumericUpDown num = sender as NumericUpDown;
                if (num.Value < 0)
                {
                    return;
                }
                //m_Mapping_Dict update
                if (m_Mapping_Dict.ContainsKey(this.selectedPTWLVCB))
                {
                    m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.ElectroMechSTBand] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ElectroMechSTBand], num.Value.ToString());
                }
            }

            /// <summary>
            /// Stores the EM INST pickup for the selected breaker.
            /// </summary>
            private void updownEmINSTNPk_ValueChanged(object sender, EventArgs e)
            {
                NumericUpDown num = sender as NumericUpDown;
                if (num.Value < 0)
                {
                    return;
                }
                //m_Mapping_Dict update
                if (m_Mapping_Dict.ContainsKey(this.selectedPTWLVCB))
                {
                    m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.ElectroMechInstPickup] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ElectroMechInstPickup], num.Value.ToString());
                }
            }

            /// <summary>
            /// Stores the text of the selected EM LT pickup label.
            /// </summary>
            private void cmbEmLtPk_SelectedIndexChanged(object sender, EventArgs e)
            {
                ComboBox cb = sender as ComboBox;
                if (cb.SelectedItem != null)
                {
                    if (m_Mapping_Dict.ContainsKey(this.selectedPTWLVCB))
                    {
                        m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.ElectroMechLTPickup_Label] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ElectroMechLTPickup_Label], cb.SelectedItem.ToString());
                    }
                }
            }

            /// <summary>
            /// Stores the text of the selected EM LT band label.
            /// </summary>
            private void cmbEmLtBand_SelectedIndexChanged(object sender, EventArgs e)
            {
                ComboBox cb = sender as ComboBox;
                if (cb.SelectedItem != null)
                {
                    if (m_Mapping_Dict.ContainsKey(this.selectedPTWLVCB))
                    {
                        m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.ElectroMechLTBand_Label] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ElectroMechLTBand_Label], cb.SelectedItem.ToString());
                    }
                }
            }

            /// <summary>
            /// Stores the text of the selected EM ST pickup label.
            /// </summary>
            private void cmbEmStPk_SelectedIndexChanged(object sender, EventArgs e)
            {
                ComboBox cb = sender as ComboBox;
                if (cb.SelectedItem != null)
                {
                    if (m_Mapping_Dict.ContainsKey(this.selectedPTWLVCB))
                    {
                        m_Mapping_Dict[selectedPTWLVCB].TripProperty[NorritixLVCBXmlElem.ElectroMechSTPickup_Label] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ElectroMechSTPickup_Label], cb.SelectedItem.ToString());
                    }
                }
            }
        #endregion [EN]
        #endregion Data changed event
    }
}

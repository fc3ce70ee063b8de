/*
 * Handles a selection closing in the breaker grid's drop-down cells and configures the solid-state
 * trip settings that follow from it. Row 3 of gridControl1 holds, by column, trip type,
 * manufacturer, model, size ID, rating plug and function. Each selection there is copied into
 * m_ezLVCB and sent to the handler for the current trip type. For solid-state trips the cells are
 * refilled as a chain: each step reads the cell the previous step wrote, so its choice list
 * depends on it. Library data for the chosen ID then decides which setting controls are enabled,
 * checked and visible. The stack previous and previousDropBoxValue carry the function panels
 * across Phase/Ground switches.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Specialized;

using DraleLix;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms;

namespace IxnoVex {
  public partial class LVCBCtrl : UserControl {

    /// <summary>
    /// Event handler for a grid combo cell closing its drop-down; only the grid's current cell is
    /// examined.
    /// </summary>
    private void gridControl1_CurrentCellCloseDropDown(object sender, PopupClosedEventArgs e) {
      GridControl obj = sender as GridControl;
      if (obj == null) {
        return;
      }

      if (m_ezLVCB == null) {
        return;
      }

      GridCurrentCell cc = obj.CurrentCell;
      int nrow = cc.RowIndex;
      int ncol = cc.ColIndex;

      // Only combo-box cells are handled; for any other renderer currentCtrlText stays null and
      // the method returns below.
      var gridcombo = cc.Renderer as GridComboBoxCellRenderer;
      string currentCtrlText = gridcombo != null ? gridcombo.ControlText : null;

      if (gridcombo == null) {
        return;
      }

      if (gridcombo.ControlText == string.Empty) {
        return;
      }

      // A value equal to the remembered previousDropBoxValue means no real change, so the marker
      // is reset to empty and nothing else runs.
      if (previousDropBoxValue == currentCtrlText) {
        previousDropBoxValue = string.Empty;
        return;
      }

      // Cell (3,6) is the function cell. When the remembered value is Ground or Phase, the panels
      // are swapped here and the method returns, so the row-3 switch below does not run for this
      // selection.
      if (nrow == 3 && ncol == 6) {
        if (previousDropBoxValue.Equals("Ground")) {
          // Pops must mirror the pushes in the Phase branch: LT was pushed last, so it comes off
          // first, then ST, then INSTN. The stack is then reset to hold only the Ground time box,
          // ready for the opposite switch.
          if (previous.Count > 0 && gridcombo.ControlText.Equals("Phase")) {

            gbSSTPHLT = previous.Pop() as GroupBox;
            gbSSTPHST = previous.Pop() as GroupBox;
            gbSSTPHINSTN = previous.Pop() as GroupBox;
            previous.Clear();
            previous.Push(gbSstGrdTime);
            previousDropBoxValue = string.Empty;
            GroupBoxVisible(gbSstPh);
            return;
          } else {
            previous.Clear();
            previous.Push(gbSstGrdTime);
            previousDropBoxValue = string.Empty;
            GroupBoxVisible(gbSstPh);

            return;
          }
        }
        if (previousDropBoxValue.Equals("Phase")) {
          // Restores the Ground time box, then saves the three phase boxes with LT on top,
          // matching the pop order in the Ground branch.
          if (previous.Count > 0 && gridcombo.ControlText.Equals("Ground")) {
            gbSstGrdTime = previous.Pop() as GroupBox;
            previous.Clear();
            previous.Push(gbSSTPHINSTN);
            previous.Push(gbSSTPHST);
            previous.Push(gbSSTPHLT);
            previousDropBoxValue = string.Empty;
            GroupBoxVisible(gbSSTGrn);
            return;
          } else {
            previous.Clear();
            previous.Push(gbSSTPHINSTN);
            previous.Push(gbSSTPHST);
            previous.Push(gbSSTPHLT);
            previousDropBoxValue = string.Empty;
            GroupBoxVisible(gbSSTGrn);
            return;
          }
        }
      }
      // Row 3 columns: 1 type, 2 manufacturer, 3 model, 4 size ID, 5 rating plug, 6 function.
      // Columns 2 to 6 look up the trip type from cell (3,1), not from the selection.
      if (nrow == 3) {
        switch (ncol) {
          case 1:
            // The key is found by reverse lookup of the display text in LVCBTripDevDict. A type
            // with no case below still has its name and cell text stored.
            m_ezLVCB.etLvcb.TripDeviceTypeName = currentCtrlText;
            LVCBTripDevType key = Helper.LVCBTripDevDict.FindKeyFromValue(currentCtrlText);
            gridControl1[3, 1].Text = currentCtrlText;
            switch (key) {
              case LVCBTripDevType.LTD_ElectroMechanical:
                // CTripALVENEX is "2" for electromechanical and MCP, "1" for thermal-magnetic and "0"
                // for solid-state. Any other type leaves it unchanged.
                m_ezLVCB.CTripALVENEX = "2";
                TripDevEMCellChanged();
                break;
              case LVCBTripDevType.LTD_MCP:
                m_ezLVCB.CTripALVENEX = "2";
                TripDevMCPCellChanged();
                break;
              case LVCBTripDevType.LTD_ThermalMagnetic:
                m_ezLVCB.CTripALVENEX = "1";
                TripDevTMCellChanged();
                break;
              case LVCBTripDevType.LTD_SolidState:
                m_ezLVCB.CTripALVENEX = "0";
                TripDevSSTCellChanged();
                break;
              default:
                break;
            }
            break;
          case 2:

            // The cast repeats the earlier as-cast, which is already known to be non-null here.
            m_ezLVCB.etLvcb.TripDeviceMFR = ((GridComboBoxCellRenderer)gridcombo).ControlText;
            key = Helper.LVCBTripDevDict.FindKeyFromValue(GetTripType());
            gridControl1[3, 2].Text = currentCtrlText;

            switch (key) {
              case LVCBTripDevType.LTD_ElectroMechanical:
                TripDevEMMfrChanged(currentCtrlText);
                break;
              case LVCBTripDevType.LTD_MCP:
                TripDevMCPMfrChanged(currentCtrlText);
                break;
              case LVCBTripDevType.LTD_SolidState:
                TripDevSSTMfrChanged(currentCtrlText);
                break;
              case LVCBTripDevType.LTD_ThermalMagnetic:
                TripDevTMMfrChanged(currentCtrlText);
                break;
              default:
                break;
            }

            break;
          case 3:
            m_ezLVCB.etLvcb.TripDeviceModel = ((GridComboBoxCellRenderer)gridcombo).ControlText;
            key = Helper.LVCBTripDevDict.FindKeyFromValue(GetTripType());
            gridControl1[3, 3].Text = currentCtrlText;

            switch (key) {
              case LVCBTripDevType.LTD_ElectroMechanical:
                TripDevEMModelChanged(currentCtrlText);
                break;
              case LVCBTripDevType.LTD_MCP:
                TripDevMCPModelChanged(currentCtrlText);
                break;
              case LVCBTripDevType.LTD_SolidState:
                TripDevSSTModelChanged(currentCtrlText);
                break;
              case LVCBTripDevType.LTD_ThermalMagnetic:
                TripDevTMModelChanged(currentCtrlText);
                break;
              default:
                break;
            }
            break;
          case 4:
            m_ezLVCB.etLvcb.TripDeviceSizeID = currentCtrlText;
            key = Helper.LVCBTripDevDict.FindKeyFromValue(GetTripType());
            gridControl1[3, 4].Text = currentCtrlText;
            switch (key) {
              case LVCBTripDevType.LTD_ElectroMechanical:
                TripDevEMIDChanged(currentCtrlText);
                break;
              case LVCBTripDevType.LTD_MCP:
                TripDevMCPIDChanged(currentCtrlText);
                break;
              case LVCBTripDevType.LTD_SolidState:
                TripDevSSTIDChanged(currentCtrlText);
                break;
              case LVCBTripDevType.LTD_ThermalMagnetic:
                TripDevTMIDChanged(currentCtrlText);
                break;
              default:
                break;
            }

            break;
          case 5:
            // The rating plug only updates the entity; no dependent cells are refilled.
            m_ezLVCB.etLvcb.SstRatingPlug = currentCtrlText;

            break;
          case 6:
            // The function text is turned back into a FunctionType through FunctionType_Dict
            // before the type-specific panel setup. The MCP version also takes the size ID from
            // cell (3,4).
            m_ezLVCB.TripDeviceFunction = currentCtrlText;

            key = Helper.LVCBTripDevDict.FindKeyFromValue(GetTripType());

            switch (key) {
              case LVCBTripDevType.LTD_ElectroMechanical:
                SetEMFunctionGB(Helper.FunctionType_Dict.FindKeyFromValue(currentCtrlText));
                break;
              case LVCBTripDevType.LTD_MCP:
                SetMCPFunctionGB(Helper.FunctionType_Dict.FindKeyFromValue(currentCtrlText), GetTripID());
                break;
              case LVCBTripDevType.LTD_SolidState:
                SetSSTFunctionGB(Helper.FunctionType_Dict.FindKeyFromValue(currentCtrlText));
                break;
              case LVCBTripDevType.LTD_ThermalMagnetic:
                SetTMFunctionGB(Helper.FunctionType_Dict.FindKeyFromValue(currentCtrlText));
                break;
            }
            break;
          default:
            break;
        }

      }
      // Row 1: column 1 maps the standard, with IEC giving "1" and any other text "0". Column 3
      // maps the breaker class.
      if (nrow == 1) {
        switch (ncol) {
          case 1:
            if (currentCtrlText == "IEC") {
              m_ezLVCB.CStandard = "1";
            } else {
              m_ezLVCB.CStandard = "0";
            }
            break;
          case 3:
            // Power CB gives "0", Insulated Case "1", Molded Case "2"; any other text leaves
            // CClass unchanged.
            if (currentCtrlText.Equals("Power CB")) {
              m_ezLVCB.CClass = "0";
              break;
            } else if (currentCtrlText.Equals("Insulated Case")) {
              m_ezLVCB.CClass = "1";
              break;
            } else if (currentCtrlText.Equals("Molded Case")) {
              m_ezLVCB.CClass = "2";
              break;
            }

            break;
          default:
            break;
        }
      }

    }

    /// <summary>
    /// Resets the solid-state chain after the type changes to solid-state. Order matters: each call
    /// reads the cell written by the previous one. For example, the model list is built for the
    /// manufacturer just placed in (3,2). The function is then forced to Phase and the Phase panel
    /// shown.
    /// </summary>
    public void TripDevSSTCellChanged() {
      SetTripDevSSTMfr();
      SetTripDevSSTModel(GetTripMfr());
      SetTripDevSSTID(GetTripModel());
      SetTripDevSSTRatigPlug(GetTripID());
      SetTripDevSSTFunction(FunctionType.PHASE);
      SetSSTFunctionGB(FunctionType.PHASE);

    }

    /// <summary>
    /// Fills the manufacturer choices and selects the first. When the list is empty, FirstOrDefault
    /// gives null. The chosen text is copied to the entity so grid and model agree.
    /// </summary>
    public void SetTripDevSSTMfr() {
      var tripdevmfrlist = lvcbMapping.TripDevSSTMfr();
      gridControl1.Model[3, 2].ChoiceList = tripdevmfrlist;
      gridControl1.Model[3, 2].Text = tripdevmfrlist.ConvertCollectionToStringList().FirstOrDefault();
      m_ezLVCB.etLvcb.TripDeviceMFR = gridControl1.Model[3, 2].Text;
    }
    /// <summary>
    /// Builds the model list for the given manufacturer, selects its first entry and mirrors it
    /// into TripDeviceModel.
    /// </summary>
    public void SetTripDevSSTModel(string mfr) {
      var tripdevmodellist = lvcbMapping.TripDevSSTModel(mfr);
      gridControl1.Model[3, 3].ChoiceList = tripdevmodellist;
      gridControl1.Model[3, 3].Text = tripdevmodellist.ConvertCollectionToStringList().FirstOrDefault();
      m_ezLVCB.etLvcb.TripDeviceModel = gridControl1.Model[3, 3].Text;
    }
    /// <summary>
    /// Builds the size-ID list for the given model, selects its first entry and mirrors it into
    /// TripDeviceSizeID.
    /// </summary>
    public void SetTripDevSSTID(string model) {
      var tripdevIDlist = lvcbMapping.TripDevSSTID(model);
      gridControl1.Model[3, 4].ChoiceList = tripdevIDlist;
      gridControl1.Model[3, 4].Text = tripdevIDlist.ConvertCollectionToStringList().FirstOrDefault();
      m_ezLVCB.etLvcb.TripDeviceSizeID = gridControl1.Model[3, 4].Text;
    }
    /// <summary>
    /// Rating plugs are listed per size ID. The ID text itself is kept if it appears in that list;
    /// otherwise the first plug is used, or null when the list is empty.
    /// </summary>
    public void SetTripDevSSTRatigPlug(string id) {

      var tripdevSSTRatigPlugList = lvcbMapping.TripDevSSTRatigPlug(id);
      gridControl1.Model[3, 5].ChoiceList = tripdevSSTRatigPlugList;

      if (tripdevSSTRatigPlugList.Contains(id)) {
        gridControl1.Model[3, 5].Text = id;
      } else {
        gridControl1.Model[3, 5].Text = tripdevSSTRatigPlugList.Cast<string>().FirstOrDefault();
      }
      m_ezLVCB.etLvcb.SstRatingPlug = gridControl1.Model[3, 5].Text;
    }
    /// <summary>
    /// Writes the display label for functype into (3,6) and stores the same text as the entity's
    /// function.
    /// </summary>
    public void SetTripDevSSTFunction(FunctionType functype) {

      gridControl1.Model[3, 6].Text = Helper.FunctionType_Dict[functype];
      m_ezLVCB.TripDeviceFunction = gridControl1.Model[3, 6].Text;
    }

    /// <summary>
    /// Reconfigures the solid-state settings from the ID in (3,4) first, then shows the Phase panel
    /// for PHASE and the Ground panel for any other function.
    /// </summary>
    public void SetSSTFunctionGB(FunctionType functype) {
      SetTripDevSolidState(GetTripID());

      if (functype == FunctionType.PHASE) {
        GroupBoxVisible(gbSstPh);
      } else {
        GroupBoxVisible(gbSSTGrn);
      }
    }
    /// <summary>
    /// Rebuilds the function cell's choices: Phase always, and Ground only for solid-state trips.
    /// Exclusive style limits the cell to those listed values.
    /// </summary>
    private void SetTripTypeFunction(LVCBTripDevType tripdevtype) {
      GridModel grdModel = gridControl1.Model;

      GridStyleInfo gridstyleinfo = new GridStyleInfo();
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
    /// Configures all solid-state setting controls from library data for tripID. An empty or null
    /// ID disables the four setting boxes and leaves every other control unchanged.
    /// </summary>
    private void SetTripDevSolidState(string tripID) {

      var lib = lvcbMapping.EtapLibData;
      if (string.IsNullOrEmpty(tripID)) {
        gbSSTPHLT.Enabled = false;
        gbSSTPHST.Enabled = false;
        gbSSTPHINSTN.Enabled = false;
        gbSstGrdTime.Enabled = false;

        return;
      }
      gbSSTPHLT.Enabled = true;
      gbSSTPHST.Enabled = true;
      gbSSTPHINSTN.Enabled = true;
      gbSstGrdTime.Enabled = true;
      // Limits the function cell to Phase and Ground before the sections are loaded.
      SetTripTypeFunction(LVCBTripDevType.LTD_SolidState);
      ISSTLTM lt = lib.GetLongTimeSST(tripID);
      ISSTSTMGRD st = lib.GetShortTimeSST(tripID);
      ISSTINSTN inst = lib.GetInstantaneousSST(tripID);
      ISSTSTMGRD gnd = lib.GetGroundSST(tripID);

      // Each section's checkbox is both enabled and checked only when the library marks that
      // section available.
      chkLongTime.Enabled = chkLongTime.Checked = lt.Avail;
      chkShortTime.Enabled = chkShortTime.Checked = st.Avail;
      chkINSTN.Enabled = chkINSTN.Checked = inst.Avail;
      chkSstGrd.Enabled = chkSstGrd.Checked = gnd.Avail;

      // Unavailable sections are cleared through the ClearEtap helpers; only available sections
      // are set up below.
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

        // A continuous pickup uses the numeric box, a discrete one the combo box of labels.
        // Maximum is set before Minimum, and Value then starts at Minimum, so Value falls inside
        // the range. Example: Min 0.5, Max 1.0, Step 0.05 shows 0.50 and steps by 0.05.
        if (lt.PkupType == DiscreteContinuous.DC_CONTINUOUS) {
          updownSstLTPK.Visible = true;
          cmbSstLTPK.Visible = false;
          updownSstLTPK.DecimalPlaces = 2;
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
        // The long-time band follows the same pattern: a numeric range for continuous, a label
        // list with the first label selected for discrete.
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

      // Short-time controls are re-enabled first; only one of each numeric/combo pair is then made
      // visible by its continuous or discrete type.
      if (st.Avail) {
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

        // The I2t selector lists every I2tTypes_Dict value and preselects the library's I2tType;
        // it is hidden along with its label when the section has no I2t.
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
        // Without short time, only the I2t selector and its label are hidden here; the other
        // short-time controls are left to ClearEtapSTGroup above.
        cmbSstPhStL2t.Enabled = false;
        cmbSstPhStL2t.Visible = false;
        lblSstPhSTL2t.Visible = false;
      }

      // Instantaneous has only a pickup setting, configured like the others; there is no band or
      // I2t.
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

      // Ground gets pickup, band and I2t the same way as short time.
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
    /// The four getters read the current row-3 cell texts (type, manufacturer, model, size ID). The
    /// other methods use them as the source of truth for the current selection.
    /// </summary>
    private String GetTripMfr() {
      return gridControl1[3, 2].Text;
    }
    private String GetTripModel() {
      return gridControl1[3, 3].Text;
    }
    private String GetTripID() {
      return gridControl1[3, 4].Text;
    }
    private String GetTripType() {
      return gridControl1[3, 1].Text;
    }

    /// <summary>
    /// Shows only gb among the five trip-setting panels. A box outside this set, or null, hides all
    /// five.
    /// </summary>
    public void GroupBoxVisible(GroupBox gb) {
      gbSstPh.Visible = gbSstPh == gb;
      gbSSTGrn.Visible = gbSSTGrn == gb;
      gptripSettingMCP.Visible = gptripSettingMCP == gb;
      gbTripSettingTM.Visible = gbTripSettingTM == gb;
      gbTripSettingEM.Visible = gbTripSettingEM == gb;
    }


    /// <summary>
    /// Gives 1 only for "true" in any letter case; null, empty, "false" and any other text give 0.
    /// </summary>
    short GetShortValueFromStr(string strBool) {
      short BoolValue = 0;
      if (string.IsNullOrEmpty(strBool)) {
        return BoolValue;
      }
      if (strBool.ToLower().Equals("false")) {
        BoolValue = 0;
      }
      if (strBool.ToLower().Equals("true")) {
        BoolValue = 1;
      }
      return BoolValue;
    }

    /// <summary>
    /// Makes (3,1) a combo of the four trip types in the order thermal-magnetic, electromechanical,
    /// MCP, solid-state. An unknown triptype leaves the cell's text unchanged.
    /// </summary>
    private void SetTripDeviceType(string triptype) {
      GridStyleInfo TripDeviceType = new GridStyleInfo();
      TripDeviceType = gridControl1[3, 1];
      TripDeviceType.CellType = GridCellTypeName.ComboBox;
      TripDeviceType.ChoiceList = new StringCollection {
       Helper.LVCBTripDevDict[LVCBTripDevType.LTD_ThermalMagnetic],
       Helper.LVCBTripDevDict[LVCBTripDevType.LTD_ElectroMechanical],
       Helper.LVCBTripDevDict[LVCBTripDevType.LTD_MCP],
       Helper.LVCBTripDevDict[LVCBTripDevType.LTD_SolidState]};
      if (TripDeviceType.ChoiceList.Contains(triptype)) {
        TripDeviceType.Text = triptype;
      }
    }
    /// <summary>
    /// Restores a saved manufacturer. Unlike the no-argument version, it neither picks a default
    /// nor writes the entity, so a value missing from the list leaves the cell text as it was.
    /// </summary>
    public void SetTripDevSSTMfr(string mfr) {
      var tripdevmfrlist = lvcbMapping.TripDevSSTMfr();
      gridControl1.Model[3, 2].ChoiceList = tripdevmfrlist;
      if (tripdevmfrlist.Contains(mfr)) {
        gridControl1.Model[3, 2].Text = mfr;
      }

    }
    /// <summary>
    /// Restores a saved model within the list for mfr; a model not in that list leaves the cell
    /// text unchanged.
    /// </summary>
    public void SetTripDevSSTModel(string mfr, string model) {
      var tripdevmodellist = lvcbMapping.TripDevSSTModel(mfr);
      gridControl1.Model[3, 3].ChoiceList = tripdevmodellist;
      if (tripdevmodellist.Contains(model)) {
        gridControl1.Model[3, 3].Text = model;
      }
    }
    /// <summary>
    /// Restores a saved size ID within the list for model; an ID not in that list leaves the cell
    /// text unchanged.
    /// </summary>
    public void SetTripDevSSTID(string model, string id) {
      var tripdevIDlist = lvcbMapping.TripDevSSTID(model);
      gridControl1.Model[3, 4].ChoiceList = tripdevIDlist;
      if (tripdevIDlist.Contains(id)) {
        gridControl1.Model[3, 4].Text = id;
      }
    }
    /// <summary>
    /// Restores a saved plug when listed. An empty saved plug with a non-empty list falls back to
    /// the first plug and also writes it to the entity; a non-empty unlisted plug changes nothing.
    /// </summary>
    public void SetTripDevSSTRatigPlug(string id, string ratingplug) {

      var tripdevSSTRatigPlugList = lvcbMapping.TripDevSSTRatigPlug(id);
      gridControl1.Model[3, 5].ChoiceList = tripdevSSTRatigPlugList;
      if (tripdevSSTRatigPlugList.Contains(ratingplug)) {
        gridControl1.Model[3, 5].Text = ratingplug;
      }
      if (ratingplug.Equals(string.Empty) && tripdevSSTRatigPlugList.Count > 0) {
        gridControl1.Model[3, 5].Text = tripdevSSTRatigPlugList[0];
        m_ezLVCB.etLvcb.SstRatingPlug = tripdevSSTRatigPlugList[0];
      }
    }
    /// <summary>
    /// Text not found among FunctionType_Dict values defaults to PHASE.
    /// </summary>
    private FunctionType GetFunctionType(string tripFunc) {
      if (Helper.FunctionType_Dict.ContainsValue(tripFunc)) {
        return Helper.FunctionType_Dict.FindKeyFromValue(tripFunc);
      }
      return FunctionType.PHASE;
    }

    /// <summary>
    /// Same panel choice as the single-argument version, but the settings are loaded through the
    /// SetTripDevSolidState overload that takes the entity.
    /// </summary>
    public void SetSSTFunctionGB(FunctionType functype, EZLvcb etaplvcb) {
      SetTripDevSolidState(etaplvcb);

      if (functype == FunctionType.PHASE) {
        GroupBoxVisible(gbSstPh);
      } else {
        GroupBoxVisible(gbSSTGrn);
      }
    }
    /// <summary>
    /// "1" or "true" in any letter case give true; null, empty and all other text give false.
    /// </summary>
    bool GetBoolValueFromStr(string boolstring) {
      bool BoolValue = false;
      if (string.IsNullOrEmpty(boolstring)) {
        return BoolValue;
      }
      if (boolstring.ToLower().Equals("1")) {
        BoolValue = true;
      }
      if (boolstring.ToLower().Equals("true")) {
        BoolValue = true;
      }
      return BoolValue;
    }
  }

}

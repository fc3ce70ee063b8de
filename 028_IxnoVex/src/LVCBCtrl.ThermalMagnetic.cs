/*
 * Drives the trip device part of a breaker editing control. It fills grid drop-downs for
 * manufacturer, model, size ID and function, fills the thermal and magnetic trip group boxes, and
 * writes the chosen values back into m_ezLVCB. The change handlers run a fixed cascade:
 * manufacturer, then model, then size ID, then function, then group boxes, because each choice
 * list is looked up from the value chosen one step earlier. Copy snapshots a few strings plus
 * etLvcb, and Paste writes them back by reflection, then rebuilds the grid and the boxes for the
 * trip device type the pasted data names. A cell-change handler and SetGridControl1 keep row 1 of
 * the grid (ANSI/IEC settings) and etLvcb in step in both directions.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using System.Linq;
using System.Collections.Specialized;
using System.Reflection;
using TormeLia;
using DraleLix;

namespace IxnoVex
{
    public partial class LVCBCtrl : UserControl
    {
        #region Method
        /// <summary>
        /// set Trip device TMID:Type, size
        /// </summary>
        /// <param name="model"></param>
        public void SetTripDevTMID(string model)
        {
            //set the tripid chioce list
            StringCollection tripidlist = lvcbMapping.TripDevTMID(model);
            // Row 3 of gridControl1 holds the trip device cascade: column 2 is manufacturer, 3 is
            // model, 4 is size ID and 6 is function. Here column 4's drop-down is refilled from
            // the given model.
            this.gridControl1.Model[3, 4].ChoiceList = tripidlist;
            //set the first one of the trip device id to default.
            this.gridControl1.Model[3, 4].Text = Helper.ConvertCollectionToStringList(tripidlist).FirstOrDefault();

            // The grid is filled even when no breaker object is attached, and only the write-back
            // to TripDeviceSizeID waits for m_ezLVCB. If the model yields an empty list,
            // FirstOrDefault gives null, and that null is what the cell and TripDeviceSizeID
            // receive.
            if (this.m_ezLVCB != null)
            {
                //set the eztrans property
                this.m_ezLVCB.etLvcb.TripDeviceSizeID = this.gridControl1.Model[3, 4].Text;
            }

        }

        /// <summary>
        /// TMFunction
        /// </summary>
        /// <param name="functype"></param>
        public void SetTripDevTMFunction(FunctionType functype)
        {
            // Column 6 receives the display label that FunctionType_Dict maps PHASE to, so the
            // TripDeviceFunction stored below is that label text, not the enum name.
            this.gridControl1.Model[3, 6].Text = Helper.FunctionType_Dict[FunctionType.PHASE];

            if (this.m_ezLVCB != null)
            {
                //set the eztrans property
                this.m_ezLVCB.TripDeviceFunction = this.gridControl1.Model[3, 6].Text;
            }

        }

        /// <summary>
        /// Set the trip device all the properties
        /// </summary>
        public void SetTripDevEmpty()
        {
            // Reruns the manufacturer, model and size ID setters with the stored values. Each
            // drop-down gets a fresh choice list, while a cell's text changes only when the stored
            // value is found in that list.
            this.SetTripDevTMMfr(this.m_ezLVCB.etLvcb.TripDeviceMFR);
            this.SetTripDevTMModel(this.m_ezLVCB.etLvcb.TripDeviceMFR, this.m_ezLVCB.etLvcb.TripDeviceModel);
            this.SetTripDevTMID(this.m_ezLVCB.etLvcb.TripDeviceModel, this.m_ezLVCB.etLvcb.TripDeviceSizeID);

            // The function cell and the stored function are cleared together, so the grid and
            // m_ezLVCB agree.
            this.gridControl1.Model[3, 6].Text = string.Empty;

            if (this.m_ezLVCB != null)
            {
                //set the eztrans property
                this.m_ezLVCB.TripDeviceFunction = string.Empty;
            }

            // TripDeviceFunction is now empty, so the key passed is whatever FindKeyFromValue
            // returns for the empty string. The call still refills the thermal and magnetic
            // controls from the stored size ID, or disables both boxes if the size ID is empty,
            // before the boxes are hidden below.
            this.SetTMFunctionGB(Helper.FunctionType_Dict.FindKeyFromValue(this.m_ezLVCB.TripDeviceFunction), this.m_ezLVCB);

            // All five trip-setting group boxes, across the device kinds, end up hidden, so
            // anything SetTMFunctionGB made visible is undone.
            gbSstPh.Visible = false;
            gbSSTGrn.Visible = false;
            gptripSettingMCP.Visible = false;
            gbTripSettingTM.Visible = false;
            gbTripSettingEM.Visible = false;
        }
         
        /// <summary>
        /// Grid-driven variant. It reads the size ID through GetTripID and gives each control its
        /// library default, whereas the EZLvcb overload used by Paste restores saved values.
        /// </summary>
        public void SetTMFunctionGB(FunctionType functype)
        {
            SetTripDevThermalMagnetic(this.GetTripID());

            // Only PHASE makes the thermal-magnetic settings box visible; other function types
            // leave box visibility as it was.
            if (functype == FunctionType.PHASE)
            {
                GroupBoxVisible(this.gbTripSettingTM);
            }
        }

        private void SetTripDevThermalMagnetic(string tripID)
        {
            // An empty size ID disables both boxes and returns before any library lookup, so the
            // combo boxes keep their previous contents.
            if (string.IsNullOrEmpty(tripID))
            {
                this.gbTMThermal.Enabled = false;
                this.gbTmMagnetic.Enabled = false;
                return;
            }

            this.SetTripTypeFunction(LVCBTripDevType.LTD_ThermalMagnetic);
            //set the thermal / magnetic by tripID e.g. TQDDB_400_400/450/500/550/600
            ITMThermal tmt = this.lvcbMapping.NorritixLibData.GetThermalTripTM(tripID);
            // Both lookups are keyed by the size ID string. Avail on each result decides whether
            // its check box is ticked and its group box enabled.
            ITMMagnetic tmm = this.lvcbMapping.NorritixLibData.GetMagneticTripTM(tripID);
            
            this.chkTmMagnetic.Checked = tmm.Avail;
            this.chkTMThermal.Checked = tmt.Avail;

            this.gbTmMagnetic.Enabled = tmm.Avail;
            this.gbTMThermal.Enabled = tmt.Avail;

            // These three inputs are always enabled here; whether a user can reach them still
            // depends on the enclosing group box state set just above.
            this.cmbTmThermalTrip.Enabled = true;
            this.cmbTmMagneticTrip.Enabled = true;
            this.txtMcpMagneticTrip.Enabled = true;

            // Thermal trips come from TripsStrList and default to its first entry.
            this.cmbTmThermalTrip.DataSource = tmt.TripsStrList;
            this.cmbTmThermalTrip.SelectedItem = tmt.TripsStrList.Cast<string>().FirstOrDefault(); 

            //especial case: TMqrzh_90_1.5/2/2.5/3/3.5, magType: 2/FixedFloatingAdjust, magTripTriplist is TripsRange
            FixedAdjustType magType = tmm.MagType;
            // MagType picks the magnetic input. FIXED and ADJUSTABLE use the combo box, while
            // FLOATING_ADJUSTABLE swaps in a free text box with a range label and range text
            // beside it.
            if(magType == FixedAdjustType.FIXED)
            {
                this.cmbTmMagneticTrip.Visible = true;
                this.txtTmMagneticTrip.Visible = false;
                this.lblTmMagneticTripRange.Visible = false;
                this.txtTmMagneticTripRange.Visible = false;
                // For FIXED, both the combo's items and its default text come from TripsLabelList.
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
                // The text box starts at the range minimum, and RangeText shows the allowed span
                // next to it.
                this.txtTmMagneticTrip.Text = tmm.TripsRange.Min.ToString();
                this.txtTmMagneticTripRange.Text = tmm.TripsRange.RangeText; 
            }
            else if(magType == FixedAdjustType.ADJUSTABLE)
            {
                this.cmbTmMagneticTrip.Visible = true;
                this.txtTmMagneticTrip.Visible = false;
                this.lblTmMagneticTripRange.Visible = false;
                this.txtTmMagneticTripRange.Visible = false;
                // For ADJUSTABLE, the combo's items come from TripsStrList, while its initial Text
                // is the first TripsLabelList entry.
                this.cmbTmMagneticTrip.DataSource = tmm.TripsStrList;
                this.cmbTmMagneticTrip.Text = tmm.TripsLabelList.Cast<string>().FirstOrDefault();
            }

        }

        /// <summary>
        /// TM mfr changed
        /// </summary>
        /// <param name="mfr"></param>
        public void TripDevTMMfrChanged(string mfr)
        {
            //set the tripmodel chioce list
            this.SetTripDevTMModel(mfr);
            //set default tripid
            this.SetTripDevTMID(this.GetTripModel());
            // After a manufacturer change, the model list is refilled and the model GetTripModel
            // returns picks the size ID list and its default. Function is then reset to PHASE and
            // the boxes rebuilt, so every downstream cell follows the new manufacturer.
            this.SetTripDevTMFunction(FunctionType.PHASE);

            this.SetTMFunctionGB(FunctionType.PHASE);

        }

        /// <summary>
        /// TM id changed
        /// </summary>
        /// <param name="id"></param>
        public void TripDevTMIDChanged(string id)
        {
            // A size ID change needs no list refills; only the function cell and the
            // thermal-magnetic boxes depend on it.
            this.SetTripDevTMFunction(FunctionType.PHASE);

            this.SetTMFunctionGB(FunctionType.PHASE);
        }
        /// <summary>
        /// TM model changed
        /// </summary>
        /// <param name="model"></param>
        public void TripDevTMModelChanged(string model)
        {
            //set default tripid
            this.SetTripDevTMID(model);
            // A model change skips the manufacturer step and restarts the cascade at the size ID
            // list.
            this.SetTripDevTMFunction(FunctionType.PHASE);

            this.SetTMFunctionGB(FunctionType.PHASE);
        }



        /// <summary>
        /// set the mcp mfr
        /// </summary>
        /// <param name="mfr"></param>
        public void SetTripDevMCPMfr(string mfr)
        {
            // The MCP manufacturer list depends on nothing upstream. mfr is selected only when the
            // list contains it; otherwise cell (3,2) keeps its current text.
            StringCollection trip = this.lvcbMapping.TripDevMCPMfr();
            this.gridControl1.Model[3, 2].ChoiceList = trip;

            if (trip.Contains(mfr))
            {
                this.gridControl1.Model[3, 2].Text = mfr;
            }
        }

        /// <summary>
        /// set the mcp model
        /// </summary>
        /// <param name="mfr"></param>
        /// <param name="model"></param>
        public void SetTripDevMCPModel(string mfr, string model)
        {
            // Same keep-if-listed rule as the manufacturer setter, with the list narrowed by mfr.
            StringCollection trip = this.lvcbMapping.TripDevMCPModel(mfr);
            this.gridControl1.Model[3, 3].ChoiceList = trip;
            if (trip.Contains(model))
            {
                this.gridControl1.Model[3, 3].Text = model;
            }
        }

        /// <summary>
        /// set the mcp id
        /// </summary>
        /// <param name="model"></param>
        /// <param name="tripid"></param>
        public void SetTripDevMCPID(string model, string tripid)
        {
            // Same keep-if-listed rule, with the size ID list narrowed by model.
            StringCollection trip = this.lvcbMapping.TripDevMCPID(model);
            this.gridControl1.Model[3, 4].ChoiceList = trip;
            if (trip.Contains(tripid))
            {
                this.gridControl1.Model[3, 4].Text = tripid;
            }
        }

        /// <summary>
        /// set tm mfr
        /// </summary>
        /// <param name="mfr"></param>
        public void SetTripDevTMMfr(string mfr)
        {
            // Thermal-magnetic counterpart of SetTripDevMCPMfr; it fills the same grid cell from
            // the TM lists. These TM setters restore a given value, whereas SetTripDevTMID(model)
            // picks a default.
            StringCollection trip = this.lvcbMapping.TripDevTMMfr();
            this.gridControl1.Model[3, 2].ChoiceList = trip;

            if (trip.Contains(mfr))
            {
                this.gridControl1.Model[3, 2].Text = mfr;
            }
        }

        /// <summary>
        /// set tm model
        /// </summary>
        /// <param name="mfr"></param>
        /// <param name="model"></param>
        public void SetTripDevTMModel(string mfr, string model)
        {
            StringCollection trip = this.lvcbMapping.TripDevTMModel(mfr);
            this.gridControl1.Model[3, 3].ChoiceList = trip;
            if (trip.Contains(model))
            {
                this.gridControl1.Model[3, 3].Text = model;
            }
        }

        /// <summary>
        /// tm id
        /// </summary>
        /// <param name="model"></param>
        /// <param name="id"></param>
        public void SetTripDevTMID(string model, string id)
        {
            // Unlike the one-argument overload, this neither picks a default nor writes
            // TripDeviceSizeID back. It only restores id when the model's list contains it.
            StringCollection trip = this.lvcbMapping.TripDevTMID(model);
            this.gridControl1.Model[3, 4].ChoiceList = trip;
            if (trip.Contains(id))
            {
                this.gridControl1.Model[3, 4].Text = id;
            }
        }

        #endregion

        #region Paste
        /// <summary>
        /// TMFunction
        /// </summary>
        /// <param name="functype"></param>
        public void SetTMFunctionGB(FunctionType functype, EZLvcb etaplvcb)
        {
            // Paste-path variant: it fills the thermal and magnetic controls from the saved
            // etaplvcb values instead of library defaults.
            SetTripDevThermalMagnetic(etaplvcb);

            if (functype == FunctionType.PHASE)
            {
                GroupBoxVisible(this.gbTripSettingTM);
            }
        }


        private void SetTripDevThermalMagnetic(EZLvcb ezlvcb)
        {
            // The size ID comes from the passed object, but the saved thermal trip below is read
            // from m_ezLVCB; on each shown call path both are the same object.
            string tripID = ezlvcb.etLvcb.TripDeviceSizeID;
            if (string.IsNullOrEmpty(tripID))
            {
                this.gbTMThermal.Enabled = false;
                this.gbTmMagnetic.Enabled = false;
                return;
            }

            //set the thermal / magnetic by tripID e.g. TQDDB_400_400/450/500/550/600
            ITMThermal tmt = this.lvcbMapping.NorritixLibData.GetThermalTripTM(tripID);
            ITMMagnetic tmm = this.lvcbMapping.NorritixLibData.GetMagneticTripTM(tripID);
            // Unlike the grid-driven variant, a missing library entry returns quietly here,
            // leaving check boxes and enabled states as they were.
            if (tmt == null) return;
            if (tmm == null) return;

            this.chkTmMagnetic.Checked = tmm.Avail;
            this.chkTMThermal.Checked = tmt.Avail;

            ////having saved thermal/magnetic results priority to show them
            string thermalmagThermalTrip = m_ezLVCB.etLvcb.ThermalMagThermalTrip;

            // The thermal combo is first reset to the list's first entry; only the FIXED branch
            // below reapplies the saved ThermalMagThermalTrip.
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
            // FLOATING_ADJUSTABLE and ADJUSTABLE both show the text box filled with the saved
            // ThermalMagMagTrip plus the range text. FIXED shows the combo over TripsLabelList
            // without setting the combo's text.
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
                this.cmbTmMagneticTrip.Visible = false;
                this.txtTmMagneticTrip.Visible = true;
                this.lblTmMagneticTripRange.Visible = true;
                this.txtTmMagneticTripRange.Visible = true;
                this.txtTmMagneticTrip.Text = ezlvcb.etLvcb.ThermalMagMagTrip;
                this.txtTmMagneticTripRange.Text = tmm.TripsRange.RangeText;
            }
            else if (magType == FixedAdjustType.ADJUSTABLE)
            {
                this.cmbTmMagneticTrip.Visible = false;
                this.txtTmMagneticTrip.Visible = true;
                this.lblTmMagneticTripRange.Visible = true;
                this.txtTmMagneticTripRange.Visible = true;
                this.txtTmMagneticTrip.Text = ezlvcb.etLvcb.ThermalMagMagTrip;
                this.txtTmMagneticTripRange.Text = tmm.TripsRange.RangeText; 
            }
        }

        /// <summary>
        /// Snapshot slots are 0 for the PDE row text, 1 for the function label, 2 for the standard
        /// code and 3 for the class code; Paste reads them by these same indices. m_ezLVCB must be
        /// set before calling.
        /// </summary>
        internal void Copy()
        {
            this.copy_m_ezLVCBPDE = new string[4];
            this.copy_m_ezLVCBPDE[0] = this.m_ezLVCB.etLvcb.PDERowExchange;
            this.copy_m_ezLVCBPDE[1] = this.m_ezLVCB.TripDeviceFunction;
            this.copy_m_ezLVCBPDE[2] = this.m_ezLVCB.CStandard;
            this.copy_m_ezLVCBPDE[3] = this.m_ezLVCB.CClass;

            this.copyETLVCB = this.m_ezLVCB.etLvcb;
        }

        internal void Paste()
        {
            // Paste does nothing unless both snapshot fields are set, as Copy sets them.
            if (this.copy_m_ezLVCBPDE != null && this.copyETLVCB != null)
            {
                Helper.ParsePDERow(this.copy_m_ezLVCBPDE[0]);

                // Property names come from the current object's MProps. Each value is read from
                // copyETLVCB through its get_ accessor and passed to the current object's set_
                // accessor. Every name must be a public read/write property of ETLVCB, otherwise
                // GetMethod returns null and the Invoke call throws.
                string[] props = this.m_ezLVCB.etLvcb.MProps();
                foreach (string s in props)
                {
                    MethodInfo thisInstMethod = typeof(ETLVCB).GetMethod("set_" + s);
                    MethodInfo thatInstMethod = typeof(ETLVCB).GetMethod("get_" + s);
                    thisInstMethod.Invoke(this.m_ezLVCB.etLvcb, new object[] { thatInstMethod.Invoke(this.copyETLVCB, null) });
                }

                //since etLvcb has been changed, so change these below.
                this.m_ezLVCB.TripDeviceFunction = this.copy_m_ezLVCBPDE[1];
                // Like TripDeviceFunction just above, CStandard and CClass are members of m_ezLVCB
                // itself rather than etLvcb, so the reflection loop does not touch them and they
                // are restored from the string snapshot.
                this.m_ezLVCB.CStandard = this.copy_m_ezLVCBPDE[2];
                this.m_ezLVCB.CClass = this.copy_m_ezLVCBPDE[3];

                if (this.m_ezLVCB != null)
                {
                    // Refill order is general LVCB cells, then the ANSI/IEC row from the restored
                    // CStandard and CClass, then the trip device type, which the per-type branches
                    // below build on.
                    this.SetLVCBGridControl(this.m_ezLVCB);
                    //ans1 power cb
                    this.SetGridControl1();

                    this.SetTripDeviceType(this.m_ezLVCB.etLvcb.TripDeviceTypeName);
                    // Without a type name, the trip rows stay as SetTripDeviceType left them.
                    if (this.m_ezLVCB.etLvcb.TripDeviceTypeName == null) return;
                    LVCBTripDevType lvcbType = Helper.LVCBTripDevDict.FindKeyFromValue(this.m_ezLVCB.etLvcb.TripDeviceTypeName);

                    // Empty saved manufacturer, model or size ID clear their cells here, because
                    // the per-type setters only write a value they find in the choice list.
                    if (m_ezLVCB.etLvcb.TripDeviceMFR.Equals(string.Empty))
                    {
                        this.gridControl1.Model[3, 2].Text = string.Empty;
                    }
                    if (m_ezLVCB.etLvcb.TripDeviceModel.Equals(string.Empty))
                    {
                        this.gridControl1.Model[3, 3].Text = string.Empty;
                    }
                    if (m_ezLVCB.etLvcb.TripDeviceSizeID.Equals(string.Empty))
                    {
                        this.gridControl1.Model[3, 4].Text = string.Empty;
                    }
                  

                    // Each branch calls SetTripDevEmpty when the saved trip fields are empty.
                    // Otherwise it restores manufacturer, model and size ID in that order, since
                    // each list depends on the previous value, then the function drop-down and its
                    // group box. The thermal-magnetic branch tests only manufacturer and model for
                    // emptiness.
                    switch ((LVCBTripDevType)lvcbType)
                    {
                        //Dropdown : EMD
                        case LVCBTripDevType.LTD_ElectroMechanical:
                            if (m_ezLVCB.etLvcb.TripDeviceMFR.Equals(string.Empty) &&
                                 m_ezLVCB.etLvcb.TripDeviceModel.Equals(string.Empty) &&
                                 m_ezLVCB.etLvcb.TripDeviceSizeID.Equals(string.Empty))
                            {
                                this.SetTripDevEmpty();
                            }
                            else
                            {
                                this.SetTripDevEMMfr(m_ezLVCB.etLvcb.TripDeviceMFR);
                                this.SetTripDevEMModel(m_ezLVCB.etLvcb.TripDeviceMFR, this.m_ezLVCB.etLvcb.TripDeviceModel);
                                this.SetTripDevEMID(this.m_ezLVCB.etLvcb.TripDeviceModel, this.m_ezLVCB.etLvcb.TripDeviceSizeID);
                                
                                //Dropdown : FunctionType
                                this.SetTripTypeFunction(LVCBTripDevType.LTD_ElectroMechanical);
                                if (this.m_ezLVCB.TripDeviceFunction != null)
                                {
                                    this.SetTripDevEMFunction(Helper.FunctionType_Dict.FindKeyFromValue(this.m_ezLVCB.TripDeviceFunction));
                                   
                                    this.SetTripDevEMFunction(Helper.FunctionType_Dict.FindKeyFromValue(this.m_ezLVCB.TripDeviceFunction)); 
                                    this.SetEMFunctionGB(m_ezLVCB);
                                }
                            }
                            break;
                        //Dropdown : MCP
                        case LVCBTripDevType.LTD_MCP:
                            if (m_ezLVCB.etLvcb.TripDeviceMFR.Equals(string.Empty) &&
                                m_ezLVCB.etLvcb.TripDeviceModel.Equals(string.Empty) &&
                                m_ezLVCB.etLvcb.TripDeviceSizeID.Equals(string.Empty))
                            {
                                this.SetTripDevEmpty();
                            }
                            else
                            {
                                this.SetTripDevMCPMfr(m_ezLVCB.etLvcb.TripDeviceMFR);
                                this.SetTripDevMCPModel(this.m_ezLVCB.etLvcb.TripDeviceMFR, this.m_ezLVCB.etLvcb.TripDeviceModel);
                                this.SetTripDevMCPID(this.m_ezLVCB.etLvcb.TripDeviceModel, m_ezLVCB.etLvcb.TripDeviceSizeID);
                               
                                //Dropdown : FunctionType
                                this.SetTripTypeFunction(LVCBTripDevType.LTD_MCP);
                                if (this.m_ezLVCB.TripDeviceFunction != null)
                                {
                                    this.SetTripDevMCPFunction(Helper.FunctionType_Dict.FindKeyFromValue(this.m_ezLVCB.TripDeviceFunction));
                                    this.SetMCPFunctionGB(Helper.FunctionType_Dict.FindKeyFromValue(m_ezLVCB.TripDeviceFunction), m_ezLVCB);
                                }
                            }
                            break;
                        //Dropdown : SST
                        case LVCBTripDevType.LTD_SolidState:
                            if (m_ezLVCB.etLvcb.TripDeviceMFR.Equals(string.Empty) &&
                               m_ezLVCB.etLvcb.TripDeviceModel.Equals(string.Empty) &&
                               m_ezLVCB.etLvcb.TripDeviceSizeID.Equals(string.Empty))
                            {
                                this.SetTripDevEmpty();
                            }
                            else
                            {
                                this.SetTripDevSSTMfr(m_ezLVCB.etLvcb.TripDeviceMFR);
                                this.SetTripDevSSTModel(m_ezLVCB.etLvcb.TripDeviceMFR, this.m_ezLVCB.etLvcb.TripDeviceModel);
                                this.SetTripDevSSTID(this.m_ezLVCB.etLvcb.TripDeviceModel, this.m_ezLVCB.etLvcb.TripDeviceSizeID);
                                // Solid-state adds a rating plug step keyed by size ID, so it
                                // comes after SetTripDevSSTID.
                                this.SetTripDevSSTRatigPlug(this.m_ezLVCB.etLvcb.TripDeviceSizeID, this.m_ezLVCB.etLvcb.SstRatingPlug);

                                this.SetTripTypeFunction(LVCBTripDevType.LTD_SolidState);
                                if (this.m_ezLVCB.TripDeviceFunction != null)
                                {
                                    // This branch resolves the function label with
                                    // GetFunctionType, while the other branches use
                                    // FunctionType_Dict.FindKeyFromValue.
                                    FunctionType fucType = this.GetFunctionType(m_ezLVCB.TripDeviceFunction);
                                    SetTripDevSSTFunction(fucType);
                                    this.SetSSTFunctionGB(fucType, m_ezLVCB);
                                }
                            }
                            break;
                        //Dropdown : TM
                        case LVCBTripDevType.LTD_ThermalMagnetic:
                            if (m_ezLVCB.etLvcb.TripDeviceMFR.Equals(string.Empty) &&
                               m_ezLVCB.etLvcb.TripDeviceModel.Equals(string.Empty))
                            {
                                this.SetTripDevEmpty();
                            }
                            else
                            {
                                this.SetTripDevTMMfr(m_ezLVCB.etLvcb.TripDeviceMFR);
                                this.SetTripDevTMModel(this.m_ezLVCB.etLvcb.TripDeviceMFR, this.m_ezLVCB.etLvcb.TripDeviceModel);
                                this.SetTripDevTMID(this.m_ezLVCB.etLvcb.TripDeviceModel, m_ezLVCB.etLvcb.TripDeviceSizeID);
                              
                                //Dropdown : FunctionType
                                this.SetTripTypeFunction(LVCBTripDevType.LTD_ThermalMagnetic);
                                if (this.m_ezLVCB.TripDeviceFunction != null)
                                {
                                    // SetTripDevTMFunction writes the PHASE label into cell (3,6)
                                    // and TripDeviceFunction. SetTMFunctionGB then fills the
                                    // thermal-magnetic controls from the saved etLvcb values.
                                    this.SetTripDevTMFunction(Helper.FunctionType_Dict.FindKeyFromValue(this.m_ezLVCB.TripDeviceFunction));
                                    this.SetTMFunctionGB(Helper.FunctionType_Dict.FindKeyFromValue(m_ezLVCB.TripDeviceFunction), m_ezLVCB);
                                }
                            }
                            break;
                    }
                }
            }
        }  
        #endregion
        #region AnsiControl
        /// <summary>
        /// Writes edits in grid row 1 back into etLvcb: columns 4, 5 and 6 go to ansiInterrupting,
        /// ansiVoltage and ansiCurrent. Columns 1 to 3 and all other rows are ignored here. For
        /// example, typing into cell (1,5) stores that text in ansiVoltage.
        /// </summary>
        private void gridControl1_CellChanged(object sender, EventArgs e)
        {
            GridControl gd = sender as GridControl;
            if (gd == null) return;
            GridCurrentCell gccurCell = gd.CurrentCell;
            int rowIndex = gccurCell.RowIndex;
            int colIndex = gccurCell.ColIndex;
            if (rowIndex == 1)
            {
                // Text is read from the renderer's live control text rather than the cell model.
                // The cast requires row 1's current cell to use a text-box renderer; any other
                // renderer type throws InvalidCastException.
                GridTextBoxCellRenderer renderer = (GridTextBoxCellRenderer)gccurCell.Renderer;
                string currentStr = renderer.ControlText;
                switch (colIndex)
                {
                    case 1:
                    case 2:
                    case 3:
                        break;
                    case 4:
                        m_ezLVCB.etLvcb.ansiInterrupting = currentStr;
                        break;
                    case 5:
                        m_ezLVCB.etLvcb.ansiVoltage = currentStr;
                        break;
                    case 6:
                        m_ezLVCB.etLvcb.ansiCurrent = currentStr;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Ansi setting
        /// </summary>
        private void SetGridControl1()
        {
            // Inverse of the cell handler for row 1: pushes the saved standard, class and ANSI
            // values from m_ezLVCB into the grid.
            GridModel gdModel = this.gridControl1.Model;
            //ANSI/IEC
            StringCollection ansIec = new StringCollection();
            ansIec.Add("ANSI");
            ansIec.Add("IEC");
            gdModel[1, 1].ChoiceList = ansIec;
            // CStandard "1" shows IEC; every other value, including null or empty, shows ANSI.
            string popCstandardStr = this.m_ezLVCB.CStandard == "1" ? "IEC" : "ANSI";
            this.gridControl1.Model[1, 1].Text = popCstandardStr;
            //PCC/ICC
            StringCollection pccIcc = new StringCollection();
            pccIcc.Add("Power CB");
            pccIcc.Add("Insulated Case");
            pccIcc.Add("Molded Case");
            gdModel[1, 3].ChoiceList = pccIcc;
            // CClass codes "0", "1" and "2" map to the three list entries in order; any other
            // code, including null, leaves the cell empty.
            switch (this.m_ezLVCB.CClass)
            {
                case "0":
                    gdModel[1, 3].Text = "Power CB";
                    break;
                case "1":
                    gdModel[1, 3].Text = "Insulated Case";
                    break;
                case "2":
                    gdModel[1, 3].Text = "Molded Case";
                    break;
                default:
                    gdModel[1, 3].Text = string.Empty;
                    break;
            }
            // Columns 4 to 6 take the stored text as is, matching what gridControl1_CellChanged
            // writes back.
            this.gridControl1.Model[1, 4].Text = this.m_ezLVCB.etLvcb.ansiInterrupting;
            this.gridControl1.Model[1, 5].Text = this.m_ezLVCB.etLvcb.ansiVoltage;
            this.gridControl1.Model[1, 6].Text = this.m_ezLVCB.etLvcb.ansiCurrent;
        }
        #endregion
    }
}

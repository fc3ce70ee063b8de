/*
 * Drives the trip-device row of gridControlTripDev. When a dropdown in row 3 closes, the chosen
 * text is stored on the ETapLVCB mapped to selectedPTWLVCB, and the cells to its right are
 * refilled. Columns 1 to 6 hold type, manufacturer, model, ID, rating plug and function. Each
 * level's choice list comes from a fresh NORRITIXData query keyed by the level before it. Per trip
 * type (solid state, thermal magnetic, electromechanical, MCP), a family of XChanged methods runs
 * that cascade downward. Each lower cell is reset to the first entry of its list and copied into
 * the mapping when the key exists. The cascade ends by setting the function cell to PHASE and
 * showing one settings group box through GroupBoxVisible.
 */
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace VelneNia
{
    public partial class LVCBUserControl : UserControl
    {
        /// <summary>
        /// Handles the close of a combo-box dropdown in the trip-device grid. Only row 3 is acted
        /// on, and the column decides which property of the mapped ETapLVCB is written and which
        /// cascade runs. Column 1 finds the trip type from the newly chosen text itself, because
        /// that cell is the type being changed. Columns 2 to 6 ask GetTripType() for the type.
        /// </summary>
        private void gridControlTripDev_CurrentCellCloseDropDown(object sender, PopupClosedEventArgs e)
        {
            // A cancelled popup means the user backed out, so nothing is stored and no list is
            // rebuilt.
            if (e.PopupCloseType == PopupCloseType.Canceled)
                return;

            GridControl grid = sender as GridControl;
            if (grid == null)
                return;

            // Row and column are read before the edit is confirmed, and they choose the branch
            // taken further down.
            GridCurrentCell currentCell = grid.CurrentCell;
            int selectedRow = currentCell.RowIndex;
            int selectedCol = currentCell.ColIndex;

            // Commits the edit into the cell before its text is read, so the stored value and the
            // later getters work from the new choice.
            currentCell.ConfirmChanges(true);

            GridComboBoxCellRenderer renderer = (GridComboBoxCellRenderer)currentCell.Renderer;
            string value = renderer.ControlText;

            if (renderer == null)
                return;

            // With no LVCB selected there is no mapping entry to update, so the handler stops
            // here.
            if (selectedPTWLVCB == null)
                return;

            // An empty selection stops here, before any property is overwritten or any list is
            // reloaded.
            if (renderer.ControlText == string.Empty)
                return;

            // The entry is read by direct indexing here, while the setters below check ContainsKey
            // before writing.
            ETapLVCB etaplvcb = m_Mapping_Dict[selectedPTWLVCB];

            switch (selectedRow)
            {
                //3 = Trip Device
                case 3:
                    {
                        //Device ComboBox  : 1 = Type, 2 = Mfr, 3 = Model, 4 = IDs, 5 = Rating Plug, 6 = Function
                        switch (selectedCol)
                        {
                            case 1:
                                {
                                    // Column 1 stores the type text first. It then maps the text
                                    // back to an LVCBTripDevType by reverse lookup in
                                    // Helper.LVCBTripDevDict. Text that matches none of the four
                                    // handled types falls to default, so only the stored string
                                    // changes.
                                    etaplvcb.TripDevType = value;

                                    LVCBTripDevType tripType = Helper.LVCBTripDevDict.FindKeyFromValue(value);
                                    switch (tripType)
                                    {
                                        //SST
                                        case LVCBTripDevType.LTD_SolidState:
                                            {
                                                TripDevSSTCellChanged();
                                                break;
                                            }
                                        case LVCBTripDevType.LTD_ThermalMagnetic:
                                            {
                                                TripDevTMCellChanged();
                                                break;
                                            }
                                        case LVCBTripDevType.LTD_ElectroMechanical:
                                            {
                                                TripDevEMCellChanged();
                                                break;
                                            }
                                        case LVCBTripDevType.LTD_MCP:
                                            {
                                                TripDevMCPCellChanged();
                                                break;
                                            }
                                        default:
                                            break;
                                    }
                                    break;
                                }
                            case 2:
                                    {

                                        // Column 2: a new manufacturer refreshes the model, ID and
                                        // function cells for the current type, and for solid state
                                        // also the rating plug. The refreshed values are all taken
                                        // as the first entry of each list.
                                        etaplvcb.TripMfr = value;
                                        LVCBTripDevType tripType = Helper.LVCBTripDevDict.FindKeyFromValue(GetTripType());
                                        switch (tripType)
                                        {
                                            //SST
                                            case LVCBTripDevType.LTD_SolidState:
                                                {
                                                    TripDevSSTMfrChanged(renderer.ControlText);
                                                    break;
                                                }
                                            case LVCBTripDevType.LTD_ThermalMagnetic:
                                                {
                                                    TripDevTMMfrChanged(renderer.ControlText);
                                                    break;
                                                }
                                            case LVCBTripDevType.LTD_ElectroMechanical:
                                                {
                                                    TripDevEMMfrChanged(renderer.ControlText);
                                                    break;
                                                }
                                            case LVCBTripDevType.LTD_MCP:
                                                {
                                                    TripDevMCPMfrChanged(renderer.ControlText);
                                                    break;
                                                }
                                            default:
                                                break;
                                        }

                                        break;
                                    }
                            case 3:
                                {
                                    // Column 3: a new model rebuilds the ID list and everything
                                    // below it, but the manufacturer cell is left alone.
                                    etaplvcb.TripModel = value;

                                    LVCBTripDevType tripType = Helper.LVCBTripDevDict.FindKeyFromValue(GetTripType());
                                    switch (tripType)
                                    {
                                        //SST
                                        case LVCBTripDevType.LTD_SolidState:
                                            {
                                                TripDevSSTModelChanged(renderer.ControlText);
                                                break;
                                            }
                                        case LVCBTripDevType.LTD_ThermalMagnetic:
                                            {
                                                TripDevTMModelChanged(renderer.ControlText);
                                                break;
                                            }

                                        case LVCBTripDevType.LTD_ElectroMechanical:
                                            {
                                                TripDevEMModelChanged(renderer.ControlText);
                                                break;
                                            }
                                        case LVCBTripDevType.LTD_MCP:
                                            {
                                                TripDevMCPModelChanged(renderer.ControlText);
                                                break;
                                            }
                                        default:
                                            break;
                                    }
                                    break;
                                }
                            case 4:
                                {
                                    // Column 4: a new ID rebuilds the rating plug list only for
                                    // solid state. The other three types only reset the function
                                    // cell and the group box.
                                    etaplvcb.TripID = value;

                                    LVCBTripDevType tripType = Helper.LVCBTripDevDict.FindKeyFromValue(GetTripType());
                                    switch (tripType)
                                    {
                                        //SST
                                        case LVCBTripDevType.LTD_SolidState:
                                            {
                                                TripDevSSTIDChanged(renderer.ControlText);
                                                break;
                                            }
                                        case LVCBTripDevType.LTD_ThermalMagnetic:
                                            {
                                                TripDevTMIDChanged(renderer.ControlText);
                                                break;
                                            }
                                        case LVCBTripDevType.LTD_ElectroMechanical:
                                            {
                                                TripDevEMIDChanged(renderer.ControlText);
                                                break;
                                            }
                                        case LVCBTripDevType.LTD_MCP:
                                            {
                                                TripDevMCPIDChanged(renderer.ControlText);
                                                break;
                                            }
                                        default:
                                            break;
                                    }
                                    break;
                                }
                            case 5:
                                {
                                    // Column 5: the rating plug is stored and nothing else runs,
                                    // since no other cell here is derived from it.
                                    etaplvcb.TripRatingPlug = value;
                                    break;
                                }
                            case 6:
                                {
                                    // Column 6: the function text is turned back into a
                                    // FunctionType through Helper.FunctionType_Dict, and that
                                    // value picks which settings group box appears. For MCP the
                                    // current trip ID is passed on as well.
                                    etaplvcb.TripFunction = value;

                                    LVCBTripDevType tripType = Helper.LVCBTripDevDict.FindKeyFromValue(GetTripType());
                                    switch (tripType)
                                    {
                                        //SST
                                        case LVCBTripDevType.LTD_SolidState:
                                            {
                                                SetSSTFunctionGB(Helper.FunctionType_Dict.FindKeyFromValue(value));
                                                break;
                                            }
                                        case LVCBTripDevType.LTD_ThermalMagnetic:
                                            {
                                                SetTMFunctionGB(Helper.FunctionType_Dict.FindKeyFromValue(value));
                                                break;
                                            }
                                        case LVCBTripDevType.LTD_ElectroMechanical:
                                            {
                                                SetEMFunctionGB(Helper.FunctionType_Dict.FindKeyFromValue(value));
                                                break;
                                            }
                                        case LVCBTripDevType.LTD_MCP:
                                            {
                                                SetMCPFunctionGB(Helper.FunctionType_Dict.FindKeyFromValue(value), GetTripID());
                                                break;
                                            }
                                        default:
                                            break;
                                    }
                                    break;
                                }
                            default:
                                break;
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Bottom of the solid-state cascade. It rebuilds the rating plug list from the new ID,
        /// then resets the function to PHASE and shows the phase box. Upper cells are not touched.
        /// </summary>
        public void TripDevSSTIDChanged(string id)
        {
            SetTripDevSSTRatigPlug(id);

            SetTripDevSSTFunction(FunctionType.PHASE);
            SetSSTFunctionGB(FunctionType.PHASE);
        }

        /// <summary>
        /// Model-level step for solid state. It picks the first ID for the model, builds rating
        /// plugs from GetTripID(), then resets the function and group box. The ID step runs before
        /// the rating plug step because the plug list is looked up from the ID the getter returns.
        /// </summary>
        public void TripDevSSTModelChanged(string model)
        {
            SetTripDevSSTID(model);

            SetTripDevSSTRatigPlug(GetTripID());

            SetTripDevSSTFunction(FunctionType.PHASE);
            SetSSTFunctionGB(FunctionType.PHASE);
        }

        /// <summary>
        /// Manufacturer-level step. It sets the models for mfr, then the IDs for GetTripModel(),
        /// then the rating plugs for GetTripID(). For example, if the new manufacturer's first
        /// model is A, the model cell becomes A, the ID cell becomes the first ID listed for A, and
        /// the plug list is built from that ID.
        /// </summary>
        public void TripDevSSTMfrChanged(string mfr)
        {
            SetTripDevSSTModel(mfr);
            SetTripDevSSTID(GetTripModel());

            SetTripDevSSTRatigPlug(GetTripID());
            SetTripDevSSTFunction(FunctionType.PHASE);
            SetSSTFunctionGB(FunctionType.PHASE);
        }

        /// <summary>
        /// Top of the solid-state cascade, run when the type cell changes. The manufacturer list is
        /// reloaded with no preferred value, so its first entry is taken. Every lower cell then
        /// follows from that entry in order.
        /// </summary>
        public void TripDevSSTCellChanged()
        {
            SetTripDevSSTMfr();
            SetTripDevSSTModel(GetTripMfr());
            SetTripDevSSTID(GetTripModel());

            SetTripDevSSTRatigPlug(GetTripID());
            SetTripDevSSTFunction(FunctionType.PHASE);
            SetSSTFunctionGB(FunctionType.PHASE);
        }

        /// <summary>
        /// Queries the solid-state manufacturer list. The StringCollection made first is replaced
        /// by the query result, so the caller gets what GetMfrTripSST returns.
        /// </summary>
        public StringCollection TripDevSSTMfr()
        {
            StringCollection stringColl = new StringCollection();
            NORRITIXData etapdata = new NORRITIXData();
            stringColl = etapdata.GetMfrTripSST();
            return stringColl;
        }

        /// <summary>
        /// Restore variant for cell (3,2). It loads the choice list and selects mfr only when the
        /// list contains it; otherwise the cell keeps its current text. The mapping object is not
        /// written.
        /// </summary>
        public void SetTripDevSSTMfr(string mfr)
        {
            StringCollection stringColl = TripDevSSTMfr();
            gridControlTripDev.Model[3, 2].ChoiceList = stringColl;
            if (stringColl.Contains(mfr))
                gridControlTripDev.Model[3, 2].Text = mfr;
        }

        /// <summary>
        /// Reset variant for cell (3,2). It selects the first manufacturer, and an empty list
        /// leaves the cell with FirstOrDefault's default. The cell text, not the list entry, is
        /// then copied into TripMfr when selectedPTWLVCB has a mapping entry.
        /// </summary>
        public void SetTripDevSSTMfr()
        {
            StringCollection stringColl = TripDevSSTMfr();
            gridControlTripDev.Model[3, 2].ChoiceList = stringColl;
            gridControlTripDev.Model[3, 2].Text = Helper.ConvertCollectionToStringList(stringColl).FirstOrDefault();

            if (m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
            {
                m_Mapping_Dict[selectedPTWLVCB].TripMfr = gridControlTripDev.Model[3, 2].Text;
            }
        }

        /// <summary>
        /// Each call makes a new NORRITIXData and queries the library again. Nothing is cached between
        /// dropdown changes.
        /// </summary>
        public StringCollection TripDevSSTModel(string mfr)
        {
            StringCollection stringColl = new StringCollection();
            NORRITIXData etapdata = new NORRITIXData();
            stringColl = etapdata.GetModelTripSST(mfr);
            return stringColl;
        }

        /// <summary>
        /// Reset variant for the model cell (3,3). It takes the first model listed for mfr and
        /// stores it as TripModel when the mapping has the selected key.
        /// </summary>
        public void SetTripDevSSTModel(string mfr)
        {
            StringCollection stringColl = TripDevSSTModel(mfr);
            gridControlTripDev.Model[3, 3].ChoiceList = stringColl;
            gridControlTripDev.Model[3, 3].Text = Helper.ConvertCollectionToStringList(stringColl).FirstOrDefault();
            if (m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
            {
                m_Mapping_Dict[selectedPTWLVCB].TripModel = gridControlTripDev.Model[3, 3].Text;
            }
        }

        /// <summary>
        /// Restore variant for cell (3,3). It keeps model only when the list for mfr contains it
        /// and writes nothing to the mapping.
        /// </summary>
        public void SetTripDevSSTModel(string mfr, string model)
        {
            StringCollection stringColl = TripDevSSTModel(mfr);
            gridControlTripDev.Model[3, 3].ChoiceList = stringColl;
            if (stringColl.Contains(model))
                gridControlTripDev.Model[3, 3].Text = model;
        }

        /// <summary>
        /// Solid-state ID choices for a model, from GetSizeTripSST.
        /// </summary>
        public StringCollection TripDevSSTID(string model)
        {
            StringCollection stringColl = new StringCollection();
            NORRITIXData etapdata = new NORRITIXData();
            stringColl = etapdata.GetSizeTripSST(model);
            return stringColl;
        }

        /// <summary>
        /// Restore variant for the ID cell (3,4). The text changes only when id is in the list, and
        /// the mapping is untouched.
        /// </summary>
        public void SetTripDevSSTID(string model, string id)
        {
            StringCollection stringColl = TripDevSSTID(model);
            gridControlTripDev.Model[3, 4].ChoiceList = stringColl;
            if (stringColl.Contains(id))
                gridControlTripDev.Model[3, 4].Text = id;
        }

        /// <summary>
        /// Reset variant for cell (3,4). It picks the first ID for model and stores it as TripID,
        /// which is what the following rating plug step is built from.
        /// </summary>
        public void SetTripDevSSTID(string model)
        {
            StringCollection stringColl = TripDevSSTID(model);
            gridControlTripDev.Model[3, 4].ChoiceList = stringColl;
            gridControlTripDev.Model[3, 4].Text = Helper.ConvertCollectionToStringList(stringColl).FirstOrDefault();

            if (m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
            {
                m_Mapping_Dict[selectedPTWLVCB].TripID = gridControlTripDev.Model[3, 4].Text;
            }
        }

        /// <summary>
        /// Rating plug choices for a trip ID, from GetRatingTripSST.
        /// </summary>
        public StringCollection TripDevSSTRatigPlug(string id)
        {
            StringCollection stringColl = new StringCollection();
            NORRITIXData etapdata = new NORRITIXData();
            stringColl = etapdata.GetRatingTripSST(id);
            return stringColl;
        }

        /// <summary>
        /// Restore variant for cell (3,5). It selects ratingplug only if listed and leaves the
        /// mapping unchanged.
        /// </summary>
        public void SetTripDevSSTRatigPlug(string id, string ratingplug)
        {
            StringCollection stringColl = TripDevSSTRatigPlug(id);
            gridControlTripDev.Model[3, 5].ChoiceList = stringColl;
            if (stringColl.Contains(ratingplug))
                gridControlTripDev.Model[3, 5].Text = ratingplug;
        }

        /// <summary>
        /// Reset variant for cell (3,5). It selects the string id when the rating plug list
        /// contains it, and otherwise the first plug. For an empty list that first plug is null,
        /// from Cast and FirstOrDefault. The result is stored as TripRatingPlug.
        /// </summary>
        public void SetTripDevSSTRatigPlug(string id)
        {
            StringCollection stringColl = TripDevSSTRatigPlug(id);
            gridControlTripDev.Model[3, 5].ChoiceList = stringColl;
            if (stringColl.Contains(id))
                gridControlTripDev.Model[3, 5].Text = id;
            else
                gridControlTripDev.Model[3, 5].Text = stringColl.Cast<string>().FirstOrDefault();

            if (m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
            {
                m_Mapping_Dict[selectedPTWLVCB].TripRatingPlug = gridControlTripDev.Model[3, 5].Text;
            }
        }

        /// <summary>
        /// Writes the display label that Helper.FunctionType_Dict holds for functype into cell
        /// (3,6). It mirrors the same text into TripFunction.
        /// </summary>
        public void SetTripDevSSTFunction(FunctionType functype)
        {
            gridControlTripDev.Model[3, 6].Text = Helper.FunctionType_Dict[functype];

            if (m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
            {
                m_Mapping_Dict[selectedPTWLVCB].TripFunction = gridControlTripDev.Model[3, 6].Text;
            }
        }

        //control the groupbox
        public void SetSSTFunctionGB(FunctionType functype, ETapLVCB etaplvcb)
        {
            // Loads the solid-state settings from the passed etaplvcb instead of from the grid's
            // ID. PHASE shows gbSstPh, and any other function shows gbSSTGrn.
            SetTripDevSolidState(etaplvcb);
            if (functype == FunctionType.PHASE)
            {
                GroupBoxVisible(gbSstPh);
            }
            else
            {
                GroupBoxVisible(gbSSTGrn);
            }
        }

        /// <summary>
        /// Same box choice as the overload above, but the settings are loaded for whatever
        /// GetTripID() returns.
        /// </summary>
        public void SetSSTFunctionGB(FunctionType functype)
        {
            //Set groupbox values from database
            SetTripDevSolidState(GetTripID());
            if (functype == FunctionType.PHASE)
            {
                GroupBoxVisible(gbSstPh);
            }
            else
            {
                GroupBoxVisible(gbSSTGrn);
            }

        }

        /// <summary>
        /// Only sets chkLongTime; no grid cell or mapping entry changes.
        /// </summary>
        public void SetPhLTCheckBox(bool b)
        {
            chkLongTime.Checked = b;
        }

        /// <summary>
        /// Makes the given box the only visible one of the five trip-setting boxes. Passing a box
        /// outside these five hides all of them. Every cascade ends here, so at most one settings
        /// box shows afterwards.
        /// </summary>
        public void GroupBoxVisible(GroupBox gb)
        {
            gbSstPh.Visible = gbSstPh == gb ? true : false;
            gbSSTGrn.Visible = gbSSTGrn == gb ? true : false;
            gptripSettingMCP.Visible = gptripSettingMCP == gb ? true : false;
            gbTripSettingTM.Visible = gbTripSettingTM == gb ? true : false;
            gbTripSettingEM.Visible = gbTripSettingEM == gb ? true : false;
        }
        // start of electromechanic
        public void TripDevEMIDChanged(string id)
        {
            // Electromechanical ID step. This type has no rating plug step, so only the function
            // cell and the group box are reset; the id argument is not used.
            SetTripDevEMFunction(FunctionType.PHASE);
            SetEMFunctionGB(FunctionType.PHASE);
        }

        public void TripDevEMModelChanged(string model)
        {
            // Model-level step for electromechanical. It takes the first ID listed for the model,
            // then resets the function and shows gbTripSettingEM.
            SetTripDevEMID(model);

            SetTripDevEMFunction(FunctionType.PHASE);
            SetEMFunctionGB(FunctionType.PHASE);
        }

        public void TripDevEMMfrChanged(string mfr)
        {
            // Manufacturer-level step. It fills the models for mfr, then the IDs for
            // GetTripModel(), then the function and box. The ID lookup comes after the model step
            // because it uses the model the getter returns.
            SetTripDevEMModel(mfr);
            SetTripDevEMID(GetTripModel());

            SetTripDevEMFunction(FunctionType.PHASE);
            SetEMFunctionGB(FunctionType.PHASE);
        }

        public void TripDevEMCellChanged()
        {
            // Top of the electromechanical cascade. It takes the first manufacturer, and each
            // lower cell is derived from it in order.
            SetTripDevEMMfr();
            SetTripDevEMModel(GetTripMfr());
            SetTripDevEMID(GetTripModel());

            SetTripDevEMFunction(FunctionType.PHASE);
            SetEMFunctionGB(FunctionType.PHASE);
        }

        public void SetTripDevEMMfr(string mfr)
        {
            // Restore variant for cell (3,2) with the electromechanical list. The text changes
            // only if mfr is listed, and the mapping is not written.
            StringCollection stringColl = TripDevEMMfr();
            gridControlTripDev.Model[3, 2].ChoiceList = stringColl;
            if (stringColl.Contains(mfr))
                gridControlTripDev.Model[3, 2].Text = mfr;
        }

        public StringCollection TripDevEMMfr()
        {
            // Electromechanical manufacturer list from GetMfrTripEM; the first StringCollection is
            // replaced by the result.
            StringCollection stringColl = new StringCollection();
            NORRITIXData etapdata = new NORRITIXData();
            stringColl = etapdata.GetMfrTripEM();
            return stringColl;
        }

        public void SetTripDevEMMfr()
        {
            // Reset variant. It selects the first manufacturer and copies the cell text to TripMfr
            // when the mapping has selectedPTWLVCB.
            StringCollection stringColl = TripDevEMMfr();
            gridControlTripDev.Model[3, 2].ChoiceList = stringColl;
            gridControlTripDev.Model[3, 2].Text = Helper.ConvertCollectionToStringList(stringColl).FirstOrDefault();

            if (m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
                m_Mapping_Dict[selectedPTWLVCB].TripMfr = gridControlTripDev.Model[3, 2].Text;
        }

        public StringCollection TripDevEMModel(string mfr)
        {
            // Electromechanical models for a manufacturer, from GetModelTripEM.
            StringCollection stringColl = new StringCollection();
            NORRITIXData etapdata = new NORRITIXData();
            stringColl = etapdata.GetModelTripEM(mfr);
            return stringColl;
        }

        public void SetTripDevEMModel(string mfr)
        {
            // Reset variant for cell (3,3). It takes the first model for mfr and stores it as
            // TripModel.
            StringCollection stringColl = TripDevEMModel(mfr);
            gridControlTripDev.Model[3, 3].ChoiceList = stringColl;
            gridControlTripDev.Model[3, 3].Text = Helper.ConvertCollectionToStringList(stringColl).FirstOrDefault();
            if (m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
                m_Mapping_Dict[selectedPTWLVCB].TripModel = gridControlTripDev.Model[3, 3].Text;
        }

        public void SetTripDevEMModel(string mfr, string model)
        {
            // Restore variant for cell (3,3). It keeps model only when listed and leaves the
            // mapping unchanged.
            StringCollection stringColl = TripDevEMModel(mfr);
            gridControlTripDev.Model[3, 3].ChoiceList = stringColl;
            if (stringColl.Contains(model))
                gridControlTripDev.Model[3, 3].Text = model;
        }

        public StringCollection TripDevEMID(string model)
        {
            // Electromechanical IDs for a model, from GetSizeTripEM.
            StringCollection stringColl = new StringCollection();
            NORRITIXData etapdata = new NORRITIXData();
            stringColl = etapdata.GetSizeTripEM(model);
            return stringColl;
        }

        public void SetTripDevEMID(string model)
        {
            // Reset variant for cell (3,4). It takes the first ID for model and stores it as
            // TripID, which SetEMFunctionGB later reads back through GetTripID().
            StringCollection stringColl = TripDevEMID(model);
            gridControlTripDev.Model[3, 4].ChoiceList = stringColl;
            gridControlTripDev.Model[3, 4].Text = Helper.ConvertCollectionToStringList(stringColl).FirstOrDefault();
            if (m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
                m_Mapping_Dict[selectedPTWLVCB].TripID = gridControlTripDev.Model[3, 4].Text;
        }

        public void SetTripDevEMID(string model, string id)
        {
            // Restore variant for cell (3,4). It keeps id only when listed and writes nothing to
            // the mapping.
            StringCollection stringColl = TripDevEMID(model);
            gridControlTripDev.Model[3, 4].ChoiceList = stringColl;
            if (stringColl.Contains(id))
                gridControlTripDev.Model[3, 4].Text = id;
        }

        public void SetTripDevEMFunction(FunctionType functype)
        {
            // The label is looked up with FunctionType.PHASE, so every call writes the same text
            // to cell (3,6) and to TripFunction.
            gridControlTripDev.Model[3, 6].Text = Helper.FunctionType_Dict[FunctionType.PHASE];
            if (m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
                m_Mapping_Dict[selectedPTWLVCB].TripFunction = gridControlTripDev.Model[3, 6].Text;
        }

        public void SetEMFunctionGB(ETapLVCB etaplvcb)
        {
            // Loads electromechanical settings from etaplvcb and then always shows
            // gbTripSettingEM.
            SetTripDevElectroMechnic(etaplvcb);
            GroupBoxVisible(gbTripSettingEM);
        }

        public void SetEMFunctionGB(FunctionType functype)
        {
            // Loads settings for GetTripID(). The box is shown only for PHASE, so any other
            // function leaves the current visibility as it was.
            SetTripDevElectroMechnic(GetTripID());
            if (functype == FunctionType.PHASE)
            {
                GroupBoxVisible(gbTripSettingEM);
            }
        }
        // end of electromechanic


        #region MCP
        
        public void TripDevMCPIDChanged(string id)
        {
            // MCP ID step. It resets the function and refreshes the settings box for the id passed
            // in, with no list rebuilt.
            SetTripDevMCPFunction(FunctionType.PHASE);
            SetMCPFunctionGB(FunctionType.PHASE, id);
        }

        public void TripDevMCPModelChanged(string model)
        {
            // Model-level step for MCP. It takes the first ID for the model, then resets the
            // function, then loads the box for GetTripID().
            SetTripDevMCPID(model);

            SetTripDevMCPFunction(FunctionType.PHASE);
            SetMCPFunctionGB(FunctionType.PHASE, GetTripID());
        }

        public void TripDevMCPMfrChanged(string mfr)
        {
            // Manufacturer-level step for MCP. It sets models for mfr, then IDs for
            // GetTripModel(), then the function and a box for GetTripID(), in that order.
            SetTripDevMCPModel(mfr);
            SetTripDevMCPID(GetTripModel());

            SetTripDevMCPFunction(FunctionType.PHASE);
            SetMCPFunctionGB(FunctionType.PHASE, GetTripID());
        }

        public void TripDevMCPCellChanged()
        {
            // Top of the MCP cascade. It takes the first MCP manufacturer and derives model, ID,
            // function and box from it in turn.
            SetTripDevMCPMfr();
            SetTripDevMCPModel(GetTripMfr());
            SetTripDevMCPID(GetTripModel());

            SetTripDevMCPFunction(FunctionType.PHASE);
            SetMCPFunctionGB(FunctionType.PHASE, GetTripID());
        }

        public StringCollection TripDevMCPMfr()
        {
            // MCP manufacturer list from GetMfrTripMCP.
            StringCollection stringColl = new StringCollection();
            NORRITIXData etapdata = new NORRITIXData();
            stringColl = etapdata.GetMfrTripMCP();
            return stringColl;
        }

        public void SetTripDevMCPMfr(string mfr)
        {
            // Restore variant for cell (3,2) with the MCP list. The text changes only when mfr is
            // listed, and the mapping is untouched.
            StringCollection stringColl = TripDevMCPMfr();
            gridControlTripDev.Model[3, 2].ChoiceList = stringColl;
            if (stringColl.Contains(mfr))
                gridControlTripDev.Model[3, 2].Text = mfr;
        }

        public void SetTripDevMCPMfr()
        {
            // Reset variant. It selects the first MCP manufacturer and copies the cell text to
            // TripMfr when the mapping has the selected key.
            StringCollection stringColl = TripDevMCPMfr();
            gridControlTripDev.Model[3, 2].ChoiceList = stringColl;
            gridControlTripDev.Model[3, 2].Text = Helper.ConvertCollectionToStringList(stringColl).FirstOrDefault();

            if (m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
            {
                m_Mapping_Dict[selectedPTWLVCB].TripMfr = gridControlTripDev.Model[3, 2].Text;
            }
        }

        public void SetTripDevMCPModel(string mfr, string model)
        {
            // Restore variant for cell (3,3). It keeps model only if it appears among the MCP
            // models for mfr and does not write the mapping.
            StringCollection stringColl = TripDevMCPModel(mfr);
            gridControlTripDev.Model[3, 3].ChoiceList = stringColl;
            if (stringColl.Contains(model))
                gridControlTripDev.Model[3, 3].Text = model;
        }

        public StringCollection TripDevMCPModel(string mfr)
        {
            // MCP models for a manufacturer, from GetModelTripMCP.
            StringCollection stringColl = new StringCollection();
            NORRITIXData etapdata = new NORRITIXData();
            stringColl = etapdata.GetModelTripMCP(mfr);
            return stringColl;
        }

        public void SetTripDevMCPModel(string mfr)
        {
            // Reset variant for cell (3,3). It takes the first MCP model for mfr and stores it as
            // TripModel.
            StringCollection stringColl = TripDevMCPModel(mfr);
            gridControlTripDev.Model[3, 3].ChoiceList = stringColl;
            gridControlTripDev.Model[3, 3].Text = Helper.ConvertCollectionToStringList(stringColl).FirstOrDefault();

            if (m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
                m_Mapping_Dict[selectedPTWLVCB].TripModel = gridControlTripDev.Model[3, 3].Text;
        }

        public StringCollection TripDevMCPID(string model)
        {
            // MCP IDs for a model, from GetSizeTripMCP.
            StringCollection stringColl = new StringCollection();
            NORRITIXData etapdata = new NORRITIXData();
            stringColl = etapdata.GetSizeTripMCP(model);
            return stringColl;
        }

        public void SetTripDevMCPID(string model, string tripid)
        {
            // Restore variant for cell (3,4). It keeps tripid only when listed, with no write to
            // the mapping.
            StringCollection stringColl = TripDevMCPID(model);
            gridControlTripDev.Model[3, 4].ChoiceList = stringColl;
            if (stringColl.Contains(tripid))
                gridControlTripDev.Model[3, 4].Text = tripid;
        }

        public void SetTripDevMCPID(string model)
        {
            // Reset variant for cell (3,4). It takes the first MCP ID for model and stores it as
            // TripID.
            StringCollection stringColl = TripDevMCPID(model);
            gridControlTripDev.Model[3, 4].ChoiceList = stringColl;
            gridControlTripDev.Model[3, 4].Text = Helper.ConvertCollectionToStringList(stringColl).FirstOrDefault();

            if (m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
                m_Mapping_Dict[selectedPTWLVCB].TripID = gridControlTripDev.Model[3, 4].Text;
        }

        public void SetTripDevMCPFunction(FunctionType functype)
        {
            // As with the electromechanical version, the label always comes from
            // FunctionType.PHASE, whatever functype holds.
            gridControlTripDev.Model[3, 6].Text = Helper.FunctionType_Dict[FunctionType.PHASE];

            if (m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
                m_Mapping_Dict[selectedPTWLVCB].TripFunction = gridControlTripDev.Model[3, 6].Text;
        }

        //control the groupbox
        public void SetMCPFunctionGB(FunctionType functype, string tripid)
        {
            // Loads MCP settings for tripid. gptripSettingMCP is shown only for PHASE; otherwise
            // visibility is left as it was.
            SetTripDevMotorCircuitProtector(tripid);
            if (functype == FunctionType.PHASE)
            {
                GroupBoxVisible(gptripSettingMCP);
            }
        }
        //control the groupbox
        public void SetMCPFunctionGB(FunctionType functype, ETapLVCB etaplvcb)
        {
            // Same as the overload above, but the MCP settings are loaded from etaplvcb instead of
            // from an ID string.
            SetTripDevMotorCircuitProtector(etaplvcb);
            if (functype == FunctionType.PHASE)
            {
                GroupBoxVisible(gptripSettingMCP);
            }
        }
        #endregion MCP



        #region TM
        /// <summary>
        /// Thermal-magnetic ID step. There is no rating plug step for this type, so only the
        /// function and the group box are reset; id is not used.
        /// </summary>
        public void TripDevTMIDChanged(string id)
        {
            SetTripDevTMFunction(FunctionType.PHASE);
            SetTMFunctionGB(FunctionType.PHASE);
        } 

        public void TripDevTMModelChanged(string model)
        {
            // Model-level step for thermal magnetic. It takes the first ID for the model, then
            // resets the function and the box.
            SetTripDevTMID(model);

            SetTripDevTMFunction(FunctionType.PHASE);
            SetTMFunctionGB(FunctionType.PHASE);
        }

        public void TripDevTMMfrChanged(string mfr)
        {
            // Manufacturer-level step. It fills models for mfr, then IDs for GetTripModel(), then
            // the function and box.
            SetTripDevTMModel(mfr);
            SetTripDevTMID(GetTripModel());

            SetTripDevTMFunction(FunctionType.PHASE);
            SetTMFunctionGB(FunctionType.PHASE);
        }

        public void TripDevTMCellChanged()
        {
            // Top of the thermal-magnetic cascade. It takes the first manufacturer, and the model
            // and ID cells follow from it.
            SetTripDevTMMfr();
            SetTripDevTMModel(GetTripMfr());
            SetTripDevTMID(GetTripModel());

            SetTripDevTMFunction(FunctionType.PHASE);
            SetTMFunctionGB(FunctionType.PHASE);
        }

        public StringCollection TripDevTMMfr()
        {
            // Thermal-magnetic manufacturer list from GetMfrTripTM.
            StringCollection stringColl = new StringCollection();
            NORRITIXData etapdata = new NORRITIXData();
            stringColl = etapdata.GetMfrTripTM();
            return stringColl;
        }

        public void SetTripDevTMMfr()
        {
            // Reset variant for cell (3,2). It selects the first thermal-magnetic manufacturer and
            // copies it to TripMfr when the mapping has the selected key.
            StringCollection stringColl = TripDevTMMfr();
            gridControlTripDev.Model[3, 2].ChoiceList = stringColl;
            gridControlTripDev.Model[3, 2].Text = Helper.ConvertCollectionToStringList(stringColl).FirstOrDefault();

            if (m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
                m_Mapping_Dict[selectedPTWLVCB].TripMfr = gridControlTripDev.Model[3, 2].Text;
        }

        public void SetTripDevTMMfr(string mfr)
        {
            // Restore variant for cell (3,2). It selects mfr only when listed and leaves the
            // mapping unchanged.
            StringCollection stringColl = TripDevTMMfr();
            gridControlTripDev.Model[3, 2].ChoiceList = stringColl;
            if (stringColl.Contains(mfr))
                gridControlTripDev.Model[3, 2].Text = mfr;
        }

        public StringCollection TripDevTMModel(string mfr)
        {
            // Thermal-magnetic models for a manufacturer, from GetModelTripTM.
            StringCollection stringColl = new StringCollection();
            NORRITIXData etapdata = new NORRITIXData();
            stringColl = etapdata.GetModelTripTM(mfr);
            return stringColl;
        }

        public void SetTripDevTMModel(string mfr)
        {
            // Reset variant for cell (3,3). It takes the first model for mfr and stores it as
            // TripModel; an empty list leaves the cell with FirstOrDefault's default.
            StringCollection stringColl = TripDevTMModel(mfr);
            gridControlTripDev.Model[3, 3].ChoiceList = stringColl;
            gridControlTripDev.Model[3, 3].Text = Helper.ConvertCollectionToStringList(stringColl).FirstOrDefault();

            if (m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
                m_Mapping_Dict[selectedPTWLVCB].TripModel = gridControlTripDev.Model[3, 3].Text;
        }
#endregion TM

    }
}

/*
 * Part of a relay mapping control. It reads protective relays from an XML file, lists the relays
 * of one chosen function in dgvRelayPTW with their mapping status, and keeps m_Mapping_Dict, which
 * links each PTWRelay key to an ETapRelay record. SetRelayCtrl has to run first: it sets xmlpath,
 * reads every relay into AllSkmRelays, binds the function combo, and fills m_Mapping_Dict either
 * from a saved mapped XML file or through RelayPartiallyAutoMapping. Choosing a function rebuilds
 * the relay grid and SkmRelaysForFunc. Selecting a row builds m_PtwRelay and, when a mapping entry
 * exists, pushes that ETapRelay's values into the grid control, the choice lists and the
 * overcurrent or overload group box. The curve-type handler writes the user's choices back into
 * the same dictionary entry through m_PtwRelay.
 */
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TELTERIX;
using DraleLix;
using System.IO;

namespace VelneNia
{
    public partial class RelayUserControl : UserControl
    {
        /// <summary>
        /// Shows the settings and mapping data of the selected relay
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Event_SelectionChanged_GridView(object sender, EventArgs e)
        {
            // The handler expects a DataGridView sender; the row it reads is bound to the
            // DataTable built in cmbFunctionType_SelectedIndexChanged.
            DataGridView dgv = sender as DataGridView;
            // With no function chosen in the combo, the relay cannot be matched in
            // SkmRelaysForFunc, so the handler leaves everything as it is.
            if (dgv.SelectedRows == null || cmbFunctionType.SelectedValue == null)
                return;
            // With more than one row selected, no single relay's settings can be shown, so the
            // settings grid is emptied.
            if (dgv.SelectedRows.Count < 0 || dgv.SelectedRows.Count > 1)
            {
                dgvRelaySettings.Columns.Clear();
                return;
            }

            if (dgv.SelectedRows.Count > 0)
            {
                // Clearing the columns before rebinding drops the previous relay's settings
                // columns, so only the new table's two columns remain.
                dgvRelaySettings.Columns.Clear();
                DataGridViewSelectedRowCollection rowCollection = dgv.SelectedRows;
                DataGridViewRow selectedrows = rowCollection[0];
                object selectedData = selectedrows.DataBoundItem;
                // The table's column layout fixes the indexes used below: 1 is the relay id, 2 the
                // manufacturer, 3 the type, 5 and 6 the CT values, and 9 the hidden "ID" that
                // holds the row's position at build time.
                DataRowView newRowView = rowCollection[0].DataBoundItem as DataRowView;
                DataGridView dataGridView = rowCollection[0].DataGridView;
                DataTable dataTable = newRowView.DataView.Table;
                DataRow row = newRowView.Row;
                string relayid = row.ItemArray[1].ToString();
                DataTable dt = new DataTable();
                // Column 9 matches the IndexID stamped on each device when the grid was filled, so
                // the lookup finds the right device even after a sort reorders the rows. For
                // example, the third row built carries ID 2, and its device carries IndexID 2.
                int ptw_id = (int)row.ItemArray[9];
                // A match needs all three: the device's function name equal to the combo value,
                // the device id from column 1, and the build-time index.
                var devicefound = SkmRelaysForFunc
                    .FirstOrDefault(r => (r.ProtFunction.name == cmbFunctionType.SelectedValue.ToString()) &&
                     r.DeviceID == relayid && r.IndexID == ptw_id); ;

                dt.Columns.Add("Setting Name", typeof(string));
                dt.Columns.Add("Setting Value", typeof(string));

                int i = 0;
                // Each settings key/value pair becomes one row of the two-column table, in the
                // order the settings collection enumerates.
                foreach (var setting in devicefound.ProtFunction.settings)
                {
                    // The table starts empty, so i is always the index of the row just added.
                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[i][0] = setting.Key;
                    dt.Rows[i][1] = setting.Value;
                    i++;
                }
                dgvRelaySettings.DataSource = dt;

                // m_PtwRelay becomes the lookup key into m_Mapping_Dict and is kept for later
                // handlers such as the curve-type handler. Its fields come from grid columns 1 to
                // 3, the combo's selected item and the build-time index.
                m_PtwRelay = new PTWRelay();
                m_PtwRelay.PtwDevName = row.ItemArray[1].ToString();
                m_PtwRelay.PtwMfr = row.ItemArray[2].ToString();
                m_PtwRelay.PtwModel = row.ItemArray[3].ToString();
                m_PtwRelay.PtwModelType = row.ItemArray[3].ToString();
                string modeldesc = string.Format(m_PtwRelay.PtwModel + "*" + m_PtwRelay.PtwModelType);
                m_PtwRelay.PtwFunction = cmbFunctionType.SelectedItem.ToString();
                // RelayPartiallyAutoMapping numbers OccurID per function in the order
                // RelayProtXmlReader.ReadProtRelay returns that function's relays. The grid's
                // index comes from the same reader call for one function, so the two line up when
                // the reader returns relays in the same order each time.
                m_PtwRelay.OccurID = ptw_id.ToString();
                // The grid cells and function controls are cleared first, so a relay without
                // mapping data shows empty controls and never keeps the previous relay's values.
                ResetNorritixData();
                if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                {
                    // The CT primary and secondary values are set on the key only after the lookup
                    // has succeeded. They are taken from columns 5 and 6, which hold the
                    // ConvertInFloat results written when the table was built.
                    m_PtwRelay.PtwRelayCTPrim = row.ItemArray[5].ToString();
                    m_PtwRelay.PtwRelayCTSec = row.ItemArray[6].ToString();
                    ETapRelay m_NORRITIXRelay = m_Mapping_Dict[m_PtwRelay];
                    // m_CurEtapRelay keeps the found record for other code in this control.
                    m_CurEtapRelay = m_NORRITIXRelay;

                    // The order matters: manufacturer list, then model list, chosen model, type
                    // list and chosen type. Each later list is built from values chosen earlier,
                    // such as Mfr and Model.
                    SetMfrChoiceList(m_NORRITIXRelay.Mfr);
                    SetModelChoiceList(m_NORRITIXRelay.Mfr);
                    SetModel(m_NORRITIXRelay.Model);
                    SetTypeChoiceList(m_NORRITIXRelay.Mfr, m_NORRITIXRelay.Model);
                    SetTypeFunc(m_NORRITIXRelay.TypeFunction);
                    // SetGroupBox shows the matching group box and returns the function type, or
                    // NULL when the type string is unknown.
                    RelayFunctionType rFuncType = SetGroupBox(m_NORRITIXRelay.TypeFunction);

                    if (rFuncType == RelayFunctionType.OVERCURRENT)
                    {
                        SetOCChoiceList(m_NORRITIXRelay.Mfr, m_NORRITIXRelay.Model, m_NORRITIXRelay.TypeFunction);
                        SetOcLevel(m_NORRITIXRelay.OCLevelStr);
                    }
                    else
                    {
                        // A function type other than overcurrent has no OC level, so the level is
                        // cleared.
                        SetOcLevel(string.Empty);
                    }

                    SetFunctionChoiceList(m_NORRITIXRelay);  // OC function choice list setting

                    // Without a function type, no function-specific values are shown. The choice
                    // lists set above stay filled.
                    if (m_NORRITIXRelay.TypeFunction == null)
                        return;

                    // The type string is turned back into its enum by a reverse lookup in
                    // RelayFunctionType_Dict.
                    if (RelayFunctionType.OVERCURRENT ==
                        Helper.RelayFunctionType_Dict.FindKeyFromValue(m_NORRITIXRelay.TypeFunction))
                    {
                        // The default enum value means no OC function has been chosen, so the
                        // curve, pickup and delay fields stay as ResetNorritixData left them.
                        if (m_NORRITIXRelay.FunctionOCR != default(OCRFunction))
                        {
                            SetFunction(Helper.OCRFunction_Dict[m_NORRITIXRelay.FunctionOCR]);
                            OCRFunction ocrfunc = m_NORRITIXRelay.FunctionOCR;
                            if (m_NORRITIXRelay.FunctionOCR != default(OCRFunction))
                            {
                                // Every getter receives OCLevelCurInt and the chosen function, so
                                // the controls show the values stored for the relay's current OC
                                // level and that function.
                                SetOCInst(m_NORRITIXRelay.FunctionOCR);
                                SetIsOverCurrent(m_NORRITIXRelay.GetOverCurrentBool(m_NORRITIXRelay.OCLevelCurInt, ocrfunc));
                                SetIsInstnt(m_NORRITIXRelay.GetInstnBool(m_NORRITIXRelay.OCLevelCurInt, ocrfunc));
                                SetOCCurveTypeName(m_NORRITIXRelay.GetOCCurveType(m_NORRITIXRelay.OCLevelCurInt, ocrfunc));
                                SetOCPickupRange(m_NORRITIXRelay.GetOCCurveType(m_NORRITIXRelay.OCLevelCurInt, ocrfunc));
                                SetOCPickup(m_NORRITIXRelay.GetOCPickup(m_NORRITIXRelay.OCLevelCurInt, ocrfunc));
                                SetOCTimeDial(m_NORRITIXRelay.GetOCTimeDial(m_NORRITIXRelay.OCLevelCurInt, ocrfunc));
                                SetInstnPickupRange(m_NORRITIXRelay.GetInstnPickupRange(m_NORRITIXRelay.OCLevelCurInt, ocrfunc));
                                SetInstnPickup(m_NORRITIXRelay.GetInstnPickup(m_NORRITIXRelay.OCLevelCurInt, m_NORRITIXRelay.FunctionOCR));
                                SetInstnDelayRange(m_NORRITIXRelay.GetInstnDelayRange(m_NORRITIXRelay.OCLevelCurInt, m_NORRITIXRelay.FunctionOCR));
                                SetInstnDelay(m_NORRITIXRelay.GetInstnDelay(m_NORRITIXRelay.OCLevelCurInt, m_NORRITIXRelay.FunctionOCR));
                            }
                        }
                    }
                    else if (
                        RelayFunctionType.OVERLOAD == Helper.RelayFunctionType_Dict.FindKeyFromValue(m_NORRITIXRelay.TypeFunction) ||
                        RelayFunctionType.OVERLOADINLINE == Helper.RelayFunctionType_Dict.FindKeyFromValue(m_NORRITIXRelay.TypeFunction)
                        )
                    {
                        // The overload branch follows the same rule: the default OLRFunction value
                        // means no overload function was chosen, and the overload controls stay as
                        // ResetNorritixData left them.
                        if (m_NORRITIXRelay.FunctionOLR != default(OLRFunction))
                        {
                            SetFunction(Helper.OLRFunction_Dict[m_NORRITIXRelay.FunctionOLR]);
                            if (m_NORRITIXRelay.FunctionOLR != default(OLRFunction))
                            {
                                OLRFunction olrfunc = m_NORRITIXRelay.FunctionOLR;
                                SetOLInst(m_NORRITIXRelay);
                                // The function string is taken from OLRFunction_Dict and looked up
                                // back to its enum. The switch then decides which overload
                                // sub-function's controls get filled.
                                string olrFuncStr = Helper.OLRFunction_Dict[m_NORRITIXRelay.FunctionOLR];
                                OLRFunction olFunc = Helper.OLRFunction_Dict.FindKeyFromValue(olrFuncStr);
                                switch (olFunc)
                                {
                                    // The Ground function fills only the ground check box, its
                                    // pickup range and its pickup.
                                    case OLRFunction.Ground:
                                        SetIsOLGround(m_NORRITIXRelay.GetOLGroundBool(OLRFunction.Ground));
                                        SetIsOLGround(m_NORRITIXRelay.GetOLGroundBool(OLRFunction.Ground));
                                        SetOLGroundPickupRange(m_NORRITIXRelay.GetOLGroundPickupRange(OLRFunction.Ground));
                                        SetOLGroundPickup(m_NORRITIXRelay.GetOLGroundPickup(OLRFunction.Ground));
                                        break;
                                    // The Instant function fills the instantaneous check box, its
                                    // pickup range, its pickup and its delay.
                                    case OLRFunction.Instant:
                                        SetIsOLInstns(m_NORRITIXRelay.GetOLInstantBool(OLRFunction.Instant));
                                        SetIsOLInstns(m_NORRITIXRelay.GetOLInstantBool(OLRFunction.Instant));
                                        SetOLInstnPickupRange(m_NORRITIXRelay.GetOLInstnsPickupRange(OLRFunction.Instant));
                                        SetOLInstnsPickup(m_NORRITIXRelay.GetOLInstnsPickup(OLRFunction.Instant));
                                        SetOLInstantDelay(m_NORRITIXRelay.GetOLInstnsDelay(OLRFunction.Instant));
                                        break;
                                    // The Thermal function fills the thermal check box, the curve
                                    // type, the pickup range and the pickup.
                                    case OLRFunction.Thermal:
                                        SetIsOLThermal(m_NORRITIXRelay.GetOLThermalBool(OLRFunction.Thermal));
                                        SetOLThermalCurveTypeName(m_NORRITIXRelay.GetOLThermalCurveTye(OLRFunction.Thermal));
                                        SetOLThermalPikupRange(m_NORRITIXRelay.GetOLThermalPickupRange(OLRFunction.Thermal));
                                        SetOLThermalPickup(m_NORRITIXRelay.GetOLThermalPickup(OLRFunction.Thermal));
                                        break;
                                    // Jam, Accelrtn and any other value fill no overload controls.
                                    case OLRFunction.Jam:
                                        break;
                                    case OLRFunction.Accelrtn:
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A relay with no entry in m_Mapping_Dict keeps the cleared controls.
                    ResetNorritixData();
                }
            }
        }

        
        /// <summary>
        /// Handles relay Group Check Box Visibility, Location etc
        /// </summary>
        /// <param name="funcType"></param>
        /// <returns></returns>
        private RelayFunctionType SetGroupBox(string funcType)
        {
            // NULL is returned when funcType is not a value in RelayFunctionType_Dict, and in that
            // case visibility does not change.
            RelayFunctionType relayType = RelayFunctionType.NULL;
            if (Helper.RelayFunctionType_Dict.ContainsValue(funcType))
            {
                relayType = Helper.RelayFunctionType_Dict.FindKeyFromValue(funcType);

                switch (relayType)
                {
                    // DIFFERENTIAL has no group box of its own here, so visibility stays as it
                    // was.
                    case RelayFunctionType.DIFFERENTIAL:
                        break;
                    case RelayFunctionType.OVERCURRENT:
                        SetVisibleGroup(gbOCRFunction);
                        break;
                    case RelayFunctionType.OVERLOAD:
                        SetVisibleGroup(gbOverLoad);
                        break;
                    case RelayFunctionType.OVERLOADINLINE:
                        SetVisibleGroup(gbOverLoad);
                        break;
                    default:
                        break;
                }
            }
            return relayType;
        }

        /// <summary>
        /// Changing visible groupBox based on Relay types
        /// </summary>
        /// <param name="gb"></param>
        private void SetVisibleGroup(GroupBox gb)
        {
            // At most one of the two boxes is visible. Both are placed at (5, 93), so the visible
            // one always sits in the same spot. Passing any other group box hides both.
            gbOverLoad.Visible = gbOverLoad == gb;
            gbOCRFunction.Visible = gbOCRFunction == gb;
            gbOverLoad.Location = new Point(5, 93);
            gbOCRFunction.Location = new Point(5, 93);
        }

        /// <summary>
        /// Entry point for this control. It stores the paths and the NortaNo instance that the
        /// other handlers rely on, then fills AllSkmRelays and m_Mapping_Dict.
        /// </summary>
        internal void SetRelayCtrl(string xml_path, DataEx dataex, NortaNo genUtils, 
            string xml_mapped, string skmPrjName)
        {
            xmlpath = xml_path;
            this.m_GU = genUtils;
            this.xmlMapped = xml_mapped;

            // The same function-name list drives both the combo box and the full relay read.
            List<string> relayfunctions = RelayProtXmlReader.ReadFunctionProtRelay(xmlpath);
            AllSkmRelays = ReadAllRelays(relayfunctions);          

            // The combo lists the function names. Each selection becomes the filter that
            // cmbFunctionType_SelectedIndexChanged passes to RelayProtXmlReader.ReadProtRelay.
            cmbFunctionType.DataSource = relayfunctions;
            cmbFunctionType.DisplayMember = "Value";

            SetEventHandlers();

            // With no saved mapping file, entries are derived from the lookup dictionaries
            // instead.
            if (!File.Exists(xmlMapped))
            {
                RelayPartiallyAutoMapping();
            }
            else
            {
                try
                {
                    // The saved mapping is read for the project named by skmPrjName.
                    MappedRelayDevReader relayMappedReader = new MappedRelayDevReader(xmlMapped, skmPrjName);
                    bool xmlReadStatus = relayMappedReader.ReadXmlToDict();
                    if (xmlReadStatus)
                    {
                        // Dictionary.Add throws on a duplicate key. That exception reaches the
                        // catch below, so the entries already added stay and auto-mapping fills in
                        // only the keys still missing.
                        foreach (var eachMapper in relayMappedReader.RelayDict)
                        {
                            m_Mapping_Dict.Add(eachMapper.Key, eachMapper.Value);
                        }
                    }
                    else
                    {
                        // If the reader reports failure, the dictionary is filled by auto-mapping
                        // instead.
                        RelayPartiallyAutoMapping();
                    }
                }
                catch
                {
                    // Any exception while reading falls back to auto-mapping. Because
                    // RelayPartiallyAutoMapping skips keys that already exist, the entries loaded
                    // before the failure are kept.
                    RelayPartiallyAutoMapping();
                }
            }
        }

        /// <summary>
        /// Reads all protective relays based on xml relay functions and inner child
        /// </summary>
        /// <param name="relayfunctions">Relay Functions read from xml functions 
        /// parent node for relays</param>
        /// <returns>Return list of all protective relays from xml</returns>
        private List<ISkmProtDevice> ReadAllRelays(List<string> relayfunctions)
        {

            // The relays are appended one function at a time, in the order of relayfunctions. Each
            // function's relays therefore form a contiguous run in AllSkmRelays, in the reader's
            // order.
            List<ISkmProtDevice> allSkmRelays = new List<ISkmProtDevice>();
            foreach (var eachRelayFunc in relayfunctions)
            {
                var relaytemp = RelayProtXmlReader.ReadProtRelay(eachRelayFunc, xmlpath);
                
                allSkmRelays.AddRange(RelayProtXmlReader.ReadProtRelay(eachRelayFunc, xmlpath));
            }
            return allSkmRelays;
        }

        /// <summary>
        /// This method checks whether modeldesc & relay parsed PTW device contains the key 
        /// in SKM to NORRITIX relay model excel dictionary or not
        /// </summary>
        /// <param name="relay">PTW Relay object to check the TYPE and MODEL to read the SKM
        /// to NORRITIX relay model excel dictionary contains key</param>
        /// <param name="modeldesc">This string contains PTW device with model and DESC separated
        /// by '*' symbol</param>
        /// <param name="norritixModel">returns the NORRITIX model for the input PTW device SKM relay</param>
        /// <returns>Returns whether the key exists in dictionary or not</returns>
        private bool IsRelayModelContainsKey(PTWRelay relay, string modeldesc, out string norritixModel)
        {
            // Four keys are tried in order: the full "model*desc" text, the type, the model, and
            // then the text before the first '*'. For model "M1" and desc "D", modeldesc is "M1*D"
            // and splitArr[0] is "M1". The first key found gives the result.
            bool isModelContainsKey = false;
            norritixModel = string.Empty;
            if (DataExHelper.SKMToNORRITIXRelayModelExcel_Dict.ContainsKey(modeldesc))
            {
                norritixModel = DataExHelper.SKMToNORRITIXRelayModelExcel_Dict[modeldesc];
                isModelContainsKey = true;
            }
            else if (DataExHelper.SKMToNORRITIXRelayModelExcel_Dict.ContainsKey(relay.PtwModelType))
            {
                norritixModel = DataExHelper.SKMToNORRITIXRelayModelExcel_Dict[relay.PtwModelType];
                isModelContainsKey = true;
            }
            else if (DataExHelper.SKMToNORRITIXRelayModelExcel_Dict.ContainsKey(relay.PtwModel))
            {
                norritixModel = DataExHelper.SKMToNORRITIXRelayModelExcel_Dict[relay.PtwModel];
                isModelContainsKey = true;
            }
            else
            {
                // Split always returns at least one element, so the first element always exists. A
                // key that is never found leaves norritixModel holding that text while the method
                // returns false.
                string[] splitArr = modeldesc.Split('*');
                if (splitArr.Count() > 0)
                {
                    norritixModel = splitArr[0];
                    if(DataExHelper.SKMToNORRITIXRelayModelExcel_Dict.ContainsKey(norritixModel))
                    {
                        norritixModel = DataExHelper.SKMToNORRITIXRelayModelExcel_Dict[norritixModel];
                        isModelContainsKey = true;
                    }
                }
            }
            return isModelContainsKey;
        }

        /// <summary>
        /// Builds one PTWRelay key and one ETapRelay record for each relay in AllSkmRelays. A
        /// record is PartiallyMapped when the manufacturer translates and appears in MfrChoiceList;
        /// otherwise it stays NotMapped. This method never sets FullyMapped.
        /// </summary>
        private void RelayPartiallyAutoMapping()
        {
            Dictionary<string, int> RelayFuncOccurIDCount = new Dictionary<string, int>();
            foreach (var relay in AllSkmRelays)
            {
                /// Get details of relays to check it's mapping info
                string relaymfr = relay.ProtFunction.property[GetXmlElemName(RelayCol.MFR)];
                string relaymodel = relay.ProtFunction.property[GetXmlElemName(RelayCol.MODEL)];
                string relaytype = relay.ProtFunction.property[GetXmlElemName(RelayCol.TYPE)];
                string relayctprim = relay.ProtFunction.property[GetXmlElemName(RelayCol.CTPRIM)];
                string relayctsec = relay.ProtFunction.property[GetXmlElemName(RelayCol.CTSEC)];
                string relayid = relay.DeviceID;
                string relaytypefunc = relay.FunctionName;
                string relaydesc = relay.ProtFunction.property[GetXmlElemName(RelayCol.DESC)];
                // modeldesc joins model and description with '*', the composite form
                // IsRelayModelContainsKey tries first.
                string modeldesc = string.Format(relaymodel + "*" + relaydesc);
                PTWRelay ptwRelay = new PTWRelay();
                ptwRelay.PtwDevName = relayid;
                ptwRelay.PtwMfr = relaymfr;
                ptwRelay.PtwModel = relaymodel;
                ptwRelay.PtwFunction = relaytypefunc;
                ptwRelay.PtwModelType = relaytype;
                ptwRelay.PtwRelayCTPrim = relayctprim;
                ptwRelay.PtwRelayCTSec = relayctsec;

                ETapRelay norritixRelay = new ETapRelay();
                // Each record starts as NotMapped, which is what a relay with an unknown
                // manufacturer keeps.
                norritixRelay.DeviceMapped = DevMapped.NotMapped;
                if (DataExHelper.SKMToNORRITIXRelayMfrExcel_Dict.ContainsKey(ptwRelay.PtwMfr))
                {
                    string etapmfr = DataExHelper.SKMToNORRITIXRelayMfrExcel_Dict[ptwRelay.PtwMfr];
                    // A translated manufacturer counts only when the manufacturer choice list
                    // offers it. Otherwise the record stays NotMapped with no CT ratios.
                    if (MfrChoiceList().Contains(etapmfr))
                    {
                        norritixRelay.Mfr = etapmfr;
                        norritixRelay.DeviceMapped = DevMapped.PartiallyMapped;
                        string norritixModel;
                        // The model is filled only when a lookup succeeds. On a miss, the record
                        // stays PartiallyMapped with an empty model.
                        if(IsRelayModelContainsKey(ptwRelay, modeldesc, out norritixModel))
                        {
                            norritixRelay.Model = norritixModel;
                        }                        
                        // CT text that does not parse becomes 0 through StrToDouble.
                        norritixRelay.CTRatioPrim = StrToDouble(relayctprim);
                        norritixRelay.CTRatioSec = StrToDouble(relayctsec);
                    }
                }


                // OccurID counts per function name. It starts at 0 for the first relay of a
                // function, and the count is kept per name.
                if(!RelayFuncOccurIDCount.ContainsKey(relay.FunctionName))
                {
                    RelayFuncOccurIDCount.Add(relay.FunctionName, 0);
                }

                // The post-increment stores the count before incrementing. For a function "X", the
                // first relay gets "0", the second "1", and so on.
                ptwRelay.OccurID = (RelayFuncOccurIDCount[relay.FunctionName]++).ToString();

                // Keys loaded from a saved mapping file keep their stored records; only keys that
                // are missing are added.
                if (!m_Mapping_Dict.ContainsKey(ptwRelay))
                {
                    m_Mapping_Dict.Add(ptwRelay, norritixRelay);
                }
            }
        }

        /// <summary>
        /// Converts string to double value
        /// </summary>
        /// <param name="ratio">input string value</param>
        /// <returns>converted double value</returns>
        private double StrToDouble(string ratio)
        {
            // double.TryParse leaves 0 in the out value when parsing fails, and it parses with the
            // current culture. For example, "600" gives 600 and "abc" or null gives 0.0.
            double doubValRatio = 0.0;
            double.TryParse(ratio, out doubValRatio);
            return doubValRatio;
        }

        /// <summary>
        /// Fills the relay grid with the relays of the selected function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbFunctionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen function's relays are read fresh from the XML file. SkmRelaysForFunc must
            // hold this same list, because the row-selection handler finds devices in it by
            // IndexID.
            ComboBox xCombo = sender as ComboBox;
            List<ISkmProtDevice> devlist = RelayProtXmlReader.ReadProtRelay(xCombo.SelectedValue.ToString(), xmlpath);
            SkmRelaysForFunc = devlist;

            // Create relay General Data Table
            DataTable dt = new DataTable("Relay");

            // Add Column for General Data
            dt.Columns.Add(GetColName(RelayCol.IMAGE), typeof(System.Drawing.Bitmap));
            // The column order set here is the index layout the row-selection handler reads: 1 is
            // the id, 2 the manufacturer, 3 the type, 5 and 6 the CT values, and 9 the ID.
            dt.Columns.Add(GetColName(RelayCol.RELAYID), typeof(string));
            dt.Columns.Add(GetColName(RelayCol.MFR), typeof(string));
            dt.Columns.Add(GetColName(RelayCol.TYPE), typeof(string));
            dt.Columns.Add(GetColName(RelayCol.DESC), typeof(string));
            dt.Columns.Add(GetColName(RelayCol.CTPRIM), typeof(string));
            dt.Columns.Add(GetColName(RelayCol.CTSEC), typeof(string));
            dt.Columns.Add(GetColName(RelayCol.TCCNO), typeof(string));
            dt.Columns.Add(GetColName(RelayCol.NULL), typeof(string));
            dt.Columns.Add("ID", typeof(int));

            int countNdx = 0;
            foreach (SkmProtRelay skmRelay in devlist)
            {
                dt.Rows.Add(dt.NewRow());
                // MappedIcon and MappedIconStr both read cmbFunctionType.SelectedValue, so the
                // status shown is looked up under the function currently chosen.
                dt.Rows[countNdx][0] = MappedIcon(skmRelay);
                dt.Rows[countNdx][1] = skmRelay.DeviceID;
                dt.Rows[countNdx][2] = skmRelay.ProtFunction.property[GetXmlElemName(RelayCol.MFR)];
                dt.Rows[countNdx][3] = skmRelay.ProtFunction.property[GetXmlElemName(RelayCol.TYPE)];
                dt.Rows[countNdx][4] = skmRelay.ProtFunction.property[GetXmlElemName(RelayCol.DESC)];
                // ConvertInFloat turns the CT text into the value displayed in the grid.
                dt.Rows[countNdx][5] = DataExHelper.ConvertInFloat(skmRelay.ProtFunction.property[GetXmlElemName(RelayCol.CTPRIM)]);
                dt.Rows[countNdx][6] = DataExHelper.ConvertInFloat(skmRelay.ProtFunction.property[GetXmlElemName(RelayCol.CTSEC)]);
                dt.Rows[countNdx][7] = skmRelay.ProtFunction.property[GetXmlElemName(RelayCol.TCCNO)];
                // The status text goes in the RelayCol.NULL column. It lets the icon column be
                // sorted, because the icon column holds images.
                dt.Rows[countNdx][8] = MappedIconStr(skmRelay);
                // The row's build-time position goes into the hidden ID column.
                dt.Rows[countNdx][9] = countNdx;
                // The same position is stamped on the device as IndexID. This pairing is how a
                // row, even after sorting, finds its device again.
                devlist.ElementAt(countNdx).IndexID = countNdx;
                countNdx++;
            }
            dgvRelayPTW.DataSource = dt; // Set Data source for gridview
            // The last two columns, "ID" and the status text, are hidden. They are only used for
            // the device lookup and for sorting.
            dgvRelayPTW.Columns[dgvRelayPTW.Columns.Count - 1].Visible = false;
            dgvRelayPTW.Columns[dgvRelayPTW.Columns.Count - 2].Visible = false;
        }

        /// <summary>
        /// Get PTWRelay mapped icon string
        /// </summary>
        /// <param name="fuse">Passes fuse from xml file</param>
        /// <returns>Returns string mapped, partiallyMapped, not Mapped</returns>
        private string MappedIconStr(ISkmProtDevice fuse)
        {
            // A key is built from the device and the combo's function, without OccurID or CT
            // values. Whether it finds an entry depends on how PTWRelay keys compare; when nothing
            // matches, the result is "NotMapped".
            PTWRelay ptwRelay = new PTWRelay();
            ptwRelay.PtwDevID = fuse.DeviceID;
            ptwRelay.PtwDevName = fuse.DeviceID;
            ptwRelay.PtwFunction = cmbFunctionType.SelectedValue.ToString();
            ptwRelay.PtwMfr = fuse.ProtFunction.property[GetXmlElemName(RelayCol.MFR)];
            ptwRelay.PtwModel = fuse.ProtFunction.property[GetXmlElemName(RelayCol.MODEL)];
            string relaymodel = fuse.ProtFunction.property[GetXmlElemName(RelayCol.MODEL)];
            string relaydesc = fuse.ProtFunction.property[GetXmlElemName(RelayCol.DESC)];
            string modeldesc = string.Format(relaymodel + "*" + relaydesc);
            ptwRelay.PtwModelType = fuse.ProtFunction.property[GetXmlElemName(RelayCol.TYPE)];
            if (m_Mapping_Dict.ContainsKey(ptwRelay))
            {
                ETapRelay norritixRelay = m_Mapping_Dict[ptwRelay];
                // The status is returned as its enum name. Any value outside the three listed also
                // gives "NotMapped".
                switch (norritixRelay.DeviceMapped)
                {
                    case DevMapped.FullyMapped:
                        return DevMapped.FullyMapped.ToString();
                    case DevMapped.PartiallyMapped:
                        return DevMapped.PartiallyMapped.ToString();
                    case DevMapped.NotMapped:
                        return DevMapped.NotMapped.ToString();
                    default:
                        return DevMapped.NotMapped.ToString();
                }
            }
            return DevMapped.NotMapped.ToString();
        }

        /// <summary>
        /// Get icon based on the relay mapping status
        /// </summary>
        /// <param name="fuse">Fuse from read xml file</param>
        /// <returns>Returns icon based on the mapping status</returns>
        private Bitmap MappedIcon(ISkmProtDevice fuse)
        {
            // The key is built the same way as in MappedIconStr, so the icon and the status text
            // agree for the same device.
            PTWRelay ptwRelay = new PTWRelay();
            ptwRelay.PtwDevID = fuse.DeviceID;
            ptwRelay.PtwDevName = fuse.DeviceID;
            ptwRelay.PtwFunction = cmbFunctionType.SelectedValue.ToString();
            ptwRelay.PtwMfr = fuse.ProtFunction.property[GetXmlElemName(RelayCol.MFR)];
            ptwRelay.PtwModel = fuse.ProtFunction.property[GetXmlElemName(RelayCol.MODEL)];
            ptwRelay.PtwModelType = fuse.ProtFunction.property[GetXmlElemName(RelayCol.TYPE)];
            // EmptyIcon is returned when m_Mapping_Dict has no entry for this key.
            Bitmap btmap = VelneNia.Properties.Resources.EmptyIcon;
            if (m_Mapping_Dict.ContainsKey(ptwRelay))
            {
                ETapRelay norritixRelay = m_Mapping_Dict[ptwRelay];
                // When an entry exists, DataExHelper picks the image that matches the entry's
                // DeviceMapped status.
                btmap = DataExHelper.GetMappedImage(norritixRelay.DeviceMapped);
            }
            return btmap;
        }

        /// <summary>
        /// Column sorting event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvRelayPTW_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the icon column, index 0, sorts. It does so through the hidden status column,
            // and m_Asc alternates the direction on each click.
            if (e.ColumnIndex == 0)
            {
                dgvRelayPTW.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
                if (m_Asc)
                {
                    DataView dv = (dgvRelayPTW.DataSource as DataTable).DefaultView;
                    // The status strings sort alphabetically: ascending gives FullyMapped,
                    // NotMapped, PartiallyMapped, and descending gives the reverse.
                    dv.Sort = GetColName(RelayCol.NULL) + " ASC"; ;
                    m_Asc = false;
                }
                else
                {
                    DataView dv = (dgvRelayPTW.DataSource as DataTable).DefaultView;
                    dv.Sort = GetColName(RelayCol.NULL) + " DESC";
                    m_Asc = true;
                }
            }
        }

        /// <summary>
        /// Retrieves the corresponding column name
        /// </summary>
        /// <param name="col">Contains RelayCol enum</param>
        /// <returns>Returns string representation of RelayCol enum</returns>
        private string GetColName(RelayCol col)
        {
            // Gives the header text used for the grid columns, including the hidden status column
            // that the sort names.
            return Helper.GetRelayCol(col);
        }

        /// <summary>
        /// Retrieves the corresponding xml element name
        /// </summary>
        /// <param name="col">Contains RelayCol enum</param>
        /// <returns>Returns xml element name of RelayCol enum</returns>
        private string GetXmlElemName(RelayCol col)
        {
            // The ProtFunction.property keys use this XML element name, while the grid headers
            // come from GetColName.
            return DataExHelper.GetRelayXmlElem(col);
        }

        private void gridGroupingCtrl_TableControlCellClick(object sender, GridTableControlCellClickEventArgs e)
        {
        }

        /// <summary>
        /// Displays Data relevant to NORRITIX relay device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>        
        private void RelayNORRITIXDataUC_Load(object sender, EventArgs e)
        {
            // The manufacturer combo is bound to the NORRITIX relay manufacturers and enabled
            // before the grid's manufacturer choice list is set.
            NORRITIXData etapdata = new NORRITIXData();
            cmdMfr.DataSource = etapdata.GetMfrRelay();
            SetMfrChoiceList();
            this.cmdMfr.Enabled = true;
        }
        
        /// <summary>
        /// Reset grid controls with default values
        /// </summary>
        public void ResetNorritixData()
        {
            // Cells 1 to 5 of grid row 3 lose both their choice lists and their text. The
            // manufacturer list is rebuilt right after its cell is cleared.
            gridControlRelay.Model[3, 1].ChoiceList = null;
            SetMfrChoiceList();
            gridControlRelay.Model[3, 2].ChoiceList = null;
            gridControlRelay.Model[3, 3].ChoiceList = null;
            gridControlRelay.Model[3, 4].ChoiceList = null;
            gridControlRelay.Model[3, 5].ChoiceList = null;
            gridControlRelay.Model[3, 1].Text = null;
            gridControlRelay.Model[3, 2].Text = null;
            gridControlRelay.Model[3, 3].Text = null;
            gridControlRelay.Model[3, 4].Text = null;
            gridControlRelay.Model[3, 5].Text = null;
            // The function controls are reset too, so no overcurrent or overload values from the
            // previous relay remain.
            ResetFunction();
        }

        /// <summary>
        /// Resetting the value of functions
        /// </summary>
        private void ResetFunction()
        {
            // All function check boxes are unchecked and every range and value combo is unbound.
            chkInstantn.Checked = false;
            chkOverCurrent.Checked = false;
            chkOLGround.Checked = false;
            chkOLInstns.Checked = false;
            chkOLThermal.Checked = false;
            cmbThermalCurveType.DataSource = null;
            cmbOCCurveType.DataSource = null;
            cmbThermalTripRange.DataSource = null;
            cmbOLGroundTripRange.DataSource = null;
            cmbOLInstnTripRange.DataSource = null;
            cmbOCPkupRange1.DataSource = null;
            cmbInstnPickupRange1.DataSource = null;
            cmbInstnDelayRange.DataSource = null;
            cmbThermalTrip.DataSource = null;
            cmbOLInstnsTrip.DataSource = null;
            cmbOLGroundTrip.DataSource = null;
            cmbOCPickUp1.DataSource = null;
            cmbOCPickUpTimeDial1.DataSource = null;
            cmbInstnDelay.DataSource = null;
            cmbInstnsPickUp1.DataSource = null;

            // Setting Minimum, Maximum and Value to -1 leaves the spinner with -1 as its only
            // allowed value, which marks it as cleared. Minimum is lowered first so that setting
            // Maximum to -1 never drops below it.
            updownThermalTrip.Minimum = -1;
            updownThermalTrip.Maximum = -1;
            updownThermalTrip.Value = -1;
            updownOLInstnasTrip.Minimum = -1;
            updownOLInstnasTrip.Maximum = -1;
            updownOLInstnasTrip.Value = -1;
            updownOLGroundTrip.Minimum = -1;
            updownOLGroundTrip.Maximum = -1;
            updownOLGroundTrip.Value = -1;
            updownOCPickUp1.Minimum = -1;
            updownOCPickUp1.Maximum = -1;
            updownOCPickUp1.Value = -1;
            updownOCPickUpTimeDial1.Minimum = -1;
            updownOCPickUpTimeDial1.Maximum = -1;
            updownOCPickUpTimeDial1.Value = -1;
            updownInstnsPickUp1.Minimum = -1;
            updownInstnsPickUp1.Maximum = -1;
            updownInstnsPickUp1.Value = -1;
            updownInstnDelay.Minimum = -1;
            updownInstnDelay.Maximum = -1;
            updownInstnDelay.Value = -1;
        }

        /// <summary>
        /// Event to handle overcurrent check change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Event_OverCurrentChakedChanged(object sender, EventArgs e)
        {
            // The overcurrent group box follows the check box's state through
            // Helper.ManageCheckGroupBox.
            Helper.ManageCheckGroupBox(chkOverCurrent, gpOverCurrent);
        }

        /// <summary>
        /// Event to handle Instantaneous check change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Event_InstantCheckedChanged(object sender, EventArgs e)
        {
            // The instantaneous group box follows its check box in the same way.
            Helper.ManageCheckGroupBox(chkInstantn, gpInstantan);
        }

        private void cmbOCCurveType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cmbOCPkupRange1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cmbInstnPickupRange1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cmbInstnDelayRange_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        
        private void updownInstnsPickUp1_ValueChanged(object sender, EventArgs e)
        {
            
        }

        private void updownOCPickUp1_ValueChanged(object sender, EventArgs e)
        {

        }

        private void updownInstnDelay_ValueChanged(object sender, EventArgs e)
        {

        }

        private void updownOCPickUpTimeDial1_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs when the user commits a curve. It stores the curve name on the relay, rebuilds the
        /// pickup-range list from that curve for the current OC level and function, reselects the
        /// saved range, and writes the curve, range, pickup type and pickup back.
        /// </summary>
        private void cmbOCCurveType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Nothing happens for a non-combo sender, an empty selection or a null ocr.
            if (!(sender is ComboBox)) return;
            ComboBox cmbSender = sender as ComboBox;
            if (cmbSender.SelectedItem == null) return;
            if (ocr == null) return;
            string curvename = cmbSender.SelectedItem.ToString();
            // The function and the OC level are recovered from the strings shown in the controls,
            // through reverse lookups.
            OCRFunction ocrfunc = Helper.OCRFunction_Dict.FindKeyFromValue(GetFunction());
            OCLevel currlvlstr = Helper.OCLevel_Dict.FindKeyFromValue(GetOcLevel());
            // librelay.RelayOCLevels is indexed by the level enum cast to short.
            var occlevels = librelay.RelayOCLevels[(short)currlvlstr];
            var funStr = Helper.OCRFunction_Dict.FindKeyFromValue(GetFunction());

            if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
            {
                m_NorritixRelay = m_Mapping_Dict[m_PtwRelay];
                m_NorritixRelay.CurveType = curvename;
                // Writing the record back keeps the dictionary entry current whether ETapRelay is
                // a class or a struct.
                m_Mapping_Dict[m_PtwRelay] = m_NorritixRelay;
            }
            
            List<string> pickupRange = new List<string>();
            IOverCurrent iOC = null;
            ICurveType curv = null;
            

            // Each OCRFunction picks the overcurrent data of the matching element group for this
            // level. Any other function leaves iOC null, so only the curve name is stored.
            switch (ocrfunc)
            {
                case OCRFunction.Phase:
                    iOC = (occlevels.Phase).OverCurrent;
                    break;
                case OCRFunction.Ground:
                    iOC = (occlevels.Ground).OverCurrent;
                    break;
                case OCRFunction.NegSeq:
                    iOC = (occlevels.NegGround).OverCurrent;
                    break;
                case OCRFunction.Neutral:
                    iOC = (occlevels.Neutral).OverCurrent;
                    break;
                case OCRFunction.SenGround:
                    iOC = (occlevels.SeqGround).OverCurrent;
                    break;
            }
            if (iOC != null)
            {
                // The curve is the first entry whose CurveName equals the selected text. Its
                // pickup classes supply the range texts offered in the list.
                curv = iOC.CurveTypeList.FirstOrDefault(r => r.CurveName == curvename);

                foreach (var eachrange in curv.PickupClass)
                {
                    pickupRange.Add(eachrange.PickupRange.RangeText);
                }
                // The saved pickup range is read before the combo is rebound, so it can be
                // selected again among the new curve's ranges.
                string ocrange = m_NorritixRelay.GetOCPickupRange(m_NorritixRelay.OCLevelCurInt, m_NorritixRelay.FunctionOCR);
                cmbOCPkupRange1.DataSource = pickupRange;
                cmbOCPkupRange1.SelectedItem = ocrange;
                if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                {
                    // The pickup class whose range text matches the saved range supplies the
                    // pickup type and the minimum pickup.
                    var found = curv.PickupClass.FirstOrDefault(r => r.PickupRange.RangeText == ocrange);
                    string pickup = string.Empty;
                    short picktype = -1;
                    // With no matching class, a pickup type of -1 and an empty pickup are what get
                    // stored. With a match, a range whose Min is 0.5 stores the pickup "0.5".
                    if (found != null)
                    {
                        picktype = (short)found.PikupType;
                        pickup = found.PickupRange.Min.ToString();
                    }

                    if (m_Mapping_Dict.ContainsKey(m_PtwRelay))
                    {
                        m_NorritixRelay = m_Mapping_Dict[m_PtwRelay];
                        // These setters take the level as (short)currlvlstr, the level shown in
                        // the controls, together with the function found above.
                        m_NorritixRelay.SetOCCurveType((short)currlvlstr, ocrfunc, curvename);
                        m_NorritixRelay.SetOCPickupRange((short)currlvlstr, ocrfunc, ocrange);
                        m_NorritixRelay.SetOCPickupType((short)currlvlstr, ocrfunc, picktype);
                        m_NorritixRelay.SetOCPickup((short)currlvlstr, ocrfunc, pickup);
                        m_Mapping_Dict[m_PtwRelay] = m_NorritixRelay;
                    }
                }
            }
        }
    }
}

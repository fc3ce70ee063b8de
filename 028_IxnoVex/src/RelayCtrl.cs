/*
 * Lists relays in a read-only grid and, when one row is selected, shows that relay's stored
 * settings, its manufacturer/model/type/OC level/function in a header grid of combo cells, and its
 * protection values in the function group boxes. SetRelayCtrl must run first: it fills AllDevices,
 * builds the relay table with a hidden key column, and runs an auto-mapping pass per relay. The
 * selection handler reads that hidden key, looks the relay up in AllDevices, makes it the current
 * relay (m_ezRelay), and loads the screen from it through relayAutoMapping. When a header
 * drop-down closes, its handler refreshes the dependent choice lists in manufacturer, model, type,
 * OC level, function order. SetExportDictionary writes each relay's exported values back onto its
 * underlying relay object by reflection.
 */
using TormeLia;
using DraleLix;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.Reflection;

namespace IxnoVex {
    public  partial class RelayCtrl : UserControl {
        /// <summary>
        /// Replaced by the fuseHash argument of SetRelayCtrl; the constructor's empty table is only
        /// a placeholder until then.
        /// </summary>
        private Hashtable RelayHashTable;
        /// <summary>
        /// Lookup of relays by the key string stored in the hidden grid column; values are read
        /// with as or a cast, so an entry that is not an EZUNIVERSALRELAY yields null or throws
        /// depending on the caller.
        /// </summary>
        private Hashtable AllDevices;
        private CManagedLibAccOCR   ocr;
        CManagedLibAccOLR       olr;
        /// <summary>
        /// Library data taken from the first RelayAutoMapping built in the constructor and then
        /// handed to every mapping created in SetRelayCtrl and to SetRelayAndLib.
        /// </summary>
        NORRITIXData                data;
        /// <summary>
        /// Currently selected relay; set by the selection handler and read by the header drop-down
        /// handler, which checks it for null.
        /// </summary>
        EZUNIVERSALRELAY m_ezRelay;
        /// <summary>
        /// Shared mapping helper; SetRelayCtrl replaces it once per relay, so afterwards it holds
        /// the mapping built for the last relay enumerated, until SetRelayAndLib rebinds it on
        /// selection.
        /// </summary>
        RelayAutoMapping        relayAutoMapping;
        EZUNIVERSALRELAY copy_m_ezRelay;

        /// <summary>
        /// Display label written to the "Setting Name" column for each function property; it needs
        /// the same keys as RelayFuncPropDict, because a missing key gives a null label.
        /// </summary>
        public Hashtable RelayFuncPropHashEtap = new Hashtable()
        {
            { RELAYFUNCPROP.sDeviceFunc, "Description" },
            { RELAYFUNCPROP.fSec1Setting, "OC PU" },
            { RELAYFUNCPROP.sSec2Curve, "Curve" },
            { RELAYFUNCPROP.fSec2Setting, "OC Delay" },
            { RELAYFUNCPROP.fSec3Setting, "INST PU" },
            { RELAYFUNCPROP.fSec4Delay, "INST Delay" },
            { RELAYFUNCPROP.r_ext_ct_ratio_1, "CT Pri. " },
            { RELAYFUNCPROP.r_ext_ct_ratio_2, "CT Sec." },
            { RELAYFUNCPROP.fSec1RangeMin, "fSec1RangeMin" },
            { RELAYFUNCPROP.fSec1RangeMax, "fSec1RangeMax" }
        };

        /// <summary>
        /// Property names looked up in relay.FunctionsProp; settings-table rows are added in this
        /// dictionary's enumeration order.
        /// </summary>
        private Dictionary<RELAYFUNCPROP, string> RelayFuncPropDict = new Dictionary<RELAYFUNCPROP, string>()
        {
            { RELAYFUNCPROP.sDeviceFunc, "sDeviceFunc" },
            { RELAYFUNCPROP.fSec1Setting, "fSec1Setting" },
            { RELAYFUNCPROP.sSec2Curve, "sSec2Curve" },
            { RELAYFUNCPROP.fSec2Setting, "fSec2Setting" },
            { RELAYFUNCPROP.fSec3Setting, "fSec3Setting" },
            { RELAYFUNCPROP.fSec4Delay, "fSec4Delay" },
            { RELAYFUNCPROP.r_ext_ct_ratio_1, "r_ext_ct_ratio_1" },
            { RELAYFUNCPROP.r_ext_ct_ratio_2, "r_ext_ct_ratio_2" },
            { RELAYFUNCPROP.fSec1RangeMin, "fSec1RangeMin" },
            { RELAYFUNCPROP.fSec1RangeMax, "fSec1RangeMax" }
        };

        #region PROPERTIES       

        public OCRFunction FunctionOCR { get; set; }
        public OLRFunction FunctionOLR { get; set; }

        private string m_OCFunction;       
        /// <summary>
        /// Assigning stores the text and also converts it to FunctionOCR by reverse lookup in the
        /// helper's function dictionary.
        /// </summary>
        public string FunctionOC
        {
            get{ return m_OCFunction; }
            set
            {
                m_OCFunction = value;
                SetFunctionOC(value);
            }
        }
        private void SetFunctionOC(string value)
        {            
            // A null assignment still stores null in m_OCFunction but leaves FunctionOCR at its
            // previous value.
            if (value == null) return;           
            FunctionOCR = Helper.OCRFunction_Dict.FindKeyFromValue(value);
         }

        private string m_OLFunction;      
        /// <summary>
        /// Assigning stores the text and converts it to FunctionOLR by the same reverse lookup used
        /// for FunctionOC.
        /// </summary>
        public string FunctionOL
        {
            get { return m_OLFunction; }
            set
            {
                m_OLFunction = value;
                SetFunctionOL(value);
            }
        }
        private void SetFunctionOL(string value)
        {
            // As with FunctionOC, null keeps the previous FunctionOLR while the stored text
            // becomes null.
            if (value == null) return;
            FunctionOLR = Helper.OLRFunction_Dict.FindKeyFromValue(value);
        }    

        #endregion

        #region CONSTRUCTOR

        public RelayCtrl() {            
            // Must run before SetDataGrid, which writes into gridControlRelay's model created
            // here.
            InitializeComponent();
            ocr = new CManagedLibAccOCR();
            olr = new CManagedLibAccOLR();
            m_ezRelay = new EZUNIVERSALRELAY();
            relayAutoMapping = new RelayAutoMapping();

            // Taken before SetDataGrid and before any relay is loaded, so every later mapping
            // works against this one library data object.
            data = relayAutoMapping.EtapLibData;            
            SetDataGrid();

            // Empty tables let the handlers run before SetRelayCtrl supplies real data.
            RelayHashTable = new Hashtable();
            AllDevices = new Hashtable();
        }    

        #endregion

        /// <summary>
        /// Builds the header grid: row 1 is one merged bold "Relay" title across columns 1 to 7,
        /// row 2 holds read-only captions, and row 3 holds the five combo cells that the drop-down
        /// handler reacts to.
        /// </summary>
        public void SetDataGrid()
        {
           GridFontInfo gridFont = Helper.SetBoldFont();            
            gridControlRelay.ColWidths.ResizeToFit(GridRangeInfo.Cols(1, 7));
            GridModel model = gridControlRelay.Model;

            model[1, 1].Text = "Relay";

            // Covering cells 1..7 of row 1 makes the title text in (1,1) span the whole row.
            model.CoveredRanges.Add(GridRangeInfo.Cells(1, 1, 1, 7));
            model[1, 1].Font = gridFont;
            model[1, 1].ReadOnly = true;
            model[1, 1].ReadOnly = true;
            model[1, 1].Clickable = false;

            model[2, 1].Text = "Manufacturer";
            model[2, 2].Text = "Model";
            model[2, 3].Text = "Type";
            model[2, 4].Text = "OC Level";
            model[2, 5].Text = "Function";

            model[2, 0].ReadOnly = true;
            model[2, 1].ReadOnly = true;
            model[2, 2].ReadOnly = true;
            model[2, 3].ReadOnly = true;
            model[2, 4].ReadOnly = true;
            model[2, 5].ReadOnly = true;


            // The new style object is replaced at once; each reassignment points style at one
            // row-3 cell, and the exclusive drop-down means that cell accepts only items from its
            // list.
            GridStyleInfo style = new GridStyleInfo();
            style = model[3,1];
            style.CellType = GridCellTypeName.ComboBox;
            style.DropDownStyle = GridDropDownStyle.Exclusive;
            style = model[3, 2];
            style.CellType = GridCellTypeName.ComboBox;
            style.DropDownStyle = GridDropDownStyle.Exclusive;
            style = model[3, 3];
            style.CellType = GridCellTypeName.ComboBox;
            style.DropDownStyle = GridDropDownStyle.Exclusive;
            style = model[3, 4];
            style.CellType = GridCellTypeName.ComboBox;
            style.DropDownStyle = GridDropDownStyle.Exclusive;
            style = model[3, 5];
            style.CellType = GridCellTypeName.ComboBox;
            style.DropDownStyle = GridDropDownStyle.Exclusive;
        }

        /// <summary>
        /// Rebuilds the relay list from fuseHash and keeps allDevices for later lookups by key.
        /// Rows follow Hashtable enumeration order, which is not insertion order; a value that is
        /// not an EZUNIVERSALRELAY makes the cast throw.
        /// </summary>
        public void SetRelayCtrl(Hashtable allDevices, Hashtable fuseHash)
        {
            
            this.RelayHashTable = fuseHash;
            this.AllDevices = allDevices;

            DataTable relayTable = new DataTable("Relay");
            relayTable.Columns.Add(GetColName(RelayCol.RELAYID), typeof(string));
            relayTable.Columns.Add(GetColName(RelayCol.MFR), typeof(string));
            relayTable.Columns.Add(GetColName(RelayCol.TYPE), typeof(string));
            // The key column is added last because the hide step and the selection handler both
            // find it as the last column.
            relayTable.Columns.Add(GetColName(RelayCol.KEY), typeof(string));

            int row = 0;
            foreach (DictionaryEntry pair in fuseHash)
            {
                EZUNIVERSALRELAY relay = (EZUNIVERSALRELAY)pair.Value;
                object key = pair.Key;
                // A blank row is appended and then filled by position, so the counter row always
                // names the row just added; cell indexes 0 to 3 match the column Add order.
                relayTable.Rows.Add(relayTable.NewRow());
                relayTable.Rows[row][0] = relay.nName;
                relayTable.Rows[row][1] = relay.SMfrID;
                relayTable.Rows[row][2] = relay.STypeID;
                relayTable.Rows[row][3] = key;
                // Each relay gets its own mapping over the shared library data, run as AutoMapping
                // then ExportToDictionary.
                relayAutoMapping = new RelayAutoMapping(relay, data);
                relayAutoMapping.AutoMapping();
                relayAutoMapping.ExportToDictionary();
                row++;
            }
            dgvRelayEZ.DataSource = relayTable;
            // Hides the key column; the key stays in the bound data where the selection handler
            // reads it.
            dgvRelayEZ.Columns[dgvRelayEZ.Columns.Count - 1].Visible = false;

        }

        /// <summary>
        /// Gets the column name for the given relay column
        /// </summary>
        private string GetColName(RelayCol fusecol) {
            return Helper.GetRelayCol(fusecol);
        }

        #region ETAP DATA GRID

        /// <summary>
        /// When selection Change on EtapData Grid
        /// </summary>
        private void dgvRelayEZ_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            if (grid.SelectedRows == null) return;

            // With more than one row selected the settings grid is emptied; with no row selected
            // neither branch runs, so the previous settings stay on screen.
            if (grid.SelectedRows.Count < 0 || grid.SelectedRows.Count > 1) {               

                dgvRelaySettings.Columns.Clear();
                return;
            }
            else if (   grid.SelectedRows.Count == 1)
            {
                dgvRelaySettings.Columns.Clear();
                DataGridViewSelectedRowCollection row = grid.SelectedRows;
                DataRowView row_view = row[0].DataBoundItem as DataRowView;
                DataRow rowdata = row_view.Row;
                // The last item of the bound row is the hidden key column, since the grid's
                // columns come from the relay table in order.
                string guid = rowdata.ItemArray[dgvRelayEZ.Columns.Count - 1].ToString();

                // A missing key gives null here, and SetRelayAndLib is called before the
                // ContainsKey test, so it can receive null.
                m_ezRelay = AllDevices[guid] as EZUNIVERSALRELAY;
                relayAutoMapping.SetRelayAndLib(ref m_ezRelay, ref data);
                         
                if (AllDevices.ContainsKey(guid))  {

                    // Read again from AllDevices, so any relay SetRelayAndLib left in m_ezRelay
                    // through ref is overwritten here.
                    m_ezRelay = (EZUNIVERSALRELAY)AllDevices[guid];
                    DataTable settingsDT = new DataTable();
                    settingsDT.Columns.Add("Setting Name", typeof(string));
                    settingsDT.Columns.Add("Setting Value", typeof(string));

                    // Clears the previous relay's display before the new one is loaded.
                    ResetEtapData();

                    if (m_ezRelay != null) {

                        // The settings table is filled before binding, so the grid shows complete
                        // rows when DataSource is set.
                        SetRelayFunctionGrid(m_ezRelay, settingsDT);
                        dgvRelaySettings.DataSource = settingsDT;
                        // Lists are set in dependency order: manufacturers, models for that
                        // manufacturer, the model value, then types for manufacturer plus model.
                        SetMfrChoiceList(m_ezRelay.etUniversalRelay.Manufacturer);
                        SetModelChoiceList(m_ezRelay.etUniversalRelay.Manufacturer);
                        SetModel(m_ezRelay.etUniversalRelay.Model);
                        SetTypeChoiceList(m_ezRelay.etUniversalRelay.Manufacturer, m_ezRelay.etUniversalRelay.Model);

                        // Only when manufacturer and model are both set and the relay has no type
                        // does the relay take its type from header cell (3,3); in every other case
                        // the relay's own type is written into that cell.
                        if (!string.IsNullOrEmpty(m_ezRelay.etUniversalRelay.Manufacturer))
                        {
                            if (!string.IsNullOrEmpty(m_ezRelay.etUniversalRelay.Model))
                            {
                                if (!string.IsNullOrEmpty(m_ezRelay.TypeFunction))
                                {
                                    SetTypeFunc(m_ezRelay.TypeFunction);
                                }
                                else
                                {
                                     m_ezRelay.TypeFunction = gridControlRelay[3, 3].Text;
                                }
                            }
                            else
                            {
                                SetTypeFunc(m_ezRelay.TypeFunction);
                            }
                        }
                        else
                        {
                            SetTypeFunc(m_ezRelay.TypeFunction);
                        }                                                
                        
                        // Only an overcurrent type fills the OC level choices and restores the
                        // stored level; any other type clears the level cell.
                        RelayFunctionType functionType = SetGroupBox(m_ezRelay.TypeFunction);

                        if (functionType == RelayFunctionType.OVERCURRENT) { 
                            SetOCChoiceList(m_ezRelay.etUniversalRelay.Manufacturer, m_ezRelay.etUniversalRelay.Model, m_ezRelay.TypeFunction);
                            SetOcLevel(m_ezRelay.OCLevelStr);                        
                        }
                        else {
                            SetOcLevel(string.Empty); 
                        }
                        SetFunctionChoiceList(m_ezRelay);

                        // A null type hides both OC groups and their checkboxes and returns before
                        // any function values are loaded; an empty string is not null and
                        // continues.
                        if (m_ezRelay.TypeFunction == null)
                        {
                            ResetFunction();
                            gpInstantan.Visible = false;
                            gpOverCurrent.Visible = false;
                            chkInstantn.Visible = false;
                            chkOverCurrent.Visible = false;
                            return;
                        }
                        else
                        {
                            chkInstantn.Visible = true;
                            chkOverCurrent.Visible = true;
                            gpInstantan.Visible = true;
                            gpOverCurrent.Visible = true;

                            // Level property lists are rebuilt only when both are empty and a
                            // manufacturer is known.
                            if (m_ezRelay.RelayOCLevelProperty.Count == 0 && m_ezRelay.RelayOLLevelProperty.Count == 0 &&
                                !string.IsNullOrEmpty(m_ezRelay.etUniversalRelay.Manufacturer))
                            {
                                CreateOCLevelPropertyAndOLLevelProperty();
                            }

                            // Overcurrent path: every value is read for the relay's current OC
                            // level index (OCLevelCurInt) and function, then pushed into the OC
                            // and instantaneous controls.
                            if (RelayFunctionType.OVERCURRENT == Helper.RelayFunctionType_Dict.FindKeyFromValue(m_ezRelay.TypeFunction))
                            {
                                if (m_ezRelay.FunctionOCR != OCRFunction.Nothing && m_ezRelay.FunctionOCR != OCRFunction.Nothing)
                                {
                                    SetFunction(Helper.OCRFunction_Dict[m_ezRelay.FunctionOCR]);
                                    OCRFunction functionOCR = m_ezRelay.FunctionOCR;
                                    if (m_ezRelay.FunctionOCR != OCRFunction.Nothing)
                                    {
                                        SetOCInst(m_ezRelay.FunctionOCR);

                                        SetIsOverCurrent(relayAutoMapping.GetOverCurrentBool(m_ezRelay.OCLevelCurInt, functionOCR));
                                        SetIsInstnt(relayAutoMapping.GetInstnBool(m_ezRelay.OCLevelCurInt, functionOCR));
                                        SetOCCurveTypeName(relayAutoMapping.GetOCCurveType(m_ezRelay.OCLevelCurInt, functionOCR));
                                        SetOCPickupRange(relayAutoMapping.GetOCCurveType(m_ezRelay.OCLevelCurInt, functionOCR));
                                        SetOCPickup(relayAutoMapping.GetOCPickup(m_ezRelay.OCLevelCurInt, functionOCR));
                                        SetOCTimeDial(relayAutoMapping.GetOCTimeDial(m_ezRelay.OCLevelCurInt, functionOCR));
                                        SetInstnPickupRange(relayAutoMapping.GetInstnPickupRange(m_ezRelay.OCLevelCurInt, functionOCR));
                                        SetInstnPickup(relayAutoMapping.GetInstnPickup(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR));
                                        SetInstnDelayRange(relayAutoMapping.GetInstnDelayRange(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR));
                                        SetInstnDelay(relayAutoMapping.GetInstnDelay(m_ezRelay.OCLevelCurInt, m_ezRelay.FunctionOCR));
                                    }
                                }
                                // Exports once the displayed values have been loaded from the
                                // mapping.
                                relayAutoMapping.ExportToDictionary();
                            }

                            // Overload and inline overload share this path, and it runs only when
                            // an OL function is set.
                            if ((RelayFunctionType.OVERLOAD == Helper.RelayFunctionType_Dict.FindKeyFromValue(m_ezRelay.TypeFunction) ||
                                 RelayFunctionType.OVERLOADINLINE == Helper.RelayFunctionType_Dict.FindKeyFromValue(m_ezRelay.TypeFunction))
                                  && m_ezRelay.FunctionOLR != OLRFunction.Nothing
                                  )
                            {
                                SetFunction(Helper.OLRFunction_Dict[m_ezRelay.FunctionOLR]);
                                if (m_ezRelay.FunctionOLR != OLRFunction.Nothing)
                                {
                                    SetOLInst(m_ezRelay.FunctionOLR);

                                    // Converting the function to its text and back gives the enum
                                    // value that selects the switch case.
                                    string functionStr = Helper.OLRFunction_Dict[m_ezRelay.FunctionOLR];
                                    OLRFunction toOLR = Helper.OLRFunction_Dict.FindKeyFromValue(functionStr);

                                    // Each case loads one OL group (ground, instantaneous or
                                    // thermal); any other value loads nothing.
                                    switch (toOLR)
                                    {
                                        case OLRFunction.Ground:
                                            SetIsOLGround(relayAutoMapping.GetOLGroundBool(OLRFunction.Ground));
                                            SetIsOLGround(relayAutoMapping.GetOLGroundBool(OLRFunction.Ground));
                                            SetOLGroundPickupRange(relayAutoMapping.GetOLGroundPickupRange(OLRFunction.Ground));
                                            // The ground pickup shown here is the value returned
                                            // by GetOLGroundPickup.
                                            SetOLGroundPickup(relayAutoMapping.GetOLGroundPickup(OLRFunction.Ground));
                                            break;
                                        case OLRFunction.Instant:
                                            SetIsOLInstns(relayAutoMapping.GetOLInstantBool(OLRFunction.Instant));
                                            SetIsOLInstns(relayAutoMapping.GetOLInstantBool(OLRFunction.Instant));
                                            SetOLInstnPickupRange(relayAutoMapping.GetOLInstnsPickupRange(OLRFunction.Instant));
                                            SetOLInstnsPickup(relayAutoMapping.GetOLInstnsPickup(OLRFunction.Instant));
                                            SetOLInstantDelay(relayAutoMapping.GetOLInstnsDelay(OLRFunction.Instant));
                                            break;
                                        case OLRFunction.Thermal:
                                            SetIsOLThermal(relayAutoMapping.GetOLThermalBool(OLRFunction.Thermal));
                                            SetOLThermalCurveTypeName(relayAutoMapping.GetOLThermalCurveTye(OLRFunction.Thermal));
                                            SetOLThermalPikupRange(relayAutoMapping.GetOLThermalPickupRange(OLRFunction.Thermal));
                                            SetOLThermalPickup(relayAutoMapping.GetOLThermalPickup(OLRFunction.Thermal));
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                relayAutoMapping.ExportToDictionary();
                            }
                        }
                    }
                    else {
                        // Reached when the stored entry is null; the display stays cleared.
                        ResetEtapData();
                    }
                }
            }
        }

        /// <summary>
        /// Works on the m_ezRelay field, so a relay must be selected first; both lists are replaced
        /// with empty ones before ReadPropertyFromETRelay is called.
        /// </summary>
        public void CreateOCLevelPropertyAndOLLevelProperty() {
            m_ezRelay.RelayOCLevelProperty = new List<Dictionary<OCRFunction, RelayOCProperty>>();
            m_ezRelay.RelayOLLevelProperty = new List<Dictionary<OLRFunction, RelayOLProperty>>();
            m_ezRelay.ReadPropertyFromETRelay();
        }

        /// <summary>
        /// Skips entries that are not relays; for each relay, its exported dictionary is written
        /// back onto its underlying object.
        /// </summary>
        public void SetExportDictionary()
        {
            EZUNIVERSALRELAY relay;
            Dictionary<string, string> reladict;

            foreach (DictionaryEntry pair in AllDevices)
            {
                relay = pair.Value as EZUNIVERSALRELAY;
                if (relay != null)
                {
                    reladict = relay.ExportToDictionary();
                    SetRelayPropFromDict(ref relay, reladict);               
                } 
            }                 
        }

        /// <summary>
        /// Each key is matched by exact, case-sensitive name to a public property of
        /// ETUNIVERSALRELAY; e.g. key "Model" with value "X" sets etUniversalRelay.Model to "X".
        /// Unmatched keys are ignored, and a matching property that is not string-typed or has no
        /// setter makes SetValue throw.
        /// </summary>
        private void SetRelayPropFromDict(ref EZUNIVERSALRELAY relay, Dictionary<string, string> dict)
        {
            if (relay == null) return;

            foreach (var kv in dict)
            {
                PropertyInfo propInfo = typeof(TormeLia.ETUNIVERSALRELAY).GetProperty(kv.Key);
                if (propInfo != null) {
                    propInfo.SetValue(relay.etUniversalRelay, kv.Value, null);
                }
            }
        }

        private void SetRelayFunctionGrid(EZUNIVERSALRELAY relay, DataTable datatable)
        {
          
            // A relay with no functions adds no rows, leaving the table with headers only.
            if (relay.functions.Count > 0) {

                // functions[1] holds the condition settings, keyed by the values stored in
                // FunctionsProp.
                Hashtable conditionSettings = relay.functions[1] as Hashtable;
                Hashtable functionProp = relay.FunctionsProp;

                //--------------ADD Relay Tap Setting---------------
                int index = 0;
                foreach (KeyValuePair<RELAYFUNCPROP, string> pair in RelayFuncPropDict) {
                    RELAYFUNCPROP key = pair.Key;
                    string val = pair.Value.ToString();
                    
                    // A property is shown only if FunctionsProp has its name and a non-null value;
                    // e.g. FunctionsProp["fSec1Setting"] = 5 with conditionSettings[5] =
                    // "x3F800000" adds the row "OC PU" with value "1".
                    if (functionProp.ContainsKey(val))
                    {
                        object flagobj = functionProp[val];

                        if (flagobj != null)
                        {
                            int flag = -1;
                            int.TryParse(flagobj.ToString(), out flag);

                            // A missing or non-string entry gives null, which the conversion turns
                            // into an empty string.
                            string value = conditionSettings[flagobj] as string;
                            // index counts only rows actually added, so it always points at the
                            // new row.
                            datatable.Rows.Add(datatable.NewRow());
                            datatable.Rows[index][0] = RelayFuncPropHashEtap[key];                            
                            datatable.Rows[index][1] = ConvertHexToFloatStr(value);
                            index++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts a stored setting to display text: a leading "x" marks the hex form of a 32-bit
        /// float's bit pattern, other text is parsed as a float, and unparsable text is returned
        /// unchanged.
        /// </summary>
        public string ConvertHexToFloatStr(string hexString) {

            if (string.IsNullOrEmpty(hexString)) return string.Empty;
                       
            // Requires at least one character, which the empty check above guarantees.
            string first = hexString.Substring(0, 1);
            float val = -1;

            if (first == "x")
            {
                hexString = hexString.Remove(0, 1);
                // A remainder that is not valid hex, or is longer than 8 digits, makes uint.Parse
                // throw.
                uint num = uint.Parse(hexString, System.Globalization.NumberStyles.AllowHexSpecifier);
                // Byte conversion and ToSingle use the same byte order, so the uint's bits become
                // the float's bits: 0x3F800000 gives 1 and 0x40200000 gives 2.5.
                byte[] floatVals = BitConverter.GetBytes(num);
                val = BitConverter.ToSingle(floatVals, 0);
                return val.ToString();
            }
            else
            {
                // Plain numbers are re-formatted through float, e.g. "2.50" becomes "2.5".
                if (float.TryParse(hexString, out val))
                {
                    return val.ToString();
                }
                else {
                    return  hexString;
                }
            }
        }
        #endregion

        #region GridEventHandler

        /// <summary>
        /// Reacts only to closed drop-downs in row 3 with a non-empty choice, and clears the
        /// function display before anything else.
        /// </summary>
        private void gridControlRelay_CurrentCellCloseDropDown(object sender, PopupClosedEventArgs e)
        {
            GridControl grid = sender as GridControl;
            GridCurrentCell cell = grid.CurrentCell;

            int row = cell.RowIndex;
            int col = cell.ColIndex;
            // A null renderer returns below; a renderer that is not the combo renderer makes this
            // cast throw, which the row-3 combo cells set in SetDataGrid do not trigger.
            GridComboBoxCellRenderer renderer = (GridComboBoxCellRenderer)cell.Renderer;
            if (renderer == null) return;
            if (renderer.ControlText == String.Empty) return;

            if (row == 3)
            {
                ResetFunction();

                switch (col)
                {
                    // A manufacturer change refreshes every dependent list in order, then rebuilds
                    // the mapping dictionary and its entry.
                    case 1:
                        SetMfr(renderer.ControlText);
                        SetMfrChoiceList();
                        SetModelChoiceList(GetMfr());
                        SetTypeChoiceList(GetMfr(), GetModel());
                        SetGroupBox(GetTypeFunc());
                        SetOCChoiceList(GetMfr(), GetModel(), GetTypeFunc());
                        SetFunctionChoiceList(GetMfr(),GetModel(), GetTypeFunc());
                        relayAutoMapping.SetRelayDict();
                        CreateDictionaryEntry();
                        break;
                    // A model change repeats the manufacturer sequence from the type list down.
                    case 2:
                        SetModel(renderer.ControlText);
                        SetTypeChoiceList(GetMfr(), GetModel());
                        SetGroupBox(GetTypeFunc());
                        SetOCChoiceList(GetMfr(), GetModel(), GetTypeFunc());
                        SetFunctionChoiceList(GetMfr(), GetModel(), GetTypeFunc());
                        relayAutoMapping.SetRelayDict();
                        CreateDictionaryEntry();
                        break;
                    case 3:

                        SetTypeFunc(renderer.ControlText);
                        SetGroupBox(renderer.ControlText);

                        if (m_ezRelay != null)
                        {

                            // Choosing the selected relay's own type restores its lists and stored
                            // values; any other type rebuilds lists from the header cells as a
                            // fresh choice.
                            if (renderer.ControlText == m_ezRelay.TypeFunction)
                            {
                                SetOCChoiceList(m_ezRelay.etUniversalRelay.Manufacturer, m_ezRelay.etUniversalRelay.Model, m_ezRelay.TypeFunction);
                                SetFunctionChoiceList(m_ezRelay);
                                SetCurrentValue();
                            }
                            else
                            {
                                SetOCChoiceList(GetMfr(), GetModel(), GetTypeFunc());
                                SetFunctionChoiceList(GetMfr(), GetModel(), GetTypeFunc());
                                relayAutoMapping.SetRelayDict();
                                CreateDictionaryEntry();
                            }
                        }
                        else
                        {
                            SetOCChoiceList(GetMfr(), GetModel(), GetTypeFunc());
                            SetFunctionChoiceList(GetMfr(), GetModel(), GetTypeFunc());
                            relayAutoMapping.SetRelayDict();
                            CreateDictionaryEntry();
                        }
                        break;
                    // A level change reloads the function choices from the selected relay, if any,
                    // then refreshes the shown values.
                    case 4:
                        SetOcLevel(renderer.ControlText);
                        if (m_ezRelay != null) {SetFunctionChoiceList(m_ezRelay); }
                        SetCurrentValue();
                        break;
                    // The function text is mapped to the OC or OL enum according to the current
                    // type; for other types only the function cell is set.
                    case 5:
                        SetFunction(renderer.ControlText);
                        string s = GetTypeFunc();
                        RelayFunctionType paramType = Helper.RelayFunctionType_Dict.FindKeyFromValue(s);
                        if (paramType == RelayFunctionType.OVERCURRENT)
                        {
                            SetOCInst(Helper.OCRFunction_Dict.FindKeyFromValue(renderer.ControlText));
                            SetCurrentValue();
                        }
                        else if (paramType == RelayFunctionType.OVERLOAD || paramType == RelayFunctionType.OVERLOADINLINE)
                        {
                            SetOLInst(Helper.OLRFunction_Dict.FindKeyFromValue(renderer.ControlText));
                            SetCurrentValue();
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion
    }
}

/*
 * Drives a WinForms user control that shows one relay's library choice in a Syncfusion grid and
 * its protection settings in combo boxes and numeric up-downs. Row 3 of the grid holds cascading
 * combo cells for manufacturer, model, function type, OC level and function. Each cell's choice
 * list comes from a NORRITIXData query keyed by the values to its left, so a level is filled only
 * after the ones it depends on. The selected function type decides whether over-current or
 * overload handling runs: both library records are fetched into ocr, olr and librelay, and the
 * function cell's choices are built from the flags they expose. Paired Get/Set helpers move
 * setting values between strings and the controls, where a combo selection wins and a numeric
 * up-down is the fallback. The constructor builds the grid layout, and event handlers are attached
 * only when SetEventHandlers is called.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using TELTERIX;
using Syncfusion.Windows.Forms.Grid;
using DraleLix;


namespace VelneNia
{

    public partial class RelayUserControl : UserControl
    {
        #region Fields

        /// <summary>
        /// Full list of library protection devices, created empty in the constructor alongside the
        /// per-function list.
        /// </summary>
        private List<ISkmProtDevice> AllSkmRelays;

        private ETapRelay m_EtapRelay;
        /// <summary>
        /// Relay currently shown by the control; the public EtapRelay property returns this field
        /// rather than m_EtapRelay.
        /// </summary>
        private ETapRelay m_CurEtapRelay;
        /// <summary>
        /// Overload library record, replaced each time SetOverCurrentValues or SetOverLoadValues
        /// queries the library for the selected manufacturer, model and type.
        /// </summary>
        private CManagedLibAccOLR olr;
        private NortaNo m_GU;
        private string xmlpath = string.Empty;
        private string xmlMapped;
        #endregion  Fields

        #region Controls

        private System.ComponentModel.IContainer components;
        public GroupBox groupBox1;
        private DataGridView dgvRelaySettings;
        public Label label1;
        private System.Data.DataSet dataSet1;
        private Label label13;
        private ComboBox cmbINSDelay;
        private Label label14;
        private ComboBox cmbOCTimeDial;
        private Label label9;
        private ComboBox cmbINSDelayRange;
        private Label label10;
        private ComboBox cmbINSPickUp;
        private GroupBox groupBox2;
        private Label label11;
        private ComboBox cmbINSPickUpRange;
        private Label label12;
        private Label label2;
        private ComboBox cmbOCPickUp;
        private Label label6;
        private ComboBox cmbOCPickUpRange;
        private Label label7;
        private ComboBox cmbCurveType;
        private Label label8;
        private Label label4;
        private ComboBox cmdFunction;
        private Label label3;
        private ComboBox cmdOCLevel;
        private Label label5;
        private ComboBox cmdModel;
        private Label label15;
        private ComboBox cmdMfr;
        private GroupBox gbEtapRelayData;
        private GridControl gridControlRelay;
        private GroupBox gbOCRFunction;
        private GroupBox gpOverCurrent;
        private CheckBox chkOverCurrent;
        private Label label16;
        private GroupBox gpInstantan;
        private Label label23;
        private ComboBox cmbInstnDelayRange;
        private Label label20;
        private Label label21;
        private ComboBox cmbInstnPickupRange1;
        private Label label22;
        private CheckBox chkInstantn;
        private Label label19;
        private Label label18;
        private ComboBox cmbOCPkupRange1;
        private Label label17;
        private NumericUpDown updownOCPickUpTimeDial1;
        private NumericUpDown numericUpDown1;
        private ComboBox comboBox2;
        private Label label24;
        private Label lblThermalTrip;
        private Label lblThermalTripRange;
        private Label lblThermalCurveType;
        private Label label29;
        private ComboBox comboBox8;
        private Label label30;
        private Label lblOLGroundTrip;
        private ComboBox cmbOLGroundTripRange;
        private Label lblOLGroundTripRange;
        private NumericUpDown updownOLInstDelay;
        private NumericUpDown updownOLInstnasTrip;
        private ComboBox cmbOLInstDelay;
        private Label label25;
        private ComboBox comboBox4;
        private Label label26;
        private ComboBox cmbOLInstnsTrip;
        private Label lblOLInstnsTrip;
        private ComboBox cmbOLInstnTripRange;
        private Label lblOLInstnaTripRange;
        private GroupBox gbOverLoad;
        private ToolTip toolTip1;

        #endregion Controls

        #region Properties



        /// <summary>
        /// Exposes the live mapping dictionary itself, so callers that add or remove entries change
        /// the control's own mapping.
        /// </summary>
        public Dictionary<PTWRelay, ETapRelay> RelayMapping_Dict
        {
            get { return m_Mapping_Dict; }
        }


        public ETapRelay EtapRelay
        {
            get { return m_CurEtapRelay; }
        }

        public bool IsAnsiProject { get; set; }
        #endregion Properties


        #region Constructor

        /// <summary>
        /// InitializeComponent has to run first, because SetDataGrid writes into gridControlRelay,
        /// which that call creates.
        /// </summary>
        public RelayUserControl()
        {


            InitializeComponent();

            SetDataGrid();

            // Keys are compared with PTWRelayEqualityComparer rather than by reference, so two
            // PTWRelay instances that the comparer treats as equal share one mapping entry.
            m_Mapping_Dict = new Dictionary<PTWRelay, ETapRelay>(new PTWRelayEqualityComparer());
            ocr = new CManagedLibAccOCR();
            olr = new CManagedLibAccOLR();
            librelay = new NorriTixLibRelay();
            SkmRelaysForFunc = new List<ISkmProtDevice>();
            AllSkmRelays = new List<ISkmProtDevice>();
        }

        #endregion Constructor

        #region Events

        private bool m_Asc = true;

        /// <summary>
        /// The constructor does not call this, so the owner must call it once; calling it again
        /// adds a second subscription, and each handler then runs twice per event.
        /// </summary>
        public void SetEventHandlers()
        {
            dgvRelayPTW.SelectionChanged += Event_SelectionChanged_GridView;

            Load += RelayNORRITIXDataUC_Load;
        }
        /// <summary>
        /// Lays out the grid as a fixed form: row 1 is a merged title, row 2 holds column captions,
        /// and row 3 holds the editable combo cells that the getters and setters below read and
        /// write.
        /// </summary>
        public void SetDataGrid()
        {
            // Bold font from the shared helper, applied only to the merged title cell.
            var ff = DataExGUHelper.SetBoldFont();

            gridControlRelay.ColWidths.ResizeToFit(GridRangeInfo.Cols(1, 7));
            GridModel model = gridControlRelay.Model;
            model[1, 1].Text = "Relay";
            // Merges row 1, columns 1 through 7, into one covered cell, so the "Relay" caption set
            // on cell (1,1) spans the whole header.
            model.CoveredRanges.Add(GridRangeInfo.Cells(1, 1, 1, 7));
            model[1, 1].Font = ff;
            model[1, 1].ReadOnly = true;
            model[1, 1].ReadOnly = true;
            model[1, 1].Clickable = false;
    
            model[2, 1].Text = "Manufacturer";
            model[2, 2].Text = "Model";
            model[2, 3].Text = "Type";
            model[2, 4].Text = "OC Level";
            model[2, 5].Text = "Function";
            // Caption cells in row 2, including the row-header column 0, are made read-only so
            // only row 3 is editable.
            model[2, 0].ReadOnly = true;
            model[2, 1].ReadOnly = true;
            model[2, 2].ReadOnly = true;
            model[2, 3].ReadOnly = true;
            model[2, 4].ReadOnly = true;
            model[2, 5].ReadOnly = true;
            // Row 3, columns 1 to 5, become exclusive drop-down combo cells; their ChoiceList is
            // empty here and is filled later by the Set...ChoiceList methods and the
            // function-value methods.
            GridStyleInfo cell;
            cell = model[3, 1];
            cell.CellType = GridCellTypeName.ComboBox;
            cell.DropDownStyle = GridDropDownStyle.Exclusive;
            cell = model[3, 2];
            cell.CellType = GridCellTypeName.ComboBox;
            cell.DropDownStyle = GridDropDownStyle.Exclusive;
            cell = model[3, 3];
            cell.CellType = GridCellTypeName.ComboBox;
            cell.DropDownStyle = GridDropDownStyle.Exclusive;
            cell = model[3, 4];
            cell.CellType = GridCellTypeName.ComboBox;
            cell.DropDownStyle = GridDropDownStyle.Exclusive;
            cell = model[3, 5];
            cell.CellType = GridCellTypeName.ComboBox;
            cell.DropDownStyle = GridDropDownStyle.Exclusive;

        }

        /// <summary>
        /// Row 3 column mapping used by every accessor pair: 1 manufacturer, 2 model, 3 function
        /// type, 4 OC level, 5 function.
        /// </summary>
        private string GetMfr()
        {
            return gridControlRelay[3, 1].Text;
        }

        private void SetMfr(string mfr)
        {
            gridControlRelay[3, 1].Text = mfr;
        }

        private string GetModel()
        {
            return gridControlRelay[3, 2].Text;
        }

        private void SetModel(string model)
        {
            gridControlRelay[3, 2].Text = model;
        }

        private string GetTypeFunc()
        {
            return gridControlRelay[3, 3].Text;
        }

        private void SetTypeFunc(string typefunc)
        {
            gridControlRelay[3, 3].Text = typefunc;
        }

        private string GetOcLevel()
        {
            return gridControlRelay[3, 4].Text;
        }

        private void SetOcLevel(string oclevel)
        {
            gridControlRelay[3, 4].Text = oclevel;
        }

        private string GetFunction()
        {
            return gridControlRelay[3, 5].Text;
        }

        private void SetFunction(string function)
        {
            gridControlRelay[3, 5].Text = function;
        }


        private bool GetIsOLThermal()
        {
            return chkOLThermal.Checked;
        }

        private bool GetIsOLGround()
        {
            return chkOLGround.Checked;


        }

        private bool GetIsOLInstns()
        {

            return chkOLInstns.Checked;
        }


        private bool GetIsOverCurrent()
        {

            return chkOverCurrent.Checked;

        }

        private bool GetIsInstnt()
        {
            return chkInstantn.Checked;


        }

        /// <summary>
        /// Range and curve getters return an empty string when nothing is selected, so callers
        /// never receive null from them.
        /// </summary>
        private string GetOLThermalCurveName()
        {
            if (cmbThermalCurveType.SelectedItem == null)
            {
                return string.Empty;
            }
            else
            {
                return cmbThermalCurveType.SelectedItem.ToString();
            }
        }

        private string GetOLThermalPickupRange()
        {
            if (cmbThermalTripRange.SelectedItem == null)
            {
                return string.Empty;
            }
            else
            {
                return cmbThermalTripRange.SelectedItem.ToString();
            }
        }

        private string GetOLThermalPickup()
        {
            if (cmbThermalTrip.SelectedItem == null)
            {
                return string.Empty;
            }
            else
            {
                return cmbThermalTrip.SelectedItem.ToString();
            }
        }

        private string GetOLInstantPickupRange()
        {
            if (cmbOLInstnTripRange.SelectedItem == null)
            {
                return string.Empty;
            }
            else
            {
                return cmbOLInstnTripRange.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// A non-empty combo selection takes precedence; otherwise the numeric up-down's value is
        /// returned as text, e.g. no selection and an up-down at 2.5 gives "2.5".
        /// </summary>
        private string GetOLInstantPickup()
        {
            if (cmbOLInstnsTrip.SelectedItem != null && cmbOLInstnsTrip.SelectedItem.ToString() != string.Empty)
            {
                return cmbOLInstnsTrip.SelectedItem.ToString();
            }
            else
            {
                return updownOLInstnasTrip.Value.ToString();
            }
        }

        private string GetOLInstantDelay()
        {
            if (cmbOLInstDelay.SelectedItem != null && cmbOLInstDelay.SelectedItem.ToString() != string.Empty)
            {
                return cmbOLInstDelay.SelectedItem.ToString();
            }
            else
            {
                return updownOLInstDelay.Value.ToString();
            }
        }


        private string GetOLGroundPickupRange()
        {
            if (cmbOLGroundTripRange.SelectedItem == null)
            {
                return string.Empty;
            }
            else
            {
                return cmbOLGroundTripRange.SelectedItem.ToString();
            }
        }

        private string GetOLGroundPickup()
        {
            if (cmbOLGroundTrip.SelectedItem != null && cmbOLGroundTrip.SelectedItem.ToString() != string.Empty)
            {
                return cmbOLGroundTrip.SelectedItem.ToString();
            }
            else
            {
                return updownOLGroundTrip.Value.ToString();
            }

        }

        private string GetOLGroundDelay()
        {
            if (cmbOLGroundDelay.SelectedItem != null && cmbOLGroundDelay.SelectedItem.ToString() != string.Empty)
            {
                return cmbOLGroundDelay.SelectedItem.ToString();
            }
            else
            {
                return updownOLGroundDelay.Value.ToString();
            }
        }


        private string GetOCCurveTypeName()
        {
            if (cmbOCCurveType.SelectedItem == null)
            {
                return string.Empty;
            }
            else
            {
                return cmbOCCurveType.SelectedItem.ToString();
            }
        }


        private string GetOCPickupRange()
        {
            if (cmbOCPkupRange1.SelectedItem == null)
            {
                return string.Empty;
            }
            else
            {
                return cmbOCPkupRange1.SelectedItem.ToString();

            }
        }

        /// <summary>
        /// Returns OC Pick up selected/typed value
        /// </summary>
        /// <returns> pickup value</returns>
        private string GetOCPickup()
        {
            if (cmbOCPickUp1.SelectedItem != null && cmbOCPickUp1.SelectedItem.ToString() != string.Empty)
            {
                return cmbOCPickUp1.SelectedItem.ToString();
            }
            else
            {
                return updownOCPickUp1.Value.ToString();
            }


        }

        /// <summary>
        /// Only a null selection falls back to the up-down here, so a selected empty string is
        /// returned as is, unlike GetOCPickup, which also falls back on empty text.
        /// </summary>
        private string GetOCTimeDial()
        {
            if (cmbOCPickUpTimeDial1.SelectedItem != null)
            {
                return cmbOCPickUpTimeDial1.SelectedItem.ToString();
            }
            else
            {
                return updownOCPickUpTimeDial1.Value.ToString();
            }

        }

        private string GetInstnPickupRange()
        {
            if (cmbInstnPickupRange1.SelectedItem != null)
            {
                return cmbInstnPickupRange1.SelectedItem.ToString();
            }
            else
            {
                return updownInstnsPickUp1.Value.ToString();

            }

        }
        private string GetInstnPickup()
        {
            if (cmbInstnsPickUp1.SelectedItem != null)
            {
                return cmbInstnsPickUp1.SelectedItem.ToString();
            }
            else
            {
                return updownInstnsPickUp1.Value.ToString();
            }

        }

        private string GetInstnDelayRange()
        {
            if (cmbInstnDelayRange.SelectedItem != null)
            {
                return cmbInstnDelayRange.SelectedItem.ToString();
            }
            else
            {
                return updownInstnDelay.Value.ToString();
            }
        }

        /// <summary>
        /// No up-down fallback: with nothing selected the instantaneous delay is reported as an
        /// empty string.
        /// </summary>
        private string GetInstnDelay()
        {
            if (cmbInstnDelay.SelectedItem == null)
            {
                return string.Empty;
            }
            else
            {
                return cmbInstnDelay.SelectedItem.ToString();
            }

        }


        #endregion Events


        #region SetChoices


        /// <summary>
        /// Returns the library's manufacturer list directly without touching the grid; the Set
        /// variants below also load it into the manufacturer cell.
        /// </summary>
        private List<string> MfrChoiceList()
        {
            var choicelist = new StringCollection();
            var ef = new NORRITIXData();
            return ef.GetMfrRelay();
        }

        /// <summary>
        /// Populates the Manufacturer choices and selects the given
        /// manufacturer, or the first one if it is not available
        /// </summary>
        /// <param name="mfr"></param>
        private StringCollection SetMfrChoiceList(string mfr)
        {
            var choicelist = new StringCollection();

            var ef = new NORRITIXData();
            var mfrlist = ef.GetMfrRelay();
            // Copies the library list into a StringCollection, because the grid cell's ChoiceList
            // is assigned that type.
            foreach (var mfritem in mfrlist)
            {
                choicelist.Add(mfritem);
            }

            gridControlRelay[3, 1].ChoiceList = choicelist;

            // Keeps the requested manufacturer only if the library offers it, e.g. choices
            // ["A","B"] with mfr "B" gives "B", mfr "C" gives "A", and an empty library list gives
            // null.
            gridControlRelay[3, 1].Text = gridControlRelay[3, 1].ChoiceList.Contains(mfr)
                                        ? mfr
                                        : mfrlist.FirstOrDefault();

            return choicelist;
        }

        /// <summary>
        /// Refreshes the manufacturer choices while keeping the current selection when it is still
        /// offered.
        /// </summary>
        private StringCollection SetMfrChoiceList()
        {
            var choicelist = new StringCollection();

            var ef = new NORRITIXData();
            var mfrlist = ef.GetMfrRelay();
            foreach (var mfritem in mfrlist)
            {
                choicelist.Add(mfritem);
            }

            // The current text is read before the new choice list is assigned, and it is kept only
            // if it appears among the new choices; otherwise the first manufacturer is selected.
            var getmfr = GetMfr();
            gridControlRelay[3, 1].ChoiceList = choicelist;

            gridControlRelay[3, 1].Text = gridControlRelay[3, 1].ChoiceList.Contains(getmfr)
                                        ? getmfr
                                        : mfrlist.FirstOrDefault();

            return choicelist;
        }
        /// <summary>
        /// Returns the Models available for the Manufacturer
        /// </summary>
        /// <param name="mfr">Manufucturer Name</param>
        private List<string> ModelChoiceList(string mfr)
        {
            var choicelist = new StringCollection();

            var ef = new NORRITIXData();
            return ef.GetModelRelay(mfr);


        }


        /// <summary>
        /// Populates the Model choices and selects the first one
        /// </summary>
        /// <param name="mfr">Manufucturer Name</param>
        private StringCollection SetModelChoiceList(string mfr)
        {
            var choicelist = new StringCollection();
            var ef = new NORRITIXData();

            // Models are queried for the given manufacturer, so this must follow the manufacturer
            // selection.
            var modellist = ef.GetModelRelay(mfr);

            foreach (var modelitem in modellist)
            {
                choicelist.Add(modelitem);
            }
            gridControlRelay[3, 2].ChoiceList = choicelist;
            // Always selects the first model, dropping any earlier model; with no models for the
            // manufacturer the cell text becomes null.
            gridControlRelay[3, 2].Text = modellist.FirstOrDefault();
            return choicelist;


        }

        /// <summary>
        /// Returns the function types available for the Manufacturer and Model
        /// </summary>
        /// <param name="mfr">Manufucturer Name</param>
        /// <param name="model">Model Name</param>
        private List<string> TypeChoiceList(string mfr, string model)
        {
            var choicelist = new StringCollection();

            var ef = new NORRITIXData();
            return ef.GetFunctionRelay(mfr, model);
        }
        /// <summary>
        /// Populates the function type choices and selects the first one
        /// </summary>
        /// <param name="mfr">Manufucturer Name</param>
        /// <param name="model">Model Name</param>
        private StringCollection SetTypeChoiceList(string mfr, string model)
        {
            var choicelist = new StringCollection();
            var ef = new NORRITIXData();

            // Function types depend on both manufacturer and model, so they are loaded only after
            // both cells are set.
            var typelist = ef.GetFunctionRelay(mfr, model);

            foreach (var typeitem in typelist)
            {
                choicelist.Add(typeitem);
            }
            gridControlRelay[3, 3].ChoiceList = choicelist;
            // As with models, the first function type is selected, or null when the library
            // returns none.
            gridControlRelay[3, 3].Text = typelist.FirstOrDefault();
            return choicelist;

        }
        /// <summary>
        /// Returns the OC LEVEL choices
        /// for the Manufacturer, Model and function type
        /// </summary>
        /// <param name="mfr">Manufucturer Name</param>
        /// <param name="model">Model Name</param>
        /// <param name="typefunc">Type of Function</param>
        private List<string> OCChoiceList(string mfr, string model, string typefunc)
        {
            var choicelist = new StringCollection();

            var oclist = new NORRITIXData();
            // The library returns a count of OC levels rather than names; each index below that
            // count is cast to OCLevel and shown through its display text.
            var oclevel = oclist.GetOCLevelRelay(mfr, model, typefunc);
            
            // E.g. a count of 3 yields the texts for OCLevel values 0, 1 and 2; a count of 0 or
            // less yields an empty list.
            for (var i = 0; i < oclevel; i++)
            {
                choicelist.Add(Helper.OCLevel_Dict[((OCLevel)(short)i)]);
            }

            return choicelist.OfType<string>().ToList();
        }

        /// <summary>
        /// Populates the OC LEVEL choices and selects the first one
        /// </summary>
        /// <param name="mfr">Manufucturer Name</param>
        /// <param name="model">Model Name</param>
        /// <param name="typefunc">Type of Function</param>
        private StringCollection SetOCChoiceList(string mfr, string model, string typefunc)
        {
            var choicelist = new StringCollection();

            var oclist = new NORRITIXData();

            // OC levels apply only when the function type's text equals the OVERCURRENT display
            // text; any other type clears the OC level cell.
            if (Helper.RelayFunctionType_Dict[(RelayFunctionType.OVERCURRENT)] == typefunc)
            {
                var oclistDB = oclist.GetOCLevelRelay(mfr, model, typefunc);

                OCLevelDict(oclistDB);
            }
            else
            {
                OCLevelDict(0);
            }

            return choicelist;


        }

        /// <summary>
        /// Rebuilds the OC level cell from a level count and selects the first entry; with a count
        /// of 0 the choices are empty and FirstOrDefault sets the cell text to null.
        /// </summary>
        private void OCLevelDict(int oclevel)
        {
            var choicelist = new StringCollection();
            for (var i = 0; i < oclevel; i++)
            {
                choicelist.Add(Helper.OCLevel_Dict[((OCLevel)(short)i)]);
            }
            gridControlRelay[3, 4].ChoiceList = choicelist;

            gridControlRelay[3, 4].Text = choicelist.OfType<string>().ToList().FirstOrDefault();
        }


        /// <summary>
        /// Chooses which function data to load from the function type text already in column 3, so
        /// SetTypeChoiceList must have set that cell first; differential relays only reset the
        /// function controls.
        /// </summary>
        private void SetFunctionChoiceList(ETapRelay relay)
        {
            var typeChoice = GetTypeFunc();
            // Converts the displayed type text back to its RelayFunctionType key through the
            // helper dictionary.
            var type = Helper.RelayFunctionType_Dict.FindKeyFromValue(typeChoice);
            switch (type)
            {
                case RelayFunctionType.DIFFERENTIAL:
                    {
                        SetDifferentialValues();
                        break;
                    }
                case RelayFunctionType.OVERCURRENT:
                    {
                        SetOverCurrentValues(relay);
                        break;
                    }
                case RelayFunctionType.OVERLOAD:
                    {
                        SetOverLoadValues(relay);
                        break;
                    }
                case RelayFunctionType.OVERLOADINLINE:
                    {
                        SetOverLoadValues(relay);
                        break;
                    }
            }
        }
        /// <summary>
        /// Variant used when no imported relay is involved: it loads library defaults for the given
        /// manufacturer, model and type and has no differential branch.
        /// </summary>
        private void SetFunctionChoiceList(string mfr, string model, string typefunc)
        {
            var typeChoice = GetTypeFunc();
            var type = Helper.RelayFunctionType_Dict.FindKeyFromValue(typeChoice);
            switch (type)
            {
                case RelayFunctionType.OVERCURRENT:
                    {
                        SetOverCurrentValues(mfr, model, typefunc);
                        break;
                    }
                // Overload and inline overload share the same handling.
                case RelayFunctionType.OVERLOAD:
                case RelayFunctionType.OVERLOADINLINE:
                    {
                        SetOverLoadValues(mfr, model, typefunc);
                        break;
                    }

            }
        }

        #endregion SetChoices

        private void SetIsOLThermal(bool isChecked)
        {
            chkOLThermal.Checked = isChecked;
        }
        private void SetIsOLInstns(bool isChecked)
        {
            chkOLInstns.Checked = isChecked;
        }

        private void SetIsOLGround(bool isChecked)
        {
            chkOLGround.Checked = isChecked;
        }
        private void SetIsOverCurrent(bool ischecked)
        {
            chkOverCurrent.Checked = ischecked;
        }

        private void SetIsInstnt(bool ischecked)
        {
            chkInstantn.Checked = ischecked;

        }

        private void SetOLThermalCurveTypeName(string curvename)
        {
            cmbThermalCurveType.SelectedItem = curvename;

        }
        private void SetOCCurveTypeName(string curvename)
        {
            cmbOCCurveType.SelectedItem = curvename;

        }

        private void SetOLThermalPikupRange(string pickupRange)
        {
            cmbThermalTripRange.SelectedItem = pickupRange;
        }

        private void SetOLGroundPickupRange(string pickuprange)
        {
            cmbOLGroundTripRange.SelectedItem = pickuprange;
        }

        private void SetOLInstnPickupRange(string pickuprange)
        {
            cmbOLInstnTripRange.SelectedItem = pickuprange;

        }

        private void SetOCPickupRange(string pickuprange)
        {
            cmbOCPkupRange1.SelectedItem = pickuprange;
        }


        /// <summary>
        /// Setters select the text in the combo and mirror a numeric value into the paired up-down,
        /// so the getters return the same value whichever control they read.
        /// </summary>
        private void SetOLThermalPickup(string pickup)
        {
            cmbThermalTrip.SelectedItem = pickup;
            var pickupdecimal = -1m;
            decimal.TryParse(pickup, out pickupdecimal);
            if (pickupdecimal != -1m)
            {
                // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum,
                // so out-of-range values are not copied; e.g. "5.5" with limits 0 to 10 sets 5.5,
                // while "25" leaves the up-down unchanged.
                if (pickupdecimal >= updownThermalTrip.Minimum && pickupdecimal <= updownThermalTrip.Maximum)
                {
                    updownThermalTrip.Value = pickupdecimal;
                }

            }
        }

        private void SetOLGroundPickup(string pickup)
        {
            cmbOLGroundTrip.SelectedItem = pickup;
            var pickupdecimal = -1m;
            decimal.TryParse(pickup, out pickupdecimal);
            if (pickupdecimal != -1m)
            {
                if (pickupdecimal >= updownOLGroundTrip.Minimum && pickupdecimal <= updownOLGroundTrip.Maximum)
                {
                    updownOLGroundTrip.Value = pickupdecimal;
                }
            }
        }

        private void SetOLInstnsPickup(string pickup)
        {

            cmbOLInstnsTrip.SelectedItem = pickup;
            var pickupdecimal = -1m;
            decimal.TryParse(pickup, out pickupdecimal);
            if (pickupdecimal != -1m)
            {
                if (pickupdecimal >= updownOLInstnasTrip.Minimum && pickupdecimal <= updownOLInstnasTrip.Maximum)
                {
                    updownOLInstnasTrip.Value = pickupdecimal;
                }

            }

        }

        private void SetOLInstantDelay(string delay)
        {
            cmbOLInstDelay.SelectedItem = delay;
            var delaydecimal = -1m;
            decimal.TryParse(delay, out delaydecimal);
            if (delaydecimal != -1m)
            {
                if (delaydecimal >= updownOLInstDelay.Minimum && delaydecimal <= updownOLInstDelay.Maximum)
                {
                    updownOLInstDelay.Value = delaydecimal;
                }
            }
        }

        private void SetOCPickup(string pickup)
        {
            // Combo selection is set before the up-down, and GetOCPickup reads the combo first, so
            // a matching combo entry wins over the up-down value.
            cmbOCPickUp1.SelectedItem = pickup;
            var pickupdecimal = -1m;
            decimal.TryParse(pickup, out pickupdecimal);
            if (pickupdecimal != -1m)
            {
                if (pickupdecimal >= updownOCPickUp1.Minimum && pickupdecimal <= updownOCPickUp1.Maximum)
                {
                    updownOCPickUp1.Value = pickupdecimal;
                }
            }
        }

        private void SetOCTimeDial(string timedial)
        {
            cmbOCPickUpTimeDial1.SelectedItem = timedial;
            var timedialdecimal = -1m;
            decimal.TryParse(timedial, out timedialdecimal);
            if (timedialdecimal != -1m)
            {
                if (timedialdecimal >= updownOCPickUpTimeDial1.Minimum && timedialdecimal <= updownOCPickUpTimeDial1.Maximum)
                {
                    updownOCPickUpTimeDial1.Value = timedialdecimal;
                }

            }
        }

        private void SetInstnPickupRange(string pickuprange)
        {
            cmbInstnPickupRange1.SelectedItem = pickuprange;
        }

        private void SetInstnPickup(string pickup)
        {
            cmbInstnsPickUp1.SelectedItem = pickup;
            var pickupdecimal = -1m;
            decimal.TryParse(pickup, out pickupdecimal);
            if (pickupdecimal != -1m)
            {
                if (pickupdecimal >= updownInstnsPickUp1.Minimum && pickupdecimal <= updownInstnsPickUp1.Maximum)
                {
                    updownInstnsPickUp1.Value = pickupdecimal;
                }
            }
        }

        private void SetInstnDelayRange(string delayrange)
        {
            cmbInstnDelayRange.SelectedItem = delayrange;
        }

        private void SetInstnDelay(string delay)
        {
            cmbInstnDelay.SelectedItem = delay;
            var delaydecimal = -1m;
            decimal.TryParse(delay, out delaydecimal);
            if (delaydecimal != -1m)
            {
                if (delaydecimal >= updownInstnDelay.Minimum && delaydecimal <= updownInstnDelay.Maximum)
                {
                    updownInstnDelay.Value = delaydecimal;
                }
            }
        }


        /// <summary>
        /// Differential relays use no OC or OL settings here, so the function controls are only
        /// reset.
        /// </summary>
        private void SetDifferentialValues()
        {
            ResetFunction();

        }
        /// <summary>
        /// Loads both the over-current and overload library records for the imported relay's
        /// manufacturer, model and type, and stores them on librelay before building the function
        /// choices.
        /// </summary>
        private void SetOverCurrentValues(ETapRelay relay)
        {
            var syncETAPData = new NORRITIXData();
            ocr = syncETAPData.GetOCR(relay.Mfr, relay.Model, relay.TypeFunction);
            olr = syncETAPData.GetOLR(relay.Mfr, relay.Model, relay.TypeFunction);
            librelay.Ocr = ocr;
            librelay.Olr = olr;
            var choiceList = new StringCollection();

            // Phase is offered when any of the four phase-element flags (51T, 51VC, 51VR, 50) is
            // set; e.g. fn50 and fnG true gives the Phase and Ground texts, in that order.
            if (ocr.fn51T || ocr.fn51VC || ocr.fn51VR || ocr.fn50)
                choiceList.Add(Helper.GetOCRFunctionType(OCRFunction.Phase));
            if (ocr.fnG)
                choiceList.Add(Helper.GetOCRFunctionType(OCRFunction.Ground));
            if (ocr.fnN)
                choiceList.Add(Helper.GetOCRFunctionType(OCRFunction.Neutral));
            if (ocr.fnSG)
                choiceList.Add(Helper.GetOCRFunctionType(OCRFunction.SenGround));
            if (ocr.fnNgS)
                choiceList.Add(Helper.GetOCRFunctionType(OCRFunction.NegSeq));
            // The function cell's choices are replaced entirely, so functions offered for a
            // previous model do not remain.
            gridControlRelay[3, 5].ChoiceList = choiceList;

            // The imported relay's function is only selected when the library model supports it;
            // otherwise the function cell takes the first supported one, or null if there is none.
            if (choiceList.Contains(Helper.OCRFunction_Dict[relay.FunctionOCR]))
            {
                gridControlRelay[3, 5].Text = Helper.OCRFunction_Dict[relay.FunctionOCR];
            }
            else
            {
                gridControlRelay[3, 5].Text = choiceList.OfType<string>().FirstOrDefault();
            }

            // Relay-specific instantaneous and over-current settings are applied after the
            // function cell is set.
            SetOCInst(relay);

        }
        /// <summary>
        /// Same choice building as the relay overload, but with no imported function to keep, so
        /// the first supported function is always selected.
        /// </summary>
        private void SetOverCurrentValues(string mfr, string model, string typefunc)
        {
            var syncETAPData = new NORRITIXData();
            ocr = syncETAPData.GetOCR(mfr, model, typefunc);
            olr = syncETAPData.GetOLR(mfr, model, typefunc);
            librelay.Ocr = ocr;
            librelay.Olr = olr;

            var choiceList = new StringCollection();
            if (ocr.fn51T || ocr.fn51VC || ocr.fn51VR || ocr.fn50)
                choiceList.Add(Helper.GetOCRFunctionType(OCRFunction.Phase));
            if (ocr.fnG)
                choiceList.Add(Helper.GetOCRFunctionType(OCRFunction.Ground));
            if (ocr.fnN)
                choiceList.Add(Helper.GetOCRFunctionType(OCRFunction.Neutral));
            if (ocr.fnSG)
                choiceList.Add(Helper.GetOCRFunctionType(OCRFunction.SenGround));
            if (ocr.fnNgS)
                choiceList.Add(Helper.GetOCRFunctionType(OCRFunction.NegSeq));
            gridControlRelay[3, 5].ChoiceList = choiceList;

            // With no supported functions the list is empty and the cell text becomes null.
            gridControlRelay[3, 5].Text = choiceList.OfType<string>().FirstOrDefault();
            SetOCInst();

        }

        /// <summary>
        /// Overload relays draw function choices from the overload record's flags, in the order
        /// Ground, Instant, Thermal, even though the over-current record is loaded as well.
        /// </summary>
        private void SetOverLoadValues(ETapRelay relay)
        {
            var syncETAPData = new NORRITIXData();
            ocr = syncETAPData.GetOCR(relay.Mfr, relay.Model, relay.TypeFunction);
            olr = syncETAPData.GetOLR(relay.Mfr, relay.Model, relay.TypeFunction);
            librelay.Ocr = ocr;
            librelay.Olr = olr;
            var choiceList = new StringCollection();
            if (olr.fnGrd)
                choiceList.Add(Helper.GetOLRFunctionType(OLRFunction.Ground));
            if (olr.fnInst)
                choiceList.Add(Helper.GetOLRFunctionType(OLRFunction.Instant));
            if (olr.fnThermal)
                choiceList.Add(Helper.GetOLRFunctionType(OLRFunction.Thermal));
            gridControlRelay[3, 5].ChoiceList = choiceList;
            // Always selects the first supported overload function; unlike the over-current path,
            // the imported relay's own function is not matched here.
            gridControlRelay[3, 5].Text = choiceList.OfType<string>().FirstOrDefault();
            // Overload settings from the imported relay are applied after the function cell is
            // filled.
            SetOLInst(relay);
        }
    }
}

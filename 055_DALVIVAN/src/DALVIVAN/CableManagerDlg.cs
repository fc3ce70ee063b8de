/*
 * Decides per-cell colouring and a size marker for the cable manager grid, based on the tab being
 * shown and the grid column a cell belongs to. The three public formatting methods read a bound
 * DataRowView by fixed column ordinal. Two of them also look up the cable's CableManagerData in
 * CableDataById, using the unsigned id held at ordinal 1. FormattingChangeColorToRedQuick answers
 * from size comparisons already stored on that data, while FormattingChangeRemainingColors parses
 * cell values and compares them with form thresholds or with limits stored elsewhere in the same
 * row. FormattingChangeRemainingColors reports its result through three bool pointers instead of a
 * return value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using MelraTo;


namespace DALVIVAN {

    public partial class CableManagerDlg : System.Windows.Forms.Form {
        #region Private Data Member Declarations

        private Label InfoLabel1;
        private Label InfoLabel2;
        private GroupBox SelectionGroupBox;
        /// <summary>
        /// Grid of type MelraTo.CCableManagerDataGridView declared alongside the GridColumnNNN
        /// fields below, whose Index values the formatting methods match against the column index
        /// they are given.
        /// </summary>
        private MelraTo.CCableManagerDataGridView CableGrid;
        private Button ActionButton1;
        private Button ActionButton2;
        private Label InfoLabel3;
        private ComboBox SelectionCombo1;
        private ComboBox SelectionCombo2;
        private Button ActionButton3;
        private Button ActionButton4;
        private Button ActionButton5;
        /// <summary>
        /// The formatting methods compare tabIndex against the fixed numbers 1 and 4 through 8, so
        /// the caller has to pass tab numbers on that same scale for the rules to land on the
        /// intended pages.
        /// </summary>
        private TabControl MainTabControl;
        private TabPage CableTabPage;
        /// <summary>
        /// Data set, table and binding source declared for the cable rows; the formatting methods
        /// receive rows as DataRowView and read them by position, not by column name.
        /// </summary>
        private System.Data.DataSet CableDataSet;
        private DataTable CableTable;
        private BindingSource CableBindingSource;
        /// <summary>
        /// Row values are read by ordinal in the formatting methods: 1 as the cable id, 18 as a
        /// unit code, 49 as a bool flag, 102, 112 and 114 as limits, and 159 to 166 as pairs
        /// compared in the fuse check. A table that feeds those rows must keep that column order,
        /// because inserting or moving a column ahead of one of these ordinals silently changes
        /// which value each rule reads.
        /// </summary>
        private DataColumn CableColumn01;
        private DataColumn CableColumn02;
        private DataColumn CableColumn03;
        private DataColumn CableColumn04;
        private DataColumn CableColumn05;
        private DataColumn CableColumn06;
        private DataColumn CableColumn07;
        private DataColumn CableColumn08;
        private DataColumn CableColumn09;
        private DataColumn CableColumn10;
        private DataColumn CableColumn11;
        private DataColumn CableColumn12;
        private DataColumn CableColumn13;
        private DataColumn CableColumn14;
        private DataColumn CableColumn15;
        private DataColumn CableColumn16;
        private DataColumn CableColumn17;
        private DataColumn CableColumn18;
        private DataColumn CableColumn19;
        private DataColumn CableColumn20;
        private DataColumn CableColumn21;
        private DataColumn CableColumn22;
        private DataColumn CableColumn23;
        private DataColumn CableColumn24;
        private DataColumn CableColumn25;
        private SplitContainer OuterSplitContainer;
        private SplitContainer MiddleSplitContainer;
        private SplitContainer InnerSplitContainer;
        private FlowLayoutPanel FilterFlowPanel;
        private Label InfoLabel4;
        private Panel FilterPanel1;
        private CFilterComboBox FilterComboBox1;
        private CFilterComboBox FilterComboBox2;
        private CFilterComboBox FilterComboBox3;
        private Panel FilterPanel2;
        private Panel FilterPanel3;
        private Panel FilterPanel4;
        private Label InfoLabel5;
        private GroupBox OptionsGroupBox1;
        private CheckBox OptionCheck1;
        private CheckBox OptionCheck2;
        private CheckBox OptionCheck3;
        private GroupBox OptionsGroupBox2;
        private CheckBox OptionCheck4;
        private RadioButton OptionRadio1;
        private CheckBox OptionCheck5;
        private RadioButton OptionRadio2;
        private RadioButton OptionRadio3;
        private GroupBox NotesGroupBox;
        private TextBox NotesTextBox;
        private CheckBox OptionCheck6;
        private ComboBox SelectionCombo3;
        private ComboBox SelectionCombo4;
        private ComboBox SelectionCombo5;
        private ComboBox SelectionCombo6;
        private Label InfoLabel6;
        private CheckBox OptionCheck7;
        private CheckBox OptionCheck8;
        private CheckBox OptionCheck9;
        private DataColumn CableColumn26;
        private DataColumn CableColumn27;
        private DataColumn CableColumn28;
        private DataColumn CableColumn29;
        private DataColumn CableColumn30;
        private DataColumn CableColumn31;
        private DataColumn CableColumn32;
        private DataColumn CableColumn33;
        private DataColumn CableColumn34;
        private DataColumn CableColumn35;
        private DataColumn CableColumn36;
        private DataColumn CableColumn37;
        private DataColumn CableColumn38;
        private DataColumn CableColumn39;
        private DataColumn CableColumn40;
        private DataColumn CableColumn41;
        private DataColumn CableColumn42;
        private DataColumn CableColumn43;
        private DataColumn CableColumn44;
        private DataColumn CableColumn45;
        private DataColumn CableColumn46;
        private DataColumn CableColumn47;
        private DataColumn CableColumn48;
        private DataColumn CableColumn49;
        private DataColumn CableColumn50;
        private DataColumn CableColumn51;
        private DataColumn CableColumn52;
        private DataColumn CableColumn53;
        private DataColumn CableColumn54;
        private DataColumn CableColumn55;
        private DataColumn CableColumn56;
        private DataColumn CableColumn57;
        private DataColumn CableColumn58;
        private DataColumn CableColumn59;
        private DataColumn CableColumn60;
        private DataColumn CableColumn61;
        private DataColumn CableColumn62;
        private DataColumn CableColumn63;
        private DataColumn CableColumn64;
        private DataColumn CableColumn65;
        private DataColumn CableColumn66;
        private DataColumn CableColumn67;
        private DataColumn CableColumn68;
        private DataColumn CableColumn69;
        private DataColumn CableColumn70;
        private DataColumn CableColumn71;
        private DataColumn CableColumn72;
        private DataColumn CableColumn73;
        private DataColumn CableColumn74;
        private DataColumn CableColumn75;
        private DataColumn CableColumn76;
        private DataColumn CableColumn77;
        private DataColumn CableColumn78;
        private DataColumn CableColumn79;
        private DataColumn CableColumn80;
        private DataColumn CableColumn81;
        private DataColumn CableColumn82;
        private DataColumn CableColumn83;
        private DataColumn CableColumn84;
        private DataColumn CableColumn85;
        private DataColumn CableColumn86;
        private DataColumn CableColumn87;
        private DataColumn CableColumn88;
        private DataColumn CableColumn89;
        private DataColumn CableColumn90;
        private DataColumn CableColumn91;
        private DataColumn CableColumn92;
        private DataColumn CableColumn93;
        private DataColumn CableColumn94;
        private GroupBox DetailsGroupBox;
        private Label InfoLabel7;
        private TextBox DetailsTextBox1;
        private CheckBox OptionCheck10;
        private Label InfoLabel8;
        private Label InfoLabel9;
        private Label InfoLabel10;
        private TextBox DetailsTextBox2;
        private CheckBox OptionCheck11;
        private Label InfoLabel11;
        private Button ActionButton6;
        private DataColumn CableColumn95;
        private DataColumn CableColumn96;
        private DataColumn CableColumn97;
        private DataColumn CableColumn98;
        private DataColumn CableColumn99;
        private DataColumn CableColumn100;
        private DataColumn CableColumn101;
        private DataColumn CableColumn102;
        private DataColumn CableColumn103;
        private DataColumn CableColumn104;
        private DataColumn CableColumn105;
        private DataColumn CableColumn106;
        private DataColumn CableColumn107;
        private DataColumn CableColumn108;
        private DataColumn CableColumn109;
        private DataColumn CableColumn110;
        private DataColumn CableColumn111;
        private DataColumn CableColumn112;
        private DataColumn CableColumn113;
        private DataColumn CableColumn114;
        private DataColumn CableColumn115;
        private DataColumn CableColumn116;
        private DataColumn CableColumn117;
        private DataColumn CableColumn118;
        private DataColumn CableColumn119;
        private DataColumn CableColumn120;
        private DataColumn CableColumn121;
        private DataColumn CableColumn122;
        private DataColumn CableColumn123;
        private DataColumn CableColumn124;
        private DataColumn CableColumn125;
        private DataColumn CableColumn126;
        private DataColumn CableColumn127;
        private DataColumn CableColumn128;
        private DataColumn CableColumn129;
        private DataColumn CableColumn130;
        private Panel ButtonPanel;
        private DataColumn CableColumn131;
        private Button ActionButton7;
        private Button ActionButton8;
        private Button ActionButton9;
        private DataColumn CableColumn132;
        private DataColumn CableColumn133;
        private DataColumn CableColumn134;
        /// <summary>
        /// BackgroundWorker DoWork handlers run on a thread-pool thread, so any work started here
        /// has to report back through ProgressChanged or RunWorkerCompleted before it touches the
        /// grid or other controls.
        /// </summary>
        private System.ComponentModel.BackgroundWorker LoadWorker;
        private CheckBox OptionCheck12;
        private Button ActionButton10;
        private Button ActionButton11;
        private DataColumn CableColumn135;
        private DataColumn CableColumn136;
        private DataColumn CableColumn137;
        private DataColumn CableColumn138;
        private DataColumn CableColumn139;
        private DataColumn CableColumn140;
        private DataColumn CableColumn141;
        private DataColumn CableColumn142;
        private DataColumn CableColumn143;
        private DataColumn CableColumn144;
        private DataColumn CableColumn145;
        private DataColumn CableColumn146;
        private DataColumn CableColumn147;
        private DataColumn CableColumn148;
        private DataColumn CableColumn149;
        private DataColumn CableColumn150;
        private DataColumn CableColumn151;
        private DataColumn CableColumn152;
        private DataColumn CableColumn153;
        private DataColumn CableColumn154;
        private DataColumn CableColumn155;
        private DataColumn CableColumn156;
        private DataColumn CableColumn157;
        private DataColumn CableColumn158;
        private DataColumn CableColumn159;
        private DataColumn CableColumn160;
        private DataColumn CableColumn161;
        private DataColumn CableColumn162;
        private DataColumn CableColumn163;
        private DataColumn CableColumn164;
        private DataColumn CableColumn165;
        private DataColumn CableColumn166;
        private DataColumn CableColumn167;
        /// <summary>
        /// A cell's column is identified by comparing its index with the Index of these GridColumn
        /// fields, so moving or removing a grid column changes which colour rule applies to each
        /// cell.
        /// </summary>
        private DataGridViewAutoFilterTextBoxColumn GridColumn001;
        private DataGridViewAutoFilterTextBoxColumn GridColumn002;
        private DataGridViewAutoFilterTextBoxColumn GridColumn003;
        private DataGridViewAutoFilterTextBoxColumn GridColumn004;
        private DataGridViewAutoFilterTextBoxColumn GridColumn005;
        private DataGridViewAutoFilterTextBoxColumn GridColumn006;
        private DataGridViewAutoFilterTextBoxColumn GridColumn007;
        private DataGridViewAutoFilterTextBoxColumn GridColumn008;
        private DataGridViewAutoFilterTextBoxColumn GridColumn009;
        private DataGridViewAutoFilterTextBoxColumn GridColumn010;
        private DataGridViewAutoFilterTextBoxColumn GridColumn011;
        private DataGridViewAutoFilterTextBoxColumn GridColumn012;
        private DataGridViewAutoFilterTextBoxColumn GridColumn013;
        private DataGridViewAutoFilterTextBoxColumn GridColumn014;
        private DataGridViewAutoFilterTextBoxColumn GridColumn015;
        private DataGridViewAutoFilterTextBoxColumn GridColumn016;
        private DataGridViewAutoFilterTextBoxColumn GridColumn017;
        private DataGridViewAutoFilterTextBoxColumn GridColumn018;
        private DataGridViewAutoFilterTextBoxColumn GridColumn019;
        private DataGridViewAutoFilterTextBoxColumn GridColumn020;
        private DataGridViewAutoFilterTextBoxColumn GridColumn021;
        private DataGridViewAutoFilterTextBoxColumn GridColumn022;
        private DataGridViewAutoFilterTextBoxColumn GridColumn023;
        private DataGridViewAutoFilterTextBoxColumn GridColumn024;
        private DataGridViewAutoFilterTextBoxColumn GridColumn025;
        private DataGridViewAutoFilterTextBoxColumn GridColumn026;
        private DataGridViewAutoFilterTextBoxColumn GridColumn027;
        private DataGridViewAutoFilterTextBoxColumn GridColumn028;
        private DataGridViewAutoFilterTextBoxColumn GridColumn029;
        private DataGridViewAutoFilterTextBoxColumn GridColumn030;
        private DataGridViewAutoFilterTextBoxColumn GridColumn031;
        private DataGridViewAutoFilterTextBoxColumn GridColumn032;
        private DataGridViewAutoFilterTextBoxColumn GridColumn033;
        private DataGridViewAutoFilterTextBoxColumn GridColumn034;
        private DataGridViewAutoFilterTextBoxColumn GridColumn035;
        private DataGridViewAutoFilterTextBoxColumn GridColumn036;
        private DataGridViewAutoFilterTextBoxColumn GridColumn037;
        private DataGridViewAutoFilterTextBoxColumn GridColumn038;
        private DataGridViewAutoFilterTextBoxColumn GridColumn039;
        private DataGridViewAutoFilterTextBoxColumn GridColumn040;
        private DataGridViewAutoFilterTextBoxColumn GridColumn041;
        private DataGridViewAutoFilterTextBoxColumn GridColumn042;
        private DataGridViewAutoFilterTextBoxColumn GridColumn043;
        private DataGridViewAutoFilterTextBoxColumn GridColumn044;
        private DataGridViewAutoFilterTextBoxColumn GridColumn045;
        private DataGridViewAutoFilterTextBoxColumn GridColumn046;
        private DataGridViewAutoFilterTextBoxColumn GridColumn047;
        private DataGridViewAutoFilterTextBoxColumn GridColumn048;
        private DataGridViewAutoFilterTextBoxColumn GridColumn049;
        private DataGridViewAutoFilterTextBoxColumn GridColumn050;
        private DataGridViewAutoFilterTextBoxColumn GridColumn051;
        private DataGridViewAutoFilterTextBoxColumn GridColumn052;
        private DataGridViewAutoFilterTextBoxColumn GridColumn053;
        private DataGridViewAutoFilterTextBoxColumn GridColumn054;
        private DataGridViewAutoFilterTextBoxColumn GridColumn055;
        private DataGridViewAutoFilterTextBoxColumn GridColumn056;
        private DataGridViewAutoFilterTextBoxColumn GridColumn057;
        private DataGridViewAutoFilterTextBoxColumn GridColumn058;
        private DataGridViewAutoFilterTextBoxColumn GridColumn059;
        private DataGridViewAutoFilterTextBoxColumn GridColumn060;
        private DataGridViewAutoFilterTextBoxColumn GridColumn061;
        private DataGridViewAutoFilterTextBoxColumn GridColumn062;
        private DataGridViewAutoFilterTextBoxColumn GridColumn063;
        private DataGridViewAutoFilterTextBoxColumn GridColumn064;
        private DataGridViewAutoFilterTextBoxColumn GridColumn065;
        private DataGridViewAutoFilterTextBoxColumn GridColumn066;
        private DataGridViewAutoFilterTextBoxColumn GridColumn067;
        private DataGridViewAutoFilterTextBoxColumn GridColumn068;
        /// <summary>
        /// Used together with GridColumn71 in the over-100 percentage rule of
        /// FormattingChangeRemainingColors on tabs 5 and 8.
        /// </summary>
        private DataGridViewAutoFilterTextBoxColumn GridColumn69;
        private DataGridViewAutoFilterTextBoxColumn GridColumn069;
        private DataGridViewAutoFilterTextBoxColumn GridColumn71;
        private DataGridViewAutoFilterTextBoxColumn GridColumn070;
        private DataGridViewAutoFilterTextBoxColumn GridColumn73;
        private DataGridViewAutoFilterTextBoxColumn GridColumn071;
        private DataGridViewAutoFilterTextBoxColumn GridColumn072;
        private DataGridViewAutoFilterTextBoxColumn GridColumn073;
        private DataGridViewAutoFilterTextBoxColumn GridColumn074;
        private DataGridViewAutoFilterTextBoxColumn GridColumn075;
        private DataGridViewAutoFilterTextBoxColumn GridColumn076;
        private DataGridViewAutoFilterTextBoxColumn GridColumn077;
        private DataGridViewAutoFilterTextBoxColumn GridColumn078;
        private DataGridViewAutoFilterTextBoxColumn GridColumn079;
        private DataGridViewAutoFilterTextBoxColumn GridColumn080;
        private DataGridViewAutoFilterTextBoxColumn GridColumn081;
        private DataGridViewAutoFilterTextBoxColumn GridColumn082;
        private DataGridViewAutoFilterTextBoxColumn GridColumn86;
        private DataGridViewAutoFilterTextBoxColumn GridColumn083;
        private DataGridViewAutoFilterTextBoxColumn GridColumn084;
        private DataGridViewAutoFilterTextBoxColumn GridColumn085;
        private DataGridViewAutoFilterTextBoxColumn GridColumn086;
        private DataGridViewAutoFilterTextBoxColumn GridColumn087;
        private DataGridViewAutoFilterTextBoxColumn GridColumn088;
        private DataGridViewAutoFilterTextBoxColumn GridColumn089;
        private DataGridViewAutoFilterTextBoxColumn GridColumn090;
        private DataGridViewAutoFilterTextBoxColumn GridColumn091;
        private DataGridViewAutoFilterTextBoxColumn GridColumn092;
        private DataGridViewAutoFilterTextBoxColumn GridColumn093;
        private DataGridViewAutoFilterTextBoxColumn GridColumn094;
        private DataGridViewAutoFilterTextBoxColumn GridColumn095;
        private DataGridViewAutoFilterTextBoxColumn GridColumn096;
        private DataGridViewAutoFilterTextBoxColumn GridColumn097;
        private DataGridViewAutoFilterTextBoxColumn GridColumn098;
        private DataGridViewAutoFilterTextBoxColumn GridColumn099;
        private DataGridViewAutoFilterTextBoxColumn GridColumn100;
        private DataGridViewAutoFilterTextBoxColumn GridColumn101;
        private DataGridViewAutoFilterTextBoxColumn GridColumn102;
        private DataGridViewAutoFilterTextBoxColumn GridColumn103;
        private DataGridViewAutoFilterTextBoxColumn GridColumn104;
        private DataGridViewAutoFilterTextBoxColumn GridColumn105;
        private DataGridViewAutoFilterTextBoxColumn GridColumn106;
        private DataGridViewAutoFilterTextBoxColumn GridColumn107;
        private DataGridViewAutoFilterTextBoxColumn GridColumn108;
        private DataGridViewAutoFilterTextBoxColumn GridColumn109;
        private DataGridViewAutoFilterTextBoxColumn GridColumn110;
        private DataGridViewAutoFilterTextBoxColumn GridColumn111;
        private DataGridViewAutoFilterTextBoxColumn GridColumn112;
        private DataGridViewAutoFilterTextBoxColumn GridColumn113;
        private DataGridViewAutoFilterTextBoxColumn GridColumn114;
        private DataGridViewAutoFilterTextBoxColumn GridColumn115;
        private DataGridViewAutoFilterTextBoxColumn GridColumn116;
        private DataGridViewAutoFilterTextBoxColumn GridColumn117;
        private DataGridViewAutoFilterTextBoxColumn GridColumn118;
        private DataGridViewAutoFilterTextBoxColumn GridColumn119;
        private DataGridViewAutoFilterTextBoxColumn GridColumn120;
        private DataGridViewAutoFilterTextBoxColumn GridColumn121;
        private DataGridViewAutoFilterTextBoxColumn GridColumn122;
        private DataGridViewAutoFilterTextBoxColumn GridColumn123;
        private DataGridViewAutoFilterTextBoxColumn GridColumn124;
        private DataGridViewAutoFilterTextBoxColumn GridColumn125;
        private DataGridViewAutoFilterTextBoxColumn GridColumn126;
        private DataGridViewAutoFilterTextBoxColumn GridColumn127;
        private DataGridViewAutoFilterTextBoxColumn GridColumn128;
        private DataGridViewAutoFilterTextBoxColumn GridColumn129;
        private DataGridViewAutoFilterTextBoxColumn GridColumn130;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Being readonly, the dictionary instance is fixed at construction and only its contents
        /// can change afterwards.
        /// </summary>
        private readonly Dictionary<int, int> ColumnIndexMap = new Dictionary<int, int>();
        private int PendingRowCount;
        private bool IsLoading;
        private bool IsSorting;
        private bool IsFiltering;
        private float MinColumnWidth;
        private bool ShowAllRows;
        private float MagentaThresholdHigh;
        private float RedThresholdHigh;
        private bool IsHighRedEnabled;
        private float ThresholdHigh;
        private bool IsHighlightEnabled;
        private float ThresholdLow;
        private bool IsDirty;
        private bool IsSelectiveReport;
        private bool IsSheetSelected;
        private bool IsFuseCheckEnabled;
        private uint[] CableIdsA;
        private uint[] CableIdsB;
        private uint[] CableIdsC;
        private uint[] CableIdsD;
        private uint[] CableIdsE;
        private uint[] CableIdsF;
        private bool IsTabConnected;
        private int LastConnectedTab;
        private int AnalysisMode;
        private int ActiveTabIndex;
        /// <summary>
        /// Keyed by the unsigned cable id found at ordinal 1 of each row.
        /// FormattingChangeColorToRedQuick reads the comparison fields of each entry, where a
        /// negative value means that cell is drawn red.
        /// </summary>
        private Dictionary<uint, CableManagerData> CableDataById;
        private byte UnitSystem;
        private bool IsMetricTemperature;
        private Color AmbientTempColor;
        private Color TemperatureColor;
        /// <summary>
        /// Tab 4 capacity thresholds. RedThreshold is tested first, so when both colours are
        /// enabled a value at or above it is shown red even though it also meets MagentaThreshold.
        /// </summary>
        private float RedThreshold;
        private float MagentaThreshold;
        /// <summary>
        /// Each flag disables only its own colour. With IsRedEnabled false, a value above
        /// RedThreshold still turns magenta if IsMagentaEnabled is true and the value reaches
        /// MagentaThreshold.
        /// </summary>
        private bool IsRedEnabled;
        private bool IsMagentaEnabled;
        /// <summary>
        /// A raw pointer field, so the class has to be compiled with unsafe code allowed, and
        /// whatever it points at is not tracked or released by the garbage collector on the form's
        /// behalf.
        /// </summary>
        private unsafe FenbeRex.NorritixNativeHandle* JvHandle;
        private List<int> SelectedRowIds;
        private bool IsReportPending;
        private bool[] RowFlags;
        private Hashtable CachedValues;
        private List<int> ExcludedIds;
        private bool IsExportEnabled;
        private GarlaRia.CManagedLFRAExporter LfraExporter;
        private List<GarlaRia.CManagedLFRAWorkSheet> LfraWorkSheets;
        private List<string> ReportNames;
        private ValueType ValueHolder;
        /// <summary>
        /// Protected, so forms derived from this one can read and set the scale factor directly.
        /// </summary>
        protected SizeF m_ScaleFactor;
        #endregion


        /// <summary>
        ///  Tells whether the size unit stored in the row differs from the given unit system
        /// </summary>
        /// <param name="rowView"></param>
        /// <param name="unitSystem"></param>
        /// <returns>if unit size != cable size return true </returns>
        public bool FormattingAppendAsteriskToSize(DataRowView rowView, byte unitSystem) {
            // Any exception from reading or converting the stored unit is swallowed, and the
            // method falls through to false. For example, Convert.ToByte throws on DBNull or on a
            // number above 255, and in both cases the row is treated as matching the requested
            // unit.
            try {
                if (rowView != null) {
                    // Ordinal 18 is read as the row's stored unit code and narrowed to a byte
                    // before it is compared with the requested unit system.
                    var result = rowView[18];
                    if (result != null) {
                        Byte userDesignatedUnit = Convert.ToByte(result);
                        // Example: a stored unit of 1 with unitSystem 1 returns false; a stored
                        // unit of 2 with unitSystem 1 returns true, because only an exact byte
                        // match counts as the same unit.
                        if (userDesignatedUnit == unitSystem) {
                            return false;
                        }
                        else {
                            return true;
                        }
                    }
                }


            }
            catch (Exception) {
            }

            // Reached for a null row view, a null stored value, or a conversion that threw.
            return false;
        }
        /// <summary>
        ///     Sets whether the formatting was changed to red or not quickly using the cached values for fast access
        /// </summary>
        /// <param name="tabIndex">tabIndex to do the test for</param>
        /// <param name="colIndex">colIndex to do the test for</param>
        /// <param name="rowView">rowView to do the test for</param>
        /// <returns>if the formatting was change to red quickly</returns>
        public bool FormattingChangeColorToRedQuick(int tabIndex, int colIndex, DataRowView rowView) {
            //(5,8)
            if (tabIndex == 5 || tabIndex == 8) {

                // Tabs 5 and 8 share this check. Only cells in GridColumn006 and GridColumn003 are
                // tested here, and they turn red when the cable's SizeCompare is negative.
                if (rowView != null) {
                    if ((colIndex  == GridColumn006.Index) || colIndex == GridColumn003.Index) {
                        // Ordinal 1 holds the cable id as a boxed value. An unboxing cast to uint
                        // requires the stored type to be exactly UInt32, so that column must keep
                        // that type for this lookup to work.
                        uint cableID = (uint)rowView[1];
						if ((CableDataById[cableID] != null) && CableDataById[cableID].SizeCompare < 0) {
                            return true;
                        }
                    }
                }
            }

            //(6)
            if (tabIndex == 6) {
                // Tab 6 maps four size comparisons onto four separate columns and returns false
                // for any other column. Because of that return, tab 6 never falls through to the
                // tab 8 block below.
                if (rowView != null) {
                    uint cableID = (uint)rowView[1];
                    CableManagerData cmd = CableDataById[cableID];
                    if (cmd != null) {
                        // Example: a cell in GridColumn096 whose cable has AuxCableSizeCompare of
                        // -1 returns true, while 0 or any positive comparison returns false and
                        // the cell keeps its normal colour.
                        if (colIndex == GridColumn094.Index) {
                            return cmd.MainCableSizeCompare < 0;
                        }
                        else if (colIndex == GridColumn096.Index) {
                            return cmd.AuxCableSizeCompare < 0;
                        }
                        else if (colIndex == GridColumn098.Index) {
                            return cmd.ArmorSizeCompare < 0;
                        }
                        else if (colIndex == GridColumn100.Index) {
                            return cmd.SheathSizeCompare < 0;
                        }
                    }
                }
                return false;
            }


            //(8)
            if (tabIndex == 8) {
                // Tab 8 reaches this block only when the shared tab 5/8 check above did not
                // already return true. It then tests its own four columns with a different mapping
                // from tab 6: GridColumn106 main, GridColumn109 aux, GridColumn107 armour and
                // GridColumn108 sheath.
                if (rowView != null) {
                    uint cableID = (uint)rowView[1];
                    CableManagerData cmd = CableDataById[cableID];
                    if (cmd != null) {
                        if (colIndex == GridColumn106.Index) {
                            return cmd.MainCableSizeCompare < 0;
                        }
                        else if (colIndex == GridColumn109.Index) {
                            return cmd.AuxCableSizeCompare < 0;
                        }
                        else if (colIndex == GridColumn107.Index) {
                            return cmd.ArmorSizeCompare < 0;
                        }
                        else if (colIndex == GridColumn108.Index) {
                            return cmd.SheathSizeCompare < 0;
                        }
                    }
                }
            }

            // Every other tab, and tab 8 cells outside the listed columns, fall through to this
            // line and are not drawn red.
            return false;
        }
        /// <summary>
        ///     Does the remaining work of figuring out if the rules for changing red or magenta are met
        /// </summary>
        /// <param name="tabIndex">tabIndex to do the test for</param>
        /// <param name="rowView">rowView to do the test for</param>
        /// <param name="rowIndex">rowIndex to do the test for</param>
        /// <param name="columnIndex">columnIndex to do the test for</param>
        /// <param name="value">value to do the test for</param>
        /// <param name="isForeRed">if the formatting should be applied as red or not</param>
        /// <param name="isBackRed">if the formatting should be applied as red or not</param>
        /// <param name="isBackMagenta">if the formatting should be applied as Magenta or not</param>
        public unsafe void FormattingChangeRemainingColors(int tabIndex, DataRowView rowView, int rowIndex, int columnIndex, object value
                                , bool* isForeRed, bool* isBackRed, bool* isBackMagenta) {

            *isBackMagenta = false;
            *isBackRed = false;
            *isForeRed = false;
            //(1)
            if (tabIndex == 1) {
                // Tab 1 turns the text red when the row's bool at ordinal 49 is false and the
                // column appears in GetHiddenColumnIndices(). Row index -1 is excluded because
                // DataGridView uses it for the header row, which has no data row behind it.
                if (rowIndex > -1 && rowView != null) {
                    // Array.IndexOf returns -1 when the column is absent from the returned array,
                    // so only columns listed there can qualify for the red text.
                    if (!(bool)rowView[49] && Array.IndexOf(GetHiddenColumnIndices(), columnIndex) > -1) {
                        *isForeRed = true;
                    }
                }
            }
            //(4)
            else if (tabIndex == 4) {
                // Tab 4 colours the background of GridColumn067 from the formatted cell value
                // itself, not from any other field of the row.
                if (columnIndex == GridColumn067.Index) {
                    double capacity = double.NaN;
                    try {
                        if (value != null) {
                            string v = value.ToString();
                            if (!string.IsNullOrEmpty(v))
                                capacity = Convert.ToDouble(v);
                        }
                    }
                    catch (Exception) {
                        capacity = double.NaN;
                    }
                    if (!double.IsNaN(capacity)) {
                        // Red is checked before magenta, so at most one background flag is set.
                        // With RedThreshold 100 and MagentaThreshold 80, a value of 90 gives
                        // magenta, 100 gives red and 79 gives neither; both comparisons include
                        // equality.
                        if (IsRedEnabled && capacity >= RedThreshold) { 
                            *isBackRed = true;
                        }
                        else if (IsMagentaEnabled && capacity >= MagentaThreshold) { 
                            *isBackMagenta = true;
                        }
                    }
                }
            }
            else {
                //(5) / (8)
                if ((tabIndex == 5 || tabIndex == 8) && columnIndex == GridColumn068.Index) {
                    // GridColumn068 on tabs 5 and 8 turns red when the cell value is strictly
                    // above the limit stored at ordinal 102. A value equal to the limit, or NaN on
                    // either side, leaves the cell unflagged.
                    double current = ToDoubleOrNaN(value);
                    double limit = ToDoubleOrNaN(rowView[102]);
                    if (!double.IsNaN(current) && !double.IsNaN(limit) && current > limit) {
                        *isForeRed = true;
                    }
                }
                else if ((tabIndex == 5 || tabIndex == 8) && columnIndex == GridColumn070.Index) {
                    // The same strictly-greater rule applies to GridColumn070, this time against
                    // ordinal 112. For example, 45 against a limit of 40 turns red, while 40
                    // against 40 does not.
                    double current = ToDoubleOrNaN(value);
                    double limit = ToDoubleOrNaN(rowView[112]);
                    if (!double.IsNaN(current) && !double.IsNaN(limit) && current > limit) {
                        *isForeRed = true;
                    }
                }
                //(5) ONLY
                else if (tabIndex == 5 && columnIndex == GridColumn071.Index) {
                    // On tab 5 only, the comparison is reversed: GridColumn071 turns red when its
                    // value falls strictly below the limit stored at ordinal 114.
                    double current = ToDoubleOrNaN(value);
                    double limit = ToDoubleOrNaN(rowView[114]);
                    if (!double.IsNaN(current) && !double.IsNaN(limit) && current < limit) {
                        *isForeRed = true;
                    }
                }
                else if (tabIndex == 5 || tabIndex == 8) {
                    // Fixed-percentage rule for listed columns not claimed by a branch above, such
                    // as GridColumn69 and GridColumn71 on both tabs and GridColumn071 on tab 8.
                    // Values above 100 turn red, except in GridColumn071, which turns red below
                    // 100 instead.
                    if (columnIndex == GridColumn69.Index ||
                        columnIndex == GridColumn71.Index ||
                        columnIndex == GridColumn070.Index ||
                        columnIndex == GridColumn071.Index) {

                        // Blank text is skipped before conversion, so an empty cell simply stays
                        // NaN rather than going through the catch.
                        string field = Convert.ToString(value);
                        double valueInDouble = double.NaN;
                        try {
                            if (!string.IsNullOrEmpty(field))
                                valueInDouble = Convert.ToDouble(value);
                        }
                        catch (Exception) {
                            valueInDouble = double.NaN;
                        }
                        if (!double.IsNaN(valueInDouble)) { //NaN check
                            if (columnIndex == GridColumn071.Index) {
                                // Example: 99.5 in GridColumn071 is red and 100 is not; in the
                                // other listed columns 100.1 is red and 100 is not.
                                if (valueInDouble < 100.0)
                                    *isForeRed = true;
                            }
                            else { 
                                if (valueInDouble > 100.0) { 
                                    *isForeRed = true;
                                }
                            }
                        }
                    }
                }

                //(7) / (8)
                if (tabIndex == 7 || tabIndex == 8) {
                    // Tabs 7 and 8 get an extra fuse check that runs after, and in addition to,
                    // the rules above. It can only set isForeRed to true, never clear it, so a red
                    // result from an earlier rule always survives this block.
                    if (columnIndex == GridColumn123.Index || columnIndex == GridColumn121.Index || columnIndex == GridColumn125.Index
                        || columnIndex == GridColumn127.Index || columnIndex == GridColumn129.Index) {
                        // A blank cell or a null row view skips the check entirely, leaving
                        // whatever the earlier rules decided.
                        if (!string.IsNullOrEmpty(Convert.ToString(value)) && rowView != null) {
                            double maxFuseRating = double.NaN;
                            double loadCurrent = double.NaN;
                            // GridColumn121, GridColumn123 and GridColumn125 share the pair of
                            // values at ordinals 159 and 160. GridColumn127 uses ordinals 163 and
                            // 164, and GridColumn129 uses ordinals 165 and 166.
                            if (columnIndex == GridColumn125.Index || columnIndex == GridColumn123.Index || columnIndex == GridColumn121.Index) {
                                maxFuseRating = ToDoubleOrNaN(rowView[159]);
                                loadCurrent = ToDoubleOrNaN(rowView[160]);
                            }
                            else if (columnIndex == GridColumn127.Index) {
                                maxFuseRating = ToDoubleOrNaN(rowView[163]);
                                loadCurrent = ToDoubleOrNaN(rowView[164]);
                            }
                            else if (columnIndex == GridColumn129.Index) {
                                maxFuseRating = ToDoubleOrNaN(rowView[165]);
                                loadCurrent = ToDoubleOrNaN(rowView[166]);
                            }
                            // The text turns red when maxFuseRating is strictly greater than
                            // loadCurrent. For example, 32 against 25 is red and 25 against 25 is
                            // not, and a NaN on either side leaves the flag unchanged.
                            if (!double.IsNaN(maxFuseRating) && (!double.IsNaN(loadCurrent)) && maxFuseRating > loadCurrent) {
                                *isForeRed = true;
                            }
                        }
                    }
                }
            }
        }
    }

}

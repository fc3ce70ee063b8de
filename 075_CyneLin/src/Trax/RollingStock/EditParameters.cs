/*
 * Edits a rolling-stock Model in a four-tab dialog: nameplate properties in a property grid, plus
 * motor, tractive-effort and braking-effort characteristics in data grids. The constructor keeps
 * references to the model's nameplate and characteristic objects, then fills every tab through
 * PropertyDataToForm while m_noEvent is raised. Each characteristic tab pairs a grid with a
 * working list of EditParamCharac. The grid holds name, curve type, notes and lock image, while
 * the list holds the point or polynomial data, which is edited in popups or, for tractive effort,
 * in the inline TractEffPntsDGV and its chart. Leaving a tab writes it back through
 * FormDataToProperties from the Selecting handler, and entering a tab reloads it from the model in
 * SelectedIndexChanged. OK writes all four tabs back again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Chart;
using PropertyGridEx;

namespace CyneLin.Trax.RollingStock
{
    public partial class EditParameters : Form
    {
        /// <summary>
        /// Maps a curve-type combo index to the string stored in the model: 0 is "Points" and 1 is
        /// "Equation". FormDataToProperties indexes this array with the combo selection and
        /// compares against element 0 to decide which of a row's two data lists is exported, so the
        /// CurveTypeItems enum cast in the edit handlers must keep the same order.
        /// </summary>
        public string[] m_CurveTypeItemStrings = { "Points", "Equation" };
        /// <summary>
        /// Working copy of one characteristic row. valueSpeedList and speedPolyList are both filled
        /// from the same model speedList when a tab loads. Only the list matching the row's curve
        /// type at save time is written back; the other is dropped.
        /// </summary>
        public class EditParamCharac
        {
            public string name;
            public string variable;
            public string curveType;
            public string notes;
            public bool locked;
            public List<ValueSpeed> valueSpeedList = new List<ValueSpeed>(0);
            public List<SpeedPoly> speedPolyList = new List<SpeedPoly>(0);
        }
        /// <summary>
        /// One point of a characteristic curve: the characteristic's value (for example tractive
        /// effort) at the given speed. Grid column 0 holds value and column 1 holds speed.
        /// </summary>
        public struct ValueSpeed
        {
            public double value;
            public double speed;
        }
        /// <summary>
        /// One speed band of an equation curve, from min to max. poly holds the coefficients as a
        /// single semicolon-delimited string, split across popup columns 2 and up.
        /// </summary>
        public struct SpeedPoly
        {
            public double min;
            public double max;
            public string poly;
        }

        /// <summary>
        /// Chooses the speed unit label (mph when true, kph otherwise) for the inline points grid.
        /// It is also passed on to the points popup.
        /// </summary>
        private bool m_Ansi = true;
        /// <summary>
        /// Read only through IsAc. It picks between the DC and AC nameplate layouts in
        /// DataToPropertyGrid.
        /// </summary>
        private bool m_Ac = true;
        private Model m_Mdl;
        private NamePlate m_NamePlate;
        private MotorCharac m_MotorCharac;
        private TractEffort m_TractEffort;
        private BrakingEffort m_BrakingEffort;
        /// <summary>
        /// While true, the Selecting and RowEnter handlers return at once. This keeps code that
        /// fills grids or combo cells from triggering write-back or points reload in the middle of
        /// a rebuild.
        /// </summary>
        private bool m_noEvent = false;


        /// <summary>
        /// Tab index whose contents must be written to the model when the user leaves it; -1 means
        /// there is nothing to write. It is set to the starting tab in the constructor and updated
        /// on every Selecting event.
        /// </summary>
        private int lastIndex = -1;
        /// <summary>
        /// Row of TractiveEffortDGV whose points are currently shown in TractEffPntsDGV, or -1
        /// before any row has been entered. RowEnter saves the grid back into this row's list
        /// before it loads another row.
        /// </summary>
        private int m_LastTractEffDgvRow = -1;
        /// <summary>
        /// Working lists for the three characteristic tabs. Entry i always describes grid row i of
        /// the matching DGV, and every read and write in this class relies on that alignment.
        /// </summary>
        private List<EditParamCharac> motorCharacList = new List<EditParamCharac>(0);
        private List<EditParamCharac> tractCharacList = new List<EditParamCharac>(0);
        private List<EditParamCharac> brakingCharacList = new List<EditParamCharac>(0);
        private List<StringTriad> namePlateList = new List<StringTriad>(0);

        /// <summary>
        /// Ansi sets the speed unit label and Ac chooses the AC or DC nameplate layout. The model's
        /// sub-objects are cached before InitializeComponent, because PropertyDataToForm reads them
        /// once the controls exist.
        /// </summary>
        public EditParameters(Model Mdl,bool Ansi,bool Ac)
        {
            m_Mdl = Mdl;
            m_Ansi = Ansi;
            m_Ac = Ac;
            m_NamePlate = m_Mdl.namePlate;
            m_MotorCharac = m_Mdl.motorCharac;
            m_TractEffort = m_Mdl.tractEffort;
            m_BrakingEffort = m_Mdl.brakingEffort;
            InitializeComponent();

            // A model without a traction motor keeps only the nameplate tab. The grids on the
            // removed pages still exist and are still filled and written back by index, because
            // the load loop and OkBTN_Click run over all four indexes.
            if (m_Mdl.tractMotor == false)
            {
                EditParamsTC.TabPages.Remove(MtrCharac);
                EditParamsTC.TabPages.Remove(TractiveEffort);
                EditParamsTC.TabPages.Remove(BrakingEffort);
            }

            // Typing both point columns as double makes the grid parse entered text into numbers,
            // and the header follows the unit system chosen by Ansi.
            TractEffCol.ValueType = typeof(double);
            SpeedCol.ValueType = typeof(double);
            if(Ansi)
                SpeedCol.HeaderText = "Speed (mph)";
            else
                SpeedCol.HeaderText = "Speed (kph)";

            // Any series already on the chart is switched to a line plot and emptied, so the chart
            // starts blank until a tractive-effort row is entered.
            for (int i = 0; i < ChartControl.Series.Count; i++)
            {
                ChartControl.Series[i].Type = ChartSeriesType.Line;
                ChartControl.Series[i].Points.Clear();
            }
            
            // Suppresses Selecting and RowEnter while the tabs are filled. Without this, a
            // Selecting event would write still-empty grids back over the model, or rows being
            // added to TractiveEffortDGV would trigger a points save and reload.
            m_noEvent = true;
            this.EditParamsTC.SelectedIndex = 0;
            lastIndex = this.EditParamsTC.SelectedIndex;
            // Tabs are filled from 3 down to 0, so the nameplate property grid, which is the
            // selected tab, is built last.
            for (int i = 3; i >= 0; i--)
                PropertyDataToForm(i);
            m_noEvent = false;
        }
        /// <summary>
        /// Hands back the same model object that was passed to the constructor. Edits reach it only
        /// through FormDataToProperties, which runs on tab changes and on OK.
        /// </summary>
        public void GetData(out Model Mdl)
        {
            Mdl = m_Mdl;
        }

        private void EditParameters_Load(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// Opens the points dialog or the equation dialog for row Row of CharacList, preloaded with
        /// that row's data. On OK it rebuilds the matching list from every dialog row. MsgType and
        /// TabIndex are passed through to the points dialog; the callers use 0, 1 and 2 for motor,
        /// tractive and braking. It returns true only when the dialog was confirmed.
        /// </summary>
        private bool PointsAndEquationPopups(string Hdr,CurveTypeItems Cti,int Row, int MsgType, List<EditParamCharac> CharacList, TabIndexes TabIndex)
        {

            bool changed = false;
            
            if (Cti == CurveTypeItems.Points)
            {
                PointsPopupDlg popup = new PointsPopupDlg(Hdr, m_Ansi, MsgType, TabIndex);
                popup.SelectedVarDGV.Rows.Clear();
                int rowCnt = 0;
                // A row past the end of the list, or a row with a null list, opens the dialog
                // empty instead of indexing out of range.
                if (Row < CharacList.Count() && CharacList[Row].valueSpeedList != null)
                    rowCnt = CharacList[Row].valueSpeedList.Count;
                for (int j = 0; j < rowCnt; j++)
                {
                    ValueSpeed valSpd = CharacList[Row].valueSpeedList[j];
                    popup.SelectedVarDGV.Rows.Add();
                    popup.SelectedVarDGV[0, j].Value = valSpd.value;
                    popup.SelectedVarDGV[1, j].Value = valSpd.speed;
                }
                // Confirming replaces the whole point list with the dialog rows, in order. A cell
                // that is not numeric becomes 0, so a row of "abc" and "12" is stored as value 0
                // at speed 12.
                if (popup.ShowDialog() == DialogResult.OK)
                {
                    changed  = true;
                    CharacList[Row].valueSpeedList.Clear();
                    for (int i = 0; i < popup.SelectedVarDGV.RowCount; i++)
                    {
                        ValueSpeed vs;
                        vs.value = 0;
                        vs.speed = 0;
                        string valX = Utility.CellToString(popup.SelectedVarDGV[0, i].Value);
                        string spdX = Utility.CellToString(popup.SelectedVarDGV[1, i].Value);
                        if (Utility.IsNumeric(valX))
                            vs.value = Convert.ToDouble(valX);
                        if (Utility.IsNumeric(spdX))
                            vs.speed = Convert.ToDouble(spdX);

                        CharacList[Row].valueSpeedList.Add(vs);
                    }
                }
            }// CurveTypeItmes.Points
            else
            {
                // Equation branch: each model band takes one dialog row, with min and max in
                // columns 0 and 1 and the polynomial pieces from column 2 onward.
                EquationPopupDlg Popup = new EquationPopupDlg();
                Popup.SpeedPolyDGV.Rows.Clear();
                int RowCnt = 0;
                if (Row < CharacList.Count() && CharacList[Row].speedPolyList != null)
                    RowCnt = CharacList[Row].speedPolyList.Count;

                // Up to 11 coefficient columns starting at column 2 (columns 2 to 12). Column 2
                // first receives the whole poly string, and the k = 0 piece then overwrites it.
                int MaxPolyCnt = 11;
                char Delim = ';';
                for (int j = 0; j < RowCnt; j++)
                {
                    SpeedPoly spd = CharacList[Row].speedPolyList[j];

                    Popup.SpeedPolyDGV.Rows.Add();
                    Popup.SpeedPolyDGV[0, j].Value = spd.min;
                    Popup.SpeedPolyDGV[1, j].Value = spd.max;
                    Popup.SpeedPolyDGV[2, j].Value = spd.poly;
                    // Splitting on ';' fills one column per coefficient. For "1;2;3;" the trailing
                    // delimiter yields an empty fourth piece, so columns 2, 3 and 4 get 1, 2 and 3
                    // and column 5 is cleared. Any pieces past the eleventh are not shown.
                    string[] Myary = spd.poly.Split(Delim);
                    for (int k = 0; k < Myary.Length && k < MaxPolyCnt; k++)
                    {
                        Popup.SpeedPolyDGV[2 + k, j].Value = Myary[k];
                    }

                }
                // Confirming replaces every band. Non-numeric min or max becomes 0, and the poly
                // string is rebuilt from the coefficient columns.
                if (Popup.ShowDialog() == DialogResult.OK)
                {
                    changed = true;
                    CharacList[Row].speedPolyList.Clear();
                    for (int i = 0; i < Popup.SpeedPolyDGV.RowCount; i++)
                    {
                        SpeedPoly spd;
                        spd.min = 0;
                        spd.max = 0;
                        string min = Utility.CellToString(Popup.SpeedPolyDGV[0, i].Value);
                        string max = Utility.CellToString(Popup.SpeedPolyDGV[1, i].Value);
                        if (Utility.IsNumeric(min))
                            spd.min = Convert.ToDouble(min);
                        if (Utility.IsNumeric(max))
                            spd.max = Convert.ToDouble(max);
                        spd.poly = Utility.CellToString(Popup.SpeedPolyDGV[2, i].Value);
                        spd.poly = "";
                        // Every band ends up with exactly 11 delimiters. Coefficients 1 and 2
                        // followed by nine empty cells become "1;2;;;;;;;;;;", which splits back
                        // into the same 11 columns on the next load.
                        for (int j = 0; j < MaxPolyCnt; j++)
                        {
                            // Goofy thing need to append delim at end 
                            spd.poly += Utility.CellToString(Popup.SpeedPolyDGV[2 + j, i].Value) + Delim;
                        }

                        CharacList[Row].speedPolyList.Add(spd);
                    }
                }

            }
            return changed;
        }

        /// <summary>
        /// Returns the AC flag given to the constructor; used only to pick the nameplate mapping.
        /// </summary>
        private bool IsAc()
        {
            return m_Ac;
        }
        /// <summary>
        /// Takes the single selected motor row from the Utility selection helper, where a negative
        /// result means no usable row. It then reads the curve-type combo in column 2 and opens the
        /// matching popup on motorCharacList. The combo index is cast straight to CurveTypeItems.
        /// </summary>
        private void MotorCharacEditBTN_Click(object sender, EventArgs e)
        {
            int Row = Utility.IsSingleRowOrCellSelectedWithMsg(MotorCharacDGV, 3, true);
            if (Row < 0)
                return;
            int ComboSelect = Utility.GetComboSelectedItem(MotorCharacDGV, Row, 2);
            if (ComboSelect < 0)
                return;
            string varName = Utility.CellToString(MotorCharacDGV[0, Row].Value);
            bool changed = PointsAndEquationPopups(varName, (CurveTypeItems)ComboSelect, Row, 0, motorCharacList, TabIndexes.MotorCharac);
        }

        /// <summary>
        /// Same flow as the motor editor, but the curve type sits in column 1 of TractiveEffortDGV
        /// and the data lives in tractCharacList.
        /// </summary>
        private void TractEffEditBTN_Click(object sender, EventArgs e)
        {
            int Row = Utility.IsSingleRowOrCellSelectedWithMsg(TractiveEffortDGV, 3, true);
            if (Row < 0)
                return;
            int ComboSelect = Utility.GetComboSelectedItem(TractiveEffortDGV, Row, 1);
            if (ComboSelect < 0)
                return;
            string varName = Utility.CellToString(TractiveEffortDGV[0, Row].Value);
            bool changed = PointsAndEquationPopups(varName, (CurveTypeItems)ComboSelect, Row, 1, tractCharacList, TabIndexes.TractEffort);
            // If the edited row's points are the ones shown inline, the inline grid is reloaded.
            // Otherwise it would keep the old points, and the next RowEnter or OK would save them
            // back over what the popup just stored.
            if (changed && Row == m_LastTractEffDgvRow && (CurveTypeItems)ComboSelect == CurveTypeItems.Points)
                LoadTractEffPntsDgvFromList(Row);
        }

        /// <summary>
        /// Copying is left to Utility, working on the selected TractiveEffortDGV row.
        /// </summary>
        private void TractEffCopyBTN_Click(object sender, EventArgs e)
        {
            Utility.CopyToClipBoard(TractiveEffortDGV);
        }

        /// <summary>
        /// Utility pastes the visible cells and reports the source row and target row. The point
        /// and band data are not in grid cells, so they are copied here by value from
        /// tractCharacList[FromIdx] to tractCharacList[ToIdx] after the target's lists are emptied.
        /// </summary>
        private void TractEffPasteBTN_Click(object sender, EventArgs e)
        {
            int FromIdx,ToIdx;
            bool pasted = Utility.PasteFromClipBoard(TractiveEffortDGV,out FromIdx,out ToIdx);
            if(pasted)
            {
                tractCharacList[ToIdx].valueSpeedList.Clear();
                tractCharacList[ToIdx].speedPolyList.Clear();
                for (int j = 0; j < tractCharacList[FromIdx].valueSpeedList.Count(); j++)
                {
                    ValueSpeed vs;
                    vs.speed = tractCharacList[FromIdx].valueSpeedList[j].speed;
                    vs.value = tractCharacList[FromIdx].valueSpeedList[j].value;
                    tractCharacList[ToIdx].valueSpeedList.Insert(j, vs);
                }
                for (int j = 0; j < tractCharacList[FromIdx].speedPolyList.Count(); j++)
                {
                    SpeedPoly sp;
                    sp.min = tractCharacList[FromIdx].speedPolyList[j].min;
                    sp.max = tractCharacList[FromIdx].speedPolyList[j].max;
                    sp.poly = tractCharacList[FromIdx].speedPolyList[j].poly;
                    tractCharacList[ToIdx].speedPolyList.Insert(j, sp);
                }
                // A target row that is currently shown inline is reloaded, so the grid and chart
                // show the pasted points and a later save does not restore the old ones.
                if (ToIdx == m_LastTractEffDgvRow)
                    LoadTractEffPntsDgvFromList(ToIdx);
            }
        }

        /// <summary>
        /// Appends a point of 0 at speed 0 and redraws. The point reaches tractCharacList only when
        /// SaveTractEffPntsDgvToList runs for this row.
        /// </summary>
        private void TractEffAddBTN_Click(object sender, EventArgs e)
        {
            int Row = TractEffPntsDGV.Rows.Add();
            TractEffPntsDGV.Rows[Row].Cells[0].Value = "0";
            TractEffPntsDGV.Rows[Row].Cells[1].Value = "0";
            PlotChart(TractEffPntsDGV);
        }

        /// <summary>
        /// Removes the selected point and redraws. As with Add, the working list is updated only on
        /// the next save of this row.
        /// </summary>
        private void TractEffDelBTN_Click(object sender, EventArgs e)
        {
            int Row = Utility.IsSingleRowOrCellSelectedWithMsg(TractEffPntsDGV, 3, true);
            if (Row >= 0)
            { 
                TractEffPntsDGV.Rows.RemoveAt(Row);
                PlotChart(TractEffPntsDGV); 
            }

        }

        /// <summary>
        /// Both point columns must hold numeric text. Cancelling keeps focus in the cell until the
        /// value parses, which also keeps the double-typed columns from receiving unparsable text.
        /// </summary>
        private void TractEffPntsDGV_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == 0 || e.ColumnIndex == 1)
            {
                if (!Utility.IsNumeric(e.FormattedValue.ToString()))
                {
                    MessageBox.Show("The contents of this cell must be numeric. Please try again.");
                    e.Cancel = true;
                }
            }
        }

        private void TractEffPntsDGV_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Remove an existing event-handler, if present, to avoid 
            // adding multiple handlers when the editing control is reused.
            e.Control.KeyPress -= new KeyPressEventHandler(ColumnKeyPress);

            // Determine whether the cell is in one of the first two columns.
            if (this.TractEffPntsDGV.CurrentCell.ColumnIndex == 0 ||
                this.TractEffPntsDGV.CurrentCell.ColumnIndex == 1)
            {
                // Attempt to cast the EditingControl to a TextBox control.
                TextBox tb = e.Control as TextBox;

                if (tb != null)
                {
                    // Add the event handler. 
                    tb.KeyPress += new KeyPressEventHandler(ColumnKeyPress);
                }
            }
        }
        /// <summary>
        /// Filters each keystroke in a point cell to control keys, digits and at most one '.'. A
        /// minus sign is rejected, so negative values cannot be typed into these cells.
        /// </summary>
        private void ColumnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Allow only control characters, digits, and the '.' character.
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)
                || (e.KeyChar == '.')))
            {
                e.Handled = true;
            }

            // Allow only one occurrence of the '.' character.
            if (e.KeyChar == '.' &&
                ((sender as TextBox).Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Ctrl+V pastes clipboard rows into the inline points grid. It fills a
        /// Utility.RowAttribStruct that describes the grid: every column is double, there is no row
        /// header, and no DataTable is behind it. The chart is redrawn afterwards, and Handled
        /// keeps the grid's own key handling from acting on the same keystroke.
        /// </summary>
        private void TractEffPntsDGV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control == true && e.KeyCode == Keys.V)
            {
                Utility.RowAttribStruct attr = new Utility.RowAttribStruct();
                attr.dgv = this.TractEffPntsDGV;
                attr.rowHeight = 20;        
                attr.rowHeaderWidth = 5;
                attr.isUsingRowHdr = false;
                attr.isUsingDataTable = false;
                attr.colType = new Type[attr.dgv.ColumnCount];
                for (int col = 0; col < attr.dgv.ColumnCount; col++)
                    attr.colType[col] = typeof(double);

                Utility.PasteFromClipBoard2(ref attr, true);
                PlotChart(TractEffPntsDGV);
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same selection and popup flow as the tractive editor, on BrakingEffortDGV and
        /// brakingCharacList. Braking has no inline points grid, so nothing needs reloading
        /// afterwards.
        /// </summary>
        private void BrakeEffEditBTN_Click(object sender, EventArgs e)
        {
            int Row = Utility.IsSingleRowOrCellSelectedWithMsg(BrakingEffortDGV, 3, true);
            if (Row < 0)
                return;
            int ComboSelect = Utility.GetComboSelectedItem(BrakingEffortDGV, Row, 1);
            if (ComboSelect < 0)
                return;
            string varName = Utility.CellToString(BrakingEffortDGV[0, Row].Value);
            bool changed = PointsAndEquationPopups(varName, (CurveTypeItems)ComboSelect, Row, 2, brakingCharacList, TabIndexes.BrakeEffort);

        }

        private void BrakeEffCopyBTN_Click(object sender, EventArgs e)
        {
            Utility.CopyToClipBoard(BrakingEffortDGV);
        }

        /// <summary>
        /// Like the tractive paste: the grid cells are pasted by Utility, then the target row's
        /// point and band lists are emptied and refilled with copies of the source row's entries.
        /// </summary>
        private void BrakeEffPasteBTN_Click(object sender, EventArgs e)
        {
            int FromIdx, ToIdx;
            bool pasted = Utility.PasteFromClipBoard(BrakingEffortDGV, out FromIdx, out ToIdx);
            if (pasted)
            {
                brakingCharacList[ToIdx].valueSpeedList.Clear();
                brakingCharacList[ToIdx].speedPolyList.Clear();
                for (int j = 0; j < brakingCharacList[FromIdx].valueSpeedList.Count(); j++)
                {
                    ValueSpeed vs;
                    vs.speed = brakingCharacList[FromIdx].valueSpeedList[j].speed;
                    vs.value = brakingCharacList[FromIdx].valueSpeedList[j].value;
                    brakingCharacList[ToIdx].valueSpeedList.Insert(j, vs);
                }
                for (int j = 0; j < brakingCharacList[FromIdx].speedPolyList.Count(); j++)
                {
                    SpeedPoly sp;
                    sp.min = brakingCharacList[FromIdx].speedPolyList[j].min;
                    sp.max = brakingCharacList[FromIdx].speedPolyList[j].max;
                    sp.poly = brakingCharacList[FromIdx].speedPolyList[j].poly;
                    brakingCharacList[ToIdx].speedPolyList.Insert(j, sp);
                }
            }
        }
        /// <summary>
        /// Writes all four tabs back in order 0 to 3, including tabs removed from the TabControl.
        /// Setting DialogResult then closes the dialog when it was shown modally.
        /// </summary>
        private void OkBTN_Click(object sender, EventArgs e)
        {
            for (int i = 0; i <= 3; i++)
                FormDataToProperties(i);
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Returns the member name from a lambda such as () =&gt; x, giving "x". A lambda whose
        /// body is not a member access makes the cast throw InvalidCastException.
        /// </summary>
        static string VariableName<T>(System.Linq.Expressions.Expression<Func<T>> expr)
        {

            var body = (System.Linq.Expressions.MemberExpression)expr.Body;
            return body.Member.Name;
        }

        /// <summary>
        /// Stores a label in str2 and the object's text in str3. A null object leaves the triad
        /// untouched.
        /// </summary>
        static void FillTriad(StringTriad triad, Object obj, string name)
        {
            if (obj == null) return;
            triad.str2 = name;
            triad.str3 = obj.ToString();
        }
        /// <summary>
        /// Copies one tab from the form into the model. Tab 0 goes back into the nameplate triads.
        /// Tabs 1 to 3 clear the model's characList and rebuild it with one Characteristics per
        /// working-list entry, reading name, curve type, notes and lock from grid row i. Every row
        /// must have a curve type selected, because the combo index is used directly as the index
        /// into m_CurveTypeItemStrings.
        /// </summary>
        private void FormDataToProperties(int TabIndex)
        {
            if (TabIndex == 0) // PropertyGrid
            {
                PropertyGridToData(m_NamePlate.groupNameValueList);
                return;
            }

            if (TabIndex == 1) // MotorCharacDGV
            {
                m_MotorCharac.characList.Clear();
                for (int i = 0; i < this.motorCharacList.Count; i++)
                {
                    Characteristics mc = new Characteristics();
                    mc.curveType = string.Empty;
                    mc.name = motorCharacList[i].name = Utility.CellToString(MotorCharacDGV[0, i].Value);
                    mc.variable = motorCharacList[i].variable = Utility.CellToString(MotorCharacDGV[1, i].Value);
                    motorCharacList[i].curveType = m_CurveTypeItemStrings[Utility.GetComboSelectedItem(MotorCharacDGV, i, 2)];
                    mc.curveType = motorCharacList[i].curveType;
                    mc.notes = motorCharacList[i].notes = Utility.CellToString(MotorCharacDGV[3, i].Value);
                    mc.locked = motorCharacList[i].locked = IsRowLocked(MotorCharacDGV, i, 4);
                    // Points rows are exported as triads (value, speed, empty). Any other curve
                    // type is exported from speedPolyList as (min, max, poly). The list that is
                    // not chosen is dropped.
                    if (motorCharacList[i].curveType == m_CurveTypeItemStrings[0]) // Points
                    {
                        for (int j = 0; j < this.motorCharacList[i].valueSpeedList.Count(); j++)
                        {
                            StringTriad triad = new StringTriad();
                            triad.str1 = motorCharacList[i].valueSpeedList[j].value.ToString();
                            triad.str2 = motorCharacList[i].valueSpeedList[j].speed.ToString();
                            triad.str3 = string.Empty;
                            mc.speedList.Insert(j, triad);
                        }
                    }
                    else
                    {
                        for (int j = 0; j < this.motorCharacList[i].speedPolyList.Count(); j++)
                        {
                            StringTriad triad = new StringTriad();
                            triad.str1 = motorCharacList[i].speedPolyList[j].min.ToString();
                            triad.str2 = motorCharacList[i].speedPolyList[j].max.ToString();
                            triad.str3 = motorCharacList[i].speedPolyList[j].poly.ToString();
                            mc.speedList.Insert(j, triad);
                        }
                    }
                    m_MotorCharac.characList.Insert(i, mc);
                }
                return;
            }

            // TractiveEffortDGV

            if (TabIndex == 2)
            {
                // The selected row is the one whose points the inline grid shows, and RowEnter
                // keeps the two in step. Its unsaved edits are pushed into tractCharacList first,
                // so they are part of the export.
                int Row = Utility.IsSingleRowOrCellSelectedWithMsg(TractiveEffortDGV, 3, false);
                if (Row >= 0) // TractEffPntsDGV must be saved
                    SaveTractEffPntsDgvToList(Row);

                m_TractEffort.characList.Clear();
                for (int i = 0; i < this.tractCharacList.Count; i++)
                {
                    Characteristics mc = new Characteristics();
                    mc.curveType = string.Empty;
                    mc.name = tractCharacList[i].name = Utility.CellToString(TractiveEffortDGV[0, i].Value);
                    // The tractive and braking grids have no variable column, so the variable is
                    // always stored empty.
                    mc.variable = tractCharacList[i].variable = string.Empty;
                    tractCharacList[i].curveType = m_CurveTypeItemStrings[Utility.GetComboSelectedItem(TractiveEffortDGV, i, 1)];
                    mc.curveType = tractCharacList[i].curveType;
                    mc.notes = tractCharacList[i].notes = Utility.CellToString(TractiveEffortDGV[2, i].Value);
                    mc.locked = tractCharacList[i].locked = IsRowLocked(TractiveEffortDGV, i, 3);
                    if (tractCharacList[i].curveType == m_CurveTypeItemStrings[0]) // Points
                    {
                        for (int j = 0; j < this.tractCharacList[i].valueSpeedList.Count(); j++)
                        {
                            StringTriad triad = new StringTriad();
                            triad.str1 = tractCharacList[i].valueSpeedList[j].value.ToString();
                            triad.str2 = tractCharacList[i].valueSpeedList[j].speed.ToString();
                            triad.str3 = string.Empty;
                            mc.speedList.Insert(j, triad);
                        }
                    }
                    else
                    {
                        for (int j = 0; j < this.tractCharacList[i].speedPolyList.Count(); j++)
                        {
                            StringTriad triad = new StringTriad();
                            triad.str1 = tractCharacList[i].speedPolyList[j].min.ToString();
                            triad.str2 = tractCharacList[i].speedPolyList[j].max.ToString();
                            triad.str3 = tractCharacList[i].speedPolyList[j].poly.ToString();
                            mc.speedList.Insert(j, triad);
                        }
                    }
                    // Only rows present in tractCharacList are exported. Because loading shows at
                    // most two tractive rows, writing this tab leaves the model with at most two
                    // entries.
                    m_TractEffort.characList.Insert(i, mc);
                }
                return;
            }

            // BrakingEffortDGV

            if (TabIndex == 3)
            {
                // Same export as the tractive tab, without the inline-grid save step, because
                // braking data is edited only through popups.
                m_BrakingEffort.characList.Clear();
                for (int i = 0; i < this.brakingCharacList.Count; i++)
                {
                    Characteristics mc = new Characteristics();
                    mc.curveType = string.Empty;
                    mc.name = brakingCharacList[i].name = Utility.CellToString(BrakingEffortDGV[0, i].Value);
                    mc.variable = brakingCharacList[i].variable = string.Empty;
                    brakingCharacList[i].curveType = m_CurveTypeItemStrings[Utility.GetComboSelectedItem(BrakingEffortDGV, i, 1)];
                    mc.curveType = brakingCharacList[i].curveType;
                    mc.notes = brakingCharacList[i].notes = Utility.CellToString(BrakingEffortDGV[2, i].Value);
                    mc.locked = brakingCharacList[i].locked = IsRowLocked(BrakingEffortDGV, i, 3);
                    if (brakingCharacList[i].curveType == m_CurveTypeItemStrings[0]) // Points
                    {
                        for (int j = 0; j < this.brakingCharacList[i].valueSpeedList.Count(); j++)
                        {
                            StringTriad triad = new StringTriad();
                            triad.str1 = brakingCharacList[i].valueSpeedList[j].value.ToString();
                            triad.str2 = brakingCharacList[i].valueSpeedList[j].speed.ToString();
                            triad.str3 = string.Empty;
                            mc.speedList.Insert(j, triad);
                        }
                    }
                    else
                    {
                        for (int j = 0; j < this.brakingCharacList[i].speedPolyList.Count(); j++)
                        {
                            StringTriad triad = new StringTriad();
                            triad.str1 = brakingCharacList[i].speedPolyList[j].min.ToString();
                            triad.str2 = brakingCharacList[i].speedPolyList[j].max.ToString();
                            triad.str3 = brakingCharacList[i].speedPolyList[j].poly.ToString();
                            mc.speedList.Insert(j, triad);
                        }
                    }
                    m_BrakingEffort.characList.Insert(i, mc);
                }
                return;
            }
        }
        /// <summary>
        /// Sets Cancel only and does not call FormDataToProperties, so the final write-back that OK
        /// performs is skipped.
        /// </summary>
        private void CancelBTN_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Fires before the tab switch. The tab being left is written to the model now, because
        /// SelectedIndexChanged rebuilds the new tab from the model and a later visit reloads this
        /// one the same way. Skipping the write would lose its edits.
        /// </summary>
        private void EditParamsTC_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (m_noEvent)
                return;
            if(lastIndex != -1)
                FormDataToProperties(lastIndex);

            lastIndex = e.TabPageIndex;

            e.Cancel = false;
  
        }

        /// <summary>
        /// Reloads the newly shown tab from the model, with m_noEvent raised so that rows added to
        /// TractiveEffortDGV do not trigger points save and reload part way through.
        /// </summary>
        private void EditParamsTC_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_noEvent = true;
            PropertyDataToForm(this.EditParamsTC.SelectedIndex);
            m_noEvent = false;
        }
        /// <summary>
        /// Rebuilds one tab from the model. Index 0 rebuilds the property grid from the nameplate
        /// triads. Indexes 1 to 3 clear the grid and its working list, then either copy every model
        /// characteristic or, when the model has none, create the standard default rows.
        /// </summary>
        private void PropertyDataToForm(int Index)
        {
            if (Index == 0) // PropertyGrid
            {
                DataToPropertyGrid(m_NamePlate.groupNameValueList);
                PropertyGrid.Refresh();
                return;
            }

            if (Index == 1) // MotorCharacDGV
            {
                MotorCharacDGV.Rows.Clear();
                motorCharacList.Clear();
                if (m_MotorCharac.characList.Count() > 0)
                {
                    for (int i = 0; i < m_MotorCharac.characList.Count(); i++)
                    {
                        EditParamCharac mc = new EditParamCharac();
                        mc.name = m_MotorCharac.characList[i].name;
                        mc.variable = m_MotorCharac.characList[i].variable;
                        mc.curveType = m_MotorCharac.characList[i].curveType;
                        mc.notes = m_MotorCharac.characList[i].notes;
                        mc.locked = m_MotorCharac.characList[i].locked;
                        mc.speedPolyList.Clear();

                        // Each model triad fills both lists at once. Str1 and str2 become value
                        // and speed, and also min and max; str3 becomes poly. So ("120", "40", "")
                        // gives the point (120, 40) and a band from 120 to 40 with an empty poly.
                        for (int j = 0; j < m_MotorCharac.characList[i].speedList.Count; j++)
                        {
                            ValueSpeed vs;
                            SpeedPoly sp;
                            vs.value = sp.min = Convert.ToDouble(m_MotorCharac.characList[i].speedList[j].str1);
                            vs.speed = sp.max = Convert.ToDouble(m_MotorCharac.characList[i].speedList[j].str2);
                            sp.poly = m_MotorCharac.characList[i].speedList[j].str3;
                            mc.valueSpeedList.Insert(j, vs);
                            mc.speedPolyList.Insert(j, sp);
                        }                  

                        MotorCharacDGV.Rows.Add();
                        MotorCharacDGV.Rows[i].Cells[0].Value = mc.name;
                        MotorCharacDGV.Rows[i].Cells[1].Value = mc.variable;
                        // The flag is raised only while the combo is set programmatically. It is
                        // cleared straight afterwards, which also clears any suppression the
                        // caller had set.
                        m_noEvent = true;
                        Utility.SetComboSelectedItem(MotorCharacDGV, i, 2, mc.curveType);
                        m_noEvent = false;
                        MotorCharacDGV.Rows[i].Cells[3].Value = mc.notes;
                        Utility.SetDgvLockUnlockImage(MotorCharacDGV, i, 4, mc.locked);

                        motorCharacList.Insert(i, mc);

                    }
                }
                else // Create some defaults
                {
                    // An empty model gets nine default motor rows, each with a display name and a
                    // variable symbol. All of them start as Points, and the lock state comes from
                    // the three-argument SetDgvLockUnlockImage overload.
                    for (int i = 0; i < 9; i++)
                    {
                        MotorCharacDGV.Rows.Add();
                    }
                    MotorCharacDGV.Rows[0].Cells[0].Value = "Output at Motor Shaft";
                    MotorCharacDGV.Rows[0].Cells[1].Value = "P2";
                    MotorCharacDGV.Rows[1].Cells[0].Value = "Phase to Phase Voltage";
                    MotorCharacDGV.Rows[1].Cells[1].Value = "U1";
                    MotorCharacDGV.Rows[2].Cells[0].Value = "Phase Current";
                    MotorCharacDGV.Rows[2].Cells[1].Value = "I1";
                    MotorCharacDGV.Rows[3].Cells[0].Value = "Torque at Motor Shaft";
                    MotorCharacDGV.Rows[3].Cells[1].Value = "T1";
                    MotorCharacDGV.Rows[4].Cells[0].Value = "Motor Speed";
                    MotorCharacDGV.Rows[4].Cells[1].Value = "N";
                    MotorCharacDGV.Rows[5].Cells[0].Value = "Power Factor";
                    MotorCharacDGV.Rows[5].Cells[1].Value = "PF";
                    MotorCharacDGV.Rows[6].Cells[0].Value = "Motor Efficiency";
                    MotorCharacDGV.Rows[6].Cells[1].Value = "Eff";
                    MotorCharacDGV.Rows[7].Cells[0].Value = "Stator Freq";
                    MotorCharacDGV.Rows[7].Cells[1].Value = "F1";
                    MotorCharacDGV.Rows[8].Cells[0].Value = "Rotor Freq";
                    MotorCharacDGV.Rows[8].Cells[1].Value = "F2";

                    for (int i = 0; i < 9; i++)
                    {
                        EditParamCharac mc = new EditParamCharac();
                        mc.name = Utility.CellToString(MotorCharacDGV.Rows[i].Cells[0].Value);
                        mc.variable = Utility.CellToString(MotorCharacDGV.Rows[i].Cells[1].Value);
                        m_noEvent = true;
                        Utility.SetComboSelectedItem(MotorCharacDGV, i, 2, 0);
                        m_noEvent = false;
                        mc.curveType = m_CurveTypeItemStrings[0];
                        mc.locked = Utility.SetDgvLockUnlockImage(MotorCharacDGV, i, 4);
 
                        motorCharacList.Insert(i, mc);
                    }
                }

                return;
            }

            // TractiveEffortDGV

            if (Index == 2)
            {
                TractiveEffortDGV.Rows.Clear();
                tractCharacList.Clear();
                if (m_TractEffort.characList.Count() > 0)
                {
                    // At most two tractive-effort rows are loaded. Any further model entries are
                    // not shown and are not kept when this tab is written back.
                    int cnt = m_TractEffort.characList.Count();
                    if (cnt > 2)
                        cnt = 2;
                    for (int i = 0; i < cnt; i++)
                    {
                        EditParamCharac mc = new EditParamCharac();
                        mc.name = m_TractEffort.characList[i].name;
                        mc.variable = m_TractEffort.characList[i].variable;
                        mc.curveType = m_TractEffort.characList[i].curveType;
                        mc.notes = m_TractEffort.characList[i].notes;
                        mc.locked = m_TractEffort.characList[i].locked;
                        mc.speedPolyList.Clear();

                        for (int j = 0; j < m_TractEffort.characList[i].speedList.Count; j++)
                        {
                            ValueSpeed vs;
                            SpeedPoly sp;
                            vs.value = sp.min = Convert.ToDouble(m_TractEffort.characList[i].speedList[j].str1);
                            vs.speed = sp.max = Convert.ToDouble(m_TractEffort.characList[i].speedList[j].str2);
                            sp.poly = m_TractEffort.characList[i].speedList[j].str3;
                            mc.valueSpeedList.Insert(j, vs);
                            mc.speedPolyList.Insert(j, sp);
                        }

                        TractiveEffortDGV.Rows.Add();
                        TractiveEffortDGV.Rows[i].Cells[0].Value = mc.name;
                        m_noEvent = true;
                        Utility.SetComboSelectedItem(TractiveEffortDGV, i, 1, mc.curveType);
                        // Removing "Equation" also resets the cell to its first remaining item.
                        // Tractive and braking rows therefore always show Points here, whatever
                        // curve type was just set from mc.curveType.
                        RemoveEquationsString(TractiveEffortDGV, i, 1);
                        m_noEvent = false;
                        TractiveEffortDGV.Rows[i].Cells[2].Value = mc.notes;
                        Utility.SetDgvLockUnlockImage(TractiveEffortDGV, i, 3, mc.locked);

                        tractCharacList.Insert(i, mc);

                    }
                }
                else // Create some defaults
                {
                    // An empty model gets two default rows, Continuous and Maximum, each set to
                    // Points with an empty variable.
                    for (int i = 0; i < 2; i++)
                    {
                        TractiveEffortDGV.Rows.Add();
                    }
                    TractiveEffortDGV.Rows[0].Cells[0].Value = "Continuous";
                    TractiveEffortDGV.Rows[1].Cells[0].Value = "Maximum";

                    for (int i = 0; i < 2; i++)
                    {
                        EditParamCharac mc = new EditParamCharac();
                        mc.name = Utility.CellToString(TractiveEffortDGV.Rows[i].Cells[0].Value);
                        mc.variable = string.Empty;
                        m_noEvent = true;
                        Utility.SetComboSelectedItem(TractiveEffortDGV, i, 1, 0);
                        RemoveEquationsString(TractiveEffortDGV, i, 1);
                        m_noEvent = false;
                        mc.curveType = m_CurveTypeItemStrings[0];
                        mc.locked = Utility.SetDgvLockUnlockImage(TractiveEffortDGV, i, 3);

                        tractCharacList.Insert(i, mc);
                    }
                }

                return;
            }

            // BrakingEffortDGV

            if (Index == 3)
            {
                BrakingEffortDGV.Rows.Clear();
                brakingCharacList.Clear();
                if (m_BrakingEffort.characList.Count() > 0)
                {
                    for (int i = 0; i < m_BrakingEffort.characList.Count(); i++)
                    {
                        EditParamCharac mc = new EditParamCharac();
                        mc.name = m_BrakingEffort.characList[i].name;
                        mc.variable = m_BrakingEffort.characList[i].variable;
                        mc.curveType = m_BrakingEffort.characList[i].curveType;
                        mc.notes = m_BrakingEffort.characList[i].notes;
                        mc.locked = m_BrakingEffort.characList[i].locked;
                        mc.speedPolyList.Clear();

                        for (int j = 0; j < m_BrakingEffort.characList[i].speedList.Count; j++)
                        {
                            ValueSpeed vs;
                            SpeedPoly sp;
                            vs.value = sp.min = Convert.ToDouble(m_BrakingEffort.characList[i].speedList[j].str1);
                            vs.speed = sp.max = Convert.ToDouble(m_BrakingEffort.characList[i].speedList[j].str2);
                            sp.poly = m_BrakingEffort.characList[i].speedList[j].str3;
                            mc.valueSpeedList.Insert(j, vs);
                            mc.speedPolyList.Insert(j, sp);
                        }

                        BrakingEffortDGV.Rows.Add();
                        // The third braking row is always labelled Regenerative, whatever name is
                        // stored. Export reads the name from the grid, so writing this tab stores
                        // that label.
                        if (i == 2)
                            BrakingEffortDGV.Rows[i].Cells[0].Value = "Regenerative";
                        else
                            BrakingEffortDGV.Rows[i].Cells[0].Value = mc.name;

                        m_noEvent = true;
                        Utility.SetComboSelectedItem(BrakingEffortDGV, i, 1, mc.curveType);
                        RemoveEquationsString(BrakingEffortDGV, i, 1);
                        m_noEvent = false;
                        BrakingEffortDGV.Rows[i].Cells[2].Value = mc.notes;
                        Utility.SetDgvLockUnlockImage(BrakingEffortDGV, i, 3, mc.locked);

                        brakingCharacList.Insert(i, mc);

                    }
                }
                else // Create some defaults
                {
                    // An empty model gets three default braking rows, Continuous, Maximum and
                    // Regenerative, each set to Points.
                    for (int i = 0; i < 3; i++)
                    {
                        BrakingEffortDGV.Rows.Add();
                    }
                    BrakingEffortDGV.Rows[0].Cells[0].Value = "Continuous";
                    BrakingEffortDGV.Rows[1].Cells[0].Value = "Maximum";
                    BrakingEffortDGV.Rows[2].Cells[0].Value = "Regenerative";

                    for (int i = 0; i < 3; i++)
                    {
                        EditParamCharac mc = new EditParamCharac();
                        mc.name = Utility.CellToString(BrakingEffortDGV.Rows[i].Cells[0].Value);
                        mc.variable = string.Empty;

                        m_noEvent = true;
                        Utility.SetComboSelectedItem(BrakingEffortDGV, i, 1, 0);
                        RemoveEquationsString(BrakingEffortDGV, i, 1);
                        m_noEvent = false;
                        mc.curveType = m_CurveTypeItemStrings[0];
                        mc.locked = Utility.SetDgvLockUnlockImage(BrakingEffortDGV, i, 3);

                        brakingCharacList.Insert(i, mc);
                    }
                }
                return;

            }
        }
        /// <summary>
        /// Narrows one combo cell's item list so that "Equation" cannot be chosen, then selects the
        /// first remaining item. The cell must be a combo cell with at least one item left, or the
        /// cast or Items[0] throws.
        /// </summary>
        static internal void RemoveEquationsString(DataGridView dgv, int row, int col)
        {
            DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)dgv.Rows[row].Cells[col];
            if (cb.Items.Contains("Equation"))
                cb.Items.Remove("Equation");
            cb.Value = cb.Items[0];
        }
        /// <summary>
        /// Picks a nameplate layout, rebuilds the property grid with it and fills each entry from
        /// the triad array. Mapping 1 is a traction unit that is not AC, 2 is an AC traction unit,
        /// and 3 is any model without a traction motor. For example, Ac false with tractMotor true
        /// gives 1.
        /// </summary>
        private void DataToPropertyGrid(StringTriad[] Triads)
        {
            int mapping = 1;

            if (!IsAc() && m_Mdl.tractMotor)
                mapping = 1;
            else if (IsAc() && m_Mdl.tractMotor)
                mapping = 2;
            else if (!m_Mdl.tractMotor)
                mapping = 3;

            AddPropertiesToPropertyGrid(mapping);
            for (int i = 0; i < PropertyGrid.Item.Count; i++)
            {

                // Index is the last argument given to Item.Add. Values of 10000 and above mark
                // expandable group objects. Lower values are slots in the triad array, so the
                // array must cover every slot used, up to 129.
                int Index = PropertyGrid.Item[i].Index;
                if (Index >= 10000) // Property groups
                {
                    if (Index == 10000)
                    {
                        Trax.RollingStock.GeneralRatingOneHourGroup o = (Trax.RollingStock.GeneralRatingOneHourGroup)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            PropertiesToClassPopulate(o, typeof(Trax.RollingStock.GeneralRatingOneHourGroup).GetProperties(), o.Index, Triads);
                    }
                    if (Index == 10001)
                    {
                        Trax.RollingStock.GeneralContRatingGroup o = (Trax.RollingStock.GeneralContRatingGroup)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            PropertiesToClassPopulate(o, typeof(Trax.RollingStock.GeneralContRatingGroup).GetProperties(), o.Index, Triads);
                    }
                    else if (Index == 10002)
                    {
                        Trax.RollingStock.GeneralContRatingGroup2 o = (Trax.RollingStock.GeneralContRatingGroup2)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            PropertiesToClassPopulate(o, typeof(Trax.RollingStock.GeneralContRatingGroup2).GetProperties(), o.Index, Triads);
                    }
                    else if (Index == 10003)
                    {
                        Trax.RollingStock.GeneralWheelDiaGroup o = (Trax.RollingStock.GeneralWheelDiaGroup)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            PropertiesToClassPopulate(o, typeof(Trax.RollingStock.GeneralWheelDiaGroup).GetProperties(), o.Index, Triads);
                    }
                    else if (Index == 10004)
                    {
                        Trax.RollingStock.GeneralWheelDiaGroup3 o = (Trax.RollingStock.GeneralWheelDiaGroup3)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            PropertiesToClassPopulate(o, typeof(Trax.RollingStock.GeneralWheelDiaGroup3).GetProperties(), o.Index, Triads);
                    }
                    else if (Index == 10005)
                    {
                        Trax.RollingStock.RectifierContRatingGroup o = (Trax.RollingStock.RectifierContRatingGroup)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            PropertiesToClassPopulate(o, typeof(Trax.RollingStock.RectifierContRatingGroup).GetProperties(), o.Index, Triads);
                    }
                    else if (Index == 10006)
                    {
                        Trax.RollingStock.RectifierIntermRatingGroup o = (Trax.RollingStock.RectifierIntermRatingGroup)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            PropertiesToClassPopulate(o, typeof(Trax.RollingStock.RectifierIntermRatingGroup).GetProperties(), o.Index, Triads);
                    }
                    else if (Index == 10007)
                    {
                        Trax.RollingStock.TractionRatingOneHourGroup o = (Trax.RollingStock.TractionRatingOneHourGroup)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            PropertiesToClassPopulate(o, typeof(Trax.RollingStock.TractionRatingOneHourGroup).GetProperties(), o.Index, Triads);
                    }
                    else if (Index == 10008)
                    {
                        Trax.RollingStock.TractionContRatingGroup o = (Trax.RollingStock.TractionContRatingGroup)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            PropertiesToClassPopulate(o, typeof(Trax.RollingStock.TractionContRatingGroup).GetProperties(), o.Index, Triads);
                    }
                    else if (Index == 10009)
                    {
                        Trax.RollingStock.TractionRatingOneHourGroup2 o = (Trax.RollingStock.TractionRatingOneHourGroup2)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            PropertiesToClassPopulate(o, typeof(Trax.RollingStock.TractionRatingOneHourGroup2).GetProperties(), o.Index, Triads);
                    }
                    else if (Index == 10010)
                    {
                        Trax.RollingStock.TractionContRatingGroup2 o = (Trax.RollingStock.TractionContRatingGroup2)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            PropertiesToClassPopulate(o, typeof(Trax.RollingStock.TractionContRatingGroup2).GetProperties(), o.Index, Triads);
                    }
                    else if (Index == 10011)
                    {
                        Trax.RollingStock.GeneralResistCoeffsGroup o = (Trax.RollingStock.GeneralResistCoeffsGroup)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            PropertiesToClassPopulate(o, typeof(Trax.RollingStock.GeneralResistCoeffsGroup).GetProperties(), o.Index, Triads);
                    }
                }
                else if (Triads[Index].str3 != null)
                    PropertyGrid.Item[i].Value = Triads[Index].str3;
                else if (Index == 127) // Regen
                    PropertyGrid.Item[i].Value = "Yes";

            }
        }
        /// <summary>
        /// Reverse of DataToPropertyGrid. Each plain entry writes its property name into str2 and
        /// its value text into str3, with a null value stored as an empty string. Group objects
        /// have each mapped property written into its own slot, labelled with a group prefix.
        /// </summary>
        private void PropertyGridToData(StringTriad[] Triads)
        {
            for (int i = 0; i < PropertyGrid.Item.Count; i++)
            {
                int Index = PropertyGrid.Item[i].Index;
                if (Index >= 10000) // Property groups
                {
                    if (Index == 10000)
                    {
                        Trax.RollingStock.GeneralRatingOneHourGroup o = (Trax.RollingStock.GeneralRatingOneHourGroup)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            ClassToPropertiesPopulate(o, "GeneralRatingOneHour", typeof(Trax.RollingStock.GeneralRatingOneHourGroup).GetProperties(), o.Index, Triads);
                    }
                    else if (Index == 10001)
                    {
                        Trax.RollingStock.GeneralContRatingGroup o = (Trax.RollingStock.GeneralContRatingGroup)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            ClassToPropertiesPopulate(o, "GeneralContRating", typeof(Trax.RollingStock.GeneralContRatingGroup).GetProperties(), o.Index, Triads);
                    }
                    else if (Index == 10002)
                    {
                        Trax.RollingStock.GeneralContRatingGroup2 o = (Trax.RollingStock.GeneralContRatingGroup2)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            ClassToPropertiesPopulate(o, "GeneralContRating", typeof(Trax.RollingStock.GeneralContRatingGroup2).GetProperties(), o.Index, Triads);
                    }
                    else if (Index == 10003)
                    {
                        Trax.RollingStock.GeneralWheelDiaGroup o = (Trax.RollingStock.GeneralWheelDiaGroup)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            ClassToPropertiesPopulate(o, "GeneralWheelDia", typeof(Trax.RollingStock.GeneralWheelDiaGroup).GetProperties(), o.Index, Triads);
                    }
                    else if (Index == 10004)
                    {
                        Trax.RollingStock.GeneralWheelDiaGroup3 o = (Trax.RollingStock.GeneralWheelDiaGroup3)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            ClassToPropertiesPopulate(o, "GeneralWheelDia", typeof(Trax.RollingStock.GeneralWheelDiaGroup3).GetProperties(), o.Index, Triads);
                    }
                    else if (Index == 10005)
                    {
                        Trax.RollingStock.RectifierContRatingGroup o = (Trax.RollingStock.RectifierContRatingGroup)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            ClassToPropertiesPopulate(o, "RectifierContRating", typeof(Trax.RollingStock.RectifierContRatingGroup).GetProperties(), o.Index, Triads);
                    }
                    else if (Index == 10006)
                    {
                        Trax.RollingStock.RectifierIntermRatingGroup o = (Trax.RollingStock.RectifierIntermRatingGroup)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            ClassToPropertiesPopulate(o, "RectifierIntermRating", typeof(Trax.RollingStock.RectifierIntermRatingGroup).GetProperties(), o.Index, Triads);
                    }
                    else if (Index == 10007)
                    {
                        Trax.RollingStock.TractionRatingOneHourGroup o = (Trax.RollingStock.TractionRatingOneHourGroup)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            ClassToPropertiesPopulate(o, "TractionRatingOneHour", typeof(Trax.RollingStock.TractionRatingOneHourGroup).GetProperties(), o.Index, Triads);
                    }
                    else if (Index == 10008)
                    {
                        Trax.RollingStock.TractionContRatingGroup o = (Trax.RollingStock.TractionContRatingGroup)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            ClassToPropertiesPopulate(o, "TractionContRating", typeof(Trax.RollingStock.TractionContRatingGroup).GetProperties(), o.Index, Triads);
                    }
                    else if (Index == 10009)
                    {
                        Trax.RollingStock.TractionRatingOneHourGroup2 o = (Trax.RollingStock.TractionRatingOneHourGroup2)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            ClassToPropertiesPopulate(o, "TractionRatingOneHour", typeof(Trax.RollingStock.TractionRatingOneHourGroup2).GetProperties(), o.Index, Triads);
                    }
                    if (Index == 10010)
                    {
                        Trax.RollingStock.TractionContRatingGroup2 o = (Trax.RollingStock.TractionContRatingGroup2)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            ClassToPropertiesPopulate(o, "TractionContRating", typeof(Trax.RollingStock.TractionContRatingGroup2).GetProperties(), o.Index, Triads);
                    }
                    else if (Index == 10011)
                    {
                        Trax.RollingStock.GeneralResistCoeffsGroup o = (Trax.RollingStock.GeneralResistCoeffsGroup)PropertyGrid.Item[i].GetClass();
                        if (o != null)
                            ClassToPropertiesPopulate(o, "GeneralResistCoeffs", typeof(Trax.RollingStock.GeneralResistCoeffsGroup).GetProperties(), o.Index, Triads);
                    }

                }
                else
                {
                    string s = string.Empty;
                    if (PropertyGrid.Item[i].Value != null)
                        s = PropertyGrid.Item[i].Value.ToString();
                    Triads[Index].str2 = PropertyGrid.Item[i].PropertyName;
                    Triads[Index].str3 = s;
                }

            }
        }
        
        /// <summary>
        /// Writes each mapped property of a group object into its triad slot. The Index dictionary
        /// maps property names to slots, and the Index and Unit properties, plus any property
        /// missing from the dictionary, are skipped. Str2 becomes the prefix followed by the
        /// property name.
        /// </summary>
        private void ClassToPropertiesPopulate(object oClass, string Prefix, System.Reflection.PropertyInfo[] Infos, Dictionary<string, int> Index, StringTriad[] Triads)
        {
            if (oClass == null)
                return;
            foreach (System.Reflection.PropertyInfo prop in Infos)
            {
                if (prop.Name == "Index")
                    continue;
                if (prop.Name == "Unit")
                    continue;
                if (!Index.ContainsKey(prop.Name))
                    continue;

                object o = prop.GetValue(oClass, null);
                int i = Index[prop.Name];
                Triads[i].str2 = Prefix + prop.Name;
                Triads[i].str3 = o.ToString();
            }
        }
        /// <summary>
        /// Reverse of ClassToPropertiesPopulate. Slots with null text are left alone. Double and
        /// Boolean properties are parsed from m_NamePlate.groupNameValueList, falling back to 0 or
        /// false; that is the array DataToPropertyGrid passes in as Triads. String properties take
        /// the text as is, and properties of any other type are not set.
        /// </summary>
        private void PropertiesToClassPopulate(object oClass, System.Reflection.PropertyInfo[] Infos, Dictionary<string, int> Index, StringTriad[] Triads)
        {
            if (oClass == null)
                return;
            foreach (System.Reflection.PropertyInfo prop in Infos)
            {
                if (prop.Name == "Index")
                    continue;
                if (prop.Name == "Unit")
                    continue;
                if (!Index.ContainsKey(prop.Name))
                    continue;

                int i = Index[prop.Name];
                if (Triads[i].str3 != null)
                {
                    if (prop.PropertyType.Name.ToUpper() == "DOUBLE")
                        prop.SetValue(oClass, Utility.StrToDoubleDefault(0, m_NamePlate.groupNameValueList[i].str3), null);
                    else if (prop.PropertyType.Name.ToUpper() == "STRING")
                        prop.SetValue(oClass, Triads[i].str3, null);
                    else if (prop.PropertyType.Name.ToUpper() == "BOOLEAN")
                        prop.SetValue(oClass, Utility.StrToBoolDefault(false, m_NamePlate.groupNameValueList[i].str3), null);
                }
            }
        }

        /// <summary>
        /// Clears the property grid and adds the entries for one mapping, in display order, grouped
        /// by category. The last Add argument is the triad slot or group code that
        /// DataToPropertyGrid and PropertyGridToData key on. Group objects are marked browsable
        /// with an ellipsis label so they expand into their own properties.
        /// </summary>
        private void AddPropertiesToPropertyGrid(int Mapping)
        {
            PropertyGrid.PropertySort = PropertySort.Categorized;
            PropertyGrid.ShowCustomProperties = false;
            PropertyGrid.Item.Clear();

            if (Mapping == 1 || Mapping == 2) // DC and AC
            {
                PropertyGrid.Item.Add("Line Voltage", "GeneralLineVoltage", "0", false, "General", "kV", true, 0);
                PropertyGrid.Item.Add("Weight", "GeneralWeight", "0", false, "General", "Tonnes", true, 1);
                PropertyGrid.Item.Add("Adhesive Weight", "GeneralAdhesiveWeight", "0", false, "General", "Tonnes", true, 2);
                PropertyGrid.Item.Add("Max Axle Load", "GeneralMaxAxleLoad", "0", false, "General", "Tonnes", true, 4);
                PropertyGrid.Item.Add("Min Axle Load", "GeneralMinAxleLoad", "0", false, "General", "Tonnes", true, 5);

            }
            else if (Mapping == 3) // Diesel
            {
                // The non-motor layout uses its own weight and axle slots (129, 91 and 92)
                // alongside slot 1. PropertyGrid_PropertyValueChanged checks these same slots for
                // numeric input.
                PropertyGrid.Item.Add("Load Limit (LD LMT)", "GeneralWeight", "0", false, "General", "Tonnes", true, 1);
                PropertyGrid.Item.Add("Light Weight (LT WT)", "GeneraLightWeight", "0", false, "General", "tons", true, 129);
                PropertyGrid.Item.Add("# of Axles", "GeneralAxleCount", 0, false, "General", "", true, 91);
                PropertyGrid.Item.Add("Weight/Axle", "GeneralWeightPerAxle", "0", false, "General", "Tonnes", true, 92);
            }
            PropertyGrid.Item.Add("Length", "GeneralLength", "0", false, "General", "mm", true, 85);
            PropertyGrid.Item.Add("Width", "GeneralWidth", "0", false, "General", "mm", true, 86);
            PropertyGrid.Item.Add("Height", "GeneralHeight", "0", false, "General", "mm", true, 87);

            if (Mapping == 1)
            {
                GeneralRatingOneHourGroup ohr = new GeneralRatingOneHourGroup();
                PropertyGrid.Item.Add("  Rating - 1 Hour", "GeneralRatingOneHourGroup", ohr, false, "General", "Rating - 1 Hour", true, 10000);
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].IsBrowsable = true;
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].BrowsableLabelStyle = BrowsableTypeConverter.LabelStyle.lsEllipsis;

                GeneralContRatingGroup cont = new GeneralContRatingGroup();
                PropertyGrid.Item.Add("  Continuous Rating", "GeneralContinuousRatingGroup", cont, false, "General", "Continuous Rating", true, 10001);
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].IsBrowsable = true;
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].BrowsableLabelStyle = BrowsableTypeConverter.LabelStyle.lsEllipsis;
            }
            else if (Mapping == 2)
            {
                GeneralContRatingGroup2 cont = new GeneralContRatingGroup2();
                PropertyGrid.Item.Add("  Continuous Rating", "GeneralContRatingGroup2", cont, false, "General", "Continuous Rating", true, 10002);
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].IsBrowsable = true;
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].BrowsableLabelStyle = BrowsableTypeConverter.LabelStyle.lsEllipsis;
            }
            if (Mapping == 1 || Mapping == 2 || Mapping == 3)
            {
                GeneralResistCoeffsGroup cont = new GeneralResistCoeffsGroup();
                PropertyGrid.Item.Add("  Resistance Coefficients", "GeneralResistCoeffsGroup", cont, false, "General", "Resistance Coefficients", true, 10011);
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].IsBrowsable = true;
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].BrowsableLabelStyle = BrowsableTypeConverter.LabelStyle.lsEllipsis;
            }

            if (Mapping == 1 || Mapping == 2)
            {
                GeneralWheelDiaGroup wheelDia = new GeneralWheelDiaGroup();
                PropertyGrid.Item.Add("  Wheel Diameter", "GeneralWheelDiaGroup", wheelDia, false, "General", "Wheel Diameter", true, 10003);
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].IsBrowsable = true;
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].BrowsableLabelStyle = BrowsableTypeConverter.LabelStyle.lsEllipsis;
            }
            else if (Mapping == 3)
            {
                GeneralWheelDiaGroup3 wheelDia = new GeneralWheelDiaGroup3();
                PropertyGrid.Item.Add("  Wheel Diameter", "GeneralWheelDiaGroup3", wheelDia, false, "General", "Wheel Diameter", true, 10004);
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].IsBrowsable = true;
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].BrowsableLabelStyle = BrowsableTypeConverter.LabelStyle.lsEllipsis;
            }

            if (Mapping == 1 || Mapping == 2)
            {
                PropertyGrid.Item.Add("Drive Arrangement", "BogieDriveArrangement", "", false, "Bogie", "", true, 20);
                PropertyGrid.Item.Add("Design", "BogieDesign", "", false, "Bogie", "", true, 21);
                PropertyGrid.Item.Add("Number of Axles", "BogieAxleCount", "0", false, "Bogie", "", true, 22);

                PropertyGrid.Item.Add("Loco", "BrakesLoco", "", false, "Brakes", "", true, 23);
                PropertyGrid.Item.Add("Train", "BrakesTrain", "", false, "Brakes", "", true, 24);
                // Regenerative offers a fixed Yes or No choice. DataToPropertyGrid fills it with
                // "Yes" when the triad holds no value.
                string[] YesNo = new string[2] { "Yes", "No" };
                PropertyGrid.Item.Add("Regenerative", "BrakesRegenerative", "", false, "Brakes", "", true, 127);
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].Choices = new PropertyGridEx.CustomChoices(YesNo, false);


                PropertyGrid.Item.Add("Number of boxes", "SandingBoxCount", "0", false, "Sanding", "", true, 25);
                PropertyGrid.Item.Add("Capacity", "SandingCapacity", "0", false, "Sanding", "", true, 26);

                PropertyGrid.Item.Add("Quantity", "PantographQuantity", "0", false, "Pantograph", "", true, 27);
                PropertyGrid.Item.Add("Make", "PantographMake", "", false, "Pantograph", "", true, 28);
                PropertyGrid.Item.Add("Type", "PantographType", "", false, "Pantograph", "", true, 29);

                PropertyGrid.Item.Add("Make", "TransformerMake", "", false, "Transformer", "", true, 30);
                PropertyGrid.Item.Add("Type", "TransformerType", "", false, "Transformer", "", true, 31);
                PropertyGrid.Item.Add("Quantity", "TransformerQuantity", "0", false, "Transformer", "", true, 32);
                PropertyGrid.Item.Add("Cooling", "TransformerCooling", "", false, "Transformer", "", true, 33);
                PropertyGrid.Item.Add("Primary Rating", "TransformerPrimRating", "0", false, "Transformer", "kVA", true, 34);
                PropertyGrid.Item.Add("Secondary Rating", "TransformerSecRating", "0", false, "Transformer", "kVA", true, 35);
                PropertyGrid.Item.Add("Number of Taps", "TransformerTapCount", "0", false, "Transformer", "", true, 36);
                PropertyGrid.Item.Add("Location of Taps", "TransformerTapLocation", "", false, "Transformer", "", true, 37);
                PropertyGrid.Item.Add("Primary Voltage", "TransformerPrimVoltage", "0", false, "Transformer", "kV", true, 38);
                PropertyGrid.Item.Add("Secondary Voltage", "TransformerSecVoltage", "0", false, "Transformer", "kV", true, 39);
                PropertyGrid.Item.Add("Primary Current", "TransformerPrimCurrent", "0", false, "Transformer", "A", true, 40);
                PropertyGrid.Item.Add("Secondary Current", "TransformerSecCurrent", "0", false, "Transformer", "A", true, 41);
            }

            if (Mapping == 1)
            {
                PropertyGrid.Item.Add("Make", "RectifierMake", "", false, "Rectifier", "", true, 42);
                PropertyGrid.Item.Add("Type", "RectifierType", "", false, "Rectifier", "", true, 43);
                PropertyGrid.Item.Add("Quantity", "RectifierQuantity", "0", false, "Rectifier", "", true, 44);
                RectifierContRatingGroup ratingCont = new RectifierContRatingGroup();
                PropertyGrid.Item.Add("  Continuous Rating", "RectifierContRatingGroup", ratingCont, false, "Rectifier", "Continuous Rating", true, 10005);
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].IsBrowsable = true;
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].BrowsableLabelStyle = BrowsableTypeConverter.LabelStyle.lsEllipsis;
                RectifierIntermRatingGroup ratingInterm = new RectifierIntermRatingGroup();
                PropertyGrid.Item.Add("  Intermittent Rating", "RectifierIntermRatingGroup", ratingInterm, false, "Rectifier", "Intermittent Rating", true, 10006);
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].IsBrowsable = true;
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].BrowsableLabelStyle = BrowsableTypeConverter.LabelStyle.lsEllipsis;
            }
            else if (Mapping == 2)
            {
                // The AC layout adds power converter, line converter and drive converter entries
                // in slots 93 to 108 in place of the rectifier entries used by mapping 1.
                PropertyGrid.Item.Add("Make", "PowerConvMake", "0", false, "Power Converter", "", true, 93);
                PropertyGrid.Item.Add("Type", "PowerConvType", "0", false, "Power Converter", "", true, 94);
                PropertyGrid.Item.Add("Quantity", "PowerConvQuantity", "0", false, "Power Converter", "", true, 95);
                PropertyGrid.Item.Add("Cooling", "PowerConvCooling", "0", false, "Power Converter", "", true, 96);
                PropertyGrid.Item.Add("GTO Thyrister Type", "PowerConvThyrType", "0", false, "Power Converter", "", true, 97);
                PropertyGrid.Item.Add("Diode Type", "PowerConvDiodeType", "0", false, "Power Converter", "", true, 98);
                PropertyGrid.Item.Add("Diode Connection", "PowerConvDiodeConn", "0", false, "Power Converter", "", true, 99);
                PropertyGrid.Item.Add("Number of Thyristers/Connection", "PowerConvThyrPerConn", "0", false, "Power Converter", "", true, 100);
                PropertyGrid.Item.Add("Number of Diodes/Connection", "PowerConvDiodesPerConn", "0", false, "Power Converter", "", true, 101);

                PropertyGrid.Item.Add("Continuous Voltage Rating", "LineConvContVoltRating", "0", false, "Line Converter", "V", true, 102);
                PropertyGrid.Item.Add("Frequency", "LineConvFreq", "0", false, "Line Converter", "Hz", true, 103);
                PropertyGrid.Item.Add("Nominal DC Link Voltage", "LineConvNomDcLinkVolt", "0", false, "Line Converter", "V", true, 104);

                PropertyGrid.Item.Add("Motor Voltage (L-L)", "DriveConvMotorVoltage", "0", false, "Drive Converter", "V", true, 105);
                PropertyGrid.Item.Add("Max Output Current/Phase", "DriveConvMaxOutCurrPerPh", "0", false, "Drive Converter", "A", true, 106);
                PropertyGrid.Item.Add("Motor Freq - Min", "DriveConvMotorFreqMin", "0", false, "Drive Converter", "Hz", true, 107);
                PropertyGrid.Item.Add("Motor Freq - Max", "DriveConvMotorFreqMax", "0", false, "Drive Converter", "Hz", true, 108);

            }
            if (Mapping == 1 || Mapping == 2)
            {
                PropertyGrid.Item.Add("Make", "TractMotorMake", "", false, "Traction Motors", "", true, 49);
                PropertyGrid.Item.Add("Type", "TractMotorType", "", false, "Traction Motors", "", true, 50);
                PropertyGrid.Item.Add("Quantity", "TractMotorQuantity", "0", false, "Traction Motors", "", true, 51);
                PropertyGrid.Item.Add("Insulation", "TractMotorInsul", "", false, "Traction Motors", "", true, 52);
                PropertyGrid.Item.Add("Suspension", "TractMotorSusp", "", false, "Traction Motors", "", true, 53);
                PropertyGrid.Item.Add("Ventilation", "TractMotorVent", "", false, "Traction Motors", "", true, 54);
            }

            if (Mapping == 1)
            {
                TractionRatingOneHourGroup ohr = new TractionRatingOneHourGroup();
                PropertyGrid.Item.Add("  Rating - 1 Hour", "TractionRatingOneHourGroup", ohr, false, "Traction Motors", "Rating - 1 Hour", true, 10007);
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].IsBrowsable = true;
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].BrowsableLabelStyle = BrowsableTypeConverter.LabelStyle.lsEllipsis;

                TractionContRatingGroup cont = new TractionContRatingGroup();
                PropertyGrid.Item.Add("  Rating - Continuous", "TractionContRatingGroup", cont, false, "Traction Motors", "Rating - Continuous", true, 10008);
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].IsBrowsable = true;
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].BrowsableLabelStyle = BrowsableTypeConverter.LabelStyle.lsEllipsis;
            }
            else if (Mapping == 2)
            {
                TractionRatingOneHourGroup2 ohr = new TractionRatingOneHourGroup2();
                PropertyGrid.Item.Add("  Rating - 1 Hour", "TractionRatingOneHourGroup2", ohr, false, "Traction Motors", "Rating - 1 Hour", true, 10009);
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].IsBrowsable = true;
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].BrowsableLabelStyle = BrowsableTypeConverter.LabelStyle.lsEllipsis;

                TractionContRatingGroup2 cont = new TractionContRatingGroup2();
                PropertyGrid.Item.Add("  Rating - Continuous", "TractionContRatingGroup2", cont, false, "Traction Motors", "Rating - Continuous", true, 10010);
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].IsBrowsable = true;
                PropertyGrid.Item[PropertyGrid.Item.Count - 1].BrowsableLabelStyle = BrowsableTypeConverter.LabelStyle.lsEllipsis;
            }

            if (Mapping == 1 || Mapping == 2)
            {
                PropertyGrid.Item.Add("Make", "AuxiliaryMake", "", false, "Auxiliary", "", true, 68);
                PropertyGrid.Item.Add("Type", "AuxiliaryType", "", false, "Auxiliary", "", true, 69);
                PropertyGrid.Item.Add("Phase", "AuxiliaryPhase", "", false, "Auxiliary", "", true, 70);
                PropertyGrid.Item.Add("Voltage", "AuxiliaryVoltage", "0", false, "Auxiliary", "V", true, 71);
                PropertyGrid.Item.Add("Power", "AuxiliaryPower", "0", false, "Auxiliary", "kVA", true, 72);
            }
            else if (Mapping == 3)
            {
                PropertyGrid.Item.Add("Power", "AuxiliaryPower", "0", false, "Auxiliary", "kW", true, 72);
            }

            // Mapping 1 uses slots 73 to 84 for protective devices with No defaults. Mapping 2
            // uses a different set in slots 112 to 117.
            if (Mapping == 1)
            {
                PropertyGrid.Item.Add("Deadman Control", "PdDeadmanCtrl", "No", false, "Protective Devices", "Yes/No", true, 73);
                PropertyGrid.Item.Add("Slip Control", "PdSlipCtrl", "No", false, "Protective Devices", "Yes/No", true, 74);
                PropertyGrid.Item.Add("Main Overload Relay", "PdMainOverloadRelay", "No", false, "Protective Devices", "Yes/No", true, 75);
                PropertyGrid.Item.Add("Motor Overload Relay", "PdMotorOverloadRelay", "No", false, "Protective Devices", "Yes/No", true, 76);
                PropertyGrid.Item.Add("Overload Relay", "PdOverloadRelay", "No", false, "Protective Devices", "Yes/No", true, 77);
                PropertyGrid.Item.Add("No Current Relay", "PdNoCurrentRelay", "No", false, "Protective Devices", "Yes/No", true, 78);
                PropertyGrid.Item.Add("Earth Fault Relay", "PdEarthFaultRelay", "No", false, "Protective Devices", "Yes/No", true, 79);
                PropertyGrid.Item.Add("Overspeed Trip", "PdOverspeedTrip", "No", false, "Protective Devices", "Yes/No", true, 80);
                PropertyGrid.Item.Add("Low Pr. Gov.", "PdLowPrGov", "No", false, "Protective Devices", "Yes/No", true, 81);
                PropertyGrid.Item.Add("Vac. Con. Gov.", "PdVacConGov", "No", false, "Protective Devices", "Yes/No", true, 82);
                PropertyGrid.Item.Add("Brake Cyl C/O Valve", "PdBrakeCylValve", "No", false, "Protective Devices", "Yes/No", true, 83);
                PropertyGrid.Item.Add("E.A.V", "PdEav", "No", false, "Protective Devices", "Yes/No", true, 84);
            }
            else if (Mapping == 2)
            {
                PropertyGrid.Item.Add("Vigilance Control", "PdVigilanceCtrl", "0", false, "Protective Devices", "", true, 112);
                PropertyGrid.Item.Add("Slip/Slide Control", "PdSlipSlideCtrl", "0", false, "Protective Devices", "", true, 113);
                PropertyGrid.Item.Add("Main Overload Relay", "PdMainOverloadRelay", "0", false, "Protective Devices", "", true, 114);
                PropertyGrid.Item.Add("No Voltage Relay", "PdNoVoltageRelay", "0", false, "Protective Devices", "", true, 115);
                PropertyGrid.Item.Add("Overvoltage protection", "PdOvervoltageProtect", "0", false, "Protective Devices", "", true, 116);
                PropertyGrid.Item.Add("Earth Fault Relay", "PdEarthFaultRelay", "0", false, "Protective Devices", "", true, 117);
            }
            PropertyGrid.Refresh();
        }

        /// <summary>
        /// A click in the lock column toggles that row's lock image through the three-argument
        /// Utility overload. The lock state is read back from the image only when the tab is
        /// written.
        /// </summary>
        private void MotorCharacDGV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 4) // Lock
            {
                Utility.SetDgvLockUnlockImage(MotorCharacDGV, e.RowIndex, e.ColumnIndex);

            }
        }

        /// <summary>
        /// A row counts as locked when its image Tag holds the int 1. An empty cell counts as
        /// unlocked. The Tag must be a boxed int, otherwise the unboxing cast throws.
        /// </summary>
        private bool IsRowLocked(DataGridView Dgv, int Row, int Col)
        {
            bool locked = false;
            if (Dgv.Rows[Row].Cells[Col].Value != null)
            {
                Image image = (Image)Dgv.Rows[Row].Cells[Col].Value;
                if ((int)image.Tag == 1) // Locked
                    locked = true;
            }
            return locked;
        }

        private void MotorCharacDGV_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }
        private void TractiveEffortDGV_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void BrakingEffortDGV_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
  
        }

        private void PropertyGrid_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
        }

        /// <summary>
        /// Checks nameplate entries after an edit. Only custom properties are checked. Slots 1, 85,
        /// 86, 87, 91, 92, 128 and 129 must be numeric, and a bad value is reset to 0. Slots 1 and
        /// 129 are then clamped to the range 0 to 10000, so 12500 becomes 10000 and -3 becomes 0.
        /// </summary>
        private void PropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            GridItem gi = e.ChangedItem;
            if (gi.PropertyDescriptor.GetType() != typeof(CustomProperty.CustomPropertyDescriptor))
                return;
            CustomProperty.CustomPropertyDescriptor cpd = (CustomProperty.CustomPropertyDescriptor)gi.PropertyDescriptor;
            CustomProperty cp = (CustomProperty)cpd.CustomProperty;
            if (cp.Index == 1 || cp.Index == 91 ||
                cp.Index == 92 || cp.Index == 128 ||
                cp.Index == 129 || cp.Index == 85 ||
                cp.Index == 86 || cp.Index == 87)
            {
                if (Utility.IsNumeric(cp.Value.ToString()) == false)
                {
                    MessageBox.Show("Property Value must be numeric");
                    cp.Value = 0;
                    return;
                }
            }
            if (cp.Index == 1 || cp.Index == 129)
            {
                if (Utility.StrToDoubleDefault(0, cp.Value.ToString()) < 0)
                    cp.Value = 0;
                if (Utility.StrToDoubleDefault(0, cp.Value.ToString()) > 10000)
                    cp.Value = 10000;
            }
 
        }

        private void PropertyGrid_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

        }

        /// <summary>
        /// Plots the inline points on the chart's first series, creating it when the chart has
        /// none. Each grid row becomes one point in row order, with speed (column 1) on x and
        /// effort (column 0) on y. Unparsable cells plot as 0, so the row ("25", "40") gives the
        /// point (40, 25).
        /// </summary>
        private void PlotChart(DataGridView Dgv)
        {
            ChartSeries cs;
            if (ChartControl.Series.Count == 0)
            {
                cs = new ChartSeries("Points");
                ChartControl.Series.Add(cs);
            }
            else
            {
                cs = ChartControl.Series[0];
            }
            cs.Points.Clear();
            cs.Type = ChartSeriesType.Line;
            for (int i = 0; i < Dgv.RowCount; i++)
            {
                double x = Utility.CellToDoubleDefault(0, Dgv.Rows[i].Cells[1].Value);
                double y = Utility.CellToDoubleDefault(0, Dgv.Rows[i].Cells[0].Value);
                cs.Points.Add(x, y);
            }
        }
        /// <summary>
        /// Commits any open edit first, so the chart includes the value that was just typed.
        /// </summary>
        private void TractEffPntsDGV_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (TractEffPntsDGV.IsCurrentCellInEditMode)
                TractEffPntsDGV.EndEdit();

            PlotChart(TractEffPntsDGV);
        }

        private void TractiveEffortDGV_SelectionChanged(object sender, EventArgs e)
        {

        }

        private void TractiveEffortDGV_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            
       }

        /// <summary>
        /// When a different tractive row is entered, the inline grid is saved into the previous
        /// row's list and then reloaded from the new row. Re-entering the same row does nothing,
        /// and during programmatic fills the handler returns at once because of m_noEvent.
        /// </summary>
        private void TractiveEffortDGV_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (m_noEvent)
                return;
            if (m_LastTractEffDgvRow != e.RowIndex) // We must load New Stuff from Dgv
            {
                if (m_LastTractEffDgvRow >= 0)
                    SaveTractEffPntsDgvToList(m_LastTractEffDgvRow);
                LoadTractEffPntsDgvFromList(e.RowIndex);
                m_LastTractEffDgvRow = e.RowIndex;
            }

        }
        private bool SaveTractEffPntsDgvToList(int Row)
        {
            // Nothing is saved when no row or no curve type is selected.
            if (Row < 0)
                return false;
            if (Utility.GetComboSelectedItem(TractiveEffortDGV, Row, 1) < 0)
                return false;
            // Replaces the row's point list with the inline grid contents in order. A non-numeric
            // cell becomes 0, and true reports that the list was replaced.
            tractCharacList[Row].valueSpeedList.Clear();
            for (int i = 0; i < TractEffPntsDGV.RowCount; i++)
            {
                ValueSpeed vs;
                vs.value = 0;
                vs.speed = 0;
                string valX = Utility.CellToString(TractEffPntsDGV[0, i].Value);
                string spdX = Utility.CellToString(TractEffPntsDGV[1, i].Value);
                if (Utility.IsNumeric(valX))
                    vs.value = Convert.ToDouble(valX);
                if (Utility.IsNumeric(spdX))
                    vs.speed = Convert.ToDouble(spdX);

                tractCharacList[Row].valueSpeedList.Add(vs);
            }
            return true;


        }
        /// <summary>
        /// Shows the given row's points in the inline grid and redraws the chart. A row past the
        /// end of the list, or a row with a null list, leaves the grid empty.
        /// </summary>
        private void LoadTractEffPntsDgvFromList(int Row)
        {
            TractEffPntsDGV.Rows.Clear();
            int rowCnt = 0;
            if (Row < tractCharacList.Count() && tractCharacList[Row].valueSpeedList != null)
                rowCnt = tractCharacList[Row].valueSpeedList.Count;

            for (int j = 0; j < rowCnt; j++)
            {
                ValueSpeed valSpd = tractCharacList[Row].valueSpeedList[j];
                TractEffPntsDGV.Rows.Add();
                TractEffPntsDGV[0, j].Value = valSpd.value;
                TractEffPntsDGV[1, j].Value = valSpd.speed;
            }
            PlotChart(TractEffPntsDGV);
        }
    }
}

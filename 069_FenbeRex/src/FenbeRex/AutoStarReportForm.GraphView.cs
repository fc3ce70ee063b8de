/*
 * Drives the graph half of the report form, which has a grid of result tabs beside a time-current
 * graph panel. Grid events decide which cells show a hand cursor and react to clicks. Clicks and
 * tab changes look up the selected row's IDs, load the matching curve lists into the lazily
 * created graph, integrate (shift) related curves and apply reference kV and transformer sides. A
 * second group of methods shows or hides the graph panel and keeps widths, splitter position and
 * minimum sizes consistent across maximize and restore. The shared fields autoFit (graph shown),
 * isMaximized, the saved widths and previousWindowState link all of these.
 */
#region Using_Directives

using RenvaRex;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using LorraTix;
using FenbeRex;

using Syncfusion.Grouping;

using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Grid;

#endregion

namespace FenbeRex
{
    public partial class AutoStarReportForm : Form
    {
        /// <summary>
        /// Shows a hand cursor over cells that fall in one of the current grid's ranges and the
        /// default cursor otherwise. The event is always cancelled.
        /// </summary>
        private void OnCellCursorChanged(object sender, GridTableControlCellCursorEventArgs e)
        {

            GridGroupingControl grid = sender as GridGroupingControl;
            // Throws if the grid has no entry in gridTableNames, and fails if sender is not a
            // GridGroupingControl.
            List<CellRange> ranges = GetCellRanges(grid);

            // A non-matching range sets Default and the loop goes on, so the final cursor is Hand
            // if any range matches and Default if none does. An empty list, from a table with no
            // case, leaves the cursor untouched.
            foreach (CellRange range in ranges)
            {
                if (range.ContainsCell(((GridCellCancelEventArgs)e.Inner).ColIndex, ((GridCellCancelEventArgs)e.Inner).RowIndex))
                {
                    e.Inner.Cursor = Cursors.Hand;
                    break;
                }
                e.Inner.Cursor = Cursors.Default;
            }

            ((CancelEventArgs)e.Inner).Cancel = true;
        }

        /// <summary>
        /// Lists the cell ranges of a grid that get the hand cursor, chosen by the table bound to
        /// that grid. These ranges are close to, but not the same as, the ones IsClickableCell
        /// uses: General adds one more range here and Coordination differs.
        /// </summary>
        private List<CellRange> GetCellRanges(GridGroupingControl grid)
        {
            List<CellRange> retValue = new List<CellRange>();

            // Uses the table name bound to the grid, so every grid that raises cursor events must
            // be registered in gridTableNames.
            AutoStarReportTableNames tableName = gridTableNames[grid];

            switch (tableName)
            {
                case AutoStarReportTableNames.General:
                    retValue.Add(new CellRange(1, 2, 2));
                    retValue.Add(new CellRange(2, 2, 2));
                    retValue.Add(new CellRange(4, 4, 2));
                    break;
                case AutoStarReportTableNames.Bus:
                case AutoStarReportTableNames.CableLine:
                case AutoStarReportTableNames.Transformer:
                    retValue.Add(new CellRange(1, 1, 3));
                    retValue.Add(new CellRange(3, 3, 3));
                    break;
                case AutoStarReportTableNames.Generator:
                case AutoStarReportTableNames.Load:
                case AutoStarReportTableNames.Motor:
                    retValue.Add(new CellRange(1, 2, 3));
                    break;
                case AutoStarReportTableNames.Coordination:
                    retValue.Add(new CellRange(-1, -1, -1)); // Ninguna columna desplegada en Coordinacion.
                    break;
            }
            return retValue;
        }

        /// <summary>
        /// Decides whether a click at the given column and row should open the element's property
        /// editor. OnCellClicked calls it. It builds the same kind of CellRange list as
        /// GetCellRanges, and any table without a case returns false at once.
        /// </summary>
        private bool IsClickableCell(AutoStarReportTableNames tableName, int columnIndex, int rowIndex)
        {
            List<CellRange> ranges = new List<CellRange>();

            switch (tableName)
            {
                case AutoStarReportTableNames.General:
                    ranges.Add(new CellRange(2, 2, 2));
                    ranges.Add(new CellRange(4, 4, 2));
                    break;
                case AutoStarReportTableNames.Bus:
                case AutoStarReportTableNames.CableLine:
                case AutoStarReportTableNames.Transformer:
                    ranges.Add(new CellRange(1, 1, 3));
                    ranges.Add(new CellRange(3, 3, 3));
                    break;
                case AutoStarReportTableNames.Generator:
                case AutoStarReportTableNames.Load:
                case AutoStarReportTableNames.Motor:
                    ranges.Add(new CellRange(1, 2, 3));
                    break;
                case AutoStarReportTableNames.Coordination:
                    ranges.Add(new CellRange(1, 1, 3));
                    ranges.Add(new CellRange(3, 4, 3));
                    break;
                default:
                    return false;
            }

            // Returns true on the first range that contains the cell and false when none does.
            foreach (CellRange range in ranges)
            {
                if (range.ContainsCell(columnIndex, rowIndex))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Obtiene el control de interfaz de usuario de la tabla seleccionada.
        /// </summary>
        /// <returns>Control de Interfaz de la tabla</returns>
        private GridGroupingControl GetSelectedGrid()
        {
            // With no tab selected SelectedIndex is -1, so the result is null.
            int selectedIndex = reportTabs.SelectedIndex;
            return GetGridByIndex(selectedIndex);
        }

        /// <summary>
        /// Obtiene el control de la tabla por el indice de la pestaña.
        /// </summary>
        /// <param name="index">Indice de la pestaña</param>
        /// <returns>Control de usuario</returns>
        private GridGroupingControl GetGridByIndex(int index)
        {
            // Tab index maps to grid in tab order. Any index outside 0 to 7 leaves grid null, and
            // callers that dereference the result must not reach that case.
            GridGroupingControl grid = null;
            switch (index)
            {
                case 0: // General
                    grid = GeneralGrid;
                    break;
                case 1: // Bus
                    grid = BusGrid;
                    break;
                case 2: // Cable
                    grid = CableLineGrid;
                    break;
                case 3: // Generadores
                    grid = GeneratorGrid;
                    break;
                case 4: // Carga
                    grid = LoadGrid;
                    break;
                case 5: // Motores
                    grid = MotorGrid;
                    break;
                case 6: // Transformador
                    grid = TransformerGrid;
                    break;
                case 7: // Coordinacion
                    grid = coordinationGrid;
                    break;
            }
            return grid;
        }

        /// <summary>
        /// Indica que el registro seleccionado cambio.
        /// Visualiza el registro en modo analisis.
        /// </summary>
        private void OnReportTabSelected(object sender, EventArgs ep)
        {
            // The record is only evaluated while in analysis mode and while the graph panel is
            // hidden (autoFit false). The panel toggle at the end runs in every case.
            if (hasEvaluationGraph && !autoFit)
            {
                int selectedIndex = reportTabs.SelectedIndex;
                GridGroupingControl grid = this.GetSelectedGrid();
                // An empty table stops the method before the graph is touched and before the panel
                // toggle.
                DataTable dataTable = grid.DataSource as DataTable;
                if (dataTable.Rows.Count == 0)
                {
                    return;
                }

                // The grid's current cell row is used as an index into DisplayElements to get the
                // element shown at that row.
                Element element = grid.Table.DisplayElements[grid.TableControl.CurrentCell.RowIndex];
                // Tab 7 is the coordination grid in GetGridByIndex. It goes through
                // ResolveSelectedRecord and then zone-based selection: showCurve is false, and
                // curves shift only when integration is off.
                if (selectedIndex < 7)
                {         // Las pestañas 0 a 6 se visualizan utilizando el metodo del registro
                    this.ShowRecordDetails(element, true);
                }
                else
                {
                    bool recordFound = false;
                    this.ResolveSelectedRecord(ref recordFound, ref element);
                    this.ApplyElementSelection(element, !integrationToggled, false);
                }

                // Coordination and General rows are keyed by ZoneID and the other tabs by ID. The
                // value lands in selectedId before UpdateTccGraph runs.
                if (Element.IsRecord(element))
                {
                    Record record = element.GetRecord();
                    if (grid == coordinationGrid || grid == GeneralGrid)
                    {
                        selectedId = record.GetValue("ZoneID").ToString();
                    }
                    else
                    {
                        selectedId = record.GetValue("ID").ToString();
                    }
                }
                this.UpdateTccGraph();
            }
            // Passes the opposite of autoFit. When hidden this shows the panel (autoFit false
            // becomes true); when shown it hides it.
            this.SetPanelExpanded(!autoFit);
        }

        /// <summary>
        /// Minimiza o maximiza el grafico
        /// </summary>
        /// <param name="show">True indica maximizar y muestra el grafico, False indica minimizar y oculta el grafico.</param>
        private void SetPanelExpanded(bool show)
        {
            // Does nothing if the panel is already in the requested state, so the width changes
            // below are never applied twice.
            if (autoFit == show)
                return;

            // Hiding: the saved value depends on maximize state. In a normal window the graph
            // width is kept to restore later. When maximized, the pre-maximize panel1 width
            // becomes the restore width and the current splitter position is kept.
            if (!show)
            {
                // Ocultando
                MainSplit.FixedPanel = FixedPanel.None;

                if (!isMaximized)
                {
                    panel2WidthSaved = MainSplit.Panel2.Width;
                }
                else
                {
                    formWidthSaved = panel1WidthSaved;
                    savedScrollOffset = MainSplit.SplitterDistance;
                }

                // Panel2MinSize is cleared before collapsing so the splitter accepts a zero-width
                // second panel.
                MainSplit.Panel2MinSize = 0;
                MainSplit.Panel2Collapsed = true;

                // Cambiar tamaño minimo de la ventana.
                this.MinimumSize = new System.Drawing.Size(collapsedMinWidth, baseHeight);

                // Shrinks the form by the graph width plus the splitter. Example: width 1200,
                // panel2 500, splitter 4 gives 696.
                this.Width = this.Width - panel2WidthSaved - MainSplit.SplitterWidth;
            }
            else if (tccGraph != null)
            {
                // Mostrando
                MainSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;

                // Showing: panel1's width is read before the form grows, so the splitter can put
                // it back afterward. If tccGraph is null this branch is skipped, but the button
                // text and autoFit below still change.
                int tmpW = MainSplit.Panel1.Width;
                MainSplit.Panel2MinSize = panel2MinSize;
                MainSplit.Panel2Collapsed = false;
                // Cambiar tamaño minimo de la ventana.
                this.Width = this.Width + panel2WidthSaved + MainSplit.SplitterWidth;
                this.MinimumSize = new System.Drawing.Size(expandedMinWidth, baseHeight);

                if (!isMaximized)
                {   // Si no fue maximizado, entonces mantiene el tamaño, en caso contrario pone la separacion en medio.
                    MainSplit.SplitterDistance = tmpW;
                }
                else if (isMaximized)
                {
                    // When maximized with no saved splitter position and a window state change
                    // since the last toggle, the splitter goes to half the form width (1600 gives
                    // 800). Otherwise the saved offset is reused.
                    if (savedScrollOffset == 0 && previousWindowState != WindowState)
                    {
                        MainSplit.SplitterDistance = Size.Width / 2;
                    }
                    else
                    {
                        MainSplit.SplitterDistance = savedScrollOffset;
                    }
                }

                ((ValueFormatter)tccGraph).SetPlotSize(graphPanel.Size);
            }
            // The button label, autoFit and previousWindowState are updated whether or not the
            // layout branch ran.
            OkButton.Text = show ? hidePanelText : showPanelText;
            autoFit = show;
            previousWindowState = WindowState;
        }

        /// <summary>
        /// Remembers the normal-window width, realigns the current grid row after a window state
        /// change and keeps the splitter position while maximized.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            // Only non-maximized widths are saved, so ExitMaximizedMode and the hide path restore
            // the last normal width.
            if (!isMaximized)
            {
                formWidthSaved = this.Width;
            }
            base.OnSizeChanged(e);

            // When the window state changed, the grid scrolls so the current row is at the top.
            // Row 0 is skipped.
            if (previousWindowState != WindowState)
            {

                GridGroupingControl grid = this.GetSelectedGrid();
                int rowIndex = grid.TableControl.CurrentCell.RowIndex;
                if (rowIndex > 0)
                {
                    grid.TableControl.TopRowIndex = rowIndex;
                }
            }

            // While maximized a saved splitter offset takes priority. Without one, an expanded
            // graph gets half the form width.
            if (isMaximized && savedScrollOffset != 0)
            {
                MainSplit.SplitterDistance = savedScrollOffset;
            }
            else if (isMaximized && autoFit)
            {
                MainSplit.SplitterDistance = Size.Width / 2;
            }

            // Header labels are laid out again only outside analysis mode.
            if (!hasEvaluationGraph)
            {
                LayoutHeaderLabels();
            }
        }

        /// <summary>
        /// These handlers run before base.WndProc, so the form has not yet changed state and
        /// EnterMaximizedMode still reads the normal-size panel width.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Intercepta mensajes para detectar cuando la ventana es maximizada o restaurada.
            if (m.Msg == 0x112  /*WM_SYSCOMMAND */)
            {
                if (m.WParam == (IntPtr)0xF030 /*SC_MAXIMIZE*/)
                {

                    EnterMaximizedMode();
                }
                else if (m.WParam == (IntPtr)0xF120 /*SC_RESTORE*/)
                {

                    ExitMaximizedMode();
                }
                else
                {
                    // Other system commands, such as minimize, only record the current state.
                    previousWindowState = WindowState;
                }
            }
            else if (m.Msg == 0x00A3 /*WM_NCLBUTTONDBLCLK*/)
            {
                // A double click on the title bar toggles maximize, so the same save and restore
                // steps run as for the system menu commands.
                if (WindowState == System.Windows.Forms.FormWindowState.Normal)
                {

                    EnterMaximizedMode();
                }
                else if (WindowState == System.Windows.Forms.FormWindowState.Maximized)
                {

                    ExitMaximizedMode();
                }
            }
            
            base.WndProc(ref m);
        }

        /// <summary>
        /// Se va a maximizar la ventana; guarda el ancho del panel que visualiza los datos.
        /// </summary>
        private void EnterMaximizedMode()
        {
            isMaximized = true;

            panel1WidthSaved = MainSplit.Panel1.Width;
            // Recorded as Normal so that OnSizeChanged, after the resize, sees a state change and
            // scrolls the current row into view.
            previousWindowState = System.Windows.Forms.FormWindowState.Normal;
        }

        /// <summary>
        /// Restores the pre-maximize layout. With the graph hidden only the form width comes back.
        /// With it shown, the splitter position is saved for the next maximize and the minimum size
        /// is recomputed.
        /// </summary>
        private void ExitMaximizedMode()
        {
            isMaximized = false;

            if (!autoFit)
            {

                MainSplit.FixedPanel = System.Windows.Forms.FixedPanel.None;

                this.Width = formWidthSaved;
            }
            else
            {

                MainSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
                // Saved before the width change so the next maximize, or hiding the panel, can
                // restore the maximized splitter position.
                savedScrollOffset = MainSplit.SplitterDistance;

                this.Width = formWidthSaved;

                // Puts panel1 back to its width from before the maximize.
                MainSplit.SplitterDistance = panel1WidthSaved;


                // Minimum width is the larger of panel1 plus the smallest graph plus the splitter,
                // and expandedMinWidth. Example: 700 + 300 + 4 = 1004, which beats 900. The plot
                // is sized to the same width and baseHeight.
                int divWidth = panel1WidthSaved + panel2MinSize + MainSplit.SplitterWidth;
                bool useDivSize = divWidth > expandedMinWidth;

                this.MinimumSize = new System.Drawing.Size(((useDivSize) ? (divWidth) : (expandedMinWidth)), baseHeight);
                ((ValueFormatter)tccGraph).SetPlotSize(new System.Drawing.Size(((useDivSize) ? (divWidth) : (expandedMinWidth)), baseHeight));
            }
            // Marked as Maximized so the next OnSizeChanged sees a state change.
            previousWindowState = System.Windows.Forms.FormWindowState.Maximized;
        }


        /// <summary>
        /// Al hacer clic en la columna del identificador se visualizan las curvas del elemento;
        /// en las celdas editables se abre la ventana de edicion de propiedades del elemento.
        /// </summary>
        private void OnCellClicked(object sender, GridTableControlCellClickEventArgs e)
        {
            // Does nothing outside analysis mode. PruneGraphElements runs before any curves are
            // loaded for the click.
            if (!hasEvaluationGraph) return;

            this.PruneGraphElements();

            GridGroupingControl grid = sender as GridGroupingControl;
            // Only column 1 from row 2 down loads curves, and the clicked row index selects the
            // display element directly.
            int firstColumnIndex = 1;
            int lastColumnIndex = 1;
            int firstRowIndex = 2;

            if (((GridCellCancelEventArgs)e.Inner).ColIndex >= firstColumnIndex &&
                ((GridCellCancelEventArgs)e.Inner).ColIndex <= lastColumnIndex &&
                ((GridCellCancelEventArgs)e.Inner).RowIndex >= firstRowIndex)
            {
                Element element = grid.Table.DisplayElements[((GridCellCancelEventArgs)e.Inner).RowIndex];
                if (Element.IsRecord(element))
                {
                    Record record = element.GetRecord();
                    string dbid = record.GetValue("ID").ToString();
                    this.LoadCurvesForElement(dbid, true);
                }
                // The curves load even while the panel is hidden, then the panel is shown.
                if (!autoFit)
                {
                    SetPanelExpanded(true);
                }
            }

            // A second, independent check: clickable cells highlight their zones. If an ID comes
            // back and no host editor is open, the matching graph element's property editor opens.
            // Both blocks can run on one click.
            if (IsClickableCell(gridTableNames[grid], ((GridCellCancelEventArgs)e.Inner).ColIndex, ((GridCellCancelEventArgs)e.Inner).RowIndex) && tccGraph != null)
            {
                DBID dbId = HighlightSelectedZones(grid, e);
                if (dbId != null &&
                    !tccGraph.IsHostEditorOpen())
                {
                    CGraphElement graphElement = tccGraph.GetElementByDBID(dbId);
                    if (graphElement != null)
                    {
                        graphElement.OnEditProperties();
                    }
                }
            }
        }

        /// <summary>
        /// Elemento seleccionado en la tabla por el usuario.
        /// Funcion Heredadora de la funcion interna sin el ultimo parametro
        /// </summary>
        /// <param name="element">Registro que representa el elemento.</param>
        /// <param name="shiftCurves">True indica que se debe hacer shift a las curvas</param>
        /// <param name="showCurve">True indica que debe calcular y visualizar la curva en el grafico</param>
        private void ApplyElementSelection(Element element, bool shiftCurves, bool showCurve)
        {
            // Zone-based or curve-based selection with the graph cache cleared and no replacement
            // downstream list.
            this.ApplyElementSelectionOptions(element, shiftCurves, showCurve, true);
        }

        /// <summary>
        /// Elemento seleccionado en la tabla por el usuario.
        /// Funcion Heredadora del a funcion interna sin los dos ultimos parametros.
        /// </summary>
        /// <param name="element">Registro que representa el elemento.</param>
        /// <param name="shiftCurves">True indica que se debe hacer shift a las curvas</param>
        /// <param name="showCurve">True indica que debe calcular y visualizar la curva en el grafico</param>
        private void ApplyElementSelectionOptions(Element element, bool shiftCurves, bool showCurve, bool clearCache)
        {
            // Passes null for newDownstreamDBID, so the record's own DownstreamPD list is used for
            // the shift.
            this.ApplyElementSelectionFull(element, shiftCurves, showCurve, clearCache, null);
        }

        /// <summary>
        /// Splits the record's UpstreamPD text on commas and newlines and drops empty pieces.
        /// Example: "P1,P2\nP3" gives P1, P2, P3, and ",," gives an empty list. Spaces are not
        /// trimmed, so "P1, P2" keeps " P2".
        /// </summary>
        private List<string> GetUpstreamIds(Record record)
        {
            List<string> shiftArr = new List<string>();

            string upstreamPD = record.GetValue("UpstreamPD").ToString();
            shiftArr.AddRange(upstreamPD.Split(",\n\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries));
            return shiftArr;
        }

        /// <summary>
        /// Same split as GetUpstreamIds, applied to the DownstreamPD column.
        /// </summary>
        private List<string> GetDownstreamIds(Record record)
        {
            List<string> shiftArr = new List<string>();

            string downstreamPD = record.GetValue("DownstreamPD").ToString();
            shiftArr.AddRange(downstreamPD.Split(",\n\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries));
            return shiftArr;
        }

        /// <summary>
        /// Cambia el shift de curvas en el grafico al shift indicado en el registro.
        /// </summary>
        /// <param name="selectElement">Registro con la configuracion de shift</param>
        /// <param name="isShift">True, si se debe aplicar shift a las curvas.</param>
        private void ApplyThroughFaultShift(Element selectElement, bool isShift)
        {
            // Elements that are not records are ignored. For a record, the upstream and downstream
            // ID lists go to the graph with the isShift flag.
            if (Element.IsRecord(selectElement))
            {
                Record record = selectElement.GetRecord();
                List<string> upstreamArr = GetUpstreamIds(record);
                List<string> downstreamArr = GetDownstreamIds(record);

                List<string> shiftArr = new List<string>();
                shiftArr.AddRange(upstreamArr);
                shiftArr.AddRange(downstreamArr);

                List<CGraphElement> shiftElements = new List<CGraphElement>();
                foreach (string shiftCurveId in shiftArr)
                {
                    shiftElements.Add(GraphSource.c(shiftCurveId));
                }

                tccGraph.SetAutoStarThroughFaultShift(upstreamArr, downstreamArr, isShift);
            }
        }

        /// <summary>
        /// Sets the graph's plotting kV from the record's RefkV column. If the text does not parse
        /// as a float in the current culture the graph keeps its previous kV, and nothing happens
        /// while the graph does not exist.
        /// </summary>
        private void ApplyReferenceKv(Record record)
        {
            if (tccGraph != null)
            {
                string refKVString = record.GetValue("RefkV").ToString();
                float refKV = CGraphElement.UnknownValue;
                if (float.TryParse(refKVString, out refKV))
                {
                    tccGraph.AutoStarPlotkV = refKV;
                }
            }
        }

        /// <summary>
        /// Selecciona el registro de falla para este equipo
        /// </summary>
        /// <param name="element">Registro que contiene la informacion</param>
        /// <param name="shiftCurves">True, indica que se debe hacer shift a las curvas.</param>
        /// <param name="showCurve">True, indica que las curvas del grafico deben recalcularse y mostrarse. False indica que se muestran las curvas de la zona.</param>
        private void ApplyElementSelectionFull(Element element, bool shiftCurves, bool showCurve, bool clearCache, List<string> newDownstreamDBID)
        {
            // Loads curves for a fault record. In curve mode (showCurve) it loads the combined
            // upstream and downstream elements. In zone mode it loads the element list stored
            // under the record's ZoneID. Either way the through-fault shift is set afterward.
            if (!hasEvaluationGraph) return;

            // The graph is created on first use, so every tccGraph call below has an instance.
            EnsureGraph();

            if (Element.IsRecord(element))
            {
                Record record = element.GetRecord();
                LoadGraphProperties(showCurve);
                bool hasSavedGraphProperties = tccGraph.HasSavedGraphProperties();  // Antes de cargar por primera vez una grafica (controlando desde este formulario) 
                // si hay propiedades previas entonces no se permite hacer auto zoom.

                this.ApplyReferenceKv(record);

                List<string> upstreamArr = GetUpstreamIds(record);
                List<string> downstreamArr = GetDownstreamIds(record);

                // Stays false if nothing loads, which also stops UpdateAfterLoad from using saved
                // properties.
                bool returnValue = false;
                if (showCurve)
                {
                    List<string> shiftArr = new List<string>();
                    shiftArr.AddRange(upstreamArr);
                    shiftArr.AddRange(downstreamArr);


                    List<CGraphElement> shiftElements = new List<CGraphElement>();
                    foreach (string shiftCurveId in shiftArr)
                    {
                        shiftElements.Add(GraphSource.c(shiftCurveId));
                    }

                    // Upstream and downstream names are integrated inside LoadGraph only when
                    // shiftCurves is true.
                    returnValue = this.LoadGraph(shiftElements, upstreamArr, downstreamArr, shiftCurves, clearCache);

                    // Cuando en el parametro entran elementos nuevos es porque el calculo de falla solo actualiza
                    // una parte de los elementos y el resto esta en la variable newDownstreamDBID
                    // por eso ambas variables afectan el shift.
                    if (newDownstreamDBID != null)
                    {
                        downstreamArr = newDownstreamDBID;
                    }
                    tccGraph.SetAutoStarThroughFaultShift(upstreamArr, downstreamArr, showCurve);
                }
                else
                {
                    string stringID = record.GetValue("ZoneID").ToString();

                    // A ZoneID with no entry in ElementsByFault loads nothing and skips the shift,
                    // leaving only UpdateAfterLoad.
                    if (ElementsByFault.ContainsKey(stringID))
                    {
                        if (tccGraph != null)
                        {
                            // Curve visibility follows integrationToggled and is applied both
                            // before and after the load.
                            tccGraph.SetCurveVisibilty(stringID, integrationToggled);
                        }

                        returnValue = this.LoadGraph(ElementsByFault[stringID], null, null, false, clearCache);

                        // In coordination-only mode the record's FaultType text selects the fault
                        // type.
                        if (isCoordinationOnly)
                        {
                            string faultType = record.GetValue("FaultType").ToString();
                            this.SetFaultTypeByName(faultType);
                        }

                        if (newDownstreamDBID != null)
                        {
                            downstreamArr = newDownstreamDBID;
                        }

                        tccGraph.SetCurveVisibilty(stringID, integrationToggled);

                        tccGraph.Invalidate();

                        // When shifting, each element group stored for the zone is integrated as
                        // one unit.
                        if (shiftCurves && ElementGroups.ContainsKey(stringID))
                        {
                            List<List<CGraphElement>> elementsForLocks = ElementGroups[stringID];
                            foreach (List<CGraphElement> elementListForLocks in elementsForLocks)
                            {
                                tccGraph.IntegrateCurvesByElementList(elementListForLocks);
                            }
                        }

                        tccGraph.SetAutoStarThroughFaultShift(upstreamArr, downstreamArr, showCurve);
                    }
                }

                // Saved graph properties are honoured only if they existed before this load and
                // the load succeeded.
                tccGraph.UpdateAfterLoad(hasSavedGraphProperties && returnValue);
            }
        }

        /// <summary>
        /// Maps the selected tab page to its table enum. Any other tab, or none, falls back to
        /// General.
        /// </summary>
        private LorraTix.AutoStarReportTableNames GetSelectedReportTable()
        {
            System.Windows.Forms.TabPage selectedTab = reportTabs.SelectedTab;
            if (selectedTab == BusTab)
            {
                return AutoStarReportTableNames.Bus;
            }
            else if (selectedTab == CableLineTab)
            {
                return AutoStarReportTableNames.CableLine;
            }
            else if (selectedTab == CoordinationTab)
            {
                return AutoStarReportTableNames.Coordination;
            }
            else if (selectedTab == GeneralTab)
            {
                return AutoStarReportTableNames.General;
            }
            else if (selectedTab == GeneratorTab)
            {
                return AutoStarReportTableNames.Generator;
            }
            else if (selectedTab == LoadTab)
            {
                return AutoStarReportTableNames.Load;
            }
            else if (selectedTab == MotorTab)
            {
                return AutoStarReportTableNames.Motor;
            }
            else if (selectedTab == TransformerTab)
            {
                return AutoStarReportTableNames.Transformer;
            }
            return AutoStarReportTableNames.General;
        }

        /// <summary>
        /// Configura las curvas para la grafica de falla.
        /// </summary>
        /// <param name="graphElements"></param>
        /// <param name="upstreamCurveNames"></param>
        /// <param name="downstreamCurveNames"></param>
        /// <param name="shiftCurves">True, indica que se debe hacer shift a las curvas</param>
        /// <param name="clearCache">True, indica que la cache de la grafica debe limpiarse.</param>
        /// <returns>True si fueron cargadas las curvas. False en caso contrario.</returns>
        private bool LoadGraph(List<CGraphElement> graphElements, List<string> upstreamCurveNames, List<string> downstreamCurveNames, bool shiftCurves, bool clearCache)
        {
            // Returns true only when LoadGraphData accepts the elements in analysis mode.
            // LoadPending is cleared in every case, even when nothing loads.
            bool hadDataLoaded = false;
            if (hasEvaluationGraph)
            {
                TabPage tabPage = reportTabs.SelectedTab;
                
            
                // The form's current faultType is copied to the graph before the data loads.
                tccGraph.FaultType = faultType;
                if (tccGraph.LoadGraphData(graphElements, false, this.GetSelectedReportTable(), true))
                {
                    // Upstream and downstream names are integrated in two separate calls, and only
                    // after a successful load with shifting requested. Null lists are skipped.
                    if (shiftCurves && upstreamCurveNames != null)
                    {
                        tccGraph.IntegrateCurvesByName( upstreamCurveNames );    
                    }
                    if (shiftCurves && downstreamCurveNames != null)
                    {
                        tccGraph.IntegrateCurvesByName( downstreamCurveNames );
                    }
                    hadDataLoaded = true;
                }
                
                graphPanel.Invalidate();
            }

            LoadPending = false;
            return hadDataLoaded;
        }
      

        /// <summary>
        /// Creates the graph once, anchors it top-left, adds it to graphPanel and sizes its plot to
        /// the panel. Later calls reuse it until SetReportActive(false) clears the reference.
        /// </summary>
        private void EnsureGraph()
        {
            if (tccGraph == null)
            {
            tccGraph = new LorraTix.AutoStarTCCGraph(GraphSource, this);
            
            tccGraph.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            graphPanel.Controls.Add( tccGraph );

            ((ValueFormatter)tccGraph).SetPlotSize(graphPanel.Size);
            }
        }

        /// <summary>
        /// Copies the coordination-range flag from GraphSource to the graph. The graph must already
        /// exist.
        /// </summary>
        protected void RefreshGraphState()
        {
            tccGraph.SetShowCoordinationRanges(GraphSource.ShowsCoordinationRanges());
        }

        /// <summary>
        /// Actualiza el grafico con los datos seleccionados
        /// </summary>
        private void LoadCurvesForElement(string dBID, bool updateTable)
        {
            // Loads the curves for one element ID with the Phase fault type. There are two
            // sources: the category list named through DisplayNames when integration is on, or the
            // per-table list otherwise. After that, transformer sides or the record's reference kV
            // are applied.
            if (hasEvaluationGraph)
            {
                EnsureGraph();

                
                LoadGraphProperties(false);
                RefreshGraphState();

                // Read before the load, the same way ApplyElementSelectionFull does, so
                // UpdateAfterLoad sees whether properties existed beforehand.
                bool hadSavedGraphProperties = tccGraph.HasSavedGraphProperties();


                tccGraph.FaultType = LorraTix.CoordinationFaultEnum.Phase;

                if (integrationToggled && DisplayNames.ContainsKey(dBID))
                {
                    HashSet<string> shiftElemets = new HashSet<string>();
                    string zoneElementsID = DisplayNames[dBID];  // Id que mapea a la lista de elementos de las curvas.
                  
                        if (ElementsByCategory.ContainsKey( zoneElementsID ) )
                        {
                            foreach (CGraphElement graphElement in ElementsByCategory[zoneElementsID])
                            {
                                Dictionary<string, float> maxThroughFAults = null;
                                ValuesByDevice.TryGetValue(graphElement.DBID, out maxThroughFAults);
                                if (maxThroughFAults != null)
                                {
                                    float maxThroughAmps = 0;

                                    // Takes the first DisplayNames key, in dictionary enumeration
                                    // order, that has a through-fault current for this device. If
                                    // no key matches, the last failed TryGetValue leaves
                                    // maxThroughAmps at 0.
                                    foreach (string dbID in DisplayNames.Keys)  
                                    {
                                        if (maxThroughFAults.TryGetValue(dbID, out maxThroughAmps))
                                        {
                                            break;
                                        }
                                    }

                                    graphElement.MaxThroughFaultAmps = maxThroughAmps;
                                }
                            }
                            
                            // After a successful load, previous integration is cleared and only
                            // the clicked ID's curve is made visible. Curves are not integrated in
                            // this mode.
                            if (tccGraph.LoadGraphData(ElementsByCategory[zoneElementsID], true, this.GetSelectedReportTable(), updateTable))
                            {
                                tccGraph.ClearIntegratedData();
                                tccGraph.SetCurveVisibilty( dBID, true );
                            }
                        }
                    
                }
                else if (ElementsByTable.ContainsKey(dBID))
                {
                    // Each device gets its through-fault current for this ID. Devices with no
                    // entry in ValuesByDevice keep their current value.
                    List<CGraphElement> graphElements = ElementsByTable[dBID];
                    foreach (CGraphElement graphElement in graphElements)
                    {
                        Dictionary<string, float> maxThroughFAultsCurrents = null;
                        ValuesByDevice.TryGetValue(graphElement.DBID, out maxThroughFAultsCurrents);
                        if (maxThroughFAultsCurrents != null)
                        {
                            float maxThroughAmps = float.MaxValue;
                            maxThroughFAultsCurrents.TryGetValue(dBID, out maxThroughAmps);
                            graphElement.MaxThroughFaultAmps = maxThroughAmps;
                        }
                    }

                    // After loading, curves are integrated in groups: the zone list, the bus list
                    // and one list per load ID in IdSetsByKey.
                    if (tccGraph.LoadGraphData(graphElements, true, this.GetSelectedReportTable(), updateTable))
                    {
                        if (ElementsByZone.ContainsKey(dBID))
                        {
                            tccGraph.IntegrateCurvesByElementList(ElementsByZone[dBID]);
                        }

                        if (ElementsByBus.ContainsKey(dBID))
                        {
                            tccGraph.IntegrateCurvesByElementList(ElementsByBus[dBID]);
                        }

                        if (IdSetsByKey.ContainsKey(dBID))
                        {
                            foreach (string id in IdSetsByKey[dBID])
                            {
                                tccGraph.IntegrateCurvesByElementList(ElementsByLoad[id]);
                            }
                        }

                        tccGraph.SetCurveVisibilty(dBID, true);
                    }
                }

                

                GridGroupingControl grid = this.GetSelectedGrid();
                // The General grid gets no per-record adjustment, and a null grid (no tab
                // selected) is skipped.
                if (grid != null && grid != GeneralGrid)
                {
                    if (grid == TransformerGrid)
                    {
                        if (TransformerGrid.Table.CurrentRecord != null)
                        {
                            string transformerId = TransformerGrid.Table.CurrentRecord.GetValue("ID").ToString();
                            bool isTransformerZone = false;
                            // A transformer marked as a zone in xfmrZones has its curve shift
                            // turned off.
                            if (ZoneEvaluationVisitor.xfmrZones.ContainsKey(transformerId))
                            {
                                isTransformerZone = ZoneEvaluationVisitor.xfmrZones[transformerId];
                            }

                            CTransformer transformer = tccGraph.GetGraphElement(transformerId) as CTransformer;
                            if (transformer != null)
                            {
                                if (isTransformerZone)
                                {
                                    transformer.CurveShift = false;
                                }

                                if (DamageSideByName.ContainsKey(transformerId))
                                {
                                    // The Location text is reduced to the part after "(Fault On:"
                                    // and before "-", then parsed as a TransformerDamageSide name.
                                    // Enum.Parse throws if the text is not a member name.
                                    string location = TransformerGrid.Table.CurrentRecord.GetValue("Location").ToString();
                                    location = ExtractElementId(location);
                                    TransformerDamageSide faultSide = (TransformerDamageSide)Enum.Parse(typeof(TransformerDamageSide), location);
                                    TransformerDamageSide protectionSide = DamageSideByName[transformerId];
                                    // When the fault side and the protection side match, one
                                    // connection call covers both. Otherwise each side is set on
                                    // its own before the reference is synced.
                                    if (faultSide == protectionSide)
                                    {
                                        transformer.SetConnection(protectionSide);
                                    }
                                    else
                                    {
                                        transformer.ProtectionSide = protectionSide;
                                        transformer.FaultSide = faultSide;
                                    }
                                    transformer.SyncAutoStarReference();
                                }
                                transformer.OnLayoutChanged();
                            }
                        }
                    }
                    else
                    {
                        Element element = this.GetCurrentElement();
                                        
                        if (Element.IsRecord(element))
                        {                                    
                            Record record = element.GetRecord();
                            this.ApplyReferenceKv(record);                        
                        }
                    }
                }

                // UpdateAfterLoad gets the flag captured before the load, not the load result as
                // in ApplyElementSelectionFull.
                tccGraph.UpdateAfterLoad(hadSavedGraphProperties);

                graphPanel.Invalidate();
                LoadPending = false;
            }
        }

        // Obtiene el texto que sigue a la cadena "(Fault On:" (sin el caracter final) y de este la subcadena anterior a "-"; 
        // en caso de que el valor no tenga las subcadenas se retorna directamente el valor de la cadena recibida.
        private static string ExtractElementId(string value)
        {
            // The start offset of 11 is the 10-character marker plus one following character, and
            // the length also drops the last character. Example: "Feed1 (Fault On: ABC-2)" has the
            // marker at 6, so the result is Substring(17, 5) = "ABC-2", and the dash cut gives
            // "ABC". A marker too close to the end of the string makes Substring throw.
            const string faultOn = "(Fault On:";
            const string dashBut = "-";
            int faultOnLocation = value.IndexOf(faultOn);
            if (faultOnLocation != -1)
            {
                value = value.Substring(faultOnLocation + 11, value.Length - 11 - faultOnLocation - 1).Trim();
            }
            int dashButLocation = value.IndexOf(dashBut);
            if (dashButLocation != -1)
            {
                value = value.Substring(0, dashButLocation).Trim();
            }

            return value;
        }

        // Obtiene la subcadena anterior a la cadena "(Fault On:" en caso de que el valor no tenga la subcadenas se retorna directamente el valor de la cadena
        // recibida.
        private static string StripFaultSuffix(string value)
        {
            // Example: "Feed1-A (Fault On: X)" becomes "Feed1-A". A string without the marker
            // comes back unchanged.
            const string faultOn = "(Fault On:";
            int faultOnLocation = value.IndexOf(faultOn);
            if (faultOnLocation != -1)
            {
                value = value.Substring(0, faultOnLocation).Trim();
            }
            return value;
        }

        // Obtiene la subcadena anterior a la cadena "(Fault On:" y de esta la anterior a "-"; en caso de que el valor no tenga las subcadenas 
        // se retorna directamente el valor de la cadena recibida.
        private static string ExtractBaseName(string value)
        {
            // Example: "Feed1-A (Fault On: X)" first becomes "Feed1-A" and then "Feed1". The dash
            // cut also applies when there is no marker.
            const string faultOn = "(Fault On:";
            const string dashBut = "-";
            int faultOnLocation = value.IndexOf(faultOn);
            if (faultOnLocation != -1)
            {
                value = value.Substring(0, faultOnLocation).Trim();
            }
            int dashButLocation = value.IndexOf(dashBut);
            if (dashButLocation != -1)
            {
                value = value.Substring(0, dashButLocation).Trim();
            }
            return value;
        }

        /// <summary>
        /// Control central del plugin, por medio de el se accede a los resultados y estudios.
        /// </summary>
        public ValueFormatter GetModel()
        {
            return GraphSource;
        }

        public void SetModel(ValueFormatter value)
        {
            GraphSource = value;
        }

        public bool IsExpandImageShown()
        {
            // True only while ApplyButton shows the image at index 1 of its list.
            return 1 == ApplyButton.ImageIndex;
        }

        /// <summary>
        /// Indica si el reporte se muestra en modo de Analisis.
        /// </summary>
        public bool IsReportActive()
        {
            return hasEvaluationGraph;
        }

        public void SetReportActive(bool active)
        {
            // Leaving analysis mode hides the graph first, while its layout fields are still
            // valid, and then drops the graph and source references. Entering analysis mode only
            // sets the flag.
            if (!active && hasEvaluationGraph)
            {
                if (autoFit)
                {
                    SetPanelExpanded(false);
                }

                GraphSource = null;
                tccGraph = null;

                Text = ResourceText.GetText("LordelinGr_Star_Auto_Evaluation_Analysis_Viewer");
                MainSplitter.Panel1.Visible = true;
                MainSplitter.Panel1Collapsed = false;

                // Anchoring is cleared while the tabs move to lastLocation so that resizing does
                // not stretch them. The height then drops by the gap above the tabs (a Y of 120
                // over a panel at 0 removes 120) before full anchoring comes back.
                reportTabs.Anchor = AnchorStyles.None;
                reportTabs.Location = lastLocation;
                Point loc = reportTabs.Location;

                int yDistance = loc.Y - MainSplitter.Panel1.Location.Y;

                reportTabs.Height -= yDistance;

                reportTabs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                // Header labels are filled from the Header result table, which must exist and be a
                // HeaderTable.
                HeaderTable header = resultTables[AutoStarReportTableNames.Header] as HeaderTable;

                studyCaseLabel.Text = string.Format(studyCaseFormat, header.m_StudyCase);
                LoadLabel.Text = string.Format(ruleNameFormat, header.m_Rulename);
                revisionLabel.Text = string.Format(revisionFormat, header.m_Revision);
                methodLabel.Text = string.Format(methodFormat, header.m_Method);
                configurationLabel.Text = string.Format(configurationFormat, header.m_Configuration);
                evaluationLabel.Text = string.Format(evaluationFormat, header.m_Evaluation);

                DateTime dateFromHeader = DateTime.Now;
                string date = string.Empty;
                // The date label shows a formatted date only when the header text parses.
                // Otherwise it shows the format with an empty value.
                if (DateTime.TryParse( header.Date, out dateFromHeader) )
                {
                    date = GetElementLookup().GetFormatedDateString(dateFromHeader);
                }
                dateLabel.Text = string.Format(dateFormat, date);


                OkButton.Enabled = false;
            }
            hasEvaluationGraph = active;
        }

        public bool IsRefreshing()
        {
            return isRefreshing;
        }

        public void SetRefreshing(bool value)
        {
            isRefreshing = value;
        }

        private void OnGraphLayoutChanged(object sender, LayoutEventArgs e)
        {
            // Repaints the graph on layout changes only while the panel is shown.
            if (autoFit)
            {
                if (tccGraph != null)
                {
                    tccGraph.Invalidate();
                }
            }
        }

        private void OnZoomWindowClicked(object sender, System.EventArgs e)
        {
            if (tccGraph != null)
            {
                // A state of 0 means the zoom window is inactive. The click starts or cancels it,
                // and PrintButton's checked state mirrors the result.
                if (tccGraph.ZoomWindowState == 0)
                {
                    tccGraph.StartZoomWindow();
                    PrintButton.Checked = true;
                }
                else
                {
                    tccGraph.CancelZoomWindow();
                    PrintButton.Checked = false;
                }
            }
        }

        private void OnRangeClicked(object sender, System.EventArgs e)
        {
            // The graph's and the source's flags are each inverted on their own, and the button
            // icon follows the graph's flag. tccGraph must be non-null here because no check is
            // made.
            tccGraph.SetShowCoordinationRanges(!tccGraph.ShowsCoordinationRanges());
            GraphSource.SetShowCoordinationRanges(!GraphSource.ShowsCoordinationRanges());
            if (tccGraph.ShowsCoordinationRanges())
            {
                ExportButton.Image = ToolImages.Images["RangeOn"];
                ExportButton.Checked = true;
            }
            else
            {
                ExportButton.Image = ToolImages.Images["RangeOff"];
                ExportButton.Checked = false;
            }
        }

        private void OnTimeDifferenceClicked(object sender, System.EventArgs e)
        {
            if (tccGraph != null)
            {
                // Same toggle pattern as the zoom window: state 0 starts the time-difference tool,
                // and RefreshButton's check mirrors it.
                if (tccGraph.TimeDifferenceState == 0)
                {
                    tccGraph.StartTimeDifference();
                    RefreshButton.Checked = true;
                }
                else
                {
                    tccGraph.CancelTimeDifference();
                    RefreshButton.Checked = false;
                }
            }
        }

        private void OnCrosshairClicked(object sender, System.EventArgs e)
        {
            if (tccGraph != null)
            {
                // State 0 starts the crosshair cursor, any other value cancels it, and
                // SettingsButton's check mirrors the result.
                if (tccGraph.CrosshairCursorState == 0)
                {
                    tccGraph.StartCrosshairCursor();
                    SettingsButton.Checked = true;
                }
                else
                {
                    tccGraph.CancelCrosshairCursor();
                    SettingsButton.Checked = false;
                }
            }
        }

        private void OnGraphKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (tccGraph != null)
            {
                // Keys are forwarded to the graph only while the crosshair or the time-difference
                // tool is active.
                if (0 < tccGraph.CrosshairCursorState || 0 < tccGraph.TimeDifferenceState)
                {
                    tccGraph.CTCCGraph_KeyDown(sender, e);
                }
            }
        }

        /// <summary>
        /// Depura los resultados para ordenar el orden de visualizacion de las curvas.
        /// </summary>
        protected void BuildZoneOrder()
        {     
            // Ajustando el orden de visualizacion de las zonas de proteccion
            RowCounts.Clear();

            // Only the General table is used. It is sorted first, so each zone's entry in
            // RowCounts comes from its first row in sorted order. Later rows for the same zone are
            // skipped, and zones whose report table index is -1 get no entry.
            foreach (LorraTix.AutoStarReportTableNames tableName in resultTables.Keys)
            {
                if (tableName == AutoStarReportTableNames.General)
                {
                    GeneralTable generalTable = resultTables[tableName] as GeneralTable;
                    if (generalTable != null)
                    {
                        generalTable.Sort();
                        foreach (GeneralResult result in generalTable)
                        {
                            string zoneID = result.ZoneID;
                            if (!RowCounts.ContainsKey(zoneID))
                            {
                                int zoneNumber = FindReportTableIndex(zoneID);
                                if (zoneNumber != -1)
                                {
                                    RowCounts.Add(zoneID, zoneNumber);
                                }
                            }
                        }
                    }
                }
            }
        }
	}
}

/*
 * Hosts the settings page for animated flow symbols: scaling radios and track bars for spacing,
 * size and speed, symbol and train style choices, five color buttons, a live preview panel and a
 * grouping grid of layer rows. The owner calls Initialize first, which stores the theme handler
 * and page standard, builds the grid and starts the animation timer. LoadDynamicFlowDataSet then
 * pushes a settings record into the controls, and GetDynamicFlowDataSet reads them back, with 0
 * standing for a flow-dependent value. Each timer tick shifts m_left and repaints the preview,
 * whose paint handler draws symbols from the current control values. Most control changes ask the
 * theme handler to apply the theme unless it reports an internal change, and entering a control
 * asks it to handle the default theme.
 */
namespace IxteTia
{
    using System;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms.Grid.Grouping;
    using Syncfusion.Grouping;
    using Syncfusion.Windows.Forms.Grid;
    using QuadeVex;
    using System.ComponentModel;
    using System.Drawing.Text;

    /// <summary>
    /// Class for the dynamic flows page.
    /// </summary>
    public class PageDynamicFlow : UserControl
    {
        #region Private Members

        /// <summary>
        /// Position of the symbols on the preview panel.
        /// </summary>
        private int m_left = 0;

        /// <summary>
        /// Supplies the read-only state, the internal-change flag and theme application. It is set
        /// by Initialize and dereferenced without a null check by the change handlers, so
        /// Initialize must run before any control value changes after construction.
        /// </summary>
        private IThemeHandler m_themeHandler;
        /// <summary>
        /// Supplies the grid click and value-changed handlers and the row copy used by
        /// UpdateGridGrouping. It must be assigned before SetupResultsGrid subscribes those
        /// handlers.
        /// </summary>
        private PageStandard m_pageStandard;

        #endregion Private Members

        #region Components

        /// <summary>
        /// Outer panel holding every other control; ParentSizeChanged recenters it horizontally
        /// inside the tab page.
        /// </summary>
        private System.Windows.Forms.Panel panelDynamicFlow;
        /// <summary>
        /// Drives the preview animation. Initialize starts it at 500 ms, and each tick may reset
        /// the interval from the speed settings.
        /// </summary>
        private System.Windows.Forms.Timer timerAnimation;
        private System.Windows.Forms.GroupBox groupBoxScaling;
        private System.Windows.Forms.RadioButton radioFlowDependSpeed;
        private System.Windows.Forms.RadioButton radioFixedSpeed;
        /// <summary>
        /// Speed value from 1 up to the track bar's maximum. When fixed speed is selected, a higher
        /// value gives a shorter timer interval.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarSpeed;
        /// <summary>
        /// Its value sets the offset cycle in the tick handler in every mode. In fixed spacing mode
        /// it also sets the gap between preview symbols.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarSpacing;
        private System.Windows.Forms.RadioButton radioFlowDependSpacing;
        private System.Windows.Forms.RadioButton radioFixedSpacing;
        private System.Windows.Forms.RadioButton radioFlowDependSize;
        private System.Windows.Forms.RadioButton radioFixedSize;
        /// <summary>
        /// In fixed size mode, scales the preview font; the point size is six times this value.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarSize;
        /// <summary>
        /// Drawn entirely in panelPreview_Paint and repainted on every timer tick and on each
        /// symbol style change.
        /// </summary>
        private System.Windows.Forms.Panel panelPreview;
        private System.Windows.Forms.GroupBox groupBoxSymbol;
        private System.Windows.Forms.RadioButton radioButtonArrows;
        private System.Windows.Forms.RadioButton radioButtonCircles;
        private System.Windows.Forms.RadioButton radioButtonSquares;
        private System.Windows.Forms.GroupBox groupBoxTrain;
        private System.Windows.Forms.RadioButton radioButtonTrain1;
        private System.Windows.Forms.RadioButton radioButtonTrain2;
        private System.Windows.Forms.RadioButton radioButtonTrain3;
        private System.Windows.Forms.GroupBox groupBoxColor;
        private System.Windows.Forms.Label labelDynamicFlowPF;
        /// <summary>
        /// Starts disabled and hidden. UpdateReadOnly and LoadDynamicFlowDataSet still set its
        /// state and color, and GetDynamicFlowDataSet reads its color like the other four.
        /// </summary>
        private Syncfusion.Windows.Forms.ColorPickerButton colorDynamicFlowPF;
        private System.Windows.Forms.Label labelDynamicFlowMVA;
        private Syncfusion.Windows.Forms.ColorPickerButton colorDynamicFlowMVA;
        private System.Windows.Forms.Label labelDynamicFlowAmps;
        private Syncfusion.Windows.Forms.ColorPickerButton colorDynamicFlowAmps;
        private System.Windows.Forms.Label labelDynamicFlowMvar;
        private Syncfusion.Windows.Forms.ColorPickerButton colorDynamicFLowMVar;
        private System.Windows.Forms.Label labelDynamicFlowMW;
        private Syncfusion.Windows.Forms.ColorPickerButton colorDynamicFlowMW;
        /// <summary>
        /// Shows layer rows copied in UpdateGridGrouping; its data source is the DataTable built in
        /// SetupResultsGrid.
        /// </summary>
        private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl gridGroupingResults;
        private System.Windows.Forms.GroupBox groupBoxGISResults;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private IContainer components;
        /// <summary>
        /// Lock column images. Index 0 is the unlocked image and index 1 the locked one, matching
        /// the choice made in the cell style handler.
        /// </summary>
        private ImageList imageListLock;
        #endregion Components

        #region Constructors

        /// <summary>
        /// Construct the dynamic flow page.
        /// </summary>
        public PageDynamicFlow()
        {
            // Only creates and lays out the controls. The grid has no data source and the timer is
            // not started until Initialize is called.
            this.InitializeComponent();
        }
        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Initialize the dynamic flow page.
        /// </summary>
        /// <param name="themeHandler">
        /// Theme handler contains a reference to the theme.
        /// </param>
        /// <param name="pageStandard">
        /// Page standard for layer settings.
        /// </param>
        internal void Initialize(IThemeHandler themeHandler, PageStandard pageStandard)
        {
            m_themeHandler = themeHandler;
            // Both references are stored before the grid setup below, because SetupResultsGrid
            // subscribes handlers taken from m_pageStandard and the style handler reads
            // m_themeHandler.
            m_pageStandard = pageStandard;

            //
            // Setup the GIS results grid
            //
            this.SetupResultsGrid();

            //
            // Setup the timer for the dynamic flow animation
            //
            this.timerAnimation.Interval = 500;
            // Ticks begin as soon as the page is initialized. The first tick moves the preview
            // offset and may change this interval if fixed speed is selected.
            this.timerAnimation.Start();
        }

        /// <summary>
        /// Setup the animation grid.
        /// </summary>
        private void SetupResultsGrid()
        {
            // GetAll Instead Installed Fonts
            System.Drawing.FontFamily[] Families;
            // Collects the family name of each installed font, so the Font column's combo box
            // lists the fonts available on this machine.
            InstalledFontCollection fonts = new InstalledFontCollection();
            Families = fonts.Families;
            string[] szInstalledFonts = new string[Families.Length];
            for (int i = 0; i < Families.Length; i++)
                szInstalledFonts[i] = Families[i].Name;

            //
            // Setup the dataset for the table.
            //
            DataTable tableStandard = new DataTable("GIS Results");
            // All 24 columns are created here, though 15 are hidden from view below. Hidden
            // columns still exist in each row and stay readable through the record.
            PageHelper.AddColumn(tableStandard, "PlusMinusButton", typeof(int));
            PageHelper.AddColumn(tableStandard, "Show", typeof(bool));
            PageHelper.AddColumn(tableStandard, "Layer", typeof(string));
            PageHelper.AddColumn(tableStandard, "Lock", typeof(bool));
            PageHelper.AddColumn(tableStandard, "Color", typeof(Color));
            PageHelper.AddColumn(tableStandard, "Size", typeof(float));
            PageHelper.AddColumn(tableStandard, "Type", typeof(string));
            PageHelper.AddColumn(tableStandard, "Font Size", typeof(float));
            PageHelper.AddColumn(tableStandard, "Font", typeof(string));
            PageHelper.AddColumn(tableStandard, "Char", typeof(char));
            PageHelper.AddColumn(tableStandard, "Trans.", typeof(int));
            PageHelper.AddColumn(tableStandard, "Min Zoom", typeof(int));
            PageHelper.AddColumn(tableStandard, "Max Zoom", typeof(int));
            PageHelper.AddColumn(tableStandard, "Print", typeof(bool));
            PageHelper.AddColumn(tableStandard, "Description", typeof(string));
            PageHelper.AddColumn(tableStandard, "LayerNumber", typeof(int));
            PageHelper.AddColumn(tableStandard, "Dirty", typeof(bool));
            PageHelper.AddColumn(tableStandard, "R", typeof(int));
            PageHelper.AddColumn(tableStandard, "G", typeof(int));
            PageHelper.AddColumn(tableStandard, "B", typeof(int));
            PageHelper.AddColumn(tableStandard, "Layer Group", typeof(string));
            PageHelper.AddColumn(tableStandard, "Layer SubGroup", typeof(string));
            PageHelper.AddColumn(tableStandard, "DispElem Idx", typeof(int));
            PageHelper.AddColumn(tableStandard, "DispElemType", typeof(string));

            // The table is bound before any descriptor change, because the TableDescriptor columns
            // addressed by name below are built from this table's columns.
            this.gridGroupingResults.DataSource = tableStandard;
            this.gridGroupingResults.ShowNestedPropertiesFields =
               false;

            // Removing a name from VisibleColumns only hides it. After these fifteen removals, the
            // visible columns are Show, Layer, Lock, Color, Font Size, Font, Trans., Min Zoom and
            // Print, the same nine that initColumnWidths sizes.
            this.gridGroupingResults.TableDescriptor.VisibleColumns.Remove("Layer Group");
            this.gridGroupingResults.TableDescriptor.VisibleColumns.Remove("LayerNumber");
            this.gridGroupingResults.TableDescriptor.VisibleColumns.Remove("Dirty");
            this.gridGroupingResults.TableDescriptor.VisibleColumns.Remove("R");
            this.gridGroupingResults.TableDescriptor.VisibleColumns.Remove("G");
            this.gridGroupingResults.TableDescriptor.VisibleColumns.Remove("B");
            this.gridGroupingResults.TableDescriptor.VisibleColumns.Remove("Layer SubGroup");
            this.gridGroupingResults.TableDescriptor.VisibleColumns.Remove("DispElem Idx");
            this.gridGroupingResults.TableDescriptor.VisibleColumns.Remove("DispElemType");
            this.gridGroupingResults.TableDescriptor.VisibleColumns.Remove("PlusMinusButton");
            this.gridGroupingResults.TableDescriptor.VisibleColumns.Remove("Size");
            this.gridGroupingResults.TableDescriptor.VisibleColumns.Remove("Type");
            this.gridGroupingResults.TableDescriptor.VisibleColumns.Remove("Char");
            this.gridGroupingResults.TableDescriptor.VisibleColumns.Remove("Max Zoom");
            this.gridGroupingResults.TableDescriptor.VisibleColumns.Remove("Description");

            //
            // Set grid appearance
            //
            this.gridGroupingResults.Appearance.GroupCaptionCell.Font.Bold = true;
            // Cell buttons such as drop-down arrows appear only on the current cell; enabled color
            // cells override this in the style handler.
            this.gridGroupingResults.Appearance.AnyCell.ShowButtons = GridShowButtons.ShowCurrentCell;

            this.gridGroupingResults.TableDescriptor.Appearance.AnyRecordFieldCell.HorizontalAlignment =
               GridHorizontalAlignment.Center;

            // Add cell types
            this.gridGroupingResults.TableModel.CellModels.Add("FontCellCtrl", new CustomControlCellModel(this.gridGroupingResults.TableModel.Model));

            // The Color column uses a color editor. Together with the one-point font and the style
            // handler setting the text color equal to the back color, each cell displays as a
            // plain color swatch.
            this.gridGroupingResults.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.CellType =
               GridCellTypeName.ColorEdit;
            this.gridGroupingResults.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.HorizontalAlignment =
               GridHorizontalAlignment.Right;
            this.gridGroupingResults.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.Font.Size =
               1;

            // The exclusive drop-down style limits the Font cell to the installed font names
            // gathered above.
            this.gridGroupingResults.TableDescriptor.Columns["Font"].Appearance.AnyRecordFieldCell.DropDownStyle =
               GridDropDownStyle.Exclusive;
            this.gridGroupingResults.TableDescriptor.Columns["Font"].Appearance.AnyRecordFieldCell.CellType =
               GridCellTypeName.ComboBox;
            this.gridGroupingResults.TableDescriptor.Columns["Font"].Appearance.AnyRecordFieldCell.DataSource = szInstalledFonts;

            // Font Size and Min Zoom are editable combos with suggested values from PageHelper.
            // Turning StrictValueType off relaxes the type check on values the user types.
            this.gridGroupingResults.TableDescriptor.Columns["Font Size"].Appearance.AnyRecordFieldCell.CellType =
               GridCellTypeName.ComboBox;
            this.gridGroupingResults.TableDescriptor.Columns["Font Size"].Appearance.AnyRecordFieldCell.DropDownStyle =
               GridDropDownStyle.Editable;
            this.gridGroupingResults.TableDescriptor.Columns["Font Size"].Appearance.AnyRecordFieldCell.AutoCompleteInEditMode =
               GridComboSelectionOptions.Both;
            this.gridGroupingResults.TableDescriptor.Columns["Font Size"].Appearance.AnyRecordFieldCell.DataSource =
               PageHelper.m_aryFontSize;
            this.gridGroupingResults.TableDescriptor.Columns["Font Size"].Appearance.AnyRecordFieldCell.StrictValueType =
               false;

            this.gridGroupingResults.TableDescriptor.Columns["Min Zoom"].Appearance.AnyRecordFieldCell.CellType =
               GridCellTypeName.ComboBox;
            this.gridGroupingResults.TableDescriptor.Columns["Min Zoom"].Appearance.AnyRecordFieldCell.DropDownStyle =
               GridDropDownStyle.Editable;
            this.gridGroupingResults.TableDescriptor.Columns["Min Zoom"].Appearance.AnyRecordFieldCell.AutoCompleteInEditMode =
               GridComboSelectionOptions.Both;
            this.gridGroupingResults.TableDescriptor.Columns["Min Zoom"].Appearance.AnyRecordFieldCell.DataSource =
               PageHelper.m_aryZoomLevel;
            this.gridGroupingResults.TableDescriptor.Columns["Min Zoom"].Appearance.AnyRecordFieldCell.StrictValueType =
               false;
            // Only the header text changes; code still addresses the column by its data name, Min
            // Zoom.
            this.gridGroupingResults.TableDescriptor.Columns["Min Zoom"].HeaderText = "Zoom";

            this.gridGroupingResults.TableDescriptor.Columns["Layer"].Appearance.AnyRecordFieldCell.HorizontalAlignment =
               GridHorizontalAlignment.Left;
            // Layer names are shown but cannot be edited in the grid.
            this.gridGroupingResults.TableDescriptor.Columns["Layer"].Appearance.AnyRecordFieldCell.ReadOnly =
               true;

            // The Lock column shows an image instead of its bool. The image for each cell is
            // chosen in gridGroupingResults_QueryCellStyleInfo.
            this.gridGroupingResults.TableDescriptor.Columns["Lock"].Appearance.AnyRecordFieldCell.CellType =
               GridCellTypeName.Image;
            this.gridGroupingResults.TableDescriptor.Columns["Lock"].Appearance.AnyRecordFieldCell.ImageList =
               imageListLock;

            // Transparency is edited with an up-down spinner limited to 0 through 100.
            this.gridGroupingResults.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.CellType =
               GridCellTypeName.NumericUpDown;
            this.gridGroupingResults.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.NumericUpDown.Maximum =
               100;
            this.gridGroupingResults.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.NumericUpDown.Minimum =
               0;
            this.gridGroupingResults.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.StrictValueType =
               false;

            this.gridGroupingResults.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.StrictValueType =
               false;

            //
            // Do not allow the user to rearrange the columns
            //
            this.gridGroupingResults.TableOptions.AllowDragColumns = false;

            //
            // Do not allow the user to sort the columns
            //
            this.gridGroupingResults.TableOptions.AllowSortColumns = false;

            //
            // Do not allow records to be deleted or added
            //
            this.gridGroupingResults.TableDescriptor.AllowNew = false;
            // Users cannot add or delete rows; the rows come from UpdateGridGrouping.
            this.gridGroupingResults.TableDescriptor.AllowRemove = false;

            // Existing groups are expanded now and new groups start expanded. The top-level
            // caption and row header are hidden, so the grid reads as a flat list of layer rows.
            this.gridGroupingResults.Table.ExpandAllGroups();
            this.gridGroupingResults.TopLevelGroupOptions.ShowCaption = false;
            this.gridGroupingResults.TopLevelGroupOptions.IsExpandedInitialValue = true;
            this.gridGroupingResults.ChildGroupOptions.IsExpandedInitialValue = true;
            this.gridGroupingResults.TableOptions.ShowRowHeader = false;

            this.gridGroupingResults.TableControl.SupportsTransparentBackColor = true;

            //Call the events as required.
            this.gridGroupingResults.QueryCellStyleInfo +=
               new GridTableCellStyleInfoEventHandler(this.gridGroupingResults_QueryCellStyleInfo);
            // Key presses and drop-down opening go through small wrappers in this class that pass
            // m_themeHandler on to PageHelper.
            this.gridGroupingResults.TableControlCurrentCellKeyPress +=
               new GridTableControlKeyPressEventHandler(this.gridStandardCurrentCellKeyPress);
            this.gridGroupingResults.TableControlCurrentCellShowingDropDown +=
               new GridTableControlCurrentCellShowingDropDownEventHandler(this.gridTableControlCurrentCellShowingDropDown);
            //
            // When the user is finished with the font editor, update the editing cell.
            //
            this.gridGroupingResults.TableControlCurrentCellCloseDropDown +=
               new GridTableControlPopupClosedEventHandler(PageHelper.gridStandardTableControlCurrentCellCloseDropDown);
            //
            // Update the row on click of the plus minus, show, and color cells
            //
            this.gridGroupingResults.TableControlCellClick +=
               new GridTableControlCellClickEventHandler(m_pageStandard.gridGroupingStandard_TableControlCellClick);

            // Record value changes are handled by a method of m_pageStandard, as cell clicks are
            // above. This is why it must be assigned before this method runs.
            this.gridGroupingResults.RecordValueChanged +=
               new Syncfusion.Grouping.RecordValueChangedEventHandler(m_pageStandard.gridGroupingStandard_RecordValueChanged);
            // The remaining events use static PageHelper handlers that receive no page state.
            this.gridGroupingResults.TableControlCurrentCellActivated +=
               new GridTableControlEventHandler(PageHelper.tableControlCurrentCellActivated);
            this.gridGroupingResults.TableControlCurrentCellErrorMessage +=
               new GridTableControlCurrentCellErrorMessageEventHandler(PageHelper.TableControlCurrentCellErrorMessage);
            this.gridGroupingResults.TableControlResizingColumns +=
               new GridTableControlResizingColumnsEventHandler(PageHelper.gridStandardTableControlResizingColumns);
        }

        /// <summary>
        /// When the parent form is resized, position the controls.
        /// </summary>
        /// <param name="tabPageDynamicFlow">
        /// Dynamic flow tab page.
        /// </param>
        internal void ParentSizeChanged(TabPage tabPageDynamicFlow)
        {
            // Centers the panel horizontally in the tab page while keeping its current vertical
            // position. For example, an 800-pixel tab and the 660-pixel panel give x = 400 - 330 =
            // 70. A 600-pixel tab gives x = -30, shifting the panel left past the edge.
            int width = tabPageDynamicFlow.Size.Width;
            int panelWidth = this.panelDynamicFlow.Width;
            int yPosition = this.panelDynamicFlow.Location.Y;

            int xPosition = (width / 2) - (panelWidth / 2);

            this.panelDynamicFlow.Location = new System.Drawing.Point(xPosition, yPosition);
        }

        /// <summary>
        /// Sets the colors based on read only
        /// </summary>
        public void UpdateReadOnly()
        {
            // Without a theme handler, the page counts as editable.
            bool bReadOnly = false;

            if (m_themeHandler != null)
            {
                if (m_themeHandler.IsThemeReadOnly())
                {
                    bReadOnly = true;
                }
            }

            // Each track bar is usable only when the page is editable and its fixed option is
            // checked. The flow-dependent option disables it even in editable mode.
            this.radioFlowDependSpacing.Enabled = !bReadOnly;
            this.radioFixedSpacing.Enabled = !bReadOnly;
            if (bReadOnly || this.radioFlowDependSpacing.Checked)
            {
                this.trackBarSpacing.Enabled = false;
            }
            else
            {
                this.trackBarSpacing.Enabled = true;
            }

            this.radioFlowDependSize.Enabled = !bReadOnly;
            this.radioFixedSize.Enabled = !bReadOnly;
            if (bReadOnly || this.radioFlowDependSize.Checked)
            {
                this.trackBarSize.Enabled = false;
            }
            else
            {
                this.trackBarSize.Enabled = true;
            }

            this.radioFlowDependSpeed.Enabled = !bReadOnly;
            this.radioFixedSpeed.Enabled = !bReadOnly;
            if (bReadOnly || this.radioFlowDependSpeed.Checked)
            {
                this.trackBarSpeed.Enabled = false;
            }
            else
            {
                this.trackBarSpeed.Enabled = true;
            }

            // Style, train and color choices simply follow the read-only state, including the
            // hidden PF color button.
            this.radioButtonArrows.Enabled = !bReadOnly;
            this.radioButtonCircles.Enabled = !bReadOnly;
            this.radioButtonSquares.Enabled = !bReadOnly;

            this.radioButtonTrain1.Enabled = !bReadOnly;
            this.radioButtonTrain2.Enabled = !bReadOnly;
            this.radioButtonTrain3.Enabled = !bReadOnly;

            this.colorDynamicFlowMW.Enabled = !bReadOnly;
            this.colorDynamicFLowMVar.Enabled = !bReadOnly;
            this.colorDynamicFlowAmps.Enabled = !bReadOnly;
            this.colorDynamicFlowMVA.Enabled = !bReadOnly;
            this.colorDynamicFlowPF.Enabled = !bReadOnly;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Forwards to the theme handler when one is set. Every Enter handler below calls it when
        /// its control receives focus.
        /// </summary>
        private void HandleDefaultTheme()
        {
            if (m_themeHandler != null)
            {
                m_themeHandler.HandleDefaultTheme();
            }
        }

        private void radioFlowDependSpacing_Enter(object sender, System.EventArgs e)
        {
            this.HandleDefaultTheme();
        }

        private void radioFixedSpacing_Enter(object sender, System.EventArgs e)
        {
            this.HandleDefaultTheme();
        }

        private void trackBarSpacing_Enter(object sender, System.EventArgs e)
        {
            this.HandleDefaultTheme();
        }

        private void radioFlowDependSize_Enter(object sender, System.EventArgs e)
        {
            this.HandleDefaultTheme();
        }

        private void radioFixedSize_Enter(object sender, System.EventArgs e)
        {
            this.HandleDefaultTheme();
        }

        private void trackBarSize_Enter(object sender, System.EventArgs e)
        {
            this.HandleDefaultTheme();
        }

        private void radioFlowDependSpeed_Enter(object sender, System.EventArgs e)
        {
            this.HandleDefaultTheme();
        }

        private void radioFixedSpeed_Enter(object sender, System.EventArgs e)
        {
            this.HandleDefaultTheme();
        }

        private void trackBarSpeed_Enter(object sender, System.EventArgs e)
        {
            this.HandleDefaultTheme();
        }

        private void radioButtonArrows_Enter(object sender, System.EventArgs e)
        {
            this.HandleDefaultTheme();
        }

        private void radioButtonCircles_Enter(object sender, System.EventArgs e)
        {
            this.HandleDefaultTheme();
        }

        private void radioButtonSquares_Enter(object sender, System.EventArgs e)
        {
            this.HandleDefaultTheme();
        }

        /// <summary>
        /// Shared by all three train radios, as wired in InitializeComponent.
        /// </summary>
        private void radioButtonTrain_Enter(object sender, System.EventArgs e)
        {
            this.HandleDefaultTheme();
        }

        private void colorDynamicFlowMW_Enter(object sender, System.EventArgs e)
        {
            this.HandleDefaultTheme();
        }

        private void colorDynamicFlowAmps_Enter(object sender, System.EventArgs e)
        {
            this.HandleDefaultTheme();
        }

        private void colorDynamicFlowPF_Enter(object sender, System.EventArgs e)
        {
            this.HandleDefaultTheme();
        }

        private void colorDynamicFLowMVar_Enter(object sender, System.EventArgs e)
        {
            this.HandleDefaultTheme();
        }

        private void colorDynamicFlowMVA_Enter(object sender, System.EventArgs e)
        {
            this.HandleDefaultTheme();
        }

        /// <summary>
        /// Update the preview when the graphic is painted
        /// </summary>
        /// <param name="sender">
        /// Sender of the event.
        /// </param>
        /// <param name="e">
        /// Parameters of the event.
        /// </param>
        private void panelPreview_Paint(object sender, PaintEventArgs e)
        {
            // Refresh repaints the whole panel, so the clip rectangle here normally covers the
            // full client area. All geometry below is taken from it, and painting it white first
            // erases the previous frame.
            SolidBrush brush = new SolidBrush(Color.White);
            e.Graphics.FillRectangle(brush, e.ClipRectangle);

            brush = new SolidBrush(Color.Black);

            //
            // Horizontal Track
            //
            int top = (e.ClipRectangle.Top + e.ClipRectangle.Bottom) / 2 - 2;
            // The track is a 2-pixel-high bar inset 2 pixels at each side, with its top 2 pixels
            // above the vertical midpoint. A clip from 0 to 89 gives top = 44 - 2 = 42.
            Rectangle trackRectangle = new Rectangle(e.ClipRectangle.Left + 2, top,
               e.ClipRectangle.Width - 4, 2);
            e.Graphics.FillRectangle(brush, trackRectangle);

            //
            // Arrows
            //
            brush = new SolidBrush(Color.CadetBlue);
            // Flow-dependent size previews at the default of 5; fixed size uses the track bar
            // value.
            int size = 5;
            if (this.radioFixedSize.Checked)
            {
                size = this.trackBarSize.Value; // 0-10
            }
            // For example, size 5 gives a 30-point font and the largest default value 10 gives 60.
            int fontSize = 6 * size; // Max is 60
            int spacing = 5;

            // The symbols are characters drawn in a symbol font family. Constructing a FontFamily
            // by name throws ArgumentException when that family is not installed.
            FontFamily fontFamily = new System.Drawing.FontFamily("NORRITIX Electric ANSI Regular");
            Font font = new Font(fontFamily, fontSize, FontStyle.Regular, GraphicsUnit.Point);

            // m_left, set by the timer, is always zero or negative. The first symbol can therefore
            // start left of the track, and the whole row appears to slide on each tick.
            int left = this.m_left + trackRectangle.Left;
            int iCount = 0;
            // Symbols are placed every 30 × spacing pixels until x reaches the track width. With
            // spacing 5, m_left -100 and track left 2, x runs -98, 52, 202, 352, 502 for a
            // 613-pixel track, and 652 ends the loop.
            while (left < trackRectangle.Width)
            {
                // Flow-dependent spacing previews at the default of 5; the value is re-read on
                // each pass but does not change within one paint.
                spacing = 5;
                if (this.radioFixedSpacing.Checked)
                {
                    spacing = this.trackBarSpacing.Value;
                }

                // The glyph is lifted by about two thirds of the point size so it sits over the
                // track. A 30-point font places it (int)19.8 = 19 pixels above the track top.
                Point point = new Point(left, trackRectangle.Top - (int)(fontSize * 0.66));  // to the left of the center
                // The styles are tested in order; when neither of the first two is checked, the
                // third style's character is drawn.
                if (this.radioButtonArrows.Checked)
                {
                    e.Graphics.DrawString(">", font, brush, point);
                }
                else if (this.radioButtonCircles.Checked)
                {
                    e.Graphics.DrawString(";", font, brush, point);
                }
                else
                {
                    e.Graphics.DrawString("8", font, brush, point);
                }
                left += (30 * spacing);
                ++iCount;
            }
        }

        /// <summary>
        /// Shared by the three symbol radios. Changing the checked button raises this for both the
        /// button being unchecked and the one being checked, and only the one becoming checked
        /// repaints the preview. The theme is applied on both calls unless the handler reports an
        /// internal change.
        /// </summary>
        private void radioButtonArrows_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sender == this.radioButtonArrows && this.radioButtonArrows.Checked)
            {
                this.panelPreview.Refresh();
            }
            else if (sender == this.radioButtonCircles && this.radioButtonCircles.Checked)
            {
                this.panelPreview.Refresh();
            }
            else if (sender == this.radioButtonSquares && this.radioButtonSquares.Checked)
            {
                this.panelPreview.Refresh();
            }
            if ( !m_themeHandler.InternalChange())
            {
                m_themeHandler.ApplyTheme();
            }
        }

        /// <summary>
        /// Animate the preview symbols
        /// </summary>
        /// <param name="sender">
        /// Sender of the event.
        /// </param>
        /// <param name="e">
        /// Parameters of the event.
        /// </param>
        private void timerAnimation_Tick(object sender, System.EventArgs e)
        {
            // m_left steps through 0, -20s, -10s and back to 0, where s is the spacing track
            // value; with s = 5 that is 0, -100, -50, 0. Any other value, such as one left over
            // after s changed, falls to the else branch and restarts at -20s. The track bar value
            // is used here even in flow-dependent mode.
            if (this.m_left == (-1 * (this.trackBarSpacing.Value * 20)))
            {
                this.m_left = -1 * (this.trackBarSpacing.Value * 10);
            }
            else if (this.m_left == (-1 * (this.trackBarSpacing.Value * 10)))
            {
                this.m_left = 0;
            }
            else
            {
                this.m_left = -1 * (this.trackBarSpacing.Value * 20);
            }

            // Fixed speed maps a higher track value to a shorter interval of (Maximum - Value + 1)
            // × 100 ms. With the default maximum of 10, value 5 gives 600 ms, 10 gives 100 ms and
            // 1 gives 1000 ms. Flow-dependent speed uses 500 ms.
            if (this.radioFixedSpeed.Checked)
            {
                this.timerAnimation.Interval = (this.trackBarSpeed.Maximum - this.trackBarSpeed.Value + 1) * 100; //milliseconds
            }
            else
            {
                this.timerAnimation.Interval = 500;
            }
            // Repaints immediately with the new m_left rather than waiting for the next paint
            // message.
            this.panelPreview.Refresh();
        }

        /// <summary>
        /// Shared by both spacing radios. Fixed spacing enables the track bar only when the theme
        /// is editable, and flow-dependent spacing always disables it. Both the unchecked and the
        /// checked radio reach the ApplyTheme call below.
        /// </summary>
        private void radioFlowDependSpacing_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sender == this.radioFixedSpacing && this.radioFixedSpacing.Checked)
            {
                if (m_themeHandler != null && m_themeHandler.IsThemeReadOnly())
                {
                    this.trackBarSpacing.Enabled = false;
                }
                else
                {
                    this.trackBarSpacing.Enabled = true;
                }
            }
            else if (sender == this.radioFlowDependSpacing && this.radioFlowDependSpacing.Checked)
            {
                this.trackBarSpacing.Enabled = false;
            }

            if (!m_themeHandler.InternalChange())
            {
                m_themeHandler.ApplyTheme();
            }
        }

        /// <summary>
        /// Shared by the two size radios; the one that became checked decides whether the size
        /// track bar is enabled.
        /// </summary>
        private void radioFlowDependSize_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sender == this.radioFixedSize && this.radioFixedSize.Checked)
            {
                this.trackBarSize.Enabled = true;
            }
            else if (sender == this.radioFlowDependSize && this.radioFlowDependSize.Checked)
            {
                this.trackBarSize.Enabled = false;
            }

            if (!m_themeHandler.InternalChange())
            {
                m_themeHandler.ApplyTheme();
            }
        }

        /// <summary>
        /// Shared by the two speed radios; the one that became checked decides whether the speed
        /// track bar is enabled.
        /// </summary>
        private void radioFlowDependSpeed_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sender == this.radioFixedSpeed && this.radioFixedSpeed.Checked)
            {
                this.trackBarSpeed.Enabled = true;
            }
            else if (sender == this.radioFlowDependSpeed && this.radioFlowDependSpeed.Checked)
            {
                this.trackBarSpeed.Enabled = false;
            }

            if (!m_themeHandler.InternalChange())
            {
                m_themeHandler.ApplyTheme();
            }
        }

        /// <summary>
        /// Common handler for the train radios, the ColorSelected event of the color buttons and
        /// the ValueChanged event of the three track bars. Each change applies the theme unless the
        /// handler reports an internal change.
        /// </summary>
        private void dynamicFlowItem_Changed(object sender, System.EventArgs e)
        {
            if (!m_themeHandler.InternalChange())
            {
                m_themeHandler.ApplyTheme();
            }
        }

        /// <summary>
        /// When the current cell is in edit mode and the user hits a key,
        /// let the page helper handle it.
        /// </summary>
        /// <param name="sender">
        /// Sender of the event.
        /// </param>
        /// <param name="e">
        /// Parameters of the event.
        /// </param>
        private void gridStandardCurrentCellKeyPress(object sender,
         Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlKeyPressEventArgs e)
        {
            // PageHelper's handler is static, so this wrapper supplies the page's theme handler as
            // its first argument.
            PageHelper.gridStandardCurrentCellKeyPress(m_themeHandler, sender, e);
        }

        /// <summary>
        /// When the cell is about to show its drop down, let the page helper handle it.
        /// </summary>
        /// <param name="sender">
        /// Reference to the object that raised the event.
        /// </param>
        /// <param name="e">
        /// Parameters for the current cell drop down event.
        /// </param>
        private void gridTableControlCurrentCellShowingDropDown(object sender,
         GridTableControlCurrentCellShowingDropDownEventArgs e)
        {
            PageHelper.gridTableControlCurrentCellShowingDropDown(m_themeHandler, sender, e);
        }

        /// <summary>
        /// Update the cell styles in the GIS Results tab
        /// </summary>
        /// <param name="sender">
        /// Reference to the object sending the event.
        /// </param>
        /// <param name="e">
        /// Parameters defining the current event.
        /// </param>
        private void gridGroupingResults_QueryCellStyleInfo(object sender, Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventArgs e)
        {
            // Cells without a column keep their default style.
            if (null == e.Style.TableCellIdentity.Column) return;

            // Header and row-header cells keep their default style.
            if (e.Style.CellType == GridCellTypeName.Header ||
                e.Style.CellType == GridTableCellType.RowHeader.ToString())
            {
                return;
            }

            GridGroupingControl grid = sender as GridGroupingControl;
            int rowIndex = e.TableCellIdentity.RowIndex;
            int colIndex = e.TableCellIdentity.ColIndex;
            // An empty table returns here, before the DisplayElements lookup below.
            int count = grid.Table.Records.Count;

            if (count <= 0)
            {
                return;
            }

            if (e.Style.TableCellIdentity.Column.Name == "Lock")
            {
                //
                // Determine which cell is being updated so we can show the lock image
                // 
                Element element = grid.Table.DisplayElements[rowIndex];
                // The style event gives only a row index, so the record is found through the
                // display element at that row. The cast expects its Lock value to be a bool.
                Record record = element.ParentRecord;
                bool bLock = (bool)record.GetValue("Lock");
                if (bLock)
                {
                    e.Style.ImageIndex = 1;
                }
                else
                {
                    e.Style.ImageIndex = 0;
                }
            }
            // A cell value that is not a Color, such as DBNull, makes a cast below throw. The
            // exception is dropped, leaving that cell without the swatch colors and without the
            // read-only flag set further down.
            try
            {
                // Enabled color cells get back and text colors equal to their value and always
                // show their button, overriding the current-cell-only setting from
                // SetupResultsGrid.
                if (e.Style.CellType == GridCellTypeName.ColorEdit && e.Style.Enabled)
                {
                    e.Style.BackColor = (Color)e.Style.CellValue;
                    e.Style.TextColor = (Color)e.Style.CellValue;
                    e.Style.ShowButtons = GridShowButtons.Show;
                }

                // A read-only theme makes every data cell read-only, regardless of column
                // settings.
                if (m_themeHandler != null && m_themeHandler.IsThemeReadOnly())
                {
                    e.Style.ReadOnly = true;
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Clear the current list of GIS results and refill with the 
        /// data source.
        /// </summary>
        /// <param name="dtSrc">
        /// The table containing the list of GIS results.
        /// </param>
        internal void UpdateGridGrouping(System.Data.DataTable dtSrc)
        {
            // Requires SetupResultsGrid to have bound the table first. The same DataTable instance
            // is cleared and refilled, so the grid keeps its column setup.
            DataTable dt = this.gridGroupingResults.DataSource as DataTable;
            dt.Clear();

            // iGroup holds the last layer number seen, and -1 means none yet.
            int iGroup = -1;
            foreach (DataRow dr in dtSrc.Rows)
            {
                string strGroup = dr["Layer Group"].ToString();
                int iLayerNumber = Convert.ToInt32(dr["LayerNumber"]);
                // Rows outside result groups are not copied, but they record their layer number,
                // so a following result row with that same number is skipped. Result rows are
                // copied only when their layer number differs from the previous row's. For result
                // rows numbered 7, 7, 9, two grid rows are added: one for 7 and one for 9.
                if (!PageHelper.IsResultGroup(strGroup))
                {
                    iGroup = iLayerNumber;
                }
                else
                {
                    if (iGroup != iLayerNumber)
                    {
                        iGroup = iLayerNumber;

                        DataRow dRow = dt.NewRow();
                        m_pageStandard.CopyLayerItemRow(dr, dRow);
                        dt.Rows.Add(dRow);
                    }
                }
            }
            // Column widths are reapplied after every refill.
            this.initColumnWidths(this.gridGroupingResults);
        }

        /// <summary>
        /// Sets widths only for the nine visible columns; hidden columns are left alone.
        /// </summary>
        private void initColumnWidths(GridGroupingControl grid)
        {
            grid.TableDescriptor.Columns["Show"].Width = 45;
            grid.TableDescriptor.Columns["Layer"].Width = 140;
            grid.TableDescriptor.Columns["Lock"].Width = 45;
            grid.TableDescriptor.Columns["Color"].Width = 72;
            grid.TableDescriptor.Columns["Font Size"].Width = 64;
            grid.TableDescriptor.Columns["Font"].Width = 99;
            grid.TableDescriptor.Columns["Trans."].Width = 45;
            grid.TableDescriptor.Columns["Min Zoom"].Width = 45;
            grid.TableDescriptor.Columns["Print"].Width = 45;
        }

        /// <summary>
        /// Determine the preview settings based on the opened dynamic flows.
        /// </summary>
        /// <param name="dynamicFlow">
        /// Dynamic flow settings
        /// </param>
        internal void LoadDynamicFlowDataSet(BELMEREXDynamicFlowData dynamicFlow)
        {
            // A null record leaves all controls as they are.
            if (null == dynamicFlow)
            {
                return;
            }

            // A size of zero or less means flow-dependent, and the track bar is reset to 5. A
            // positive size selects fixed mode and is capped at the track bar maximum, because
            // setting Value outside Minimum..Maximum throws. For example, 15 becomes 10 with the
            // default maximum.
            if (dynamicFlow.nSize <= 0)
            {
                // Setting Checked raises the radio CheckedChanged handlers, which apply the theme
                // unless it reports an internal change.
                this.radioFlowDependSize.Checked = true;
                this.radioFixedSize.Checked = false;
                this.trackBarSize.Value = 5;
            }
            else
            {
                this.radioFlowDependSize.Checked = false;
                this.radioFixedSize.Checked = true;
                this.trackBarSize.Value = Math.Min(dynamicFlow.nSize, this.trackBarSize.Maximum);
            }

            // Spacing follows the same rule as size: zero or less means flow-dependent with the
            // track reset to 5, and a positive value is capped at the maximum.
            if (dynamicFlow.nSpacing <= 0)
            {
                this.radioFlowDependSpacing.Checked = true;
                this.radioFixedSpacing.Checked = false;
                this.trackBarSpacing.Value = 5;
            }
            else
            {
                this.radioFlowDependSpacing.Checked = false;
                this.radioFixedSpacing.Checked = true;
                this.trackBarSpacing.Value = Math.Min(dynamicFlow.nSpacing, this.trackBarSpacing.Maximum);
            }

            // Speed uses the same rule, and its value later sets the timer interval when fixed
            // speed is on.
            if (dynamicFlow.nSpeed <= 0)
            {
                this.radioFlowDependSpeed.Checked = true;
                this.radioFixedSpeed.Checked = false;
                this.trackBarSpeed.Value = 5;
            }
            else
            {
                this.radioFlowDependSpeed.Checked = false;
                this.radioFixedSpeed.Checked = true;
                this.trackBarSpeed.Value = Math.Min(dynamicFlow.nSpeed, this.trackBarSpeed.Maximum);
            }

            // All three radios are cleared before one is set. Shapes 0, 1 and 2 select the first,
            // second and third style, and any other number falls back to the first, which
            // GetDynamicFlowDataSet writes back as 0.
            this.radioButtonArrows.Checked = false;
            this.radioButtonCircles.Checked = false;
            this.radioButtonSquares.Checked = false;
            switch (dynamicFlow.nShape)
            {
                case 0:
                    this.radioButtonArrows.Checked = true;
                    break;
                case 1:
                    this.radioButtonCircles.Checked = true;
                    break;
                case 2:
                    this.radioButtonSquares.Checked = true;
                    break;
                default:
                    this.radioButtonArrows.Checked = true;
                    break;
            }

            // Train shapes use the same mapping: 0 to 2 pick a train radio and any other value
            // picks the first.
            this.radioButtonTrain1.Checked = false;
            this.radioButtonTrain2.Checked = false;
            this.radioButtonTrain3.Checked = false;
            switch (dynamicFlow.nTrainShape)
            {
                case 0:
                    this.radioButtonTrain1.Checked = true;
                    break;
                case 1:
                    this.radioButtonTrain2.Checked = true;
                    break;
                case 2:
                    this.radioButtonTrain3.Checked = true;
                    break;
                default:
                    this.radioButtonTrain1.Checked = true;
                    break;
            }

            // Color.FromArgb throws when a component is outside 0 to 255. The back color is then
            // set to match, so the button shows the selection.
            this.colorDynamicFlowMW.SelectedColor =
               Color.FromArgb(dynamicFlow.nMW_R, dynamicFlow.nMW_G, dynamicFlow.nMW_B);
            this.colorDynamicFlowMW.BackColor = this.colorDynamicFlowMW.SelectedColor;
            // Before-popup and before-close-up events of the color drop-down go to static
            // PageHelper handlers.
            this.colorDynamicFlowMW.DropDownContainer.BeforeCloseUp +=
                new System.ComponentModel.CancelEventHandler(PageHelper.ColorButtonControlBeforeCloseUp);
            this.colorDynamicFlowMW.DropDownContainer.BeforePopup +=
                new System.ComponentModel.CancelEventHandler(PageHelper.ColorButtonControlBeforePopup);

            this.colorDynamicFLowMVar.SelectedColor =
               Color.FromArgb(dynamicFlow.nMVar_R, dynamicFlow.nMVar_G, dynamicFlow.nMVar_B);
            this.colorDynamicFLowMVar.BackColor = this.colorDynamicFLowMVar.SelectedColor;
            this.colorDynamicFLowMVar.DropDownContainer.BeforeCloseUp +=
                new System.ComponentModel.CancelEventHandler(PageHelper.ColorButtonControlBeforeCloseUp);
            this.colorDynamicFLowMVar.DropDownContainer.BeforePopup +=
                new System.ComponentModel.CancelEventHandler(PageHelper.ColorButtonControlBeforePopup);

            this.colorDynamicFlowAmps.SelectedColor =
               Color.FromArgb(dynamicFlow.nAmps_R, dynamicFlow.nAmps_G, dynamicFlow.nAmps_B);
            this.colorDynamicFlowAmps.BackColor = this.colorDynamicFlowAmps.SelectedColor;
            this.colorDynamicFlowAmps.DropDownContainer.BeforeCloseUp +=
                new System.ComponentModel.CancelEventHandler(PageHelper.ColorButtonControlBeforeCloseUp);
            this.colorDynamicFlowAmps.DropDownContainer.BeforePopup +=
                new System.ComponentModel.CancelEventHandler(PageHelper.ColorButtonControlBeforePopup);

            this.colorDynamicFlowMVA.SelectedColor =
               Color.FromArgb(dynamicFlow.nMVA_R, dynamicFlow.nMVA_G, dynamicFlow.nMVA_B);
            this.colorDynamicFlowMVA.BackColor = this.colorDynamicFlowMVA.SelectedColor;
            this.colorDynamicFlowMVA.DropDownContainer.BeforeCloseUp +=
                new System.ComponentModel.CancelEventHandler(PageHelper.ColorButtonControlBeforeCloseUp);
            this.colorDynamicFlowMVA.DropDownContainer.BeforePopup +=
                new System.ComponentModel.CancelEventHandler(PageHelper.ColorButtonControlBeforePopup);

            this.colorDynamicFlowPF.SelectedColor =
               Color.FromArgb(dynamicFlow.nPF_R, dynamicFlow.nPF_G, dynamicFlow.nPF_B);
            this.colorDynamicFlowPF.BackColor = this.colorDynamicFlowPF.SelectedColor;
            this.colorDynamicFlowPF.DropDownContainer.BeforeCloseUp +=
                new System.ComponentModel.CancelEventHandler(PageHelper.ColorButtonControlBeforeCloseUp);
            this.colorDynamicFlowPF.DropDownContainer.BeforePopup +=
                new System.ComponentModel.CancelEventHandler(PageHelper.ColorButtonControlBeforePopup);
        }

        /// <summary>
        /// Get the settings from the controls in this page and applies them to
        /// the settings structure.
        /// </summary>
        internal BELMEREXDynamicFlowData GetDynamicFlowDataSet()
        {
            // Builds a new record from the controls, the inverse of LoadDynamicFlowDataSet.
            // Flow-dependent modes write 0 and fixed modes write the track value, so a loaded size
            // of 15 reads back as 10 with the default maximum.
            BELMEREXDynamicFlowData dynamicFlow = new BELMEREXDynamicFlowData();

            if (this.radioFlowDependSize.Checked)
            {
                dynamicFlow.nSize = 0;
            }
            else
            {
                dynamicFlow.nSize = this.trackBarSize.Value;
            }

            if (this.radioFlowDependSpacing.Checked)
            {
                dynamicFlow.nSpacing = 0;
            }
            else
            {
                dynamicFlow.nSpacing = this.trackBarSpacing.Value;
            }

            if (this.radioFlowDependSpeed.Checked)
            {
                dynamicFlow.nSpeed = 0;
            }
            else
            {
                dynamicFlow.nSpeed = this.trackBarSpeed.Value;
            }

            // Style indexes match the load switch; if no radio is checked, index 0 is written.
            if (this.radioButtonArrows.Checked)
            {
                dynamicFlow.nShape = 0;
            }
            else if (this.radioButtonCircles.Checked)
            {
                dynamicFlow.nShape = 1;
            }
            else if (this.radioButtonSquares.Checked)
            {
                dynamicFlow.nShape = 2;
            }
            else
            {
                dynamicFlow.nShape = 0;
            }

            // Train indexes also match the load switch, with 0 when no train radio is checked.
            if (this.radioButtonTrain1.Checked)
            {
                dynamicFlow.nTrainShape = 0;
            }
            else if (this.radioButtonTrain2.Checked)
            {
                dynamicFlow.nTrainShape = 1;
            }
            else if (this.radioButtonTrain3.Checked)
            {
                dynamicFlow.nTrainShape = 2;
            }
            else
            {
                dynamicFlow.nTrainShape = 0;
            }

            // Only the red, green and blue parts are stored; the alpha of each selected color is
            // not kept.
            dynamicFlow.nMW_R = this.colorDynamicFlowMW.SelectedColor.R;
            dynamicFlow.nMW_G = this.colorDynamicFlowMW.SelectedColor.G;
            dynamicFlow.nMW_B = this.colorDynamicFlowMW.SelectedColor.B;
            dynamicFlow.nMVar_R = this.colorDynamicFLowMVar.SelectedColor.R;
            dynamicFlow.nMVar_G = this.colorDynamicFLowMVar.SelectedColor.G;
            dynamicFlow.nMVar_B = this.colorDynamicFLowMVar.SelectedColor.B;
            dynamicFlow.nAmps_R = this.colorDynamicFlowAmps.SelectedColor.R;
            dynamicFlow.nAmps_G = this.colorDynamicFlowAmps.SelectedColor.G;
            dynamicFlow.nAmps_B = this.colorDynamicFlowAmps.SelectedColor.B;
            dynamicFlow.nMVA_R = this.colorDynamicFlowMVA.SelectedColor.R;
            dynamicFlow.nMVA_G = this.colorDynamicFlowMVA.SelectedColor.G;
            dynamicFlow.nMVA_B = this.colorDynamicFlowMVA.SelectedColor.B;
            dynamicFlow.nPF_R = this.colorDynamicFlowPF.SelectedColor.R;
            dynamicFlow.nPF_G = this.colorDynamicFlowPF.SelectedColor.G;
            dynamicFlow.nPF_B = this.colorDynamicFlowPF.SelectedColor.B;

            return dynamicFlow;
        }

        /// <summary>
        /// Get a reference to the table containing the GIS results settings.
        /// </summary>
        /// <returns>
        /// Reference to the table containing the GIS results settings.
        /// </returns>
        internal System.Data.DataTable GetDataSource()
        {
            // Returns the same DataTable instance the grid is bound to, so changes to it show in
            // the grid. Before SetupResultsGrid has run, it returns null.
            return this.gridGroupingResults.DataSource as DataTable;
        }
        #endregion Private Methods

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container holds the timer and the lock image list, because both were created
            // with it in InitializeComponent.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call disposes the child controls, including the grid and the panels.
            base.Dispose(disposing);
        }


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageDynamicFlow));
            this.timerAnimation = new System.Windows.Forms.Timer(this.components);
            this.panelDynamicFlow = new System.Windows.Forms.Panel();
            this.groupBoxGISResults = new System.Windows.Forms.GroupBox();
            this.gridGroupingResults = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.groupBoxTrain = new System.Windows.Forms.GroupBox();
            this.radioButtonTrain1 = new System.Windows.Forms.RadioButton();
            this.radioButtonTrain2 = new System.Windows.Forms.RadioButton();
            this.radioButtonTrain3 = new System.Windows.Forms.RadioButton();
            this.groupBoxColor = new System.Windows.Forms.GroupBox();
            this.labelDynamicFlowPF = new System.Windows.Forms.Label();
            this.colorDynamicFlowPF = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.labelDynamicFlowMVA = new System.Windows.Forms.Label();
            this.colorDynamicFlowMVA = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.labelDynamicFlowAmps = new System.Windows.Forms.Label();
            this.colorDynamicFlowAmps = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.labelDynamicFlowMvar = new System.Windows.Forms.Label();
            this.colorDynamicFLowMVar = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.labelDynamicFlowMW = new System.Windows.Forms.Label();
            this.colorDynamicFlowMW = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.groupBoxSymbol = new System.Windows.Forms.GroupBox();
            this.radioButtonArrows = new System.Windows.Forms.RadioButton();
            this.radioButtonCircles = new System.Windows.Forms.RadioButton();
            this.radioButtonSquares = new System.Windows.Forms.RadioButton();
            this.groupBoxScaling = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioFlowDependSpeed = new System.Windows.Forms.RadioButton();
            this.radioFixedSpeed = new System.Windows.Forms.RadioButton();
            this.trackBarSpeed = new System.Windows.Forms.TrackBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.trackBarSpacing = new System.Windows.Forms.TrackBar();
            this.radioFlowDependSpacing = new System.Windows.Forms.RadioButton();
            this.radioFixedSpacing = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioFlowDependSize = new System.Windows.Forms.RadioButton();
            this.radioFixedSize = new System.Windows.Forms.RadioButton();
            this.trackBarSize = new System.Windows.Forms.TrackBar();
            this.panelPreview = new System.Windows.Forms.Panel();
            this.imageListLock = new System.Windows.Forms.ImageList(this.components);
            this.panelDynamicFlow.SuspendLayout();
            this.groupBoxGISResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingResults)).BeginInit();
            this.groupBoxTrain.SuspendLayout();
            this.groupBoxColor.SuspendLayout();
            this.groupBoxSymbol.SuspendLayout();
            this.groupBoxScaling.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSpeed)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSpacing)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSize)).BeginInit();
            this.SuspendLayout();
            // 
            // timerAnimation
            // 
            this.timerAnimation.Tick += new System.EventHandler(this.timerAnimation_Tick);
            // 
            // panelDynamicFlow
            // 
            this.panelDynamicFlow.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelDynamicFlow.Controls.Add(this.groupBoxGISResults);
            this.panelDynamicFlow.Controls.Add(this.groupBoxTrain);
            this.panelDynamicFlow.Controls.Add(this.groupBoxColor);
            this.panelDynamicFlow.Controls.Add(this.groupBoxSymbol);
            this.panelDynamicFlow.Controls.Add(this.groupBoxScaling);
            this.panelDynamicFlow.Controls.Add(this.panelPreview);
            this.panelDynamicFlow.Location = new System.Drawing.Point(0, 0);
            this.panelDynamicFlow.Name = "panelDynamicFlow";
            this.panelDynamicFlow.Size = new System.Drawing.Size(660, 545);
            this.panelDynamicFlow.TabIndex = 25;
            // 
            // groupBoxGISResults
            // 
            this.groupBoxGISResults.Controls.Add(this.gridGroupingResults);
            this.groupBoxGISResults.Location = new System.Drawing.Point(16, 348);
            this.groupBoxGISResults.Name = "groupBoxGISResults";
            this.groupBoxGISResults.Size = new System.Drawing.Size(617, 194);
            this.groupBoxGISResults.TabIndex = 21;
            this.groupBoxGISResults.TabStop = false;
            this.groupBoxGISResults.Text = "GIS Results";
            // 
            // gridGroupingResults
            // 
            this.gridGroupingResults.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gridGroupingResults.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingResults.Location = new System.Drawing.Point(6, 25);
            this.gridGroupingResults.Name = "gridGroupingResults";
            this.gridGroupingResults.Size = new System.Drawing.Size(605, 163);
            this.gridGroupingResults.TabIndex = 18;
            this.gridGroupingResults.Text = "gridGroupingControl2";
            this.gridGroupingResults.VersionInfo = "6.303.0.6";
            // 
            // groupBoxTrain
            // 
            this.groupBoxTrain.Controls.Add(this.radioButtonTrain1);
            this.groupBoxTrain.Controls.Add(this.radioButtonTrain2);
            this.groupBoxTrain.Controls.Add(this.radioButtonTrain3);
            this.groupBoxTrain.Location = new System.Drawing.Point(138, 228);
            this.groupBoxTrain.Name = "groupBoxTrain";
            this.groupBoxTrain.Size = new System.Drawing.Size(127, 114);
            this.groupBoxTrain.TabIndex = 20;
            this.groupBoxTrain.TabStop = false;
            this.groupBoxTrain.Text = "Train Animation";
            // 
            // radioButtonTrain1
            // 
            this.radioButtonTrain1.AutoSize = true;
            this.radioButtonTrain1.Checked = true;
            this.radioButtonTrain1.Location = new System.Drawing.Point(14, 33);
            this.radioButtonTrain1.Name = "radioButtonTrain1";
            this.radioButtonTrain1.Size = new System.Drawing.Size(95, 17);
            this.radioButtonTrain1.TabIndex = 15;
            this.radioButtonTrain1.TabStop = true;
            this.radioButtonTrain1.Text = "Train Symbol 1";
            this.radioButtonTrain1.UseVisualStyleBackColor = true;
            this.radioButtonTrain1.CheckedChanged += new System.EventHandler(this.dynamicFlowItem_Changed);
            this.radioButtonTrain1.Enter += new System.EventHandler(this.radioButtonTrain_Enter);
            // 
            // radioButtonTrain2
            // 
            this.radioButtonTrain2.AutoSize = true;
            this.radioButtonTrain2.Location = new System.Drawing.Point(14, 56);
            this.radioButtonTrain2.Name = "radioButtonTrain2";
            this.radioButtonTrain2.Size = new System.Drawing.Size(95, 17);
            this.radioButtonTrain2.TabIndex = 16;
            this.radioButtonTrain2.Text = "Train Symbol 2";
            this.radioButtonTrain2.UseVisualStyleBackColor = true;
            this.radioButtonTrain2.CheckedChanged += new System.EventHandler(this.dynamicFlowItem_Changed);
            this.radioButtonTrain2.Enter += new System.EventHandler(this.radioButtonTrain_Enter);
            // 
            // radioButtonTrain3
            // 
            this.radioButtonTrain3.AutoSize = true;
            this.radioButtonTrain3.Location = new System.Drawing.Point(14, 79);
            this.radioButtonTrain3.Name = "radioButtonTrain3";
            this.radioButtonTrain3.Size = new System.Drawing.Size(95, 17);
            this.radioButtonTrain3.TabIndex = 17;
            this.radioButtonTrain3.Text = "Train Symbol 3";
            this.radioButtonTrain3.UseVisualStyleBackColor = true;
            this.radioButtonTrain3.CheckedChanged += new System.EventHandler(this.dynamicFlowItem_Changed);
            this.radioButtonTrain3.Enter += new System.EventHandler(this.radioButtonTrain_Enter);
            // 
            // groupBoxColor
            // 
            this.groupBoxColor.Controls.Add(this.labelDynamicFlowPF);
            this.groupBoxColor.Controls.Add(this.colorDynamicFlowPF);
            this.groupBoxColor.Controls.Add(this.labelDynamicFlowMVA);
            this.groupBoxColor.Controls.Add(this.colorDynamicFlowMVA);
            this.groupBoxColor.Controls.Add(this.labelDynamicFlowAmps);
            this.groupBoxColor.Controls.Add(this.colorDynamicFlowAmps);
            this.groupBoxColor.Controls.Add(this.labelDynamicFlowMvar);
            this.groupBoxColor.Controls.Add(this.colorDynamicFLowMVar);
            this.groupBoxColor.Controls.Add(this.labelDynamicFlowMW);
            this.groupBoxColor.Controls.Add(this.colorDynamicFlowMW);
            this.groupBoxColor.Location = new System.Drawing.Point(278, 228);
            this.groupBoxColor.Name = "groupBoxColor";
            this.groupBoxColor.Size = new System.Drawing.Size(355, 114);
            this.groupBoxColor.TabIndex = 18;
            this.groupBoxColor.TabStop = false;
            this.groupBoxColor.Text = "Symbol Color";
            // 
            // labelDynamicFlowPF
            // 
            this.labelDynamicFlowPF.AutoSize = true;
            this.labelDynamicFlowPF.Location = new System.Drawing.Point(245, 38);
            this.labelDynamicFlowPF.Name = "labelDynamicFlowPF";
            this.labelDynamicFlowPF.Size = new System.Drawing.Size(20, 13);
            this.labelDynamicFlowPF.TabIndex = 9;
            this.labelDynamicFlowPF.Text = "PF";
            this.labelDynamicFlowPF.Visible = false;
            // 
            // colorDynamicFlowPF
            // 
            this.colorDynamicFlowPF.BackColor = System.Drawing.Color.Cyan;
            this.colorDynamicFlowPF.ColorUISize = new System.Drawing.Size(208, 230);
            this.colorDynamicFlowPF.Enabled = false;
            this.colorDynamicFlowPF.Location = new System.Drawing.Point(275, 33);
            this.colorDynamicFlowPF.Name = "colorDynamicFlowPF";
            this.colorDynamicFlowPF.SelectedAsBackcolor = true;
            this.colorDynamicFlowPF.SelectedColor = System.Drawing.Color.Cyan;
            this.colorDynamicFlowPF.Size = new System.Drawing.Size(60, 23);
            this.colorDynamicFlowPF.TabIndex = 8;
            this.colorDynamicFlowPF.UseVisualStyleBackColor = false;
            this.colorDynamicFlowPF.Visible = false;
            this.colorDynamicFlowPF.ColorSelected += new System.EventHandler(this.dynamicFlowItem_Changed);
            this.colorDynamicFlowPF.Enter += new System.EventHandler(this.colorDynamicFlowPF_Enter);
            // 
            // labelDynamicFlowMVA
            // 
            this.labelDynamicFlowMVA.AutoSize = true;
            this.labelDynamicFlowMVA.Location = new System.Drawing.Point(137, 72);
            this.labelDynamicFlowMVA.Name = "labelDynamicFlowMVA";
            this.labelDynamicFlowMVA.Size = new System.Drawing.Size(30, 13);
            this.labelDynamicFlowMVA.TabIndex = 7;
            this.labelDynamicFlowMVA.Text = "MVA";
            // 
            // colorDynamicFlowMVA
            // 
            this.colorDynamicFlowMVA.BackColor = System.Drawing.Color.Lime;
            this.colorDynamicFlowMVA.ColorUISize = new System.Drawing.Size(208, 230);
            this.colorDynamicFlowMVA.Location = new System.Drawing.Point(177, 67);
            this.colorDynamicFlowMVA.Name = "colorDynamicFlowMVA";
            this.colorDynamicFlowMVA.SelectedAsBackcolor = true;
            this.colorDynamicFlowMVA.SelectedColor = System.Drawing.Color.Lime;
            this.colorDynamicFlowMVA.Size = new System.Drawing.Size(60, 23);
            this.colorDynamicFlowMVA.TabIndex = 6;
            this.colorDynamicFlowMVA.UseVisualStyleBackColor = false;
            this.colorDynamicFlowMVA.ColorSelected += new System.EventHandler(this.dynamicFlowItem_Changed);
            this.colorDynamicFlowMVA.Enter += new System.EventHandler(this.colorDynamicFlowMVA_Enter);
            // 
            // labelDynamicFlowAmps
            // 
            this.labelDynamicFlowAmps.AutoSize = true;
            this.labelDynamicFlowAmps.Location = new System.Drawing.Point(137, 39);
            this.labelDynamicFlowAmps.Name = "labelDynamicFlowAmps";
            this.labelDynamicFlowAmps.Size = new System.Drawing.Size(33, 13);
            this.labelDynamicFlowAmps.TabIndex = 5;
            this.labelDynamicFlowAmps.Text = "Amps";
            // 
            // colorDynamicFlowAmps
            // 
            this.colorDynamicFlowAmps.BackColor = System.Drawing.Color.Yellow;
            this.colorDynamicFlowAmps.ColorUISize = new System.Drawing.Size(208, 230);
            this.colorDynamicFlowAmps.Location = new System.Drawing.Point(177, 34);
            this.colorDynamicFlowAmps.Name = "colorDynamicFlowAmps";
            this.colorDynamicFlowAmps.SelectedAsBackcolor = true;
            this.colorDynamicFlowAmps.SelectedColor = System.Drawing.Color.Yellow;
            this.colorDynamicFlowAmps.Size = new System.Drawing.Size(60, 23);
            this.colorDynamicFlowAmps.TabIndex = 4;
            this.colorDynamicFlowAmps.UseVisualStyleBackColor = false;
            this.colorDynamicFlowAmps.ColorSelected += new System.EventHandler(this.dynamicFlowItem_Changed);
            this.colorDynamicFlowAmps.Enter += new System.EventHandler(this.colorDynamicFlowAmps_Enter);
            // 
            // labelDynamicFlowMvar
            // 
            this.labelDynamicFlowMvar.AutoSize = true;
            this.labelDynamicFlowMvar.Location = new System.Drawing.Point(16, 72);
            this.labelDynamicFlowMvar.Name = "labelDynamicFlowMvar";
            this.labelDynamicFlowMvar.Size = new System.Drawing.Size(31, 13);
            this.labelDynamicFlowMvar.TabIndex = 3;
            this.labelDynamicFlowMvar.Text = "Mvar";
            // 
            // colorDynamicFLowMVar
            // 
            this.colorDynamicFLowMVar.BackColor = System.Drawing.Color.Red;
            this.colorDynamicFLowMVar.ColorUISize = new System.Drawing.Size(208, 230);
            this.colorDynamicFLowMVar.Location = new System.Drawing.Point(56, 67);
            this.colorDynamicFLowMVar.Name = "colorDynamicFLowMVar";
            this.colorDynamicFLowMVar.SelectedAsBackcolor = true;
            this.colorDynamicFLowMVar.SelectedColor = System.Drawing.Color.Red;
            this.colorDynamicFLowMVar.Size = new System.Drawing.Size(60, 23);
            this.colorDynamicFLowMVar.TabIndex = 2;
            this.colorDynamicFLowMVar.UseVisualStyleBackColor = false;
            this.colorDynamicFLowMVar.ColorSelected += new System.EventHandler(this.dynamicFlowItem_Changed);
            this.colorDynamicFLowMVar.Enter += new System.EventHandler(this.colorDynamicFLowMVar_Enter);
            // 
            // labelDynamicFlowMW
            // 
            this.labelDynamicFlowMW.AutoSize = true;
            this.labelDynamicFlowMW.Location = new System.Drawing.Point(16, 39);
            this.labelDynamicFlowMW.Name = "labelDynamicFlowMW";
            this.labelDynamicFlowMW.Size = new System.Drawing.Size(27, 13);
            this.labelDynamicFlowMW.TabIndex = 1;
            this.labelDynamicFlowMW.Text = "MW";
            // 
            // colorDynamicFlowMW
            // 
            this.colorDynamicFlowMW.BackColor = System.Drawing.Color.Red;
            this.colorDynamicFlowMW.ColorUISize = new System.Drawing.Size(208, 230);
            this.colorDynamicFlowMW.Location = new System.Drawing.Point(56, 34);
            this.colorDynamicFlowMW.Name = "colorDynamicFlowMW";
            this.colorDynamicFlowMW.SelectedAsBackcolor = true;
            this.colorDynamicFlowMW.SelectedColor = System.Drawing.Color.Red;
            this.colorDynamicFlowMW.Size = new System.Drawing.Size(60, 23);
            this.colorDynamicFlowMW.TabIndex = 0;
            this.colorDynamicFlowMW.UseVisualStyleBackColor = false;
            this.colorDynamicFlowMW.ColorSelected += new System.EventHandler(this.dynamicFlowItem_Changed);
            this.colorDynamicFlowMW.Enter += new System.EventHandler(this.colorDynamicFlowMW_Enter);
            // 
            // groupBoxSymbol
            // 
            this.groupBoxSymbol.Controls.Add(this.radioButtonArrows);
            this.groupBoxSymbol.Controls.Add(this.radioButtonCircles);
            this.groupBoxSymbol.Controls.Add(this.radioButtonSquares);
            this.groupBoxSymbol.Location = new System.Drawing.Point(16, 228);
            this.groupBoxSymbol.Name = "groupBoxSymbol";
            this.groupBoxSymbol.Size = new System.Drawing.Size(111, 114);
            this.groupBoxSymbol.TabIndex = 14;
            this.groupBoxSymbol.TabStop = false;
            this.groupBoxSymbol.Text = "Symbol Style";
            // 
            // radioButtonArrows
            // 
            this.radioButtonArrows.AutoSize = true;
            this.radioButtonArrows.Checked = true;
            this.radioButtonArrows.Location = new System.Drawing.Point(19, 33);
            this.radioButtonArrows.Name = "radioButtonArrows";
            this.radioButtonArrows.Size = new System.Drawing.Size(61, 17);
            this.radioButtonArrows.TabIndex = 15;
            this.radioButtonArrows.TabStop = true;
            this.radioButtonArrows.Text = "Arrow 1";
            this.radioButtonArrows.UseVisualStyleBackColor = true;
            this.radioButtonArrows.CheckedChanged += new System.EventHandler(this.radioButtonArrows_CheckedChanged);
            this.radioButtonArrows.Enter += new System.EventHandler(this.radioButtonArrows_Enter);
            // 
            // radioButtonCircles
            // 
            this.radioButtonCircles.AutoSize = true;
            this.radioButtonCircles.Location = new System.Drawing.Point(19, 56);
            this.radioButtonCircles.Name = "radioButtonCircles";
            this.radioButtonCircles.Size = new System.Drawing.Size(61, 17);
            this.radioButtonCircles.TabIndex = 16;
            this.radioButtonCircles.Text = "Arrow 2";
            this.radioButtonCircles.UseVisualStyleBackColor = true;
            this.radioButtonCircles.CheckedChanged += new System.EventHandler(this.radioButtonArrows_CheckedChanged);
            this.radioButtonCircles.Enter += new System.EventHandler(this.radioButtonCircles_Enter);
            // 
            // radioButtonSquares
            // 
            this.radioButtonSquares.AutoSize = true;
            this.radioButtonSquares.Location = new System.Drawing.Point(19, 79);
            this.radioButtonSquares.Name = "radioButtonSquares";
            this.radioButtonSquares.Size = new System.Drawing.Size(61, 17);
            this.radioButtonSquares.TabIndex = 17;
            this.radioButtonSquares.Text = "Arrow 3";
            this.radioButtonSquares.UseVisualStyleBackColor = true;
            this.radioButtonSquares.CheckedChanged += new System.EventHandler(this.radioButtonArrows_CheckedChanged);
            this.radioButtonSquares.Enter += new System.EventHandler(this.radioButtonSquares_Enter);
            // 
            // groupBoxScaling
            // 
            this.groupBoxScaling.Controls.Add(this.panel4);
            this.groupBoxScaling.Controls.Add(this.panel2);
            this.groupBoxScaling.Controls.Add(this.panel3);
            this.groupBoxScaling.Location = new System.Drawing.Point(16, 112);
            this.groupBoxScaling.Name = "groupBoxScaling";
            this.groupBoxScaling.Size = new System.Drawing.Size(617, 110);
            this.groupBoxScaling.TabIndex = 1;
            this.groupBoxScaling.TabStop = false;
            this.groupBoxScaling.Text = "Scaling";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radioFlowDependSpeed);
            this.panel4.Controls.Add(this.radioFixedSpeed);
            this.panel4.Controls.Add(this.trackBarSpeed);
            this.panel4.Location = new System.Drawing.Point(424, 25);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(173, 72);
            this.panel4.TabIndex = 10;
            // 
            // radioFlowDependSpeed
            // 
            this.radioFlowDependSpeed.AutoSize = true;
            this.radioFlowDependSpeed.Location = new System.Drawing.Point(3, 3);
            this.radioFlowDependSpeed.Name = "radioFlowDependSpeed";
            this.radioFlowDependSpeed.Size = new System.Drawing.Size(137, 17);
            this.radioFlowDependSpeed.TabIndex = 11;
            this.radioFlowDependSpeed.TabStop = true;
            this.radioFlowDependSpeed.Text = "Flow Dependent Speed";
            this.radioFlowDependSpeed.UseVisualStyleBackColor = true;
            this.radioFlowDependSpeed.CheckedChanged += new System.EventHandler(this.radioFlowDependSpeed_CheckedChanged);
            this.radioFlowDependSpeed.Enter += new System.EventHandler(this.radioFlowDependSpeed_Enter);
            // 
            // radioFixedSpeed
            // 
            this.radioFixedSpeed.AutoSize = true;
            this.radioFixedSpeed.Checked = true;
            this.radioFixedSpeed.Location = new System.Drawing.Point(3, 26);
            this.radioFixedSpeed.Name = "radioFixedSpeed";
            this.radioFixedSpeed.Size = new System.Drawing.Size(84, 17);
            this.radioFixedSpeed.TabIndex = 12;
            this.radioFixedSpeed.TabStop = true;
            this.radioFixedSpeed.Text = "Fixed Speed";
            this.radioFixedSpeed.UseVisualStyleBackColor = true;
            this.radioFixedSpeed.CheckedChanged += new System.EventHandler(this.radioFlowDependSpeed_CheckedChanged);
            this.radioFixedSpeed.Enter += new System.EventHandler(this.radioFixedSpeed_Enter);
            // 
            // trackBarSpeed
            // 
            this.trackBarSpeed.AutoSize = false;
            this.trackBarSpeed.BackColor = System.Drawing.SystemColors.Window;
            this.trackBarSpeed.Location = new System.Drawing.Point(14, 44);
            this.trackBarSpeed.Minimum = 1;
            this.trackBarSpeed.Name = "trackBarSpeed";
            this.trackBarSpeed.Size = new System.Drawing.Size(134, 27);
            this.trackBarSpeed.TabIndex = 13;
            this.trackBarSpeed.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarSpeed.Value = 5;
            this.trackBarSpeed.ValueChanged += new System.EventHandler(this.dynamicFlowItem_Changed);
            this.trackBarSpeed.Enter += new System.EventHandler(this.trackBarSpeed_Enter);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.trackBarSpacing);
            this.panel2.Controls.Add(this.radioFlowDependSpacing);
            this.panel2.Controls.Add(this.radioFixedSpacing);
            this.panel2.Location = new System.Drawing.Point(17, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(173, 72);
            this.panel2.TabIndex = 2;
            // 
            // trackBarSpacing
            // 
            this.trackBarSpacing.AutoSize = false;
            this.trackBarSpacing.BackColor = System.Drawing.SystemColors.Window;
            this.trackBarSpacing.Location = new System.Drawing.Point(13, 44);
            this.trackBarSpacing.Minimum = 1;
            this.trackBarSpacing.Name = "trackBarSpacing";
            this.trackBarSpacing.Size = new System.Drawing.Size(134, 27);
            this.trackBarSpacing.TabIndex = 5;
            this.trackBarSpacing.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarSpacing.Value = 5;
            this.trackBarSpacing.ValueChanged += new System.EventHandler(this.dynamicFlowItem_Changed);
            this.trackBarSpacing.Enter += new System.EventHandler(this.trackBarSpacing_Enter);
            // 
            // radioFlowDependSpacing
            // 
            this.radioFlowDependSpacing.AutoSize = true;
            this.radioFlowDependSpacing.Location = new System.Drawing.Point(2, 3);
            this.radioFlowDependSpacing.Name = "radioFlowDependSpacing";
            this.radioFlowDependSpacing.Size = new System.Drawing.Size(145, 17);
            this.radioFlowDependSpacing.TabIndex = 3;
            this.radioFlowDependSpacing.TabStop = true;
            this.radioFlowDependSpacing.Text = "Flow Dependent Spacing";
            this.radioFlowDependSpacing.UseVisualStyleBackColor = true;
            this.radioFlowDependSpacing.CheckedChanged += new System.EventHandler(this.radioFlowDependSpacing_CheckedChanged);
            this.radioFlowDependSpacing.Enter += new System.EventHandler(this.radioFlowDependSpacing_Enter);
            // 
            // radioFixedSpacing
            // 
            this.radioFixedSpacing.AutoSize = true;
            this.radioFixedSpacing.Checked = true;
            this.radioFixedSpacing.Location = new System.Drawing.Point(2, 26);
            this.radioFixedSpacing.Name = "radioFixedSpacing";
            this.radioFixedSpacing.Size = new System.Drawing.Size(92, 17);
            this.radioFixedSpacing.TabIndex = 4;
            this.radioFixedSpacing.TabStop = true;
            this.radioFixedSpacing.Text = "Fixed Spacing";
            this.radioFixedSpacing.UseVisualStyleBackColor = true;
            this.radioFixedSpacing.CheckedChanged += new System.EventHandler(this.radioFlowDependSpacing_CheckedChanged);
            this.radioFixedSpacing.Enter += new System.EventHandler(this.radioFixedSpacing_Enter);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioFlowDependSize);
            this.panel3.Controls.Add(this.radioFixedSize);
            this.panel3.Controls.Add(this.trackBarSize);
            this.panel3.Location = new System.Drawing.Point(221, 25);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(173, 72);
            this.panel3.TabIndex = 6;
            // 
            // radioFlowDependSize
            // 
            this.radioFlowDependSize.AutoSize = true;
            this.radioFlowDependSize.Location = new System.Drawing.Point(3, 3);
            this.radioFlowDependSize.Name = "radioFlowDependSize";
            this.radioFlowDependSize.Size = new System.Drawing.Size(126, 17);
            this.radioFlowDependSize.TabIndex = 7;
            this.radioFlowDependSize.TabStop = true;
            this.radioFlowDependSize.Text = "Flow Dependent Size";
            this.radioFlowDependSize.UseVisualStyleBackColor = true;
            this.radioFlowDependSize.CheckedChanged += new System.EventHandler(this.radioFlowDependSize_CheckedChanged);
            this.radioFlowDependSize.Enter += new System.EventHandler(this.radioFlowDependSize_Enter);
            // 
            // radioFixedSize
            // 
            this.radioFixedSize.AutoSize = true;
            this.radioFixedSize.Checked = true;
            this.radioFixedSize.Location = new System.Drawing.Point(3, 26);
            this.radioFixedSize.Name = "radioFixedSize";
            this.radioFixedSize.Size = new System.Drawing.Size(73, 17);
            this.radioFixedSize.TabIndex = 8;
            this.radioFixedSize.TabStop = true;
            this.radioFixedSize.Text = "Fixed Size";
            this.radioFixedSize.UseVisualStyleBackColor = true;
            this.radioFixedSize.CheckedChanged += new System.EventHandler(this.radioFlowDependSize_CheckedChanged);
            this.radioFixedSize.Enter += new System.EventHandler(this.radioFixedSize_Enter);
            // 
            // trackBarSize
            // 
            this.trackBarSize.AutoSize = false;
            this.trackBarSize.BackColor = System.Drawing.SystemColors.Window;
            this.trackBarSize.Location = new System.Drawing.Point(14, 44);
            this.trackBarSize.Minimum = 1;
            this.trackBarSize.Name = "trackBarSize";
            this.trackBarSize.Size = new System.Drawing.Size(134, 27);
            this.trackBarSize.TabIndex = 9;
            this.trackBarSize.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarSize.Value = 5;
            this.trackBarSize.ValueChanged += new System.EventHandler(this.dynamicFlowItem_Changed);
            this.trackBarSize.Enter += new System.EventHandler(this.trackBarSize_Enter);
            // 
            // panelPreview
            // 
            this.panelPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPreview.Location = new System.Drawing.Point(16, 14);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new System.Drawing.Size(617, 91);
            this.panelPreview.TabIndex = 0;
            this.panelPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPreview_Paint);
            // 
            // imageListLock
            // 
            this.imageListLock.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLock.ImageStream")));
            this.imageListLock.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLock.Images.SetKeyName(0, "LOCKICON_UNLOCKED.bmp");
            this.imageListLock.Images.SetKeyName(1, "LOCKICON_LOCKED.bmp");
            this.imageListLock.Images.SetKeyName(2, "LOCKICON_BLANK.bmp");
            // 
            // PageDynamicFlow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelDynamicFlow);
            this.Name = "PageDynamicFlow";
            this.Size = new System.Drawing.Size(663, 548);
            this.panelDynamicFlow.ResumeLayout(false);
            this.groupBoxGISResults.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingResults)).EndInit();
            this.groupBoxTrain.ResumeLayout(false);
            this.groupBoxTrain.PerformLayout();
            this.groupBoxColor.ResumeLayout(false);
            this.groupBoxColor.PerformLayout();
            this.groupBoxSymbol.ResumeLayout(false);
            this.groupBoxSymbol.PerformLayout();
            this.groupBoxScaling.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSpeed)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSpacing)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSize)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
    }
}

/*
 * Edits three alert categories (under voltage, over voltage, overstressed), each with a color, a
 * transparency and a size, plus a grid of per-level percentage thresholds and a per-level zoom.
 * Initialize must run first: it stores the theme handler and builds the grid rows that every other
 * grid access indexes by ALERT_LEVEL. LoadAlertsDataSet copies a BELMEREXAlertsData into the
 * controls, and GetAlertsDataSet reads the controls back into a new instance, level for level.
 * Edits in the grid, pickers and numeric boxes reach the handler's ApplyTheme unless the handler
 * reports an internal change, and UpdateReadOnly locks or unlocks all inputs from the handler's
 * read-only state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuadeVex;
using Syncfusion.Windows.Forms;

namespace IxteTia
{
    public partial class PageAlert : UserControl
    {
        /// <summary>
        /// Each value doubles as a grid row index, so the order here must match the order in which
        /// Initialize adds rows and labels them.
        /// </summary>
        private enum ALERT_LEVEL
        {
            AlertSuperCritical  = 0,
            AlertCritical       = 1,
            AlertSubCritical    = 2,
            AlertMarginal       = 3,
            AlertAbnormal       = 4,
            AlertNormal         = 5,
            
            /// <summary>
            /// Not a level but the row count: Initialize adds exactly this many rows (six), one per
            /// level above.
            /// </summary>
            ALERT_COUNT         = 6
        }

        /// <summary>
        /// Assigned in Initialize; UpdateReadOnly, alertControls_Enter and dynamicFlowItem_Changed
        /// check it for null before use, dataGridViewAlerts_CellValueChanged does not.
        /// </summary>
        private IThemeHandler m_themeHandler = null;

        public PageAlert()
        {
            InitializeComponent();
        }

        #region Initialization
        /// <summary>
        /// Rows are appended rather than replaced, so the row-index-equals-enum mapping holds only
        /// when the grid starts empty, as it does after InitializeComponent.
        /// </summary>
        internal void Initialize(IThemeHandler themeHandler)
        {
            m_themeHandler = themeHandler;
            // Adding rows and writing cell values raises CellValueChanged; with the
            // internal-change flag set, dataGridViewAlerts_CellValueChanged skips ApplyTheme while
            // the grid is being filled.
            m_themeHandler.SetInternalChange(true);
            for (int i = 0; i < (int)ALERT_LEVEL.ALERT_COUNT; i++)
            {
                dataGridViewAlerts.Rows.Add();
                dataGridViewAlerts.Rows[i].Resizable = DataGridViewTriState.False;
            }

            dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertSuperCritical].Cells[0].Value = "Super critical";
            dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertCritical].Cells[0].Value      = "Critical";
            dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertSubCritical].Cells[0].Value   = "Sub critical";
            dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertMarginal].Cells[0].Value      = "Marginal";
            dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertAbnormal].Cells[0].Value      = "Abnormal";
            dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertNormal].Cells[0].Value        = "Normal";

            // Walks columns 1 through the zoom column, skipping column 0 (Name). With the designer
            // order Name=0, UnderVoltage=1, OverVoltage=2, Overstressed=3, Zoom=4, cells 1 to 3 of
            // the Normal row get 100 and cells 1 to 4 become read-only, so the Normal zoom cell
            // stays empty but locked.
            for (int i = 1; i <= (int)Column_Alerts_ZoomLevel.Index; i++)
            {
                if (i < (int)Column_Alerts_ZoomLevel.Index)
                {
                    dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertNormal].Cells[i].Value = 100;
                }
                dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertNormal].Cells[i].ReadOnly = true;
            }


            // Cleared only after the grid is complete, so later user edits do trigger ApplyTheme.
            m_themeHandler.SetInternalChange(false);
        }
        #endregion Initialization

        #region Handler
        /// <summary>
        /// Centers the panel horizontally in the tab page and keeps its vertical position. Example:
        /// tab width 800 and panel width 660 give x = 400 - 330 = 70; a tab narrower than the panel
        /// gives a negative x.
        /// </summary>
        internal void ParentSizeChanged(TabPage tabPageAlert)
        {
            int width = tabPageAlert.Size.Width / 2;
            int panelWidth = panelDynamicFlow.Width;
            int location = panelDynamicFlow.Location.Y;
            panelDynamicFlow.Location = new Point(width - (panelWidth / 2), location);
        }

        /// <summary>
        /// Read-only only when a handler exists and reports the theme read-only; with no handler
        /// yet, everything stays editable. The grid uses ReadOnly, so the Normal row's per-cell
        /// ReadOnly from Initialize still applies when it is editable, while the other inputs are
        /// disabled instead.
        /// </summary>
        public void UpdateReadOnly()
        {
            bool bReadOnly = false;
            if (m_themeHandler != null && m_themeHandler.IsThemeReadOnly() == true)
            {
                bReadOnly = true;
            }
            dataGridViewAlerts.ReadOnly          = bReadOnly;
            colorPickerUnderVoltage.Enabled      = !bReadOnly;
            colorPickerOverVoltage.Enabled       = !bReadOnly;
            colorPickerOverstressed.Enabled      = !bReadOnly;
            numericUnderVoltageTrans.Enabled     = !bReadOnly;
            numericOverVoltageTrans.Enabled      = !bReadOnly;
            numericOverstressedTrans.Enabled     = !bReadOnly;
            numericUnderVoltageSize.Enabled      = !bReadOnly;
            numericOverVoltageSize.Enabled       = !bReadOnly;
            numericOverstressedSize.Enabled      = !bReadOnly;
        }

        /// <summary>
        /// Wired to the Enter event of every picker, numeric box and the grid, so focusing any
        /// alert input calls HandleDefaultTheme first.
        /// </summary>
        private void alertControls_Enter(object sender, EventArgs e)
        {
           if (m_themeHandler != null)
            {
                m_themeHandler.HandleDefaultTheme();
            }
        }

        /// <summary>
        /// An empty grid means Initialize has not run yet; the early return keeps this handler away
        /// from the handler field in that state.
        /// </summary>
        private void dataGridViewAlerts_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGridViewAlerts.Rows.Count == 0)
            {
                return;
            }
            if (m_themeHandler.InternalChange() == false)
            {
                m_themeHandler.ApplyTheme();
            }
        }
        /// <summary>
        /// Shared by the three pickers' ColorSelected and the six numeric boxes' ValueChanged; any
        /// of them triggers a full ApplyTheme unless the change is flagged internal.
        /// </summary>
        private void dynamicFlowItem_Changed(object sender, EventArgs e)
        {
            if (m_themeHandler != null && m_themeHandler.InternalChange() == false)
            {
                m_themeHandler.ApplyTheme();
            }
        }
        #endregion Handler

        #region Load and Set pages elements
        /// <summary>
        /// A null argument is replaced by a fresh instance filled with FillAlertsByDefault, so the
        /// controls always receive a complete set.
        /// </summary>
        internal void LoadAlertsDataSet(BELMEREXAlertsData alerts)
        {
             if (alerts == null)
            {
                alerts = new BELMEREXAlertsData();
                alerts.FillAlertsByDefault();
            }

            // Only R, G and B are copied, so the selected color is always fully opaque;
            // transparency is carried separately by the numeric boxes. BackColor is synced so the
            // button shows the color.
            colorPickerUnderVoltage.SelectedColor = Color.FromArgb(alerts.underVoltage.R, alerts.underVoltage.G, alerts.underVoltage.B);
            colorPickerUnderVoltage.BackColor = colorPickerUnderVoltage.SelectedColor;
            // Hooks the shared PageHelper handlers into the picker's drop-down, which run before
            // it opens and before it closes.
            colorPickerUnderVoltage.DropDownContainer.BeforeCloseUp += new System.ComponentModel.CancelEventHandler(PageHelper.ColorButtonControlBeforeCloseUp);
            colorPickerUnderVoltage.DropDownContainer.BeforePopup += new System.ComponentModel.CancelEventHandler(PageHelper.ColorButtonControlBeforePopup);


            colorPickerOverVoltage.SelectedColor = Color.FromArgb(alerts.overVoltage.R, alerts.overVoltage.G, alerts.overVoltage.B);
            colorPickerOverVoltage.BackColor = colorPickerOverVoltage.SelectedColor;
            colorPickerOverVoltage.DropDownContainer.BeforeCloseUp += new System.ComponentModel.CancelEventHandler(PageHelper.ColorButtonControlBeforeCloseUp);
            colorPickerOverVoltage.DropDownContainer.BeforePopup += new System.ComponentModel.CancelEventHandler(PageHelper.ColorButtonControlBeforePopup);

            colorPickerOverstressed.SelectedColor = Color.FromArgb(alerts.overStressed.R, alerts.overStressed.G, alerts.overStressed.B);
            colorPickerOverstressed.BackColor = colorPickerOverstressed.SelectedColor;
            colorPickerOverstressed.DropDownContainer.BeforeCloseUp += new System.ComponentModel.CancelEventHandler(PageHelper.ColorButtonControlBeforeCloseUp);
            colorPickerOverstressed.DropDownContainer.BeforePopup += new System.ComponentModel.CancelEventHandler(PageHelper.ColorButtonControlBeforePopup);

            // The float is truncated to int, e.g. 37.9 becomes 37. These boxes keep the default
            // NumericUpDown range of 0 to 100, and setting Value outside it throws
            // ArgumentOutOfRangeException.
            numericUnderVoltageTrans.Value = (int) alerts.underVoltage.fTransparency;
            numericOverVoltageTrans.Value = (int) alerts.overVoltage.fTransparency;
            numericOverstressedTrans.Value = (int) alerts.overStressed.fTransparency;

            numericUnderVoltageSize.Value = (int)alerts.underVoltage.fSize;
            numericOverVoltageSize.Value = (int)alerts.overVoltage.fSize;
            numericOverstressedSize.Value = (int)alerts.overStressed.fSize;

            // Without Initialize the grid has no rows, so only the pickers and numeric boxes are
            // loaded and the method returns here.
            if (this.dataGridViewAlerts.Rows.Count == 0)
            {
                return;
            }

            // Only the five levels above Normal are written; the Normal row keeps the 100 values
            // and locks set by Initialize.
            int colIndex = Column_Alerts_UnderVoltage.Index;
            // Under Voltage
             dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertSuperCritical].Cells[colIndex].Value = alerts.underVoltage.fLevelSuperCritical;
             dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertCritical].Cells[colIndex].Value      = alerts.underVoltage.fLevelCritical;
             dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertSubCritical].Cells[colIndex].Value   = alerts.underVoltage.fLevelSubCritical;
             dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertMarginal].Cells[colIndex].Value      = alerts.underVoltage.fLevelMarginal;
             dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertAbnormal].Cells[colIndex].Value      = alerts.underVoltage.fLevelAbnormal;

             colIndex = Column_Alerts_OverVoltage.Index;
            // Over Voltage
             dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertSuperCritical].Cells[colIndex].Value = alerts.overVoltage.fLevelSuperCritical;
             dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertCritical].Cells[colIndex].Value      = alerts.overVoltage.fLevelCritical;
             dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertSubCritical].Cells[colIndex].Value   = alerts.overVoltage.fLevelSubCritical;
             dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertMarginal].Cells[colIndex].Value      = alerts.overVoltage.fLevelMarginal;
             dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertAbnormal].Cells[colIndex].Value      = alerts.overVoltage.fLevelAbnormal;

             colIndex = Column_Alerts_Overstressed.Index;
             // Overstressed
             dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertSuperCritical].Cells[colIndex].Value = alerts.overStressed.fLevelSuperCritical;
             dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertCritical].Cells[colIndex].Value      = alerts.overStressed.fLevelCritical;
             dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertSubCritical].Cells[colIndex].Value   = alerts.overStressed.fLevelSubCritical;
             dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertMarginal].Cells[colIndex].Value      = alerts.overStressed.fLevelMarginal;
             dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertAbnormal].Cells[colIndex].Value      = alerts.overStressed.fLevelAbnormal;

             // Zoom values are integers, unlike the float thresholds in the three columns above.
             colIndex = Column_Alerts_ZoomLevel.Index;
             // Zoom level
            dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertSuperCritical].Cells[colIndex].Value = alerts.zoomLevels.nZoomSuperCritical;
            dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertCritical].Cells[colIndex].Value      = alerts.zoomLevels.nZoomCritical;
            dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertSubCritical].Cells[colIndex].Value   = alerts.zoomLevels.nZoomSubCritical;
            dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertMarginal].Cells[colIndex].Value      = alerts.zoomLevels.nZoomMarginal;
            dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertAbnormal].Cells[colIndex].Value      = alerts.zoomLevels.nZoomAbnormal;
        }

        /// <summary>
        /// Returns 0 for a null cell, a null value or any value Convert.ToSingle rejects, so a
        /// blank or non-numeric cell reads as 0 rather than failing. Example: "12.5" gives 12.5
        /// where the current culture uses a dot, "abc" gives 0.
        /// </summary>
        private float CellToSingle (DataGridViewCell cell)
        {
            float fValue = 0.0f;
            if (cell == null)
            {
                return fValue;
            }
            if (cell.Value == null)
            {
                return fValue;
            }
            float fTmp;
            try
            {
                 fTmp = Convert.ToSingle(cell.Value);
            }
            catch (Exception)
            {
                fTmp = fValue;
            }
            return fTmp;
        }


        /// <summary>
        /// Same fallback as CellToSingle but for integers: null or unconvertible gives 0. A string
        /// such as "7.5" fails the Int32 parse and gives 0, while a boxed double is rounded by
        /// Convert.ToInt32, with halves going to the even neighbor.
        /// </summary>
        private int CellToInt(DataGridViewCell cell)
        {
            int nValue = 0;
            if (cell == null)
            {
                return nValue;
            }
            if (cell.Value == null)
            {
                return nValue;
            }
            int nTmp;
            try
            {
                nTmp = Convert.ToInt32(cell.Value);
            }
            catch (Exception)
            {
                nTmp = nValue;
            }
            return nTmp;
        }

        /// <summary>
        /// Builds a new instance on each call instead of changing a stored one; the Normal row is
        /// never read back, matching LoadAlertsDataSet, which never writes it.
        /// </summary>
        internal BELMEREXAlertsData GetAlertsDataSet()
        {
            BELMEREXAlertsData ret = new BELMEREXAlertsData();

            // The alpha channel is dropped, matching LoadAlertsDataSet, which builds colors from
            // R, G and B only.
            ret.underVoltage.R = this.colorPickerUnderVoltage.SelectedColor.R;
            ret.underVoltage.G = this.colorPickerUnderVoltage.SelectedColor.G;
            ret.underVoltage.B = this.colorPickerUnderVoltage.SelectedColor.B;

            ret.overVoltage.R = this.colorPickerOverVoltage.SelectedColor.R;
            ret.overVoltage.G = this.colorPickerOverVoltage.SelectedColor.G;
            ret.overVoltage.B = this.colorPickerOverVoltage.SelectedColor.B;

            ret.overStressed.R = this.colorPickerOverstressed.SelectedColor.R;
            ret.overStressed.G = this.colorPickerOverstressed.SelectedColor.G;
            ret.overStressed.B = this.colorPickerOverstressed.SelectedColor.B;

            // NumericUpDown.Value is decimal; the cast to float turns the whole-number values
            // these boxes hold into exact floats.
            ret.underVoltage.fTransparency  = (float) this.numericUnderVoltageTrans.Value;
            ret.overVoltage.fTransparency   = (float) this.numericOverVoltageTrans.Value;
            ret.overStressed.fTransparency  = (float) this.numericOverstressedTrans.Value;

            ret.underVoltage.fSize           = (float)this.numericUnderVoltageSize.Value;
            ret.overVoltage.fSize            = (float)this.numericOverVoltageSize.Value;
            ret.overStressed.fSize           = (float)this.numericOverstressedSize.Value;

            // With no grid rows the thresholds and zoom levels keep whatever values the
            // BELMEREXAlertsData constructor gives them.
            if (this.dataGridViewAlerts.Rows.Count == 0)
            {
                return ret;
            }
            // Each cell goes through CellToSingle, so a cleared or invalid threshold is stored as
            // 0 rather than rejected.
            int colIndex = Column_Alerts_UnderVoltage.Index;
            ret.underVoltage.fLevelSuperCritical = CellToSingle(dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertSuperCritical].Cells[colIndex]);
            ret.underVoltage.fLevelCritical = CellToSingle(dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertCritical].Cells[colIndex]);
            ret.underVoltage.fLevelSubCritical = CellToSingle(dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertSubCritical].Cells[colIndex]);
            ret.underVoltage.fLevelMarginal = CellToSingle(dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertMarginal].Cells[colIndex]);
            ret.underVoltage.fLevelAbnormal = CellToSingle(dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertAbnormal].Cells[colIndex]);

            colIndex = Column_Alerts_OverVoltage.Index;
            ret.overVoltage.fLevelSuperCritical = CellToSingle(dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertSuperCritical].Cells[colIndex]);
            ret.overVoltage.fLevelCritical = CellToSingle(dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertCritical].Cells[colIndex]);
            ret.overVoltage.fLevelSubCritical = CellToSingle(dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertSubCritical].Cells[colIndex]);
            ret.overVoltage.fLevelMarginal = CellToSingle(dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertMarginal].Cells[colIndex]);
            ret.overVoltage.fLevelAbnormal = CellToSingle(dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertAbnormal].Cells[colIndex]);

            colIndex = Column_Alerts_Overstressed.Index;
            ret.overStressed.fLevelSuperCritical = CellToSingle(dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertSuperCritical].Cells[colIndex]);
            ret.overStressed.fLevelCritical = CellToSingle(dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertCritical].Cells[colIndex]);
            ret.overStressed.fLevelSubCritical = CellToSingle(dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertSubCritical].Cells[colIndex]);
            ret.overStressed.fLevelMarginal = CellToSingle(dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertMarginal].Cells[colIndex]);
            ret.overStressed.fLevelAbnormal = CellToSingle(dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertAbnormal].Cells[colIndex]);

            // Zoom cells go through CellToInt, so a fractional entry such as "2.5" is saved as 0.
            colIndex = Column_Alerts_ZoomLevel.Index;
            ret.zoomLevels.nZoomSuperCritical = CellToInt(dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertSuperCritical].Cells[colIndex]);
            ret.zoomLevels.nZoomCritical = CellToInt(dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertCritical].Cells[colIndex]);
            ret.zoomLevels.nZoomSubCritical = CellToInt(dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertSubCritical].Cells[colIndex]);
            ret.zoomLevels.nZoomMarginal = CellToInt(dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertMarginal].Cells[colIndex]);
            ret.zoomLevels.nZoomAbnormal = CellToInt(dataGridViewAlerts.Rows[(int)ALERT_LEVEL.AlertAbnormal].Cells[colIndex]);

            return ret;
        }
        #endregion Load and Set pages elements

    }
}

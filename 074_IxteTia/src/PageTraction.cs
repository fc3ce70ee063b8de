using System;
using System.Data;
using System.Windows.Forms;
using QuadeVex;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace IxteTia
{
    /// <summary>
    /// The rail (traction) equipment layers: the same grid as the equipment page, set up and
    /// handled by that page, filled with the layers of PageHelper.TrackEquipGroupEx.
    /// </summary>
    public class PageTraction : UserControl
    {
        private IThemeHandler m_themeHandler;
        private PageStandard m_pageStandard;
        private PageEquipment m_pageEquipment;
        private bool m_bInitGrid = false;
        private GridGroupingControl gridGroupingTraction;

        public PageTraction()
        {
            gridGroupingTraction = new GridGroupingControl();
            gridGroupingTraction.Name = "gridGroupingTraction";
            gridGroupingTraction.Dock = DockStyle.Fill;
            Controls.Add(gridGroupingTraction);
        }

        internal void Initialize(IThemeHandler themeHandler, PageStandard pageStandard, PageEquipment pageEquipment)
        {
            m_themeHandler = themeHandler;
            m_pageStandard = pageStandard;
            m_pageEquipment = pageEquipment;

            m_pageEquipment.SetupEquipmentGrid(new DataTable("Traction Table"), gridGroupingTraction);
            gridGroupingTraction.QueryCellStyleInfo += new GridTableCellStyleInfoEventHandler(m_pageEquipment.gridGroupingEquipment_QueryCellStyleInfo);
            gridGroupingTraction.TableControlCurrentCellCloseDropDown += new GridTableControlPopupClosedEventHandler(m_pageEquipment.gridGroupingEquipment_TableControlCurrentCellCloseDropDown);
            gridGroupingTraction.TableControlPushButtonClick += new GridTableControlCellPushButtonClickEventHandler(m_pageEquipment.gridGroupingEquipment_TableControlPushButtonClick);
            gridGroupingTraction.TableControlCurrentCellShowingDropDown += new GridTableControlCurrentCellShowingDropDownEventHandler(m_pageEquipment.gridGroupingEquipment_TableControlCurrentCellShowingDropDown);
            gridGroupingTraction.TableControlCellClick += new GridTableControlCellClickEventHandler(m_pageEquipment.gridGroupingEquipment_TableControlCellClick);
            gridGroupingTraction.TableControlCheckBoxClick += new GridTableControlCellClickEventHandler(m_pageEquipment.gridGroupingEquipment_TableControlCheckBoxClick);
            gridGroupingTraction.RecordValueChanged += new Syncfusion.Grouping.RecordValueChangedEventHandler(m_pageEquipment.gridGroupingEquipment_RecordValueChanged);
            m_pageEquipment.InitEquipmentGroupsStatus(gridGroupingTraction);
        }

        internal void ParentSizeChanged(TabPage tabPageTraction)
        {
            PageHelper.stretchColumnWidth(gridGroupingTraction);
        }

        /// <summary>Copies the rail-equipment rows (with a symbol character) of the standard table.</summary>
        internal void UpdateGridGrouping(DataTable dtSrc)
        {
            DataTable dtDest = gridGroupingTraction.DataSource as DataTable;
            dtDest.Clear();
            foreach (DataRow row in dtSrc.Rows)
            {
                if (PageHelper.TrackEquipGroupEx.ContainsKey(row["Layer"].ToString()) && row["Char"].ToString().Trim().Length > 0)
                {
                    PageEquipment.AddEquipmentRow(row, dtDest);
                }
            }
            if (!m_bInitGrid)
            {
                PageEquipment.initEquipmentColumnWidths(gridGroupingTraction);
                m_bInitGrid = true;
            }
        }

        internal void InitGroupsStatus()
        {
            m_pageEquipment.InitEquipmentGroupsStatus(gridGroupingTraction);
        }

        internal DataTable GetDataSource()
        {
            return gridGroupingTraction.DataSource as DataTable;
        }

        internal GridGroupingControl GridControl()
        {
            return gridGroupingTraction;
        }
    }
}

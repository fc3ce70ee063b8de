using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace QuadeVex
{
    /// <summary>
    /// Editor of the annotation text styles: one row per annotation kind with its colour, font
    /// face, size, style, transparency, zoom level and Print flag. Every edit re-applies the theme.
    /// </summary>
    public class PageAnnotationFont : System.Windows.Forms.UserControl
    {
        private IThemeHandler m_themeHandler = null;
        private GridGroupingControl gridGroupingAnnotation;

        public PageAnnotationFont()
        {
            gridGroupingAnnotation = new GridGroupingControl();
            gridGroupingAnnotation.Name = "gridGroupingAnnotation";
            gridGroupingAnnotation.Dock = DockStyle.Fill;
            Controls.Add(gridGroupingAnnotation);
            Name = "PageAnnotationFont";
        }

        public void Initialize(IThemeHandler themeHandler)
        {
            m_themeHandler = themeHandler;
            DataTable dtTable = new DataTable();
            PageHelper.AddColumn(dtTable, "Annotation", typeof(string));
            PageHelper.AddColumn(dtTable, "Color", typeof(Color));
            PageHelper.AddColumn(dtTable, "Font", typeof(string));
            PageHelper.AddColumn(dtTable, "Size", typeof(float));
            PageHelper.AddColumn(dtTable, "Style", typeof(string));
            PageHelper.AddColumn(dtTable, "Trans.", typeof(float));
            PageHelper.AddColumn(dtTable, "Zoom", typeof(int));
            PageHelper.AddColumn(dtTable, "Print", typeof(bool));
            PageHelper.AddColumn(dtTable, "Index", typeof(AnnotationIndexEnum));

            GridGroupingControl grouping = gridGroupingAnnotation;
            grouping.DataSource = dtTable;
            grouping.TableDescriptor.Columns["Annotation"].Appearance.AnyRecordFieldCell.ReadOnly = true;
            grouping.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.ColorEdit;
            grouping.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.ComboBox;
            grouping.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell.DataSource = PageHelper.m_aryFontSize;
            grouping.TableDescriptor.Columns["Style"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.ComboBox;
            grouping.TableDescriptor.Columns["Style"].Appearance.AnyRecordFieldCell.DataSource = Enum.GetNames(typeof(AnnotationFontStyle));
            grouping.TableDescriptor.Columns["Style"].Appearance.AnyRecordFieldCell.DropDownStyle = GridDropDownStyle.Exclusive;
            grouping.TableDescriptor.Columns["Zoom"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.ComboBox;
            grouping.TableDescriptor.Columns["Zoom"].Appearance.AnyRecordFieldCell.DataSource = PageHelper.m_aryZoomLevelOLV;
            grouping.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.NumericUpDown;
            grouping.TableDescriptor.Columns["Print"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.CheckBox;
            grouping.TableDescriptor.VisibleColumns.Remove("Index");
            grouping.TableOptions.AllowDragColumns = false;
            grouping.TableOptions.AllowSortColumns = false;
            grouping.TableDescriptor.AllowNew = false;
            grouping.TableDescriptor.AllowRemove = false;
            grouping.TopLevelGroupOptions.ShowCaption = false;

            grouping.QueryCellStyleInfo += new GridTableCellStyleInfoEventHandler(gridQueryCellStyleInfo);
            grouping.TableControlCellClick += new GridTableControlCellClickEventHandler(gridTableControlCellClick);
            grouping.TableControlCheckBoxClick += new GridTableControlCellClickEventHandler(PageHelper.gridVoltageTableControlCheckBoxClick);
            grouping.TableControlCurrentCellKeyPress += new GridTableControlKeyPressEventHandler(gridCurrentCellKeyPress);
            grouping.TableControlCurrentCellShowingDropDown += new GridTableControlCurrentCellShowingDropDownEventHandler(gridCurrentCellShowingDropDown);
            grouping.TableControlCurrentCellCloseDropDown += new GridTableControlPopupClosedEventHandler(PageHelper.gridStandardTableControlCurrentCellCloseDropDown);
            grouping.TableControlCurrentCellActivated += new GridTableControlEventHandler(PageHelper.tableControlCurrentCellActivated);
            grouping.TableControlCurrentCellErrorMessage += new GridTableControlCurrentCellErrorMessageEventHandler(PageHelper.TableControlCurrentCellErrorMessage);
            grouping.TableControlResizingColumns += new GridTableControlResizingColumnsEventHandler(PageHelper.gridStandardTableControlResizingColumns);
            grouping.RecordValueChanged += new RecordValueChangedEventHandler(gridRecordValueChanged);
        }

        public void ParentSizeChanged(TabPage tabPage)
        {
        }

        private void gridQueryCellStyleInfo(object sender, GridTableCellStyleInfoEventArgs e)
        {
            PageHelper.gridVoltageQueryCellStyleInfo(m_themeHandler, sender, e);
        }

        private void gridTableControlCellClick(object sender, GridTableControlCellClickEventArgs e)
        {
            PageHelper.gridRouteTableControlCellClick(m_themeHandler, sender, e);
        }

        private void gridCurrentCellKeyPress(object sender, GridTableControlKeyPressEventArgs e)
        {
            PageHelper.gridStandardCurrentCellKeyPress(m_themeHandler, sender, e);
        }

        private void gridCurrentCellShowingDropDown(object sender, GridTableControlCurrentCellShowingDropDownEventArgs e)
        {
            PageHelper.gridTableControlCurrentCellShowingDropDown(m_themeHandler, sender, e);
        }

        private void gridRecordValueChanged(object sender, RecordValueChangedEventArgs e)
        {
            PageHelper.CheckAndFixColor(e.Column, e.Record);
            PageHelper.CheckAndFixTransparency(e.Column, e.Record);
            PageHelper.CheckAndFixZoomOLV(e.Column, e.Record);
            m_themeHandler.ApplyTheme();
        }

        /// <summary>Rows are rebuilt from the list, one per annotation, in list order.</summary>
        public void LoadAnnotationDataSet(AnnotationList annotations)
        {
            if (annotations == null) return;
            DataTable dtTable = gridGroupingAnnotation.DataSource as DataTable;
            dtTable.Rows.Clear();
            for (int i = 0; i < annotations.Count; i++)
            {
                Annotation annotation = annotations[i];
                DataRow row = dtTable.NewRow();
                row["Annotation"] = annotation.Index.ToString();
                row["Color"] = annotation.FontColor;
                row["Font"] = annotation.FontFace;
                row["Size"] = annotation.FontSize;
                row["Style"] = annotation.FontStyle.ToString();
                row["Trans."] = annotation.Transparency;
                row["Zoom"] = annotation.ZoomLevel;
                row["Print"] = annotation.Print;
                row["Index"] = annotation.Index;
                dtTable.Rows.Add(row);
            }
            gridGroupingAnnotation.Refresh();
        }

        public AnnotationList GetAnnotationDataSet()
        {
            gridGroupingAnnotation.Table.EndEdit();
            DataTable dtTable = gridGroupingAnnotation.DataSource as DataTable;
            AnnotationList annotations = new AnnotationList();
            foreach (DataRow row in dtTable.Rows)
            {
                Annotation annotation = new Annotation((AnnotationIndexEnum)row["Index"], (Color)row["Color"]);
                annotation.FontFace = (string)row["Font"];
                annotation.FontSize = Convert.ToSingle(row["Size"]);
                annotation.FontStyle = (AnnotationFontStyle)Enum.Parse(typeof(AnnotationFontStyle), (string)row["Style"]);
                annotation.Transparency = Convert.ToSingle(row["Trans."]);
                annotation.ZoomLevel = Convert.ToInt32(row["Zoom"]);
                annotation.Print = (bool)row["Print"];
                annotations.Add(annotation);
            }
            return annotations;
        }
    }
}

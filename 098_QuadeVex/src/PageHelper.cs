using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Grouping;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace QuadeVex
{
    /// <summary>
    /// What the theme pages share: the value lists of their combo cells, the grid handlers every
    /// page hooks up, the clean-up of edited values, and (for the GIS layer manager) the layer
    /// groups.
    /// </summary>
    public static partial class PageHelper
    {
        #region Value lists
        public static float[] m_aryLineSize = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
        public static float[] m_aryLineSizeTrace = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 12, 14, 16, 18, 20 };
        public static double[] m_aryFontSize = { 6, 7, 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        public static int[] m_aryZoomLevel = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22 };
        public static int[] m_aryZoomLevelOLV = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22 };

        /// <summary>The user's custom colours, handed in by the editor that owns the pages.</summary>
        public static ArrayList CustomColors = new ArrayList();
        #endregion

        public static DataColumn AddColumn(DataTable table, string name, Type type)
        {
            return table.Columns.Add(name, type);
        }

        public static void DisableCell(GridStyleInfo style, Color backColor)
        {
            style.Enabled = false;
            style.ReadOnly = true;
            style.BackColor = backColor;
        }

        #region Shared grid handlers
        /// <summary>A read-only theme shows every record cell read-only.</summary>
        public static void gridVoltageQueryCellStyleInfo(IThemeHandler themeHandler, object sender, GridTableCellStyleInfoEventArgs e)
        {
            if (e.TableCellIdentity.TableCellType != GridTableCellType.RecordFieldCell &&
                e.TableCellIdentity.TableCellType != GridTableCellType.AlternateRecordFieldCell)
                return;
            if (themeHandler != null && themeHandler.IsThemeReadOnly())
                e.Style.ReadOnly = true;
        }

        /// <summary>A check box in a disabled or read-only cell does not toggle.</summary>
        public static void gridVoltageTableControlCheckBoxClick(object sender, GridTableControlCellClickEventArgs e)
        {
            GridTableCellStyleInfo style = e.TableControl.Model[e.Inner.RowIndex, e.Inner.ColIndex];
            if (!style.Enabled || style.ReadOnly)
                e.Inner.Cancel = true;
        }

        /// <summary>No cell of a read-only theme takes a click; otherwise the default theme is handled first.</summary>
        public static void gridRouteTableControlCellClick(IThemeHandler themeHandler, object sender, GridTableControlCellClickEventArgs e)
        {
            if (themeHandler == null)
                return;
            if (themeHandler.IsThemeReadOnly())
            {
                e.Inner.Cancel = true;
                return;
            }
            themeHandler.HandleDefaultTheme();
        }

        /// <summary>Keys typed into a read-only theme are swallowed.</summary>
        public static void gridStandardCurrentCellKeyPress(IThemeHandler themeHandler, object sender, GridTableControlKeyPressEventArgs e)
        {
            if (themeHandler != null && themeHandler.IsThemeReadOnly())
                e.Inner.Handled = true;
        }

        /// <summary>A read-only theme opens no drop-down.</summary>
        public static void gridTableControlCurrentCellShowingDropDown(IThemeHandler themeHandler, object sender, GridTableControlCurrentCellShowingDropDownEventArgs e)
        {
            if (themeHandler != null && themeHandler.IsThemeReadOnly())
                e.Inner.Cancel = true;
        }

        /// <summary>Closing a drop-down commits the picked value at once.</summary>
        public static void gridStandardTableControlCurrentCellCloseDropDown(object sender, GridTableControlPopupClosedEventArgs e)
        {
            if (e.Inner.PopupCloseType == PopupCloseType.Done)
                e.TableControl.Table.EndEdit();
        }

        /// <summary>Columns keep the widths the pages give them.</summary>
        public static void gridStandardTableControlResizingColumns(object sender, GridTableControlResizingColumnsEventArgs e)
        {
            e.Inner.Cancel = true;
        }

        /// <summary>The record of the activated cell becomes the current record.</summary>
        public static void tableControlCurrentCellActivated(object sender, GridTableControlEventArgs e)
        {
            Record record = e.TableControl.Table.DisplayElements[e.TableControl.CurrentCell.RowIndex] as Record;
            if (record != null)
                e.TableControl.Table.CurrentRecord = record;
        }

        /// <summary>
        /// A rejected value shows no message: the CheckAndFix* rules put a valid value in its
        /// place.
        /// </summary>
        public static void TableControlCurrentCellErrorMessage(object sender, GridTableControlCurrentCellErrorMessageEventArgs e)
        {
            e.Inner.Cancel = true;
        }

        public static void ColorButtonControlBeforePopup(object sender, CancelEventArgs e)
        {
            PopupControlContainer container = sender as PopupControlContainer;
            if (container != null && container.ParentControl != null && !container.ParentControl.Enabled)
                e.Cancel = true;
        }

        public static void ColorButtonControlBeforeCloseUp(object sender, CancelEventArgs e)
        {
        }
        #endregion

        #region Clean-up of edited values
        /// <summary>A size that is no number or lies outside the line-size list takes the nearest bound.</summary>
        public static void CheckAndFixLineThickness(string column, Record record)
        {
            if (column != "Size")
                return;
            record.SetValue("Size", Clamp(record.GetValue("Size"), m_aryLineSize[0], m_aryLineSize[m_aryLineSize.Length - 1], m_aryLineSize[0]));
        }

        /// <summary>A colour cell always holds an opaque colour; anything else becomes black.</summary>
        public static void CheckAndFixColor(string column, Record record)
        {
            if (column != "Color")
                return;
            object value = record.GetValue("Color");
            Color color = value is Color ? (Color)value : Color.Black;
            if (color.A != 255)
                color = Color.FromArgb(255, color);
            if (!(value is Color) || color != (Color)value)
                record.SetValue("Color", color);
        }

        public static void CheckAndFixZoomOLV(string column, Record record)
        {
            if (column != "Zoom")
                return;
            int value = (int)Clamp(record.GetValue("Zoom"), m_aryZoomLevelOLV[0], m_aryZoomLevelOLV[m_aryZoomLevelOLV.Length - 1], m_aryZoomLevelOLV[0]);
            if (!Equals(record.GetValue("Zoom"), value))
                record.SetValue("Zoom", value);
        }

        public static void CheckAndFixTransparency(string column, Record record)
        {
            if (column != "Trans.")
                return;
            float value = Clamp(record.GetValue("Trans."), 0, 100, 0);
            if (!Equals(Convert.ToSingle(record.GetValue("Trans.") ?? -1f), value))
                record.SetValue("Trans.", value);
        }

        private static float Clamp(object value, float min, float max, float fallback)
        {
            float f;
            try
            {
                f = Convert.ToSingle(value);
            }
            catch
            {
                return fallback;
            }
            return Math.Max(min, Math.Min(max, f));
        }
        #endregion
    }
}

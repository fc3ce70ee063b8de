using System.Collections.Generic;
using Syncfusion.Windows.Forms.Grid;

namespace PelleDex
{
    public partial class MeterDefinitionEditor
    {
        /// <summary>
        /// Fills the grid with one row a meter, its object in the Tag of column 0 as GetDataList and
        /// the handlers read it: name, type name, the four flags as check boxes and the template.
        /// </summary>
        public void SetDataList(List<meterData_clr> meters)
        {
            this.gridControl.RowCount = meters.Count;
            for (int i = 1; i <= meters.Count; ++i)
            {
                meterData_clr meter = meters[i - 1];
                this.gridControl[i, 0].Tag = meter;
                this.gridControl[i, 1].Text = meter.meterName;
                this.gridControl[i, 1].ReadOnly = true;
                // The same type names as the Type filter offers (see ApplyAllFilter).
                string meterType = "Undefined";
                if (meter.meterType == "G")
                    meterType = "Gen";
                else if (meter.meterType == "L")
                    meterType = "Load";
                else if (meter.meterType == "I" || meter.meterType == "F")
                    meterType = "Branch";
                this.gridControl[i, 2].Text = meterType;
                this.gridControl[i, 2].ReadOnly = true;
                bool[] flags = { meter.isOLVReversed, meter.isSLEReversed, meter.isITS, meter.isBoundary };
                for (int col = 3; col <= 6; ++col)
                {
                    GridStyleInfo cell = this.gridControl[i, col];
                    cell.BaseStyle = "CheckBoxStyle";
                    cell.CellType = GridCellTypeName.CheckBox;
                    cell.CellValue = flags[col - 3];
                }
                // A source meter's boundary flag is not set here (see SetSelectedCheckbox).
                this.gridControl[i, 6].ReadOnly = meter.isSourceMeter;
                this.gridControl[i, 7].Text = meter.Template;
            }
        }
    }
}

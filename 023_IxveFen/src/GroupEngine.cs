/*
 * Plugs a custom child table into the Syncfusion grouping grid so that some nested tables collapse
 * depending on their parent row. The factory returns a GroupingEngine, which builds a
 * GroupingChildTable for each child table. That table reports zero when it is empty or its parent
 * row rules it out, and otherwise defers to the base grid.
 */
using System.Data;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace IxveFen
{
    #region GroupingEngine

    /// <summary>
    /// Creates an engine used to drive the grid in a grouping function.
    /// </summary>
    public class GroupingEngineFactory : GridEngineFactoryBase
    {
        public override GridEngine CreateEngine()
        {
            return new GroupingEngine();
        }
    }
    #endregion

    /// <summary>
    /// Works with the grid to create groupings in the grid
    /// </summary>
    public class GroupingEngine : GridEngine
    {
        /// <summary>
        /// Create a table object to drive the grid in a grouping environment.
        /// </summary>
        /// <param name="parent">A reference to the parent element for the table.</param>
        /// <returns>ChildTable</returns>
        public override ChildTable CreateChildTable(Element parent)
        {
            // Each child table the engine creates comes from here, so the checks below apply at
            // every nesting level.
            return new GroupingChildTable(parent);
        }
    }

    public class GroupingChildTable : GridChildTable, IGridGroupOptionsSource
    {
        public GroupingChildTable(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// A table with no Details element or no records reports zero visible elements, so it takes
        /// no rows.
        /// </summary>
        public override int GetVisibleCount()
        {
            if (Details != null && Records.Count > 0)
                return base.GetVisibleCount();
            else
                return 0;
        }
        /// <summary>
        /// Both height counts drop to zero when GetTableVisible returns false, which collapses the
        /// table in place.
        /// </summary>
        public override double GetYAmountCount()
        {
            if (GetTableVisible() == true)
                return base.GetYAmountCount();
            else
                return 0;
        }
        public override double GetVisibleCustomCount()
        {
            if (GetTableVisible() == true)
                return base.GetVisibleCustomCount();
            else
                return 0;
        }

        /// <summary>
        /// Returns false only for a table nested under a record of the "Elements" table. "Low Side
        /// Voltage" shows only when the parent row's column at index 2 is "DISTXFMR", and "Max
        /// Operating Voltage" shows only when it is "HVCB", "SWITCH" or "FUSE". For example, with
        /// "FUSE" the first check hides Low Side Voltage and the second leaves Max Operating
        /// Voltage visible. The matches are exact and case-sensitive.
        /// </summary>
        private bool GetTableVisible()
        {
            bool isTableVisible = true;
            if (this.ParentTableDescriptor.Name == "Elements")
            {
                GridNestedTable gridNestedTable = this.ParentElement as GridNestedTable;
                if (gridNestedTable != null)
                {
                    // If the parent record's data is not a DataRowView, the as cast yields null
                    // and the table stays visible.
                    DataRowView dataRowView = (gridNestedTable.ParentRecord as Element).GetData() as DataRowView;
                    if (dataRowView != null)
                    {
                        if (dataRowView[2] != null && dataRowView[2].ToString() != "DISTXFMR")
                        {
                            if (gridNestedTable.ChildTable.Name == "Low Side Voltage")
                                isTableVisible = false;
                        }
                        if (dataRowView[2] != null &&
                            dataRowView[2].ToString() != "HVCB" &&
                            dataRowView[2].ToString() != "SWITCH" &&
                            dataRowView[2].ToString() != "FUSE")
                        {
                            if (gridNestedTable.ChildTable.Name == "Max Operating Voltage")
                                isTableVisible = false;
                        }
                    }
                }
            }
            return isTableVisible;
        }
    }
}

// Stand-in additions for part 023: the tab control with tab pages, the grouping
// engine factory and child tables a caller may subclass, nested-table elements, relation
// descriptors that tie a column to a named source list, borders and the record events, with called
// members only. The grid stand-in lays out no nested tables, so a child table counts what its
// records give and the factory is kept for callers.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;

namespace Syncfusion.Grouping
{
    public partial class Element
    {
        /// <summary>The data object behind the element: the row of its record, if any.</summary>
        public virtual object GetData() { return ParentRecord == null ? null : ParentRecord.GetData(); }
    }

    public partial class Table
    {
        public Element CurrentElement { get { return CurrentRecord; } }
    }

    public enum RelationKind { ForeignKeyReference, ForeignKeyKeyWords, ListItemReference, RelatedMasterDetails, UniformChildList }

    /// <summary>A table nested under a record; the grid stand-in nests none, so a record's list stays empty.</summary>
    public partial class NestedTable : Element
    {
        public NestedTable(Record parentRecord, ChildTable childTable) { Parent = parentRecord; ChildTable = childTable; }
        private readonly Record Parent;
        public override Record ParentRecord { get { return Parent; } }
        public ChildTable ChildTable { get; private set; }
    }

    public partial class Record
    {
        public List<NestedTable> NestedTables { get; } = new List<NestedTable>();
    }

    public class RecordEventArgs : CancelEventArgs
    {
        public RecordEventArgs(Record record) { Record = record; }
        public Record Record { get; private set; }
    }

    public delegate void RecordEventHandler(object sender, RecordEventArgs e);

    /// <summary>A table nested under a parent element: counts the records it shows.</summary>
    public class ChildTable : Group
    {
        public ChildTable(Element parent) : base(parent == null ? null : parent.ParentTable, "", null, null) { ParentElement = parent; }
        public Element ParentElement { get; private set; }
        public string Name { get; set; }
        public Table ParentTable { get { return ParentElement == null ? null : ParentElement.ParentTable; } }
        public object Details { get; set; }
        public virtual int GetVisibleCount() { return Records.Count; }
        public virtual double GetYAmountCount() { return GetVisibleCount(); }
        public virtual double GetVisibleCustomCount() { return GetVisibleCount(); }
        public int GetFilteredRecordCount() { return Records.Count; }
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridRowColSizeEventArgs : EventArgs
    {
        public GridRowColSizeEventArgs(int index, int size) { Index = index; Size = size; }
        public int Index { get; private set; }
        public int Size { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void GridRowColSizeEventHandler(object sender, GridRowColSizeEventArgs e);

    public enum GridBorderStyle { None, Solid, Dotted, Dashed, DashDot, DashDotDot, Standard, FlatTopBottom, XPThin, Etched, FlatTrackCellSpanning, Dot }
    public enum GridBorderWeight { ExtraThin, Thin, Medium, Thick, ExtraThick }

    public partial class GridBorder
    {
        public GridBorder(GridBorderStyle style, Color color) : this(style, color, GridBorderWeight.Thin) { }
        public GridBorder(GridBorderStyle style, Color color, GridBorderWeight weight) { Style = style; Color = color; Weight = weight; }
        public GridBorderStyle Style { get; private set; }
        public Color Color { get; private set; }
        public GridBorderWeight Weight { get; private set; }
    }

    public class GridBordersInfo
    {
        public GridBorder Top { get; set; }
        public GridBorder Bottom { get; set; }
        public GridBorder Left { get; set; }
        public GridBorder Right { get; set; }
    }

    public partial class GridStyleInfo
    {
        public GridBordersInfo Borders { get; } = new GridBordersInfo();
    }

    public partial class GridModelOptionsInfo
    {
        public GridBorderStyle DefaultGridBorderStyle { get; set; } = GridBorderStyle.Solid;
    }

    public partial class GridModelRowColOperations
    {
        public int HeaderCount { get; set; } = 1;
    }
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    public interface IGridGroupOptionsSource { }

    /// <summary>How a column is tied to another list: its values are the items of a source list of the engine.</summary>
    public partial class GridRelationDescriptor
    {
        public string Name { get; set; }
        public string MappingName { get; set; }
        public string ChildTableName { get; set; }
        public RelationKind RelationKind { get; set; }
        public GridTableDescriptor ChildTableDescriptor { get; } = new GridTableDescriptor();
    }

    public class GridRelationDescriptorCollection : List<GridRelationDescriptor>
    {
        public GridRelationDescriptor this[string name] { get { return Find(r => r.Name == name); } }
    }

    public partial class GridTableDescriptor
    {
        public string Name { get; set; }
        public GridRelationDescriptorCollection Relations { get; } = new GridRelationDescriptorCollection();
    }

    public partial class GridColumnDescriptor
    {
        public bool AllowBlink { get; set; } = true;
    }

    public partial class GridTableOptionsStyleInfo
    {
        public GridBorder GridLineBorder { get; set; }
        public int IndentWidth { get; set; } = 16;
    }

    public partial class GridGroupOptionsStyleInfo
    {
        public bool ShowAddNewRecordBeforeDetails { get; set; } = true;
    }

    public partial class GridTableCellAppearance
    {
        public GridTableCellStyleInfo AlternateRecordFieldCell { get; } = new GridTableCellStyleInfo();
    }

    public partial class GridTableModel
    {
        /// <summary>Row header plus the visible columns.</summary>
        public override int ColCount { get { return m_grid.TableDescriptor.VisibleColumns.Count; } }
        /// <summary>Indent columns of nested levels; the stand-in nests no tables.</summary>
        public int GetColumnIndentCount() { return 0; }
        public event GridRowColSizeEventHandler QueryColWidth;
    }

    public partial class GridTableControl
    {
        public GridTableDescriptor TableDescriptor { get { return GroupingControl.TableDescriptor; } }
    }

    public partial class GridGroupingControl
    {
        private GridEngine m_engine;
        /// <summary>The engine, made by GridEngineFactory.Factory when one is set.</summary>
        public GridEngine Engine
        {
            get
            {
                if (m_engine == null) m_engine = GridEngineFactory.Factory != null ? GridEngineFactory.Factory.CreateEngine() : new GridEngine();
                return m_engine;
            }
        }
        public BorderStyle BorderStyle { get; set; }
        public bool IntelliMousePanning { get; set; }
        public event RecordEventHandler RecordExpanding;

        /// <summary>Drops relations, sorting and grouping, and takes the columns of the data source again.</summary>
        public void ResetTableDescriptor()
        {
            TableDescriptor.Relations.Clear();
            TableDescriptor.SortedColumns.Clear();
            TableDescriptor.GroupedColumns.Clear();
            TableDescriptor.Bind(SourceTable);
        }
    }

    public partial class GridChildTable : ChildTable
    {
        public GridChildTable(Element parent) : base(parent) { }
        public GridTableDescriptor ParentTableDescriptor { get; set; } = new GridTableDescriptor();
    }

    public partial class GridNestedTable : NestedTable
    {
        public GridNestedTable(Record parentRecord, ChildTable childTable) : base(parentRecord, childTable) { }
    }

    /// <summary>Makes the child tables of the grouping grids.</summary>
    public class GridEngine
    {
        /// <summary>Named lists that relation descriptors refer to by ChildTableName.</summary>
        public SourceListSetCollection SourceListSet { get; } = new SourceListSetCollection();
        public virtual ChildTable CreateChildTable(Element parent) { return new GridChildTable(parent); }
    }

    public abstract class GridEngineFactoryBase
    {
        public abstract GridEngine CreateEngine();
    }

    /// <summary>The factory every new grouping grid takes its engine from.</summary>
    public static class GridEngineFactory
    {
        public static GridEngineFactoryBase Factory { get; set; }
    }
}

namespace Syncfusion.Windows.Forms.Tools
{
    public class TabPageAdv : TabPage
    {
        public bool ThemesEnabled { get; set; }
    }

    public class TabControlAdv : TabControl, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}

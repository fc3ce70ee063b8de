/*
 * A DataGridView checkbox column whose header cell type is resolved by name to an auto-filter
 * header cell. It turns any Automatic sort mode into NotSortable and accepts only
 * ExDataGridViewCheckBoxCell as its cell template. Its filtering and sorting properties forward to
 * the header cell, which they cast to the auto-filter type. The Fault subclass uses the same
 * pattern with a different header cell type name.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MelraTo
{
public class ExDataGridViewCheckBoxColumn : System.Windows.Forms.DataGridViewCheckBoxColumn
{
    public ExDataGridViewCheckBoxColumn()
        : base()
    {
        // If construction throws, the finally block disposes the column and the exception
        // propagates.
        bool bOk = false;
        try
         {
            InitializeComponent();
            // Type.GetType with a name string returns null if the name cannot be resolved, in
            // which case the base header type is set to null.
            base.DefaultHeaderCellType = System.Type.GetType("MelraTo.DataGridViewAutoFilterColumnHeaderCell");
            DataGridViewAutoFilterColumnHeaderCell.EnsureHeaderCell(this);
            base.SortMode = DataGridViewColumnSortMode.NotSortable;
            // This assignment goes through the overridden setter below, which accepts this exact
            // cell type.
            this.CellTemplate = new ExDataGridViewCheckBoxCell();

            bOk = true;
        }
        finally
        {
            if (bOk == false)
            {
              base.Dispose(true);
            }
        }
    }
    /// <summary>
    /// The cast requires base.Clone to produce an instance of this runtime type.
    /// </summary>
    public override object Clone()
    {
        return (ExDataGridViewCheckBoxColumn)base.Clone();
    }
    public override DataGridViewCell CellTemplate
    {
        get
        {
            return base.CellTemplate;
        }
        set
        {
            // A null value is allowed. Any template is also allowed while the base has none yet.
            // Otherwise the type must be exactly ExDataGridViewCheckBoxCell, because GetType is
            // compared for equality and so subclasses are rejected.
            if ((value != null) && base.CellTemplate != null && // the first template may come from the base constructor
                value.GetType() != typeof(ExDataGridViewCheckBoxCell))
            {
                throw new InvalidCastException("WrongCellTemplateType");
            }
            base.CellTemplate = value;
        }
    }

    /// <summary>
    /// Gets the column header cell type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public new Type DefaultHeaderCellType
    {
        get
        {
            // The getter ignores whatever the setter stored and always returns the name-resolved
            // type, which is also hidden from the designer.
            return System.Type.GetType("MelraTo.DataGridViewAutoFilterColumnHeaderCell");
        }
        set { base.DefaultHeaderCellType = value; }
    }

    /// <summary>
    /// Sets the sorting method for the column header.
    /// </summary>
    [Description("The sort mode for column. For MelraTo Automatic sort mode is not allowed")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Browsable(true)]
    [DefaultValue(DataGridViewColumnSortMode.NotSortable)]
    [Category("LordelinGridProps")]
    public new DataGridViewColumnSortMode SortMode
    {
        get 
        { 
            return base.SortMode; 
        }
        set 
        {
            // Automatic is silently stored as NotSortable at run time; the explanatory message box
            // appears only in design mode.
            if (value == DataGridViewColumnSortMode.Automatic)            
            {                
                base.SortMode = DataGridViewColumnSortMode.NotSortable;    
                if(LicenseManager.UsageMode == LicenseUsageMode.Designtime)                
                {                    
                    MessageBox.Show("A SortMode value of Automatic is incompatible with " +                        
                                    "the DataGridViewAutoFilterColumnHeaderCell type. " +                        
                                    "Use the AutomaticSortingEnabled property instead.");                
                }            
            } 
            else           
            {                
                base.SortMode = value;
            }        
        }    
    }

    /// <summary>
    /// Gets or sets whether the automatic filtering is enabled for the 
    /// column.
    /// </summary>
    [Description("Set to true to enable column filtering/sorting capacity and display filtering/sorting window when click column header\t\t\t\t\t \nSet to false to disable column filtering/sorting capacity.")]
    [DefaultValue(true)]
    [Browsable(true)]
    [Category("LordelinGridProps")]
    public bool FilteringEnabled
    {
        get {
            // Throws InvalidCastException if the header cell is not a
            // DataGridViewAutoFilterColumnHeaderCell; the setter below has the same requirement.
            return ((DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell).FilteringEnabled; 
            }
        set {
            ((DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell).FilteringEnabled = value; 
            }
    }
    [Description("Set to true to enable column automatic sorting capacity\nSet to false to disable column automatic sorting capacity.")]
    [DefaultValue(true)]
    [Browsable(true)]
    [Category("LordelinGridProps")]
    public bool AutomaticSortingEnabled
    {
        get             
        { 
            return ((DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell).AutomaticSortingEnabled; 
        }
        set 
        { 
            ((DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell).AutomaticSortingEnabled = value; 
        }
    }

    /// <summary>
    /// The value is held by the header cell, not the column; the declared default is -1.
    /// </summary>
    [DefaultValue(-1)]
    [Browsable(false)]
    public int SortDirection
    {
        get
        {
            return ((DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell).SortDirection;
        }
        set
        {
            ((DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell).SortDirection = value;
        }
    }

    /// <summary>
    /// Forwards to the header cell; RestoreHeaderFilter below is the matching call.
    /// </summary>
    public void DisableHeaderFilter()
    {
        ((DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell).DisableFilter();
    }

    public void RestoreHeaderFilter()
    {
        ((DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell).RestoreFilter();
    }

    /// <summary>
    /// Designer support
    /// </summary>
    public void InitializeComponent()
    {
    }
}


public class ExDataGridViewCheckBoxColumnFault : ExDataGridViewCheckBoxColumn
{
    public ExDataGridViewCheckBoxColumnFault()
        : base()
    {
        bool bOk = false;
        try
         {
            InitializeComponent();
            ((DataGridViewBand)this).DefaultHeaderCellType = System.Type.GetType("MelraTo.FaultDataGridViewAutoFilterColumnHeaderCell");
            DataGridViewAutoFilterColumnHeaderCell.EnsureHeaderCell(this);
            // This goes through the parent's SortMode setter, so the Automatic-to-NotSortable rule
            // still applies.
            this.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.CellTemplate = new ExDataGridViewCheckBoxCell();

            bOk = true;
        }
        finally
        {
            if (bOk == false)
            {
              base.Dispose(true);
            }
        }
    }
    /// <summary>
    /// Gets the column header cell type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public new Type DefaultHeaderCellType
    {
        // Read-only here: the getter always returns the fault header type resolved by name, and
        // there is no setter.
        get
        {
            return System.Type.GetType("MelraTo.FaultDataGridViewAutoFilterColumnHeaderCell");
        }
    }

    public override object Clone()
    {
        return (ExDataGridViewCheckBoxColumnFault)base.Clone();
    }
}
}

namespace ETTrend
{
    /// <summary>
    /// Defines if the Trend items drawn on the chart will be drawn as
    /// a line or text, or image
    /// </summary>
    public enum DrawMethod
    {
        Text,
        Image,
        Line
    }

    /// <summary>
    /// Defines the type of tree node that has been clicked
    /// </summary>
    public enum TreeViewNodeType
    {
        TrendTopNode,           // The topmost node of the trend tree
        Trend,                  // A trend within the trend tree
        TrendItemParent,        // A template trend item parent within the trend tree
        TrendItem,              // A template trend item within the trend tree

        DataSourcesTopNode,     // The topmost node of the data source tree
        DataSource,             // A data source within the data source tree
        DataSourceItemParent,   // A data source item parent within the data source tree
        DataSourceItem,         // A data source item within the data source tree

        Area                    // A floater area
    }

    /// <summary>
    /// A parameterless callback used to request that data be refreshed.
    /// </summary>
    public delegate void DelegateUpdateData();
}
